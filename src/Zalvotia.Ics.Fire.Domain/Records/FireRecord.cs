/*
 * Stored record whose type is a raw byte, so values outside RecordTypes also fit.
 */
namespace Zalvotia.Ics.Fire.Records;

public class FireRecord
{
    public Guid Id { get; set; }
    public string DeviceNo { get; set; }
    public byte RecordType { get; set; }
    public int Value { get; set; }
}
