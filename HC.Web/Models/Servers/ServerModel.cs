namespace HC.Web.Models.Servers
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// A server the panel manages, with the roles it is set up for.
    /// </summary>
    public class ServerModel
    {
        public int ServerId { get; set; }
        public int ServerRoleId { get; set; }
        public string ServerIp { get; set; }
        public string DisplayName { get; set; }
        public string Platform { get; set; }

        [XmlElement("Role")]
        public List<ServerRoleModel> Roles { get; set; }
    }

    public class ServerRoleModel
    {
        [XmlAttribute]
        public int RoleId { get; set; }

        [XmlAttribute]
        public string RoleType { get; set; }

        [XmlAttribute]
        public string ServerType { get; set; }
    }
}
