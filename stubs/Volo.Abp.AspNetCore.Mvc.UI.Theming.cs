// Stand-in for Volo.Abp.AspNetCore.Mvc.UI.Theming: the theme's services; its layout is Pages/Shared/_Layout.cshtml.
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ViewComponents;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;

namespace Volo.Abp.AspNetCore.Mvc.UI.Theming;

public static class AbpThemingServiceCollectionExtensions
{
    public static IServiceCollection AddAbpTheming(this IServiceCollection services) => services
        .AddScoped<PageWidgetResources>()
        .AddTransient<DefaultViewComponentHelper>()
        .AddTransient<IViewComponentHelper, WidgetViewComponentHelper>();
}
