/*
 * Plain record as the API returns it: the stored fields plus the client and node names the entity
 * lacks.
 */
namespace Zalvotia.Ics.Fire.Records.Dtos;

public class FireRecordDto
{
    public Guid Id { get; set; }
    public string DeviceNo { get; set; }
    public byte RecordType { get; set; }
    public int Value { get; set; }
    public string ClientName { get; set; }
    public string NodeName { get; set; }
}
