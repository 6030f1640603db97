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
        /// <summary>The role that a list of servers offers (set where the list is made).</summary>
        [XmlIgnore]
        public int ServerRoleId { get; set; }
        public string ServerIp { get; set; }
        public string DisplayName { get; set; }
        public string Platform { get; set; }

        [XmlElement("Role")]
        public List<ServerRoleModel> Roles { get; set; }

        /// <summary>The example servers and their roles, from App_Data/Servers.xml.</summary>
        public static List<ServerModel> All()
        {
            return HC.Web.Common.AppData.Read<List<ServerModel>>("Servers.xml") ?? new List<ServerModel>();
        }
    }

    public class ServerRoleModel
    {
        [XmlAttribute]
        public int RoleId { get; set; }

        [XmlAttribute]
        public string RoleType { get; set; }

        [XmlAttribute]
        public string ServerType { get; set; }

        /// <summary>A web role's statistics server (AwStats, DeepMetrix, SmarterStats, Webalizer or WebTrends), if it has one.</summary>
        [XmlAttribute]
        public string StatServerType { get; set; }

        /// <summary>Whether Softaculous is set up on a web role's server.</summary>
        [XmlAttribute]
        public bool SoftaculousConfEnabled { get; set; }
    }
}
