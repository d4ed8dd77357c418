/*
 * EF Core context with one table per entity and no model setup, so conventions make each Id the
 * key and generate empty Guid keys when an entity is added.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.Fire.Clients;
using Zalvotia.Ics.Fire.Records;

namespace Zalvotia.Ics.Fire.EntityFrameworkCore;

public class FireDbContext(DbContextOptions<FireDbContext> options) : DbContext(options)
{
    public DbSet<FireClient> FireClients { get; set; }
    public DbSet<FireClientNode> FireClientNodes { get; set; }
    public DbSet<FireRecord> FireRecords { get; set; }
    public DbSet<FireAlertRecord> FireAlertRecords { get; set; }
}
