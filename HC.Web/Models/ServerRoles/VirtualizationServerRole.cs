/*
 * Settings models of the virtualization role, its archive-folder picker and a MySQL instance.
 * VirtualizationServerRole is bound from the dialog and saved by SaveRoleSettings. Both ServerName
 * and ServerApiUrl are Required, but the save removes the error of the one that the chosen host
 * type does not use before it checks validity. Range attributes bound the capacity and the
 * percentage thresholds.
 */
namespace HC.Web.Models.ServerRoles
{
    using System.ComponentModel.DataAnnotations;
    using System.Web.Mvc;
    using System.Xml.Serialization;

    public class VirtualizationServerRole
    {
        [Required]
        public string SelectedVirtualizationServerType { get; set; }
        public bool internalNetworkEnabled { get; set; }
        public bool ThirdPartyBandwidthTool { get; set; }
        /// <summary>
        /// The dialog rebuilds this on each opening, and XmlIgnore keeps it out of XML
        /// serialization.
        /// </summary>
        [XmlIgnore]
        public MultiSelectList VirtualizationServerTypes { get; set; }
        public bool ProviderEnabled { get; set; }
        public int HyperVVersion { get; set; }
        public int VmWareVersion { get; set; }
        /// <summary>
        /// In effect this is checked only for Hyper-V hosts, and ServerApiUrl only for VMware
        /// hosts.
        /// </summary>
        [Required]
        public string ServerName { get; set; }
        public string DomainName { get; set; }
        [Required]
        public string ServerApiUrl { get; set; }
        public string FingerPrints { get; set; }
        [Required]
        public string AdministratorLogin { get; set; }
        [DataType(DataType.Password)]
        public string AdministratorPassword { get; set; }
        public string VirtualMachineRootPath { get; set; }
        public string DataStoreName { get; set; }
        public bool RepositoryManagement { get; set; }
        public string CacheLocation { get; set; }
        public string ExternalNetworkName { get; set; }
        public string PreferredDns { get; set; }
        public string AlternateDns { get; set; }
        public string InternalNetworkName { get; set; }
        public bool ImageFileDeletion { get; set; }
        public string ArchiveFolderPath { get; set; }
        [Range(0, 100000)]
        public int Capacity { get; set; }
        /// <summary>
        /// These thresholds are percentages from 0 to 100, and 0 passes.
        /// </summary>
        [Range(0, 100)]
        public int CpuCoresThreshold { get; set; }
        [Range(0, 100)]
        public int RamThreshold { get; set; }
        [Range(0, 100)]
        public int HardDriveThreshold { get; set; }
        public bool BandwidthManagement { get; set; }
        /// <summary>
        /// The dialog sets this to 2 on every opening, whatever was saved.
        /// </summary>
        public int Version { get; set; }
        public string BandwidthTools { get; set; }
        public bool EnableBandwidthOnExisting { get; set; }
        public string BandwidthParserPath { get; set; }
        public string BandwidthLogFolder { get; set; }
        public string BandwidthReportFolder { get; set; }
    }

    /// <summary>
    /// The archive-folder picker of a virtualization server, with the host it browses.
    /// </summary>
    public class ArchiveFolderDyanmicBrowseModel : HC.Web.Models.Shared.BrowseModel
    {
        /// <summary>
        /// This is copied from the browse model's SelectedValue when the row is rendered.
        /// </summary>
        public string ArchiveFolderPath { get; set; }
    }

    public class MySqlInstance
    {
        [Required]
        public string ServerName { get; set; }
        [Required]
        public string InstallPath { get; set; }
        [Required]
        public string IpAddress { get; set; }
        /// <summary>
        /// A new instance starts at 3306; 0 fails this range.
        /// </summary>
        [Range(1, 65535)]
        public int Port { get; set; }
        [Required]
        public string AdminName { get; set; }
        [Required, DataType(DataType.Password)]
        public string MySqlAdminPassword { get; set; }
        /// <summary>
        /// A mismatch fails validation with this message, and the save then answers
        /// InvalidModelScript without writing anything.
        /// </summary>
        [DataType(DataType.Password), System.ComponentModel.DataAnnotations.Compare("MySqlAdminPassword", ErrorMessage = "The passwords do not match.")]
        public string MySqlConfirmPassword { get; set; }
    }
}
