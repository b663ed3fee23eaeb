// Stand-in for ABP's abp.js: the widget registry with auto-init, and abp.ModalManager.
var abp = window.abp = { widgets: {} };

document.addEventListener('DOMContentLoaded', function () {
    document.querySelectorAll('[data-widget-name][data-widget-auto-init]').forEach(function (wrapper) {
        var widget = abp.widgets[wrapper.dataset.widgetName];
        widget && widget(wrapper).init();
    });
});
