abp.widgets.SubgradeOnlineListWidget = wrapper => {
    const load = async () => {
        const list = await (await fetch('/api/subgrade/subgrade-record-data/online')).json();
        wrapper.querySelector('tbody').replaceChildren(...list.items.map(item => {
            const row = document.createElement('tr');
            [item.device.deviceNo, item.device.name, item.recordTime].forEach(text => row.insertCell().textContent = text);
            return row;
        }));
    };
    return { init: () => (load(), setInterval(load, 5000)) };
};
