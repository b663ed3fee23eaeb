/*
 * Renders the subgrade home dashboard widget by loading the road list, turning it into dropdown
 * options and passing these with a CSS height to Default.cshtml. The Widget attribute has ABP add
 * the widget's script, stylesheet and EchartsScriptContributor scripts to pages that use it, and
 * run its script setup automatically.
 */
using Microsoft.AspNetCore.Mvc;
using System;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.Subgrade.Infos;
using Microsoft.AspNetCore.Mvc.Rendering;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Theming;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.Echarts;

namespace Zalvotia.Ics.Subgrade.Web.Components.Subgrade.SubgradeHomeWidget;

[Widget(
    ScriptFiles = new[]
    {
        "/Components/Subgrade/SubgradeHomeWidget/Default.cshtml.js"
    },
    ScriptTypes = new []
    {
        typeof(EchartsScriptContributor)
    },
    StyleFiles = new[]
    {
        "/Components/Subgrade/SubgradeHomeWidget/Default.cshtml.css"
    },
    AutoInitialize = true
)]
public class SubgradeHomeWidgetViewComponent(ISubgradeRoadAppService roadService) : AbpViewComponent
{
    private readonly ISubgradeRoadAppService _roadService = roadService;
    // The height is passed to the view unchanged, so callers can pass any CSS length, such as
    // "30rem".
    public async Task<IViewComponentResult> InvokeAsync(string height = "50rem")
    {
        // Each road becomes one option, with its Name as the shown text and its Id as a string
        // value, such as text "Road A" with value "7".
        var roadList = (await _roadService.GetAllListAsync()).Items.Select(item => new SelectListItem(item.Name, item.Id.ToString())).ToList();
        var viewModel = new SubgradeHomeWidgetViewModel
        {
            Height = height,
            RoadList = roadList,
        };
        return View("~/Components/Subgrade/SubgradeHomeWidget/Default.cshtml", viewModel);
    }
}
