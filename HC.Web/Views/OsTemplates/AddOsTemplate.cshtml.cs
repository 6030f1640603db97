/*
 * Renders the add-or-update form for a virtual machine OS template as an AJAX-posted dialog
 * fragment, followed by the script that drives it. Execute first sets the model's title and
 * breadcrumb list and builds the fixed choice lists, then writes the form. The server, provider
 * and base OS selects are written with no options, and the script ends by calling
 * OsTemplates.GetVmServers with the saved server, repository and provider ids. On save, SetValues
 * copies attributes of the selected server option into hidden fields and resets fields in hidden
 * rows. It then either posts an Azure JSON payload itself or lets the AJAX form post normally, so
 * element ids here are a contract with that script.
 */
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
    
    #line 1 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
    
    #line default
    #line hidden
    using HC.Web;
    using HC.Web.Common;
    using HC.Web.Common.Helpers;
    
    #line 6 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
    using HC.Web.Models;
    using HC.Web.Models.Shared;

    /// <summary>
    /// Typed view page over VmOsTemplateModel. The whole form is written in a single Execute pass,
    /// so every Model value in the markup and in the script literals is the one present at render
    /// time; after that the browser-side script reads and changes the fields.
    /// </summary>
    public class _Page_Views_OsTemplates_AddOsTemplate_cshtml : System.Web.Mvc.WebViewPage<HC.Web.Models.Virtualization.VmOsTemplateModel>
    {
        public _Page_Views_OsTemplates_AddOsTemplate_cshtml()
        {
        }
        /// <summary>
        /// An explicit cast of the running HTTP application to global_asax, so it throws
        /// InvalidCastException if that object is of any other type.
        /// </summary>
        protected global_asax ApplicationInstance
        {
            get
            {
                return (global_asax)Context.ApplicationInstance;
            }
        }
        /// <summary>
        /// Writes the page in order: model setup and choice lists, then the form markup, then the
        /// script. Title and BredCrums are assigned on Model rather than written here.
        /// </summary>
        public override void Execute()
        {
            
            #line 4 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
            // Any OsTemplateId above zero gets the update title. Zero and negative ids both get
            // the add title.
            Model.Title = Model.OsTemplateId > 0 ? Localizer.T(Html,"add-ostemplate","Quick-Link1-UpdateOsTemplate") : Localizer.T(Html,"add-ostemplate","Quick-Link1-OsTemplate");

            
            #line default
            #line hidden
            
            #line 6 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
             
            // Two entries: the template list label, then the same add/update label as Title,
            // picked by the same OsTemplateId > 0 test. If one test changes without the other,
            // title and breadcrumb disagree; for example, id 0 would read add in one and update in
            // the other.
            Model.BredCrums = new List<string>()
                {
                    Localizer.T(Html,"add-ostemplate","Quick-Link1-OsTemplates"),
                    Model.OsTemplateId > 0 ? Localizer.T(Html,"add-ostemplate","Quick-Link1-UpdateOsTemplate") : Localizer.T(Html,"add-ostemplate","Quick-Link1-OsTemplate")
                    
                };
            
            #line default
            #line hidden
            
            #line 9 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
             
            // Options for Ajax.BeginForm below: a POST that toggles Layout.Loading around the
            // request. They apply only when SetValues returns true; the Azure path runs its own
            // $.ajax and toggles the same loader by hand.
            var ajaxOptions = new AjaxOptions
            {
                HttpMethod = "Post",
                OnBegin = "Layout.Loading(true);",
                OnComplete = "Layout.Loading(false);"
            };

            // True only when ProviderName equals hyperv ignoring case, e.g. HyperV or HYPERV.
            // string.Compare orders a null ProviderName before any string, so null gives a nonzero
            // result and false rather than an exception. The flag is computed once at render and
            // reaches the VhdPath browse editor as BrowseModel.RemoteServer.
            bool remoteServer = 0 == string.Compare(Model.ProviderName, "hyperv", StringComparison.InvariantCultureIgnoreCase);

            // Generation choices 1 and 2, each with identical text and value. SetValues writes 1
            // whenever the GenerationType row is hidden, so a hidden row always posts generation
            // 1, whatever was selected.
            var generationTypes = new List<SelectListItem>
            {
                new SelectListItem
                {
                    Text = "1",
                    Value = "1"
                },
                new SelectListItem
                {
                    Text = "2",
                    Value = "2"
                }
            };

            // BIOS posts an empty string and EFI posts efi. When the FirmwareType row is hidden,
            // SetValues writes the empty string, so BIOS is chosen. The BIOS value must stay empty
            // for that reset to match an option.
            var firmwareTypes = new List<SelectListItem>
            {
                new SelectListItem { Text = "BIOS", Value = "" },
                new SelectListItem { Text = "EFI", Value = "efi" }
            };

            // "Simple" matches a radio value, but "Advanced" does not. Choosing Advanced shows
            // the VmAd and VmExg radios and checks one of them. The posted AdditionalInstallFeature always comes
            // from the radios, never from this list.
            var provType = new List<SelectListItem>
            {
                new SelectListItem { Text = Localizer.T(Html, "add-ostemplate", "StandardInstallation"), Value = "Simple"},
                new SelectListItem { Text = Localizer.T(Html, "add-ostemplate", "AdvancedInstallation"), Value = "Advanced"}
            };

            
            #line default
            #line hidden
// Outer wrapper whose content the Azure save path replaces with the server's HTML response. The
// form and the script below both sit inside it, so they are swapped together.
WriteLiteral("\r\n<div");

WriteLiteral(" id=\"AddOsTemplatetab\"");

WriteLiteral(">\r\n");

            
            #line 72 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
    
            
            #line default
            #line hidden
            
            #line 72 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
     // The id "AddOsTemplate" is what most selectors in the script at the end are scoped to, so
     // changing it breaks validation re-parsing, SetValues and the Azure serializer.
     using (Ajax.BeginForm("AddOsTemplate", "OsTemplates", ajaxOptions, new {@class = "form-horizontal", @id = "AddOsTemplate", name = "AddOsTemplate"}))
    {

        
            
            #line default
            #line hidden
            
            #line 74 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
       // Keeps the stored ResourceComponentPropId under the name SelectedComp. That way it does
       // not post alongside the base OS select further down, which carries the name
       // ResourceComponentPropId and is written with no options.
       Write(Html.Hidden("SelectedComp", Model.ResourceComponentPropId));

            
            #line default
            #line hidden
            
            #line 75 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
       // Starts with the model's RepositoryId. SetValues overwrites it from the selected server
       // option's RepositoryId attribute, but only when that option has no Provider attribute. For
       // options that do have a provider, the rendered value is posted as is.
       Write(Html.HiddenFor(model => model.RepositoryId));

            
            #line default
            #line hidden
            
            #line 76 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
        
            
            #line default
            #line hidden
            
            #line 76 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
         // Add heading for ids of zero or below, update heading otherwise. This is the same split
         // as Title, since both treat only positive ids as existing templates.
         if (Model.OsTemplateId <= 0)
        {
            
            #line default
            #line hidden
            
            #line 78 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
       Write(Localizer.T(Html,"add-ostemplate","AddOSTemplate"));

            
            #line default
            #line hidden
            
            #line 79 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
        }
        else
        {
            
            #line default
            #line hidden
            
            #line 81 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
       Write(Localizer.T(Html,"add-ostemplate","UpdateOSTemplate"));

            
            #line default
            #line hidden
            
            #line 82 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
        }

            
            #line default
            #line hidden
WriteLiteral("    <div>\r\n\r\n");

WriteLiteral("        ");

            
            #line 85 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
       // Posted back unchanged. SaveIaasSettings reads it by id for the Azure payload, while
       // MetaDataActionHanlder gets the same value written in as a literal at render time.
       Write(Html.HiddenFor(model => model.OsTemplateId));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");

            
            #line 86 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
       // Rendered from the model but replaced on every save. SetValues writes in the ServerRoleId
       // attribute of the selected server option before either save path runs.
       Write(Html.HiddenFor(model => model.ServerRoleId));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");

            
            #line 87 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
       // SetValues replaces this with the selected option's Provider attribute, or with an empty
       // string when the option has none. The empty-provider case is also the one that copies
       // RepositoryId.
       Write(Html.HiddenFor(model => model.ProviderName));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");

            
            #line 89 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
       // Template name. TextBoxFor gives it the id DisplayName, which SaveIaasSettings reads for
       // the Azure payload.
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "add-ostemplate", "TemplateName"), Html.TextBoxFor(model => model.DisplayName, new { @class = "form-control  mandatory" }), Html.ValidationMessageFor(model => model.DisplayName), true));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n            <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

            
            #line 92 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
       Write(Localizer.T(Html,"add-ostemplate","TemplateRepository"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n            <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n                <span");

WriteLiteral(" class=\"control-container\"");

WriteLiteral(">\r\n                    <select");

// Its options come from OsTemplates.GetVmServers at the end, under a repository label. The script
// reads the selected option's value and its Provider, ServerRoleId, RoleId, RepositoryId and
// VirtualizationVersion attributes. Options lacking any of these therefore change what gets saved
// or which blocks show.
WriteLiteral(" id=\"ServerId\"");

WriteLiteral(" name=\"ServerId\"");

// A server change re-filters the base OS types through OsTemplates.FilterBaseOsTypesWithProvider,
// which is always passed the literal 0.
WriteLiteral(" onchange=\"OsTemplates.FilterBaseOsTypesWithProvider(0);\"");

WriteLiteral(" class=\"form-control\"");

WriteLiteral("></select>\r\n                </span>\r\n            </div>\r\n        </div>\r\n        <" +
"div");

// Both this provider and cache block and the TemplateSize span below carry the provider_div class,
// so anything that shows or hides by that class acts on both.
WriteLiteral(" class=\"form-group  provider_div\"");

WriteLiteral(">\r\n            <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

            
            #line 99 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
       Write(Localizer.T(Html,"add-ostemplate","VirtualizationServerType"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n            <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n                <span");

WriteLiteral(" class=\"control-container\"");

WriteLiteral(">\r\n                    <select");

WriteLiteral(" id=\"ProviderId\"");

WriteLiteral(" name=\"ProviderId\"");

WriteLiteral(" onchange=\"OsTemplates.ShowHideGenertionType(");

            
            #line 102 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
                                                                                                // The model's ProviderId is written into the handler
                                                                                                // at render time. Every change event therefore
                                                                                                // passes the originally saved provider, e.g.
                                                                                                // ShowHideGenertionType(3) for id 3, not the newly
                                                                                                // selected option.
                                                                                                Write(Model.ProviderId);

            
            #line default
            #line hidden
WriteLiteral(");\"");

WriteLiteral(" class=\"form-control mandatory\"");

WriteLiteral("></select>\r\n                </span>\r\n            </div>\r\n            <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

            
            #line 105 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
       Write(Localizer.T(Html,"add-ostemplate","Cache"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n            <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"checkbox\"");

WriteLiteral(">\r\n                    <label>\r\n");

WriteLiteral("                        ");

            
            #line 108 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
                    // CheckBoxFor writes a checkbox plus a hidden false input with the same name,
                    // so an unchecked box still posts Cache=false on the normal path. Cache is not
                    // part of the Azure JSON payload.
                    Write(Html.CheckBoxFor(model => model.Cache));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                        ");

            
            #line 109 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
                   Write(Localizer.T(Html,"add-ostemplate","Enabled"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                    </label>\r\n                </div>\r\n            </div>\r\n      " +
"  </div>\r\n\r\n        <div");

// Empty container for provider-specific settings. SaveIaasSettings sends every input, select and
// textarea inside it that has an id, as SystemName/Value pairs keyed by that id. Fields placed
// here without an id are left out of the payload.
WriteLiteral(" id=\"azureConfiguration\"");

WriteLiteral(">\r\n\r\n        </div>\r\n\r\n");

WriteLiteral("        ");

            
            #line 119 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
   // Starts with the hidden class name and has no validation message slot. SetValues does not
   // reset IaasRefId when its row is hidden, so a typed value still posts.
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "add-ostemplate", "IaaSRefId"), Html.TextBoxFor(model => model.IaasRefId, new { @class = "form-control  mandatory" }), null, false, hideClassName:"hidden"));

            
            #line default
            #line hidden
WriteLiteral("\r\n        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n            <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

            
            #line 121 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
       Write(Localizer.T(Html,"add-ostemplate","BaseOSType"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n\r\n            <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n                <span");

WriteLiteral(" class=\"control-container\"");

WriteLiteral(">\r\n                    <select");

// Base OS select, written with no options. SaveIaasSettings reads its selected value by id, and
// the normal post binds it by name.
WriteLiteral(" id=\"ResourceComponentPropId\"");

WriteLiteral(" name=\"ResourceComponentPropId\"");

WriteLiteral(" class=\"form-control\"");

WriteLiteral("></select>\r\n                </span>\r\n            </div>\r\n        </div>\r\n");

            
            #line 129 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
   

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("\r\n\r\n");

WriteLiteral("        ");

            
            #line 132 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
// Starts in a hidden row. SetValues decides whether a row is hidden by looking for the hidden
// class on the closest .form-group, so the reset works only while the row wrapper is such an
// element.
Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"add-ostemplate","FirmwareType"), Html.DropDownListFor(x => x.FirmwareType, firmwareTypes, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(x => x.FirmwareType), true, hideClassName:"hidden"));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");

            
            #line 133 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
   // Starts hidden like FirmwareType. While it stays hidden, SetValues posts 1 here.
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"add-ostemplate","GenerationType"), Html.DropDownListFor(x => x.GenerationType, generationTypes, new { @class = "form-control mandatory control-verysmall" }), null, true, hideClassName:"hidden"));

            
            #line default
            #line hidden
WriteLiteral("\r\n        <span");

WriteLiteral(" class=\"provider_div\"");

WriteLiteral(">");

            
            #line 134 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
                                                               // Template size is entered through InputMaskHelper's
                                                               // number box and shares the provider_div class with
                                                               // the provider block above.
                                                               Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"add-ostemplate","TemplateSize"), InputMaskHelper.NumberTextBoxFor(Html, model => model.TemplateSize, @class: "mandatory number", placeholder: null), Html.ValidationMessageFor(model => model.TemplateSize), true));

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n");

WriteLiteral("        ");

            
            #line 135 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
   // AdminName sits outside the tobehidden group, unlike the password, network and disk path rows
   // that follow.
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"add-ostemplate","AdminName"), Html.TextBoxFor(model => model.AdminName, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(model => model.AdminName), false));

            
            #line default
            #line hidden
WriteLiteral("\r\n        <div");

// The tobehidden class groups the password, confirmation, network name and disk path rows.
WriteLiteral(" class=\"tobehidden\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

            
            #line 137 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
       // If this row is hidden at save, SetValues clears the password so an earlier entry is not
       // posted. ConfirmPassword has no such reset.
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"add-ostemplate","AdminPassword"), Html.EditorFor(model => model.OsAdminPassword, new { @class = "mandatory form-control" }), Html.ValidationMessageFor(model => model.OsAdminPassword), true));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("            ");

            
            #line 138 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"add-ostemplate","ConfirmPassword"), Html.EditorFor(model => model.ConfirmPassword, new { @class = "mandatory form-control" }), Html.ValidationMessageFor(model => model.ConfirmPassword), true));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("            ");

            
            #line 139 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"add-ostemplate","PublicNetworkName"), Html.TextBoxFor(model => model.PublicNetworkName, new { @class = "form-control" }), null, false));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("            ");

            
            #line 140 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"add-ostemplate","PrivateNetworkName"), Html.TextBoxFor(model => model.PrivateNetworkName, new { @class = "form-control" }), null, false));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("            ");

            
            #line 141 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
       // VhdPath uses the Browse editor template. BrowseModel starts at the saved path, does not
       // skip files, and takes RemoteServer from the hyperv check. The row starts hidden.
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"add-ostemplate","HardDiskPath"), Html.EditorFor(model => model.VhdPath, "Browse", new { BrowseModel = new BrowseModel{SelectedValue = Model.VhdPath, SkipFiles = false, RemoteServer = remoteServer}, @class = "mandatory" }), null, false, hideClassName:"hidden"));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n\r\n\r\n");

            
            #line 144 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
        

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 145 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
   
            
            #line default
            #line hidden
WriteLiteral("        ");

            
            #line 146 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
   // Named provisioningDropdown, which matches no model property, so its posted value does not
   // bind to the model. Only the radios below carry the choice.
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"add-ostemplate","AdditionalInstallFeature"), Html.DropDownList("provisioningDropdown",provType, new { @class = "form-control mandatory", @id = "provisioningDropdown"}), null, false));

            
            #line default
            #line hidden
WriteLiteral("\r\n        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"col-sm-8 col-sm-offset-4\"");

// Holds the VmAd and VmExg radios. It stays hidden until the script shows it, either for the
// Advanced choice or because VmAd or VmExg was checked at load.
WriteLiteral(" id=\"advancedOptions\"");

WriteLiteral(" style=\"display:none;\"");

WriteLiteral(">\r\n                <div>\r\n                    <label");

WriteLiteral(" class=\"radio-inline hide\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

            
            #line 150 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
                   // This radio sits inside a label with class hide, so it stays out of view. The
                   // script still checks it whenever Simple is chosen, which is how Simple gets
                   // posted. RadioButtonFor checks it on load when AdditionalInstallFeature equals
                   // Simple.
                   Write(Html.RadioButtonFor(x => x.AdditionalInstallFeature, "Simple", new { id = "radioSimple" }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                    </label>\r\n                </div>\r\n                <div>\r\n     " +
"               <label");

WriteLiteral(" class=\"radio-inline\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

            
            #line 154 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
                   // A saved VmAd makes initializeUI pick Advanced and show the group. VmAd is
                   // also the radio checked by default when Advanced is chosen and the value at
                   // load was empty or Simple.
                   Write(Html.RadioButtonFor(x => x.AdditionalInstallFeature, "VmAd", new {id = "radioVmAd"}));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                        ");

            
            #line 155 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
                   Write(Localizer.T(Html,"add-ostemplate","Vmad"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                    </label>\r\n                </div>\r\n                <div>" +
"\r\n                    <label");

WriteLiteral(" class=\"radio-inline\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

            
            #line 159 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
                   // VmExg is never checked by default. It is checked only by the user, or when it
                   // was the checked value at page load and Advanced is chosen again.
                   Write(Html.RadioButtonFor(x => x.AdditionalInstallFeature, "VmExg", new {id = "radioVmExg"}));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                        ");

            
            #line 160 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
                   Write(Localizer.T(Html,"add-ostemplate","Vmexg"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                    </label>\r\n                </div>\r\n            </div>\r\n   " +
"         <div");

WriteLiteral(" class=\"col-sm-8 col-sm-offset-4\"");

WriteLiteral(">\r\n                <span");

WriteLiteral(" class=\"help-block m-b-none \"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

            
            #line 164 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
               Write(Localizer.T(Html,"add-ostemplate","AdditionalFeatureHelp"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                    <a");

WriteLiteral(" href=\"https://portal.example/kb/a3462/how-to-generalize-a-vm-befo" +
"re-creating-an-os-template.aspx\"");

WriteLiteral(" target=\"_blank\"");

WriteLiteral(">");

            
            #line 165 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
                                                                                                                                                                                  Write(Localizer.T(Html,"add-ostemplate","AdditionalFeatureHelp1"));

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n");

WriteLiteral("                    ");

            
            #line 166 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
               Write(Localizer.T(Html,"add-ostemplate","AdditionalFeatureHelp2"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                </span>\r\n            </div>\r\n        </div>\r\n\r\n\r\n\r\n\r\n     " +
"   <div");

// Hidden at first. ShowHideDynamicMemory shows it only when the selected server option's
// VirtualizationVersion attribute loosely equals 2, so the string 2 matches.
WriteLiteral(" id=\"DynamicMemory\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

            
            #line 176 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
       // Html.CheckBox also writes the hidden false companion, so an unchecked state posts. Each
       // click shows or hides DynamicSettings, which starts hidden whatever IsDynamicMemoryEnabled
       // holds.
       Write(SharedHelpers.RenderFormRowCheckBox(Localizer.T(Html, "add-ostemplate", "EnableDynamicMemory"), Html.CheckBox("IsDynamicMemoryEnabled", Model.IsDynamicMemoryEnabled, new {}), null, false, "Yes"));

            
            #line default
            #line hidden
WriteLiteral("\r\n            <div");

WriteLiteral(" id=\"DynamicSettings\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

            
            #line 178 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
           // When the stored StartUpRam is zero or below, 512 is passed as the box's Value
           // attribute. For example, 0 gives 512 and 1024 gives 1024.
           Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"add-ostemplate","StartUpRAM"), Html.TextBoxFor(model => model.StartUpRam, new { @class = "form-control mandatory number-only", style = "width: 100px;",
                                                                                                                  Value = Model.StartUpRam > 0 ? Model.StartUpRam.ToString() : "512" }), Html.ValidationMessageFor(model => model.StartUpRam), true));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                ");

            
            #line 179 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
           // MinimumRam gets the same 512 default on its own. When both stored values are zero,
           // start-up and minimum both show 512.
           Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"add-ostemplate","MinimumRAM"), Html.TextBoxFor(model => model.MinimumRam, new { @class = "form-control mandatory number-only", style = "width: 100px;",
                                                                                                                  Value = Model.MinimumRam > 0 ? Model.MinimumRam.ToString() : "512" }), Html.ValidationMessageFor(model => model.MinimumRam), true));

            
            #line default
            #line hidden
WriteLiteral("\r\n            </div>\r\n        </div>\r\n        <div");

WriteLiteral(" id=\"PublicVLan\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

            
            #line 183 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
       // The public VLAN block starts hidden, and clicking this checkbox shows or hides
       // PublicVLanSettings.
       Write(SharedHelpers.RenderFormRowCheckBox(Localizer.T(Html, "add-ostemplate", "EnablePublicVLan"), Html.CheckBox("PublicVlanEnabled", Model.PublicVlanEnabled, new { }), null, false, "Yes"));

            
            #line default
            #line hidden
WriteLiteral("\r\n            <div");

WriteLiteral(" id=\"PublicVLanSettings\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

            
            #line 185 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
           // Shows 0 when the stored id is not above zero, so negative ids also display as 0.
           Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"add-ostemplate","PublicVlanId"), Html.TextBoxFor(model => model.PublicVlanId, new { @class = "form-control mandatory ", style = "width: 100px;",
                                                                                                                  Value = Model.PublicVlanId > 0 ? Model.PublicVlanId.ToString() : "0" }), Html.ValidationMessageFor(model => model.PublicVlanId), true));

            
            #line default
            #line hidden
WriteLiteral("\r\n            </div>\r\n        </div>\r\n        <div");

WriteLiteral(" id=\"PrivateVLan\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

            
            #line 189 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
       // Same pattern as the public VLAN block: hidden at first, and the checkbox toggles
       // PrivateVLanSettings.
       Write(SharedHelpers.RenderFormRowCheckBox(Localizer.T(Html, "add-ostemplate", "EnablePrivateVLan"), Html.CheckBox("PrivateVlanEnabled", Model.PrivateVlanEnabled, new { }), null, false, "Yes"));

            
            #line default
            #line hidden
WriteLiteral("\r\n            <div");

WriteLiteral(" id=\"PrivateVLanSettings\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

            
            #line 191 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
           // Shows 0 when the stored id is not above zero. SetValues treats this field just like
           // PublicVlanId.
           Write(SharedHelpers.RenderFormRow(Localizer.T(Html,"add-ostemplate","PrivateVlanId"), Html.TextBoxFor(model => model.PrivateVlanId, new { @class = "form-control mandatory ", style = "width: 100px;",
                                                                                                                  Value = Model.PrivateVlanId > 0 ? Model.PrivateVlanId.ToString() : "0" }), Html.ValidationMessageFor(model => model.PrivateVlanId), true));

            
            #line default
            #line hidden
WriteLiteral("\r\n            </div>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"hr-line-dashed\"");

WriteLiteral("></div>\r\n        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"col-sm-8 col-sm-offset-4\"");

WriteLiteral(">\r\n                <button");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" name=\"btnAddOsTemplate\"");

WriteLiteral(" id=\"btnAddOsTemplate\"");

// Save starts disabled, and nothing in this view's script removes the disabled attribute.
WriteLiteral(" disabled=\"disabled\"");

WriteLiteral(" class=\"btn btn-primary\"");

// The return value of SetValues decides the submit. On the Azure path it is false, which cancels
// the form submit because the JSON post is already sent. Otherwise it is true, and the AJAX form
// posts with ajaxOptions.
WriteLiteral(" onclick=\"return SetValues(this);\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-floppy-o\"");

WriteLiteral("></i>&nbsp;&nbsp;");

            
            #line 198 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
                                                                                                                                  Write(Localizer.T(Html,"add-message","Save"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n                <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-white\"");

// Type button, so it never submits; it only calls Layout.CloseModelDialog.
WriteLiteral(" onclick=\"Layout.CloseModelDialog();\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-ban\"");

WriteLiteral("></i>&nbsp;&nbsp;");

            
            #line 199 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
                                                                                                                                         Write(Localizer.T(Html,"add-message","Cancel"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n            </div>\r\n        </div>\r\n    </div>\r\n");

            
            #line 203 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
    }

            
            #line default
            #line hidden
// The script sits after the form but inside AddOsTemplatetab, so an Azure save that replaces that
// element's content also replaces this script with whatever the response carries.
WriteLiteral("\r\n        <script");

WriteLiteral(" type=\"text/javascript\"");

// currentValue is captured once at document ready and never updated. Going Advanced, Simple,
// Advanced therefore restores the radio checked at load, not the user's last pick. For any saved
// value other than empty, Simple, VmAd or VmExg, initializeUI leaves the dropdown and the panel as
// rendered.
WriteLiteral(">\r\n            $(document).ready(function () {\n                const dropdown = $" +
"(\'#provisioningDropdown\');\n                const advancedOptions = $(\'#advanced" +
"Options\');\n                const radios = $(\'input[name=\"AdditionalInstallFeatur" +
"e\"]\');\n                const currentValue = $(\'input[name=\"AdditionalInstallFeat" +
"ure\"]:checked\').val();\n                function initializeUI() {\n\n                   " +
" if (!currentValue || currentValue === \'Simple\') {\n                        dropdow" +
"n.val(\'Simple\');\n                        advancedOptions.hide();\n                       " +
" $(\'input[name=\"AdditionalInstallFeature\"][value=\"Simple\"]\').prop(\'checked\', tru" +
"e);\n                    } else if (currentValue === \'VmAd\' || currentValue === \'Vm" +
"Exg\') {\n\n                        dropdown.val(\'Advanced\');\n                        advanc" +
"edOptions.show();\n                    }\n                }\n                dropdown.chan" +
"ge(function () {\n                    const selectedValue = $(this).val();\n\n        " +
"            if (selectedValue === \'Simple\') {\n                        advancedOptio" +
"ns.hide();\n                        radios.prop(\'checked\', false); \n                 " +
"       $(\'input[name=\"AdditionalInstallFeature\"][value=\"Simple\"]\').prop(\'checked\', tru" +
"e);\n                    } else {\n                        console.log(selectedValue);\n     " +
"                   advancedOptions.show();\n                        if (!currentValue " +
"|| currentValue === \'Simple\') {\n                            $(\'input[name=\"Additiona" +
"lInstallFeature\"][value=\"VmAd\"]\').prop(\'checked\', true);");

// When VmExg was checked at load, returning to Advanced re-checks it by building the selector from
// currentValue.
WriteLiteral("\r\n                        }\n                        else {\n                            $(\'input[name=\"AdditionalInstallFeature\"][value=\"\' + currentValue + \'\"]\').prop(\'checked\', true);");

// initializeUI runs after both handlers are bound. It sets the dropdown with val, which does not
// fire change, so the dropdown handler does not run on load.
WriteLiteral("\r\n                        }\n\n                    }\n                });\n                radios.change(function () {\n                    const selectedValue = $(this).val();\n                    if (selectedValue === \'VmAd\' || selectedValue === \'VmExg\') {\n                        $(\'input[name=\"AdditionalInstallFeature\"][value=\"\' + selectedValue + \'\"]\').prop(\'checked\', true);\n                    }\n                });\n                initializeUI();\n            });\r\n\r\n\r\n\r\n            OsTempla" +
"tes.GetVmServers(");

            
            #line 272 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
                        // GetVmServers receives the saved ServerId, RepositoryId and ProviderId as
                        // literals written at render time.
                        Write(Model.ServerId);

            
            #line default
            #line hidden
WriteLiteral(",");

            
            #line 272 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
                                  Write(Model.RepositoryId);

            
            #line default
            #line hidden
WriteLiteral(", ");

            
            #line 272 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
                                                        // SaveIaasSettings acts only when the selected
                                                        // option's Provider attribute upper-cases to AZURE,
                                                        // posting JSON and returning false; any other
                                                        // provider, or none, returns true. Its payload
                                                        // carries only the config pairs, ServerId,
                                                        // OsTemplateId, ServerRoleId, DisplayName,
                                                        // ResourceComponentPropId and ProviderName, so
                                                        // fields such as TemplateSize, passwords or VLAN ids
                                                        // are not sent on that path.
                                                        Write(Model.ProviderId);

            
            #line default
            #line hidden
// The form arrives by AJAX, so cached validator data is removed before re-parsing. Without that
// step, unobtrusive parse keeps the old validator and skips the new fields. In SaveIaasSettings
// the 'text json' converter set to true makes jQuery return the raw response text instead of
// parsing JSON, so the returned HTML can be put in place of AddOsTemplatetab. SetValues normalizes
// hidden fields before either save path runs. Its order matters: role, generation, firmware,
// password, repository and provider are written before SaveIaasSettings reads them, and the VLAN
// ids are zeroed whenever their block is hidden or their box is unchecked.
WriteLiteral(");\r\n\r\n            var form = $(\"#AddOsTemplate\");\r\n            form.removeData(\'v" +
"alidator\');\r\n            form.removeData(\'unobtrusiveValidation\');\r\n            $.v" +
"alidator.unobtrusive.parse(form);\r\n\r\n            function SaveIaasSettings(sender) " +
"{\r\n                var providerName = $(\'#AddOsTemplate select#ServerId option:se" +
"lected\').attr(\'Provider\');\r\n                if (providerName && providerName.toU" +
"pperCase() == \"AZURE\") {\r\n                    var serverID = $(\'#AddOsTemplate sele" +
"ct#ServerId option:selected\').val();\r\n                    var displayName = $(\'#A" +
"ddOsTemplate #DisplayName\').val();\r\n                    var resCompPropId = $(\'#Add" +
"OsTemplate select#ResourceComponentPropId option:selected\').val();\r\n               " +
"     var serverRoleId = $(\'#AddOsTemplate select#ServerId option:selected\').attr(" +
"\'ServerRoleId\');\r\n                    var osTemplateId = $(\'#AddOsTemplate #OsTemplat" +
"eId\').val();\r\n                    var data = new Array();\r\n                    va" +
"r configData = {};\r\n                    $(\"#azureConfiguration\"" +
").find(\'input[id], select[id], textarea[id]\').each(function () {\r\n                        " +
"data.push({ SystemName: $(this).attr(\"id\"), Value: $(this).val() });\r\n         " +
"           });\r\n\r\n                    configData[\"IaasOSTempConfig.Data\"] = data;\r\n " +
"                   configData[\"ServerId\"] = serverID;\r\n                    confi" +
"gData[\"OsTemplateId\"] = osTemplateId;\r\n                    configData[\"ServerRoleI" +
"d\"] = serverRoleId;\r\n                    configData[\"DisplayName\"] = displayName;\r\n   " +
"                 configData[\"ResourceComponentPropId\"] = resCompPropId;\r\n          " +
"          configData[\"ProviderName\"] = providerName;\r\n                    Layout.Lo" +
"ading(true);\r\n                    $.ajax({\r\n                        url: Common.Ma" +
"keUrl(\"OsTemplates/AddOsTemplate\"),\r\n                        type: \"POST\",\r\n       " +
"                 contentType: \'application/json;\',\r\n                        conve" +
"rters: {\r\n                            \'text json\': true // this is important if u " +
"want to send json an receive html\r\n                        },\r\n                  " +
"      data: JSON.stringify(configData),\r\n\r\n                        success: functio" +
"n (data, textStatus, request) {\r\n                            $(\"#AddOsTemplatetab\").c" +
"Html(data, request);\r\n                        },\r\n                        complete:" +
" function (data) {\r\n                            Layout.Loading(false);\r\n\r\n          " +
"              },\r\n                    });\r\n                    return false;\r\n    " +
"            }\r\n                return true;\r\n            }\r\n\r\n            function Se" +
"tValues(sender) {\r\n                var serverRoleId = $(\'#AddOsTemplate select#Serv" +
"erId option:selected\').attr(\'ServerRoleId\');\r\n                $(\"#AddOsTemplate #Se" +
"rverRoleId\").val(serverRoleId);\r\n\r\n               " +
" if (($(\"form#AddOsTemplate #GenerationType\").closest(\'.form-group\').hasClass(\"" +
"hidden\"))) {\r\n                    $(\"form#AddOsTemplate #GenerationType\").val(\"1\");" +
"\r\n                }\r\n\r\n                if (($(\"form#AddOsTemplate #FirmwareType\"" +
").closest(\'.form-group\').hasClass(\"hidden\"))) {\r\n                    $(\"form#Add" +
"OsTemplate #FirmwareType\").val(\"\");\r\n                }\r\n\r\n               " +
" if (($(\"form#AddOsTemplate #OsAdminPassword\").closest(\'.form-group\').hasClass(" +
"\"hidden\"))) {\r\n                    $(\"form#AddOsTemplate #OsAdminPassword\").val(\"\"" +
");\r\n                }\r\n\r\n                var providerName = $(\'#AddOsTemplate select" +
"#ServerId option:selected\').attr(\'Provider\');\r\n                if (!providerName)" +
" {\r\n                    providerName = \"\";\r\n                    var repoId = $(\'#" +
"AddOsTemplate select#ServerId option:selected\').attr(\'RepositoryId\');\r\n               " +
"     $(\"form#AddOsTemplate #RepositoryId\").val(repoId);\r\n                }\r\n\r\n      " +
"          $(\"form#AddOsTemplate #ProviderName\").val(providerName);\r\n\r\n             " +
"   if ($(\"form#AddOsTemplate #PublicVLan\").is(\':hidden\')) {\r\n                    $(" +
"\"form#AddOsTemplate #PublicVlanId\").val(\"0\");\r\n                }\r\n                el" +
"se if (!$(\"form#AddOsTemplate #PublicVlanEnabled\").is(\":checked\"))\r\n               " +
"     $(\"form#AddOsTemplate #PublicVlanId\").val(\"0\");\r\n\r\n                if ($(\"fo" +
"rm#AddOsTemplate #PrivateVLan\").is(\':hidden\')) {\r\n                    $(\"form#Ad" +
"dOsTemplate #PrivateVlanId\").val(\"0\");\r\n                }\r\n                else if" +
" (!$(\"form#AddOsTemplate #PrivateVlanEnabled\").is(\":checked\"))\r\n                   " +
" $(\"form#AddOsTemplate #PrivateVlanId\").val(\"0\");\r\n\r\n                return SaveIa" +
"asSettings(sender);\r\n            }\r\n\r\n            function MetaDataActionHanlder(s" +
"ender) {\r\n                try {\r\n                    $(sender).addClass(\"spinnerb" +
"g\");\r\n                    Layout.HidePopupStatusMsg();\r\n                    var u" +
"rl = \"");

            
            #line 355 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
                    // The metadata URL is built in the browser from the selected server option's
                    // Provider and RoleId attributes and its value. The role here comes from
                    // RoleId, while SetValues and SaveIaasSettings read ServerRoleId.
                    Write(Url.Action("OSTemplateConfigMetaData", "Iaas"));

            
            #line default
            #line hidden
WriteLiteral("?provider=\" + $(\'#AddOsTemplate select#ServerId option:selected\').attr(\'Provider" +
"\') + \"&roleId=\" + $(\'#AddOsTemplate select#ServerId option:selected\').attr(\'Role" +
"Id\') + \"&serverId=\" + $(\'#AddOsTemplate select#ServerId option:selected\').val();\r\n" +
"\r\n                    if (");

            
            #line 357 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
                   // Model.OsTemplateId is written as a literal, so the browser sees a constant
                   // test such as if (7 > 0). For a new template with id 0, the osTemplateId
                   // parameter is left off.
                   Write(Model.OsTemplateId);

            
            #line default
            #line hidden
WriteLiteral(" > 0) {\r\n                        url += \"&osTemplateId=\" + ");

            
            #line 358 "..\..\Areas\AzureTenants\Views\OsTemplates\AddOsTemplate.cshtml"
                                                Write(Model.OsTemplateId);

            
            #line default
            #line hidden
// MetaDataActionHanlder reads data-action as StepName and data-fields as a comma list of element
// ids. For example, Region,Size becomes two SystemName/Value pairs read from #Region and #Size.
// The response HTML replaces every sibling after the sender's .form-group, so later steps are
// rebuilt while earlier ones stay. The spinner class is removed on success or when a synchronous
// error is caught.
WriteLiteral(";\r\n                    }\r\n\r\n                    var action = $(sender).data(\"" +
"action\");\r\n                    var fields = $(sender).data(\"fields\");\r\n           " +
"         var configData = {};\r\n                    configData[\"StepName\"] = action;" +
"\r\n                    var data = new Array();\r\n                    var arrayfiel" +
"ds = fields.split(\",\");\r\n                    for (i = 0; i < arrayfields.length; i++" +
") {\r\n                        data.push({ SystemName: arrayfields[i], Value: $(\"#\" " +
"+ arrayfields[i], \"\").val() });\r\n                    }\r\n                    config" +
"Data[\"Data\"] = data;\r\n                    $.post(url, configData, function(data) {" +
"\r\n                        var $group = $(sender).closest(\".form-group\");\r\n          " +
"              $group.nextAll().remove();\r\n                        $(data).insertAfte" +
"r($group);\r\n\r\n                        $(sender).removeClass(\"spinnerbg\");\r\n            " +
"        });\r\n                } catch (e) {\r\n                    $(sender).removeCla" +
"ss(\"spinnerbg\");\r\n                }\r\n            }\r\n\r\n            function ShowHideD" +
"ynamicMemory() {\r\n                if ($(\'select#ServerId option:selected\', \'#AddOs" +
"Template\').attr(\'VirtualizationVersion\') == 2) {\r\n                    $(\'#DynamicM" +
"emory\').show();\r\n                } else {\r\n                    $(\'#DynamicMemory\').h" +
"ide();\r\n                }\r\n                //ShowDynamicMemorySettings();\r\n         " +
"   }\r\n             \r\n            $(\'#AddOsTemplate #IsDynamicMemoryEnabled[type=ch" +
"eckbox]\').click(function (e) {\r\n                if ($(this).is(\":checked\")) {\r\n   " +
"                 $(\'#DynamicSettings\').show();\r\n                } else {\r\n            " +
"        $(\'#DynamicSettings\').hide();\r\n                }\r\n            });\r\n\r\n      " +
"      $(\'#AddOsTemplate #PublicVlanEnabled[type=checkbox]\').click(function (e) " +
"{\r\n                if ($(this).is(\":checked\")) {\r\n                    $(\'#PublicVLa" +
"nSettings\').show();\r\n                } else {\r\n                    $(\'#PublicVLan" +
"Settings\').hide();\r\n                }\r\n            });\r\n\r\n            $(\'#AddOsTempl" +
"ate #PrivateVlanEnabled[type=checkbox]\').click(function (e) {\r\n                if" +
" ($(this).is(\":checked\")) {\r\n                    $(\'#PrivateVLanSettings\').show()" +
";\r\n                } else {\r\n                    $(\'#PrivateVLanSettings\').hide()" +
";\r\n                }\r\n            });\r\n\r\n        </script>\r\n    </div>");

        }
    }
}
#pragma warning restore 1591
