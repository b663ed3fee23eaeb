// The day's track of the picked device, drawn in the road's plane.
(function () {
    var form = document.getElementById('filter');
    var chart = echarts.init(document.getElementById('track'));

    async function load() {
        var filter = Array.from(new FormData(form), function (pair) { return [pair[0].split('.').pop(), pair[1]]; });
        var list = await (await fetch('/api/subgrade/subgrade-record-data?' + new URLSearchParams(filter))).json();
        chart.setOption({
            tooltip: {},
            xAxis: { type: 'value', scale: true },
            yAxis: { type: 'value', scale: true },
            series: [{ type: 'line', data: list.items.map(function (r) { return [r.x, r.y]; }) }]
        });
    }

    form.oninput = load;
    load();
})();
