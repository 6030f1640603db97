#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using HC.Web;
    using HC.Web.Common;
    using HC.Web.Common.Helpers;
    using HC.Web.Models;
    using HC.Web.Models.Shared;
    using HC.Web.Models.ServerRoles;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/MSD/Views/ServerRoles/WebServerRoleSettings.cshtml")]
    public partial class _Page_Views_ServerRoles_WebServerRoleSettings_cshtml : System.Web.Mvc.WebViewPage<HC.Web.Models.ServerRoles.WebServerRole>
    {
        public override void Execute()
        {
string serverId = ""
            ;
var ajaxOpts = new AjaxOptions
{
    HttpMethod = "Post",
    OnBegin = "Layout.Loading(true);",
    OnComplete = "Layout.Loading(false);",
};

WriteLiteral("\r\n\r\n");

using (Ajax.BeginForm("SaveWebSettings", "ServerRoles", ajaxOpts, new { @class = "form-horizontal", id = "WebServer", name = "WebServer" }))
{
    var platform = Html.Encode(ViewData["platform"]);
    var serverIp = Html.Encode(ViewData["serverIP"]);
    bool sniEnabled = Convert.ToBoolean(ViewData["sniEnabled"]);
    serverId = Html.Encode(ViewData["serverId"])
    ;
    
                     Write(Html.Hidden("roleId",Html.Encode(ViewData["roleId"])));

    Localizer.T(Html, "web-server", "SaveSettings");

                     Write(Html.Hidden("serverId", serverId));

                                Write(Html.Hidden("serverIpAddressHidden",serverIp));

                               Write(Html.HiddenFor(m => m.StatServerType));

                                       Write(Html.HiddenFor(m => m.SelectedFtpServerType));

                     Write(Html.Hidden("Platfrom",platform));

WriteLiteral("    <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

      Write(Localizer.T(Html, "web-server", "GeneralSettings"));

WriteLiteral("\r\n    </h3>\r\n");

Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "WebRootPath"),
                                                      Html.EditorFor(model => model.Webspace, "Browse", new
                                                      {
                                                          Value = new BrowseModel
                                                          {
                                                              SelectedValue = Model.Webspace,
                                                              Ip = serverIp,
                                                              ServerType = platform,
                                                              SkipFiles = true
                                                          }, @class = "mandatory"

                                                      }),
                                                      Html.ValidationMessageFor(model => model.Webspace)));

                if (platform.ToUpperInvariant() == "WINDOWS")
                {

Write(Html.Hidden("SelectedWebServerType", "iis"));

                }

                
                if (sniEnabled)
                {
WriteLiteral("        <div");

WriteLiteral(" class=\"form-group \"");

WriteLiteral(">\r\n            <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

               Write(Localizer.T(Html, "web-server", "SniEnabled"));

WriteLiteral("\r\n            </label>\r\n            <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"checkbox\"");

WriteLiteral(">\r\n                    <label>\r\n");

WriteLiteral("                        ");

                 Write(Html.CheckBoxFor(m => m.SniEnabled));

WriteLiteral("\r\n");

WriteLiteral("                        ");

                 Write(Localizer.T(Html, "web-server", "Enable"));

WriteLiteral("\r\n                    </label>\r\n                </div>\r\n            </div>\r\n        </div>\r\n");

                }

WriteLiteral("    <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n        <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

                     Write(Localizer.T(Html, "web-server", "DedicatedSSL"));

WriteLiteral("</label>\r\n        <div");

WriteLiteral(" class=\"col-sm-8 \"");

WriteLiteral(">\r\n            <p");

WriteLiteral(" class=\"form-control-static\"");

WriteLiteral("><i");

WriteAttribute("class", Tuple.Create(" class=\'", 2399), Tuple.Create("\'", 2518)
, Tuple.Create(Tuple.Create("", 2407), Tuple.Create<System.Object, System.Int32>((Model.DedicatedSslenabled ? "tick-circle-sm fa fa-check-circle fa-2x" : "cross-circle-sm fa fa-times-circle"), 2407), false)
);

WriteLiteral("></i></p>\r\n        </div>\r\n    </div>\r\n");

WriteLiteral("    <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n        <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

                     Write(Localizer.T(Html, "web-server", "SharedSSL"));

WriteLiteral("</label>\r\n\r\n        <div");

WriteLiteral(" class=\"col-sm-8 \"");

WriteLiteral(">\r\n            <p");

WriteLiteral(" class=\"form-control-static\"");

WriteLiteral("><i");

WriteAttribute("class", Tuple.Create(" class=\'", 2760), Tuple.Create("\'", 2876)
, Tuple.Create(Tuple.Create("", 2768), Tuple.Create<System.Object, System.Int32>((Model.SharedSslenabled ? "tick-circle-sm fa fa-check-circle fa-2x" : "cross-circle-sm fa fa-times-circle"), 2768), false)
);

WriteLiteral("></i></p>\r\n        </div>\r\n    </div>\r\n");

                if (platform.ToUpperInvariant() == "LINUX")
                {
WriteLiteral("        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n            <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

                         Write(Localizer.T(Html, "web-server", "ScriptingPerl"));

WriteLiteral("</label>\r\n\r\n            <div");

WriteLiteral(" class=\"col-sm-8 \"");

WriteLiteral(">\r\n                <p");

WriteLiteral(" class=\"form-control-static\"");

WriteLiteral("><i");

WriteAttribute("class", Tuple.Create(" class=\'", 3194), Tuple.Create("\'", 3305)
, Tuple.Create(Tuple.Create("", 3202), Tuple.Create<System.Object, System.Int32>((Model.PerlEnabled ? "tick-circle-sm fa fa-check-circle fa-2x" : "cross-circle-sm fa fa-times-circle"), 3202), false)
);

WriteLiteral("></i></p>\r\n            </div>\r\n        </div>\r\n");

Write(Html.Hidden("SelectedWebServerType", "apache"));

WriteLiteral("        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n            <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

                         Write(Localizer.T(Html, "web-server", "CronJobs"));

WriteLiteral("</label>\r\n\r\n            <div");

WriteLiteral(" class=\"col-sm-8 \"");

WriteLiteral(">\r\n                <p");

WriteLiteral(" class=\"form-control-static\"");

WriteLiteral("><i");

WriteAttribute("class", Tuple.Create(" class=\'", 3627), Tuple.Create("\'", 3735)
, Tuple.Create(Tuple.Create("", 3635), Tuple.Create<System.Object, System.Int32>((Model.CronJobs ? "tick-circle-sm fa fa-check-circle fa-2x" : "cross-circle-sm fa fa-times-circle"), 3635), false)
);

WriteLiteral("></i></p>\r\n            </div>\r\n        </div>\r\n");

                }
            
                if (platform.ToUpperInvariant() == "WINDOWS")
                {

Write(SharedHelpers.RenderFormRowCheckBox(Localizer.T(Html, "web-server", "DomainControllerManagement"), 
                                                          Html.CheckBox("DomainControllerEnabled",Model.DomainControllerEnabled,  new { @class = "superior",data_hidden="DomainControllerEnabled" }), null, false,
                                                          Localizer.T(Html, "web-server", "Enable"), ""));

WriteLiteral("        <div");

WriteLiteral(" class=\"dependent-on-DomainControllerEnabled\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

      Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "DomainControllerName"),
                                                              Html.Partial("AsyncCombobox",
                                                              new AsyncComboboxModel
                                                              {
                                                                  Id = "DomainControllerName",
                                                                  Name = "DomainControllerName",
                                                                  Url = ("/WebServer/GetDomainControllers?serverId=" + serverId),
                                                                  SelValue = !string.IsNullOrEmpty(Model.DomainControllerName) ? Model.DomainControllerName : ""
                                                              }), null,
                                                              false, ""));

WriteLiteral("\r\n");

WriteLiteral("            ");

Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "DefaultOrganizationalUnit"),
                                                              Html.EditorFor(model => model.DefaultOrganizationalUnit, "OUBrowse",
                                                              new
                                                              {
                                                                  @class = "form-control mandatory",
                                                                  Value = new BrowseModel
                                                                  {
                                                                      SelectedValue = Model.DefaultOrganizationalUnit
                                                                  },
                                                                  @data_val_ou_validadorcontroller_path_ = "mandatory"
                                                              }),
                                                              Html.ValidationMessageFor(model => model.DefaultOrganizationalUnit)));

WriteLiteral("\r\n        </div>\r\n");

                }
WriteLiteral("    <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

      Write(Localizer.T(Html, "web-server", "WebServerSettings"));

WriteLiteral("\r\n    </h3>\r\n");

WriteLiteral("    <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n        <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

                     Write(Localizer.T(Html, "web-server", "IPLessDomainIP"));

WriteLiteral("</label>\r\n        <div");

WriteLiteral(" id=\"divServerIpsCheckboxList\"");

WriteLiteral("></div>\r\n    </div>\r\n");

if (platform.ToUpperInvariant() == "WINDOWS")
{
    
Write(SharedHelpers.RenderFormRowCheckBox(Localizer.T(Html, "web-server", "ApplicationPoolCreation"), Html.CheckBox("ApplicationPoolEnabled", Model.ApplicationPoolEnabled, new { @class = "superior",data_hidden = "ApplicationPoolEnabled" }), null, false, Localizer.T(Html, "web-server", "Enable"), ""));

}
if (platform.ToUpperInvariant() == "LINUX")
{
    
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "webserverport"),
        Html.TextBoxFor(model => model.WebServerPort, new { @class = "form-control control-verysmall" }),
        null, false, "", "", "", Localizer.T(Html, "web-server", "DefaultLinWebServerPort")));

}
if (platform.ToUpperInvariant()== "LINUX")
{
    
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "ConfFilePath"),
                        Html.EditorFor(model => model.ConfFilePath, "Browse", new
                        {
                            Value = new BrowseModel
                            {
                                SelectedValue = Model.ConfFilePath,
                                Ip = serverIp,
                                ServerType = platform,
                                SkipFiles = false
                            }, @class = "mandatory"
                        }),
                        Html.ValidationMessageFor(model => model.ConfFilePath)));

Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "PIDFilePath"),
                        Html.EditorFor(model => model.PidFilePath, "Browse", new
                        {
                            Value = new BrowseModel
                            {
                                SelectedValue = Model.PidFilePath,
                                Ip = serverIp,
                                ServerType = platform,
                                SkipFiles = false
                            }, @class = "mandatory"
                        }),
                        Html.ValidationMessageFor(model => model.PidFilePath)));

Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "ServiceFilePath"),
                    Html.EditorFor(model => model.ServiceFilePath, "Browse", new
                    {
                        Value = new BrowseModel
                        {
                            SelectedValue = Model.ServiceFilePath,
                            Ip = serverIp,
                            ServerType = platform,
                            SkipFiles = false,

                        }, @class = ""
                    })));

}
                if (Model.SharedSslenabled)
                {
WriteLiteral("        <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

          Write(Localizer.T(Html, "web-server", "SharedSSLSettings"));

WriteLiteral("\r\n        </h3>\r\n");

Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "SSLEnabledWebsite"),
                            Html.Partial("AsyncCombobox",
                            new AsyncComboboxModel
                            {
                                Id = "SslEnabledWebsite",
                                Name = "SslEnabledWebsite",
                                Url = ("/WebServer/GetServerWebsites?serverId=" + serverId),
                                SelValue = !string.IsNullOrEmpty(Model.SslEnabledWebsite) ? Model.SslEnabledWebsite : ""
                            }), null,
                            false, ""));

                }
WriteLiteral("    <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

      Write(Localizer.T(Html, "web-server", "AutomatedSSLSettings"));

WriteLiteral("\r\n    </h3>\r\n");

WriteLiteral("    <div");

WriteLiteral(" class=\"form-group \"");

WriteLiteral(">\r\n        <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

       Write(Localizer.T(Html, "web-server", "AutomatedSslEnabled"));

WriteLiteral("\r\n        </label>\r\n        <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"checkbox\"");

WriteLiteral(">\r\n                <label>\r\n");

WriteLiteral("                    ");

           Write(Html.CheckBoxFor(model => model.AutomatedSslEnabled));

WriteLiteral("\r\n");

WriteLiteral("                    ");

           Write(Localizer.T(Html, "web-server", "Enable"));

WriteLiteral("\r\n                </label>\r\n            </div>\r\n        </div>\r\n    </div>\r\n");

                string display = "";
                if (!Model.AutomatedSslEnabled)
                {
                    display = "hidden";
                }
                
WriteLiteral("    <div");

WriteLiteral(" id=\"letsencryptsettings\"");

WriteAttribute("class", Tuple.Create(" class=", 8256), Tuple.Create("", 8276)
, Tuple.Create(Tuple.Create("", 8263), Tuple.Create<System.Object, System.Int32>(display, 8263), false)
);

WriteLiteral(">\r\n\r\n");

                if (platform.ToUpperInvariant() == "LINUX")
                {
                    
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "LetsEncryptPath"),
                                                                    Html.TextBoxFor(model => model.LetsEncryptPath, new { @class = "form-control mandatory" }),
                                                                    Html.ValidationMessageFor(model => model.LetsEncryptPath)));

Write(SharedHelpers.RenderFormRow("", Html.Label("LetsEncryptPathNote",
                  Localizer.T(Html, "web-server", "LetsEncryptPathHelp"),new { @style = "font-weight:normal;" }), null, false, "", null, null, null));

                }
WriteLiteral("        ");

Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "LetsEncryptAccountEmail"),
                                                         Html.TextBoxFor(model => model.LetsEncryptAccountEmail, new { @class = "form-control mandatory" }),
                                                         Html.ValidationMessageFor(model => model.LetsEncryptAccountEmail)));

WriteLiteral("\r\n");

                if (platform.ToUpperInvariant() == "LINUX")
                {
                    
Write(SharedHelpers.RenderFormRow("", Html.Label("LetsEncryptAccountEmailNote",
                      Localizer.T(Html, "web-server", "UniqueNote"), new { @style = "font-weight:normal;" }), null, false, "", null, null, null));

                }
WriteLiteral("        <div");

WriteLiteral(" class=\"form-group \"");

WriteLiteral(">\r\n            <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

           Write(Localizer.T(Html, "web-server", "AutomatedSslAutoInstall"));

WriteLiteral("\r\n            </label>\r\n            <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"checkbox\"");

WriteLiteral(">\r\n                    <label>\r\n");

WriteLiteral("                        ");

                   Write(Html.CheckBoxFor(model => model.AutomatedSslAutoInstall));

WriteLiteral("\r\n");

WriteLiteral("                        ");

                   Write(Localizer.T(Html, "web-server", "Enable"));

WriteLiteral("\r\n                    </label>\r\n                </div>\r\n                <span");

WriteLiteral(" class=\"help-block m-b-none \"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

               Write(Localizer.T(Html, "web-server", "AutomatedSslAutoInstallHelperText"));

WriteLiteral("\r\n                </span>\r\n            </div>\r\n        </div>\r\n    </div>\r\n");

                if (platform.ToUpperInvariant() == "WINDOWS")
                {
WriteLiteral("        <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

          Write(Localizer.T(Html, "web-server", "MSFTPSettings"));

WriteLiteral("\r\n        </h3>\r\n");

Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "FTPServer"),
                                                         HC.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.SelectedFtpServerType)
                                                         ));

WriteLiteral("        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n            <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

                         Write(Localizer.T(Html, "ftp-server", "IPLessFTPSite"));

WriteLiteral("</label>\r\n\r\n            <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n                <span");

WriteLiteral(" class=\"control-container\"");

WriteLiteral(">\r\n                    <span");

WriteLiteral(" id=\"existingSpan\"");

WriteLiteral(" class=\"control-container\"");

WriteLiteral(" style=\"width: 83%\"");

WriteLiteral(">\r\n                        <select");

WriteLiteral(" id=\"IpLessFtpSite\"");

WriteLiteral(" name=\"IpLessFtpSite\"");

WriteLiteral(" class=\"form-control mandatory\"");

WriteLiteral("></select>\r\n                    </span>\r\n                </span>\r\n            </d" +
"iv>\r\n        </div>\r\n");

WriteLiteral("        <div");

WriteLiteral(" class=\"form-group \"");

WriteLiteral(">\r\n            <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

                         Write(Localizer.T(Html, "ftp-server", "VirtualDirectoryName"));

WriteLiteral("</label>\r\n            <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

WriteLiteral("\r\n");

WriteLiteral("                        ");

                   Write(Html.TextBoxFor(model => model.VirtualDirectoryName, new { @class = "control-small form-control valid" }));

WriteLiteral("\r\n                    ");

WriteLiteral("\r\n");

WriteLiteral("                    <span");

WriteLiteral(" class=\"help-block m-b-none \"");

WriteLiteral(">\r\n                        &nbsp;\r\n                        <a");

WriteLiteral(" href=\"https://portal.panelvendor.example/kb/a127/how-to-configure-ftp-7-or-la" +
"ter-version-in-the-panel.aspx\"");

WriteLiteral(" target=\"_blank\"");

WriteLiteral(">");

                                              Write(Localizer.T(Html, "ftp-server", "WhatIsThis"));

WriteLiteral("</a>\r\n                    </span>\r\n");

WriteLiteral("\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

           Write(Html.ValidationMessageFor(model => model.VirtualDirectoryName));

WriteLiteral("\r\n            </div>\r\n        </div>\r\n");

                }
                if (platform.ToUpperInvariant() == "LINUX")
                {
WriteLiteral("        <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

          Write(Localizer.T(Html, "web-server", Model.SelectedFtpServerType));

WriteLiteral("\r\n        </h3>\r\n");

Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "ConfFilePath"),
                        Html.EditorFor(model => model.FtpServerConfigFile, "Browse", new
                        {
                            Value = new BrowseModel
                            {
                                SelectedValue = Model.FtpServerConfigFile,
                                Ip = serverIp,
                                ServerType = platform,
                                SkipFiles = false
                            }, @class = "mandatory"
                        }),
                        Html.ValidationMessageFor(model => model.FtpServerConfigFile)));


                }
                if (Model.SoftaculousConfEnabled)
                {
WriteLiteral("        <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

          Write(Localizer.T(Html, "web-server", "SoftaculousSettings"));

WriteLiteral("\r\n        </h3>\r\n");

Write(SharedHelpers.RenderFormRowCheckBox(Localizer.T(Html, "web-server", "Softaculous"), 
                                                          Html.CheckBox("SoftaculousEnabled", Model.SoftaculousEnabled, new { @class = "superior", data_hidden = "SoftaculousEnabled" }), null, false,
                                                          Localizer.T(Html, "web-server", "Enable"), ""));

WriteLiteral("        <div");

WriteLiteral(" class=\"dependent-on-SoftaculousEnabled\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

      Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "SoftaculousUrl"),
                        Html.TextBoxFor(model => model.SoftaculousPath, !string.IsNullOrEmpty(Model.SoftaculousPath) ? Model.SoftaculousPath : "",
                        new { @class = "form-control" ,   }),
                        Html.ValidationMessageFor(model => model.SoftaculousPath),false, "",
                        "", "", Localizer.T(Html, "web-server", "SoftaculousHelperText")));

WriteLiteral("\r\n        </div>\r\n");

                }
                else
                {
                    Model.SoftaculousConfEnabled = false;
                }
                

                if (Model.PhpVersions != null || Model.Perl != null || Model.ColdFusion != null || Model.DotNet != null || Model.StatServerType != null)
                {
                    switch (platform.ToUpperInvariant())
                    {
                        case "WINDOWS":
                            if (Model.StatServerType != null)
                            {
WriteLiteral("                    <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

      Write(Localizer.T(Html, "web-server", "StatsServerSettings"));

WriteLiteral("\r\n                    </h3>\r\n");

Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "StatsServerType"),
                                                            HC.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.StatServerType)));

                                switch (Model.StatServerType.ToUpperInvariant())
                                {
                                    case "AWSTATS":
                                        Model.AwStats = Model.AwStats ?? new AwStat();
Write(Html.Hidden("AwStats.IsEnabled", true));




                                        break;

                                    case "DEEPMETRIX":
                                        Model.DeepMetrix = Model.DeepMetrix ?? new DeepMetrixStat();
Write(SharedHelpers.RenderFormRow(
                                Localizer.T(Html, "web-server", "RemoteConfigured"),
                                Html.CheckBoxFor(model => model.DeepMetrix.RemoteConfigured),
                                null, false,
                                Localizer.T(Html, "web-server", "Enable")));

Write(SharedHelpers.RenderFormRow(
                                Localizer.T(Html, "web-server", "XspVersion"),
                                Html.CheckBoxFor(model => model.DeepMetrix.XspVersion),
                                null, false,
                                Localizer.T(Html, "web-server", "Enable")));

Write(SharedHelpers.RenderFormRow(
                                Localizer.T(Html, "web-server", "ServerIPAddress"),
                                Html.TextBoxFor(model => model.DeepMetrix.ServerIp, new { @class = "form-control mandatory" }),
                                Html.ValidationMessageFor(model => model.DeepMetrix.ServerIp), false,
                                Localizer.T(Html, "web-server", "Enable")));

Write(SharedHelpers.RenderFormRow(
                                Localizer.T(Html, "web-server", "ServerPort"),
                                Html.TextBoxFor(model => model.DeepMetrix.Port, new { @class = "form-control mandatory" }),
                                Html.ValidationMessageFor(model => model.DeepMetrix.Port), false,
                                Localizer.T(Html, "web-server", "Enable")));

Write(SharedHelpers.RenderFormRow(
                                Localizer.T(Html, "web-server", "StatsAdminName"),
                                Html.TextBoxFor(model => model.DeepMetrix.AdminName, new { @class = "form-control" }),
                                Html.ValidationMessageFor(model => model.DeepMetrix.AdminName), false,
                                Localizer.T(Html, "web-server", "Enable")));

Write(SharedHelpers.RenderFormRow(
                                Localizer.T(Html, "web-server", "StatsChangePassword"),
                                Html.CheckBox("StatsChangePassword", false, new { @class = "superior", @data_hidden = "SSChangePwd" }),
                                null, false,
                                Localizer.T(Html, "web-server", "Enable")));

WriteLiteral("                            <div");

WriteLiteral(" class=\"dependent-on-SSChangePwd\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

Write(SharedHelpers.RenderFormRow(
                                Localizer.T(Html, "web-server", "StatsAdminPassword"),
                                Html.EditorFor(model => model.DeepMetrix.AdminPassword, new { @class = "form-control mandatory" }),
                                Html.ValidationMessageFor(model => model.DeepMetrix.AdminPassword), true));

WriteLiteral("\r\n");

WriteLiteral("                                ");

Write(SharedHelpers.RenderFormRow(
                                Localizer.T(Html, "web-server", "StatsConfirmPassword"),
                                Html.EditorFor(model => model.DeepMetrix.ConfirmAdminPassword, new { @class = "form-control mandatory" }),
                                Html.ValidationMessageFor(model => model.DeepMetrix.ConfirmAdminPassword), true));

WriteLiteral("\r\n                            </div>\r\n");

                                        break;

                                    case "SMARTERSTATS":
                                        Model.SmarterStats = Model.SmarterStats ?? new SmarterStat();

Write(SharedHelpers.RenderFormRowCheckBox(
                                Localizer.T(Html, "web-server", "EnterpriseVersion"),
                                Html.CheckBox("SmarterStats.IsEnterpriseVersion", Model.SmarterStats.IsEnterpriseVersion),
                                null, false,
                                Localizer.T(Html, "web-server", "Yes")));

Write(SharedHelpers.RenderFormRow(
                                Localizer.T(Html, "web-server", "SmarterStatsLogPath"),
                                Html.TextBoxFor(model => model.SmarterStats.LogsPath, new { @class = "form-control mandatory" }),
                                Html.ValidationMessageFor(model => model.SmarterStats.LogsPath),
                                true, "", "", "", Localizer.T(Html, "web-server", "DefaultSmarterStatsLogPath")));

Write(SharedHelpers.RenderFormRow(
                                Localizer.T(Html, "web-server", "ServerIPAddress"),
                                Html.TextBoxFor(model => model.SmarterStats.ServerIp, new { @class = "form-control mandatory" }),
                                Html.ValidationMessageFor(model => model.SmarterStats.ServerIp),
                                true));

Write(SharedHelpers.RenderFormRow(
                                Localizer.T(Html, "web-server", "ServerPort"),
                                Html.TextBoxFor(model => model.SmarterStats.Port, new { @class = "form-control mandatory control-verysmall" }),
                                Html.ValidationMessageFor(model => model.SmarterStats.Port),
                                true, "", "", "", Localizer.T(Html, "web-server", "DefaultSmarterStatsPort")));

Write(SharedHelpers.RenderFormRow(
                               Localizer.T(Html, "web-server", "SmarterStatsAccessURL"),
                               Html.TextBoxFor(model => model.SmarterStats.AccessUrl, new { @class = "form-control mandatory" }),
                               Html.ValidationMessageFor(model => model.SmarterStats.AccessUrl),
                               true, "", "", "", Localizer.T(Html, "web-server", "DefaultSmarterStatsAccessUrl")));

Write(SharedHelpers.RenderFormRow(
                                Localizer.T(Html, "web-server", "StatsAdminName"),
                                Html.TextBoxFor(model => model.SmarterStats.AdminName, new { @class = "form-control mandatory" }),
                                Html.ValidationMessageFor(model => model.SmarterStats.AdminName),
                                true));

Write(SharedHelpers.RenderFormRowCheckBox(
                                Localizer.T(Html, "web-server", "StatsChangePassword"),
                                Html.CheckBox("StatsChangePassword", false, new { @class = "superior", @data_hidden = "SSChangePwd" }),
                                null, false,
                                Localizer.T(Html, "web-server", "Yes")));

WriteLiteral("                            <div");

WriteLiteral(" class=\"dependent-on-SSChangePwd\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

Write(SharedHelpers.RenderFormRow(
                                Localizer.T(Html, "web-server", "StatsAdminPassword"),
                                Html.EditorFor(model => model.SmarterStats.AdminPassword, new { @class = "form-control mandatory" }),
                                Html.ValidationMessageFor(model => model.SmarterStats.AdminPassword), true));

WriteLiteral("\r\n");

WriteLiteral("                                ");

Write(SharedHelpers.RenderFormRow(
                                Localizer.T(Html, "web-server", "StatsConfirmPassword"),
                                Html.EditorFor(model => model.SmarterStats.ConfirmAdminPassword, new { @class = "form-control mandatory" }),
                                Html.ValidationMessageFor(model => model.SmarterStats.ConfirmAdminPassword), true));

WriteLiteral("\r\n                            </div>\r\n");

                                        break;

                                    case "WEBALIZER":
                                        Model.Webalizer = Model.Webalizer ?? new WebalizerStat();
Write(Html.Hidden("Webalizer.IsEnabled", true));




                                        break;

                                    case "WEBTRENDS":

                                        var listItems = new List<SelectListItem>();
                                        var item = new SelectListItem();
                                        item.Text = "WebTrends Enterprise Suite 5.0";
                                        item.Value = "WebTrends Enterprise Suite 5.0";
                                        listItems.Add(item);

                                        item = new SelectListItem();
                                        item.Text = "WebTrends Enterprise Suite 5.5";
                                        item.Value = "WebTrends Enterprise Suite 5.5";
                                        listItems.Add(item);

                                        item = new SelectListItem();
                                        item.Text = "WebTrends Reporting Center";
                                        item.Value = "WebTrends Reporting Center";
                                        listItems.Add(item);

                                        Model.WebTrend = Model.WebTrend ?? new WebTrendStat();
Write(SharedHelpers.RenderFormRow(
                                 Localizer.T(Html, "web-server", "WebTrendsVersion"),
                                 Html.DropDownListFor(model => model.WebTrend.WebTrendVersion, listItems, new { @class = "form-control mandatory" }),
                                 null));

Write(SharedHelpers.RenderFormRow(
                                 Localizer.T(Html, "web-server", "ServerIPAddress"),
                                 Html.TextBoxFor(model => model.WebTrend.ServerIp, new { @class = "form-control mandatory" }),
                                 Html.ValidationMessageFor(model => model.WebTrend.ServerIp)));

Write(SharedHelpers.RenderFormRow(
                                 Localizer.T(Html, "web-server", "ServerPort"),
                                 Html.TextBoxFor(model => model.WebTrend.Port, new { @class = "form-control mandatory" }),
                                 Html.ValidationMessageFor(model => model.WebTrend.Port)));

                                        break;

                                    default:
                                        break;
                                }

                            }



                            break;
                        case "LINUX":
                            if (Model.StatServerType != null)
                            {
WriteLiteral("                    <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

      Write(Localizer.T(Html, "web-server", "StatsServerSettings"));

WriteLiteral("\r\n                    </h3>\r\n");

Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "StatsServerType"),
                                                            HC.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.StatServerType)));

                                switch (Model.StatServerType.ToUpperInvariant())
                                {

                                    case "AWSTATS":
                                        Model.AwStats = Model.AwStats ?? new AwStat();
Write(Html.Hidden("AwStats.IsEnabled", true));




                                        break;

                                    case "WEBALIZER":
                                        Model.Webalizer = Model.Webalizer ?? new WebalizerStat();
Write(Html.Hidden("Webalizer.IsEnabled", true));



                                        break;

                                    default:
                                        break;
                                }

                            }


                            break;
                    }
                }

                if (Model.PhpVersions != null || Model.Perl != null || Model.ColdFusion != null || Model.DotNet != null)
                {
WriteLiteral("            <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

      Write(Localizer.T(Html, "web-server", "ScriptingSettings"));

WriteLiteral("\r\n            </h3>\r\n");

                }

                if (Model.PhpVersions != null) 
                {
                    if (platform.ToUpperInvariant()== "WINDOWS")
                    {
Write(Html.Hidden("PhpClusterEnabled", true));

WriteLiteral("                <div");

WriteLiteral(" class=\"clearfix\"");

WriteLiteral(">\r\n                    <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

  Write(Localizer.T(Html, "web-server", "ScriptingPHP"));

WriteLiteral("\r\n                        <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" id=\"AddPhpVersionsLink\"");

WriteLiteral(" class=\"btn btn-primary btn-xs pull-right\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-plus\"");

WriteLiteral("></i>&nbsp;&nbsp;");

                                                                                                                                                                        Write(Localizer.T(Html, "web-server", "AddPhpVersion"));

WriteLiteral("</button>\r\n                    </h3>\r\n                </div>\r\n");

WriteLiteral("                <div");

WriteLiteral(" class=\"table-responsive\"");

WriteLiteral(">\r\n                    <table");

WriteLiteral(" class=\"table table-striped moveabletable\"");

WriteLiteral(">\r\n                        <thead>\r\n                            <tr>\r\n            " +
"                    <th><b>");

                                                                 Write(Localizer.T(Html, "web-server", "Version"));

WriteLiteral("</b></th>\r\n                                <th><b>");

                                    Write(Localizer.T(Html, "web-server", "PHPFilterPath"));

WriteLiteral("</b></th>\r\n                                <th><b>");

                                    Write(Localizer.T(Html, "web-server", "FastCGI"));

WriteLiteral("</b></th>\r\n                                <th><b>");

                                    Write(Localizer.T(Html, "dns-server", "Actions"));

WriteLiteral("</b></th>\r\n                            </tr>\r\n                        </thead>\r\n   " +
"                     <tbody");

WriteLiteral(" class=\"divPhpRecords\"");

WriteLiteral(">\r\n\r\n");

for (int i = 0; i < Model.PhpVersions.Count; i++)
                                            {
if (!string.IsNullOrEmpty(Model.PhpVersions[i].Version))
{
WriteLiteral("                                        <tr>\r\n                                         " +
"   <td");

WriteLiteral(" class=\"version\"");

WriteLiteral(">\r\n                                                <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" value=\"move up\"");

WriteLiteral(" class=\"btn-white btn btn-xs move up\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-angle-double-up\"");

WriteLiteral("></i></button>\r\n                                                <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" value=\"move down\"");

WriteLiteral(" class=\"btn-white btn btn-xs move down\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-angle-double-down\"");

WriteLiteral("></i></button>\r\n                                                <span");

WriteLiteral(" class=\"phpversion\"");

WriteLiteral(">");

                                                                                          Write(Model.PhpVersions[i].Version);

WriteLiteral("</span>\r\n                                            </td>\r\n                             " +
"               <td");

WriteLiteral(" class=\"installpath\"");

WriteLiteral(">");

                                                   Write(Model.PhpVersions[i].InstallPath);

WriteLiteral("</td>\r\n");

                                                    if (Model.PhpVersions[i].FastCgiEnabled)
                                                    {
WriteLiteral("                                                <td");

WriteLiteral(" class=\"handlerfastcgi\"");

WriteLiteral(">Yes</td>\r\n");

                                                    }
                                                    else
                                                    {
WriteLiteral("                                                <td");

WriteLiteral(" class=\"handlerfastcgi\"");

WriteLiteral(">No</td>\r\n");

                                                    }
WriteLiteral("                                            <td>");

                                                       Write(Html.ActionLink(Localizer.T(Html, "dns-server", "edit"), null, null, new { @class = "editLink" }));

WriteLiteral(" | ");

                                                                                                                Write(Html.ActionLink(Localizer.T(Html, "dns-server", "delete"), null, null, new { @class = "deleteLink" }));

WriteLiteral("</td>\r\n                                        </tr>\r\n");

}
                                            }
WriteLiteral("\r\n                            <tr");

WriteLiteral(" class=\"hidden\"");

WriteLiteral(" id=\"phpVersionTemplate\"");

WriteLiteral(">\r\n                                <td");

WriteLiteral(" class=\"version\"");

WriteLiteral(">\r\n                                    <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" value=\"move up\"");

WriteLiteral(" class=\"btn-white btn btn-xs move up\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-angle-double-up\"");

WriteLiteral("></i></button>\r\n                                    <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" value=\"move down\"");

WriteLiteral(" class=\"btn-white btn btn-xs move down\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-angle-double-down\"");

WriteLiteral("></i></button>\r\n")                                    ;

WriteLiteral("                                    <span");

WriteLiteral(" class=\"phpversion\"");

WriteLiteral(">__VERSION</span>\r\n                                </td>\r\n                             " +
"   <td");

WriteLiteral(" class=\"installpath\"");

WriteLiteral(">__INSTALLED_PATH</td>\r\n                                <td");

WriteLiteral(" class=\"handlerfastcgi\"");

WriteLiteral(">__HANDLER_CGI</td>\r\n                                <td>");

                                   Write(Html.ActionLink(Localizer.T(Html, "dns-server", "edit"), null, null, new { @class = "editLink" }));

WriteLiteral(" | ");

                                                                                                            Write(Html.ActionLink(Localizer.T(Html, "dns-server", "delete"), null, null, new { @class = "deleteLink" }));

WriteLiteral("</td>\r\n                            </tr>\r\n                        </tbody>\r\n        " +
"            </table>\r\n                    <div");

WriteLiteral(" class=\"alert alert-warning\"");

WriteLiteral(">\r\n                        <strong><i");

WriteLiteral(" class=\"fa fa-hand-o-right\"");

WriteLiteral("></i></strong>\r\n");

WriteLiteral("                        ");

   Write(Localizer.T(Html, "web-server", "HelpText1PhpVersion"));

WriteLiteral("<br />\r\n                    </div>\r\n\r\n                </div>\r\n");

WriteLiteral("                <div");

WriteLiteral(" class=\"divAddPhpRecord\"");

WriteLiteral(">\r\n\r\n                    <div");

WriteLiteral(" class=\"clearfix\"");

WriteLiteral(">\r\n                        <h3");

WriteLiteral(" class=\"section-heading addeditphpversion\"");

WriteLiteral(">");

                                                                    Write(Localizer.T(Html, "web-server", "AddPhpVersion"));

WriteLiteral("</h3>\r\n                    </div>\r\n\r\n");

WriteLiteral("                    ");

Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "Version"),
                            Html.TextBox("version", "", new { @class = "version control-small form-control mandatory" }),
                            null, false, "", "", "", Localizer.T(Html, "web-server", "phpversiontext")));

WriteLiteral("\r\n");

WriteLiteral("                    ");

Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "PHPFilterPath"),
                            Html.EditorFor(model => model.PhpInstallPath, "Browse", new
                            {
                                Value = new BrowseModel
                                {
                                    SelectedValue = Model.PhpInstallPath,
                                    Ip = serverIp,
                                    ServerType = platform,
                                    SkipFiles = false

                                },
                                @class = "mandatory"
                            }),
                            Html.ValidationMessageFor(model => model.PhpInstallPath), false, "",
                            "", "", Localizer.T(Html, "web-server", "phpHelpText")));

WriteLiteral("\r\n");

WriteLiteral("                    ");

Write(SharedHelpers.RenderFormRowCheckBox(Localizer.T(Html, "web-server", "FastCGI"),
                            Html.CheckBox("fastcgienabled", true),
                            null, false, Localizer.T(Html, "web-server", "Enable"), ""));

WriteLiteral("\r\n\r\n                    <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"col-sm-8 col-sm-offset-4\"");

WriteLiteral(">\r\n                            <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" name=\"AddReocrd\"");

WriteLiteral(" id=\"AddReocrd\"");

WriteLiteral(" class=\"panel-button pull-right btn btn-primary\"");

WriteLiteral(" value=\"add\"");

WriteLiteral(" onclick=\"Servers.AddPhpVersions();\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-plus\"");

WriteLiteral("></i>&nbsp;&nbsp;");

                                                                                                                                                                                                                                                                                             Write(Localizer.T(Html, "web-server", "AddPhpVersion"));

WriteLiteral("</button>\r\n                        </div>\r\n                    </div>\r\n                " +
"</div>\r\n");

                }
                if (platform.ToUpperInvariant()== "LINUX")
                {
WriteLiteral("                <div");

WriteLiteral(" class=\"clearfix\"");

WriteLiteral(">\r\n                    <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

      Write(Localizer.T(Html, "web-server", "ScriptingPHP"));

WriteLiteral("\r\n                    </h3>\r\n                </div>\r\n");

WriteLiteral("                <div");

WriteLiteral(" class=\"form-group \"");

WriteLiteral(">\r\n                    <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

           Write(Localizer.T(Html, "web-server", "PHPHandler"));

WriteLiteral("\r\n                    </label>\r\n                    <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n                        <select");

WriteLiteral(" class=\"form-control SelectBox SpinnerBg\"");

WriteLiteral(" id=\"PHPHandler\"");

WriteLiteral(" onchange=\"Servers.HideShowLinuxPhp();\"");

WriteLiteral(" name=\"PHPHandler\"");

WriteLiteral(">\r\n                            <option ");

                               Write(Model.PHPHandler == "PHP-FPM" ? "selected=selected" : "");

WriteLiteral(">PHP-FPM</option>\r\n                            <option ");

                               Write(Model.PHPHandler == "DSO" ? "selected=selected" : "");

WriteLiteral(">DSO</option>\r\n                            <option ");

                               Write(Model.PHPHandler == "suPHP" ? "selected=selected" : "");

WriteLiteral(">suPHP</option>\r\n                            <option ");

                               Write(Model.PHPHandler == "FastCGI" ? "selected=selected" : "");

WriteLiteral(">FastCGI</option>\r\n                        </select>\r\n                    </d" +
"iv>\r\n                </div>\r\n");

WriteLiteral("                <div");

WriteLiteral(" id=\"divPHP-FPM\"");

WriteLiteral(" class=\"phphandler\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"clearfix\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

   Write(Html.Hidden("LinPhpClusterEnabled", true));

WriteLiteral("\r\n                        <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n                            <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" id=\"AddPhpVersionsLink\"");

WriteLiteral(" class=\"btn btn-primary btn-xs pull-right\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-plus\"");

WriteLiteral("></i>&nbsp;&nbsp;");

                                                                                                                                                                        Write(Localizer.T(Html, "web-server", "AddPhpVersion"));

WriteLiteral("</button>\r\n                        </h3>\r\n                    </div>\r\n");

WriteLiteral("                    <div");

WriteLiteral(" class=\"table-responsive\"");

WriteLiteral(">\r\n                        <table");

WriteLiteral(" class=\"table table-striped moveabletable\"");

WriteLiteral(">\r\n                            <thead>\r\n                                <tr>\r\n    " +
"                                <th><b>");

                                                                     Write(Localizer.T(Html, "web-server", "Version"));

WriteLiteral("</b></th>\r\n                                    <th><b>");

                                        Write(Localizer.T(Html, "web-server", "PHPFpmPath"));

WriteLiteral("</b></th>\r\n                                    <th><b>");

                                        Write(Localizer.T(Html, "dns-server", "Actions"));

WriteLiteral("</b></th>\r\n                                </tr>\r\n                            </thead" +
">\r\n                            <tbody");

WriteLiteral(" class=\"divLinPhpRecords\"");

WriteLiteral(">\r\n\r\n");

for (int i = 0; i < Model.PhpVersions.Count; i++)
                                                {
    if (Model.PhpVersions[i].Handler == "PHP-FPM")
    {
WriteLiteral("                                        <tr>\r\n                                         " +
"   <td");

WriteLiteral(" class=\"version\"");

WriteLiteral(">\r\n                                                <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" value=\"move up\"");

WriteLiteral(" class=\"btn-white btn btn-xs move up\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-angle-double-up\"");

WriteLiteral("></i></button>\r\n                                                <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" value=\"move down\"");

WriteLiteral(" class=\"btn-white btn btn-xs move down\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-angle-double-down\"");

WriteLiteral("></i></button>\r\n                                                <span");

WriteLiteral(" class=\"phpversion\"");

WriteLiteral(">");

                                                                                          Write(Model.PhpVersions[i].Version);

WriteLiteral("</span>\r\n                                            </td>\r\n                             " +
"               <td");

WriteLiteral(" class=\"fpmpath\"");

WriteLiteral(">");

                                                 Write(Model.PhpVersions[i].PhpFpmConfigFilePath);

WriteLiteral("</td>\r\n                                            <td>");

                                                   Write(Html.ActionLink(Localizer.T(Html, "dns-server", "edit"), null, null, new { @class = "editLink" }));

WriteLiteral(" | ");

                                                                                                            Write(Html.ActionLink(Localizer.T(Html, "dns-server", "delete"), null, null, new { @class = "deleteLink" }));

WriteLiteral("</td>\r\n                                        </tr>\r\n");

}
                                                }
WriteLiteral("\r\n                                <tr");

WriteLiteral(" class=\"hidden\"");

WriteLiteral(" id=\"phpVersionTemplate\"");

WriteLiteral(">\r\n                                    <td");

WriteLiteral(" class=\"version\"");

WriteLiteral(">\r\n                                        <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" value=\"move up\"");

WriteLiteral(" class=\"btn-white btn btn-xs move up\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-angle-double-up\"");

WriteLiteral("></i></button>\r\n                                        <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" value=\"move down\"");

WriteLiteral(" class=\"btn-white btn btn-xs move down\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-angle-double-down\"");

WriteLiteral("></i></button>\r\n")                        ;

WriteLiteral("                                        <span");

WriteLiteral(" class=\"phpversion\"");

WriteLiteral(">__VERSION</span>\r\n                                    </td>\r\n                             " +
"       <td");

WriteLiteral(" class=\"fpmpath\"");

WriteLiteral(">__FPM_PATH</td>\r\n                                    <td>");

                                       Write(Html.ActionLink(Localizer.T(Html, "dns-server", "edit"), null, null, new { @class = "editLink" }));

WriteLiteral(" | ");

                                                                                                                Write(Html.ActionLink(Localizer.T(Html, "dns-server", "delete"), null, null, new { @class = "deleteLink" }));

WriteLiteral("</td>\r\n                                </tr>\r\n                            </tbody" +
">\r\n                        </table>\r\n                        <div");

WriteLiteral(" class=\"alert alert-warning\"");

WriteLiteral(">\r\n                            <strong><i");

WriteLiteral(" class=\"fa fa-hand-o-right\"");

WriteLiteral("></i></strong>\r\n");

WriteLiteral("                            ");

       Write(Localizer.T(Html, "web-server", "HelpText1PhpVersion"));

WriteLiteral("<br />\r\n                        </div>\r\n\r\n                    </div>\r\n\r\n                " +
"    <div");

WriteLiteral(" class=\"divAddPhpRecord\"");

WriteLiteral(">\r\n\r\n                        <div");

WriteLiteral(" class=\"clearfix\"");

WriteLiteral(">\r\n                            <h3");

WriteLiteral(" class=\"section-heading addeditphpversion\"");

WriteLiteral(">");

                                                                        Write(Localizer.T(Html, "web-server", "AddPhpVersion"));

WriteLiteral("</h3>\r\n                        </div>\r\n\r\n");

WriteLiteral("                        ");

Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "Version"),
                                        Html.TextBox("version", "", new { @class = "version control-small form-control mandatory" }),
                                        null, false, "", "", "", Localizer.T(Html, "web-server", "phpversiontext")));

WriteLiteral("\r\n");

WriteLiteral("                        ");

Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "PHPFpmPath"),
                            Html.EditorFor(model => model.PhpFpmConfigFilePath, "Browse", new
                            {
                                Value = new BrowseModel
                                {
                                    SelectedValue = Model.PhpFpmConfigFilePath,
                                    Ip = serverIp,
                                    ServerType = platform,
                                    SkipFiles = false

                                },
                                @class = "mandatory"
                            }),
                            Html.ValidationMessageFor(model => model.PhpFpmConfigFilePath), false, "",
                            "", "", Localizer.T(Html, "web-server", "linuxFpmphpHelpText")));

WriteLiteral("\r\n\r\n                        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"col-sm-8 col-sm-offset-4\"");

WriteLiteral(">\r\n                                <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" name=\"AddReocrd\"");

WriteLiteral(" id=\"AddReocrd\"");

WriteLiteral(" class=\"panel-button pull-right btn btn-primary\"");

WriteLiteral(" value=\"add\"");

WriteLiteral(" onclick=\"Servers.AddLinuxPhpVersions();\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-plus\"");

WriteLiteral("></i>&nbsp;&nbsp;");

                                                                                                                                                                                                                                                                                                 Write(Localizer.T(Html, "web-server", "AddPhpVersion"));

WriteLiteral("</button>\r\n                            </div>\r\n                        </div>\r\n       " +
"             </div>\r\n                    ");

WriteLiteral("\r\n                </div>\r\n");

WriteLiteral("                <div");

WriteLiteral(" id=\"divDSO\"");

WriteLiteral(" class=\"phphandler\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "Version"),
                                                    Html.TextBoxFor(model => model.PhpVersion, new { @class = "version form-control control-small mandatory" }),
                                                    Html.ValidationMessageFor(model => model.PhpVersion), true, "",
                                                    "", "", Localizer.T(Html, "web-server", "phpversiontext")));

WriteLiteral("\r\n");

WriteLiteral("                    ");

Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "PHPIniPath"),
                                Html.EditorFor(model => model.PhpIniPath, "Browse", new
                                {
                                    Value = new BrowseModel
                                    {
                                        SelectedValue = Model.PhpIniPath,
                                        Ip = serverIp,
                                        ServerType = platform,
                                        SkipFiles = false
                                    },
                                    @class = "mandatory"
                                }),
                                Html.ValidationMessageFor(model => model.PhpIniPath), false, "",
                                 "", "", Localizer.T(Html, "web-server", "linuxphpHelpText")));

WriteLiteral("\r\n                </div>\r\n");

WriteLiteral("                <div");

WriteLiteral(" id=\"divsuPHP\"");

WriteLiteral(" class=\"phphandler\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "Version"),
                                                    Html.TextBoxFor(model => model.PhpVersion, new { @class = "version form-control control-small mandatory" }),
                                                    Html.ValidationMessageFor(model => model.PhpVersion), true, "",
                                                    "", "", Localizer.T(Html, "web-server", "phpversiontext")));

WriteLiteral("\r\n");

WriteLiteral("                    ");

Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "PHPIniPath"),
                                Html.EditorFor(model => model.PhpIniPath, "Browse", new
                                {
                                    Value = new BrowseModel
                                    {
                                        SelectedValue = Model.PhpIniPath,
                                        Ip = serverIp,
                                        ServerType = platform,
                                        SkipFiles = false
                                    },
                                    @class = "mandatory"
                                }),
                                Html.ValidationMessageFor(model => model.PhpIniPath), false, "",
                                 "", "", Localizer.T(Html, "web-server", "linuxphpHelpText")));

WriteLiteral("\r\n");

WriteLiteral("                    ");

Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "PHPCgiPath"),
                                Html.EditorFor(model => model.PhpInstallPath, "Browse", new
                                {
                                    Value = new BrowseModel
                                    {
                                        SelectedValue = Model.PhpInstallPath,
                                        Ip = serverIp,
                                        ServerType = platform,
                                        SkipFiles = false
                                    },
                                    @class = "mandatory"
                                }),
                                Html.ValidationMessageFor(model => model.PhpInstallPath), false, "",
                                 "", "", Localizer.T(Html, "web-server", "linuxCgiphpHelpText")));

WriteLiteral("\r\n                </div>\r\n");

WriteLiteral("                <div");

WriteLiteral(" id=\"divFastCGI\"");

WriteLiteral(" class=\"phphandler\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"clearfix\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

   Write(Html.Hidden("LinPhpClusterEnabled", true));

WriteLiteral("\r\n                        <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n                            <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" id=\"AddPhpVersionsLink\"");

WriteLiteral(" class=\"btn btn-primary btn-xs pull-right\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-plus\"");

WriteLiteral("></i>&nbsp;&nbsp;");

                                                                                                                                                                        Write(Localizer.T(Html, "web-server", "AddPhpVersion"));

WriteLiteral("</button>\r\n                        </h3>\r\n                    </div>\r\n");

WriteLiteral("                    <div");

WriteLiteral(" class=\"table-responsive\"");

WriteLiteral(">\r\n                        <table");

WriteLiteral(" class=\"table table-striped moveabletable\"");

WriteLiteral(">\r\n                            <thead>\r\n                                <tr>\r\n    " +
"                                <th><b>");

                                                                     Write(Localizer.T(Html, "web-server", "Version"));

WriteLiteral("</b></th>\r\n                                    <th><b>");

                                        Write(Localizer.T(Html, "web-server", "PHPIniPath"));

WriteLiteral("</b></th>\r\n                                    <th><b>");

                                        Write(Localizer.T(Html, "web-server", "PHPCgiPath"));

WriteLiteral("</b></th>\r\n                                    <th><b>");

                                        Write(Localizer.T(Html, "web-server", "suEXECEnabled"));

WriteLiteral("</b></th>\r\n                                    <th><b>");

                                        Write(Localizer.T(Html, "dns-server", "Actions"));

WriteLiteral("</b></th>\r\n                                </tr>\r\n                            </thead" +
">\r\n                            <tbody");

WriteLiteral(" class=\"divLinPhpRecords\"");

WriteLiteral(">\r\n\r\n");

for (int i = 0; i < Model.PhpVersions.Count; i++)
                                                {
    if (Model.PhpVersions[i].Handler == "FastCGI")
    {
WriteLiteral("                                        <tr>\r\n                                         " +
"   <td");

WriteLiteral(" class=\"version\"");

WriteLiteral(">\r\n                                                <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" value=\"move up\"");

WriteLiteral(" class=\"btn-white btn btn-xs move up\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-angle-double-up\"");

WriteLiteral("></i></button>\r\n                                                <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" value=\"move down\"");

WriteLiteral(" class=\"btn-white btn btn-xs move down\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-angle-double-down\"");

WriteLiteral("></i></button>\r\n                                                <span");

WriteLiteral(" class=\"phpversion\"");

WriteLiteral(">");

                                                                                          Write(Model.PhpVersions[i].Version);

WriteLiteral("</span>\r\n                                            </td>\r\n                             " +
"               <td");

WriteLiteral(" class=\"inipath\"");

WriteLiteral(">");

                                                  Write(Model.PhpVersions[i].IniPath);

WriteLiteral("</td>\r\n                                            <td");

WriteLiteral(" class=\"installpath\"");

WriteLiteral(">");

                                                   Write(Model.PhpVersions[i].InstallPath);

WriteLiteral("</td>\r\n");

                                            if (Model.PhpVersions[i].SuExec)
                                            {
WriteLiteral("                                                <td");

WriteLiteral(" class=\"handlerfastcgi\"");

WriteLiteral(">Yes</td>\r\n");

                                            }
                                            else
                                            {
WriteLiteral("                                                <td");

WriteLiteral(" class=\"handlerfastcgi\"");

WriteLiteral(">No</td>\r\n");

                                            }
WriteLiteral("                                            <td>");

                                               Write(Html.ActionLink(Localizer.T(Html, "dns-server", "edit"), null, null, new { @class = "editLink" }));

WriteLiteral(" | ");

                                                                                                        Write(Html.ActionLink(Localizer.T(Html, "dns-server", "delete"), null, null, new { @class = "deleteLink" }));

WriteLiteral("</td>\r\n                                        </tr>\r\n");

}
                                                }
WriteLiteral("\r\n                                <tr");

WriteLiteral(" class=\"hidden\"");

WriteLiteral(" id=\"phpVersionTemplate\"");

WriteLiteral(">\r\n                                    <td");

WriteLiteral(" class=\"version\"");

WriteLiteral(">\r\n                                        <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" value=\"move up\"");

WriteLiteral(" class=\"btn-white btn btn-xs move up\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-angle-double-up\"");

WriteLiteral("></i></button>\r\n                                        <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" value=\"move down\"");

WriteLiteral(" class=\"btn-white btn btn-xs move down\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-angle-double-down\"");

WriteLiteral("></i></button>\r\n")                        ;

WriteLiteral("                                        <span");

WriteLiteral(" class=\"phpversion\"");

WriteLiteral(">__VERSION</span>\r\n                                    </td>\r\n                             " +
"       <td");

WriteLiteral(" class=\"inipath\"");

WriteLiteral(">__INI_PATH</td>\r\n                                    <td");

WriteLiteral(" class=\"installpath\"");

WriteLiteral(">__INSTALLED_PATH</td>\r\n                                    <td");

WriteLiteral(" class=\"handlerfastcgi\"");

WriteLiteral(">__HANDLER_CGI</td>\r\n                                    <td>");

                                       Write(Html.ActionLink(Localizer.T(Html, "dns-server", "edit"), null, null, new { @class = "editLink" }));

WriteLiteral(" | ");

                                                                                                                Write(Html.ActionLink(Localizer.T(Html, "dns-server", "delete"), null, null, new { @class = "deleteLink" }));

WriteLiteral("</td>\r\n                                </tr>\r\n                            </tbody" +
">\r\n                        </table>\r\n                        <div");

WriteLiteral(" class=\"alert alert-warning\"");

WriteLiteral(">\r\n                            <strong><i");

WriteLiteral(" class=\"fa fa-hand-o-right\"");

WriteLiteral("></i></strong>\r\n");

WriteLiteral("                            ");

       Write(Localizer.T(Html, "web-server", "HelpText1PhpVersion"));

WriteLiteral("<br />\r\n                        </div>\r\n\r\n                    </div>\r\n\r\n                " +
"    <div");

WriteLiteral(" class=\"divAddPhpRecord\"");

WriteLiteral(">\r\n\r\n                        <div");

WriteLiteral(" class=\"clearfix\"");

WriteLiteral(">\r\n                            <h3");

WriteLiteral(" class=\"section-heading addeditphpversion\"");

WriteLiteral(">");

                                                                        Write(Localizer.T(Html, "web-server", "AddPhpVersion"));

WriteLiteral("</h3>\r\n                        </div>\r\n\r\n");

WriteLiteral("                        ");

Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "Version"),
                                                    Html.TextBox("version", "", new { @class = "version control-small form-control mandatory" }),
                                                    null, false, "", "", "", Localizer.T(Html, "web-server", "phpversiontext")));

WriteLiteral("\r\n");

WriteLiteral("                        ");

Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "PHPIniPath"),
                                Html.EditorFor(model => model.PhpIniPath, "Browse", new
                                {
                                    Value = new BrowseModel
                                    {
                                        SelectedValue = Model.PhpIniPath,
                                        Ip = serverIp,
                                        ServerType = platform,
                                        SkipFiles = false
                                    },
                                    @class = "mandatory"
                                }),
                                Html.ValidationMessageFor(model => model.PhpIniPath), false, "",
                                 "", "", Localizer.T(Html, "web-server", "linuxphpHelpText")));

WriteLiteral("\r\n");

WriteLiteral("                        ");

Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "PHPCgiPath"),
                                Html.EditorFor(model => model.PhpInstallPath, "Browse", new
                                {
                                    Value = new BrowseModel
                                    {
                                        SelectedValue = Model.PhpInstallPath,
                                        Ip = serverIp,
                                        ServerType = platform,
                                        SkipFiles = false
                                    },
                                    @class = "mandatory"
                                }),
                                Html.ValidationMessageFor(model => model.PhpInstallPath), false, "",
                                 "", "", Localizer.T(Html, "web-server", "linuxCgiphpHelpText")));

WriteLiteral("\r\n");

WriteLiteral("                        ");

Write(SharedHelpers.RenderFormRowCheckBox(Localizer.T(Html, "web-server", "suEXECEnabled"),
                            Html.CheckBox("fastcgienabled", true),
                            null, false, Localizer.T(Html, "web-server", "Enable"), ""));

WriteLiteral("\r\n\r\n                        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"col-sm-8 col-sm-offset-4\"");

WriteLiteral(">\r\n                                <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" name=\"AddReocrd\"");

WriteLiteral(" id=\"AddReocrd\"");

WriteLiteral(" class=\"panel-button pull-right btn btn-primary\"");

WriteLiteral(" value=\"add\"");

WriteLiteral(" onclick=\"Servers.AddLinuxPhpVersions();\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-plus\"");

WriteLiteral("></i>&nbsp;&nbsp;");

                                                                                                                                                                                                                                                                                                 Write(Localizer.T(Html, "web-server", "AddPhpVersion"));

WriteLiteral("</button>\r\n                            </div>\r\n                        </div>\r\n       " +
"             </div>\r\n                </div>\r\n");

                }
            }

            if (platform.ToUpperInvariant() == "WINDOWS" && Model.Perl != null)
                {
WriteLiteral("                <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

      Write(Localizer.T(Html, "web-server", "ScriptingPerl"));

WriteLiteral("\r\n                </h3>\r\n");

Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "PerlInstallPath"),
                                                    Html.EditorFor(model => model.Perl.InstallPath, "Browse", new
                                                    {
                                                        Value = new BrowseModel
                                                        {
                                                            SelectedValue = Model.Perl.InstallPath,
                                                            Ip = serverIp,
                                                            ServerType = platform,
                                                            SkipFiles = true
                                                        }, @class  = "mandatory"
                                                    }),
                                                    Html.ValidationMessageFor(model => model.Perl.InstallPath),false,"","",
                                                         "",Localizer.T(Html, "web-server", "PerlHelpText")));
            }
            if (Model.ColdFusion != null && platform.ToUpperInvariant() == "WINDOWS")
            {
WriteLiteral("                <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

      Write(Localizer.T(Html, "web-server", "ScriptingColdFusion"));

WriteLiteral("\r\n                </h3>\r\n");

Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "CFMXInstallPath"),
                                                    Html.EditorFor(model => model.ColdFusion.InstallPath, "Browse", new
                                                    {
                                                        Value = new BrowseModel
                                                        {
                                                            SelectedValue = Model.ColdFusion.InstallPath,
                                                            Ip = serverIp,
                                                            ServerType = platform,
                                                            SkipFiles = true
                                                        },
                                                        @class = "mandatory"

                                                    }),
                                                    Html.ValidationMessageFor(model => model.ColdFusion.InstallPath), false,
                                                         "", "", "", Localizer.T(Html, "web-server", "ColdFusionHelpText")));

Write(SharedHelpers.RenderFormRowCheckBox(Localizer.T(Html, "web-server", "CFChangePassword"),
                                                          Html.CheckBox("CFChangePwd", false, new { @class = "superior", @data_hidden = "CFChangePwd" }), null, false,
                                                          Localizer.T(Html, "web-server", "CFChangePasswordHelpText")));

WriteLiteral("                <div");

WriteLiteral(" class=\"dependent-on-CFChangePwd\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "CFMXAdminPassword"),
                                                      Html.EditorFor(model => model.ColdFusion.ColdfusionPassword, new { @class = "form-control mandatory" }),
                                                      Html.ValidationMessageFor(model => model.ColdFusion.ColdfusionPassword), true));

WriteLiteral("\r\n");

WriteLiteral("                    ");

Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "CFConfirmPassword"),
                                                      Html.EditorFor(model => model.ColdFusion.ConfirmColdfusionPassword, new { @class = "form-control mandatory" }),
                                                      Html.ValidationMessageFor(model => model.ColdFusion.ConfirmColdfusionPassword), true));

WriteLiteral("\r\n                </div>\r\n");

            }

            if (Model.DotNet != null && platform.ToUpperInvariant() == "WINDOWS")
            {
WriteLiteral("                <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

      Write(Localizer.T(Html, "web-server", "ScriptingNET"));

WriteLiteral("\r\n                </h3>\r\n");

                if (ViewBag.ManagedVersions != null && ViewBag.ManagedVersions.Count > 0)
                {
                    int i = 1;
                    foreach (var verison in ViewBag.ManagedVersions)
                    {
WriteLiteral("                        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n");

if (i == 1)
{
WriteLiteral("                                <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

                                           Write(Localizer.T(Html, "web-server", "ScriptingNETVersions"));

WriteLiteral("</label>\r\n");

}
WriteLiteral("                            ");

 
                                string name = (string)verison;
                            
WriteLiteral("                                <label");

WriteAttribute("class", Tuple.Create(" class=\"", 48760), Tuple.Create("\"", 48838)
, Tuple.Create(Tuple.Create("", 48768), Tuple.Create("radio-inline", 48768), true)
, Tuple.Create(Tuple.Create(" ", 48780), Tuple.Create("col-sm-4", 48781), true)
, Tuple.Create(Tuple.Create(" ", 48837), Tuple.Create("", 48837), true)
);

WriteLiteral(">\r\n");

WriteLiteral("                                    ");

Write(Html.RadioButtonFor(x => x.DotNetVersion, name, i == 1 && Model.DotNetVersion == null ? new { @checked = "checked" } : null));

WriteLiteral("\r\n");

WriteLiteral("                                    ");

     Write(name);

WriteLiteral("\r\n                                </label>\r\n");

WriteLiteral("\r\n\r\n\r\n                        </div>\r\n");

                        i++;

                    }
                }
                else
                {
WriteLiteral("                    <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n                        <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral("> ");

                                   Write(Localizer.T(Html, "web-server", "Enabled"));

WriteLiteral("</label>\r\n                        <div");

WriteLiteral(" class=\"col-sm-8 \"");

WriteLiteral(">\r\n                            <p");

WriteLiteral(" class=\"form-control-static\"");

WriteLiteral("> <i");

WriteLiteral(" class=\"tick-circle-sm fa fa-check-circle fa-2x\"");

WriteLiteral("></i></p>\r\n                        </div>\r\n                    </div>\r\n");

                }
            }
        

WriteLiteral("    <div");

WriteLiteral(" class=\"hr-line-dashed\"");

WriteLiteral("></div>\r\n");

WriteLiteral("    <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"col-sm-8 col-sm-offset-4\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" name=\"SaveSettings\"");

WriteLiteral(" id=\"SaveSettings\"");

WriteLiteral(" onclick=\"return (Servers.BindPhpRecords())\"");

WriteLiteral(" class=\"btn btn-primary\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-floppy-o\"");

WriteLiteral("></i>&nbsp;&nbsp;");

                                                                                                                                                                                                                                                                                                    Write(Localizer.T(Html, "add-message", "Save"));

WriteLiteral("</button>\r\n            <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-white\"");

WriteLiteral(" onclick=\"Layout.CloseModelDialog();\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-ban\"");

WriteLiteral("></i>&nbsp;&nbsp;");

                                                                                                                                                                                                                                                                                           Write(Localizer.T(Html, "add-message", "Cancel"));

WriteLiteral("</button>\r\n        </div>\r\n    </div>\r\n");

}

WriteLiteral("\r\n<script>\r\n    $.validator.unobtrusive.parse(\'form#WebServer\');\r\n    $(\'form#WebS" +
"erver .divAddPhpRecord\').hide();\r\n    Servers.HideShowLinuxPhp();\r\n    $(\'form#W" +
"ebServer .superior\').each(Servers.ShowHideFields);\r\n    $(\'form#WebServer .su" +
"perior\').change(Servers.ShowHideFields);\r\n    Servers.PopulateCheckboxList(Comm" +
"on.MakeUrl(\"WebServer/GetServerIpsCheckboxList?ipLessDomainIps=\" + \"");

            Write(Model.IpLessDomainIp);

WriteLiteral("\" + \"&serverId=\" + \"");

            Write(serverId);

WriteLiteral("\"));\r\n\r\n    var platfrom = $(\'form#WebServer #Platfrom\').val();\r\n    if" +
" (platfrom.toUpperCase() == \"WINDOWS\") {\r\n        Servers.GetFtpServerSites();" +
"\r\n    }\r\n</script>\r\n\r\n\r\n\r\n\r\n\r\n\r\n");

        }
    }
}
#pragma warning restore 1591
