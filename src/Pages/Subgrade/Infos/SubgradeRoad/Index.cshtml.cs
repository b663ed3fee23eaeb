/*
 * Backs the road list page. GET does no work, and the nested filter type supplies a single
 * road-name field with a localized label.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;

namespace Zalvotia.Ics.Subgrade.Web.Pages.Subgrade.Infos.SubgradeRoad;

public class IndexModel : SubgradePageModel
{

    public SubgradeRoadFilterInput SubgradeRoadFilter { get; set; }

    public virtual async Task OnGetAsync()
    {
        await Task.CompletedTask;
    }
    public class SubgradeRoadFilterInput
    {
        [Display(Name = "SubgradeRoadName")]
        public string Name { get; set; }
    }
}
