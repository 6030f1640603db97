// The layout's script objects: the loading overlay, the modal that holds a dialog, the status popup.
var Layout = {
    Loading: function (show) {
        $('#loading').toggle(!!show);
    },

    CloseModelDialog: function () {
        $('#modalDialog').modal('hide');
    },

    // What the result script runs: the message in the status popup, green or red. closeDialog
    // closes the modal; hideMsg lets the message go by itself after a few seconds.
    ShowStatusMsg: function (success, message, closeDialog, hideMsg) {
        var popup = $('#statusPopup');
        popup.toggleClass('alert-success', !!success).toggleClass('alert-danger', !success);
        popup.find('.status-text').text(message);
        popup.stop(true, true).show();
        clearTimeout(Layout.hideTimer);
        if (hideMsg) {
            Layout.hideTimer = setTimeout(Layout.HidePopupStatusMsg, 5000);
        }
        if (closeDialog) {
            Layout.CloseModelDialog();
        }
    },

    HidePopupStatusMsg: function () {
        $('#statusPopup').fadeOut();
    },

    // Called once a widget's form has been replaced (the form is detached by then): reloads the
    // page's widgets from their data-url.
    RefreshWidget: function () {
        $('.widget[data-url]').each(function () {
            var content = $(this).children('.ibox-content');
            $.ajax({ url: $(this).data('url'), cache: false }).done(function (html) {
                content.html(html);
            });
        });
    },

    // The virtualization dialog calls it on load; no view marks a field for an IP mask.
    ApplyIpMask: function () {
    }
};

var Common = {
    // "Controller/Action[?query]" -> the URL under the application's root.
    MakeUrl: function (path) {
        return document.documentElement.getAttribute('data-root') + path.replace(/^\/+/, '');
    }
};

// A shown field of class mandatory is required: the forms' validation (which skips hidden fields) refuses it
// empty, with its validation message. A select is empty when no option is chosen (the OS template's BIOS is "").
$.validator.addClassRules('mandatory', {
    required: function (element) {
        return !$(element).is('select') || element.selectedIndex < 0;
    }
});

$(function () {
    // A dialog's URL opened in the browser: the layout hosts it in its modal.
    // The AJAX request gets the view alone; .html() runs its inline scripts in global scope.
    $('#dialogHost').each(function () {
        Layout.Loading(true);
        $.ajax({ url: $(this).data('dialog-url'), cache: false }).done(function (html) {
            $('#modalDialog .modal-body').html(html);
            $('#modalDialog').modal('show');
        }).fail(function (xhr) {
            Layout.ShowStatusMsg(false, xhr.status + ' ' + xhr.statusText, false, false);
        }).always(function () {
            Layout.Loading(false);
        });
    });
    $('#modalDialog').on('hidden.bs.modal', function () {
        $(this).find('.modal-body').empty();
    });
});
