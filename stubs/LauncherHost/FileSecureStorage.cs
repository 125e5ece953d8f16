// Stands in for MAUI Essentials' ISecureStorage (Windows keeps it encrypted per user). Here it is a
// plain JSON file of key -> value in the data folder: NOT encrypted.
using System.Text.Json;
using Microsoft.Maui.Storage;

namespace FenneVik.LauncherHost;

internal sealed class FileSecureStorage : ISecureStorage
{
    private readonly string _path;
    private readonly Dictionary<string, string> _values;

    public FileSecureStorage(string path)
    {
        _path = path;
        _values = File.Exists(path)
            ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) ?? []
            : [];
    }

    public Task<string?> GetAsync(string key)
    {
        lock (_values)
            return Task.FromResult(_values.TryGetValue(key, out var value) ? value : null);
    }

    public Task SetAsync(string key, string value)
    {
        lock (_values)
        {
            _values[key] = value;
            Save();
        }
        return Task.CompletedTask;
    }

    public bool Remove(string key)
    {
        lock (_values)
        {
            var removed = _values.Remove(key);
            Save();
            return removed;
        }
    }

    public void RemoveAll()
    {
        lock (_values)
        {
            _values.Clear();
            Save();
        }
    }

    private void Save() => File.WriteAllText(_path, JsonSerializer.Serialize(_values));
}
