/*
 * Integration tests that start the host for each test on its own SQLite file, seed clients, nodes,
 * three plain records and four alerts, and call each route with header sign-in. C1 has two open
 * ALM alerts on node 5 and a closed FLT alert on node 6; C2 has one open ALM alert on node 5.
 */
using System.Security.Claims;
using Microsoft.AspNetCore.Mvc.Testing;
using Volo.Abp.Application.Dtos;
using Xunit;
using Zalvotia.Ics.Fire.Clients;
using Zalvotia.Ics.Fire.EntityFrameworkCore;
using Zalvotia.Ics.Fire.Enums;
using Zalvotia.Ics.Fire.Records;
using Zalvotia.Ics.Fire.Records.Dtos;
using Zalvotia.Ics.MessageNumber.Toolbars;

namespace Zalvotia.Ics.Fire.Tests;

public class FireTests
{
    private static readonly Guid UserId = Guid.NewGuid();
    /// <summary>
    /// Each instance gets a fresh database file, and xUnit creates one instance per test.
    /// </summary>
    private readonly WebApplicationFactory<Program> factory = new WebApplicationFactory<Program>()
        .WithWebHostBuilder(x => x.UseSetting("ConnectionStrings:Default", $"Data Source={Guid.NewGuid()}.db"));
    private readonly FireClient one = new() { Id = Guid.NewGuid(), Code = "C1", Name = "One" }, two = new() { Id = Guid.NewGuid(), Code = "C2", Name = "Two" };
    private readonly FireAlertRecord alert = Alert("C2", "5");

    /// <summary>
    /// Reading factory.Services starts the host, whose startup creates the tables before this
    /// seeding runs.
    /// </summary>
    public FireTests()
    {
        var db = factory.Services.CreateScope().ServiceProvider.GetRequiredService<FireDbContext>();
        db.AddRange(one, two, new FireClientNode { ClientId = one.Id, Code = "5", Name = "A" }, new FireClientNode { ClientId = two.Id, Code = "5", Name = "B" },
            new FireRecord { DeviceNo = "C2", RecordType = (byte)RecordTypes.Analogue, Value = 5 }, new FireRecord { DeviceNo = "X" }, new FireRecord { DeviceNo = "C1", RecordType = 9 },
            alert, Alert("C1", "5", 8), Alert("C1", "5", 9), Alert("C1", "6", 11, FireRecordType.FLT, true));
        db.SaveChanges();
    }

    private static FireAlertRecord Alert(string deviceNo, string nodeNo, int minutesAgo = 0, FireRecordType type = 0, bool isClosed = false) =>
        new() { DeviceNo = deviceNo, NodeNo = nodeNo, RecordType = type, RecoredTime = DateTime.Now.AddMinutes(-minutesAgo), IsClosed = isClosed };

    /// <summary>
    /// An empty permissions string gives one empty claim, which grants nothing.
    /// </summary>
    private HttpClient Client(string permissions = "Fire.FireRecord,Fire.FireAlertRecord")
    {
        var http = factory.CreateClient();
        http.DefaultRequestHeaders.Add("X-User-Id", UserId.ToString());
        http.DefaultRequestHeaders.Add("X-User-Name", "Ann");
        http.DefaultRequestHeaders.Add("X-Permissions", permissions);
        return http;
    }

    [Fact]
    public async Task FireRecords()
    {
        const string route = "/api/app/fire-record";
        // Three records are seeded, yet exactly one is expected.
        var record = (await Client("Fire.FireRecord").GetFromJsonAsync<PagedResultDto<FireRecordDto>>(route)).Items.Single();
        Assert.Equal(("Two", "B"), (record.ClientName, record.NodeName));
        // Sending no headers makes sign-in answer 401.
        Assert.Equal(401, (int)(await factory.CreateClient().GetAsync(route)).StatusCode);
        // Signing in without a permission gives 403.
        Assert.Equal(403, (int)(await Client("").GetAsync(route)).StatusCode);
        // For an unknown id the repository throws, which gives 404.
        Assert.Equal(404, (int)(await Client().GetAsync($"{route}/{Guid.NewGuid()}")).StatusCode);
    }

    [Fact]
    public async Task FireAlertRecords()
    {
        // Sorting by DeviceNo descending puts the C2 alert first, while TotalCount still counts
        // all four alerts, including the closed one.
        var list = await Client().GetFromJsonAsync<PagedResultDto<FireAlertRecordDto>>("/api/app/fire-alert-record?Sorting=DeviceNo desc&MaxResultCount=1");
        Assert.Equal((4, "Two", "B"), (list.TotalCount, list.Items.Single().ClientName, list.Items[0].NodeName));
    }

    [Fact]
    public async Task Close()
    {
        Assert.Equal(403, (int)(await Client("").PostAsJsonAsync("/api/app/fire-alert-record/close", alert)).StatusCode);
        // The closer's id and name are expected to come from the sign-in headers.
        var response = await Client().PostAsJsonAsync("/api/app/fire-alert-record/close", new { alert.Id, IsClosed = true });
        var closed = await response.Content.ReadFromJsonAsync<FireAlertRecordDto>();
        Assert.Equal((true, UserId, "Ann"), (closed.IsClosed, closed.CloserId, closed.CloserName));
    }

    [Fact]
    public async Task CurrentAlertNodeList() =>
        Assert.Equal(["5"], await Client().GetFromJsonAsync<List<string>>($"/api/app/fire-alert-record/current-alert-node-list/{one.Id}"));

    [Fact]
    public async Task TypeCountList()
    {
        var counts = await Client().GetFromJsonAsync<List<FireAlertRecordTypeCountDto>>("/api/app/fire-alert-record/type-count-list?deviceNo=C1");
        // Expected counts are two ALM alerts plus the closed FLT alert, so closed records are
        // counted; Order puts ALM first.
        Assert.Equal([(FireRecordType.ALM, 2), (FireRecordType.FLT, 1)], counts.Select(x => (x.Type, x.Count)).Order());
    }

    [Fact]
    public async Task ToolbarCount()
    {
        // Resolved directly from the container, so no request middleware runs.
        var contributor = factory.Services.CreateScope().ServiceProvider.GetRequiredService<IMessageNumberAppServiceContributor>();
        // Thread.CurrentPrincipal flows across awaits, so the contributor sees this claim.
        Thread.CurrentPrincipal = new ClaimsPrincipal(new ClaimsIdentity([new Claim("Permission", "Fire.FireAlertRecord")]));
        var info = await contributor.GetInfoAsync();
        // The expected count of 3 is the four alerts minus the closed one.
        Assert.Equal(("Fire", "Fire", 3), (info.Key, info.Name, info.Count));
        Thread.CurrentPrincipal = null;
        // There is no principal now, so null is expected.
        Assert.Null(await contributor.GetInfoAsync());
    }
}
