/*
 * Hosts the subgrade module as one web app: Razor pages with the theming, localization, menu,
 * dashboard widget and AutoMapper services, a SQLite database and the three app services, plus a
 * JSON API under /api/subgrade that only forwards query or body values to those services. The
 * schema is made at startup, before the first request.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.FileProviders;
using Volo.Abp.AspNetCore.Mvc.UI.Theming;
using Volo.Abp.Localization;
using Volo.Abp.UI.Navigation;
using Zalvotia.Ics.Dashboard.WidgetComponents;
using Zalvotia.Ics.Subgrade.EntityFrameworkCore;
using Zalvotia.Ics.Subgrade.Infos;
using Zalvotia.Ics.Subgrade.Records;
using Zalvotia.Ics.Subgrade.Records.Dtos;
using Zalvotia.Ics.Subgrade.Web;
using Zalvotia.Ics.Subgrade.Web.Components.Subgrade.SubgradeOnlineListWidget;
using Zalvotia.Ics.Subgrade.Web.Menus;

var builder = WebApplication.CreateBuilder(args);
builder.WebHost.UseStaticWebAssets();
builder.Services.AddRazorPages().AddDataAnnotationsLocalization();
builder.Services.AddAbpTheming()
    .AddAbpJsonLocalization("Localization/Subgrade")
    .AddSingleton<IMenuContributor, SubgradeMenuContributor>()
    .AddTransient<AbstractDashboardWidgetComponent, SubgradeOnlineListWidgetDashboardWidgetComponent>()
    .AddAutoMapper(c => c.AddProfile<SubgradeWebAutoMapperProfile>())
    .AddDbContext<SubgradeDbContext>((sp, o) => o.UseSqlite(sp.GetRequiredService<IConfiguration>().GetConnectionString("Default")))
    .AddScoped<ISubgradeDeviceAppService, SubgradeDeviceAppService>()
    .AddScoped<ISubgradeRoadAppService, SubgradeRoadAppService>()
    .AddScoped<ISubgradeRecordDataAppService, SubgradeRecordDataAppService>();

var app = builder.Build();
using (var scope = app.Services.CreateScope())
{
    // EnsureCreated builds the tables from the model only when the database is absent and leaves
    // an existing one as it is; a scope is needed because the context is scoped.
    scope.ServiceProvider.GetRequiredService<SubgradeDbContext>().Database.EnsureCreated();
}
app.UseStaticFiles();
// Besides wwwroot, files under Components and Pages are served at the same relative paths, so
// scripts kept beside widgets and pages can be loaded by URL.
foreach (var folder in new[] { "Components", "Pages" })
{
    var files = new PhysicalFileProvider(Path.Combine(app.Environment.ContentRootPath, folder));
    app.UseStaticFiles(new StaticFileOptions { FileProvider = files, RequestPath = "/" + folder });
}
app.MapRazorPages();
app.MapGet("/", () => Results.Redirect("/Subgrade/Home"));
var api = app.MapGroup("/api/subgrade");
// Missing query values stay null, which the services read as no filter.
api.MapGet("/subgrade-device", (ISubgradeDeviceAppService s, string deviceNo = null, string name = null) => s.GetListAsync(deviceNo, name));
api.MapGet("/subgrade-road", (ISubgradeRoadAppService s, string name = null) => s.GetListAsync(name));
api.MapGet("/subgrade-road/{id:guid}", (ISubgradeRoadAppService s, Guid id) => s.GetAsync(id));
api.MapPost("/subgrade-record-data", async (ISubgradeRecordDataAppService s, CreateSubgradeRecordDataDto input) =>
    await s.CreateAsync(input) is { } record ? Results.Ok(record) : Results.BadRequest($"Unknown DeviceNo: {input.DeviceNo}"));
api.MapGet("/subgrade-record-data", (ISubgradeRecordDataAppService s, DateTime recordTime, Guid clientId) => s.GetListAsync(recordTime, clientId));
api.MapGet("/subgrade-record-data/count-report", (ISubgradeRecordDataAppService s, DateTime recordTime, Guid clientId) =>
    s.GetCountReportAsync(recordTime, clientId));
api.MapGet("/subgrade-record-data/online", (ISubgradeRecordDataAppService s) => s.GetOnlineListAsync());
app.Run();
