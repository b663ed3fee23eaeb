// A list page's table, columns from the headers' data-field; with an Edit text, its modals too.
(() => {
    const form = document.getElementById('filter');
    const table = document.getElementById('list');
    const page = location.pathname.replace(/\/$/, '');
    const createModal = new abp.ModalManager(page + '/CreateModal');
    const editModal = new abp.ModalManager(page + '/EditModal');

    const load = async () => {
        const filter = Array.from(new FormData(form), ([name, value]) => [name.split('.').pop(), value]);
        const list = await (await fetch(table.dataset.api + '?' + new URLSearchParams(filter))).json();
        table.tBodies[0].replaceChildren(...list.items.map(item => {
            const row = document.createElement('tr');
            table.querySelectorAll('th[data-field]').forEach(th => row.insertCell().textContent = item[th.dataset.field]);
            if (table.dataset.edit) {
                const edit = row.insertCell().appendChild(document.createElement('button'));
                edit.className = 'btn btn-sm btn-secondary';
                edit.textContent = table.dataset.edit;
                edit.onclick = () => editModal.open({ id: item.id });
            }
            return row;
        }));
    };

    createModal.onResult(load);
    editModal.onResult(load);
    form.oninput = load;
    form.onsubmit = e => e.preventDefault();
    document.getElementById('new')?.addEventListener('click', () => createModal.open());
    load();
})();
