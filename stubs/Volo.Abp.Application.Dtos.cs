// Stand-in for Volo.Abp.Application.Dtos.
namespace Volo.Abp.Application.Dtos;

/// <summary>
/// Unlike ABP's class, Items has no setter here and a null list stays null instead of reading as
/// empty.
/// </summary>
public class ListResultDto<T>(IReadOnlyList<T> items)
{
    public IReadOnlyList<T> Items { get; } = items;
}
