namespace HC.Web.Controllers
{
    using System.Web.Mvc;
    using HC.Stubs;

    /// <summary>The DNS APIs (SimpleDNS, cloud DNS, Route 53) that the DNS dialog connects to.</summary>
    public class DnsController : BaseController
    {
        /// <summary>
        /// Logs on to the API at this URL (for Route 53: the region) with the user id (access key) and
        /// password (secret key).
        /// </summary>
        public JsonResult CheckSimpleDnsConnectivity(string apiUrl, string userId, string password)
        {
            return ConnectionStatus(ManagedMachines.Connect(VirtualizationServerController.HostOf(apiUrl), userId, password), "Connected");
        }
    }
}
