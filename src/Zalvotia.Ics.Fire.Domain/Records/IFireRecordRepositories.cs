/*
 * Repository contracts for both record entities, adding nothing to the generic repository.
 */
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Fire.Records;

public interface IFireRecordRepository : IRepository<FireRecord, Guid>;
public interface IFireAlertRecordRepository : IRepository<FireAlertRecord, Guid>;
