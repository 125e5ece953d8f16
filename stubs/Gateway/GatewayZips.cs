// Stand-in for the FenneVik API gateway (the game's backend, not rebuilt here).
// Builds, in memory, the zips it serves: a title's build and the launcher's self-update.
using System.IO.Compression;
using System.Text;

namespace FenneVik.Gateway;

public static class GatewayZips
{
    /// <summary>Unix mode 0100755 (regular file, rwxr-xr-x) in the high half of ExternalAttributes.</summary>
    private const int Executable = 0x81ED << 16;
    private const int Regular = 0x81A4 << 16; // 0100644
    private static readonly DateTimeOffset Stamp = new(2026, 1, 1, 0, 0, 0, TimeSpan.Zero);

    /// <summary>{gameId}.exe (a shell script that prints the name, waits 3 s, exits 0) and data.pak.</summary>
    public static byte[] Game(string gameId, string name)
    {
        // The .exe entries hold /bin/sh scripts marked executable through Unix mode bits, so they
        // start only on a Unix-like system, not as the Windows programs the build info announces.
        var script = $"""
            #!/bin/sh
            # {gameId}.exe - stand-in game executable built by the FenneVik gateway stand-in.
            echo {Quote($"{name} is running")}
            sleep 3
            exit 0

            """;
        var pak = new byte[64 * 1024];
        var seed = (uint)gameId.Aggregate(17, (h, c) => h * 31 + c);
        for (var i = 0; i < pak.Length; i++)
        {
            seed = seed * 1103515245 + 12345;
            pak[i] = (byte)(seed >> 16);
        }
        return Zip(zip =>
        {
            Add(zip, $"{gameId}.exe", Encoding.UTF8.GetBytes(script), Executable, CompressionLevel.Optimal);
            Add(zip, "data.pak", pak, Regular, CompressionLevel.NoCompression);
        });
    }

    /// <summary>SolvilorUpdater.exe (a shell script standing in for the updater) and VERSION.</summary>
    public static byte[] Launcher(string version)
    {
        const string updater = """
            #!/bin/sh
            # SolvilorUpdater.exe - stands in for the real Solvilor launcher updater.
            # Served by the FenneVik gateway stand-in. Records its arguments in updater-args.log
            # beside itself, waits for the launcher (--pid) to end, then copies --source into --target.
            DIR=$(cd "$(dirname "$0")" && pwd)
            echo "$@" >> "$DIR/updater-args.log"
            P=""; S=""; T=""; E=""
            while [ $# -gt 0 ]; do
              case "$1" in
                --pid) P="$2" ;;
                --source) S="$2" ;;
                --target) T="$2" ;;
                --exe) E="$2" ;;
              esac
              shift
            done
            if [ -n "$P" ]; then
              while kill -0 "$P" 2>/dev/null; do sleep 0.2; done
            fi
            if [ -n "$S" ] && [ -n "$T" ]; then
              cp -R "$S"/. "$T"/
            fi
            exit 0

            """;
        return Zip(zip =>
        {
            Add(zip, "SolvilorUpdater.exe", Encoding.UTF8.GetBytes(updater), Executable, CompressionLevel.Optimal);
            Add(zip, "VERSION", Encoding.UTF8.GetBytes(version + "\n"), Regular, CompressionLevel.Optimal);
        });
    }

    private static byte[] Zip(Action<ZipArchive> fill)
    {
        using var ms = new MemoryStream();
        using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, leaveOpen: true)) fill(zip);
        return ms.ToArray();
    }

    private static void Add(ZipArchive zip, string name, byte[] content, int attributes, CompressionLevel level)
    {
        var entry = zip.CreateEntry(name, level);
        entry.ExternalAttributes = attributes;
        entry.LastWriteTime = Stamp;
        using var s = entry.Open();
        s.Write(content);
    }

    private static string Quote(string text) => "'" + text.Replace("'", "'\\''") + "'";
}
