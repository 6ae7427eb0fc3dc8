/*
 * Checks GoldPack against a licence checker that refuses every key, with the key held in memory
 * storage.
 */
using Host;
using Monetization.Packs;
using Xunit;

public class GoldPackTests
{
    [Fact]
    public void StoredKeyThatTheCheckerRefusesIsNotInstalledAndIsDeleted()
    {
        // A key already in storage is still returned by GetLicense, but the refusal must leave the
        // pack uninstalled and clear the storage, which then reads back as null.
        var storage = new MemoryLicenseStorage("STORED-KEY");
        var pack = new GoldPack(storage, new RefusingLicenseChecker());

        Assert.Equal("STORED-KEY", pack.GetLicense().Key);
        Assert.False(pack.IsInstalled);
        Assert.Null(storage.Read());
    }

    [Fact]
    public void RefusedKeyIsNeitherStoredNorAnnounced()
    {
        var storage = new MemoryLicenseStorage();
        var pack = new GoldPack(storage, new RefusingLicenseChecker());
        var announced = false;
        // Activated is subscribed before Activate, so any announcement of the refused key would be
        // caught.
        pack.Activated += p => announced = true;

        pack.Activate("NEW-KEY");

        Assert.False(announced);
        Assert.Null(storage.Read());
        Assert.False(pack.IsInstalled);
    }
}
