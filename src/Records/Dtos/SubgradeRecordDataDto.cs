namespace Zalvotia.Ics.Subgrade.Records.Dtos;

public class SubgradeRecordDataDto
{
    public Guid Id { get; set; }
    public Guid ClientId { get; set; }
    public DateTime RecordTime { get; set; }
    public double X { get; set; }
    public double Y { get; set; }
}

/// <summary>
/// A position as a roller posts it.
/// </summary>
public record CreateSubgradeRecordDataDto(string DeviceNo, DateTime RecordTime, double X, double Y);

public record SubgradeRecordDataCountDto(int Hour, int Count);
