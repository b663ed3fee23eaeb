namespace Zalvotia.Ics.Subgrade.Records;

public class SubgradeRecordData
{
    public Guid Id { get; set; }
    /// <summary>
    /// The device's Id.
    /// </summary>
    public Guid ClientId { get; set; }
    public DateTime RecordTime { get; set; }
    public double X { get; set; }
    public double Y { get; set; }
}
