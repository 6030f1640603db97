/*
 * Renders a modal form for a mail server role's settings, followed by the inline script that
 * drives it. The form posts asynchronously to SaveExchangeSettings on ServerRoles, carrying hidden
 * identifiers, connection credentials, server selections and export options. The script enforces
 * an order. ConnectExchangeServer must succeed before the connected sections appear and the server
 * and domain controller lists load. CheckAdConnectivity must then succeed for every checked
 * controller, and CheckNetworkPathConnectivity applies when the shared path is enabled. The hidden
 * fields serverConnection and adConnection are the shared state: the checks set them to "true",
 * certain edits reset them, and the script enables Save from them only when both read "true".
 */
namespace ASP
{
    using System.Linq;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using HC.Web.Common;

    #pragma warning disable 1591

    /// <summary>
    /// Razor view for the Exchange server role settings dialog. Markup and script are emitted in one
    /// pass. Every value embedded in the script is escaped through JsString.
    /// </summary>
    public class _Page_Views_ServerRoles_ExchangeServerRoleSettings_cshtml : System.Web.Mvc.WebViewPage<HC.Web.Models.ServerRoles.ExchangeServerRole>
    {
        public _Page_Views_ServerRoles_ExchangeServerRoleSettings_cshtml()
        {
        }
        /// <summary>
        /// Exposes the running application object as global_asax. The cast throws
        /// InvalidCastException if Context.ApplicationInstance is of any other type.
        /// </summary>
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(Context.ApplicationInstance));
            }
        }
        /// <summary>
        /// Turns any value into text that can sit between quotes in the inline script.
        /// Convert.ToString gives an empty string for null. JavaScriptStringEncode escapes quotes,
        /// backslashes and markup-sensitive characters. Wrapping the result in HtmlString makes
        /// Write emit it as is instead of HTML-encoding it a second time. The caller supplies the
        /// surrounding quotes. A value containing a single quote, for example, comes out with that
        /// quote escaped, so it cannot end the literal it is written into.
        /// </summary>
        private static System.Web.IHtmlString JsString(object value)
        {
            return new System.Web.HtmlString(System.Web.HttpUtility.JavaScriptStringEncode(System.Convert.ToString(value)));
        }
        /// <summary>
        /// Writes the whole response in one top-to-bottom pass: the form markup first, then the
        /// script after the form block closes. The order matters because the browser runs the
        /// script as soon as it reaches it, and the script binds handlers to ids and classes
        /// emitted above. Placed before the form, its selectors would match nothing. Everything the
        /// script takes from the server, which is serverIP and a few saved model values, is known
        /// before the script text is written.
        /// </summary>
        public override void Execute()
        {

            WriteLiteral("\r\n");
            
            // Declared outside the form block because it is assigned inside that block and read
            // again by every JsString call in the script after it. It holds the HTML-encoded
            // ViewData value, so it is encoded twice on its way into the script: for HTML when
            // assigned, and for JavaScript in JsString.
            string serverIP = "";

                     // OnBegin and OnComplete are script snippets the browser runs around the
                     // asynchronous post. The loading indicator is switched on when the save
                     // request starts and off when it completes, whatever its outcome.
                     System.Web.Mvc.Ajax.AjaxOptions ajaxOpts = new System.Web.Mvc.Ajax.AjaxOptions   {

                     HttpMethod   = "Post",  

                 		OnBegin      = "Layout.Loading(true);",		   

                 		OnComplete   = "Layout.Loading(false);", 
                 	   };

WriteLiteral("\r\n\r\n");

                // The id ExchangeServer anchors nearly every selector in the script, which scopes
                // its lookups with form#ExchangeServer. Renaming it breaks the validation parse,
                // the button gating and all three connection checks. Disposing the form at the end
                // of the using block writes the closing form tag. Everything up to the Save and
                // Cancel buttons is therefore part of the post, and the script is written after
                // the form.
                using (Ajax.BeginForm("SaveExchangeSettings",
                      "ServerRoles",
                      ajaxOpts,
                     new { @class = "form-horizontal", id = "ExchangeServer",name= "ExchangeServer" }))
                {
               Html.Encode(ViewData["platform"]);

               // The only ViewData value kept in a variable. It is sent as serverIp with the
               // connection, server list, public folder, domain controller and checkbox list
               // requests in the script.
               serverIP = Html.Encode(ViewData["serverIP"]);

                   Html.Encode(ViewData["roleId"]);
                 Html.Encode(ViewData["serverId"]);

               // Copies the server and role identifiers from ViewData into hidden inputs, so they
               // are posted together with the edited settings.
               Write(Html.Hidden("serverId", Html.Encode(ViewData["serverId"])));
               Write(Html.Hidden("roleId", Html.Encode(ViewData["roleId"])));
               // The script compares each flag with the string "true". ConnectExchangeServer sets
               // serverConnection, CheckAdConnectivity sets adConnection, and Save is enabled from
               // them only when both match. Both start as "false" on every render, so neither
               // check is assumed to have passed when the dialog opens.
               Write(Html.Hidden("serverConnection", "false"));
               Write(Html.Hidden("adConnection", "false"));

               // Round-trips model values that have no visible field. CheckAdConnectivity also
               // writes IsListObjectEnabledOnServer: it becomes "true" when any checked domain
               // controller reports the mode enabled. No statement in the script sets it back to
               // "false", so a single positive reply decides the posted value.
               Write(Html.HiddenFor(m => m.DontSetPasswordToNeverExpire));
               Write(Html.HiddenFor(m => m.IsListObjectEnabledOnServer));
               Write(Html.HiddenFor(m => m.SegregationAttribute));

WriteLiteral("    <h3");
WriteLiteral(" class=\"section-heading\"");
WriteLiteral(">");
               Write(Localizer.T(Html, "exchange-server", "GeneralSettings"));
WriteLiteral("</h3>\r\n");
WriteLiteral("    <div");
WriteLiteral(" id=\"ParentDivExchange\"");
WriteLiteral(">\r\n");
WriteLiteral("        ");
                   // Each connection check reads the selected type and sends it to the server. The
                   // script compares it with "exchange2010" to decide whether the public folder
                   // section is shown and its server list requested. Its change handler,
                   // Servers.ToggleValuesUponExchangeServerType, is bound in the script. It also
                   // carries ADbuttonStateChanger, so the input handler for that class applies to
                   // it.
                   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "exchange-server","MailServerType"),
                  Html.DropDownListFor(x => x.SelectedExchangeServerType, Model.ExchangeServerTypes, new { @class = "form-control SelectBox SpinnerBg ADbuttonStateChanger", })
                 ));
WriteLiteral("\r\n\r\n        <div");
// Rendered hidden. The host, login and password fields inside it carry buttonStateChanger. That
// class's input handler disables Save, re-enables both check buttons and resets serverConnection
// and adConnection to "false". Any edit here therefore voids both earlier checks.
WriteLiteral(" class=\"exchange2010 exchange2013 exchange2016 exchange2019 exchangesubscriptionedit" +
"ion\"");
WriteLiteral(" style=\"display: none\"");
WriteLiteral(">\r\n");
WriteLiteral("            ");
                       Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "exchange-server","HostIP"),
                       Html.TextBoxFor(model => model.HostName, new { @class = "form-control mandatory buttonStateChanger" }),
                       Html.ValidationMessageFor(model => model.HostName)));
WriteLiteral("\r\n");
WriteLiteral("            ");
                       Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "exchange-server","AdministratorLogin"),
                       Html.TextBoxFor(model => model.AdministratorLogin, new { @class = "form-control mandatory buttonStateChanger" }),
                       Html.ValidationMessageFor(model => model.AdministratorLogin)));
WriteLiteral("\r\n");
WriteLiteral("            ");
                       Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "exchange-server","AdministratorPassword"),
                       Html.EditorFor(model => model.AdministratorPassword, new { htmlAttributes = new { @class = "buttonStateChanger" } }),
                       Html.ValidationMessageFor(model => model.AdministratorPassword),
                       isTwoPart:true)
                );
WriteLiteral("\r\n            <div");
WriteLiteral(" class=\"form-group\"");
WriteLiteral(">\r\n                <div");
WriteLiteral(" class=\"col-sm-4 control-label\"");
WriteLiteral(">\r\n\r\n                </div>\r\n                <div");
WriteLiteral(" class=\"col-sm-12\"");
WriteLiteral(">\r\n                    <button");
WriteLiteral(" type=\"button\"");
WriteLiteral(" class=\"btn btn-primary pull-right\"");
WriteLiteral(" name=\"connect\"");
WriteLiteral(" id=\"connect\"");
// type=button keeps the click from submitting the form. ConnectExchangeServer disables this button
// after a successful connection, and it stays disabled until an edit to a field with either
// state-changer class re-enables it.
WriteLiteral(" onclick=\" ConnectExchangeServer(); \"");
WriteLiteral("><i");
WriteLiteral(" class=\"fa fa-plug\"");
WriteLiteral("></i>&nbsp;&nbsp;");
               Write(Localizer.T(Html, "exchange-server", "CheckConnectivity"));
WriteLiteral("</button>\r\n                </div>\r\n            </div>\r\n        </div>\r\n\r\n        <input");
// Carries the checked domain controllers when the form is posted; CheckAdConnectivity writes it.
// One checked value D is joined as "D," and splits into two parts, so only D is stored. Two values
// A and B give "A,B," with three parts, and the stored text keeps the trailing comma. A successful
// check disables the controller inputs, and disabled inputs are not submitted, so this field
// carries the selection to the server. Its id differs from its name. The id DomainController
// belongs to the container below that receives the controller list.
WriteLiteral(" type=\"hidden\"");
WriteLiteral(" name=\"DomainController\"");
WriteLiteral(" id=\"multipleDomains\"");
WriteLiteral(" />\r\n        <div");
WriteLiteral(" style=\"display:none\"");
// Icon templates. After each row's response, CheckAdConnectivity copies the inner HTML of the
// connected or the disconnected template into that row's status cell.
WriteLiteral(" id=\"connectedTemplate\"");
WriteLiteral(">\r\n            <i");
WriteLiteral(" class=\"fa fa-check\"");
WriteLiteral(" style=\"font-size: 16px; color: green\"");
WriteLiteral("></i>\r\n        </div>\r\n        <div");
WriteLiteral(" style=\"display:none\"");
WriteLiteral(" id=\"disconnectedTemplate\"");
WriteLiteral(">\r\n            <i");
WriteLiteral(" class=\"fa fa-close\"");
WriteLiteral(" style=\"font-size: 16px; color: red\"");
WriteLiteral("></i>\r\n        </div>\r\n\r\n        <div");
// The connected_successfully class ties this block to the connection check. ConnectExchangeServer
// hides every element with that class when a check starts and shows them all when it succeeds. A
// successful network path check shows them as well.
WriteLiteral(" class=\"exchange2010ex exchange2007 connected_successfully\"");
WriteLiteral(" style=\"display: none\"");
WriteLiteral(">\r\n            <div");
WriteLiteral(" class=\"form-group\"");
// This group renders hidden, but display:none inputs are still submitted, so its radios always
// post ActAsBackupServerOnly. Their change handler, Servers.ToggleUponBackupServerSelection, is
// bound through the radioButtonsContainer class.
WriteLiteral(" style=\"display: none\"");
WriteLiteral(">\r\n                <label");
WriteLiteral(" class=\"col-sm-4 control-label control-label\"");
WriteLiteral(">");
               Write(Localizer.T(Html, "exchange-server", "BackupServerOnly"));
WriteLiteral("</label>\r\n                <div");
WriteLiteral(" class=\"col-sm-8 radioButtonsContainer\"");
WriteLiteral(">\r\n                    <div");
WriteLiteral(" class=\"radio-inline\"");
WriteLiteral(">\r\n                        <label>");
               // The first radio is always passed true and the second receives the model value.
               // When both carry a checked attribute, the browser keeps the later one of the
               // group, so a true model value selects "true".
               Write(Html.RadioButton("ActAsBackupServerOnly", "false", true));
WriteLiteral(" ");
               Write(Localizer.T(Html, "exchange-server", "No"));
WriteLiteral(" </label>\r\n                    </div>\r\n                    <div");
WriteLiteral(" class=\"radio-inline\"");
WriteLiteral(">\r\n                        <label>");
               Write(Html.RadioButton("ActAsBackupServerOnly", "true", Model.ActAsBackupServerOnly));
WriteLiteral(" ");
               Write(Localizer.T(Html, "exchange-server", "Yes"));
WriteLiteral(" </label>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n            <div");
WriteLiteral(" class=\"dependent-on-ActingBackupServerOnly\"");
WriteLiteral(">\r\n                <h3");
WriteLiteral(" class=\"section-heading\"");
WriteLiteral(">");
               Write(Localizer.T(Html, "exchange-server", "PrimaryExchangeServerDetails"));
WriteLiteral("</h3>\r\n\r\n                <div");
WriteLiteral(" class=\"form-group\"");
WriteLiteral(">\r\n                    <label");
WriteLiteral(" class=\"control-label\"");
WriteLiteral(">");
               Write(Localizer.T(Html, "exchange-server", "SelectPrimaryServer"));
WriteLiteral("</label>\r\n                    <div");
WriteLiteral(" class=\"col-sm-8 col-xs-6\"");
WriteLiteral(">\r\n                        <div");
// Filled after a successful connection by a jQuery load of GetExchangeServersCheckboxList, which
// replaces its contents with the returned HTML. The data is passed as an object, so that load is
// sent as a POST.
WriteLiteral(" id=\"exchangeEnabledServers\"");
WriteLiteral(" />\r\n                    </div>\r\n                </div>\r\n            </div>\r\n            <h3");
WriteLiteral(" class=\"section-heading\"");
WriteLiteral("> ");
               Write(Localizer.T(Html, "exchange-server", "MailboxServerDetails"));
WriteLiteral(" </h3>\r\n            <div");
// Emptied at the start of each connection check, so a retry never shows entries from an earlier
// server. It is then refilled from GetExchangeServers with one caption span and one value span per
// entry flagged IsMbxServer. The value span is filled with text(), so display names and addresses
// appear literally and are not parsed as markup.
WriteLiteral(" id=\"MailboxServerDetails\"");
WriteLiteral(" class=\"col-sm-12\"");
WriteLiteral(" />\r\n            <br />\r\n            <br />\r\n\r\n            <div");
WriteLiteral(" class=\"dependent-on-ActingBackupServerOnlyReverse\"");
WriteLiteral(">\r\n                <h3");
WriteLiteral(" class=\"section-heading\"");
WriteLiteral("> ");
               Write(Localizer.T(Html, "exchange-server", "DatabaseSelMode"));
WriteLiteral(" </h3>\r\n                <div");
WriteLiteral(" class=\"form-group\"");
WriteLiteral(">\r\n                    <label");
WriteLiteral(" class=\"col-sm-4 control-label control-label\"");
WriteLiteral(">");
               Write(Localizer.T(Html, "exchange-server", "DatabaseSel"));
WriteLiteral("</label>\r\n                    <div");
WriteLiteral(" class=\"col-sm-8\"");
WriteLiteral(">\r\n                        <div");
WriteLiteral(" class=\"radio-inline\"");
WriteLiteral(">\r\n                            <label>");
               // The same rule as the backup radios applies. Manual is always passed true and
               // Automatic gets Model.DatabaseSelectionMode, so a true model value shows Automatic
               // checked.
               Write(Html.RadioButton("DatabaseSelectionMode", "Manual", true));
WriteLiteral(" ");
               Write(Localizer.T(Html, "exchange-server", "Manual"));
WriteLiteral("</label>\r\n                        </div>\r\n                        <div");
WriteLiteral(" class=\"radio-inline\"");
WriteLiteral(">\r\n                            <label>");
               Write(Html.RadioButton("DatabaseSelectionMode", "Automatic", Model.DatabaseSelectionMode));
WriteLiteral(" ");
               Write(Localizer.T(Html, "exchange-server", "Automatic"));
WriteLiteral("</label>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n\r\n            \r\n\r\n                ");
WriteLiteral("\r\n\r\n\r\n                <h3");
WriteLiteral(" class=\"section-heading\"");
WriteLiteral("> ");
               Write(Localizer.T(Html, "exchange-server", "ClientAccessServerDetails"));
WriteLiteral(" </h3>\r\n");
WriteLiteral("                ");
                           // The options are appended by the script after a successful connection.
                           // Until then it holds only the saved value, and Url "#" loads nothing by itself.
                           Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "exchange-server", "ClientAccessServer"),
                           Html.Partial("AsyncCombobox", new HC.Web.Models.Shared.AsyncComboboxModel() { Id= "ClientAccessServer", Name= "ClientAccessServer", Url="#", SelValue = !string.IsNullOrEmpty(Model.ClientAccessServer) ? Model.ClientAccessServer : "", CssClass = "form-control mandatory" })
                          ));
WriteLiteral("\r\n");
WriteLiteral("                ");
                           // A value already in OwaAccessUrl is left as typed.
                           // ConnectExchangeServer fills the box only while it is empty, once
                           // right after issuing its request and once more in the success
                           // callback.
                           Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "exchange-server","OWAAccessURL"),
                           Html.TextBoxFor(model => model.OwaAccessUrl, new { @class = "form-control mandatory" }),
                           Html.ValidationMessageFor(model => model.OwaAccessUrl)));
WriteLiteral("\r\n                <div");
WriteLiteral(" class=\"form-group\"");
WriteLiteral(">\r\n                    ");
WriteLiteral("\r\n                    <div");
WriteLiteral(" id=\"divPS\"");
WriteLiteral(">\r\n                        <label");
WriteLiteral(" class=\"col-sm-4 control-label control-label\"");
WriteLiteral(">");
               Write(Localizer.T(Html, "exchange-server", "ProxyServer"));
WriteLiteral("</label>\r\n                        <div");
WriteLiteral(" class=\"col-sm-8\"");
WriteLiteral(">\r\n                            <div");
WriteLiteral(" class=\"\"");
WriteLiteral(">\r\n");
WriteLiteral("                                ");
               Write(Html.TextBoxFor(model => model.ProxyServer, new { @class = "form-control mandatory" }));
WriteLiteral("\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n            <div");
// ConnectExchangeServer shows this section only when the selected type is "exchange2010" and hides
// it for every other type. Its combobox is filled only in that case.
WriteLiteral(" class=\"publicfolderserver\"");
WriteLiteral(" style=\"display: none\"");
WriteLiteral(">\r\n                <h3");
WriteLiteral(" class=\"section-heading\"");
WriteLiteral("> ");
               Write(Localizer.T(Html, "exchange-server", "PublicFolderServerDetail"));
WriteLiteral(" </h3>\r\n                ");
WriteLiteral("\r\n");
WriteLiteral("                ");
                           // Works like the ClientAccessServer combobox, except that its options
                           // come from GetExchangePublicFolderServers. An option is preselected
                           // when its IpAddress equals the saved PublicFolderServer.
                           Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "exchange-server", "PublicFolderServer"),
                           Html.Partial("AsyncCombobox", new HC.Web.Models.Shared.AsyncComboboxModel() { Id = "PublicFolderServer", Name = "PublicFolderServer", Url = "#", SelValue = !string.IsNullOrEmpty(Model.PublicFolderServer) ? Model.PublicFolderServer : "", CssClass = "form-control mandatory" })
                          ));
WriteLiteral("\r\n            </div>\r\n\r\n\r\n\r\n            <div");
// Opens the block holding the domain controller, root OU, network path, content filtering and
// associated server sections. It closes only after the conditional dropdown, so all of them share
// its hidden-until-connected state.
WriteLiteral(" class=\"exchange2010ex exchange2007 connected_successfully\"");
WriteLiteral(" style=\"display: none\"");
WriteLiteral(">\r\n                <h3");
WriteLiteral(" class=\"section-heading\"");
WriteLiteral("> ");
               Write(Localizer.T(Html, "exchange-server", "DomainControllerDetails"));
WriteLiteral(" </h3>\r\n\r\n                <div");
WriteLiteral(" class=\"form-group\"");
WriteLiteral(">\r\n                    <h4");
WriteLiteral(" class=\"section-heading col-sm-4 control-label\"");
WriteLiteral("> ");
               Write(Localizer.T(Html, "exchange-server", "SelectDomainController"));
WriteLiteral(" </h4>\r\n\r\n                    <div");
WriteLiteral(" class=\"col-sm-8\"");
WriteLiteral(">\r\n                        <div");
// Container for the domain controller list. ConnectExchangeServer replaces its HTML with the
// GetExchangeDomainControllers response. CheckAdConnectivity later reads the checked inputs named
// dc and disables the inputs under #dctable, so that markup is expected to come from this
// response.
WriteLiteral(" id=\"DomainController\"");
WriteLiteral(">\r\n\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div");
WriteLiteral(" class=\"clearfix\"");
WriteLiteral("></div>\r\n                ");
WriteLiteral("\r\n\r\n                ");
WriteLiteral("\r\n                ");
WriteLiteral("\r\n\r\n                ");
WriteLiteral("\r\n                ");
WriteLiteral("\r\n\r\n                <div");
// Domain credentials and the verify button. Both credential fields carry ADbuttonStateChanger.
// Typing in them disables Save and re-enables verify but leaves adConnection as it is, unlike the
// host fields above, which reset both flags.
WriteLiteral(" class=\"dependent-on-AdModeSelection \"");
WriteLiteral(">\r\n");
WriteLiteral("                    ");
                               // DomainAdministrator and DomainPassword are the only fields
                               // CheckAdConnectivity validates before it starts. If either fails,
                               // it returns before the spinner is set or any request is made.
                               Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "exchange-server", "DomainAdmin"),
                               Html.TextBoxFor(model => model.DomainAdministrator, new { @class = "form-control mandatory ADbuttonStateChanger" }),
                               Html.ValidationMessageFor(model => model.DomainAdministrator)));
WriteLiteral("\r\n");
WriteLiteral("                    ");
                               Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "exchange-server", "AdministratorPassword"),
                               Html.EditorFor(model => model.DomainPassword, new { htmlAttributes = new { @class = "ADbuttonStateChanger" } }),
                               Html.ValidationMessageFor(model => model.DomainPassword),
                               isTwoPart:true)
                        );
WriteLiteral("\r\n                    <div");
WriteLiteral(" class=\"form-group\"");
WriteLiteral(">\r\n                        <div");
WriteLiteral(" class=\"col-sm-4 control-label\"");
WriteLiteral(">\r\n                            ");
WriteLiteral("\r\n                        </div>\r\n                        <div");
WriteLiteral(" class=\"col-sm-12\"");
WriteLiteral(">\r\n                            <button");
WriteLiteral(" type=\"button\"");
WriteLiteral(" class=\"btn btn-primary pull-right\"");
WriteLiteral(" name=\"verify\"");
WriteLiteral(" id=\"verify\"");
// Runs CheckAdConnectivity. That function disables this button once every checked controller
// reports connected. An edit to a field with either state-changer class enables it again.
WriteLiteral(" onclick=\"CheckAdConnectivity();\"");
WriteLiteral("><i");
WriteLiteral(" class=\"fa fa-plug\"");
WriteLiteral("></i>&nbsp;&nbsp;");
               Write(Localizer.T(Html, "exchange-server", "CheckConnectivity"));
WriteLiteral("</button>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div");
// Stays hidden until CheckAdConnectivity succeeds for all checked controllers. The root OU,
// network path and content filtering settings nested inside it are out of view until then.
WriteLiteral(" id=\"modedependent\"");
WriteLiteral(" style=\"display: none\"");
WriteLiteral(">\r\n");
WriteLiteral("                    ");
                               // The RootOu editor uses the OUBrowse template. The saved RootOu is
                               // handed to it both as the bound value and as the SelectedValue of
                               // its BrowseModel.
                               Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "exchange-server", "RootOrganizationalUnit"),
                               Html.EditorFor(model => model.RootOu, "OUBrowse", new
                               {
                                   htmlAttributes = new { @class = "form-control mandatory", browseDataModel = new HC.Web.Models.Shared.BrowseModel { SelectedValue = Model.RootOu }, validationCssClass = "mandatory" }
                               }),
                               Html.ValidationMessageFor(model => model.RootOu)
                        ));
WriteLiteral("\r\n\r\n                    <div");
// Nested inside modedependent, so this section appears only when both are visible: the connection
// has succeeded and the domain check has passed.
WriteLiteral(" class=\"exchange2010ex exchange2007 connected_successfully\"");
WriteLiteral(" style=\"display: none\"");
WriteLiteral(">\r\n                        <h3");
WriteLiteral(" class=\"section-heading\"");
WriteLiteral("> ");
               Write(Localizer.T(Html, "exchange-server", "NetworkPathSetting"));
WriteLiteral(" </h3>\r\n                        <div");
WriteLiteral(" class=\"form-group \"");
WriteLiteral(">\r\n                            <div");
WriteLiteral(" class=\"col-sm-4 control-label\"");
WriteLiteral(">\r\n                                <label>\r\n");
WriteLiteral("                                    ");
               Write(Localizer.T(Html, "exchange-server", "NetworkPathExport"));
WriteLiteral("\r\n                                </label>\r\n                            </div>\r\n                            <div");
WriteLiteral(" class=\"col-sm-8\"");
WriteLiteral(">\r\n                                <div");
WriteLiteral(" class=\"checkbox\"");
WriteLiteral(">\r\n                                    <label>\r\n");
WriteLiteral("                                        ");
               // Toggles the shared path block. Unchecking it re-enables Save once both connection
               // checks have passed, because the path check no longer applies.
               Write(Html.CheckBoxFor(model => model.IsSharedNetworkEnabled));
WriteLiteral("\r\n");
WriteLiteral("                                        ");
               Write(Localizer.T(Html, "exchange-server", "Yes"));
WriteLiteral("\r\n                                    </label>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        ");
WriteLiteral("\r\n                        <div");
// Rendered hidden. At load, the script shows it if IsSharedNetworkEnabled is checked, and
// afterwards it follows that checkbox's changes.
WriteLiteral(" id=\"exg-shared-server-path\"");
WriteLiteral(" style=\"display: none\"");
WriteLiteral(">\r\n");
WriteLiteral("                            ");
                                       // The share path and its credentials carry
                                       // ADbuttonStateChanger, so an edit here disables Save and
                                       // re-enables verify. The networkverify button tests the
                                       // share itself.
                                       Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "exchange-server", "NetworkPath"),
                                       Html.TextBoxFor(model => model.SharedNetworkPath, new { @class = "form-control mandatory ADbuttonStateChanger" }),
                                       Html.ValidationMessageFor(model => model.SharedNetworkPath),
                                        isTwoPart:true)
                            );
WriteLiteral("\r\n");
WriteLiteral("                            ");
                                       Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "exchange-server", "NetworkPathUserName"),
                                       Html.TextBoxFor(model => model.SharedNetworkPathUser, new { @class = "form-control mandatory ADbuttonStateChanger" }),
                                       Html.ValidationMessageFor(model => model.SharedNetworkPathUser),
                                        isTwoPart:true)
                            );
WriteLiteral("\r\n");
WriteLiteral("                            ");
                                       Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "exchange-server", "NetworkPathPassword"),
                                       Html.EditorFor(model => model.SharedNetworkPathPassword, new { htmlAttributes = new { @class = "ADbuttonStateChanger" } }),
                                       Html.ValidationMessageFor(model => model.SharedNetworkPathPassword),
                                       isTwoPart: true)
                            );
WriteLiteral("\r\n                            <div");
WriteLiteral(" class=\"form-group\"");
WriteLiteral(">\r\n                                <div");
WriteLiteral(" class=\"col-sm-4 control-label\"");
WriteLiteral(">\r\n                                    <label>\r\n");
WriteLiteral("                                        ");
               Write(Localizer.T(Html, "exchange-server", "DeletePSTFile"));
WriteLiteral("\r\n                                    </label>\r\n                                </div>\r\n                                <div");
WriteLiteral(" class=\"col-sm-3\"");
WriteLiteral(">\r\n");
WriteLiteral("                                    ");
               // The number of hours after which exported files are deleted. Its range (1 to 720)
               // comes from the model's Range attribute.
               Write(Html.EditorFor(model => model.DeleteFileAfterHours, new { htmlAttributes = new { @class = "ADbuttonStateChanger" } }));
WriteLiteral("\r\n");
WriteLiteral("                                    ");
               Write(Html.ValidationMessageFor(model => model.DeleteFileAfterHours));
WriteLiteral("\r\n                                </div>\r\n                                <div");
WriteLiteral(" class=\"col-sm-5\"");
WriteLiteral(" style=\"padding-left: 2px; margin-top: 6px;\"");
WriteLiteral(">\r\n                                    <label>\r\n");
WriteLiteral("                                        ");
               Write(Localizer.T(Html, "exchange-server", "DeletePSTFileHours"));
WriteLiteral("\r\n                                    </label>\r\n                                </div>\r\n                            </div>\r\n                            <div");
WriteLiteral(" class=\"form-group\"");
WriteLiteral(">\r\n                                <div");
WriteLiteral(" class=\"col-sm-8 col-sm-offset-4\"");
WriteLiteral(">\r\n                                    <span");
WriteLiteral(" class=\"form-text m-b-none\"");
WriteLiteral(">");
               Write(Localizer.T(Html, "exchange-server", "DeletePSTFileHelp"));
WriteLiteral("</span>\r\n                                </div>\r\n                            </div>\r\n                            <div");
WriteLiteral(" class=\"form-group \"");
WriteLiteral(">\r\n                                <div");
WriteLiteral(" class=\"col-sm-4 control-label\"");
WriteLiteral(">\r\n                                    <label>\r\n");
WriteLiteral("                                        ");
               Write(Localizer.T(Html, "exchange-server", "AutoDeletePSTFile"));
WriteLiteral("\r\n                                    </label>\r\n                                </div>\r\n                                <div");
WriteLiteral(" class=\"col-sm-8\"");
WriteLiteral(">\r\n                                    <div");
WriteLiteral(" class=\"checkbox\"");
WriteLiteral(">\r\n                                        <label>\r\n");
WriteLiteral("                                            ");
               Write(Html.CheckBoxFor(model => model.AutoDeleteAfterDownload, new { @class = "ADbuttonStateChanger" }));
WriteLiteral("\r\n                                        </label>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                            <div");
WriteLiteral(" class=\"form-group\"");
WriteLiteral(">\r\n                                <div");
WriteLiteral(" class=\"col-sm-8 col-sm-offset-4\"");
WriteLiteral(">\r\n                                    <span");
WriteLiteral(" class=\"form-text m-b-none\"");
WriteLiteral(">");
               Write(Localizer.T(Html, "exchange-server", "AutoDeletePSTFileHelp"));
WriteLiteral("</span>\r\n                                </div>\r\n                            </div>\r\n                            <div");
WriteLiteral(" class=\"form-group\"");
WriteLiteral(">\r\n                                <div");
WriteLiteral(" class=\"col-sm-4 control-label\"");
WriteLiteral(">\r\n                                    ");
WriteLiteral("\r\n                                </div>\r\n                                <div");
WriteLiteral(" class=\"col-sm-12\"");
WriteLiteral(">\r\n                                    <button");
WriteLiteral(" type=\"button\"");
WriteLiteral(" class=\"btn btn-primary pull-right\"");
WriteLiteral(" name=\"networkverify\"");
WriteLiteral(" id=\"networkverify\"");
// Runs CheckNetworkPathConnectivity with the share path, user and password as typed. Unlike the
// other two checks, it runs no field validation first.
WriteLiteral(" onclick=\"CheckNetworkPathConnectivity();\"");
WriteLiteral("><i");
WriteLiteral(" class=\"fa fa-plug\"");
WriteLiteral("></i>&nbsp;&nbsp;");
               Write(Localizer.T(Html, "exchange-server", "CheckConnectivity"));
WriteLiteral("</button>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        \r\n                        <div");
// Another connected_successfully element, so content filtering is hidden when a connection check
// starts and shown again after a successful one.
WriteLiteral(" class=\"connected_successfully\"");
WriteLiteral(">\r\n\r\n                            <h3");
WriteLiteral(" class=\"section-heading\"");
WriteLiteral(">\r\n");
WriteLiteral("                                ");
               Write(Localizer.T(Html, "mailbox-dashboard", "ContentFiltering"));
WriteLiteral("\r\n                            </h3>\r\n");
WriteLiteral("                            ");
               // The superior class links this checkbox to Servers.ShowHideFields. The script runs
               // it once for each such element at load and again on every change.
               Write(SharedHelpers.RenderFormRowCheckBox(Localizer.T(Html, "exchange-server", "Enabled"), Html.CheckBox("ContentFilteringEnabled", Model.ContentFilteringEnabled, new { @class = "superior",id= "ContentFilteringEnabled" })));
WriteLiteral("\r\n                        </div>\r\n\r\n                    </div>\r\n                </div>\r\n");

                                // The associated server dropdown is emitted only when the service
                                // is enabled and the list holds more than one entry. With a null
                                // list, or with zero or one entries, no SelectedBlackBerryServer
                                // field is posted. The null test comes first, so Count() is never
                                // called on a null list.
                                if (Model.BlackBerryServiceEnabled && Model.BlackberryServersList != null && Model.BlackberryServersList.Count() > 1)
                                {
WriteLiteral("                    <h3");
WriteLiteral(" class=\"section-heading\"");
WriteLiteral("> ");
               Write(Localizer.T(Html, "exchange-server", "BBServerDetails"));
WriteLiteral(" </h3>\r\n");
               Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "exchange-server", "AssociatedBBServer"),
               Html.DropDownListFor(x => x.SelectedBlackBerryServer, Model.BlackberryServersList, new { @class = "form-control SelectBox SpinnerBg", }),
               null));
                                }

WriteLiteral("            </div>\r\n\r\n            ");
WriteLiteral("\r\n            ");
WriteLiteral("\r\n\r\n\r\n        </div>\r\n");
WriteLiteral("    <div");
// The dashed separator renders visible, unlike the Save row below. It is hidden when a connection
// check starts and shown again on success.
WriteLiteral(" class=\"hr-line-dashed connected_successfully\"");
WriteLiteral("></div>\r\n");
WriteLiteral("    <div");
// The Save and Cancel row stays hidden until a successful connection shows the
// connected_successfully elements. Save is a submit button: Servers.RemoveExchangeExtraValues runs
// in its click handler before the post, and a disabled Save cannot be clicked at all.
WriteLiteral(" class=\"form-group exchange2010ex exchange2007 connected_successfully\"");
WriteLiteral(" style=\"display: none\"");
WriteLiteral(">\r\n        <div");
WriteLiteral(" class=\"col-sm-8 col-sm-offset-4\"");
WriteLiteral(">\r\n            <button");
WriteLiteral(" type=\"submit\"");
WriteLiteral(" name=\"SaveSettings\"");
WriteLiteral(" id=\"SaveSettings\"");
WriteLiteral(" onclick=\"Servers.RemoveExchangeExtraValues();\"");
WriteLiteral(" class=\"btn btn-primary\"");
WriteLiteral("> <i");
WriteLiteral(" class=\"fa fa-floppy-o\"");
WriteLiteral("></i>&nbsp; &nbsp;");
               Write(Localizer.T(Html, "exchange-server", "Save"));
WriteLiteral("</button>\r\n            <button");
WriteLiteral(" type=\"button\"");
WriteLiteral(" class=\"btn btn-white\"");
// Cancel is type=button, so it only closes the dialog and posts nothing.
WriteLiteral(" onclick=\"Layout.CloseModelDialog();\"");
WriteLiteral("><i");
WriteLiteral(" class=\"fa fa-ban\"");
WriteLiteral("></i> &nbsp;");
               Write(Localizer.T(Html, "add-message", "Cancel"));
WriteLiteral("</button>\r\n        </div>\r\n    </div>\r\n");
  }

// Setup runs in this order. It parses the form's unobtrusive validation attributes so later
// $validator.element calls have rules to check, and runs Servers.ShowHideExchangeServerElements.
// It binds the type, radio and superior handlers, sets the shared path block from its checkbox,
// and attaches the two state-changer input handlers. CheckAdConnectivity then begins. It collects
// the checked dc values and writes them to multipleDomains. After that it sends one GET per
// checked controller, each carrying the mail server credentials, that single controller and the
// domain credentials.
WriteLiteral("\r\n<script>\r\n\r\n    $.validator.unobtrusive.parse('form#ExchangeServer');\r\n" +
"    Servers.ShowHideExchangeServerElements();\r\n" +
"    $('form#ExchangeServer #SelectedExchangeServerType').change(Servers.ToggleValuesUponExchangeServerType);\r\n" +
"    $('form#ExchangeServer .radioButtonsContainer :radio').change(Servers.ToggleUponBackupServerSelection);\r\n" +
"    $('form#ExchangeServer .superior').each(Servers.ShowHideFields);\r\n" +
"    $('form#ExchangeServer .superior').change(Servers.ShowHideFields);\r\n" +
"    if ($('form#ExchangeServer #IsSharedNetworkEnabled').is(\":checked\")) {\r\n" +
"        $('#exg-shared-server-path').show();\r\n" +
"    } else {\r\n" +
"        $('#exg-shared-server-path').hide();\r\n" +
"    }\r\n" +
"    $('form#ExchangeServer #IsSharedNetworkEnabled').change(function () {\r\n" +
"        if (this.checked) {\r\n" +
"            $('#exg-shared-server-path').show();\r\n" +
"        } else {\r\n" +
"            $('#exg-shared-server-path').hide();\r\n" +
"            if ($(\"form#ExchangeServer #adConnection\").val() == \"true\" && $(\"form#ExchangeServer #serverConnection\").val() == \"true\")\r\n" +
"                $(\"form#ExchangeServer #SaveSettings\").removeAttr('disabled');\r\n" +
"        }\r\n" +
"    });\r\n" +
"    $('form#ExchangeServer .buttonStateChanger').on('input', function (e) {\r\n" +
"        $(\"form#ExchangeServer #SaveSettings\").attr('disabled', 'disabled');\r\n" +
"        $(\"form#ExchangeServer #connect\").removeAttr('disabled');\r\n" +
"        $(\"form#ExchangeServer #verify\").removeAttr('disabled');\r\n" +
"        $(\"form#ExchangeServer #serverConnection\").val('false');\r\n" +
"        $(\"form#ExchangeServer #adConnection\").val('false');\r\n" +
"\r\n" +
"    });\r\n" +
"\r\n" +
"    $('form#ExchangeServer .ADbuttonStateChanger').on('input', function (e) {\r\n" +
"        $(\"form#ExchangeServer #SaveSettings\").attr('disabled', 'disabled');\r\n" +
"        $(\"form#ExchangeServer #verify\").removeAttr('disabled');\r\n" +
"    });\r\n" +
"\r\n" +
"\r\n" +
"    function CheckAdConnectivity() {\r\n" +
"        var $validator = $(\"form#ExchangeServer\").validate();\r\n" +
"        if (!$validator.element(\"#DomainAdministrator\") || !$validator.element(\"#DomainPassword\"))\r\n" +
"            return false;\r\n" +
"        $(\"form#ExchangeServer #verify\").addClass(\"spinnerbg\");\r\n" +
"        var exchangeServerType = $('form#ExchangeServer #SelectedExchangeServerType').val();\r\n" +
"        var hostName = $('form#ExchangeServer #HostName').val();\r\n" +
"        var userName = $('form#ExchangeServer #AdministratorLogin').val();\r\n" +
"        var userPassword = $('form#ExchangeServer #AdministratorPassword').val();\r\n" +
"        var domainController = \"\";\r\n" +
"\r\n" +
"        var dcAdminLogin = $('form#ExchangeServer #DomainAdministrator').val();\r\n" +
"        var dcPassword = $('form#ExchangeServer #DomainPassword').val();\r\n" +
"        var allDCConnected = true;\r\n" +
"        var comsep = \"\";\r\n" +
"        var isConnected = \"\";\r\n" +
"        var errorCode = \"\";\r\n" +
"        var count = 1;\r\n" +
"        $('input[name=\"dc\"]:checked').each(function () {\r\n" +
"            comsep += this.value + \",\";\r\n" +
"        });\r\n" +
"        var arr = comsep.split(',');\r\n" +
"        if (arr.length == 2)\r\n" +
"            $(\"#multipleDomains\").val(arr[0]);\r\n" +
"        else\r\n" +
"            $(\"#multipleDomains\").val(comsep);\r\n" +
"        $('input[name=\"dc\"]:checked').each(function () {\r\n" +
"            var domainController = this.value;\r\n" +
"                var row = $(this).closest('tr');\r\n" +
"                row.find(\".status\").addClass(\"spinnerbg\");\r\n" +
"\r\n" +
"            var url = Common.MakeUrl(\"ExchangeServer/CheckAdConnectivity\");\r\n" +
"            $.ajax({\r\n" +
"                type: \"GET\",\r\n" +
"                url: url,\r\n" +
"                data: { serverIp: '");

                                                     // The same serverIp goes with every controller
                                                     // request. row and domainController are declared
                                                     // inside the each callback, so each response updates
                                                     // the status cell of its own row, in whatever order
                                                     // the responses arrive. A row that reports connected
                                                     // triggers a further request,
                                                     // IsListObjectModeEnabledOnServer. The final status
                                                     // check does not wait for it.
                                                     Write(JsString(serverIP));

// Every response increments count, which starts at 1. arr comes from a comma list with a trailing
// comma, so its length is the number of checked boxes plus one. With three boxes, "a,b,c," splits
// into 4 parts, and polling every 50 ms finishes once count reaches 4. With no boxes checked, arr
// has length 1, so the check finishes at once with isConnected empty and the error message is
// shown. A failed request counts too, as a controller that is not connected.
// After success the table is locked and Save depends on the shared path setting and both
// connection flags.
WriteLiteral("', exchangeServerType: exchangeServerType, hostName: hostName, userName: userName, userPassword: userPassword, domainController: domainController, dcAdminLogin: dcAdminLogin, dcPassword: dcPassword },\r\n" +
"                success: function (statusData) {\r\n" +
"\r\n" +
"                    var connected = $(\"form#ExchangeServer #connectedTemplate\").html();\r\n" +
"                    var disconnected = $(\"form#ExchangeServer #disconnectedTemplate\").html();\r\n" +
"                    row.find(\".status\").removeClass(\"spinnerbg\");\r\n" +
"\r\n" +
"                    if (statusData.isConnected.toLowerCase() === \"true\") {\r\n" +
"                        isConnected = statusData.isConnected;\r\n" +
"\r\n" +
"                        row.find(\".status\").empty();\r\n" +
"                        row.find(\".status\").html(connected);\r\n" +
"                        var url = Common.MakeUrl(\"ExchangeServer/IsListObjectModeEnabledOnServer\");\r\n" +
"                        $.ajax({\r\n" +
"                            type: \"GET\",\r\n" +
"                            url: url,\r\n" +
"                            data: { domainController: domainController, dcAdminLogin: dcAdminLogin, dcPassword: dcPassword },\r\n" +
"                            success: function (statusData) {\r\n" +
"                                if (statusData.isEnabled.toLowerCase() === \"true\") {\r\n" +
"                                    $(\"form#ExchangeServer #IsListObjectEnabledOnServer\").val(\"true\");\r\n" +
"                                }\r\n" +
"                            },\r\n" +
"                        });\r\n" +
"                    }\r\n" +
"                    else {\r\n" +
"                        allDCConnected = false;\r\n" +
"                        errorCode = statusData.ErrorCode;\r\n" +
"\r\n" +
"                        row.find(\".status\").empty();\r\n" +
"                        row.find(\".status\").html(disconnected);\r\n" +
"                    }\r\n" +
"                    count++\r\n" +
"                },\r\n" +
"                error: function () {\r\n" +
"                    allDCConnected = false;\r\n" +
"                    row.find(\".status\").removeClass(\"spinnerbg\");\r\n" +
"                    count++\r\n" +
"                },\r\n" +
"            });\r\n" +
"\r\n" +
"        });\r\n" +
"\r\n" +
"        var statusTimer = setInterval(UpdateStatus, 50);\r\n" +
"        function UpdateStatus() {\r\n" +
"            if (arr.length == count) {\r\n" +
"                if (isConnected != null && isConnected != \"\" && isConnected == \"true\" && allDCConnected) {\r\n" +
"                    Layout.HidePopupStatusMsg();\r\n" +
"                    $('#DController').val($('input[type=text]#DomainController').val());\r\n" +
"                    $(\"form#ExchangeServer #verify\").removeClass(\"spinnerbg\");\r\n" +
"                    $(\"form#ExchangeServer #adConnection\").val('true');\r\n" +
"                    $(\"form#ExchangeServer #verify\").attr('disabled', 'disabled');\r\n" +
"                    $(\"form#ExchangeServer #dctable\").attr('disabled', 'disabled');\r\n" +
"                    $(\"form#ExchangeServer #modedependent\").show();\r\n" +
"                    $('#dctable').find(':input').prop(\"disabled\", true);\r\n" +
"\r\n" +
"\r\n" +
"                    if ($('form#ExchangeServer #IsSharedNetworkEnabled').is(\":checked\")) {\r\n" +
"                        $('#exg-shared-server-path').show();\r\n" +
"                        $(\"form#ExchangeServer #SaveSettings\").attr('disabled', 'disabled');\r\n" +
"                    } else {\r\n" +
"                        if ($(\"form#ExchangeServer #adConnection\").val() == \"true\" && $(\"form#ExchangeServer #serverConnection\").val() == \"true\") {\r\n" +
"                            $(\"form#ExchangeServer #SaveSettings\").removeAttr('disabled');\r\n" +
"\r\n" +
"                        } else {\r\n" +
"                            $(\"form#ExchangeServer #SaveSettings\").attr('disabled', 'disabled');\r\n" +
"                        }\r\n" +
"                    }\r\n" +
"\r\n" +
"                } else {\r\n" +
"                    $.get(\"/ServerRoles/RenderResultMessage?success=false&errorCode=\" + errorCode + \"&closeDialog=false&hideMsg=true\", function () { });\r\n" +
"                }\r\n" +
"                $(\"form#ExchangeServer #verify\").removeClass(\"spinnerbg\");\r\n" +
"                clearInterval(statusTimer);\r\n" +
"            }\r\n" +
"        }\r\n" +
"\r\n" +
"    }\r\n" +
"\r\n" +
"\r\n" +
"    function ConnectExchangeServer() {\r\n" +
"\r\n" +
"        $('form#ExchangeServer .connected_successfully').hide();\r\n" +
"        var $validator = $(\"form#ExchangeServer\").validate();\r\n" +
"        if (!$validator.element(\"#HostName\") || !$validator.element(\"#AdministratorLogin\") || !$validator.element(\"#AdministratorPassword\"))\r\n" +
"            return false;\r\n" +
"\r\n" +
"        $(\"form#ExchangeServer #connect\").addClass(\"spinnerbg\");\r\n" +
"        $(\"form#ExchangeServer #MailboxServerDetails\").addClass(\"spinnerbg\");\r\n" +
"        $(\"form#ExchangeServer #ClientAccessServer\").addClass(\"spinnerbg\");\r\n" +
"        $(\"form#ExchangeServer #PublicFolderServer\").addClass(\"spinnerbg\");\r\n" +
"        $(\"form#ExchangeServer #DomainController\").addClass(\"spinnerbg\");\r\n" +
"\r\n" +
"        $('form#ExchangeServer #MailboxServerDetails').empty();\r\n" +
"        $('form#ExchangeServer #ClientAccessServer').empty();\r\n" +
"        $('form#ExchangeServer #PublicFolderServer').empty();\r\n" +
"        $('form#ExchangeServer #DomainController').empty();\r\n" +
"\r\n" +
"        var exchangeServerType = $('form#ExchangeServer #SelectedExchangeServerType').val();\r\n" +
"        var hostName = $('form#ExchangeServer #HostName').val();\r\n" +
"        var userName = $('form#ExchangeServer #AdministratorLogin').val();\r\n" +
"        var userPassword = $('form#ExchangeServer #AdministratorPassword').val();\r\n" +
"        var isConnected = \"\";\r\n" +
"        var errorCode = \"\";\r\n" +
"\r\n" +
"        var url = Common.MakeUrl(\"ExchangeServer/CheckExchangeServerConnection\");\r\n" +
"        $.getJSON(url, {\r\n" +
"            serverIp: '");

                      // The server IP for the first connection check, which gates all the follow-up
                      // loads.
                      Write(JsString(serverIP));

// ConnectExchangeServer, whose request carries this server IP, first hides the connected sections
// and validates host, login and password. It then puts spinners on the result areas and empties
// them. The callback below treats only the exact string "true" in isConnected as success. On
// success it hides any popup message, shows the connected sections, shows or hides the public
// folder section by type, and starts the follow-up requests. None of those requests is awaited
// before the flags and buttons are updated.
WriteLiteral("',\r\n" +
"            exchangeServerType: exchangeServerType,\r\n" +
"            hostName: hostName,\r\n" +
"            userName: userName,\r\n" +
"            userPassword: userPassword\r\n" +
"\r\n" +
"        }, function (statusData) {\r\n" +
"            isConnected = statusData.isConnected;\r\n" +
"            errorCode = statusData.ErrorCode;\r\n" +
"            if (isConnected != null && isConnected != \"\" && isConnected == \"true\") {\r\n" +
"                Layout.HidePopupStatusMsg();\r\n" +
"                $(\"form#ExchangeServer #connect\").removeClass(\"spinnerbg\");\r\n" +
"                $('form#ExchangeServer .connected_successfully').show();\r\n" +
"\r\n" +
"                $(\"form#ExchangeServer #DomainController\").addClass(\"spinnerbg\");\r\n" +
"\r\n" +
"                if (exchangeServerType == \"exchange2010\") {\r\n" +
"                    $(\"form#ExchangeServer .publicfolderserver\").show();\r\n" +
"                } else {\r\n" +
"                    $(\"form#ExchangeServer .publicfolderserver\").hide();\r\n" +
"\r\n" +
"                }\r\n" +
"\r\n" +
"                var exchangeServersUrl = Common.MakeUrl(\"ExchangeServer/GetExchangeServers\");\r\n" +
"                $.getJSON(exchangeServersUrl, {\r\n" +
"                    serverIp: '");

                          // GetExchangeServers supplies both the mailbox list and the client
                          // access options. IsMbxServer and IsCAServer are compared after toString
                          // and toLowerCase, so boolean true and the string "True" both count. One
                          // entry can fill both lists.
                          Write(JsString(serverIP));

WriteLiteral("',\r\n" +
"                    exchangeServerType: exchangeServerType,\r\n" +
"                    hostName: hostName,\r\n" +
"                    userName: userName,\r\n" +
"                    userPassword: userPassword\r\n" +
"\r\n" +
"                }, function (exchangeServersData) {\r\n" +
"                    $(exchangeServersData).each(function () {\r\n" +
"\r\n" +
"                            if (this.IsMbxServer.toString().toLowerCase() == \"true\") {\r\n" +
"                                var mbxSpanCaption = $('<span/>').addClass('col-sm-4 control-label').html('');\r\n" +
"                                var mbxSpanValue = $('<span />').addClass('col-sm-8 control-container').text(this.DisplayName + '  (' + this.IpAddress + ')');\r\n" +
"                                $('form#ExchangeServer #MailboxServerDetails').append(mbxSpanCaption);\r\n" +
"                                $('form#ExchangeServer #MailboxServerDetails').append(mbxSpanValue);\r\n" +
"                            }\r\n" +
"                            if (this.IsCAServer.toString().toLowerCase() == \"true\") {\r\n" +
"                                var option = $('<option />');\r\n" +
"                                if (\"");

                                // The saved ClientAccessServer is embedded as a string literal and
                                // compared with each entry's IpAddress. The matching option is
                                // marked selected, so after a reconnect the list shows the stored
                                // choice.
                                Write(JsString(Model.ClientAccessServer));

WriteLiteral("\" == this.IpAddress) {\r\n" +
"                                    option.attr('Selected', 'selected');\r\n" +
"                                }\r\n" +
"                                option.attr('value', this.IpAddress).text(this.DisplayName);\r\n" +
"                                $('form#ExchangeServer #ClientAccessServer').append(option);\r\n" +
"                            }\r\n" +
"                        }\r\n" +
"                    );\r\n" +
"                    $(\"form#ExchangeServer #MailboxServerDetails\").removeClass(\"spinnerbg\");\r\n" +
"                    $(\"form#ExchangeServer #ClientAccessServer\").removeClass(\"spinnerbg\");\r\n" +
"\r\n" +
"                });\r\n" +
"                if (exchangeServerType == \"exchange2010\") {\r\n" +
"                    var exchangePublicFolderUrl = Common.MakeUrl(\"ExchangeServer/GetExchangePublicFolderServers\");\r\n" +
"                $.getJSON(exchangePublicFolderUrl, {\r\n" +
"                    serverIp: '");

                          // Sent only when the type is "exchange2010". Its entries fill
                          // PublicFolderServer without any flag filter, each entry becoming one
                          // option.
                          Write(JsString(serverIP));

WriteLiteral("',\r\n" +
"                    exchangeServerType: exchangeServerType,\r\n" +
"                    hostName: hostName,\r\n" +
"                    userName: userName,\r\n" +
"                    userPassword: userPassword\r\n" +
"\r\n" +
"                }, function (publicFolderServersData) {\r\n" +
"                    $(publicFolderServersData).each(function () {\r\n" +
"\r\n" +
"                        //if (this.IsMbxServer.toString().toLowerCase() == \"true\") {\r\n" +
"                        //    var mbxSpanCaption = $('<span/>').addClass('col-sm-4 control-label').html('');\r\n" +
"                        //    $('form#ExchangeServer #MailboxServerDetails').append(mbxSpanCaption);\r\n" +
"                        //}\r\n" +
"                        //if (this.IsCAServer.toString().toLowerCase() == \"true\") {\r\n" +
"                        var option = $('<option />');\r\n" +
"                        if (\"");

                        // Marks the option whose IpAddress equals the saved PublicFolderServer as
                        // selected, in the same way as the client access list.
                        Write(JsString(Model.PublicFolderServer));

WriteLiteral("\" == this.IpAddress) {\r\n" +
"                            option.attr('Selected', 'selected');\r\n" +
"                        }\r\n" +
"                        option.attr('value', this.IpAddress).text(this.DisplayName);\r\n" +
"                        $('form#ExchangeServer #PublicFolderServer').append(option);\r\n" +
"                        //}\r\n" +
"                    }\r\n" +
"                    );\r\n" +
"                    $(\"form#ExchangeServer #PublicFolderServer\").removeClass(\"spinnerbg\");\r\n" +
"\r\n" +
"                });\r\n" +
"                }\r\n" +
"                var multipleDomains = \"");

                                  // The saved DomainController value is sent as enabledDomains
                                  // with the controller list request below.
                                  Write(JsString(Model.DomainController));

WriteLiteral("\";\r\n" +
"                var exchangeDcUrl = Common.MakeUrl(\"ExchangeServer/GetExchangeDomainControllers\");\r\n" +
"                var dcs = \"");

                       Write(JsString(Model.DomainController));

WriteLiteral("\".split(',');\r\n" +
"                $.ajax({\r\n" +
"                    type: \"GET\",\r\n" +
"                    url: exchangeDcUrl,\r\n" +
"                    data: { serverIp: '");

                                  // The controller list is fetched as HTML and written into the
                                  // DomainController div. The spinner on that div is removed right
                                  // after the request is issued and again in the success handler,
                                  // so it is already off while the list loads. Next,
                                  // serverConnection becomes "true", connect is disabled, and Save
                                  // stays enabled only if adConnection is also "true". A fresh
                                  // connection alone therefore never enables Save while the domain
                                  // check is pending.
                                  Write(JsString(serverIP));

WriteLiteral("', exchangeServerType: exchangeServerType, hostName: hostName, userName: userName, userPassword: userPassword, enabledDomains: multipleDomains },\r\n" +
"                    success: function (data) {\r\n" +
"                        $(\"#DomainController\").html(data);\r\n" +
"\r\n" +
"                    $(\"form#ExchangeServer #DomainController\").removeClass(\"spinnerbg\");\r\n" +
"\r\n" +
"                    }\r\n" +
"                });\r\n" +
"                $(\"form#ExchangeServer #DomainController\").removeClass(\"spinnerbg\");\r\n" +
"\r\n" +
"                $(\"form#ExchangeServer #SaveSettings\").removeAttr('disabled');\r\n" +
"                $(\"form#ExchangeServer #serverConnection\").val('true');\r\n" +
"                $(\"form#ExchangeServer #connect\").attr('disabled', 'disabled');\r\n" +
"\r\n" +
"\r\n" +
"                if ($(\"form#ExchangeServer #adConnection\").val() == \"true\" && $(\"form#ExchangeServer #serverConnection\").val() == \"true\") {\r\n" +
"                    $(\"form#ExchangeServer #SaveSettings\").removeAttr('disabled');\r\n" +
"\r\n" +
"                } else {\r\n" +
"                    $(\"form#ExchangeServer #SaveSettings\").attr('disabled', 'disabled');\r\n" +
"                }\r\n" +
"                if ($(\"form#ExchangeServer #OwaAccessUrl\").val() == \"\") {\r\n" +
"                    $(\"form#ExchangeServer #OwaAccessUrl\").val(\"https://\" + hostName + \"/OWA\");\r\n" +
"                }\r\n" +
"\r\n" +
"                //Servers.ToggleUponAdModeSelection();\r\n" +
"\r\n" +
"\r\n" +
"                $(\"form#ExchangeServer #exchangeEnabledServers\").load(\"/ExchangeServer/GetExchangeServersCheckboxList\", { 'selectedServerIp': \"");

                                                                       // The primary server checkbox list is loaded with
                                                                       // this server IP as selectedServerIp and an empty
                                                                       // primary list. When the connection fails, the else
                                                                       // branch requests the failure message with the
                                                                       // returned ErrorCode and clears the spinners,
                                                                       // leaving serverConnection unchanged. Code after the
                                                                       // $.getJSON call runs before any response arrives,
                                                                       // so the OWA URL prefill there depends only on the
                                                                       // typed host.
                                                                       Write(JsString(serverIP));

// The network path check disables Save first. Only a positive "true" response re-enables it, and
// only once both connection checks have passed, so a failed or pending check leaves Save disabled.
WriteLiteral("\", 'primaryExchangeServersIpsList': \"\" }, function () { });\r\n" +
"            }\r\n" +
"            else {\r\n" +
"                $.get(\"/ServerRoles/RenderResultMessage?success=false&errorCode=\" + errorCode + \"&closeDialog=false&hideMsg=true\", function () { });\r\n" +
"                $(\"form#ExchangeServer #MailboxServerDetails\").removeClass(\"spinnerbg\");\r\n" +
"                $(\"form#ExchangeServer #ClientAccessServer\").removeClass(\"spinnerbg\");\r\n" +
"                $(\"form#ExchangeServer #DomainController\").removeClass(\"spinnerbg\");\r\n" +
"            }\r\n" +
"            $(\"form#ExchangeServer #connect\").removeClass(\"spinnerbg\");\r\n" +
"\r\n" +
"        });\r\n" +
"\r\n" +
"        var hostIp = $(\"form#ExchangeServer #HostName\").val();\r\n" +
"        if (hostIp != \"\" && $(\"form#ExchangeServer #OwaAccessUrl\").val() == \"\")\r\n" +
"            $(\"form#ExchangeServer #OwaAccessUrl\").val(\"https://\" + hostIp + \"/OWA\");\r\n" +
"\r\n" +
"    }\r\n" +
"\r\n" +
"    var proxyValue = $(\"#ProxyServer\").val();\r\n" +
"    if (proxyValue != \"\" && proxyValue != null) {\r\n" +
"        $('#ishubrid').prop('checked', true);\r\n" +
"        $(\"#dicPS\").show();\r\n" +
"    }\r\n" +
"\r\n" +
"    $('#ishybrid').change(function () {\r\n" +
"        if ($(this).is(':checked')) {\r\n" +
"            $(\"#dicPS\").show();\r\n" +
"        }\r\n" +
"        else {\r\n" +
"            $(\"#dicPS\").hide();\r\n" +
"        }\r\n" +
"    });\r\n" +
"\r\n" +
"    ////advanced settings toggle\r\n" +
"    //$(document).ready(function () {\r\n" +
"    //    $(\"#segOuterDiv\").click(function () {\r\n" +
"    //        $(\"#segInnerDiv\").slideToggle(\"slow\");\r\n" +
"\r\n" +
"    //        if ($(\"#segfav\").hasClass(\"fa-chevron-down\")) {\r\n" +
"    //            $(\"#segfav\").removeClass(\"fa-chevron-down\");\r\n" +
"    //            $(\"#segfav\").addClass(\"fa-chevron-up\");\r\n" +
"    //        } else {\r\n" +
"    //            $(\"#segfav\").removeClass(\"fa-chevron-up\");\r\n" +
"    //            $(\"#segfav\").addClass(\"fa-chevron-down\");\r\n" +
"    //        }\r\n" +
"    //    });\r\n" +
"    //});\r\n" +
"    //$(document).ready(function () {\r\n" +
"    //    $(\"#segfav\").click(function () {\r\n" +
"    //        if ($(\"#segfav\").hasClass(\"fa-chevron-down\")) {\r\n" +
"    //            $(\"#segfav\").removeClass(\"fa-chevron-down\");\r\n" +
"    //            $(\"#segfav\").addClass(\"fa-chevron-up\");\r\n" +
"    //        } else {\r\n" +
"    //            $(\"#segfav\").removeClass(\"fa-chevron-up\");\r\n" +
"    //            $(\"#segfav\").addClass(\"fa-chevron-down\");\r\n" +
"    //        }\r\n" +
"    //    });\r\n" +
"    //});\r\n" +
"\r\n" +
"\r\n" +
"    //fa-chevron-up isko toggle krna h fa-chevron-down\r\n" +
"    function CheckNetworkPathConnectivity() {\r\n" +
"        $(\"form#ExchangeServer #SaveSettings\").attr('disabled', 'disabled');\r\n" +
"        $(\"form#ExchangeServer #networkverify\").addClass(\"spinnerbg\");\r\n" +
"        var serverPath = $('form#ExchangeServer #SharedNetworkPath').val();\r\n" +
"        var userName = $('form#ExchangeServer #SharedNetworkPathUser').val();\r\n" +
"        var userPassword = $('form#ExchangeServer #SharedNetworkPathPassword').val();\r\n" +
"        var isConnected = \"\";\r\n" +
"        var errorCode = \"\";\r\n" +
"        var url = Common.MakeUrl(\"ServerRoles/CheckSahredNetworkPathConnectivity\");\r\n" +
"        $.getJSON(url, {\r\n" +
"            serverSharedPath: serverPath,\r\n" +
"            userName: userName,\r\n" +
"            userPassword: userPassword\r\n" +
"\r\n" +
"        }, function (statusData) {\r\n" +
"            isConnected = statusData.isConnected;\r\n" +
"            errorCode = statusData.ErrorCode;\r\n" +
"            if (isConnected != null && isConnected != \"\" && isConnected == \"true\") {\r\n" +
"                Layout.HidePopupStatusMsg();\r\n" +
"                $(\"form#ExchangeServer #networkverify\").removeClass(\"spinnerbg\");\r\n" +
"                $('form#ExchangeServer .connected_successfully').show();\r\n" +
"                if ($(\"form#ExchangeServer #adConnection\").val() == \"true\" && $(\"form#ExchangeServer #serverConnection\").val() == \"true\")\r\n" +
"                    $(\"form#ExchangeServer #SaveSettings\").removeAttr('disabled');\r\n" +
"\r\n" +
"\r\n" +
"                }\r\n" +
"            else {\r\n" +
"                $.get(\"/ServerRoles/RenderResultMessage?success=false&errorCode=\" + errorCode + \"&closeDialog=false&hideMsg=true\", function () { });\r\n" +
"                $(\"form#ExchangeServer #MailboxServerDetails\").removeClass(\"spinnerbg\");\r\n" +
"                $(\"form#ExchangeServer #ClientAccessServer\").removeClass(\"spinnerbg\");\r\n" +
"                $(\"form#ExchangeServer #DomainController\").removeClass(\"spinnerbg\");\r\n" +
"            }\r\n" +
"            $(\"form#ExchangeServer #networkverify\").removeClass(\"spinnerbg\");\r\n" +
"\r\n" +
"        });\r\n" +
"    }\r\n" +
"</script>\r\n\r\n\r\n\r\n\r\n");

        }
    }
}
#pragma warning restore 1591
