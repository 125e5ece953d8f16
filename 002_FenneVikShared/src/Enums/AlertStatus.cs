using System.Text.Json.Serialization;

namespace FenneVik.Shared.Enums;

/// <summary>Alert lifecycle status.</summary>
[JsonConverter(typeof(JsonStringEnumConverter))]
public enum AlertStatus { Active, Acknowledged, Resolved, AutoResolved }
