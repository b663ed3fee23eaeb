// Stand-in for Volo.Abp.Data: extra properties.
namespace Volo.Abp.Data;

public class ExtraPropertyDictionary : Dictionary<string, object>;

public interface IHasExtraProperties
{
    ExtraPropertyDictionary ExtraProperties { get; }
}

public static class HasExtraPropertiesExtensions
{
    /// <summary>
    /// A stored null is not replaced by defaultValue here, unlike ABP, which returns defaultValue.
    /// </summary>
    public static T GetProperty<T>(this IHasExtraProperties source, string name, T defaultValue) =>
        source.ExtraProperties.TryGetValue(name, out var value) ? (T)Convert.ChangeType(value, typeof(T)) : defaultValue;
}
