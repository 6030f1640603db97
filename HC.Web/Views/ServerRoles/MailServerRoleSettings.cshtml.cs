/*
 * Renders the mail server role settings form for a MailServerRole model. The form posts through
 * Ajax to SaveMailSettings, and ViewData supplies the server id, role id, server IP and platform.
 * Fields for every supported mail server type are written into divs that start with display none,
 * and each div's class lists the types it belongs to. The script at the end passes the platform to
 * Servers.ShowHideMailServerElements and wires change handlers, so client script decides which of
 * those divs appear. On the server, the page branches only on whether the selected type is
 * icewarpremote and on whether the platform is Linux. Stored passwords are copied into their
 * confirm fields before those fields render.
 */
namespace ASP {
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.Configuration;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using HC.Web;
    using HC.Web.Common.Html;
    using HC.Web.Models.ServerRoles;
    
    using System.Collections.Generic;
    using System.Web.Mvc.Html;
    using System.Web.Mvc.Ajax;
    using HC.Web.Common;
    using HC.Web.Common.Html;
    using HC.Web.Models.Shared;
    using HC.Web.Models.ServerRoles;
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    using HC.Web.Common;
    using System;
    
    /// <summary>
    /// The page is typed to MailServerRole, so every Html.*For helper below binds to a property of
    /// that model, and Model is read directly in several branches.
    /// </summary>
    public class _Page_Views_ServerRoles_MailServerRoleSettings_cshtml : System.Web.Mvc.WebViewPage<HC.Web.Models.ServerRoles.MailServerRole> {
        public _Page_Views_ServerRoles_MailServerRoleSettings_cshtml() {
        }
        /// <summary>
        /// The cast is direct, so it throws InvalidCastException if the running application object
        /// is not a global_asax.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(Context.ApplicationInstance));
            }
        }
        /// <summary>
        /// Each Write and WriteLiteral appends to the response in call order, so the markup order
        /// is exactly the order of these calls. Moving a call moves its markup.
        /// </summary>
        public override void Execute() {
            
  
    // Declared before the form block so the script written after the form closes can still read
    // it. It is reassigned from ViewData a few lines down.
    string platform = "";
    // Posts the form body with Ajax. The browser calls Layout.Loading(true) when the request
    // starts and Layout.Loading(false) when it ends, whether it succeeded or failed.
    AjaxOptions ajaxOptions = new AjaxOptions
    {
        HttpMethod = "Post",
        OnBegin = "Layout.Loading(true);",
        OnComplete = "Layout.Loading(false);"
    };

WriteLiteral("\r\n\r\n");

  
    // Html.Encode turns missing ViewData entries into empty text, so ip and platform are never
    // null below. Both are handed to every Browse picker; platform also goes into the script block.
    string ip = Html.Encode(ViewData["serverIP"]);
    platform = Html.Encode(ViewData["platform"]);

// The form element closes when this using block is disposed at its closing brace. Everything
// written before that brace lands inside the form, and the script block after it lands outside.
// The id MailServer is what every selector in that script targets.
using (Ajax.BeginForm("SaveMailSettings", "ServerRoles", ajaxOptions, new { @class = "form-horizontal", name = "MailServer", id = "MailServer" }))
{
    
// Along with roleId and getLinuxPacket, this echoes a ViewData value back to SaveMailSettings as a
// hidden field. A missing entry posts as empty text.
Write(Html.Hidden("serverId", Html.Encode(ViewData["serverId"])));

Write(Html.Hidden("roleId", Html.Encode(ViewData["roleId"])));

Write(Html.Hidden("getLinuxPacket", Html.Encode(ViewData["getLinuxPacket"])));

WriteLiteral("    <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">");

                                                   Write(Html.T("mail-server", "GeneralSettings"));

WriteLiteral("</h3>\r\n");

// The dropdown gets the id SelectedMailServerType, which the closing script hooks to
// Servers.ToggleValuesUponMailServerType.
Write(SharedHelpers.RenderFormRow(Html.T("mail-server", "MailServerType"), Html.DropDownListFor(x => x.SelectedMailServerType, Model.MailServerTypes, new { @class = "form-control SelectBox" })));

// The label and placeholder are chosen once, at render time. For icewarpremote the field is
// labelled as an API URL and given a URL placeholder. For any other type it is labelled as a
// server IP address with an empty placeholder. Changing the dropdown in the browser does not
// re-run this choice.
Write(SharedHelpers.RenderFormRow(Html.T("mail-server", Model.SelectedMailServerType == "icewarpremote" ? "ApiUrl" : "ServerIPAddress"), Html.TextBoxFor(model => model.ServerIp, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(model=>model.ServerIp), placeHolder: Model.SelectedMailServerType == "icewarpremote" ? "https://IPAddress:Port/icewarpapi/" : ""));

WriteLiteral("    <div");

WriteLiteral(" id=\"ParentDivMail\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"windowsMailServerOptions\"");

WriteLiteral(">\r\n\r\n");

             // The one server-side branch on type. With icewarpremote, only the admin user and
             // password block renders. With any other value, including an empty one, the port,
             // scheme and credential blocks render instead. Every block still starts hidden.
             if (Model.SelectedMailServerType == "icewarpremote")
            {
                
WriteLiteral("                <div");

WriteLiteral(" class=\"icewarpremote\"");

WriteLiteral(" style=\"display: none\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

               Write(SharedHelpers.RenderFormRow(Html.T("mail-server", "AdminUser"), Html.TextBoxFor(model => model.AdminUser, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(model => model.AdminUser)));

WriteLiteral("\r\n                    <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n                        <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

                                                                        Write(Html.T("mail-server", "AdminPassword"));

WriteLiteral("</label>\r\n                        <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n                            <span");

WriteLiteral(" class=\"control-container\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

                           // EditorFor picks its template from the model metadata of
                           // AdminPassword, so how the input looks is decided by that metadata
                           // rather than here.
                           Write(Html.EditorFor(model => model.AdminPassword));

WriteLiteral("\r\n                            </span>\r\n");

WriteLiteral("                            ");

                       Write(Html.ValidationMessageFor(model => model.AdminPassword));

WriteLiteral("\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n");

            }
            else
            {
                
WriteLiteral("                <div");

// Three type names in one class attribute mean this single port row serves imail, icewarp and
// smartermail.
WriteLiteral(" class=\"imail icewarp smartermail\"");

WriteLiteral(" style=\"display: none\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

               Write(SharedHelpers.RenderFormRow(Html.T("mail-server", "ServerPort"), Html.TextBoxFor(model => model.Port, new { @class = "form-control mandatory control-verysmall", placeholder = "", title = "", style = "" }), Html.ValidationMessageFor(model => model.Port)));

WriteLiteral("\r\n                </div>\r\n");

                // The item values are the strings "false" and "true". DropDownListFor selects the
                // item whose Value matches the text form of IsHttps, so a true IsHttps preselects
                // Https.
                var lstItems = new List<SelectListItem>();
                lstItems.Add(new SelectListItem { Text = "Http", Value = "false" });
                lstItems.Add(new SelectListItem { Text = "Https", Value = "true" });
WriteLiteral("                <div");

WriteLiteral(" class=\"smartermail\"");

WriteLiteral(" style=\"display: none\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

               Write(SharedHelpers.RenderFormRow(Html.T("mail-server", "ServerScheme"), Html.DropDownListFor(model => model.IsHttps, lstItems, new { @class = "form-control mandatory control-small" })));

WriteLiteral("\r\n                </div>\r\n");

WriteLiteral("                <div");

WriteLiteral(" class=\"smartermail\"");

WriteLiteral(" style=\"display: none\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

               Write(SharedHelpers.RenderFormRow(Html.T("mail-server", "AdminUser"), Html.TextBoxFor(model => model.AdminUser, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(model => model.AdminUser)));

WriteLiteral("\r\n");

WriteLiteral("                    ");

               // The class superior and the observe attribute mark this checkbox for
               // Servers.ShowHideFields, which the script runs on every .superior element and
               // again on each change. The block it governs is the dependent-on-ChangePassword div
               // just below. The checkbox always renders unchecked.
               Write(SharedHelpers.RenderFormRowCheckBox(Html.T("mail-server", "ChangePassword"), Html.CheckBox("ChangePassword", false, new { @class = "superior", observe = "ChangePassword" })));

WriteLiteral("\r\n                    <div");

WriteLiteral(" class=\"dependent-on-ChangePassword\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n                            <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

                                                                        Write(Html.T("mail-server", "AdminPassword"));

WriteLiteral("</label>\r\n                            <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n                                <span");

WriteLiteral(" class=\"control-container\"");

WriteLiteral(">\r\n");

WriteLiteral("                                    ");
            
                               Write(Html.EditorFor(model => model.AdminPassword));

WriteLiteral("\r\n                                </span>\r\n");

WriteLiteral("                                ");

                           Write(Html.ValidationMessageFor(model => model.AdminPassword));

WriteLiteral("\r\n                            </div>\r\n                        </div>\r\n");

                        
                        // This has to run before the confirm editor below is written, so that a
                        // stored password fills both the password and confirm inputs with the same
                        // value. When AdminPassword is null or empty, ConfirmAdminPassword keeps
                        // whatever the model already held.
                        if (!string.IsNullOrEmpty(Model.AdminPassword))
                        {
                            Model.ConfirmAdminPassword = Model.AdminPassword;
                        }
                        
WriteLiteral("\r\n");

WriteLiteral("                        ");

                   // isLast is passed to the shared row helper for the final row in this dependent
                   // block.
                   Write(SharedHelpers.RenderFormRow(Html.T("mail-server", "ConfirmPassword"), Html.EditorFor(model => model.ConfirmAdminPassword), Html.ValidationMessageFor(model => model.ConfirmAdminPassword), isLast: true));

WriteLiteral("\r\n                    </div>\r\n                </div>\r\n");

            }

WriteLiteral("\r\n            <div");

WriteLiteral(" class=\"imail\"");

WriteLiteral(" style=\"display: none\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n                    <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

                                                                Write(Html.T("mail-server", "UserDatabaseType"));

WriteLiteral("</label>\r\n                    <div");

WriteLiteral(" class=\"col-sm-7 radioButtonsContainer\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

                   // The radios share the name Database and sit inside radioButtonsContainer,
                   // whose change event the script hooks to Servers.ToggleValuesUponDbType. The
                   // IMailDB radio is passed true for isChecked on every render.
                   Write(Html.RadioButton("Database", "IMailDB", true));

WriteLiteral(" ");

                                                                              Write(Html.T("mail-server", "IMailDB"));

WriteLiteral("\r\n");

WriteLiteral("                        ");

                   // The comparison ignores case. For example, "ExternalDb" uppercases to
                   // "EXTERNALDB" and checks this radio, while a null or empty Database leaves it
                   // unchecked.
                   Write(Html.RadioButton("Database", "ExternalDB", !string.IsNullOrEmpty(Model.Database) && Model.Database.ToUpperInvariant() == "EXTERNALDB"));

WriteLiteral(" ");

                                                                                                                                           Write(Html.T("mail-server", "ExternalDB"));

WriteLiteral("\r\n                    </div>\r\n                </div>\r\n\r\n                <div");

WriteLiteral(" class=\"dependent-on-ExternalDatabase\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

               // Html.TextBox is given an explicit value, with null mapped to empty text, rather
               // than binding through TextBoxFor.
               Write(SharedHelpers.RenderFormRow(Html.T("mail-server", "ExternalDBDLL"), Html.TextBox("ExternalDllPath", !string.IsNullOrEmpty(Model.ExternalDllPath) ? Model.ExternalDllPath : "", new { @class = "form-control" })));

WriteLiteral("\r\n");

WriteLiteral("                    ");

               Write(SharedHelpers.RenderFormRow(Html.T("mail-server", "ODBCSystemDSN"), Html.TextBoxFor(model => model.SystemDsn, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(model => model.SystemDsn)));

WriteLiteral("\r\n");

WriteLiteral("                    ");

               Write(SharedHelpers.RenderFormRow(Html.T("mail-server", "DSNUserName"), Html.TextBoxFor(model => model.DsnUsername, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(model => model.DsnUsername)));

WriteLiteral("\r\n");

WriteLiteral("                    ");

               // Works like the admin-password checkbox, but under the name ChangePasswordIMail.
               // It drives the dependent-on-ChangePasswordIMail block below.
               Write(SharedHelpers.RenderFormRowCheckBox(Html.T("mail-server", "ChangePassword"), Html.CheckBox("ChangePasswordIMail", false, new { @class = "superior", observe = "ChangePasswordIMail" })));

WriteLiteral("\r\n                    <div");

WriteLiteral(" class=\"dependent-on-ChangePasswordIMail\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n                            <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

                                                                        Write(Html.T("mail-server", "DSNPassword"));

WriteLiteral("</label>\r\n                            <div");

WriteLiteral(" class=\"col-sm-7\"");

WriteLiteral(">\r\n                                <span");

WriteLiteral(" class=\"control-container\"");

WriteLiteral(">\r\n");

WriteLiteral("                                    ");
            
                               Write(Html.EditorFor(model => model.DsnPassword));

WriteLiteral("\r\n                                </span>\r\n");

WriteLiteral("                                ");

                           Write(Html.ValidationMessageFor(model => model.DsnPassword));

WriteLiteral("\r\n                            </div>\r\n                        </div>\r\n");

                        
                        // Same ordering rule as for the admin password: ConfirmDsnPassword is
                        // filled from a stored DsnPassword before its editor is written.
                        if (!string.IsNullOrEmpty(Model.DsnPassword))
                        {
                            Model.ConfirmDsnPassword = Model.DsnPassword;
                        }
                        
WriteLiteral("\r\n");

WriteLiteral("                        ");

                   Write(SharedHelpers.RenderFormRow(Html.T("mail-server", "ConfirmPassword"), Html.EditorFor(model => model.ConfirmDsnPassword), Html.ValidationMessageFor(model => model.ConfirmDsnPassword), isLast: true));

WriteLiteral("\r\n                    </div>\r\n\r\n                </div>\r\n\r\n");

WriteLiteral("                ");

               // The checkbox is named ListAdministratorCheck and is checked only when
               // ListAdministrator equals "true" ignoring case, so null, empty or any other text
               // leaves it unchecked. Because the names differ, the posted ListAdministrator field
               // comes from the hidden input below, not from this checkbox.
               Write(SharedHelpers.RenderFormRowCheckBox(Html.T("mail-server", "EnableListAdministration"), Html.CheckBox("ListAdministratorCheck", !String.IsNullOrEmpty(Model.ListAdministrator) && Model.ListAdministrator.ToUpperInvariant() == "TRUE", new { @class = "bindingCheckbox", observe = "ListAdministrator" })));

WriteLiteral("\r\n");

WriteLiteral("                ");

           // Written with an empty value, so any other value posted under this name has to be set
           // in the browser before submit.
           Write(Html.Hidden("ListAdministrator",""));

WriteLiteral("\r\n");

WriteLiteral("                ");

               Write(SharedHelpers.RenderFormRow(Html.T("mail-server", "RootForwardAddress"), Html.TextBoxFor(model => model.RootAddress, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(model => model.RootAddress)));

WriteLiteral("\r\n            </div>\r\n\r\n            <div");

WriteLiteral(" class=\"mailmax\"");

WriteLiteral(" style=\"display: none\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

               Write(SharedHelpers.RenderFormRow(Html.T("mail-server", "MailMaxVirtualDirPath"), Html.TextBoxFor(model => model.VirtualDirPath, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(model => model.VirtualDirPath)));

WriteLiteral("\r\n");

WriteLiteral("                ");

               // The Browse editor template receives a BrowseModel carrying the server IP and
               // platform. SkipFiles set to true is passed for directory targets like this one.
               // Here SelectedValue is Model.InstallPath as is, whereas later pickers map null to
               // empty text.
               Write(SharedHelpers.RenderFormRow(Html.T("mail-server", "MailMaxInstallPath"), Html.Editor("InstallPath", "Browse", new
               {
                   Model = new BrowseModel
                   {
                       SelectedValue = Model.InstallPath,
                       Ip = ip,
                       ServerType = platform,
                       SkipFiles = true
                   }
               }), Html.ValidationMessageFor(model => model.InstallPath)));

WriteLiteral("\r\n");

WriteLiteral("                ");

               Write(SharedHelpers.RenderFormRow(Html.T("mail-server", "MailMaxDSN"), Html.TextBoxFor(model => model.DsnName, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(model => model.DsnName)));

WriteLiteral("\r\n            </div>\r\n\r\n            <div");

WriteLiteral(" class=\"icewarp\"");

WriteLiteral(" style=\"display: none\"");

WriteLiteral(">\r\n");

                
                 // The option values VirtualIP and AllAvailable are what MerakIpBinding posts
                 // back. DropDownListFor preselects the one matching the model's current value.
                 var ipBindingItems=new List<SelectListItem>();
                ipBindingItems.Add(new SelectListItem {Text="Virtual IP",Value="VirtualIP"});//For VirtualIP option
                ipBindingItems.Add(new SelectListItem { Text = "All Available", Value = "AllAvailable" });
WriteLiteral("\r\n");

WriteLiteral("                ");

           // buttonStateChanger is a class hook for client script. The list itself is the local
           // one built just above, not a model collection.
           Write(SharedHelpers.RenderFormRow(Html.T("mail-server", "IceWarpIPBindings"), Html.DropDownListFor(x => x.MerakIpBinding, ipBindingItems, new { @class = "form-control mandatory buttonStateChanger mandatory" })));

WriteLiteral("\r\n                ");

WriteLiteral("\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"mdaemon\"");

WriteLiteral(" style=\"display: none\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

           Write(SharedHelpers.RenderFormRow(Html.T("mail-server", "MDaemonServerPort"), Html.TextBoxFor(model => model.MDaemonPort, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(model => model.MDaemonPort)));

WriteLiteral("\r\n            </div>\r\n            <div");

// The read-only admin URL row is shared by five Windows types, including icewarpremote, because
// all five names appear in one class attribute.
WriteLiteral(" class=\"imail icewarp mailenable mdaemon icewarpremote\"");

WriteLiteral(" style=\"display: none\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

           Write(SharedHelpers.RenderFormRow(Html.T("mail-server", "WebMailAdminURL"), Html.TextBox("MailAdminUrl", !string.IsNullOrEmpty(Model.MailAdminUrl) ? Model.MailAdminUrl : "", new { @class = "form-control", placeholder = "", @readonly = "readonly", style = "", title = "" })));

WriteLiteral("\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"icewarpremote\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

           // An empty label text and a fixed hint pattern, written through Html.Label rather than
           // Html.T, shown only for icewarpremote.
           Write(SharedHelpers.RenderFormRow("", Html.Label("webmailLabelWindows", "http://[domain]/admin", new {style="font-weight:normal;" } ), null, false, "", null, null, null));

WriteLiteral("\r\n            </div>\r\n        </div>\r\n        <div");

// This container holds the Linux mail server types. The Windows blocks above live in
// windowsMailServerOptions, and both sit under ParentDivMail.
WriteLiteral(" class=\"linuxMailServerOptions\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"sendmail exim postfix\"");

WriteLiteral(" style=\"display: none\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

           // SkipFiles false lets the picker select files, which this configuration file path
           // needs. The mandatory class rides in the additional view data handed to the Browse
           // template.
           Write(SharedHelpers.RenderFormRow(Html.T("mail-server", "ConfFilePath"), Html.Editor("ConfFilePath", "Browse", new
           {
               Model = new BrowseModel
               {
                   SelectedValue = !string.IsNullOrEmpty(Model.ConfFilePath) ? Model.ConfFilePath : "",
                   Ip = ip,
                   ServerType = platform,
                   SkipFiles = false
               },
               @class = "mandatory"
           }), Html.ValidationMessageFor(model => model.ConfFilePath)));

WriteLiteral("\r\n");

WriteLiteral("                ");

           Write(SharedHelpers.RenderFormRow(Html.T("mail-server", "MailPIDFile"), Html.Editor("MailPidFile", "Browse", new
           {
               Model = new BrowseModel
               {
                   SelectedValue = !string.IsNullOrEmpty(Model.MailPidFile) ? Model.MailPidFile : "",
                   Ip = ip,
                   ServerType = platform,
                   SkipFiles = false
               },
               @class = "mandatory"
           }), Html.ValidationMessageFor(model => model.MailPidFile)));

WriteLiteral("\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"zimbra\"");

WriteLiteral(" style=\"display: none\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

           // Only the zimbra block uses the zmprov picker. The localized hint right after it
           // explains the expected path.
           Write(SharedHelpers.RenderFormRow(Html.T("mail-server", "ZmprovFilePath"), Html.Editor("ZmprovFilePath", "Browse", new
           {
               Model = new BrowseModel
               {
                   SelectedValue = !string.IsNullOrEmpty(Model.ZmProvFilePath) ? Model.ZmProvFilePath : "",
                   Ip = ip,
                   ServerType = platform,
                   SkipFiles = false
               },
               @class = "mandatory"
           }), Html.ValidationMessageFor(model => model.ZmProvFilePath)));

WriteLiteral("\r\n");

WriteLiteral("                ");

           Write(SharedHelpers.RenderFormRow("", Html.Label("webmailLabelLinux", Html.T("mail-server", "zmprovfilepath"),new { style="font-weight:normal;" }), null, false, "", null, null, null));

WriteLiteral("\r\n            </div>\r\n\r\n\r\n            <div");

WriteLiteral(" class=\"qmail\"");

WriteLiteral(" style=\"display: none\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

           // The qmail pickers pass SkipFiles true because both values are home directories rather
           // than files.
           Write(SharedHelpers.RenderFormRow(Html.T("mail-server", "VPOPHomeDirectory"), Html.Editor("VpopHomeDirectory", "Browse", new
           {
               Model = new BrowseModel
               {
                   SelectedValue = !string.IsNullOrEmpty(Model.VpopHomeDirectory) ? Model.VpopHomeDirectory : "",
                   Ip = ip,
                   ServerType = platform,
                   SkipFiles = true
               },
               @class = "mandatory"
           }), Html.ValidationMessageFor(model => model.VpopHomeDirectory)));

WriteLiteral("\r\n");

WriteLiteral("                ");

           Write(SharedHelpers.RenderFormRow(Html.T("mail-server", "QMailHomeDirectory"), Html.Editor("QmailHomeDirectory","Browse",new
            {
                Model = new BrowseModel
                {
                    SelectedValue = !string.IsNullOrEmpty(Model.QmailHomeDirectory) ? Model.QmailHomeDirectory : "",
                    Ip = ip,
                    ServerType = platform,
                    SkipFiles = true
                },
                @class="mandatory"
            }), Html.ValidationMessageFor(model => model.QmailHomeDirectory)));

WriteLiteral("\r\n            </div>\r\n\r\n            <div");

WriteLiteral(" class=\"postfix\"");

WriteLiteral(" style=\"display: none\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

           Write(SharedHelpers.RenderFormRow(Html.T("mail-server", "DovecotConfFile"), Html.Editor("DovecotConfFile", "Browse", new
           {
               Model = new BrowseModel
               {
                   SelectedValue = !string.IsNullOrEmpty(Model.DovecotConfFile) ? Model.DovecotConfFile : "",
                   Ip = ip,
                   ServerType = platform,
                   SkipFiles = false
               },
               @class = "mandatory"
           }), Html.ValidationMessageFor(model => model.DovecotConfFile)));

WriteLiteral("\r\n");

WriteLiteral("                ");

           // An empty class and no validation message, unlike the Dovecot configuration file
           // above, so this row is not marked mandatory.
           Write(SharedHelpers.RenderFormRow(Html.T("mail-server", "DovecotServiceFile"), Html.Editor("DovecotServiceFile", "Browse", new
           {
               Model = new BrowseModel
               {
                   SelectedValue = !string.IsNullOrEmpty(Model.DovecotServiceFile) ? Model.DovecotServiceFile : "",
                   Ip = ip,
                   ServerType = platform,
                   SkipFiles = false
               },
               @class = ""
           })));

WriteLiteral("\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"sendmail qmail exim postfix\"");

WriteLiteral(" style=\"display: none\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

           // Shared by sendmail, qmail, exim and postfix. Like the Dovecot service file, it has an
           // empty class and no validation message.
           Write(SharedHelpers.RenderFormRow(Html.T("mail-server", "MailServiceFile"), Html.Editor("MailServiceFile", "Browse", new
           {
               Model = new BrowseModel
               {
                   SelectedValue = !string.IsNullOrEmpty(Model.MailServiceFile) ? Model.MailServiceFile : "",
                   Ip = ip,
                   ServerType = platform,
                   SkipFiles = false
               },
               @class = ""
           })));

WriteLiteral("\r\n");

WriteLiteral("                ");

           // Checked only when SmtpAuthentication equals "true" ignoring case. Unlike
           // ListAdministrator, this checkbox and the hidden input written next share the name
           // SmtpAuthentication, so the post can carry more than one value under that name.
           Write(SharedHelpers.RenderFormRowCheckBox(Html.T("mail-server", "SMTPAuthentication"), Html.CheckBox("SmtpAuthentication", !string.IsNullOrEmpty(Model.SmtpAuthentication) && Model.SmtpAuthentication.ToUpperInvariant() == "TRUE", new { @class = "bindingCheckbox", observe = "SMTPAuthentication" }), Html.ValidationMessageFor(model => model.SmtpAuthentication)));

WriteLiteral("\r\n");

WriteLiteral("                ");

           Write(Html.Hidden("SmtpAuthentication", ""));

WriteLiteral("\r\n            </div>\r\n        </div>\r\n    </div>\r\n");

// Sits outside every type div, so the read-only webmail access URL shows for every type. Null is
// rendered as empty text.
Write(SharedHelpers.RenderFormRow(Html.T("mail-server", "WebMailAccessURL"), Html.TextBox("MailAccessUrl", !string.IsNullOrEmpty(Model.MailAccessUrl) ? Model.MailAccessUrl : "", new { @class = "form-control", placeholder = "", @readonly = "readonly", style = "", autocomplete = "" })));

// The platform text is uppercased before comparing. For example, "linux" or "Linux" selects the
// Linux help, while an empty platform (no ViewData entry) falls to the Windows help.
if (platform.ToUpperInvariant() == "LINUX")
{
                
           Write(SharedHelpers.RenderFormRow("", Html.Label("webmailLabelLinux", Html.T("mail-server", "WebMailHelpLinux"), new { @class = "mailserverhelp", style = "font-weight:normal;" }), null, false, "", null, null, null));

}
else
{
                
           Write(SharedHelpers.RenderFormRow("", Html.Label("webmailLabelWindows", Html.T("mail-server", "WebMailHelpWindows"), new { style = "font-weight:normal;" }), null, false, "", null, null, null));

}
WriteLiteral("<div");

WriteLiteral(" class=\"hr-line-dashed\"");

WriteLiteral("></div>\r\n");

WriteLiteral("<div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"col-sm-8 col-sm-offset-4\"");

WriteLiteral(">\r\n        <button");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" name=\"SaveSettings\"");

WriteLiteral(" id=\"SaveSettings\"");

// Servers.RemoveExtraValues runs in the click handler, before the Ajax submit sends the form.
WriteLiteral(" onclick=\"Servers.RemoveExtraValues();\"");

WriteLiteral(" class=\"btn btn-primary\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-floppy-o\"");

WriteLiteral("></i>&nbsp;&nbsp;");

                                                                                        Write(Html.T("add-message", "Save"));

WriteLiteral("</button>\r\n        <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-white\"");

// A plain button, not a submit, so it closes the dialog without posting anything.
WriteLiteral(" onclick=\"Layout.CloseModelDialog();\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-ban\"");

WriteLiteral("></i>&nbsp;&nbsp;");

                                                                                                                     Write(Html.T("add-message", "Cancel"));

WriteLiteral("</button>\r\n    </div>\r\n</div>\r\n");

}

// This block must follow the form, since its selectors look up form#MailServer when the script
// runs. Servers.ShowHideMailServerElements gets the platform so it can show the blocks that match
// the current type.
WriteLiteral("\r\n<script>\r\n    Servers.ShowHideMailServerElements(\"");

                                 // platform is already HTML-encoded, and here it lands inside a
                                 // JavaScript string literal.
                                 Write(platform);

// The steps run in order. First, ShowHideFields runs once on each .superior checkbox to set the
// initial dependent blocks. Then change handlers are bound for those checkboxes, the type dropdown
// and the database radios. Last, $.validator.unobtrusive.parse makes jQuery unobtrusive validation
// read this form's validation attributes, which it otherwise scans only when the document first
// loads.
WriteLiteral("\");\r\n    $(\'form#MailServer .superior\').each(Servers.ShowHideFields);\r\n    $(\'form" +
"#MailServer .superior\').change(Servers.ShowHideFields);\r\n    $(\'form#MailServer " +
"#SelectedMailServerType\').change(Servers.ToggleValuesUponMailServerType);\r\n    $" +
"(\'form#MailServer .radioButtonsContainer :radio\').change(Servers.ToggleValuesUpo" +
"nDbType);\r\n    $.validator.unobtrusive.parse(\'form#MailServer\');\r\n</script>\r\n\r\n" +
"");

        }
    }
}
#pragma warning restore 1591
