// The Exchange and mail server role dialogs (ExchangeServerRoleSettings, MailServerRoleSettings):
// their blocks shown by server type and platform, and the values stripped before a save.
(function ($) {
    // Copies a .bindingCheckbox's checked state into the hidden field named by its observe attribute
    // (matched without regard to case).
    function bindCheckbox() {
        var name = $(this).attr('observe').toLowerCase(), value = this.checked ? 'true' : 'false';
        $(this.form).find('input[type=hidden]').filter(function () {
            return this.name.toLowerCase() === name;
        }).val(value);
    }

    $(document).on('change', '.bindingCheckbox[observe]', bindCheckbox);

    $.extend(Servers, {
        // Shows the blocks whose class names the selected Exchange version and hides the other versions' blocks;
        // the backup-only blocks follow the "Act as backup server only" radio (this runs on open too).
        ShowHideExchangeServerElements: function () {
            var form = $('form#ExchangeServer'), type = form.find('#SelectedExchangeServerType').val();
            form.find('.exchange2010, .exchange2010ex, .exchange2007').hide();
            if (type) {
                form.find('.' + type).show();
            }
            Servers.ToggleUponBackupServerSelection();
        },

        // Another version needs a new connection check.
        ToggleValuesUponExchangeServerType: function () {
            var form = $('form#ExchangeServer');
            Servers.ShowHideExchangeServerElements();
            form.find('.publicfolderserver').hide();
            form.find('#serverConnection, #adConnection').val('false');
            form.find('#connect, #verify').removeAttr('disabled');
        },

        ToggleUponBackupServerSelection: function () {
            var form = $('form#ExchangeServer'),
                backup = form.find('input[name=ActAsBackupServerOnly]:checked').val() === 'true';
            form.find('.dependent-on-ActingBackupServerOnly').toggle(backup);
            form.find('.dependent-on-ActingBackupServerOnlyReverse').toggle(!backup);
        },

        // Public folders apply to Exchange 2010 only, the export share only when it is enabled.
        RemoveExchangeExtraValues: function () {
            var form = $('form#ExchangeServer');
            if (form.find('#SelectedExchangeServerType').val() !== 'exchange2010') {
                form.find('#PublicFolderServer').empty();
            }
            if (!form.find('#IsSharedNetworkEnabled').is(':checked')) {
                form.find('#SharedNetworkPath, #SharedNetworkPathUser, #SharedNetworkPathPassword').val('');
            }
        },

        // platform: "linux", else Windows.
        ShowHideMailServerElements: function (platform) {
            var form = $('form#MailServer'), linux = (platform || '').toLowerCase() === 'linux';
            form.find('.windowsMailServerOptions').toggle(!linux);
            form.find('.linuxMailServerOptions').toggle(linux);
            Servers.ToggleValuesUponMailServerType();
            Servers.ToggleValuesUponDbType();
        },

        // Each block under a platform's options names the mail server types it belongs to.
        ToggleValuesUponMailServerType: function () {
            var form = $('form#MailServer'), type = form.find('#SelectedMailServerType').val();
            form.find('#ParentDivMail > div > div').each(function () {
                $(this).toggle($(this).hasClass(type));
            });
        },

        ToggleValuesUponDbType: function () {
            var form = $('form#MailServer');
            form.find('.dependent-on-ExternalDatabase').toggle(form.find('input[name=Database]:checked').val() === 'ExternalDB');
        },

        // Blanks the text of the other types' blocks and fills the fields the binding checkboxes feed.
        RemoveExtraValues: function () {
            var form = $('form#MailServer');
            form.find('#ParentDivMail > div > div:hidden').find('input[type=text], input[type=password]').val('');
            form.find('.bindingCheckbox[observe]').each(bindCheckbox);
        }
    });
})(jQuery);
