// Stand-in for Volo.Abp.AspNetCore.Mvc.UI.Theming: the theme's layout (Pages/Shared/_Layout.cshtml) and the services it needs.
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ViewComponents;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Volo.Abp.UI.Navigation;

namespace Volo.Abp.AspNetCore.Mvc.UI.Theming;

public static class StandardLayouts
{
    public const string Application = "/Pages/Shared/_Layout.cshtml";
}

public static class AbpThemingServiceCollectionExtensions
{
    public static IServiceCollection AddAbpTheming(this IServiceCollection services)
    {
        services.AddTransient<MenuManager>();
        services.AddScoped<PageWidgetResources>();
        services.AddTransient<DefaultViewComponentHelper>();
        return services.AddTransient<IViewComponentHelper, WidgetViewComponentHelper>();
    }
}
