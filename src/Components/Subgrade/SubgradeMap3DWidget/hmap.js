// Roads and rollers on an hmap map; the plane's x, y are three.js's x, -z.
var SubgradeHmap = {
    drawRoad: (map, road) => [road.pathLeft, road.pathRight].forEach(path => {
        const points = (path || '').split(/\s+/).filter(Boolean).map(p => p.split(',').map(Number)).map(([x, y]) => new THREE.Vector3(x, 0, -y));
        map.scene.add(new THREE.Line(new THREE.BufferGeometry().setFromPoints(points), new THREE.LineBasicMaterial({ color: 0x555555 })));
    }),

    drawRollers: (group, items) => group.clear() && items.forEach(({ device, x, y }) => {
        const box = new THREE.Mesh(new THREE.BoxGeometry(device.length, device.height, device.width), new THREE.MeshLambertMaterial({ color: 0xf0a020 }));
        box.position.set(x, device.height / 2, -y);
        group.add(box);
    })
};
