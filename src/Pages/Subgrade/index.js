// A list page: its filter, its table (columns from the headers' data-field) and, where the table has an Edit text, its create and edit modals.
(function () {
    var form = document.getElementById('filter');
    var table = document.getElementById('list');
    var fields = Array.from(table.querySelectorAll('th[data-field]'), function (th) { return th.dataset.field; });
    var page = location.pathname.replace(/\/$/, '');
    var createModal = new abp.ModalManager(page + '/CreateModal');
    var editModal = new abp.ModalManager(page + '/EditModal');

    async function load() {
        var filter = Array.from(new FormData(form), function (pair) { return [pair[0].split('.').pop(), pair[1]]; });
        var list = await (await fetch(table.dataset.api + '?' + new URLSearchParams(filter))).json();
        var body = table.tBodies[0];
        body.innerHTML = '';
        list.items.forEach(function (item) {
            var row = body.insertRow();
            fields.forEach(function (field) { row.insertCell().textContent = item[field] ?? ''; });
            if (table.dataset.edit) {
                var edit = row.insertCell().appendChild(document.createElement('button'));
                edit.className = 'btn btn-sm btn-secondary';
                edit.textContent = table.dataset.edit;
                edit.onclick = function () { editModal.open({ id: item.id }); };
            }
        });
    }

    createModal.onResult(load);
    editModal.onResult(load);
    var create = document.getElementById('new');
    if (create) {
        create.onclick = function () { createModal.open(); };
    }
    form.oninput = load;
    form.onsubmit = function (e) { e.preventDefault(); };
    load();
})();
