// Lists the items of a JSON endpoint in a table: a cell per th[data-field], then the row's links; a link with
// modal opens its page in a modal and the list loads again after a save. Returns the loading function.
function fillList(table, url, data, links) {
    var $table = $(table);
    var fields = $table.find('th[data-field]').map(function () { return $(this).data('field'); }).get();
    function load() {
        $.getJSON(url, typeof data === 'function' ? data() : data).done(function (result) {
            var $body = $table.find('tbody').empty();
            result.items.forEach(function (item) {
                var $row = $('<tr>').appendTo($body);
                fields.forEach(function (field) { $('<td>').text(item[field] == null ? '' : item[field]).appendTo($row); });
                var $cell = $('<td>').appendTo($row);
                (links || []).forEach(function (link) {
                    $('<a class="me-2">').text(link.text).attr('href', link.url(item)).appendTo($cell).on('click', function (e) {
                        if (link.modal) { e.preventDefault(); openModal(link.url(item), load); }
                    });
                });
            });
        });
    }
    load();
    return load;
}
