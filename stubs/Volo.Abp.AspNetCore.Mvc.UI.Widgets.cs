// Stand-in for Volo.Abp.AspNetCore.Mvc.UI.Widgets: a widget is wrapped with its name and its files go into the page's layout.
using System.Reflection;
using System.Text.Encodings.Web;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewComponents;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Volo.Abp.AspNetCore.Mvc.UI.Bundling;

namespace Volo.Abp.AspNetCore.Mvc.UI.Widgets;

[AttributeUsage(AttributeTargets.Class)]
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

    public void Add(WidgetAttribute widget)
    {
        StyleFiles.AddRange(widget.StyleFiles);
        ScriptFiles.AddRange(widget.ScriptTypes.SelectMany(t => ((BundleContributor)Activator.CreateInstance(t)).Files));
        ScriptFiles.AddRange(widget.ScriptFiles);
    }
}

public class WidgetViewComponentHelper(
    DefaultViewComponentHelper inner,
    IViewComponentSelector selector,
    PageWidgetResources resources) : IViewComponentHelper, IViewContextAware
{
    public void Contextualize(ViewContext viewContext) => inner.Contextualize(viewContext);

    public Task<IHtmlContent> InvokeAsync(string name, object arguments) =>
        WrapAsync(selector.SelectComponent(name).TypeInfo, inner.InvokeAsync(name, arguments));

    public Task<IHtmlContent> InvokeAsync(Type componentType, object arguments) =>
        WrapAsync(componentType.GetTypeInfo(), inner.InvokeAsync(componentType, arguments));

    private async Task<IHtmlContent> WrapAsync(TypeInfo type, Task<IHtmlContent> content)
    {
        var widget = type.GetCustomAttribute<WidgetAttribute>();
        if (widget == null)
        {
            return await content;
        }
        resources.Add(widget);
        var name = HtmlEncoder.Default.Encode(ViewComponentConventions.GetComponentName(type));
        return new HtmlContentBuilder()
            .AppendHtml($"<div data-widget-name=\"{name}\"{(widget.AutoInitialize ? " data-widget-auto-init" : "")}>")
            .AppendHtml(await content)
            .AppendHtml("</div>");
    }
}
