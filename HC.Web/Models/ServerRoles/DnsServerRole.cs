/*
 * Settings of a DNS server role, opened and saved through the role settings dialog; DnsRecord is
 * one row of its default record list. On every opening the dialog fills DnsServerTypes and the
 * four live name-server addresses itself. Range attributes keep the zone timing values
 * non-negative.
 */
namespace HC.Web.Models.ServerRoles
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Web.Mvc;
    using System.Xml.Serialization;

    public class DnsServerRole
    {
        public bool DnsEnabled { get; set; }
        public bool APICredentialsRequired { get; set; }
        [Required]
        public string SelectedDnsServerType { get; set; }
        /// <summary>
        /// XmlIgnore keeps this option list out of XML serialization, and the dialog rebuilds it on
        /// each opening.
        /// </summary>
        [XmlIgnore]
        public IEnumerable<SelectListItem> DnsServerTypes { get; set; }
        public bool IsSecondaryOnly { get; set; }
        public bool ChrootEnvironment { get; set; }
        public bool SpfEnabled { get; set; }
        public bool SecondaryEnabled { get; set; }
        public bool Ns3Enabled { get; set; }
        public bool Ns4Enabled { get; set; }
        public string ConfFilePath { get; set; }
        public string DnsPidFilePath { get; set; }
        public string DnsServiceFilePath { get; set; }
        public string ChrootDirectoryPath { get; set; }
        public string DnsPath { get; set; }
        public string SimpleDnsExePath { get; set; }
        public string NameServer1 { get; set; }
        public string NameServer2 { get; set; }
        public string NameServer3 { get; set; }
        public string NameServer4 { get; set; }
        /// <summary>
        /// Each of these is overwritten on every opening with the managed-host address of the
        /// matching NameServer, or with null.
        /// </summary>
        public string Ns1LiveIp { get; set; }
        public string Ns2LiveIp { get; set; }
        public string Ns3LiveIp { get; set; }
        public string Ns4LiveIp { get; set; }
        public string EmailAddress { get; set; }
        public string SimpleDnsHTTPUrl { get; set; }
        public string SimpleDnsUserId { get; set; }
        [DataType(DataType.Password)]
        public string SimpleDnsUserPassword { get; set; }
        public string APIRegion { get; set; }
        public string UserAccessKey { get; set; }
        [DataType(DataType.Password)]
        public string UserSecretKey { get; set; }
        /// <summary>
        /// When this is null, the dialog fills in four default MX and CNAME records.
        /// </summary>
        public List<DnsRecord> DnsRecords { get; set; }
        /// <summary>
        /// A new role opens with 3600 here, 600 for NumberOfRetries, 86400 for ExpireTime and 3600
        /// for Ttl. Zero passes validation and a negative value fails.
        /// </summary>
        [Range(0, int.MaxValue)]
        public int RefreshTime { get; set; }
        [Range(0, int.MaxValue)]
        public int NumberOfRetries { get; set; }
        [Range(0, int.MaxValue)]
        public int ExpireTime { get; set; }
        [Range(0, int.MaxValue)]
        public int Ttl { get; set; }
        public string SpfRecord { get; set; }
        public int? Ns2ServerRoleId { get; set; }
        public int? Ns3ServerRoleId { get; set; }
        public int? Ns4ServerRoleId { get; set; }
        public bool EnableDnsSec { get; set; }
        public bool EnableRfcKeyRollover { get; set; }
        public string DenialOfExistence { get; set; }
        /// <summary>
        /// A new role starts both keys at "RsaSHA256", with lengths "2048" for the key-signing key
        /// and "1024" for the zone-signing key, kept as strings.
        /// </summary>
        public string KeySigningKey { get; set; }
        public string KSKKeyLength { get; set; }
        public string ZoneSigningKey { get; set; }
        public string ZSKKeyLength { get; set; }
    }

    /// <summary>
    /// A default record that the DNS server adds to every new zone.
    /// </summary>
    public class DnsRecord
    {
        public string Type { get; set; }
        /// <summary>
        /// This is a string: the default MX records use "10" and "15", and the CNAME records leave
        /// it null.
        /// </summary>
        public string Preference { get; set; }
        public string Name { get; set; }
        public string Data { get; set; }
    }
}
