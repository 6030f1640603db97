namespace HC.Web.Controllers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Mvc;
    using System.Xml.Linq;
    using HC.Stubs;
    using HC.Web.Models.Servers;
    using HC.Web.Models.Shared;

    /// <summary>
    /// What the Browse and OUBrowse pickers list (Scripts/browse.js): a folder of a managed machine, or
    /// the organizational units of a domain, as the stand-in for the managed machines answers.
    /// </summary>
    public class BrowseController : BaseController
    {
        /// <summary>
        /// The entries in the folder at model.SelectedValue (the one holding it, for a file; the roots, for
        /// none): JSON { Path, Parent (null at the roots), Items: [{ Name, Path, IsFolder }] }, or { ErrorCode }.
        /// The machine is model.Ip, else the panel's server model.ServerId, asked with AuthUser and AuthPass
        /// when they are given (a virtualization host); with a domainController, its organizational units
        /// to its administrator's logon.
        /// </summary>
        public JsonResult List(BrowseModel model, string domainController)
        {
            string error;
            List<XElement> roots;
            if (domainController != null)
            {
                XElement dc = ExchangeServerController.DomainControllerItem(domainController);
                error = ExchangeServerController.Logon(dc, model.AuthUser, model.AuthPass, ManagedMachines.HostNotFound);
                roots = error == null ? dc.Elements("OrganizationalUnit").ToList() : null;
            }
            else
            {
                var server = ServerModel.All().FirstOrDefault(s => s.ServerId.ToString() == model.ServerId);
                string address = VirtualizationServerController.HostOf(string.IsNullOrEmpty(model.Ip) && server != null ? server.ServerIp : model.Ip);
                error = model.AuthUser != null || model.AuthPass != null ? ManagedMachines.Connect(address, model.AuthUser, model.AuthPass)
                    : ManagedMachines.Host(address) == null ? ManagedMachines.HostNotFound : null;
                roots = ManagedMachines.Items(address, "Folder").Concat(ManagedMachines.Items(address, "DataStore")).ToList();
            }
            XElement folder = null;
            if (error == null && !string.IsNullOrEmpty(model.SelectedValue))
            {
                folder = ManagedMachines.Find(roots, model.SelectedValue);
                error = folder == null ? ManagedMachines.PathNotFound : null;
            }
            if (error != null)
            {
                return Json(new { ErrorCode = error }, JsonRequestBehavior.AllowGet);
            }
            folder = folder != null && folder.Name == "File" ? folder.Parent : folder;
            return Json(new
            {
                Path = folder == null ? "" : ManagedMachines.PathOf(folder),
                Parent = folder == null ? null : roots.Contains(folder) ? "" : ManagedMachines.PathOf(folder.Parent),
                Items = (folder == null ? roots : folder.Elements()).Where(e => !(model.SkipFiles && e.Name == "File"))
                    .Select(e => new { Name = (string)e.Attribute("Name"), Path = ManagedMachines.PathOf(e), IsFolder = e.Name != "File" })
            }, JsonRequestBehavior.AllowGet);
        }
    }
}
