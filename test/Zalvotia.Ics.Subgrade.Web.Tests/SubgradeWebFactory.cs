using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;

namespace Zalvotia.Ics.Subgrade.Web.Tests;

/// <summary>
/// The real host on a database file of its own; given permissions replace the seven that appsettings.json grants.
/// </summary>
public class SubgradeWebFactory(params string[] grantedPermissions) : WebApplicationFactory<Program>
{
    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        builder.UseSetting("ConnectionStrings:Default", $"Data Source={Path.Combine(Path.GetTempPath(), $"subgrade-{Guid.NewGuid()}.db")}");
        for (var i = 0; i < 7 && grantedPermissions.Length > 0; i++)
        {
            builder.UseSetting($"GrantedPermissions:{i}", grantedPermissions.ElementAtOrDefault(i) ?? "");
        }
    }
}
