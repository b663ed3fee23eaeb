using Zalvotia.Ics.Subgrade.Infos.Dtos;

namespace Zalvotia.Ics.Subgrade.Infos;

public class SubgradeDevice : CreateSubgradeDeviceDto
{
    public Guid Id { get; set; }
}
