// Stands in for MAUI Essentials' IAppInfo of a platform head (the Windows package info): the name
// and the launcher assembly's version.
using Microsoft.Maui.ApplicationModel;

namespace FenneVik.LauncherHost;

internal sealed class HostAppInfo : IAppInfo
{
    public string PackageName => "FenneVik.Launcher";
    public string Name => "Solvilor Launcher";
    public Version Version { get; } = typeof(FenneVik.Launcher.MauiProgram).Assembly.GetName().Version ?? new Version(1, 0, 0);
    public string VersionString => Version.ToString(3);
    public string BuildString => Version.Build.ToString();
    public AppTheme RequestedTheme => AppTheme.Dark;
    public AppPackagingModel PackagingModel => AppPackagingModel.Unpackaged;
    public LayoutDirection RequestedLayoutDirection => LayoutDirection.LeftToRight;
    public void ShowSettingsUI() { }
}
