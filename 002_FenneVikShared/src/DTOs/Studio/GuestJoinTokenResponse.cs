namespace FenneVik.Shared.DTOs.Studio;

/// <summary>
/// Response body for POST /api/studio/sessions/{sessionId}/guest-join-token.
/// The token is a LiveKit JWT scoped to the session's unique room so guests
/// can only join the single call they were invited to.
/// </summary>
public record GuestJoinTokenResponse(
    /// <summary>Short-lived LiveKit JWT for the guest participant.</summary>
    string Token,
    /// <summary>LiveKit WebSocket URL (client reads this to initiate the connection).</summary>
    string LiveKitUrl,
    /// <summary>The sessionId — guest doesn't see this UUID, but stored for reference.</summary>
    string SessionId,
    /// <summary>The display name embedded in the token (e.g. "GuestDJ").</summary>
    string DisplayName);
