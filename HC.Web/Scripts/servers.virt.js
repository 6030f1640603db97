// The virtualization and DNS server role dialogs and the MySQL instance form.
(function () {
    var editRow = null;     // the DNS record row being edited
    var recordLinks = '';   // the edit and delete links of a record row, kept for when the last row is gone

    // A DNS record row's name, type, MX preference (its type cell reads "MX (10)") and data.
    function dnsRecordOf(row) {
        var cells = $(row).children('td');
        var type = /^(\S+)(?: \((.*)\))?$/.exec($.trim(cells.eq(1).text())) || [];
        return { Name: $.trim(cells.eq(0).text()), Type: type[1] || '', Preference: type[2] || '', Data: $.trim(cells.eq(2).text()) };
    }

    // Empties and hides the DNS record fields.
    function closeDnsRecord() {
        editRow = null;
        $('form#DnsServer').find('#dnsRecordName, #dnsRecordData, #MXPreference').val('').removeClass('input-validation-error');
        $('form#DnsServer .divAddDnsRecord').hide();
    }

    $.extend(Servers, {
        // Shows the sections of the selected virtualization server type (hyperv or vmware), hides the other's.
        ToggleValuesUponVirtualizationServerType: function () {
            var type = $('form#VirtualizationServer #SelectedVirtualizationServerType').val();
            $('form#VirtualizationServer .allPossibleInstances').hide().filter('.' + type).show();
        },

        // Before the save: empties the fields of the type that is not selected, so that they are not kept.
        RemoveVirtualizationExtraValues: function () {
            $('form#VirtualizationServer .allPossibleInstances:hidden').find('input[type=text], select').val('');
        },

        // Adds the record in the DNS record fields to the table, or puts it in the row being edited.
        AddDnsRecord: function () {
            var form = $('form#DnsServer');
            var type = form.find('#dnsRecordType').val();
            var fields = form.find('#dnsRecordName, #dnsRecordData' + (type === 'MX' ? ', #MXPreference' : ''));
            fields.removeClass('input-validation-error');
            if (fields.filter(function () { return $.trim($(this).val()) === ''; }).addClass('input-validation-error').length) {
                return;
            }
            var preference = type === 'MX' ? ' (' + $.trim(form.find('#MXPreference').val()) + ')' : '';
            var row = editRow || $('<tr>').appendTo(form.find('tbody.divDnsRecords'));
            row.empty().append(
                $('<td>').text($.trim(form.find('#dnsRecordName').val())),
                $('<td>').text(type + preference),
                $('<td>').text($.trim(form.find('#dnsRecordData').val())),
                $('<td>').html(form.find('tbody.divDnsRecords td:last-child').first().html() || recordLinks));
            closeDnsRecord();
        },

        // Before the save: posts the table's records as DnsRecords[i].Name, .Type, .Preference and .Data.
        BindDnsRecords: function () {
            var form = $('form#DnsServer');
            form.find('input.dnsRecordField').remove();
            form.find('tbody.divDnsRecords tr').each(function (i) {
                $.each(dnsRecordOf(this), function (field, value) {
                    $('<input type="hidden" class="dnsRecordField">').attr('name', 'DnsRecords[' + i + '].' + field).val(value).appendTo(form);
                });
            });
        }
    });

    $(document).on('click', 'form#DnsServer #AddDnsRecordLink', function () {
        closeDnsRecord();
        $('form#DnsServer #dnsRecordType').val('A').change();
        $('form#DnsServer .divAddDnsRecord').show();
    });

    $(document).on('change', 'form#DnsServer #dnsRecordType', function () {
        $('form#DnsServer .divMXPreference').toggle($(this).val() === 'MX');
    });

    $(document).on('click', 'form#DnsServer tbody.divDnsRecords .editLink', function (e) {
        e.preventDefault();
        var form = $('form#DnsServer');
        var record = dnsRecordOf($(this).closest('tr'));
        closeDnsRecord();
        editRow = $(this).closest('tr');
        form.find('#dnsRecordType').val(record.Type).change();
        form.find('#dnsRecordName').val(record.Name);
        form.find('#dnsRecordData').val(record.Data);
        form.find('#MXPreference').val(record.Preference);
        form.find('.divAddDnsRecord').show();
    });

    $(document).on('click', 'form#DnsServer tbody.divDnsRecords .deleteLink', function (e) {
        e.preventDefault();
        var row = $(this).closest('tr');
        recordLinks = $(this).closest('td').html();
        if (editRow && editRow.is(row)) {
            closeDnsRecord();
        }
        row.remove();
    });

    $(document).on('click', 'form#MySqlServerInstance #AddMySQLServerInstance', function () {
        $(this).closest('form').submit();
    });
})();
