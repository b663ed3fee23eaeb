// Stand-in for Volo.Abp.AspNetCore.Mvc.UI.Bundling.
namespace Volo.Abp.AspNetCore.Mvc.UI.Bundling;

public abstract class BundleContributor
{
    /// <summary>
    /// ABP's contributors add files in ConfigureBundle; this stub only exposes a fixed Files list.
    /// </summary>
    public abstract string[] Files { get; }
}
