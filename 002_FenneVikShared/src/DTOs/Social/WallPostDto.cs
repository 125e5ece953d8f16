using System;

namespace FenneVik.Shared.DTOs.Social;

/// <summary>
/// A single wall post as returned by GET /api/social/users/{userId}/wall.
/// <see cref="LikedByMe"/> and per-viewer flags are computed server-side for the
/// authenticated caller so the client doesn't need a separate like-check round-trip.
/// </summary>
public record WallPostDto(
    string PostId,
    string AuthorId,
    string AuthorUsername,
    string Content,
    int LikeCount,
    bool LikedByMe,
    int CommentCount,
    bool IsPinned,
    bool IsEdited,
    DateTimeOffset CreatedAt);
