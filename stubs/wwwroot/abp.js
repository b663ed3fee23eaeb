// Stand-in for ABP's abp.js: the widget registry with auto-init, and abp.ModalManager.
var abp = window.abp = { widgets: {} };

document.addEventListener('DOMContentLoaded', function () {
    document.querySelectorAll('[data-widget-name][data-widget-auto-init]').forEach(function (wrapper) {
        var widget = abp.widgets[wrapper.dataset.widgetName];
        widget && widget(wrapper).init();
    });
});

abp.ModalManager = function (url) {
    var callbacks = [];
    this.onResult = function (callback) {
        callbacks.push(callback);
    };
    this.open = async function (args) {
        var dialog = document.body.appendChild(document.createElement('dialog'));
        dialog.innerHTML = await (await fetch(url + '?' + new URLSearchParams(args))).text();
        dialog.onclose = function () { dialog.remove(); };
        var form = dialog.querySelector('form');
        var error = form.appendChild(document.createElement('pre'));
        error.className = 'text-danger';
        form.insertAdjacentHTML('beforeend', '<button class="btn btn-primary">Save</button> <button type="button" class="btn btn-secondary">Cancel</button>');
        form.lastChild.onclick = function () { dialog.close(); };
        form.onsubmit = async function (e) {
            e.preventDefault();
            var response = await fetch(url, { method: 'POST', body: new FormData(form) });
            if (response.ok) {
                dialog.close();
                callbacks.forEach(function (callback) { callback(); });
            } else {
                error.textContent = await response.text();
            }
        };
        dialog.showModal();
    };
};
