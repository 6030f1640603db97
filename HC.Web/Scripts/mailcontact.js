// The mail contacts grid's buttons (ListMailContacts). A row holds its contact's DataCols values as
// hidden inputs: ExchangeMailContactId, IsDisabled ("True"/"False"), OrganizationMSOLId.
var MailContact = (function () {
    function value(btn, name) {
        return $(btn).closest('tr').find('input[name="' + name + '"]').val();
    }

    return {
        ShowDashboard: function (btn) {
            window.location.href = Common.MakeUrl('ExchangeMailContact/MailContactDashboard?id=' + encodeURIComponent(value(btn, 'ExchangeMailContactId')));
        },

        // Disables an enabled contact, enables a disabled one; the answer shows its message, then the row is redrawn.
        EnDisableMailContact: function (btn) {
            $.post(Common.MakeUrl('ExchangeMailContact/EnDisableMailContact'),
                { id: value(btn, 'ExchangeMailContactId'), isDisabled: value(btn, 'IsDisabled') !== 'True' })
                .done(function () { Grid.RefreshRow(btn); });
        },

        DeleteMailContact: function (btn) {
            $.post(Common.MakeUrl('ExchangeMailContact/DeleteMailContact'), { id: value(btn, 'ExchangeMailContactId') })
                .done(function () { Grid.Reload(btn); });
        }
    };
})();
