// The Grid partials' script. A grid (div.grid) carries its data-url, sort, order, page, pagesize
// and total; its action answers Grid for page 1, GridRows for a later page and GridColumns for
// refreshRow=true with the row's key as id. Row buttons call Grid.RefreshRow(this) or Grid.Reload(this).
var Grid = (function () {
    // Asks the grid's action with these parameters (sort and page size kept unless given).
    function request(grid, params) {
        return $.ajax({
            url: grid.data('url'),
            cache: false,
            data: $.extend({ page: 1, pageSize: grid.data('pagesize'), sortBy: grid.data('sort'), sortOrder: grid.data('order') }, params)
        });
    }

    // Replaces the grid with its first page.
    function reload(grid, params) {
        request(grid, params).done(function (html) {
            grid.replaceWith(html);
        });
    }

    // A header: sorts by its column, ascending, or descending when it already sorts ascending.
    $(document).on('click', '.grid .grid-sort', function (e) {
        e.preventDefault();
        var grid = $(this).closest('.grid'), sortBy = $(this).data('sort');
        var same = String(grid.data('sort')).toLowerCase() === String(sortBy).toLowerCase();
        reload(grid, { sortBy: sortBy, sortOrder: same && String(grid.data('order')).toUpperCase() !== 'DESC' ? 'DESC' : 'ASC' });
    });

    // The next page's rows, appended.
    $(document).on('click', '.grid .grid-more', function (e) {
        e.preventDefault();
        var grid = $(this).closest('.grid'), more = $(this), page = grid.data('page') + 1;
        request(grid, { page: page }).done(function (html) {
            grid.find('tbody.grid-rows').append(html);
            grid.data('page', page);
            more.toggle(page * grid.data('pagesize') < grid.data('total'));
        });
    });

    return {
        // Reloads the grid that holds this element.
        Reload: function (element) {
            reload($(element).closest('.grid'));
        },

        // Refreshes the row that holds this element.
        RefreshRow: function (element) {
            var row = $(element).closest('tr');
            request(row.closest('.grid'), { refreshRow: true, id: row.attr('data-key') }).done(function (html) {
                row.html(html);
            });
        },

        // Fills each select.async-combobox under root from its data-url (none for "#"): a JSON
        // array of {Value, Text}; selects its data-selvalue.
        LoadComboboxes: function (root) {
            $(root).find('select.async-combobox').each(function () {
                var select = $(this), url = select.attr('data-url');
                if (!url || url === '#') {
                    return;
                }
                $.ajax({ url: url, cache: false, dataType: 'json' }).done(function (items) {
                    select.empty();
                    $.each(items, function (i, item) {
                        select.append($('<option/>').val(item.Value).text(item.Text));
                    });
                    select.val(select.attr('data-selvalue'));
                });
            });
        }
    };
})();

$(function () {
    Grid.LoadComboboxes(document);
});

// A dialog's comboboxes, once the layout has put the dialog into its modal.
$(document).on('show.bs.modal', function (e) {
    Grid.LoadComboboxes(e.target);
});
