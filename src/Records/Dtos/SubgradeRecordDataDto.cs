/*
 * Record shapes: a stored point X, Y at a time, tied to a device through ClientId, which holds
 * that device's Id; input names the device by DeviceNo instead, and count rows give Hour from 0 to
 * 23.
 */
using Zalvotia.Ics.Subgrade.Infos.Dtos;

namespace Zalvotia.Ics.Subgrade.Records.Dtos;

public class SubgradeRecordDataDto
{
    public Guid Id { get; set; }
    public Guid ClientId { get; set; }
    public DateTime RecordTime { get; set; }
    public double X { get; set; }
    public double Y { get; set; }
}

public record CreateSubgradeRecordDataDto(string DeviceNo, DateTime RecordTime, double X, double Y);

public record SubgradeRecordDataCountDto(int Hour, int Count);

/// <summary>
/// A device with its latest record.
/// </summary>
public record SubgradeOnlineDeviceDto(SubgradeDeviceDto Device, DateTime RecordTime, double X, double Y);
