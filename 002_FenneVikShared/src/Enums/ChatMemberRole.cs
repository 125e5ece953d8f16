/*
 * Four channel member roles, serialized to JSON by name rather than by number.
 */
using System.Text.Json.Serialization;

namespace FenneVik.Shared.Enums;

/// <summary>Channel member roles.</summary>
[JsonConverter(typeof(JsonStringEnumConverter))]
public enum ChatMemberRole
{
    Member,
    Moderator,
    Admin,
    Owner,
}
