// Stand-in for Volo.Abp.Localization: one JSON resource, {"culture":"en","texts":{...}}.
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Localization;

namespace Volo.Abp.Localization;

/// <summary>
/// Culture is never consulted: every localizer reads the same texts, unlike ABP, which picks texts
/// by the current UI culture.
/// </summary>
public class JsonStringLocalizer(Dictionary<string, string> texts) : IStringLocalizer, IStringLocalizerFactory
{
    public LocalizedString this[string name] =>
        texts.TryGetValue(name, out var value) ? new(name, value) : new(name, name, resourceNotFound: true);

    public LocalizedString this[string name, params object[] arguments] => new(name, string.Format(this[name].Value, arguments));

    public IEnumerable<LocalizedString> GetAllStrings(bool includeParentCultures) => texts.Select(t => new LocalizedString(t.Key, t.Value));

    public IStringLocalizer Create(Type resourceSource) => this;

    public IStringLocalizer Create(string baseName, string location) => this;
}

public static class AbpLocalizationServiceCollectionExtensions
{
    /// <summary>
    /// en.json's texts, from the folder of the content root, serve every localizer.
    /// </summary>
    public static IServiceCollection AddAbpJsonLocalization(this IServiceCollection services, string folder) => services
        .AddLocalization()
        .AddSingleton<IStringLocalizerFactory>(sp => new JsonStringLocalizer(JsonDocument
            .Parse(File.ReadAllText(Path.Combine(sp.GetRequiredService<IHostEnvironment>().ContentRootPath, folder, "en.json")))
            .RootElement.GetProperty("texts").Deserialize<Dictionary<string, string>>()));
}
