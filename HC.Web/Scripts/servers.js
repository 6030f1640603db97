// The servers' dialogs. Area files add their functions with $.extend(Servers, { ... }).
// ShowHideFields and ShowHideFieldsReverse run as .each() and .change() callbacks with this = a
// .superior / .superiorReverse checkbox: they show the .dependent-on-<key> blocks when it is
// checked (Reverse: unchecked). The key is its observe, data-hidden or data-target, else its id.
var Servers = (function () {
    function toggleDependents(checkbox, show) {
        var box = $(checkbox);
        var key = box.attr('observe') || box.attr('data-hidden') || box.attr('data-target') || checkbox.id;
        $('.dependent-on-' + key).toggle(show);
    }

    return {
        ShowHideFields: function () {
            toggleDependents(this, this.checked);
        },

        ShowHideFieldsReverse: function () {
            toggleDependents(this, !this.checked);
        }
    };
})();
