namespace HC.Web.Controllers
{
    using System.Web.Mvc;

    public partial class ServerRolesController
    {
        /// <summary>
        /// The result script for an outcome the page's own script found (a failed connection check):
        /// its message in the layout's status popup. The pages ignore the body, so it must be script.
        /// A success or flag that does not bind ("undefined") counts as false.
        /// </summary>
        public ActionResult RenderResultMessage(bool success = false, string errorCode = null, bool closeDialog = false, bool hideMsg = false)
        {
            return ResultScript(success, errorCode, closeDialog, hideMsg);
        }
    }
}
