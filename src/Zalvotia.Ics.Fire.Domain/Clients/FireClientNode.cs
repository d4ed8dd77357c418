using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.Fire.Clients;

public class FireClientNode : Entity<Guid>
{
    public Guid ClientId { get; set; }
    public string Code { get; set; }
    public string Name { get; set; }
}
