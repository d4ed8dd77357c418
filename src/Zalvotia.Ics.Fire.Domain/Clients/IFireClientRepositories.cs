/*
 * Client and node repository contracts, adding nothing to the generic repository.
 */
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Fire.Clients;

public interface IFireClientRepository : IRepository<FireClient, Guid>;
public interface IFireClientNodeRepository : IRepository<FireClientNode, Guid>;
