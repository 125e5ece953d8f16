/*
 * Six chat channel kinds; the JSON converter writes member names, so renaming one changes the JSON
 * text.
 */
using System.Text.Json.Serialization;

namespace FenneVik.Shared.Enums;

/// <summary>Channel types.</summary>
[JsonConverter(typeof(JsonStringEnumConverter))]
public enum ChatChannelType
{
    DirectMessage,
    BlockChat,
    NeighborhoodChat,
    Organization,
    Location,
    Friends,
}
