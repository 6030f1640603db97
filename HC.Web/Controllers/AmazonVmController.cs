/*
 * Renders the AddKeyValuePair view, passing it no model.
 */
namespace HC.Web.Controllers
{
    using System.Web.Mvc;

    public class AmazonVmController : Controller
    {
        public ActionResult AddKeyValuePair()
        {
            return View();
        }
    }
}
