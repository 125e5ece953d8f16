namespace FenneVik.Shared.Configuration;

/// <summary>
/// Base addresses of the backend services a client talks to.
/// </summary>
public class ServiceEndpoints
{
    public string Gateway { get; set; } = string.Empty;
}
