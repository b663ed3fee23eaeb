namespace Zalvotia.Ics.Subgrade.Infos.Dtos;

public class SubgradeRoadDto : CreateSubgradeRoadDto
{
    public Guid Id { get; set; }
}
