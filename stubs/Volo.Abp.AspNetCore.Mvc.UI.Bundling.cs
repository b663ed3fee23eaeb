// Stand-in for Volo.Abp.AspNetCore.Mvc.UI.Bundling: a contributor names the files it adds to a page.
namespace Volo.Abp.AspNetCore.Mvc.UI.Bundling;

public abstract class BundleContributor
{
    public abstract string[] Files { get; }
}
