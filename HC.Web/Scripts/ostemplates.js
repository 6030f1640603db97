// The OS template dialog (OsTemplates/AddOsTemplate): its server, provider and base OS lists, and the
// rows each provider uses.
var OsTemplates = {
    servers: [],

    // Fills #ServerId with the virtualization servers, each option carrying what the view's script reads
    // (Provider, ServerRoleId, RepositoryId, RoleId, VirtualizationVersion), selects serverId, shows the
    // saved template's settings, and enables saving. repositoryId is the posted one; SetValues sets it.
    GetVmServers: function (serverId, repositoryId, providerId) {
        $.getJSON(Common.MakeUrl("OsTemplates/GetVmServers"), function (servers) {
            var select = $("#AddOsTemplate select#ServerId").empty();
            OsTemplates.servers = servers;
            $.each(servers, function (i, server) {
                $("<option>", { value: server.ServerId, text: server.DisplayName, selected: server.ServerId == serverId })
                    .attr({ Provider: server.Provider, ServerRoleId: server.ServerRoleId, RepositoryId: server.RepositoryId,
                        RoleId: server.RoleId, VirtualizationVersion: server.VirtualizationVersion })
                    .appendTo(select);
            });
            $("#DynamicSettings").toggle($("#IsDynamicMemoryEnabled").is(":checked"));
            $("#PublicVLanSettings").toggle($("#PublicVlanEnabled").is(":checked"));
            $("#PrivateVLanSettings").toggle($("#PrivateVlanEnabled").is(":checked"));
            OsTemplates.FilterBaseOsTypesWithProvider(providerId);
            $("#btnAddOsTemplate").prop("disabled", false);
        });
    },

    // For the selected server: its provider and base OS types (the template's own selected), and its
    // provider's rows; an Azure server gets its image configuration in place of the rows its post leaves out.
    FilterBaseOsTypesWithProvider: function (providerId) {
        var server = OsTemplates.servers[$("#AddOsTemplate select#ServerId").prop("selectedIndex")];
        if (!server) {
            return;
        }
        var azure = server.Provider == "azure";
        $("#AddOsTemplate select#ProviderId").empty()
            .append($("<option>", { value: server.ProviderId, text: server.ProviderName }).attr("ServerType", server.ServerType));
        var baseOsTypes = $("#AddOsTemplate select#ResourceComponentPropId").empty();
        $.each(server.BaseOsTypes, function (i, os) {
            baseOsTypes.append($("<option>", { value: os.Value, text: os.DisplayName, selected: os.Value == $("#SelectedComp").val() }));
        });
        $("#AddOsTemplate .provider_div, #AddOsTemplate .tobehidden").toggleClass("hidden", azure);
        $("#AddOsTemplate").find("#VhdPath, #AdminName, #provisioningDropdown, #advancedOptions").closest(".form-group").toggleClass("hidden", azure);
        $("#PublicVLan, #PrivateVLan").toggle(!azure);
        ShowHideDynamicMemory();
        OsTemplates.ShowHideGenertionType(providerId);
        var configuration = $("#azureConfiguration").empty();
        if (azure) {
            var id = $("#AddOsTemplate #OsTemplateId").val();
            $.post(Common.MakeUrl("Iaas/OSTemplateConfigMetaData") + "?provider=azure&roleId=" + server.RoleId + "&serverId=" + server.ServerId
                + (id > 0 ? "&osTemplateId=" + id : ""), { StepName: "" }, function (html) {
                    configuration.html(html);
                });
        }
    },

    // Hyper-V's templates have a generation and a firmware type. The selected provider decides: the view
    // passes the id it was rendered with.
    ShowHideGenertionType: function (providerId) {
        var hyperv = $("#AddOsTemplate select#ProviderId option:selected").attr("ServerType") == "hyperv";
        $("#AddOsTemplate #GenerationType, #AddOsTemplate #FirmwareType").closest(".form-group").toggleClass("hidden", !hyperv);
    }
};

// Puts an HTML answer in place of the element; a script answer (a refusal's message) has already run.
$.fn.cHtml = function (data, xhr) {
    return /javascript/.test(xhr.getResponseHeader("Content-Type")) ? this : this.replaceWith(data);
};
