// The day's track of the picked device, drawn in the road's plane.
(() => {
    const form = document.getElementById('filter');
    const chart = echarts.init(document.getElementById('track'));
    const load = async () => {
        const filter = Array.from(new FormData(form), ([name, value]) => [name.split('.').pop(), value]);
        const list = await (await fetch('/api/subgrade/subgrade-record-data?' + new URLSearchParams(filter))).json();
        chart.setOption({
            tooltip: {},
            xAxis: { type: 'value', scale: true },
            yAxis: { type: 'value', scale: true },
            series: [{ type: 'line', data: list.items.map(r => [r.x, r.y]) }]
        });
    };
    form.oninput = load;
    load();
})();
