namespace HC.Web.Common
{
    using System.Web.Mvc;

    /// <summary>
    /// Marks an action whose view is a dialog. An AJAX request gets the view alone; a plain browser
    /// request gets the layout, which loads the same URL into its modal.
    /// </summary>
    public class DialogAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuted(ActionExecutedContext filterContext)
        {
            if (!filterContext.HttpContext.Request.IsAjaxRequest() && filterContext.Result is ViewResult)
            {
                filterContext.Result = new ViewResult { ViewName = "~/Views/Shared/Dialog.cshtml" };
            }
        }
    }
}
