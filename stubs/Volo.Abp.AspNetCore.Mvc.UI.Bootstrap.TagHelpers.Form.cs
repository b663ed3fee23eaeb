// Stand-in for Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form: form attributes, abp-dynamic-form.
using System.Reflection;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

/// <summary>
/// ABP's enum also has Medium and Large; this stub keeps only Default and Small.
/// </summary>
public enum AbpFormControlSize { Default, Small }

public class TextArea : Attribute
{
    public int Rows { get; set; }
}

public class FormControlSize(AbpFormControlSize size) : Attribute
{
    public AbpFormControlSize Size => size;
}

public class SelectItems(string itemsListPropertyName) : Attribute
{
    public string ItemsListPropertyName => itemsListPropertyName;
}

/// <summary>
/// A label and input for abp-model, or for each of its properties.
/// </summary>
[HtmlTargetElement("abp-dynamic-form", TagStructure = TagStructure.WithoutEndTag)]
public class AbpDynamicFormTagHelper(IHtmlGenerator generator) : TagHelper
{
    [HtmlAttributeName("abp-model")]
    public ModelExpression Model { get; set; }

    [ViewContext, HtmlAttributeNotBound]
    public ViewContext ViewContext { get; set; }

    public override void Process(TagHelperContext context, TagHelperOutput output)
    {
        // ABP's tag helper renders a form element around the fields; this stub drops the tag
        // itself and emits only the label and input pairs.
        output.TagName = null;
        var fields = Model.Metadata.IsComplexType
            ? Model.ModelExplorer.Properties.Select(p => (p, Model.Name + "." + p.Metadata.PropertyName))
            : [(Model.ModelExplorer, Model.Name)];
        foreach (var (explorer, name) in fields)
        {
            output.Content.AppendHtml(Field(explorer, name));
        }
    }

    private IHtmlContent Field(ModelExplorer explorer, string name)
    {
        var metadata = explorer.Metadata;
        if (metadata.TemplateHint == "HiddenInput")
        {
            return generator.GenerateHidden(ViewContext, explorer, name, explorer.Model, false, null);
        }
        var property = metadata.ContainerType.GetProperty(metadata.PropertyName);
        var small = property.GetCustomAttribute<FormControlSize>()?.Size == AbpFormControlSize.Small;
        var date = metadata.DataTypeName == "Date";
        var attributes = new Dictionary<string, object>
        {
            ["class"] = small ? "form-control form-control-sm" : "form-control",
            ["type"] = date ? "date" : metadata.ModelType == typeof(string) ? "text" : "number",
            ["step"] = "any"
        };
        var items = property.GetCustomAttribute<SelectItems>()?.ItemsListPropertyName;
        var rows = property.GetCustomAttribute<TextArea>()?.Rows;
        var page = ViewContext.ViewData.Model;
        var input = items != null
            ? generator.GenerateSelect(ViewContext, explorer, null, name,
                (IEnumerable<SelectListItem>)page.GetType().GetProperty(items).GetValue(page), false, attributes)
            : rows != null
                ? generator.GenerateTextArea(ViewContext, explorer, name, rows.Value, 0, attributes)
                : generator.GenerateTextBox(ViewContext, explorer, name, explorer.Model, date ? "{0:yyyy-MM-dd}" : null, attributes);
        return new HtmlContentBuilder()
            .AppendHtml("<div class=\"mb-2\">")
            .AppendHtml(generator.GenerateLabel(ViewContext, explorer, name, null, new { @class = "form-label" }))
            .AppendHtml(input)
            .AppendHtml("</div>");
    }
}
