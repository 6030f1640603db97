/*
 * Renders the settings form for a virtualization server role as HTML followed by an inline script.
 * Execute first derives flags from the model's selected provider type or the platform in ViewData,
 * then writes an AJAX form that posts to SaveVirtualizationSettings. The form holds provider and
 * version dropdowns whose options depend on ProviderEnabled, the connection fields, and sections
 * that stay hidden until a connection check succeeds. The server IP, server id and several model
 * values are written into the script. The script validates the form, calls the connection-check
 * endpoint and, on success, fills the data store and network dropdowns from further endpoints and
 * enables Save.
 */
namespace ASP {
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Web.Mvc.Ajax;
using System.Web.Mvc.Html;
using HC.Web.Common;
using HC.Web.Models.Shared;

/// <summary>
/// View page typed to VirtualizationServerRole: Model supplies field values, provider lists and the
/// flags (ProviderEnabled, internalNetworkEnabled, RepositoryManagement, Version) that decide which
/// options and rows appear, while ViewData supplies "platform", "serverIP", "serverId" and
/// "roleId", which become hidden fields, BrowseModel settings and script literals.
/// </summary>
public class _Page_Views_ServerRoles_VirtualizationServerRoleSettings_cshtml : global::System.Web.Mvc.WebViewPage<HC.Web.Models.ServerRoles.VirtualizationServerRole> {
    
	/// <summary>
	/// Casts the request's application object to global_asax, so reading this throws
	/// InvalidCastException if the running application instance is of another type.
	/// </summary>
	protected global_asax ApplicationInstance {
		get { return ((global_asax)(this.Context.ApplicationInstance)); }
	}
	
/// <summary>
/// Writes the whole page in one pass: the form markup inside a using block that closes the form,
/// then the script after it. Local values computed near the top (selectedIp, serverId, platform,
/// remoteServer, isVirtualization) are reused further down, both in BrowseModel objects and as text
/// spliced into the JavaScript, so they must be set before those writes run.
/// </summary>
public override void Execute() {
	
    // Stays empty when a provider type is already selected, until the form block reassigns it from
    // ViewData.
    string platform = "";

    // selectedIp and serverId are filled from ViewData inside the form block and later written
    // into hidden fields, BrowseModel objects and the script's request bodies.
    string selectedIp = "";
    string serverId = "";
    // Both flags feed only the archive-folder BrowseModel: remoteServer becomes its RemoteServer
    // value and isVirtualization its IsVirtualization string ("True" or "False").
    bool isVirtualization = false;
    bool remoteServer = false;
	
	
	// Shared by the AJAX form: it posts the form and calls Layout.Loading(true) before the request
	// and Layout.Loading(false) when it completes, whatever the outcome.
	var ajaxOpts = new global::System.Web.Mvc.Ajax.AjaxOptions {
    	HttpMethod = "Post",
        OnBegin = "Layout.Loading(true);",
        OnComplete = "Layout.Loading(false);"
	};
	
    // A saved provider type takes priority over the platform; ViewData["platform"] is only
    // consulted here when no type is selected (null, empty or whitespace).
    if (string.IsNullOrWhiteSpace(@Model.SelectedVirtualizationServerType) == false) {
		// Case-insensitive match, so "HyperV" and "HYPERV" both count. Example: "HyperV" gives
		// remoteServer = true and isVirtualization = false, while "vmware" gives remoteServer =
		// false and isVirtualization = true.
		if (string.Equals(@Model.SelectedVirtualizationServerType, "hyperv", StringComparison.InvariantCultureIgnoreCase)) {
			remoteServer = true;
		}
		else {
			isVirtualization = true;
		}
    }
    else{
		// Reads the platform HTML-encoded, the same way as the form block does later.
		platform = @Html.Encode(this.ViewData["platform"]);

		// Example: "Windows" lowercases to "windows" and leaves isVirtualization false; "Linux" or
		// any other value sets it true. remoteServer stays false on this path.
		if (platform.ToLowerInvariant() == "windows") {
			isVirtualization = false;
		}
		else {
			isVirtualization = true;
		}
    }
	
WriteLiteral("\r\n\r\n");

      // The using block opens the AJAX form with id and name "VirtualizationServer", which every
      // selector in the script relies on; disposing it writes the closing form tag, so the script
      // written after the block sits outside the form.
      using (Ajax.BeginForm("SaveVirtualizationSettings", "ServerRoles", ajaxOpts, new { @class = "form-horizontal", id = "VirtualizationServer", name = "VirtualizationServer" }))
      {

                    // Reassigned for every request, so even when a provider type was selected and
                    // platform stayed empty above, the BrowseModel objects below get the ViewData
                    // platform.
                    platform = @Html.Encode(this.ViewData["platform"]);
                    selectedIp = @Html.Encode(this.ViewData["serverIP"]);
                    serverId = @Html.Encode(this.ViewData["serverId"]);
                    // These hidden fields carry the server and role identity, the selected IP and
                    // the network and bandwidth flags back with the form post, because they are
                    // not otherwise editable on the page.
                    Write(Html.Hidden("serverId", serverId));
                    Write(Html.Hidden("roleId", Html.Encode(@ViewData["roleId"])));
                    Write(Html.Hidden("internalNetworkEnabled", Model.internalNetworkEnabled));
                    Write(Html.Hidden("ipHidden", selectedIp));
                    Write(Html.Hidden("serverTypeHidden", Model.internalNetworkEnabled));
                    // Starts from the model value; the script rewrites it to "true" only when the
                    // third-party meter is chosen and bandwidth management is checked, otherwise
                    // to "false".
                    Write(Html.Hidden("thirdPartyBandwidthTool", Model.ThirdPartyBandwidthTool));
                    HC.Web.Common.Localizer.T(Html, "virtualization-server", "SaveSettings");
				
WriteLiteral("    <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

           Write(HC.Web.Common.Localizer.T(Html, "virtualization-server", "GeneralSettings"));
			
WriteLiteral("\r\n    </h3>\r\n");

WriteLiteral("    <div");

WriteLiteral(" id=\"ParentDivVirtualization\"");

WriteLiteral(">\r\n\r\n        <div");

WriteLiteral(" class=\"WindowsVirtualServerOptions\"");

WriteLiteral(">\r\n");


                   // Cleared only when the model offers no provider types at all, which also
                   // forces the provider dropdown to be disabled below.
                   bool isProviderSet = true;
                var providers = new List<SelectListItem>();
                if (Model.VirtualizationServerTypes != null && Model.VirtualizationServerTypes.Any())
                {
                    // With ProviderEnabled false, only the entry matching the saved type is kept
                    // and the loop stops at the first match. Example: types [hyperv, vmware] with
                    // "vmware" saved yields the single vmware item; if nothing matches, the list
                    // stays empty. With ProviderEnabled true, every type is copied in order.
                    foreach (var providerType in Model.VirtualizationServerTypes)
                    {
                        if (Model.ProviderEnabled == false) {
                            if (string.Equals(providerType.Value,Model.SelectedVirtualizationServerType,StringComparison.InvariantCultureIgnoreCase)) {
                                providers.Add(new SelectListItem { Text = providerType.Text,
				Value = providerType.Value });
                                break;
                            }
                            
                        }
                        else {
                            providers.Add(new SelectListItem { Text = providerType.Text,
				Value = providerType.Value });
                        }

                      
                    }

                }
                else
                {
                    isProviderSet = false;
                    // A single placeholder entry with value "0" stands in when no provider types
                    // exist; the dropdown is disabled in that case, and browsers leave disabled
                    // selects out of a form post.
                    providers.Add(new SelectListItem {Text = "No virtualization provider found", 
				Value = "0" });
                }


                   // Every provider dropdown carries buttonStateChanger, so changing it through
                   // input disables Save and re-enables Connect in the script.
                   object htmlAttributes = new {@class = "form-control buttonStateChanger mandatory"};
                   // The disabled variant is used when providers are locked or absent, so the user
                   // cannot switch providers on an existing role.
                   if (Model.ProviderEnabled == false || isProviderSet == false)
                   {
                       htmlAttributes = new { @class = "form-control buttonStateChanger mandatory", disabled = "true" };
                   }

WriteLiteral("\r\n");

WriteLiteral("            ");

       // DropDownListFor binds to SelectedVirtualizationServerType, so the element gets that id,
       // which the script reads to choose between the vmware and hyperv field groups.
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "VirtualizationServerType"),
                           Html.DropDownListFor(x => x.SelectedVirtualizationServerType, providers, htmlAttributes), null));
			
WriteLiteral("\r\n            <div");

// The "hyperv allPossibleInstances" and "vmware allPossibleInstances" classes mark groups that
// changeVersions in the script shows or hides by the selected provider.
WriteLiteral(" class=\"hyperv allPossibleInstances\"");

WriteLiteral(">\r\n");

               // Also reused for the VMware version dropdown below, which gets the same classes
               // and, when providers are locked, the same disabled attribute.
               object versionHtmlAttributes = new {@class = "form-control mandatory buttonStateChanger mandatory"};
              var hyperVversions = new List<SelectListItem>();
              // When providers are locked, only the saved version is offered. Example:
              // HyperVVersion 2 yields just "HyperVV2"/"2"; a value other than 1 or 2 leaves the
              // list empty. Otherwise both versions 1 and 2 are listed.
              if (Model.ProviderEnabled == false)
              {
                  versionHtmlAttributes = new
                  {
                      @class = "form-control mandatory buttonStateChanger mandatory",
                      disabled = "true"
                  };
                  if (Model.HyperVVersion == 1)
                  {
                      hyperVversions.Add(new SelectListItem
                      {
                          Text = "HyperVV1",
                          Value = "1"
                      });
                  }
                  else if (Model.HyperVVersion == 2)
                  {
                      hyperVversions.Add(new SelectListItem
                      {
                          Text = "HyperVV2",
                          Value = "2"
                      });
                  }
              }
              else
              {
                  hyperVversions.Add(new SelectListItem
                  {
                      Text = "HyperVV1",
                      Value = "1"
                  });
                  hyperVversions.Add(new SelectListItem
                  {
                      Text = "HyperVV2",
                      Value = "2"
                  });
              }

// Binds to HyperVVersion, whose value the script sends as "version" when the selected provider is
// not vmware.
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "HyperVServerVersion"),
                                Html.DropDownListFor(x => x.HyperVVersion, hyperVversions, versionHtmlAttributes), null));

WriteLiteral("\r\n\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"vmware allPossibleInstances\"");

WriteLiteral(">\r\n");


                // VMware versions use the values 2 and 3. With providers locked, only the saved
                // one is offered, so VmWareVersion 3 yields only "Equal or Above v6.5"; any other
                // value leaves the list empty. Unlocked, both are listed.
                var vmwareVersions = new List<SelectListItem>();
                // Resets versionHtmlAttributes to the disabled form; when providers are unlocked
                // it keeps the enabled object set for the Hyper-V dropdown.
                if (Model.ProviderEnabled == false)
                {
                   versionHtmlAttributes = new {@class = "form-control mandatory buttonStateChanger mandatory",
				disabled = "true"};
                    if (Model.VmWareVersion == 2)
                    {
                        vmwareVersions.Add(new SelectListItem
                        {
                            Text = "Below V6.5",
                            Value = "2"
                        });
                    }
                    else if (Model.VmWareVersion == 3)
                    {
                        vmwareVersions.Add(new SelectListItem
                        {
                            Text = "Equal or Above v6.5",
                            Value = "3"
                        });
                    }
                }
                else
                {
                    vmwareVersions.Add(new SelectListItem
                    {
                        Text = "Below V6.5",
                        Value = "2"
                    });
                    vmwareVersions.Add(new SelectListItem
                    {
                        Text = "Equal and Above V6.5",
                        Value = "3"
                    });
                }

// Binds to VmWareVersion, whose value the script sends as "version" when the provider is vmware.
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "HyperVServerVersion"),
                                    Html.DropDownListFor(x => x.VmWareVersion, vmwareVersions, versionHtmlAttributes), null));

WriteLiteral("\r\n            </div>\r\n        </div>\r\n        <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

           Write(HC.Web.Common.Localizer.T(Html, "virtualization-server", "AddVirtualizationServerInstance"));
			
WriteLiteral("\r\n        </h3>\r\n\r\n\r\n        <div");

WriteLiteral(" class=\"hyperv allPossibleInstances\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

// ServerName and DomainName appear only in the Hyper-V group; ServerName is sent as
// virtualizationServerName in every connection request.
Write(SharedHelpers.RenderFormRow(HC.Web.Common.Localizer.T(Html, "virtualization-server", "ServerName"), Html.TextBoxFor(model => model.ServerName, new { @class = "form-control mandatory buttonStateChanger" }), Html.ValidationMessageFor(model => model.ServerName)));

WriteLiteral("\r\n");

WriteLiteral("            ");

Write(SharedHelpers.RenderFormRow(HC.Web.Common.Localizer.T(Html, "virtualization-server", "DomainName"), Html.TextBoxFor(model => model.DomainName, new { @class = "form-control" }), Html.ValidationMessageFor(model => model.DomainName), false, "", "", "", HC.Web.Common.Localizer.T(Html, "virtualization-server", "DomainNameHelpText")));

WriteLiteral("\r\n\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"WindowsVirtualServerOptions\"");

WriteLiteral(">\r\n\r\n            <div");

WriteLiteral(" class=\"vmware allPossibleInstances\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

// ServerApiUrl is VMware-only; the script sends it with each connection request, and BrowseView
// uses it instead of the server IP as the browse target when the provider is vmware.
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "ServerAPIURL"), Html.TextBoxFor(model => model.ServerApiUrl, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(model => model.ServerApiUrl), false, "", "", "", "(e.g. https://VMware-Instance-IP/sdk)"));

WriteLiteral("\r\n");

WriteLiteral("                ");

Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "FingerPrint"), Html.TextBoxFor(model => model.FingerPrints, new { @class = "form-control" }), null));

WriteLiteral("\r\n            </div>\r\n");

WriteLiteral("            ");

// Login and password sit outside both provider groups, so they show for either provider, and both
// feed every connection and browse request.
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "AdministratorLogin"), Html.TextBoxFor(model => model.AdministratorLogin, new { @class = "form-control mandatory buttonStateChanger" }), Html.ValidationMessageFor(model => model.AdministratorLogin)));

WriteLiteral("\r\n");

WriteLiteral("            ");

Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "AdministratorPassword"), Html.EditorFor(model => model.AdministratorPassword, new { @class = "form-control mandatory buttonStateChanger" }), Html.ValidationMessageFor(model => model.AdministratorPassword)));

WriteLiteral("\r\n            <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"col-sm-4\"");

WriteLiteral(">\r\n                </div>\r\n               \r\n                <div");

WriteLiteral(" class=\"col-sm-12\"");

WriteLiteral(">\r\n                    <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-primary pull-right\"");

WriteLiteral(" name=\"vir_connect\"");

WriteLiteral(" id=\"vir_connect\"");

// The Connect button is type "button", so it never submits the form; VirConnect runs the
// connection check instead, and the Enter-key handler triggers this button while it is enabled.
WriteLiteral(" onclick=\"VirConnect();\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-plug\"");

WriteLiteral("></i>&nbsp;&nbsp;");

                    Write(HC.Web.Common.Localizer.T(Html, "virtualization-server", "ConnectServer"));
                    
WriteLiteral("</button>\r\n                </div>\r\n            </div>\r\n\r\n            <div");

// Everything inside this block starts hidden and is shown only after a connection check returns
// isConnected "true"; VirConnect hides it again at the start of each check, and so does a provider
// change.
WriteLiteral(" class=\"connected_successfully\"");

WriteLiteral(" style=\"display: none\"");

WriteLiteral(">\r\n\r\n                <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

               Write(HC.Web.Common.Localizer.T(Html, "virtualization-server", "VirtualizationServerInformation"));
                
WriteLiteral("\r\n                </h3>\r\n\r\n                <div");

WriteLiteral(" class=\"hyperv allPossibleInstances\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

// Browse editor for the Hyper-V root path, pointed at the selected server IP and platform with
// files skipped so only folders are picked; the group class restricts it to Hyper-V.
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "VirtualMachineRootPath"), Html.EditorFor(model => model.VirtualMachineRootPath, "Browse", new
                                                          {
                                                              browseModel = new BrowseModel
                                                              {
                                                                  SelectedValue =@Model.VirtualMachineRootPath,
                                                                  Ip = selectedIp,
                                                                  ServerType = platform,
                                                                  SkipFiles = true,
                                                                  RemoteServer = true
                                                              },
                                                              @class = "mandatory"
                                                          }), Html.ValidationMessageFor(model => model.VirtualMachineRootPath)));

WriteLiteral("\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"vmware allPossibleInstances\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

// The DataStoreName combobox gets URL "#" and starts with no usable options; VirConnect empties it
// and appends one option per data store returned after a successful connection, marking the saved
// DataStoreName as selected.
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "VirtualMachineRootPath"),
                                               Html.Partial("AsyncCombobox",
                                                            new AsyncComboboxModel
                                                            {
                                                                Id = "DataStoreName",
                                                                Name = "DataStoreName",
                                                                Url = "#",
                                                                SelValue = !string.IsNullOrEmpty(@Model.DataStoreName) ? @Model.DataStoreName : "",
                                                                CssClass = "form-control mandatory"
                                                            })));

WriteLiteral("\r\n                </div>\r\n");

           // The cache location row appears only when RepositoryManagement is set; otherwise null
           // is written in its place.
           Write(Model.RepositoryManagement
                    ? SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "CacheLocation"),
                        Html.EditorFor(model => model.CacheLocation,
                            "Browse",
                            new
                            {
                                browseModel = new BrowseModel
                                {
                                    SelectedValue =@Model.CacheLocation,
                                    SkipFiles = true,
                                    RemoteServer = true
                                },
                                @class = ""
                            }), null, false, "", "", "", Localizer.T(Html, "virtualization-server", "HelpTextRepo"))
                    : null);
					
WriteLiteral("\r\n                <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

               Write(HC.Web.Common.Localizer.T(Html, "virtualization-server", "NetworkInformation"));
                
WriteLiteral("\r\n                </h3>\r\n\r\n");

WriteLiteral("                ");

// Filled by VirConnect from the network switches request, where each switch's Value becomes the
// option value and its DisplayName the text; the saved ExternalNetworkName preselects the matching
// option.
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "ExternalNetworkName"),

                                    Html.Partial("AsyncCombobox",
                                                             new AsyncComboboxModel
                                                             {
                                                                 Id = "ExternalNetworkName",
                                                                 Name = "ExternalNetworkName",
                                                                 Url = "#",
                                                                 SelValue = !string.IsNullOrEmpty(@Model.ExternalNetworkName) ? @Model.ExternalNetworkName : "",
                                                                 CssClass = "form-control mandatory"
                                                             })));

WriteLiteral("\r\n");

WriteLiteral("                ");

// PreferredDns carries buttonStateChanger, so editing it also forces a new connection check before
// saving; AlternateDns below does the same but is not marked mandatory.
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "PreferredDNS"), Html.TextBoxFor(model => model.PreferredDns, new { @class = "form-control buttonStateChanger mandatory" }), Html.ValidationMessageFor(model => model.PreferredDns)));

WriteLiteral("\r\n");

WriteLiteral("                ");

Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "AlternateDNS"), Html.TextBoxFor(model => model.AlternateDns, new { @class = "form-control buttonStateChanger" }), Html.ValidationMessageFor(model => model.AlternateDns)));

WriteLiteral("\r\n\r\n");

           // Rendered only when internalNetworkEnabled is set; VirConnect fills it from the same
           // switches list as the external network, with InternalNetworkName preselecting the
           // matching option.
           Write(Model.internalNetworkEnabled
                         ? SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "InternalNetworkName"),
                                                       Html.Partial("AsyncCombobox",
                                                                    new AsyncComboboxModel
                                                                    {
                                                                        Id = "InternalNetworkName",
                                                                        Name = "InternalNetworkName",
                                                                        Url = "#",
                                                                        SelValue = !string.IsNullOrEmpty(@Model.InternalNetworkName) ? @Model.InternalNetworkName : "",
                                                                        CssClass = "form-control mandatory"
                                                                    })) : null);
					
WriteLiteral("                <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

               Write(HC.Web.Common.Localizer.T(Html, "virtualization-server", "VmDeletionSettings"));
                
WriteLiteral("\r\n                </h3>\r\n");

WriteLiteral("                ");

// The ImageFileDeletion checkbox drives ToggleArchivePath in the script, which shows the archive
// folder row below only while the box is checked.
Write(SharedHelpers.RenderFormRowCheckBox(Localizer.T(Html, "virtualization-server", "ImageFileOptions"), Html.CheckBox("ImageFileDeletion", Model.ImageFileDeletion, new { }), null, false, Localizer.T(Html, "virtualization-server", "DeleteImageDesc"), ""));

WriteLiteral("\r\n\r\n\r\n                <div");

WriteLiteral(" class=\"divArchiveFolderPath\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

// The only Browse editor given the serverId and the remoteServer and isVirtualization flags
// computed at the top of Execute. For vmware, VirConnect replaces this whole block with HTML from
// VirtualizationBrowsePartialView.
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "ArchiveFolderPath"), Html.EditorFor(model => model.ArchiveFolderPath, "Browse", new
                                                                   {
                                                                       browseModel = new BrowseModel
                                                                       {
                                                                           SelectedValue =@Model.ArchiveFolderPath,
                                                                           Ip = selectedIp,
                                                                           ServerType = platform,
                                                                           ServerId = serverId,
                                                                           SkipFiles = true,
                                                                           RemoteServer = remoteServer,
                                                                           IsVirtualization = isVirtualization.ToString()
                                                                       },
                                                                       @class = "mandatory"
                                                                   }), Html.ValidationMessageFor(model => model.ArchiveFolderPath)));

WriteLiteral("\r\n                </div>\r\n\r\n                <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

               Write(HC.Web.Common.Localizer.T(Html, "virtualization-server", "Thresholds"));
                
WriteLiteral("\r\n                    <small>\r\n                        &nbsp;");

                          Write(HC.Web.Common.Localizer.T(Html, "virtualization-server", "ThresholdsLimit"));
                        
WriteLiteral("\r\n                    </small>\r\n                </h3>\r\n");

WriteLiteral("                ");

// Each threshold uses the numeric input-mask helper with the "mandatory number" classes, and its
// validation message is rendered beside it.
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "Capacity"),
                                       HC.Web.Common.Helpers.InputMaskHelper.NumberTextBoxFor(Html,
                                                                                              model => model.Capacity,
                                                                                              " mandatory number",
                                                                                              null),
                                       Html.ValidationMessageFor(model => model.Capacity), true));

WriteLiteral("\r\n");

WriteLiteral("                ");

Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "CPUCores"),
                                                                               HC.Web.Common.Helpers.InputMaskHelper.NumberTextBoxFor(Html,
                                                                                              model => model.CpuCoresThreshold,
                                                                                              " mandatory number",
                                                                                              null),
                                      Html.ValidationMessageFor(model => model.CpuCoresThreshold), true));

WriteLiteral("\r\n");

WriteLiteral("                ");

Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "RamSize"),
                        HC.Web.Common.Helpers.InputMaskHelper.NumberTextBoxFor(Html,
                                                                               model => model.RamThreshold,
                                                                               "mandatory number",
                                                                               null),
                        Html.ValidationMessageFor(model => model.RamThreshold), true));

WriteLiteral("\r\n");

WriteLiteral("                ");

Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "VirtualHardDiskSize"), 
            HC.Web.Common.Helpers.InputMaskHelper.NumberTextBoxFor(Html,
                                       model => model.HardDriveThreshold,
                                       " mandatory number",
                                       null),
                                       Html.ValidationMessageFor(model => model.HardDriveThreshold), true));

WriteLiteral("\r\n\r\n                <div");

WriteLiteral(" class=\"hyperv allPossibleInstances\"");

WriteLiteral(">\r\n\r\n                    <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

                   Write(HC.Web.Common.Localizer.T(Html, "virtualization-server", "BandwidthManagement"));
                    
WriteLiteral("\r\n                    </h3>\r\n");

WriteLiteral("                    ");

// The "superior" class and data_target, which renders as a data-target attribute, hook this
// checkbox into Servers.ShowHideFields, which the script runs once for each such checkbox and
// again on every change.
Write(SharedHelpers.RenderFormRowCheckBox(Localizer.T(Html, "virtualization-server", "EnableBandwidth"),
                                       Html.CheckBox("BandwidthManagement", Model.BandwidthManagement, new { @class = "superior", data_target = "BandwidthEnabled" }), null, false, "Yes", ""));

WriteLiteral("\r\n                    ");

WriteLiteral("\r\n                    <div");

WriteLiteral(" class=\"dependent-on-BandwidthEnabled\"");

WriteLiteral(">\r\n");

           
                            // The meter list depends on the model Version. Example: Version 2
                            // gives [HC Bandwidth Meter, Hoststools Bandwidth Meter]; any other
                            // value gives only the Hoststools entry, so "thirdparty-metering" is
                            // selected by default and the script shows the Hoststools fields on
                            // load.
                            var bankwidthMeterTools = new List<SelectListItem>();
                            var hcMeter = new SelectListItem
                            {
                                Text = "HC Bandwidth Meter",
                                Value = "hc-metering"
                            };
                            var thirdPartyMeter = new SelectListItem
                            {
                                Text = "Hoststools Bandwidth Meter",
                                Value = "thirdparty-metering"
                            };

                            if (Model.Version == 2)
                            {
                                bankwidthMeterTools.Add(hcMeter);
                            }
                            bankwidthMeterTools.Add(thirdPartyMeter);
                        
// "bankwidthMeterToolsOptions" matches the class the script shows or hides as
// ".bankwidthMeterToolsOptions.help-block" whenever the meter choice flips between third-party and
// HC.
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "BandwidthTools"),
                                                              Html.DropDownListFor(x => x.BandwidthTools, bankwidthMeterTools, new {@class = "form-control mandatory"}), null, false, "", "", "bankwidthMeterToolsOptions", "http://www.hoststools.com", false, "dependent-on-HoststoolsEnabled"));

WriteLiteral("                            <div");

// Shown by the script only while the selected meter is not "thirdparty-metering".
WriteLiteral(" class=\"dependent-on-HCMeterEnabled\"");

WriteLiteral(">\r\n                                <div>\r\n");

WriteLiteral("                                    ");

Write(SharedHelpers.RenderFormRowCheckBox(Localizer.T(Html, "virtualization-server", "EnableBandwidthOnExistingVM"),
                                           Html.CheckBox("EnableBandwidthOnExisting", Model.EnableBandwidthOnExisting, new { @class = "superior", data_target = "EnableBandwidthOnExisting" }), null, false, "Enable", ""));

WriteLiteral("\r\n                                    <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n                                        <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">\r\n                                        </label>\r\n                                        <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n                                            <div>\r\n                                                <span");

WriteLiteral(" class=\"help-text\"");

WriteLiteral(">Check this to enable bandwidth metering on all existing VMs on this server.</span>\r\n                                            </div>\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n");

WriteLiteral("                            <div");

// Shown by the script only while "thirdparty-metering" is selected; holds the parser path, which
// is browsed with files included (SkipFiles false), and the log and report folders, which are
// browsed as folders.
WriteLiteral(" class=\"dependent-on-HoststoolsEnabled\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "BandwidthParserPath"),
                                                       Html.EditorFor(model => model.BandwidthParserPath, "Browse", new
                                                                   {
                                                                       browseModel = new BrowseModel
                                                                       {
                                                                           SelectedValue = @Model.BandwidthParserPath,
                                                                           Ip = selectedIp,
                                                                           ServerType = platform,
                                                                           SkipFiles = false
                                                                       },
                                                                       @class = "mandatory",
                                                                       placeholder = "(e.g. C:\\Program Files\\BwHyperV\\ParserCMD.exe)"
                                                                   }),
                                            Html.ValidationMessageFor(model => model.BandwidthParserPath)));

WriteLiteral("\r\n");

WriteLiteral("                                ");

Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "BandwidthLogFolder"), Html.EditorFor(model => model.BandwidthLogFolder, "Browse", new
                                                                   {
                                                                       browseModel = new BrowseModel
                                                                       {
                                                                           SelectedValue = @Model.BandwidthLogFolder,
                                                                           Ip = selectedIp,
                                                                           ServerType = platform,
                                                                           SkipFiles = true
                                                                       },
                                                                       @class = "mandatory",
                                                                       placeholder = "(e.g. C:\\Program Files\\BwHyperV\\Logs)"
                                                                   }), Html.ValidationMessageFor(model => model.BandwidthLogFolder)));

WriteLiteral("\r\n");

WriteLiteral("                                ");

Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "virtualization-server", "BandwidthReportFolder"), Html.EditorFor(model => model.BandwidthReportFolder, "Browse", new
                                                                   {
                                                                       browseModel = new BrowseModel
                                                                       {
                                                                           SelectedValue = @Model.BandwidthReportFolder,
                                                                           Ip = selectedIp,
                                                                           ServerType = platform,
                                                                           SkipFiles = true
                                                                       },
                                                                       @class = "mandatory",
                                                                       placeholder = "(e.g. C:\\Program Files\\BwHyperV\\Reports)"
                                                                   }), Html.ValidationMessageFor(model => model.BandwidthReportFolder)));

WriteLiteral("\r\n                            </div>\r\n");

WriteLiteral("\r\n                    </div>\r\n\r\n                </div>\r\n            </div>\r\n        </div>\r\n\r\n      \r\n\r\n    </div>\r\n");

WriteLiteral("    <div");

WriteLiteral(" class=\"hr-line-dashed connected_successfully\"");

WriteLiteral("></div>    \r\n");

WriteLiteral("    <div");

WriteLiteral(" class=\"form-group connected_successfully\"");

WriteLiteral(" style=\"display: none\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"col-sm-8 col-sm-offset-4\"");

WriteLiteral(">\r\n            <button");

// Save is the form's only submit button, so a successful submit goes through the AJAX options;
// Servers.RemoveVirtualizationExtraValues runs on click before the submit.
WriteLiteral(" type=\"submit\"");

WriteLiteral(" name=\"btnSave\"");

WriteLiteral(" id=\"btnSave\"");

WriteLiteral(" onclick=\"Servers.RemoveVirtualizationExtraValues();\"");

WriteLiteral(" class=\"btn btn-primary\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-floppy-o\"");

WriteLiteral("></i>&nbsp;&nbsp;");

                   Write(HC.Web.Common.Localizer.T(Html, "add-message", "Save"));
                   
WriteLiteral("</button>\r\n            <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-white\"");

WriteLiteral(" onclick=\"Layout.CloseModelDialog();\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-ban\"");

WriteLiteral("></i>&nbsp;&nbsp;");

                   Write(HC.Web.Common.Localizer.T(Html, "add-message", "Cancel"));
                    
WriteLiteral("</button>\r\n        </div>\r\n    </div>\r\n");

}
// The script's first handlers redirect Enter: while Connect is enabled, Enter clicks it and stops
// submission, and while both buttons are disabled Enter is swallowed. Any input on a
// buttonStateChanger field disables Save and enables Connect. On document ready the meter sections
// are shown for the current BandwidthTools value and changeVersions shows the group for the
// selected provider. VirConnect hides the connected block, stops if the form fails validation,
// empties the three comboboxes and shows spinners, then gathers the fields and posts them to the
// connection-check endpoint.
WriteLiteral(@"
<script>

    Layout.ApplyIpMask();
    $('form#VirtualizationServer').on('keyup keypress', function (e) {
        var code = e.keyCode || e.which;
        if (code == 13) {
            var isConnectDisabled = $(""form#VirtualizationServer #vir_connect"").is(':disabled');
            var isSaverDisabled = $(""form#VirtualizationServer #btnSave"").is(':disabled');
            if (!isConnectDisabled) {
                $(""form#VirtualizationServer #vir_connect"").trigger(""click"");
                e.preventDefault();
                return false;
            } else {
                if (isSaverDisabled) {
                    e.preventDefault();
                    return false;
                }
            }
        }
    });
    $('form#VirtualizationServer .buttonStateChanger').on('input', function (e) {
        $(""form#VirtualizationServer #btnSave"").attr('disabled', 'disabled');
        $(""form#VirtualizationServer #vir_connect"").removeAttr('disabled');
    });
    $('form#VirtualizationServer .failoverButtonStateChanger').on('input', function (e) {
        $(""form#VirtualizationServer #failover_connect"").removeAttr('disabled');
    });
    $(document).ready(function () {
        if ($(""#BandwidthTools"").val() == ""thirdparty-metering"") {
            $("".bankwidthMeterToolsOptions.help-block"").show();
            $("".dependent-on-HoststoolsEnabled"").show();
            $("".dependent-on-HCMeterEnabled"").hide();
        } else {
            $("".bankwidthMeterToolsOptions.help-block"").hide();
            $("".dependent-on-HoststoolsEnabled"").hide();
            $("".dependent-on-HCMeterEnabled"").show();
        }
        changeVersions();
    });
    function FailoverConnect() {
        //var $validator = $(""form#VirtualizationServer"").validate();
        //if (!$validator.form())
        //    return false;

        $(""form#VirtualizationServer #failover_connect"").addClass(""spinnerbg"");
        var clusterIp = $('form#VirtualizationServer #FailoverIp').val();
        var adminUser = $('form#VirtualizationServer #FailoverUser').val();
        var password = $('form#VirtualizationServer #FailoverPassword').val();
        var isConnected = """";
        var errorCode = """";
        var url = Common.MakeUrl(""VirtualizationServer/CheckFailoverConnection"");
        $.getJSON(url, {
            cluserterIp: clusterIp,
            adminUser: adminUser,
            password: password
        }, function (data) {
            isConnected = data.isConnected;
            errorCode = data.ErrorCode;
            if (isConnected != null && isConnected != """" && isConnected == ""true"") {
                $(""form#VirtualizationServer #failover_connect"").attr('disabled', 'disabled');
            }
            $.get(""/ServerRoles/RenderResultMessage?success="" + isConnected + ""&errorCode="" + errorCode + ""&closeDialog=false&hideMsg=true"", function () { });
            $(""form#VirtualizationServer #failover_connect"").removeClass(""spinnerbg"");
        });
    }
    function VirConnect() {
        $('form#VirtualizationServer .connected_successfully').hide();
        var $validator = $(""form#VirtualizationServer"").validate();
        if (!$validator.form())
            return false;

        $(""form#VirtualizationServer #vir_connect"").addClass(""spinnerbg"");
        $('form#VirtualizationServer #ExternalNetworkName').empty();
        $('form#VirtualizationServer #InternalNetworkName').empty();
        $('form#VirtualizationServer #DataStoreName').empty();
        $(""form#VirtualizationServer #ExternalNetworkName"").addClass(""spinnerbg"");
        $(""form#VirtualizationServer #InternalNetworkName"").addClass(""spinnerbg"");
        $(""form#VirtualizationServer #DataStoreName"").addClass(""spinnerbg"");

        var virtualizationServerName = $('form#VirtualizationServer #ServerName').val();
        var vmServerType = $('form#VirtualizationServer #SelectedVirtualizationServerType').val();
        var version = 2;
        if (vmServerType === ""vmware"") {
            version = $('form#VirtualizationServer #VmWareVersion').val();
        } else {
            version = $('form#VirtualizationServer #HyperVVersion').val();
        }
        var userName = $('form#VirtualizationServer #AdministratorLogin').val();
        var userPassword = $('form#VirtualizationServer #AdministratorPassword').val();
        var serverApiUrl = $('form#VirtualizationServer #ServerApiUrl').val();
        var isConnected = """";
        var errorCode = """";
        var url = Common.MakeUrl(""VirtualizationServer/CheckVirtualizationServerConnection"");

        $.post(url, {
            serverIp: '");
// The server IP is written into a single-quoted JavaScript literal as the serverIp request value.
Write(selectedIp);

// In the callback, success requires isConnected to be exactly the string "true". On success it
// hides the status popup, shows the connected sections, enables Save and disables Connect, then
// fires two independent posts with the same body for data stores and network switches. On failure
// it asks RenderResultMessage to show the error code and removes the spinners.
WriteLiteral(@"',
            virtualizationServerName: virtualizationServerName,
            vmServerType: vmServerType,
            version: version,
            userName: userName,
            userPassword: userPassword,
            serverApiUrl: serverApiUrl
        }, function (data) {
            isConnected = data.isConnected;
            errorCode = data.ErrorCode;
            if (isConnected != null && isConnected != """" && isConnected == ""true"") {
                Layout.HidePopupStatusMsg();
                $('form#VirtualizationServer .connected_successfully').show();
                $(""form#VirtualizationServer #btnSave"").removeAttr('disabled');
                $(""form#VirtualizationServer #vir_connect"").attr('disabled', 'disabled');

                var dataStores = Common.MakeUrl(""VirtualizationServer/GetDataStores"");
                $.post(dataStores, {
                    serverIp: '");
// The same server IP is resent for the data-store lookup.
Write(selectedIp);

// Each returned data store becomes an option whose value and text are both its DisplayName; the
// option is marked selected when its name equals the saved DataStoreName.
WriteLiteral(@"',
                    virtualizationServerName: virtualizationServerName,
                    vmServerType: vmServerType,
                    version: version,
                    userName: userName,
                    userPassword: userPassword,
                    serverApiUrl: serverApiUrl
                }, function (data) {
                    $(data).each(function () {
                        var option = $('<option />');
                        if (""");
// JavaScriptStringEncode escapes quotes and backslashes so the saved name stays inside the
// double-quoted literal, and Html.Raw stops the page from HTML-encoding that escaped text a second
// time.
Write(Html.Raw(System.Web.HttpUtility.JavaScriptStringEncode(Model.DataStoreName)));
WriteLiteral(@""" == this.DisplayName) {
                            option.attr('Selected', 'selected');
                        }

                        option.attr('value', this.DisplayName).text(this.DisplayName);
                        $('form#VirtualizationServer #DataStoreName').append(option);
                    }
                    );
                    $(""form#VirtualizationServer #DataStoreName"").removeClass(""spinnerbg"");
                });

                var virtualSwitchesUrl = Common.MakeUrl(""VirtualizationServer/GetVirtualizationNetworkSwitches"");
                $.post(virtualSwitchesUrl, {
                    serverIp: '");
// The switches request uses the same server IP as the other connection calls.
Write(selectedIp);

// Every returned switch is appended to both network dropdowns, so the external and internal lists
// always offer the same switches; each list compares against its own saved name.
WriteLiteral(@"',
                    virtualizationServerName: virtualizationServerName,
                    vmServerType: vmServerType,
                    version: version,
                    userName: userName,
                    userPassword: userPassword,
                    serverApiUrl: serverApiUrl
                }, function (data) {

                    $(data).each(function () {
                        var option = $('<option />');
                        if (""");
// The saved external network name, encoded for a double-quoted JavaScript literal.
Write(Html.Raw(System.Web.HttpUtility.JavaScriptStringEncode(Model.ExternalNetworkName)));
WriteLiteral(@""" == this.Value) {
                            option.attr('Selected', 'selected');
                        }

                        option.attr('value', this.Value).text(this.DisplayName);
                        $('form#VirtualizationServer #ExternalNetworkName').append(option);
                        var option1 = $('<option />');
                        if (""");
// The saved internal network name, encoded the same way; it is appended even when the internal
// network row is not rendered.
Write(Html.Raw(System.Web.HttpUtility.JavaScriptStringEncode(Model.InternalNetworkName)));
// After a successful vmware connection, BrowseView swaps in the remote archive-folder browser.
// Whatever the result, the Connect spinner is cleared at the end of the callback.
WriteLiteral(@""" == this.Value) {
                            option1.attr('Selected', 'selected');
                        }

                        option1.attr('value', this.Value).text(this.DisplayName);
                        $('form#VirtualizationServer #InternalNetworkName').append(option1);
                    }
                    );
                    $(""form#VirtualizationServer #ExternalNetworkName"").removeClass(""spinnerbg"");
                    $(""form#VirtualizationServer #InternalNetworkName"").removeClass(""spinnerbg"");
                });
              
                if (vmServerType == ""vmware"")
                    BrowseView();
               
            } else {
                $.get(""/ServerRoles/RenderResultMessage?success=false&errorCode="" + errorCode + ""&closeDialog=false&hideMsg=true"", function () { });
                $(""form#VirtualizationServer #DataStoreName"").removeClass(""spinnerbg"");
                $(""form#VirtualizationServer #ExternalNetworkName"").removeClass(""spinnerbg"");
                $(""form#VirtualizationServer #InternalNetworkName"").removeClass(""spinnerbg"");
            }
            $(""form#VirtualizationServer #vir_connect"").removeClass(""spinnerbg"");
        });
    }

    $('form#VirtualizationServer .superior').each(Servers.ShowHideFields);
    $('form#VirtualizationServer .superior').change(Servers.ShowHideFields);
    //Servers.ShowHideVirtualizationServerElements(""");
// The platform value lands inside a JavaScript line comment, so it has no effect on how the script
// runs.
Write(platform);
// Servers.ToggleValuesUponVirtualizationServerType runs once now and again on every provider
// change, which also hides the connected sections so the new provider must be connected before
// saving. unobtrusive.parse registers the form's data-val rules so that validate().form() in
// VirConnect can check them. The bandwidth checkbox and meter dropdown both recompute
// thirdPartyBandwidthTool and toggle the meter sections. ToggleArchivePath runs immediately to
// match the initial checkbox state. BrowseView reads the provider, version and credentials and
// picks its target address.
WriteLiteral(@""");
    Servers.ToggleValuesUponVirtualizationServerType();

    // $('form#VirtualizationServer #SelectedVirtualizationServerType').change(Servers.ToggleValuesUponVirtualizationServerType);
    $('form#VirtualizationServer #SelectedVirtualizationServerType').change(function () {
        Servers.ToggleValuesUponVirtualizationServerType();
        $('form#VirtualizationServer .connected_successfully').hide();
    });

    $.validator.unobtrusive.parse('form#VirtualizationServer');
    $(""#BandwidthManagement"").change(function () {
        if ($(""#BandwidthTools"").val() == ""thirdparty-metering"" && $(""#BandwidthManagement"").is("":checked"")) {
            $(""#thirdPartyBandwidthTool"").val(""true"");
        } else {
            $(""#thirdPartyBandwidthTool"").val(""false"");
        }
        if ($(""#BandwidthTools"").val() == ""thirdparty-metering"") {
            $("".dependent-on-HoststoolsEnabled"").show();
            $("".bankwidthMeterToolsOptions.help-block"").show();
        } else {
            $("".dependent-on-HoststoolsEnabled"").hide();
            $("".bankwidthMeterToolsOptions.help-block"").hide();
            // $(""#dependent-on-HCMeterEnabled"").show();
        }
    });
    $('#SelectedVirtualizationServerType').change(function () {
        changeVersions();
    });

    function changeVersions() {
        if ($('form#VirtualizationServer #SelectedVirtualizationServerType').val() === 'vmware') {
            $('.vmware.allPossibleInstances').show();
            $('.hyperv.allPossibleInstances').hide();

        } else {
            $('.vmware.allPossibleInstances').hide();
            $('.hyperv.allPossibleInstances').show();
        }
    }
    $(""#BandwidthTools"").change(function () {
        if ($(this).val() == ""thirdparty-metering"" && $(""#BandwidthManagement"").is("":checked"")) {
            $(""#thirdPartyBandwidthTool"").val(""true"");
        } else {
            $(""#thirdPartyBandwidthTool"").val(""false"");
        }
        if ($(this).val() == ""thirdparty-metering"") {
            $("".dependent-on-HoststoolsEnabled"").show();
            $("".bankwidthMeterToolsOptions.help-block"").show();
            $("".dependent-on-HCMeterEnabled"").hide();
        } else {
            $("".dependent-on-HoststoolsEnabled"").hide();
            $("".bankwidthMeterToolsOptions.help-block"").hide();
            $("".dependent-on-HCMeterEnabled"").show();
        }
    });

    $(""form#VirtualizationServer #ImageFileDeletion"").change(function () {
        ToggleArchivePath();
    });
  
    function ToggleArchivePath() {
        if ($(""form#VirtualizationServer #ImageFileDeletion"").is("":checked"")) {
                $(""form#VirtualizationServer .divArchiveFolderPath"").show();
            } else {
            $(""form#VirtualizationServer .divArchiveFolderPath"").hide();
        }
    }

    ToggleArchivePath();

    function BrowseView() {

        var virtualizationServerIp = $('form#VirtualizationServer #ServerApiUrl').val();

        var vmServerType = $('form#VirtualizationServer #SelectedVirtualizationServerType').val();
        var version = 2;
        if (vmServerType === ""vmware"") {
            version = $('form#VirtualizationServer #VmWareVersion').val();
        } else {
            version = $('form#VirtualizationServer #HyperVVersion').val();
        }
        var userName = $('form#VirtualizationServer #AdministratorLogin').val();
        var userPassword = $('form#VirtualizationServer #AdministratorPassword').val();
        var virtualizationBrowseUrl = Common.MakeUrl(""ServerRoles/VirtualizationBrowsePartialView"");
        var isRemote = vmServerType != ""vmware"";
        $.post(virtualizationBrowseUrl, {
            ip: isRemote ? '");
// For Hyper-V (any provider other than vmware) the browse request targets the selected server IP;
// for vmware it uses the ServerApiUrl field value.
Write(selectedIp);

WriteLiteral(@"' : virtualizationServerIp,
            serverType: vmServerType,
            selectedValue: """);
// The saved archive folder path becomes the initial selectedValue, passed through the escaping
// helper before it is placed inside a double-quoted JavaScript literal.
Write(HC.Web.Common.Extensions.EscapeBackslashesForJS(@Model.ArchiveFolderPath));

WriteLiteral(@""",
            authUser: userName,
            authPass: userPassword,
            version: version,
            serverId: '");
// serverId is placed in a single-quoted literal; the response's htmlContent then replaces the
// contents of the archive folder block.
Write(serverId);

WriteLiteral(@"'
        }, function (data) {
            var html = data.htmlContent;
            $('.divArchiveFolderPath').html(html);
        });
    }
</script>

");

}

}

}
