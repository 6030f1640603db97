namespace HC.Web.Controllers
{
    using System;
    using System.Linq;
    using System.Web.Mvc;
    using System.Xml.Linq;
    using HC.Stubs;

    /// <summary>
    /// The Hyper-V and VMware hosts that the virtualization dialog connects to: the logon check, and
    /// the host's data stores and network switches once its credentials are accepted.
    /// </summary>
    public class VirtualizationServerController : BaseController
    {
        public JsonResult CheckVirtualizationServerConnection(VirtualizationHostLogon logon)
        {
            return ConnectionStatus(Connect(logon));
        }

        public JsonResult GetDataStores(VirtualizationHostLogon logon)
        {
            return Json(Items(logon, "DataStore").Select(name => new { DisplayName = name }), JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetVirtualizationNetworkSwitches(VirtualizationHostLogon logon)
        {
            return Json(Items(logon, "NetworkSwitch").Select(name => new { Value = name, DisplayName = name }), JsonRequestBehavior.AllowGet);
        }

        /// <summary>The host part of a URL (an API address), or the text itself when it is no URL.</summary>
        internal static string HostOf(string addressOrUrl)
        {
            Uri uri;
            return Uri.TryCreate(addressOrUrl, UriKind.Absolute, out uri) && !string.IsNullOrEmpty(uri.Host) ? uri.Host : addressOrUrl;
        }

        private static string Address(VirtualizationHostLogon logon)
        {
            return logon.VmServerType == "vmware" ? HostOf(logon.ServerApiUrl) : logon.VirtualizationServerName;
        }

        /// <summary>Null when the host of this type is listed and takes the credentials, else the error code.</summary>
        private static string Connect(VirtualizationHostLogon logon)
        {
            XElement host = ManagedMachines.Host(Address(logon));
            return host != null && (string)host.Attribute("Type") != logon.VmServerType ? ManagedMachines.HostNotFound
                : ManagedMachines.Connect(Address(logon), logon.UserName, logon.UserPassword);
        }

        /// <summary>The names of the host's items of one kind; none unless the logon is accepted.</summary>
        private static string[] Items(VirtualizationHostLogon logon, string kind)
        {
            return Connect(logon) != null ? new string[0]
                : ManagedMachines.Items(Address(logon), kind).Select(i => (string)i.Attribute("Name")).ToArray();
        }
    }

    /// <summary>What the virtualization dialog sends to reach its host.</summary>
    public class VirtualizationHostLogon
    {
        public string VirtualizationServerName { get; set; }
        public string VmServerType { get; set; }
        public string UserName { get; set; }
        public string UserPassword { get; set; }
        public string ServerApiUrl { get; set; }
    }
}
