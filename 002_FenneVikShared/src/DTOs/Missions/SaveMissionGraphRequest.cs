/*
 * Wraps a mission graph, which validation requires to be non-null.
 */
using System.ComponentModel.DataAnnotations;

namespace FenneVik.Shared.DTOs.Missions;

public record SaveMissionGraphRequest(
    [Required]
    MissionGraphDto Graph
);
