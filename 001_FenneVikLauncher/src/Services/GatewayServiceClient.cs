using System.Net.Http.Json;
using FenneVik.Shared.Models;

namespace FenneVik.Launcher.Services;

/// <summary>
/// Shared plumbing of the gateway clients: each call goes through the "GatewayClient" named client
/// and reads the ApiResponse envelope. A failed answer throws with the server's message.
/// </summary>
public abstract class GatewayServiceClient
{
    protected HttpClient Http { get; }

    protected GatewayServiceClient(IHttpClientFactory httpClientFactory)
    {
        Http = httpClientFactory.CreateClient("GatewayClient");
    }

    /// <summary>
    /// Fills "{name}" placeholders of a route with escaped values, in the order given.
    /// </summary>
    protected static string Route(string template, params (string Name, string Value)[] values)
    {
        foreach (var (name, value) in values)
            template = template.Replace("{" + name + "}", Uri.EscapeDataString(value));
        return template;
    }

    /// <summary>
    /// Appends the query parameters whose values are not null.
    /// </summary>
    protected static string WithQuery(string path, params (string Name, object? Value)[] query)
    {
        var parts = query.Where(q => q.Value is not null)
            .Select(q => $"{q.Name}={Uri.EscapeDataString(q.Value is Enum e ? Convert.ToInt32(e).ToString() : q.Value!.ToString()!)}");
        var joined = string.Join("&", parts);
        return joined.Length == 0 ? path : $"{path}?{joined}";
    }

    protected Task<T> GetAsync<T>(string path) => SendAsync<T>(HttpMethod.Get, path, null);
    protected Task<T> PostAsync<T>(string path, object? body = null) => SendAsync<T>(HttpMethod.Post, path, body);
    protected Task<T> PutAsync<T>(string path, object? body = null) => SendAsync<T>(HttpMethod.Put, path, body);

    protected Task PostAsync(string path, object? body = null) => SendAsync<object>(HttpMethod.Post, path, body);
    protected Task PutAsync(string path, object? body = null) => SendAsync<object>(HttpMethod.Put, path, body);
    protected Task DeleteAsync(string path) => SendAsync<object>(HttpMethod.Delete, path, null);

    protected async Task<T> SendAsync<T>(HttpMethod method, string path, object? body)
    {
        using var request = new HttpRequestMessage(method, path);
        if (body is HttpContent content)
            request.Content = content;
        else if (body is not null)
            request.Content = JsonContent.Create(body, body.GetType());

        using var response = await Http.SendAsync(request);
        ApiResponse<T>? envelope = null;
        try
        {
            envelope = await response.Content.ReadFromJsonAsync<ApiResponse<T>>();
        }
        catch (Exception) when (!response.IsSuccessStatusCode)
        {
            // A failure without an envelope is reported by its status below.
        }

        if (!response.IsSuccessStatusCode || envelope is null || !envelope.Success)
        {
            var message = envelope?.Message;
            throw new HttpRequestException(
                string.IsNullOrWhiteSpace(message) ? $"The request failed (HTTP {(int)response.StatusCode})." : message,
                null,
                response.IsSuccessStatusCode ? null : response.StatusCode);
        }

        return envelope.Data!;
    }
}
