/*
 * Hosts the fire HTTP API: registers the module tree and a SQLite FireDbContext, creates the
 * schema at startup, signs requests in from headers, and maps routes that each forward their bound
 * input straight to a record app service.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Modularity;
using Zalvotia.Ics.Fire;
using Zalvotia.Ics.Fire.EntityFrameworkCore;
using Zalvotia.Ics.Fire.Records;
using Zalvotia.Ics.Fire.Records.Dtos;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddApplication<FireHttpApiHostModule>()
    .AddSqlite<FireDbContext>(builder.Configuration.GetConnectionString("Default"))
    .AddLocalization()
    .AddAuthorization();
var app = builder.Build();
// EnsureCreated builds the tables from the model only when the database is new and applies no
// migrations, so model changes need a fresh database.
using (var scope = app.Services.CreateScope()) scope.ServiceProvider.GetRequiredService<FireDbContext>().Database.EnsureCreated();
// Runs ahead of every endpoint, so a request without a valid X-User-Id gets 401 before any handler
// runs.
app.UseHeaderSignIn();
var records = app.MapGroup("/api/app/fire-record");
records.MapGet("", ([AsParameters] PagedAndSortedResultRequestDto input, IFireRecordAppService service) => service.GetListAsync(input));
records.MapGet("{id}", (Guid id, IFireRecordAppService service) => service.GetAsync(id));
var alerts = app.MapGroup("/api/app/fire-alert-record");
alerts.MapGet("", ([AsParameters] PagedAndSortedResultRequestDto input, IFireAlertRecordAppService service) => service.GetListAsync(input));
alerts.MapGet("{id}", (Guid id, IFireAlertRecordAppService service) => service.GetAsync(id));
alerts.MapPost("close", (CloseFireAlertRecordDto input, IFireAlertRecordAppService service) => service.CloseAsync(input));
alerts.MapGet("current-alert-node-list/{clientId}", (Guid clientId, IFireAlertRecordAppService service) => service.GetCurrentAlertNodeListAsync(clientId));
alerts.MapGet("type-count-list", (string deviceNo, IFireAlertRecordAppService service) => service.GetTypeCountListAsync(deviceNo));
app.Run();

[DependsOn(typeof(FireApplicationModule))]
public class FireHttpApiHostModule : AbpModule;
