using System;
using System.Collections.Generic;

namespace FenneVik.Shared.DTOs.Social;

/// <summary>
/// Full profile info for a single user. Safe to send to any authenticated caller —
/// only exposes data the user has deliberately made public.
/// </summary>
public record UserProfileDto(
    string UserId,
    string Username,
    string Bio,
    string AvatarUrl,
    string BannerUrl,
    string BannerColor,
    List<string> Badges,
    List<AchievementDto> Achievements,
    DateTimeOffset MemberSince);
