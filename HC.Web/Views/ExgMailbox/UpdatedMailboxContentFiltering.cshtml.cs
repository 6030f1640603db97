/*
 * Renders the anti-spam (content-filtering) form for one mailbox. Three radios choose server
 * default, disabled or custom filtering. The custom block holds delete, reject and quarantine
 * rules, each an enabled/disabled select plus a threshold from 1 to 9. Execute builds the select
 * lists and AJAX options, writes the form inside Ajax.BeginForm, then emits a script that drives
 * the form in the browser. The server sets the first visibility of each threshold pair from the
 * model's flags, and the script toggles the same classes afterwards. The script also narrows the
 * threshold choices so reject stays below delete, and quarantine stays below the nearest enabled
 * rule above it.
 */
#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using HC.Web;
    using HC.Web.Common;
    using HC.Web.Models.Exchange;
    using HC.Web.Common.Enums;
    
    /// <summary>
    /// This view renders the content-filtering form for one mailbox from
    /// ExgMailboxContentFilteringModel. The form's own POST answers with this view, which replaces
    /// the form (contentfilteringsettings); the script follows it.
    /// </summary>
    public class _Page_Views_ExgMailbox_UpdatedMailboxContentFiltering_cshtml : System.Web.Mvc.WebViewPage<ExgMailboxContentFilteringModel>
    {
        public _Page_Views_ExgMailbox_UpdatedMailboxContentFiltering_cshtml()
        {
        }
        /// <summary>
        /// Casts the request's application object to global_asax. An explicit reference cast like
        /// this throws if the object is of another type.
        /// </summary>
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(Context.ApplicationInstance));
            }
        }
        /// <summary>
        /// Writes the page strictly in document order: the setup code, the outer wrapper, the form
        /// with its fields and save button, then the script. The script must come after the markup
        /// because it looks up elements by id as soon as it runs.
        /// </summary>
        public override void Execute()
        {
            
            #line 7 "..\..\ApplicationSources\Views\ExgMailbox\UpdatedMailboxContentFiltering.cshtml"
  
    // Values are the lowercase strings "true" and "false". The script tests each enabled select
    // with an exact comparison against 'true', so changing these values would break both the
    // show/hide handlers and the threshold caps.
    var enabledChoices = new List<SelectListItem>
    {
        new SelectListItem { Value = "true", Text = "Enabled" },
        new SelectListItem { Value = "false", Text = "Disabled" }
    };
    // Nine options, 1 through 9, shared by all three threshold selects. The script runs parseInt
    // on every option value and compares it with the chosen cap, so the values must stay numeric
    // and in ascending order. Its fallback picks the last enabled option as the highest allowed
    // threshold, which relies on that order.
    var thresholdChoices = new List<SelectListItem>
    {
        new SelectListItem { Value = "1", Text = "1" },
        new SelectListItem { Value = "2", Text = "2" },
        new SelectListItem { Value = "3", Text = "3" },
        new SelectListItem { Value = "4", Text = "4" },
        new SelectListItem { Value = "5", Text = "5" },
        new SelectListItem { Value = "6", Text = "6" },
        new SelectListItem { Value = "7", Text = "7" },
        new SelectListItem { Value = "8", Text = "8" },
        new SelectListItem { Value = "9", Text = "9" }
    };

    // Title and the second breadcrumb call Localizer.T with the same group and key, so both
    // receive the same value.
    Model.Title = Localizer.T(Html, "active-directory-dashboard", "Quick-Link1-EditGeneralProfile");
    // Two breadcrumb entries are assigned to the model before any markup is written.
    Model.BredCrums =
   new List<string>
   {
       Localizer.T(Html, "active-directory-dashboard", "Quick-Link1-Users"),
       Localizer.T(Html, "active-directory-dashboard", "Quick-Link1-EditGeneralProfile"),

   };

    // The request is an AJAX POST, and the response is placed in the element with id
    // contentfilteringsettings. The OnBegin and OnComplete strings are JavaScript run around the
    // request: Layout.Loading(true) before it, then Layout.Loading(false) and
    // Layout.RefreshWidget(this) once it completes, whether or not it succeeded.
    var ajaxOpts = new AjaxOptions { HttpMethod = "Post", InsertionMode = InsertionMode.Replace, UpdateTargetId = "contentfilteringsettings", OnBegin = "Layout.Loading(true);", OnComplete = "Layout.Loading(false);Layout.RefreshWidget(this);" };

    
    #line default
    #line hidden
WriteLiteral("\r\n\r\n<div");

// The outer wrapper gets the id contentfilteringsettings. The form opened below is given the same
// id and name, and the AJAX target and the validator parse call both select by that id.
WriteAttribute("id", Tuple.Create(" id=\"", 1719), Tuple.Create("\"", 1733)
, Tuple.Create(Tuple.Create("", 1724), Tuple.Create<System.Object, System.Int32>("contentfilteringsettings", 1724), false)
);

WriteLiteral(">\r\n\r\n");

            
            #line 41 "..\..\ApplicationSources\Views\ExgMailbox\UpdatedMailboxContentFiltering.cshtml"
 // Disposing the object returned by BeginForm writes the closing form tag, so everything written
 // before the matching brace lands inside the form. The route values are null, and the anonymous
 // object sets the form's class, id and name attributes.
 using (Ajax.BeginForm("UpdatedMailboxContentFiltering", "ExgMailbox", null, ajaxOpts, new { @class = "form-horizontal", @id = "contentfilteringsettings", name = "contentfilteringsettings" }))
{

            
            #line default
            #line hidden
            
            #line 43 "..\..\ApplicationSources\Views\ExgMailbox\UpdatedMailboxContentFiltering.cshtml"
// Posts the mailbox id back with the form, so the receiving action gets the id together with the
// chosen settings.
Write(Html.HiddenFor(x => x.MailboxId));

            
            #line default
            #line hidden
            
            #line 44 "..\..\ApplicationSources\Views\ExgMailbox\UpdatedMailboxContentFiltering.cshtml"
// Writes the intro help text from Localizer.T, followed by two line breaks.
Write(Localizer.T(Html, "mailbox-dashboard", "AntispamBypassHelpMsg1"));

            
            #line default
            #line hidden
WriteLiteral("        <br />\r\n");

WriteLiteral("        <br />        \r\n");

WriteLiteral("        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n            <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

            
            #line 48 "..\..\ApplicationSources\Views\ExgMailbox\UpdatedMailboxContentFiltering.cshtml"
                         Write(Localizer.T(Html, "mailbox-dashboard", "AntispamSettings"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n\r\n            <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"radio\"");

WriteLiteral(">\r\n                    <label>\r\n                        <input");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" name=\"ContentFilteringConfig\"");

WriteLiteral(" id=\"ServerDefault\"");

WriteLiteral("\r\n                               value=\"ServerDefault\"");

WriteLiteral(" ");

            
            #line 53 "..\..\ApplicationSources\Views\ExgMailbox\UpdatedMailboxContentFiltering.cshtml"
                                                       // Adds a checked attribute only when the model's
                                                       // ContentFilteringConfig equals ServerDefault. The
                                                       // three radios test three different enum members, so
                                                       // at most one starts checked.
                                                       Write(Model.ContentFilteringConfig == ContentFilteringConfigEnum.ServerDefault ? "checked=\"checked\"" : "");

            
            #line default
            #line hidden
WriteLiteral(">\r\n");

WriteLiteral("                        ");

            
            #line 55 "..\..\ApplicationSources\Views\ExgMailbox\UpdatedMailboxContentFiltering.cshtml"
                   Write(Localizer.T(Html, "mailbox-dashboard", "DefaultAntispam"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                    </label>\r\n                </div>\r\n            </div>\r\n\r\n            <div");

WriteLiteral(" class=\"col-sm-4\"");

WriteLiteral("></div>\r\n            <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"radio\"");

WriteLiteral(">\r\n                    <label>\r\n                        <input");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" name=\"ContentFilteringConfig\"");

WriteLiteral(" id=\"DisableAntispam\"");

// The posted value matches the enum member name DisableAntispam, and the id is reused by the
// script's selectors.
WriteLiteral("\r\n                               value=\"DisableAntispam\"");

WriteLiteral(" ");

            
            #line 64 "..\..\ApplicationSources\Views\ExgMailbox\UpdatedMailboxContentFiltering.cshtml"
                                                       Write(Model.ContentFilteringConfig == ContentFilteringConfigEnum.DisableAntispam ? "checked=\"checked\"" : "");

            
            #line default
            #line hidden
WriteLiteral(">\r\n");

WriteLiteral("                        ");

            
            #line 66 "..\..\ApplicationSources\Views\ExgMailbox\UpdatedMailboxContentFiltering.cshtml"
                   Write(Localizer.T(Html, "mailbox-dashboard", "DisableAntispam"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                    </label>\r\n                </div>\r\n            </div>\r\n\r\n            <div");

WriteLiteral(" class=\"col-sm-4\"");

WriteLiteral("></div>\r\n            <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"radio\"");

WriteLiteral(">\r\n                    <label>\r\n                        <input");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" name=\"ContentFilteringConfig\"");

WriteLiteral(" id=\"CustomAntispam\"");

// The posted value here is Custom, while the id is CustomAntispam. The script looks this radio up
// by its id, and the form posts its value, so renaming either one needs a matching change on the
// other side.
WriteLiteral("\r\n                               value=\"Custom\"");

WriteLiteral(" ");

            
            #line 75 "..\..\ApplicationSources\Views\ExgMailbox\UpdatedMailboxContentFiltering.cshtml"
                                       // Adds a checked attribute only when the model's setting is
                                       // ContentFilteringConfigEnum.Custom.
                                       Write(Model.ContentFilteringConfig == ContentFilteringConfigEnum.Custom ? "checked=\"checked\"" : "");

            
            #line default
            #line hidden
WriteLiteral(">\r\n");

WriteLiteral("                        ");

            
            #line 77 "..\..\ApplicationSources\Views\ExgMailbox\UpdatedMailboxContentFiltering.cshtml"
                   Write(Localizer.T(Html, "mailbox-dashboard", "CustomAntispam"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                    </label>\r\n                </div>\r\n            </div>\r\n        </div>\r\n");

WriteLiteral("        <div");

// Everything in this container is the custom block. The server always writes it visible; the
// script hides it on ready unless CustomAntispam is checked, and shows or hides it again whenever
// a radio changes.
WriteLiteral(" id=\"contentfilteringcontainer\"");

WriteLiteral(">\r\n\r\n            <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n\r\n                <div");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">\r\n                    <label");

WriteLiteral(" class=\"\"");

WriteLiteral(">");

            
            #line 85 "..\..\ApplicationSources\Views\ExgMailbox\UpdatedMailboxContentFiltering.cshtml"
                                Write(Localizer.T(Html, "mailbox-dashboard", "SCLDeleteEnabled"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"col-sm-2\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

            
            #line 88 "..\..\ApplicationSources\Views\ExgMailbox\UpdatedMailboxContentFiltering.cshtml"
               // The select gets the id and name SCLDeleteEnabled. The script binds its change
               // handler by that id and reacts to the value 'true'.
               Write(Html.DropDownListFor(model => model.SCLDeleteEnabled, enabledChoices, new { @class = "form-control control-small" }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                </div>\r\n                <div");

// The "With" cell and the threshold cell share the class scldeletethreshold. This lets the script
// show or hide both with one toggle call.
WriteLiteral(" class=\"col-sm-3 scldeletethreshold mt5\"");

// The first display value follows Model.SCLDeleteEnabled (block when true, none when false), so
// the pair appears correctly before the script runs.
WriteAttribute("style", Tuple.Create(" style=\"", 4486), Tuple.Create("\"", 4595)
, Tuple.Create(Tuple.Create("", 4494), Tuple.Create("display:", 4494), true)
, Tuple.Create(Tuple.Create(" ", 4502), Tuple.Create<System.Object, System.Int32>((Model.SCLDeleteEnabled ? "block" : "none"), 4503), false)
, Tuple.Create(Tuple.Create("", 4555), Tuple.Create(";", 4555), true)
, Tuple.Create(Tuple.Create(" ", 4556), Tuple.Create("text-align:", 4557), true)
, Tuple.Create(Tuple.Create(" ", 4568), Tuple.Create("center;", 4569), true)
, Tuple.Create(Tuple.Create(" ", 4576), Tuple.Create("line-height:", 4577), true)
, Tuple.Create(Tuple.Create(" ", 4589), Tuple.Create("25px;", 4590), true)
);

WriteLiteral(">\r\n");

WriteLiteral("                    ");

            
            #line 90 "..\..\ApplicationSources\Views\ExgMailbox\UpdatedMailboxContentFiltering.cshtml"
               Write(Localizer.T(Html, "mailbox-dashboard", "With"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"col-sm-2 scldeletethreshold\"");

WriteAttribute("style", Tuple.Create(" style=\"", 4737), Tuple.Create("\"", 4807)
, Tuple.Create(Tuple.Create("", 4745), Tuple.Create("display:", 4745), true)
, Tuple.Create(Tuple.Create(" ", 4753), Tuple.Create<System.Object, System.Int32>((Model.SCLDeleteEnabled ? "block" : "none"), 4754), false)
, Tuple.Create(Tuple.Create("", 4806), Tuple.Create(";", 4806), true)
);

WriteLiteral(">\r\n");

WriteLiteral("                    ");

            
            #line 92 "..\..\ApplicationSources\Views\ExgMailbox\UpdatedMailboxContentFiltering.cshtml"
               // This select's id is SCLDeleteThreshold. Its value is the cap the script applies
               // to the reject options, and to the quarantine options when reject is disabled.
               Write(Html.DropDownListFor(model => model.SCLDeleteThreshold, thresholdChoices, new { @class = "form-control control-verysmall" }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                </div>\r\n            </div>\r\n\r\n            <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">\r\n                    <label");

WriteLiteral(" class=\"\"");

WriteLiteral(">");

            
            #line 96 "..\..\ApplicationSources\Views\ExgMailbox\UpdatedMailboxContentFiltering.cshtml"
                                Write(Localizer.T(Html, "mailbox-dashboard", "SCLRejectEnabled"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"col-sm-2\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

            
            #line 99 "..\..\ApplicationSources\Views\ExgMailbox\UpdatedMailboxContentFiltering.cshtml"
               // Its id is SCLRejectEnabled. Changing it toggles the reject threshold pair and
               // recalculates both the reject and quarantine caps.
               Write(Html.DropDownListFor(model => model.SCLRejectEnabled, enabledChoices, new { @class = "form-control control-small" }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"col-sm-3 sclrejectthreshold mt5\"");

// Same pattern as the delete pair: display comes from Model.SCLRejectEnabled, and the class
// sclrejectthreshold is what the script toggles.
WriteAttribute("style", Tuple.Create(" style=\"", 5479), Tuple.Create("\"", 5588)
, Tuple.Create(Tuple.Create("", 5487), Tuple.Create("display:", 5487), true)
, Tuple.Create(Tuple.Create(" ", 5495), Tuple.Create<System.Object, System.Int32>((Model.SCLRejectEnabled ? "block" : "none"), 5496), false)
, Tuple.Create(Tuple.Create("", 5548), Tuple.Create(";", 5548), true)
, Tuple.Create(Tuple.Create(" ", 5549), Tuple.Create("text-align:", 5550), true)
, Tuple.Create(Tuple.Create(" ", 5561), Tuple.Create("center;", 5562), true)
, Tuple.Create(Tuple.Create(" ", 5569), Tuple.Create("line-height:", 5570), true)
, Tuple.Create(Tuple.Create(" ", 5582), Tuple.Create("25px;", 5583), true)
);

WriteLiteral(">\r\n");

WriteLiteral("                    ");

            
            #line 101 "..\..\ApplicationSources\Views\ExgMailbox\UpdatedMailboxContentFiltering.cshtml"
               Write(Localizer.T(Html, "mailbox-dashboard", "With"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"col-sm-2 sclrejectthreshold\"");

WriteAttribute("style", Tuple.Create(" style=\"", 5730), Tuple.Create("\"", 5800)
, Tuple.Create(Tuple.Create("", 5738), Tuple.Create("display:", 5738), true)
, Tuple.Create(Tuple.Create(" ", 5746), Tuple.Create<System.Object, System.Int32>((Model.SCLRejectEnabled ? "block" : "none"), 5747), false)
, Tuple.Create(Tuple.Create("", 5799), Tuple.Create(";", 5799), true)
);

WriteLiteral(">\r\n");

WriteLiteral("                    ");

            
            #line 103 "..\..\ApplicationSources\Views\ExgMailbox\UpdatedMailboxContentFiltering.cshtml"
               // Its id is SCLRejectThreshold. The script disables its options at or above the
               // delete threshold, and its own value caps the quarantine options.
               Write(Html.DropDownListFor(model => model.SCLRejectThreshold, thresholdChoices, new { @class = "form-control control-verysmall" }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                </div>\r\n            </div>\r\n\r\n            <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n                <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

            
            #line 107 "..\..\ApplicationSources\Views\ExgMailbox\UpdatedMailboxContentFiltering.cshtml"
                            Write(Localizer.T(Html, "mailbox-dashboard", "SCLQuarantineEnabled"));

            
            #line default
            #line hidden
WriteLiteral(" </label>\r\n                <div");

WriteLiteral(" class=\"col-sm-2\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

            
            #line 109 "..\..\ApplicationSources\Views\ExgMailbox\UpdatedMailboxContentFiltering.cshtml"
               // Its id is SCLQuarantineEnabled. Changing it toggles the quarantine pair and
               // reruns the quarantine cap.
               Write(Html.DropDownListFor(model => model.SCLQuarantineEnabled, enabledChoices, new { @class = "form-control control-small" }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"col-sm-3 sclquarantinethreshold mt5\"");

// Display comes from Model.SCLQuarantineEnabled, and the class sclquarantinethreshold groups the
// "With" cell with the threshold cell.
WriteAttribute("style", Tuple.Create(" style=\"", 6425), Tuple.Create("\"", 6538)
, Tuple.Create(Tuple.Create("", 6433), Tuple.Create("display:", 6433), true)
, Tuple.Create(Tuple.Create(" ", 6441), Tuple.Create<System.Object, System.Int32>((Model.SCLQuarantineEnabled ? "block" : "none"), 6442), false)
, Tuple.Create(Tuple.Create("", 6498), Tuple.Create(";", 6498), true)
, Tuple.Create(Tuple.Create(" ", 6499), Tuple.Create("text-align:", 6500), true)
, Tuple.Create(Tuple.Create(" ", 6511), Tuple.Create("center;", 6512), true)
, Tuple.Create(Tuple.Create(" ", 6519), Tuple.Create("line-height:", 6520), true)
, Tuple.Create(Tuple.Create(" ", 6532), Tuple.Create("25px;", 6533), true)
);

WriteLiteral(">\r\n");

WriteLiteral("                    ");

            
            #line 111 "..\..\ApplicationSources\Views\ExgMailbox\UpdatedMailboxContentFiltering.cshtml"
               Write(Localizer.T(Html, "mailbox-dashboard", "With"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"col-sm-2 sclquarantinethreshold\"");

WriteAttribute("style", Tuple.Create(" style=\"", 6684), Tuple.Create("\"", 6758)
, Tuple.Create(Tuple.Create("", 6692), Tuple.Create("display:", 6692), true)
, Tuple.Create(Tuple.Create(" ", 6700), Tuple.Create<System.Object, System.Int32>((Model.SCLQuarantineEnabled ? "block" : "none"), 6701), false)
, Tuple.Create(Tuple.Create("", 6757), Tuple.Create(";", 6757), true)
);

WriteLiteral(">\r\n");

WriteLiteral("                    ");

            
            #line 113 "..\..\ApplicationSources\Views\ExgMailbox\UpdatedMailboxContentFiltering.cshtml"
               // Its id is SCLQuarantineThreshold. This is the last select in the chain; its value
               // constrains no other select.
               Write(Html.DropDownListFor(model => model.SCLQuarantineThreshold, thresholdChoices, new { @class = "form-control control-verysmall" }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                </div>\r\n            </div>\r\n                       \r\n            <div");

// The warning box sits inside contentfilteringcontainer, so it is shown and hidden together with
// the custom block.
WriteLiteral(" class=\"alert alert-warning mt10\"");

WriteLiteral(" id=\"helptext\"");

WriteLiteral(">\r\n                <strong><i");

WriteLiteral(" class=\"fa fa-hand-o-right\"");

WriteLiteral("></i></strong>\r\n");

WriteLiteral("                ");

            
            #line 118 "..\..\ApplicationSources\Views\ExgMailbox\UpdatedMailboxContentFiltering.cshtml"
           Write(Localizer.T(Html, "mailbox-dashboard", "AntispamBypassHelpMsg2"));

            
            #line default
            #line hidden
WriteLiteral("\r\n            </div>\r\n        </div>\r\n");

WriteLiteral("        <div");

WriteLiteral(" class=\"hr-line-dashed\"");

WriteLiteral("></div>\r\n");

WriteLiteral("        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"col-sm-8 col-sm-offset-4\"");

WriteLiteral(">\r\n                <button");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"btn btn-primary\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-floppy-o\"");

WriteLiteral("></i>&nbsp;&nbsp;");

            
            #line 123 "..\..\ApplicationSources\Views\ExgMailbox\UpdatedMailboxContentFiltering.cshtml"
                                                                                                                                         // A submit button. Submitting goes through the AJAX
                                                                                                                                         // options above, so the page is not reloaded.
                                                                                                                                         Write(Localizer.T(Html, "active-directory-dashboard", "Save"));

            
            #line default
            #line hidden
// The brace after this write ends the using block, which closes the form.
WriteLiteral("</button>\r\n\r\n            </div>\r\n        </div>\r\n");

            
            #line 126 "..\..\ApplicationSources\Views\ExgMailbox\UpdatedMailboxContentFiltering.cshtml"
}

            
            #line default
            #line hidden
// Closes the outer wrapper after the form and opens the script. The script first calls
// $.validator.unobtrusive.parse on #contentfilteringsettings, so validation attributes are read
// even when this markup is inserted after page load. On ready, a shared change handler clears all
// three radios and re-checks the one changed, keeping them exclusive by id. Each enabled select
// toggles its threshold pair with toggle(value === 'true').
WriteLiteral("</div>\r\n\r\n<script");

// updateRejectDropdown: when delete is enabled, it re-enables every reject option, then disables
// those at or above the delete threshold. With delete at 5, options 5 to 9 are disabled and 1 to 4
// stay enabled; if 7 was selected, the selection moves to the last enabled option, 4. When delete
// is disabled, every option is enabled. With delete at 1, all reject options end up disabled. It
// always finishes by calling updateQuarantineDropdown, so the quarantine cap follows the new
// reject value.
WriteLiteral(" type=\"text/javascript\"");

// updateQuarantineDropdown caps quarantine by the reject threshold when reject is enabled.
// Otherwise it caps by the delete threshold when delete is enabled, and otherwise enables every
// option. With reject at 4, options 4 to 9 are disabled and a selection of 6 falls back to 3. Both
// functions are function declarations inside the ready callback, so they are hoisted and can be
// called before the lines that define them. Click handlers on the threshold selects rerun the caps
// before a choice is made. The caps read only select values, so they apply even while Custom is
// not chosen.
WriteLiteral(">\r\n    $.validator.unobtrusive.parse(\'#contentfilteringsettings\');\r\n    $(document" +
").ready(function () {\r\n        \r\n        // Function to uncheck all radios\n        functio" +
"n uncheckAllRadios() {\n            $(\'#ServerDefault\').prop(\'checked\', false);\n   " +
"         $(\'#DisableAntispam\').prop(\'checked\', false);\n            $(\'#CustomAntispam" +
"\').prop(\'checked\', false);\n        }\n\n        // Event listeners for radio buttons\n    " +
"    $(\'input[name=\"ContentFilteringConfig\"]\').on(\'change\', function () {\n            uncheckAllRadios()" +
";\n            $(this).prop(\'checked\', true);\n        });\r\n                \r\n       " +
" // Handle change of the ContentFilteringConfig radios to toggle content visibility\n        $(\'#" +
"DisableAntispam, #CustomAntispam, #ServerDefault\').change(function () {\n            if " +
"($(\'#CustomAntispam\').prop(\'checked\')) {\n                $(\'#contentfilteringcontaine" +
"r\').show();\n            }\n            else {\n                $(\'#contentfilteringcontain" +
"er\').hide();\n            }\n        });\r\n\r\n        if ($(\'#CustomAntispam\').prop(\'checked" +
"\')) {\n            $(\'#contentfilteringcontainer\').show();\n        } else {\n           " +
" $(\'#contentfilteringcontainer\').hide();\n        }        \r\n\r\n        $(\'#SCLDeleteEnab" +
"led\').on(\'change\', function () {\n            $(\'.scldeletethreshold\').toggle($(this).val" +
"() === \'true\');\n            updateRejectDropdown();\n        });\r\n\r\n        $(\'#SCLRejectE" +
"nabled\').on(\'change\', function () {\n            $(\'.sclrejectthreshold\').toggle($(this)." +
"val() === \'true\');\n            updateRejectDropdown();\n            updateQuarantineDrop" +
"down();\n        });\r\n\r\n        $(\'#SCLQuarantineEnabled\').on(\'change\', function () {\n  " +
"          $(\'.sclquarantinethreshold\').toggle($(this).val() === \'true\');\n            upda" +
"teQuarantineDropdown();\n        });\n\n        function updateRejectDropdown() {\n           " +
" const deleteEnabled = $(\'#SCLDeleteEnabled\').val();\n            var rejectDropdown = $(\'#SC" +
"LRejectThreshold\'); // SCLRejectThreshold dropdown\n            // Only update if SCLDeleteE" +
"nabled is true\n            if (deleteEnabled === \'true\') {\n                \n            " +
"    var deleteValue = parseInt($(\'#SCLDeleteThreshold\').val()); // Get the selected valu" +
"e from SCLDeleteThreshold dropdown\n\n                // Enable all options first\n            " +
"    rejectDropdown.find(\'option\').each(function () {\n                    $(this).prop(\'dis" +
"abled\', false);\n                });\n\n                // Disable options greater than or " +
"equal to the selected SCLDeleteThreshold value\n                rejectDropdown.find(\'option" +
"\').each(function () {\n                    var rejectValue = parseInt($(this).val());\n    " +
"                if (rejectValue >= deleteValue) {\n                        $(this).prop(\'d" +
"isabled\', true); // Disable this option\n                    } else {\n                    " +
"    $(this).prop(\'disabled\', false); // Enable the option\n                    }\n            " +
"    });\n            } else {\n                rejectDropdown.find(\'option\').each(function" +
" () {\n                    $(this).prop(\'disabled\', false);\n                });\n         " +
"   }\n" +
"            if (rejectDropdown.find(\'option:selected\').prop(\'disabled\')) {\n" +
"                rejectDropdown.val(rejectDropdown.find(\'option:enabled\').last().val());\n" +
"            }\n" +
"            updateQuarantineDropdown();\n        }\n\n\n        // Bind change event to SCLDeleteThreshold to update SCLReject" +
"Threshold\n        $(\'#SCLDeleteThreshold\').change(function () {\n            updateRejectD" +
"ropdown(); // Call the function when SCLDeleteThreshold value changes\n        });\n\n   " +
"     // Bind click event to SCLRejectThreshold to update its options\n        $(" +
"\'#SCLRejectThreshold\').click(function () {\n            updateRejectDropdown(); // Call th" +
"e function when SCLRejectThreshold is clicked\n        });\n\n\n        updateRejectD" +
"ropdown();\n\n        function updateQuarantineDropdown() {            \n            const" +
" rejectEnabled = $(\'#SCLRejectEnabled\').val();\n            var quarantineDropdown = $(" +
"\'#SCLQuarantineThreshold\');\n\n            if (rejectEnabled === \'true\') {\n\n              " +
"  var rejectValue = parseInt($(\'#SCLRejectThreshold\').val());\n\n                // En" +
"able all options first\n                quarantineDropdown.find(\'option\').each(function () {" +
"\n                    $(this).prop(\'disabled\', false);\n                });\n\n             " +
"   // Disable options greater than or equal to the selected SCLRejectThreshold value\n     " +
"           quarantineDropdown.find(\'option\').each(function () {\n                    var " +
"quarantineValue = parseInt($(this).val());\n                    if (quarantineValue >= rejectValu" +
"e) {\n                        $(this).prop(\'disabled\', true);\n                    } else " +
"{\n                        $(this).prop(\'disabled\', false);\n                    }\n       " +
"         });\n            }\n            else\n            {\n                const deleteEnab" +
"led = $(\'#SCLDeleteEnabled\').val();\n                if (deleteEnabled === \'true\') {\n     " +
"               quarantineDropdown.find(\'option\').each(function () {\n                    " +
"    $(this).prop(\'disabled\', false);\n                    });\n\n                    var d" +
"eleteValue = parseInt($(\'#SCLDeleteThreshold\').val());\n\n                    // Disable o" +
"ptions greater than or equal to the selected SCLDeleteThreshold value\n                   " +
" quarantineDropdown.find(\'option\').each(function () {\n                        var quarantineV" +
"alue = parseInt($(this).val());\n                        if (quarantineValue >= deleteValue) {" +
"\n                            $(this).prop(\'disabled\', true);\n                        } el" +
"se {\n                            $(this).prop(\'disabled\', false);\n                        }\n" +
"                    });\r\n                }\n                else {\n                   " +
" quarantineDropdown.find(\'option\').each(function () {\n                        $(this).pro" +
"p(\'disabled\', false);\n                    });\r\n                }                \n           " +
" }\n" +
"            if (quarantineDropdown.find(\'option:selected\').prop(\'disabled\')) {\n" +
"                quarantineDropdown.val(quarantineDropdown.find(\'option:enabled\').last().val());\n" +
"            }\n        }\n\n        $(\'#SCLRejectThreshold\').change(function () {\n            updateQua" +
"rantineDropdown();\n        });\n\n        $(\'#SCLQuarantineThreshold\').click(function () {" +
"\n            updateQuarantineDropdown();\n        });\n\n        updateQuarantineDropdown();" +
"\n\n    });\r\n\r\n</script>\r\n");

        }
    }
}
#pragma warning restore 1591
