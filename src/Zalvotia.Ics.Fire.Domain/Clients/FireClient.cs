using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.Fire.Clients;

public class FireClient : Entity<Guid>
{
    public string Code { get; set; }
    public string Name { get; set; }
}
