/*
 * Device fields shared by every shape of a device: the update DTO adds nothing to the create DTO,
 * and the read DTO adds only the Guid Id, which the stored entity inherits in turn.
 */
namespace Zalvotia.Ics.Subgrade.Infos.Dtos;

public class CreateSubgradeDeviceDto
{
    public string DeviceNo { get; set; }
    public string Name { get; set; }
    public double Length { get; set; }
    public double Width { get; set; }
    public double Height { get; set; }
    public string Department { get; set; }
    public string Supplier { get; set; }
    public string ModelCode { get; set; }
    public string Driver { get; set; }
    public string PhoneNumber { get; set; }
    public string Remark { get; set; }
}

public class UpdateSubgradeDeviceDto : CreateSubgradeDeviceDto;

public class SubgradeDeviceDto : CreateSubgradeDeviceDto
{
    public Guid Id { get; set; }
}
