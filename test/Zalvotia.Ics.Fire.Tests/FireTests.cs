using System.Net.Http.Json;
using System.Security.Claims;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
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
    private readonly WebApplicationFactory<Program> factory = new WebApplicationFactory<Program>()
        .WithWebHostBuilder(x => x.UseSetting("ConnectionStrings:Default", $"Data Source={Guid.NewGuid()}.db"));
    private readonly FireClient client = new() { Id = Guid.NewGuid(), Code = "C1", Name = "One" };

    private HttpClient Client(string permissions = "Fire.FireRecord,Fire.FireAlertRecord")
    {
        var http = factory.CreateClient();
        http.DefaultRequestHeaders.Add("X-User-Id", UserId.ToString());
        http.DefaultRequestHeaders.Add("X-User-Name", "Ann");
        http.DefaultRequestHeaders.Add("X-Permissions", permissions);
        return http;
    }

    private void Seed(params object[] rows)
    {
        var db = factory.Services.CreateScope().ServiceProvider.GetRequiredService<FireDbContext>();
        db.AddRange(rows);
        db.SaveChanges();
    }

    private static FireAlertRecord Alert(string nodeNo, FireRecordType type = 0, int minutesAgo = 0, string deviceNo = "C1", bool isClosed = false) =>
        new() { DeviceNo = deviceNo, NodeNo = nodeNo, RecordType = type, RecoredTime = DateTime.Now.AddMinutes(-minutesAgo), IsClosed = isClosed };

    [Fact]
    public async Task FireRecords()
    {
        var other = new FireClient { Id = Guid.NewGuid(), Code = "C2", Name = "Two" };
        Seed(client, other, new FireClientNode { ClientId = client.Id, Code = "5", Name = "A" }, new FireClientNode { ClientId = other.Id, Code = "5", Name = "B" },
            new FireRecord { DeviceNo = "C1" }, new FireRecord { DeviceNo = "C2", RecordType = 2, Value = 5 }, new FireRecord { DeviceNo = "X" }, new FireRecord { DeviceNo = "C1", RecordType = 9 });
        var list = await Client().GetFromJsonAsync<PagedResultDto<FireRecordDto>>("/api/app/fire-record?Sorting=DeviceNo desc&MaxResultCount=1");
        Assert.Equal((2, "Two", "B"), (list.TotalCount, list.Items.Single().ClientName, list.Items[0].NodeName));
        Assert.Equal(401, (int)(await factory.CreateClient().GetAsync("/api/app/fire-record")).StatusCode);
        Assert.Equal(403, (int)(await Client("Fire.FireAlertRecord").GetAsync("/api/app/fire-record")).StatusCode);
        Assert.Equal(404, (int)(await Client().GetAsync($"/api/app/fire-record/{Guid.NewGuid()}")).StatusCode);
    }

    [Fact]
    public async Task FireAlertRecords()
    {
        Seed(client, new FireClientNode { ClientId = client.Id, Code = "7", Name = "A" }, Alert("7"));
        var alert = (await Client().GetFromJsonAsync<PagedResultDto<FireAlertRecordDto>>("/api/app/fire-alert-record")).Items.Single();
        Assert.Equal(("One", "A"), (alert.ClientName, alert.NodeName));
    }

    [Fact]
    public async Task Close()
    {
        var alert = Alert("7");
        Seed(alert);
        var response = await Client().PostAsJsonAsync("/api/app/fire-alert-record/close", new { alert.Id, IsClosed = true });
        var closed = await response.Content.ReadFromJsonAsync<FireAlertRecordDto>();
        Assert.Equal((true, UserId, "Ann"), (closed.IsClosed, closed.CloserId, closed.CloserName));
    }

    [Fact]
    public async Task CurrentAlertNodeList()
    {
        Seed(client, Alert("1"), Alert("1", minutesAgo: 9), Alert("2", minutesAgo: 11), Alert("3", deviceNo: "C2"));
        Assert.Equal(["1"], await Client().GetFromJsonAsync<List<string>>($"/api/app/fire-alert-record/current-alert-node-list/{client.Id}"));
    }

    [Fact]
    public async Task TypeCountList()
    {
        Seed(Alert("1"), Alert("2"), Alert("1", FireRecordType.FLT), Alert("1", deviceNo: "C2"));
        var counts = await Client().GetFromJsonAsync<List<FireAlertRecordTypeCountDto>>("/api/app/fire-alert-record/type-count-list?deviceNo=C1");
        Assert.Equal([(FireRecordType.ALM, 2), (FireRecordType.FLT, 1)], counts.Select(x => (x.Type, x.Count)).Order());
    }

    [Fact]
    public async Task ToolbarCount()
    {
        Seed(Alert("1"), Alert("2", isClosed: true));
        var contributor = factory.Services.CreateScope().ServiceProvider.GetRequiredService<IMessageNumberAppServiceContributor>();
        Thread.CurrentPrincipal = new ClaimsPrincipal(new ClaimsIdentity([new Claim("Permission", "Fire.FireAlertRecord")]));
        var info = await contributor.GetInfoAsync();
        Assert.Equal(("Fire", "Fire", 1), (info.Key, info.Name, info.Count));
        Thread.CurrentPrincipal = null;
        Assert.Null(await contributor.GetInfoAsync());
    }
}
