using DralaVan.Shared.Data;
using DralaVan.Shared.Data.Tables;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.TimeCard;

namespace DralaVan.Tests.Shared;

/// <summary>
/// The local database tables over a temporary SQLite file.
/// </summary>
public class LocalDbTests : IDisposable
{
    readonly string _path = Path.Combine(Path.GetTempPath(), $"dralavan-{Guid.NewGuid():N}.db3");
    readonly LocalDb _db;

    public LocalDbTests() => _db = new LocalDb(_path);

    public void Dispose()
    {
        _db.Database.CloseAsync().Wait();
        File.Delete(_path);
    }

    [Fact]
    public async Task Features_DefaultForANewUser_ThenStoredPerUserAndClient()
    {
        var features = new FeatureDb(_db);
        var (fresh, isNew) = await features.GetUserFeaturesOrDefault("u1", 7);
        Assert.True(isNew);
        Assert.Contains(fresh.Features, f => f.Feature == AppFeature.TimeCard && f.IsSelected);

        await features.SaveOrUpdateUserFeatures("u1", 7, new List<AppFeatureDisplay> { new(AppFeature.Pay, "Pay", 0, true, false), new(AppFeature.TimeOff, "Time Off", 1, false, false) });
        var (stored, storedIsNew) = await features.GetUserFeaturesOrDefault("u1", 7);
        Assert.False(storedIsNew);
        Assert.Equal(new[] { (AppFeature.Pay, true), (AppFeature.TimeOff, false) }, stored.Features.Select(f => (f.Feature, f.IsSelected)));
        Assert.True((await features.GetUserFeaturesOrDefault("u1", 8)).Item2);

        Assert.Equal(1, await features.DeleteUserFeatures("u1", 7));
        Assert.True((await features.GetUserFeaturesOrDefault("u1", 7)).Item2);
    }

    [Fact]
    public async Task OfflinePunches_AreSyncedOrFailedByTheServersAnswer()
    {
        var punches = new PunchDb(_db);
        var first = new OfflinePunch { EmployeeId = "e1", DateTime = "2026-01-05T09:00:00", Activity = "In" };
        var second = new OfflinePunch { EmployeeId = "e1", DateTime = "2026-01-05T17:00:00", Activity = "Out" };
        await punches.SavePunchAsync(first);
        await punches.SavePunchAsync(second);
        await punches.SavePunchAsync(new OfflinePunch { EmployeeId = "e2" });

        Assert.Equal(new[] { "In", "Out" }, (await punches.GetPunchesToSync("e1")).Select(p => p.Activity));
        Assert.Equal("Out", (await punches.GetLastPunchAsync("e1")).Activity);

        await punches.UpdatedSyncedPunches(new List<OfflinePunchResponse> { new() { Id = first.Id, IsSyncSuccessful = true }, new() { Id = second.Id, IsSyncSuccessful = false } });
        var left = await punches.GetPunchesToSync("e1");
        Assert.Equal((second.Id, PunchDb.FailedStatus, 1), (left.Single().Id, left.Single().Status, left.Single().SyncAttempts));

        var meals = new MealAttestationDb(_db);
        await meals.InsertMealAttestationAsync(new MealAttestationModel { MealAttestation = "yes" });
        await meals.InsertMealAttestationAsync(new MealAttestationModel { MealAttestation = "no" });
        Assert.Equal("no", (await meals.GetLastMealAttestationAsync()).MealAttestation);
        Assert.Equal(2, await meals.DeleteAllMealAttestationsAsync());
    }
}
