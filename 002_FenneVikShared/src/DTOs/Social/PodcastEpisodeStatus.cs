/*
 * String values for a podcast episode's three lifecycle states, compared as exact text.
 */
using System.ComponentModel.DataAnnotations;

namespace FenneVik.Shared.DTOs.Social;

/// <summary>Episode lifecycle status.</summary>
public static class PodcastEpisodeStatus
{
    public const string Draft = "Draft";
    public const string Published = "Published";
    public const string Archived = "Archived";
}
