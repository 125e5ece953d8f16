using System.Text.Json.Serialization;

namespace FenneVik.Shared.Enums;

/// <summary>Message types.</summary>
[JsonConverter(typeof(JsonStringEnumConverter))]
public enum ChatMessageType { Text, System, Emote, Image }
