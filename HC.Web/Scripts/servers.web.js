// The web server role dialog (form#WebServer). Its PHP versions are table rows: a row is added or
// edited through the .divAddPhpRecord block beside its table, and BindPhpRecords posts the rows
// as PhpVersions[i]. On Linux each handler (#PHPHandler) has its own block, div#div<handler>.
(function () {
    // A row's cell (by class) and the add block's input that edits it.
    var phpFields = {
        phpversion: 'input.version',
        installpath: 'input[name=PhpInstallPath]',
        fpmpath: 'input[name=PhpFpmConfigFilePath]',
        inipath: 'input[name=PhpIniPath]'
    };

    // The PHP block holding el: the Linux handler's div, else the whole (Windows) form.
    function phpBlock(el) {
        var block = $(el).closest('.phphandler');
        return block.length ? block : $(el).closest('form');
    }

    // Adds the block's row from its add inputs, or replaces the row being edited.
    function addPhpRow(block) {
        var add = block.find('.divAddPhpRecord');
        add.find('input.mandatory').each(function () {
            $(this).toggleClass('input-validation-error', !$.trim(this.value));
        });
        if (add.find('.input-validation-error').length) {
            return;
        }
        var template = block.find('#phpVersionTemplate');
        var row = template.clone().removeAttr('id').removeClass('hidden');
        $.each(phpFields, function (cell, input) {
            row.find('.' + cell).text($.trim(add.find(input).val() || ''));
        });
        row.find('.handlerfastcgi').text(add.find('input:checkbox[name=fastcgienabled]').is(':checked') ? 'Yes' : 'No');
        if (add.data('row')) {
            add.data('row').replaceWith(row);
        } else {
            template.before(row);
        }
        add.removeData('row').hide();
    }

    $.extend(Servers, {
        // Shows the selected handler's block; the other blocks' fields are disabled so that the
        // fields they share by name post the selected handler's values.
        HideShowLinuxPhp: function () {
            var handler = $('form#WebServer #PHPHandler').val();
            $('form#WebServer .phphandler').each(function () {
                var active = this.id === 'div' + handler;
                $(this).toggle(active).find(':input').prop('disabled', !active);
            });
        },

        PopulateCheckboxList: function (url) {
            $.get(url, function (html) {
                $('form#WebServer #divServerIpsCheckboxList').html(html);
            });
        },

        GetFtpServerSites: function () {
            var form = $('form#WebServer');
            $.get(Common.MakeUrl('WebServer/GetFtpServerSites?serverId=' + form.find('#serverId').val()
                + '&roleId=' + form.find('#roleId').val()), function (html) {
                form.find('#IpLessFtpSite').html(html);
            });
        },

        AddPhpVersions: function () {
            addPhpRow($('form#WebServer'));
        },

        AddLinuxPhpVersions: function () {
            addPhpRow($('form#WebServer #div' + $('form#WebServer #PHPHandler').val()));
        },

        // Posts every row of the PHP tables (both Linux handlers' rows are kept); true lets the form submit.
        BindPhpRecords: function () {
            var form = $('form#WebServer');
            form.find('input.php-record').remove();
            form.find('tbody.divPhpRecords tr, tbody.divLinPhpRecords tr').not('#phpVersionTemplate').each(function (i) {
                var row = $(this), handler = (row.closest('.phphandler').attr('id') || '').substring(3);
                var flag = $.trim(row.find('.handlerfastcgi').text()) === 'Yes';
                var item = { Handler: handler, FastCgiEnabled: !handler && flag, SuExec: handler === 'FastCGI' && flag };
                item.Version = $.trim(row.find('.phpversion').text());
                item.InstallPath = $.trim(row.find('.installpath').text());
                item.PhpFpmConfigFilePath = $.trim(row.find('.fpmpath').text());
                item.IniPath = $.trim(row.find('.inipath').text());
                $.each(item, function (name, value) {
                    $('<input type="hidden" class="php-record" />').attr('name', 'PhpVersions[' + i + '].' + name).val(value).appendTo(form);
                });
            });
            return true;
        }
    });

    // Automated SSL: its Let's Encrypt fields show while it is enabled.
    $(document).on('change', 'form#WebServer #AutomatedSslEnabled', function () {
        $('form#WebServer #letsencryptsettings').toggleClass('hidden', !this.checked);
    });

    $(document).on('click', 'form#WebServer #AddPhpVersionsLink', function () {
        phpBlock(this).find('.divAddPhpRecord').removeData('row').show().find('input:text').val('');
    });

    $(document).on('click', 'form#WebServer .editLink', function (e) {
        e.preventDefault();
        var row = $(this).closest('tr'), add = phpBlock(this).find('.divAddPhpRecord');
        $.each(phpFields, function (cell, input) {
            add.find(input).val($.trim(row.find('.' + cell).text()));
        });
        add.find('input:checkbox[name=fastcgienabled]').prop('checked', $.trim(row.find('.handlerfastcgi').text()) === 'Yes');
        add.data('row', row).show();
    });

    $(document).on('click', 'form#WebServer .deleteLink', function (e) {
        e.preventDefault();
        $(this).closest('tr').remove();
    });

    $(document).on('click', 'form#WebServer button.move', function () {
        var row = $(this).closest('tr');
        if ($(this).hasClass('up')) {
            row.prev().before(row);
        } else {
            row.next().not('#phpVersionTemplate').after(row);
        }
    });
})();
