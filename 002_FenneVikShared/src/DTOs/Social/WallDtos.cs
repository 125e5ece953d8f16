namespace FenneVik.Shared.DTOs.Social;

/// <summary>Request body for POST /api/social/users/{userId}/wall.</summary>
public record CreateWallPostRequest(string Content);

/// <summary>Request body for PUT /api/social/users/{userId}/wall/{postId}.</summary>
public record EditWallPostRequest(string Content);
