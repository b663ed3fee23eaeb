/*
 * Empty common base giving the module's Razor page models everything of AbpPageModel.
 */
using Volo.Abp.AspNetCore.Mvc;

namespace Zalvotia.Ics.Subgrade.Web.Pages;

public abstract class SubgradePageModel : AbpPageModel
{
}
