// The Browse and OUBrowse pickers (Views/Shared/EditorTemplates): the button beside a path box lists,
// under it, a folder of the box's machine (its data- settings) from Browse/List, or for an OU box the
// organizational units of the domain controller that its form reaches. A folder opens on a click; a
// file, or the folder listed, is chosen, and its path goes into the box as an edit (input, keyup and
// change: the views' handlers and the validation run).
(function () {
    var settings = ['ip', 'servertype', 'serverid', 'skipfiles', 'remoteserver', 'isvirtualization', 'authuser', 'authpass', 'version'];

    function link(css, icon, text, path) {
        return $('<a href="#">').addClass(css).data('path', path).append($('<i class="fa">').addClass(icon), ' ', document.createTextNode(text));
    }

    // Lists the entries in the folder at path (the roots for ''); a path the machine does not hold lists the roots.
    function list(field, path) {
        var form = field.closest('form');
        var query = { selectedValue: path };
        $.each(settings, function (i, key) {
            query[key] = field.attr('data-' + key);
        });
        if (field.hasClass('oubrowse')) {
            // The Exchange dialog: the first domain controller checked, with the domain administrator's logon;
            // the web dialog: its chosen domain controller.
            query.domainController = form.find('input[name=dc]:checked').val() || form.find('#DomainControllerName').val();
            query.authuser = form.find('#DomainAdministrator').val();
            query.authpass = form.find('#DomainPassword').val();
        } else {
            // A box with no machine of its own browses the form's server (the OS template's selected one).
            query.serverid = query.serverid || form.find('#serverId, #ServerId').val();
        }
        var box = field.closest('.input-group').next('.browse-list');
        $.post(Common.MakeUrl('Browse/List'), query, function (data) {
            if (data.ErrorCode === 'PathNotFound' && path) {
                return list(field, '');
            }
            if (data.ErrorCode) {
                box.hide();
                return $.get(Common.MakeUrl('ServerRoles/RenderResultMessage'), { errorCode: data.ErrorCode, hideMsg: true });
            }
            box.empty().show();
            if (data.Parent !== null) {
                $('<div class="list-group-item active">').text(data.Path)
                    .prepend(link('browse-choose btn btn-xs btn-default pull-right', 'fa-check', box.data('choose'), data.Path)).appendTo(box);
                $('<div class="list-group-item">').append(link('browse-open', 'fa-level-up', '..', data.Parent)).appendTo(box);
            }
            $.each(data.Items, function (i, item) {
                $('<div class="list-group-item">').append(item.IsFolder ? link('browse-open', 'fa-folder', item.Name, item.Path)
                    : link('browse-choose', 'fa-file-o', item.Name, item.Path)).appendTo(box);
            });
        });
    }

    $(document).on('click', '.browse-button', function () {
        var group = $(this).closest('.input-group');
        if (group.next('.browse-list').is(':visible')) {
            group.next('.browse-list').hide();
        } else {
            list(group.find('input'), $.trim(group.find('input').val()));
        }
    });

    $(document).on('click', '.browse-list a', function (e) {
        e.preventDefault();
        var box = $(this).closest('.browse-list');
        var field = box.prev('.input-group').find('input');
        if ($(this).hasClass('browse-open')) {
            list(field, $(this).data('path'));
        } else {
            box.hide();
            field.val($(this).data('path')).trigger('input').trigger('keyup').trigger('change');
        }
    });
})();
