// Stand-in for ABP's abp.js: widget registry and auto-init, abp.ModalManager.
var abp = window.abp = { widgets: {} };

document.addEventListener('DOMContentLoaded', () => document.querySelectorAll('[data-widget-auto-init]')
    .forEach(wrapper => abp.widgets[wrapper.dataset.widgetName]?.(wrapper).init()));

abp.ModalManager = function (url) {
    const callbacks = [];
    this.onResult = callback => callbacks.push(callback);
    this.open = async args => {
        const dialog = document.body.appendChild(document.createElement('dialog'));
        dialog.innerHTML = await (await fetch(url + '?' + new URLSearchParams(args))).text();
        dialog.onclose = () => dialog.remove();
        const form = dialog.querySelector('form');
        form.insertAdjacentHTML('beforeend', '<pre class="text-danger"></pre><button class="btn btn-primary">Save</button> ' +
            '<button type="button" class="btn btn-secondary" onclick="this.closest(\'dialog\').close()">Cancel</button>');
        form.onsubmit = async e => {
            e.preventDefault();
            const response = await fetch(url, { method: 'POST', body: new FormData(form) });
            form.querySelector('pre').textContent = response.ok ? '' : await response.text();
            response.ok && (dialog.close(), callbacks.forEach(callback => callback()));
        };
        dialog.showModal();
    };
};
