// Stands in for the MAUI Essentials platform setup of a platform head: plain-net10.0 Essentials
// throws for SecureStorage and AppInfo, so file-backed and fixed implementations are installed
// through Essentials' internal SecureStorage.SetDefault and AppInfo.SetCurrent.
using System.Reflection;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Storage;

namespace FenneVik.LauncherHost;

public static class EssentialsSetup
{
    /// <summary>Keeps SecureStorage in <paramref name="dataDir"/>; calling again switches to another folder.</summary>
    public static void Install(string dataDir)
    {
        Directory.CreateDirectory(dataDir);
        const BindingFlags internalStatic = BindingFlags.NonPublic | BindingFlags.Static;
        typeof(SecureStorage).GetMethod("SetDefault", internalStatic)!
            .Invoke(null, [new FileSecureStorage(Path.Combine(dataDir, "secure-storage.json"))]);
        typeof(AppInfo).GetMethod("SetCurrent", internalStatic)!
            .Invoke(null, [new HostAppInfo()]);
    }
}
