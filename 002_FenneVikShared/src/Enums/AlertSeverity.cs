using System.Text.Json.Serialization;

namespace FenneVik.Shared.Enums;

/// <summary>Alert severity levels.</summary>
[JsonConverter(typeof(JsonStringEnumConverter))]
public enum AlertSeverity { Info, Warning, Critical }
