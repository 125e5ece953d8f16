namespace FenneVik.Shared.DTOs.Social;

/// <summary>Request body for PUT /api/social/me/home-profile.</summary>
public record UpdateHomeProfileRequest(string Bio, string BannerColor);
