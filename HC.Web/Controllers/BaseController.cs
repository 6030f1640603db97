namespace HC.Web.Controllers
{
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;
    using HC.Web.Common;

    /// <summary>
    /// What the panel's controllers (all but AmazonVm's) answer with: the result script that the
    /// pages' Ajax forms run, showing a success or error message in the layout's status popup.
    /// </summary>
    public abstract class BaseController : Controller
    {
        /// <summary>
        /// Script that shows the message for this result: the text for its code (such as a failure's
        /// error code), else "Success" or a general error.
        /// </summary>
        protected JavaScriptResult ResultScript(bool success, string errorCode = null, bool closeDialog = true, bool hideMsg = false)
        {
            string message = Localizer.T(null, "result-message", errorCode ?? "");
            if (string.IsNullOrEmpty(errorCode) || message == errorCode)
            {
                message = Localizer.T(null, "result-message", success ? "Success" : "GeneralError");
            }
            return MessageScript(success, message, closeDialog, hideMsg);
        }

        /// <summary>
        /// The answer of a connection check: isConnected as the string "true" or "false", and
        /// the error code (the success code when the host took the logon).
        /// </summary>
        protected static JsonResult ConnectionStatus(string errorCode, string successCode = "")
        {
            return new JsonResult
            {
                Data = new { isConnected = errorCode == null ? "true" : "false", ErrorCode = errorCode ?? successCode },
                JsonRequestBehavior = JsonRequestBehavior.AllowGet
            };
        }

        /// <summary>Script that shows why the posted form was refused: its validation errors.</summary>
        protected JavaScriptResult InvalidModelScript()
        {
            string message = string.Join(" ", ModelState.Values.SelectMany(v => v.Errors)
                .Select(e => string.IsNullOrEmpty(e.ErrorMessage) ? Localizer.T(null, "result-message", "InvalidValue") : e.ErrorMessage));
            return MessageScript(false, message, false, false);
        }

        private static JavaScriptResult MessageScript(bool success, string message, bool closeDialog, bool hideMsg)
        {
            return new JavaScriptResult
            {
                Script = string.Format("Layout.ShowStatusMsg({0}, \"{1}\", {2}, {3});", success ? "true" : "false",
                    HttpUtility.JavaScriptStringEncode(message), closeDialog ? "true" : "false", hideMsg ? "true" : "false")
            };
        }
    }
}
