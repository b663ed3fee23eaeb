namespace Zalvotia.Ics.Subgrade.Infos.Dtos;

public class SubgradeDeviceDto : CreateSubgradeDeviceDto
{
    public Guid Id { get; set; }
}
