// Stand-in for Volo.Abp.Localization: a JSON resource in ABP's format, {"culture":"en","texts":{...}}.
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Localization;

namespace Volo.Abp.Localization;

public class JsonStringLocalizer(Dictionary<string, string> texts) : IStringLocalizer
{
    public LocalizedString this[string name] =>
        texts.TryGetValue(name, out var value) ? new(name, value) : new(name, name, resourceNotFound: true);

    public LocalizedString this[string name, params object[] arguments] => new(name, string.Format(this[name].Value, arguments));

    public IEnumerable<LocalizedString> GetAllStrings(bool includeParentCultures) => texts.Select(t => new LocalizedString(t.Key, t.Value));
}

public class JsonStringLocalizerFactory(Type resourceType, string file) : IStringLocalizerFactory
{
    private readonly Lazy<JsonStringLocalizer> _localizer = new(() => new(JsonDocument.Parse(File.ReadAllText(file))
        .RootElement.GetProperty("texts").Deserialize<Dictionary<string, string>>()));

    public IStringLocalizer Create(Type resourceSource) => resourceSource == resourceType ? _localizer.Value : new JsonStringLocalizer([]);

    public IStringLocalizer Create(string baseName, string location) => new JsonStringLocalizer([]);
}

public static class AbpLocalizationServiceCollectionExtensions
{
    /// <summary>
    /// The resource's texts are read from en.json in the given folder of the content root.
    /// </summary>
    public static IServiceCollection AddAbpJsonLocalization<TResource>(this IServiceCollection services, string folder) =>
        services.AddLocalization().AddSingleton<IStringLocalizerFactory>(sp => new JsonStringLocalizerFactory(typeof(TResource),
            Path.Combine(sp.GetRequiredService<IHostEnvironment>().ContentRootPath, folder, "en.json")));
}
