// Stand-in for Volo.Abp.AspNetCore.Mvc (ABP's page model and view component bases and its automatic validation).
using AutoMapper;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.DependencyInjection;

namespace Volo.Abp.AspNetCore.Mvc;

public abstract class AbpPageModel : PageModel
{
    protected IMapper ObjectMapper => HttpContext.RequestServices.GetRequiredService<IMapper>();

    protected NoContentResult NoContent() => new();

    /// <summary>
    /// ABP validates every handler's input: an invalid model answers 400 with the messages and the handler does not run.
    /// </summary>
    public override void OnPageHandlerExecuting(PageHandlerExecutingContext context)
    {
        if (!ModelState.IsValid)
        {
            context.Result = BadRequest(string.Join("\n", ModelState.Values.SelectMany(v => v.Errors).Select(e => e.ErrorMessage)));
        }
    }
}

public abstract class AbpViewComponent : ViewComponent
{
}
