/*
 * Registers a dashboard widget for the subgrade online list. It offers one setting, height, and
 * turns a widget's saved extra properties into the parameter object for the view component.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.Dashboard.WidgetComponents;
using Zalvotia.Ics.Dashboard.WidgetComponents.Dtos;
using Zalvotia.Ics.Subgrade.Infos;
using Microsoft.Extensions.Localization;
using Zalvotia.Ics.Subgrade.Localization;
using Volo.Abp.Data;

namespace Zalvotia.Ics.Subgrade.Web.Components.Subgrade.SubgradeOnlineListWidget;

public class SubgradeOnlineListWidgetDashboardWidgetComponent : AbstractDashboardWidgetComponent
    <SubgradeResource, SubgradeOnlineListWidgetViewComponent>
{

    public SubgradeOnlineListWidgetDashboardWidgetComponent(IServiceProvider serviceProvider) : base(serviceProvider)
    {
        DisplayName = L["SubgradeOnlineListWidgetDashboardWidgetComponent"];
        ParamItems = [
            new DashboardWidgetComponentParamItemDto("height",SubgradeOnlineListWidgetViewComponent.DefaultHeight),
                    ];
    }

    public override object BuildComponentParamsObject(IHasExtraProperties data)
    {

        // The key must match the one declared in ParamItems. If no height is stored, the view
        // component's default is used, so a freshly added widget renders without setup.
        var height = data.GetProperty<string>("height", SubgradeOnlineListWidgetViewComponent.DefaultHeight);
        return new { height };


    }
}
