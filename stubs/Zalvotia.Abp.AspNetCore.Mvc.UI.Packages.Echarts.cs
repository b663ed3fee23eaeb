// Stand-in for Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.Echarts.
using Volo.Abp.AspNetCore.Mvc.UI.Bundling;

namespace Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.Echarts;

public class EchartsScriptContributor : BundleContributor
{
    public override string[] Files => ["/libs/echarts/echarts.min.js"];
}
