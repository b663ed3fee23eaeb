// Copies the files that the pages name from node_modules into wwwroot.
const fs = require('fs');
const path = require('path');
const files = {
    'libs/bootstrap/css/bootstrap.min.css': 'bootstrap/dist/css/bootstrap.min.css',
    'libs/echarts/echarts.min.js': 'echarts/dist/echarts.min.js',
    'lib/hmap/three/three.min.js': 'three/build/three.min.js',
    'lib/hmap/three/eventemitter3.min.js': 'eventemitter3/dist/eventemitter3.umd.min.js'
};
for (const file of ['loaders/GLTFLoader', 'controls/OrbitControls', 'shaders/CopyShader', 'postprocessing/Pass',
    'postprocessing/ShaderPass', 'postprocessing/RenderPass', 'postprocessing/EffectComposer']) {
    files[`lib/hmap/three/${file}.js`] = `three/examples/js/${file}.js`;
}
for (const [to, from] of Object.entries(files)) {
    fs.mkdirSync(path.dirname(`wwwroot/${to}`), { recursive: true });
    fs.copyFileSync(`node_modules/${from}`, `wwwroot/${to}`);
}
