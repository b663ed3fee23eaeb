// Stand-in for Volo.Abp.AspNetCore.Mvc: page model and view component bases, automatic validation.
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
    /// An invalid input answers 400 with the messages.
    /// </summary>
    public override void OnPageHandlerExecuting(PageHandlerExecutingContext context)
    {
        if (!ModelState.IsValid)
        {
            context.Result = BadRequest(string.Join("\n", ModelState.Values.SelectMany(v => v.Errors).Select(e => e.ErrorMessage)));
        }
    }
}

public abstract class AbpViewComponent : ViewComponent;
