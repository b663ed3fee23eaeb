abp.widgets.SubgradeHomeWidget = wrapper => {
    const select = wrapper.querySelector('select');
    const chart = echarts.init(wrapper.querySelector('.subgrade-home-chart'));
    // A path is "x,y" points separated by white space.
    const line = (name, path) => ({ name, type: 'line', data: (path || '').split(/\s+/).filter(Boolean).map(p => p.split(',').map(Number)) });
    const draw = async () => {
        const road = await (await fetch('/api/subgrade/subgrade-road/' + select.value)).json();
        chart.setOption({
            tooltip: {},
            legend: {},
            xAxis: { type: 'value', scale: true },
            yAxis: { type: 'value', scale: true },
            series: [line('Left', road.pathLeft), line('Right', road.pathRight)]
        });
    };
    return { init: () => (select.onchange = draw, select.value && draw()) };
};
