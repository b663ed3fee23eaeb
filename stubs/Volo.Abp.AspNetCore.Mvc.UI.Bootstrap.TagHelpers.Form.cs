// Stand-in for Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form: the form attributes and the abp-dynamic-form tag helper.
namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

public enum AbpFormControlSize
{
    Default,
    Small,
    Large
}

[AttributeUsage(AttributeTargets.Property)]
public class TextArea : Attribute
{
    public int Rows { get; set; }
}

[AttributeUsage(AttributeTargets.Property)]
public class FormControlSize(AbpFormControlSize size) : Attribute
{
    public AbpFormControlSize Size { get; } = size;
}

/// <summary>
/// Names the page model's property that holds the options.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class SelectItems(string itemsListPropertyName) : Attribute
{
    public string ItemsListPropertyName { get; } = itemsListPropertyName;
}
