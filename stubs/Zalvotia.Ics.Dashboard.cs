// Stand-in for Zalvotia.Ics.Dashboard.WidgetComponents; Pages/Dashboard.cshtml is the host's part.
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp.Data;
using Zalvotia.Ics.Dashboard.WidgetComponents.Dtos;

namespace Zalvotia.Ics.Dashboard.WidgetComponents.Dtos
{
    public record DashboardWidgetComponentParamItemDto(string Name, string DefaultValue);
}

namespace Zalvotia.Ics.Dashboard.WidgetComponents
{
    public abstract class AbstractDashboardWidgetComponent
    {
        public string DisplayName { get; protected set; }
        public List<DashboardWidgetComponentParamItemDto> ParamItems { get; protected set; }
        public abstract Type ViewComponentType { get; }
        public abstract object BuildComponentParamsObject(IHasExtraProperties data);
    }

    public abstract class AbstractDashboardWidgetComponent<TResource, TViewComponent>(IServiceProvider serviceProvider)
        : AbstractDashboardWidgetComponent where TViewComponent : ViewComponent
    {
        protected IStringLocalizer<TResource> L { get; } = serviceProvider.GetRequiredService<IStringLocalizer<TResource>>();
        public override Type ViewComponentType => typeof(TViewComponent);
    }
}
