/*
 * Settings models of the Exchange and mail server roles, bound from their dialogs' forms and
 * checked by data annotations. Required marks fields a post must include, and DataType.Password
 * marks secrets for a password input. Compare makes each confirm field equal its password. The
 * select-list properties are XmlIgnore, so XmlSerializer skips them and they must be filled again
 * whenever the form is built.
 */
namespace HC.Web.Models.ServerRoles
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Web.Mvc;
    using System.Xml.Serialization;

    public class ExchangeServerRole
    {
        public bool DontSetPasswordToNeverExpire { get; set; }
        public bool IsListObjectEnabledOnServer { get; set; }
        public string SegregationAttribute { get; set; }
        /// <summary>
        /// A post that lacks the server type, HostName or either administrator credential fails
        /// validation.
        /// </summary>
        [Required]
        public string SelectedExchangeServerType { get; set; }
        [XmlIgnore]
        public IEnumerable<SelectListItem> ExchangeServerTypes { get; set; }
        [Required]
        public string HostName { get; set; }
        [Required]
        public string AdministratorLogin { get; set; }
        [Required, DataType(DataType.Password)]
        public string AdministratorPassword { get; set; }
        public bool ActAsBackupServerOnly { get; set; }
        /// <summary>"Manual" or "Automatic", as the radios post it.</summary>
        public string DatabaseSelectionMode { get; set; }
        public string ClientAccessServer { get; set; }
        public string OwaAccessUrl { get; set; }
        public string ProxyServer { get; set; }
        public string PublicFolderServer { get; set; }
        public string DomainAdministrator { get; set; }
        [DataType(DataType.Password)]
        public string DomainPassword { get; set; }
        public string RootOu { get; set; }
        public bool IsSharedNetworkEnabled { get; set; }
        public string SharedNetworkPath { get; set; }
        public string SharedNetworkPathUser { get; set; }
        [DataType(DataType.Password)]
        public string SharedNetworkPathPassword { get; set; }
        /// <summary>
        /// The value must be from 1 to 720, so the 0 of a freshly created model fails validation.
        /// </summary>
        [Range(1, 720)]
        public int DeleteFileAfterHours { get; set; }
        public bool AutoDeleteAfterDownload { get; set; }
        public bool ContentFilteringEnabled { get; set; }
        public bool BlackBerryServiceEnabled { get; set; }
        [XmlIgnore]
        public IEnumerable<SelectListItem> BlackberryServersList { get; set; }
        public string SelectedBlackBerryServer { get; set; }
        public string DomainController { get; set; }
    }

    public class MailServerRole
    {
        [Required]
        public string SelectedMailServerType { get; set; }
        [XmlIgnore]
        public IEnumerable<SelectListItem> MailServerTypes { get; set; }
        [Required]
        public string ServerIp { get; set; }
        public string AdminUser { get; set; }
        [DataType(DataType.Password)]
        public string AdminPassword { get; set; }
        /// <summary>
        /// Validation fails when this differs from AdminPassword. Because neither field is
        /// Required, leaving both empty passes.
        /// </summary>
        [DataType(DataType.Password), System.ComponentModel.DataAnnotations.Compare("AdminPassword")]
        public string ConfirmAdminPassword { get; set; }
        /// <summary>
        /// Port and MDaemonPort are strings, so no numeric or range check applies to them.
        /// </summary>
        public string Port { get; set; }
        public bool IsHttps { get; set; }
        public string Database { get; set; }
        public string ExternalDllPath { get; set; }
        public string SystemDsn { get; set; }
        public string DsnUsername { get; set; }
        [DataType(DataType.Password)]
        public string DsnPassword { get; set; }
        /// <summary>
        /// This follows the same matching rule against DsnPassword.
        /// </summary>
        [DataType(DataType.Password), System.ComponentModel.DataAnnotations.Compare("DsnPassword")]
        public string ConfirmDsnPassword { get; set; }
        public string ListAdministrator { get; set; }
        public string RootAddress { get; set; }
        public string VirtualDirPath { get; set; }
        public string InstallPath { get; set; }
        public string DsnName { get; set; }
        public string MerakIpBinding { get; set; }
        public string MDaemonPort { get; set; }
        public string MailAdminUrl { get; set; }
        public string ConfFilePath { get; set; }
        public string MailPidFile { get; set; }
        public string ZmProvFilePath { get; set; }
        public string VpopHomeDirectory { get; set; }
        public string QmailHomeDirectory { get; set; }
        public string DovecotConfFile { get; set; }
        public string DovecotServiceFile { get; set; }
        public string MailServiceFile { get; set; }
        public string SmtpAuthentication { get; set; }
        public string MailAccessUrl { get; set; }
    }
}
