using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.FileProviders;
using Volo.Abp.AspNetCore.Mvc.UI.Theming;
using Volo.Abp.Localization;
using Volo.Abp.UI.Navigation;
using Zalvotia.Ics.Subgrade.EntityFrameworkCore;
using Zalvotia.Ics.Subgrade.Infos;
using Zalvotia.Ics.Subgrade.Localization;
using Zalvotia.Ics.Subgrade.Records;
using Zalvotia.Ics.Subgrade.Records.Dtos;
using Zalvotia.Ics.Subgrade.Web;
using Zalvotia.Ics.Subgrade.Web.Menus;

var builder = WebApplication.CreateBuilder(args);
builder.WebHost.UseStaticWebAssets();
builder.Services.AddRazorPages()
    .AddDataAnnotationsLocalization(o => o.DataAnnotationLocalizerProvider = (_, factory) => factory.Create(typeof(SubgradeResource)));
builder.Services.AddAbpTheming();
builder.Services.AddAbpJsonLocalization<SubgradeResource>("Localization/Subgrade");
builder.Services.AddSingleton<IMenuContributor, SubgradeMenuContributor>();
builder.Services.AddAutoMapper(c => c.AddProfile<SubgradeWebAutoMapperProfile>());
builder.Services.AddDbContext<SubgradeDbContext>((sp, o) => o.UseSqlite(sp.GetRequiredService<IConfiguration>().GetConnectionString("Default")));
builder.Services.AddScoped<ISubgradeDeviceAppService, SubgradeDeviceAppService>();
builder.Services.AddScoped<ISubgradeRoadAppService, SubgradeRoadAppService>();
builder.Services.AddScoped<ISubgradeRecordDataAppService, SubgradeRecordDataAppService>();

var app = builder.Build();
using (var scope = app.Services.CreateScope())
{
    scope.ServiceProvider.GetRequiredService<SubgradeDbContext>().Database.EnsureCreated();
}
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
var api = app.MapGroup("/api/subgrade");
api.MapGet("/subgrade-device", (ISubgradeDeviceAppService service, string deviceNo = null, string name = null) =>
    service.GetListAsync(deviceNo, name));
api.MapGet("/subgrade-road", (ISubgradeRoadAppService service, string name = null) => service.GetListAsync(name));
api.MapPost("/subgrade-record-data", async (ISubgradeRecordDataAppService service, CreateSubgradeRecordDataDto input) =>
    await service.CreateAsync(input) is { } record ? Results.Ok(record) : Results.BadRequest($"Unknown DeviceNo: {input.DeviceNo}"));
api.MapGet("/subgrade-record-data", (ISubgradeRecordDataAppService service, DateTime recordTime, Guid clientId) =>
    service.GetListAsync(recordTime, clientId));
api.MapGet("/subgrade-record-data/count-report", (ISubgradeRecordDataAppService service, DateTime recordTime, Guid clientId) =>
    service.GetCountReportAsync(recordTime, clientId));
app.Run();
