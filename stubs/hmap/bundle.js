// Stand-in for the hmap 3D map library, on three.js.
window.hmap = {
    Map: class extends EventEmitter3 {
        constructor(container) {
            super();
            this.scene = new THREE.Scene();
            this.scene.add(new THREE.AmbientLight(0xffffff, 0.5), new THREE.DirectionalLight(0xffffff, 0.7));
            this.camera = new THREE.PerspectiveCamera(45, 1, 0.1, 1e5);
            this.renderer = new THREE.WebGLRenderer({ antialias: true });
            this.renderer.setClearColor(0xeeeeee);
            container.appendChild(this.renderer.domElement);
            this.controls = new THREE.OrbitControls(this.camera, this.renderer.domElement);
            this.composer = new THREE.EffectComposer(this.renderer);
            this.composer.addPass(new THREE.RenderPass(this.scene, this.camera));
            new ResizeObserver(([{ contentRect: { width, height } }]) => {
                this.camera.aspect = width / height;
                this.camera.updateProjectionMatrix();
                this.renderer.setSize(width, height);
                this.composer.setSize(width, height);
            }).observe(container);
            this.renderer.setAnimationLoop(() => (this.controls.update(), this.composer.render()));
        }

        fit(object) {
            const box = new THREE.Box3().setFromObject(object);
            const center = box.getCenter(this.controls.target);
            const size = box.getSize(new THREE.Vector3()).length() || 10;
            this.camera.position.set(center.x, center.y + size * 0.6, center.z + size * 0.8);
        }
    }
};
