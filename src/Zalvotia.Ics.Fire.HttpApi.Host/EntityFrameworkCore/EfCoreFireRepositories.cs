/*
 * EF Core repositories, one per domain repository interface, each being the generic EF Core base
 * over FireDbContext with no added behaviour. Repositories resolved in one scope share that
 * scope's context and its change tracking.
 */
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Zalvotia.Ics.Fire.Clients;
using Zalvotia.Ics.Fire.Records;

namespace Zalvotia.Ics.Fire.EntityFrameworkCore;

public class EfCoreFireClientRepository(FireDbContext dbContext) : EfCoreRepository<FireDbContext, FireClient, Guid>(dbContext), IFireClientRepository;
public class EfCoreFireClientNodeRepository(FireDbContext dbContext) : EfCoreRepository<FireDbContext, FireClientNode, Guid>(dbContext), IFireClientNodeRepository;
public class EfCoreFireRecordRepository(FireDbContext dbContext) : EfCoreRepository<FireDbContext, FireRecord, Guid>(dbContext), IFireRecordRepository;
public class EfCoreFireAlertRecordRepository(FireDbContext dbContext) : EfCoreRepository<FireDbContext, FireAlertRecord, Guid>(dbContext), IFireAlertRecordRepository;
