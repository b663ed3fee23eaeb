/*
 * Road fields in which the right and left sides each carry their own path, width, start pile and
 * offset; update equals create, the read DTO adds the Id, and OrderNum sets list order.
 */
namespace Zalvotia.Ics.Subgrade.Infos.Dtos;

public class CreateSubgradeRoadDto
{
    public string Name { get; set; }
    public string PathRight { get; set; }
    public string PathLeft { get; set; }
    public double WidthRight { get; set; }
    public double WidthLeft { get; set; }
    public int StartPileRight { get; set; }
    public int StartPileLeft { get; set; }
    public double OffsetRight { get; set; }
    public double OffsetLeft { get; set; }
    public int OrderNum { get; set; }
}

public class UpdateSubgradeRoadDto : CreateSubgradeRoadDto;

public class SubgradeRoadDto : CreateSubgradeRoadDto
{
    public Guid Id { get; set; }
}
