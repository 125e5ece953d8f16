using System.Diagnostics;
using System.IO.Compression;
using System.Net.Http.Headers;
using System.Security.Cryptography;

namespace FenneVik.Launcher.Services;

/// <summary>
/// Downloads a file into "{outputPath}.part" with HTTP Range resume, reports progress, checks the
/// SHA-256 checksum and renames the finished file to outputPath. A cancelled download keeps its
/// .part file so a later call can resume from its length.
/// </summary>
public class DownloadEngine
{
    private static readonly HttpClient Http = new() { Timeout = Timeout.InfiniteTimeSpan };

    /// <summary>
    /// progress receives (bytes downloaded, total bytes, bytes per second). A checksum may carry a
    /// "sha256:" prefix; null or empty skips the check.
    /// </summary>
    public async Task DownloadAsync(
        string url,
        string outputPath,
        string? checksum,
        long expectedSize,
        long startByte,
        Action<long, long, double>? progress,
        CancellationToken cancellationToken)
    {
        var partPath = outputPath + ".part";
        if (!File.Exists(partPath))
            startByte = 0;

        // A .part that already holds the whole file (paused during its check) only needs the check.
        if (expectedSize <= 0 || startByte < expectedSize)
            await ReceiveAsync(url, partPath, expectedSize, startByte, progress, cancellationToken);

        if (!string.IsNullOrEmpty(checksum))
        {
            var expected = checksum.StartsWith("sha256:", StringComparison.OrdinalIgnoreCase) ? checksum[7..] : checksum;
            string actual;
            await using (var file = File.OpenRead(partPath))
                actual = Convert.ToHexString(await SHA256.HashDataAsync(file, cancellationToken));
            if (!actual.Equals(expected, StringComparison.OrdinalIgnoreCase))
            {
                File.Delete(partPath);
                throw new InvalidDataException($"Checksum mismatch: expected {expected}, got {actual.ToLowerInvariant()}");
            }
        }

        File.Move(partPath, outputPath, overwrite: true);
    }

    private static async Task ReceiveAsync(
        string url,
        string partPath,
        long expectedSize,
        long startByte,
        Action<long, long, double>? progress,
        CancellationToken cancellationToken)
    {
        using var request = new HttpRequestMessage(HttpMethod.Get, url);
        if (startByte > 0)
            request.Headers.Range = new RangeHeaderValue(startByte, null);

        using var response = await Http.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
        response.EnsureSuccessStatusCode();

        // A server that ignores the range answers 200 with the whole file, so the download starts over.
        if (response.StatusCode != System.Net.HttpStatusCode.PartialContent)
            startByte = 0;

        var total = response.Content.Headers.ContentLength is { } length ? startByte + length : expectedSize;
        var downloaded = startByte;
        var stopwatch = Stopwatch.StartNew();

        await using (var file = new FileStream(partPath, startByte > 0 ? FileMode.Append : FileMode.Create, FileAccess.Write, FileShare.None, 81920, useAsync: true))
        await using (var body = await response.Content.ReadAsStreamAsync(cancellationToken))
        {
            var buffer = new byte[81920];
            int read;
            while ((read = await body.ReadAsync(buffer, cancellationToken)) > 0)
            {
                await file.WriteAsync(buffer.AsMemory(0, read), cancellationToken);
                downloaded += read;
                var seconds = stopwatch.Elapsed.TotalSeconds;
                progress?.Invoke(downloaded, total, seconds > 0 ? (downloaded - startByte) / seconds : 0);
            }
        }
    }

    public static Task ExtractZipAsync(string zipPath, string destinationFolder) =>
        Task.Run(() => ZipFile.ExtractToDirectory(zipPath, destinationFolder, overwriteFiles: true));
}
