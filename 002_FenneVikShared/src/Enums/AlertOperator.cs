using System.Text.Json.Serialization;

namespace FenneVik.Shared.Enums;

/// <summary>Alert threshold comparison operators.</summary>
[JsonConverter(typeof(JsonStringEnumConverter))]
public enum AlertOperator { GreaterThan, LessThan, Equals }
