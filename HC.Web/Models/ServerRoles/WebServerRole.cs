/*
 * Form model for a web server role's settings, with nested classes for installed PHP versions,
 * install paths and statistics servers. Only a few fields carry validation: Webspace is required,
 * WebServerPort must lie in 1–65535 when given, LetsEncryptAccountEmail must look like an address,
 * and each confirm-password field must equal its password. Model validation checks these
 * attributes one property at a time, so no rule ties one setting to another, such as a stats
 * server type to the matching nested settings object.
 */
namespace HC.Web.Models.ServerRoles
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// The single-version PHP fields near the end sit beside the PhpVersions list, and nothing in
    /// this class links them. Code that fills one of them must keep the other in step itself.
    /// </summary>
    public class WebServerRole
    {
        /// <summary>
        /// RequiredAttribute rejects null, and by default it also rejects an empty or
        /// whitespace-only string.
        /// </summary>
        [Required]
        public string Webspace { get; set; }
        public string StatServerType { get; set; }
        public string SelectedFtpServerType { get; set; }
        public bool SniEnabled { get; set; }
        public bool DedicatedSslenabled { get; set; }
        public bool SharedSslenabled { get; set; }
        public bool PerlEnabled { get; set; }
        public bool CronJobs { get; set; }
        public bool DomainControllerEnabled { get; set; }
        public string DomainControllerName { get; set; }
        public string DefaultOrganizationalUnit { get; set; }
        public bool ApplicationPoolEnabled { get; set; }
        /// <summary>
        /// Because the port is nullable, RangeAttribute lets null through, so leaving it blank is
        /// valid. 0 or 65536 fails, while 80 or 8443 passes.
        /// </summary>
        [Range(1, 65535)]
        public int? WebServerPort { get; set; }
        public string ConfFilePath { get; set; }
        public string PidFilePath { get; set; }
        public string ServiceFilePath { get; set; }
        public string SslEnabledWebsite { get; set; }
        public bool AutomatedSslEnabled { get; set; }
        public string LetsEncryptPath { get; set; }
        /// <summary>
        /// Null passes EmailAddressAttribute, so the account email is optional. Only a value that
        /// is present is checked for format.
        /// </summary>
        [EmailAddress]
        public string LetsEncryptAccountEmail { get; set; }
        public bool AutomatedSslAutoInstall { get; set; }
        public string VirtualDirectoryName { get; set; }
        public string FtpServerConfigFile { get; set; }
        public bool SoftaculousConfEnabled { get; set; }
        public bool SoftaculousEnabled { get; set; }
        public string SoftaculousPath { get; set; }
        /// <summary>
        /// There is no initializer, so the list is null until something assigns it. Readers must
        /// handle null as well as an empty list.
        /// </summary>
        public List<PhpItem> PhpVersions { get; set; }
        public InstallSetting Perl { get; set; }
        public ColdFusionSetting ColdFusion { get; set; }
        public InstallSetting DotNet { get; set; }
        public AwStat AwStats { get; set; }
        public DeepMetrixStat DeepMetrix { get; set; }
        public SmarterStat SmarterStats { get; set; }
        public WebalizerStat Webalizer { get; set; }
        public WebTrendStat WebTrend { get; set; }
        public string PhpInstallPath { get; set; }
        public string PHPHandler { get; set; }
        public string PhpFpmConfigFilePath { get; set; }
        public string PhpVersion { get; set; }
        public string PhpIniPath { get; set; }
        public string DotNetVersion { get; set; }
        public string IpLessDomainIp { get; set; }
        public string IpLessFtpSite { get; set; }
    }

    /// <summary>
    /// One PHP version installed on a web server.
    /// </summary>
    public class PhpItem
    {
        public string Version { get; set; }
        public string InstallPath { get; set; }
        public bool FastCgiEnabled { get; set; }
        public string Handler { get; set; }
        public string PhpFpmConfigFilePath { get; set; }
        public string IniPath { get; set; }
        public bool SuExec { get; set; }
    }

    public class InstallSetting
    {
        public string InstallPath { get; set; }
    }

    /// <summary>
    /// Derives from InstallSetting, so the ColdFusion entry carries InstallPath alongside the
    /// password pair.
    /// </summary>
    public class ColdFusionSetting : InstallSetting
    {
        [DataType(DataType.Password)]
        public string ColdfusionPassword { get; set; }
        /// <summary>
        /// Compare uses Equals on the two values, so the check is ordinal and case-sensitive: "Abc"
        /// against "abc" fails, and two empty fields pass.
        /// </summary>
        [DataType(DataType.Password), System.ComponentModel.DataAnnotations.Compare("ColdfusionPassword", ErrorMessage = "The passwords do not match.")]
        public string ConfirmColdfusionPassword { get; set; }
    }

    public class AwStat
    {
        public bool IsEnabled { get; set; }
    }

    public class WebalizerStat
    {
        public bool IsEnabled { get; set; }
    }

    public class DeepMetrixStat
    {
        public bool RemoteConfigured { get; set; }
        public bool XspVersion { get; set; }
        public string ServerIp { get; set; }
        /// <summary>
        /// A plain int with no Range attribute, so a port that is left unbound stays 0 and still
        /// validates.
        /// </summary>
        public int Port { get; set; }
        public string AdminName { get; set; }
        [DataType(DataType.Password)]
        public string AdminPassword { get; set; }
        /// <summary>
        /// Same pairing rule as the ColdFusion confirm field: the confirm field must equal
        /// AdminPassword exactly.
        /// </summary>
        [DataType(DataType.Password), System.ComponentModel.DataAnnotations.Compare("AdminPassword", ErrorMessage = "The passwords do not match.")]
        public string ConfirmAdminPassword { get; set; }
    }

    public class SmarterStat
    {
        public bool IsEnterpriseVersion { get; set; }
        public string LogsPath { get; set; }
        public string ServerIp { get; set; }
        /// <summary>
        /// As with the DeepMetrix port, there is no range check, and an unset value is 0.
        /// </summary>
        public int Port { get; set; }
        public string AccessUrl { get; set; }
        public string AdminName { get; set; }
        [DataType(DataType.Password)]
        public string AdminPassword { get; set; }
        [DataType(DataType.Password), System.ComponentModel.DataAnnotations.Compare("AdminPassword", ErrorMessage = "The passwords do not match.")]
        public string ConfirmAdminPassword { get; set; }
    }

    public class WebTrendStat
    {
        public string WebTrendVersion { get; set; }
        public string ServerIp { get; set; }
        /// <summary>
        /// Also an unchecked int that defaults to 0.
        /// </summary>
        public int Port { get; set; }
    }
}
