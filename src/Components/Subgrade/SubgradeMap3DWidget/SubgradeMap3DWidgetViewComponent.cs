/*
 * Renders the 3D subgrade map widget, a view with an empty model. The page-side work is done by
 * the listed three.js library files, the bundle, hmap.js and the widget's own script, which ABP
 * adds with the stylesheets and starts automatically.
 */
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.Theming;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Volo.Abp.AspNetCore.Mvc;

namespace Zalvotia.Ics.Subgrade.Web.Components.Subgrade.SubgradeMap3DWidget;

/// <summary>
/// Scripts are listed in load order: the three.js core comes before its loader, control and
/// postprocessing add-ons, and the widget's own scripts come last so they can use all of them.
/// </summary>
[Widget(
    ScriptFiles = new[]
    {
        "/lib/hmap/three/three.min.js",
        "/lib/hmap/three/loaders/GLTFLoader.js",
        "/lib/hmap/three/controls/OrbitControls.js",
        "/lib/hmap/three/shaders/CopyShader.js",
        "/lib/hmap/three/postprocessing/Pass.js",
        "/lib/hmap/three/postprocessing/ShaderPass.js",
        "/lib/hmap/three/postprocessing/RenderPass.js",
        "/lib/hmap/three/postprocessing/EffectComposer.js",
        "/lib/hmap/three/eventemitter3.min.js",
        "/lib/hmap/bundle.js",
        "/Components/Subgrade/SubgradeMap3DWidget/hmap.js",
        "/Components/Subgrade/SubgradeMap3DWidget/Default.cshtml.js"
    },
    StyleFiles = new[]
    {
        "/lib/hmap/index.css",
        "/Components/Subgrade/SubgradeMap3DWidget/Default.cshtml.css"
    },
    AutoInitialize = true
)]
public class SubgradeMap3DWidgetViewComponent : AbpViewComponent
{
    public async Task<IViewComponentResult> InvokeAsync()
    {
        return View("~/Components/Subgrade/SubgradeMap3DWidget/Default.cshtml", new SubgradeMap3DWidgetViewModel());
    }
}
