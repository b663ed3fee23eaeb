abp.widgets.SubgradeMap3DWidget = wrapper => {
    const items = async url => (await (await fetch(url)).json()).items;
    return {
        init: async () => {
            const map = new hmap.Map(wrapper.querySelector('.subgrade-map3d'));
            (await items('/api/subgrade/subgrade-road')).forEach(road => SubgradeHmap.drawRoad(map, road));
            map.fit(map.scene);
            const rollers = new THREE.Group();
            map.scene.add(rollers);
            const refresh = async () => SubgradeHmap.drawRollers(rollers, await items('/api/subgrade/subgrade-record-data/online'));
            refresh();
            setInterval(refresh, 5000);
        }
    };
};
