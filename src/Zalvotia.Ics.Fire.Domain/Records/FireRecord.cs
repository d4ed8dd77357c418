using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.Fire.Records;

public class FireRecord : Entity<Guid>
{
    public string DeviceNo { get; set; }
    public byte RecordType { get; set; }
    public int Value { get; set; }
}
