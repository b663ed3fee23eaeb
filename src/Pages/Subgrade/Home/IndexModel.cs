/*
 * Backs the subgrade home page, which loads no server-side data on GET.
 */
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.Subgrade.Web.Pages.Subgrade.Home;

public class IndexModel : SubgradePageModel
{

    public void OnGet()
    {
    }
}
