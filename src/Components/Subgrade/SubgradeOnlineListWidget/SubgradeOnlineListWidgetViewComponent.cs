/*
 * Renders the subgrade online list widget, passing only a CSS height to its view. ABP adds
 * index.js and index.css to the page and runs the widget's script setup automatically.
 */
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.Theming;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Volo.Abp.AspNetCore.Mvc;

namespace Zalvotia.Ics.Subgrade.Web.Components.Subgrade.SubgradeOnlineListWidget;

[Widget(
    AutoInitialize = true,
    ScriptFiles = new[]
    {
        "/Components/Subgrade/SubgradeOnlineListWidget/index.js"
    },
    StyleFiles = new[]
    {
        "/Components/Subgrade/SubgradeOnlineListWidget/index.css"
    }
)]
public class SubgradeOnlineListWidgetViewComponent : AbpViewComponent
{
    // Public constant so the parameter default below and any caller can share the value "18rem".
    public const string DefaultHeight = "18rem";
    // Virtual, so a derived component can replace how the view model is built.
    public virtual async Task<IViewComponentResult> InvokeAsync(
        string height = DefaultHeight)
    {
        var viewModel = new SubgradeOnlineListWidgetViewModel
        {
            Height = height
        };

        return View("~/Components/Subgrade/SubgradeOnlineListWidget/Default.cshtml", viewModel);
    }
}
