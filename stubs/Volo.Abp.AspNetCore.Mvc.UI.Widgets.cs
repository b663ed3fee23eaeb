// Stand-in for Volo.Abp.AspNetCore.Mvc.UI.Widgets: a widget is wrapped with its name; its files go to the layout.
using System.Reflection;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewComponents;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Volo.Abp.AspNetCore.Mvc.UI.Bundling;

namespace Volo.Abp.AspNetCore.Mvc.UI.Widgets;

public class WidgetAttribute : Attribute
{
    public string[] ScriptFiles { get; set; } = [];
    public Type[] ScriptTypes { get; set; } = [];
    public string[] StyleFiles { get; set; } = [];
    public bool AutoInitialize { get; set; }
}

public class PageWidgetResources
{
    public List<string> StyleFiles { get; } = [];
    public List<string> ScriptFiles { get; } = [];
}

public class WidgetViewComponentHelper(DefaultViewComponentHelper inner, IViewComponentSelector selector, PageWidgetResources resources)
    : IViewComponentHelper, IViewContextAware
{
    public void Contextualize(ViewContext viewContext) => inner.Contextualize(viewContext);

    public Task<IHtmlContent> InvokeAsync(string name, object arguments) => InvokeAsync(selector.SelectComponent(name).TypeInfo, arguments);

    public async Task<IHtmlContent> InvokeAsync(Type componentType, object arguments)
    {
        var content = await inner.InvokeAsync(componentType, arguments);
        if (componentType.GetCustomAttribute<WidgetAttribute>() is not { } widget)
        {
            return content;
        }
        resources.StyleFiles.AddRange(widget.StyleFiles);
        resources.ScriptFiles.AddRange(widget.ScriptTypes.SelectMany(t => ((BundleContributor)Activator.CreateInstance(t)).Files));
        resources.ScriptFiles.AddRange(widget.ScriptFiles);
        // ABP's wrapper div also carries the abp-widget-wrapper class; this stub writes only the
        // name and the auto-init flag.
        return new HtmlContentBuilder()
            .AppendHtml($"<div data-widget-name=\"{ViewComponentConventions.GetComponentName(componentType.GetTypeInfo())}\"")
            .AppendHtml(widget.AutoInitialize ? " data-widget-auto-init>" : ">")
            .AppendHtml(content)
            .AppendHtml("</div>");
    }
}
