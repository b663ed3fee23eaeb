// Stand-in for Volo.Abp.UI.Navigation: menus; sign-in is not rebuilt, configuration grants permissions.
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;

namespace Volo.Abp.UI.Navigation;

public static class StandardMenus
{
    public const string Main = "Main";
}

public class ApplicationMenuItem(string name, string displayName, string url = null, int order = 1000)
{
    public string Name { get; } = name;
    public string DisplayName { get; } = displayName;
    public string Url { get; } = url;
    public int Order { get; } = order;
    public List<ApplicationMenuItem> Items { get; } = [];

    /// <summary>
    /// Returns nothing here, unlike ABP's AddItem, which returns a menu item for chaining.
    /// </summary>
    public void AddItem(ApplicationMenuItem item) => Items.Add(item);
}

public class ApplicationMenu(string name) : ApplicationMenuItem(name, name);

public interface IMenuContributor
{
    Task ConfigureMenuAsync(MenuConfigurationContext context);
}

public class MenuConfigurationContext(ApplicationMenu menu, IServiceProvider serviceProvider)
{
    public ApplicationMenu Menu { get; } = menu;

    public IStringLocalizer GetLocalizer<T>() => serviceProvider.GetRequiredService<IStringLocalizer<T>>();

    public Task<bool> IsGrantedAsync(string name) => Task.FromResult(serviceProvider.GetRequiredService<IConfiguration>()
        .GetSection("GrantedPermissions").Get<string[]>()?.Contains(name) == true);
}
