/*
 * Form model for an OS template that virtual machines are created from, built on BaseModel.
 * Validation requires DisplayName, rejects a negative TemplateSize and requires ConfirmPassword to
 * equal OsAdminPassword. Provider-specific settings travel separately in IaasOSTempConfig as a
 * list of name/value pairs, so new provider fields need no new properties here.
 */
namespace HC.Web.Models.Virtualization
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// An OS template that virtual machines are created from.
    /// </summary>
    public class VmOsTemplateModel : BaseModel
    {
        public int OsTemplateId { get; set; }
        public bool IsDynamicMemoryEnabled { get; set; }
        public string ProviderName { get; set; }
        public int ResourceComponentPropId { get; set; }
        public int RepositoryId { get; set; }
        public int ServerRoleId { get; set; }
        [Required]
        public string DisplayName { get; set; }
        public int ProviderId { get; set; }
        public bool Cache { get; set; }
        public string IaasRefId { get; set; }
        public string FirmwareType { get; set; }
        public string GenerationType { get; set; }
        /// <summary>
        /// Only negative sizes fail. 0 is within the range and passes.
        /// </summary>
        [Range(0, int.MaxValue)]
        public int TemplateSize { get; set; }
        public string AdminName { get; set; }
        [DataType(DataType.Password)]
        public string OsAdminPassword { get; set; }
        /// <summary>
        /// With no ErrorMessage set, a mismatch reports CompareAttribute's default message. The
        /// comparison is exact, so case counts.
        /// </summary>
        [DataType(DataType.Password), System.ComponentModel.DataAnnotations.Compare("OsAdminPassword")]
        public string ConfirmPassword { get; set; }
        public string PublicNetworkName { get; set; }
        public string PrivateNetworkName { get; set; }
        public string VhdPath { get; set; }
        public string AdditionalInstallFeature { get; set; }
        /// <summary>
        /// StartUpRam and MinimumRam have no validation attributes, so any int binds, including 0.
        /// </summary>
        public int StartUpRam { get; set; }
        public int MinimumRam { get; set; }
        public bool PublicVlanEnabled { get; set; }
        public bool PrivateVlanEnabled { get; set; }
        public int PublicVlanId { get; set; }
        public int PrivateVlanId { get; set; }
        public int ServerId { get; set; }
        public IaasOSTempConfig IaasOSTempConfig { get; set; }
    }

    /// <summary>
    /// The provider-specific settings of an IaaS template, as pairs of field and value.
    /// </summary>
    public class IaasOSTempConfig
    {
        public string StepName { get; set; }
        /// <summary>
        /// Every value is held as a string, whatever the field's real type. It is up to the reader
        /// to convert each value by its SystemName.
        /// </summary>
        public List<IaasConfigItem> Data { get; set; }
    }

    public class IaasConfigItem
    {
        public string SystemName { get; set; }
        /// <summary>
        /// The value is kept as text. A null here means the field was not posted.
        /// </summary>
        public string Value { get; set; }
    }
}
