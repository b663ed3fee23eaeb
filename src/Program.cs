using Microsoft.Extensions.FileProviders;
using Volo.Abp.AspNetCore.Mvc.UI.Theming;
using Volo.Abp.Localization;
using Volo.Abp.UI.Navigation;
using Zalvotia.Ics.Subgrade.Localization;
using Zalvotia.Ics.Subgrade.Web.Menus;

var builder = WebApplication.CreateBuilder(args);
builder.WebHost.UseStaticWebAssets();
builder.Services.AddRazorPages()
    .AddDataAnnotationsLocalization(o => o.DataAnnotationLocalizerProvider = (_, factory) => factory.Create(typeof(SubgradeResource)));
builder.Services.AddAbpTheming();
builder.Services.AddAbpJsonLocalization<SubgradeResource>("Localization/Subgrade");
builder.Services.AddSingleton<IMenuContributor, SubgradeMenuContributor>();

var app = builder.Build();
app.UseStaticFiles();
// ABP serves the scripts and styles that live beside the pages and widgets.
foreach (var folder in new[] { "Components", "Pages" })
{
    app.UseStaticFiles(new StaticFileOptions
    {
        FileProvider = new PhysicalFileProvider(Path.Combine(app.Environment.ContentRootPath, folder)),
        RequestPath = "/" + folder
    });
}
app.MapRazorPages();
app.MapGet("/", () => Results.Redirect("/Subgrade/Home"));
app.Run();
