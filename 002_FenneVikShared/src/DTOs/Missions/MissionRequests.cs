using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Missions;

// ============================================================
// Mission Request DTOs for CRUD + DAG Graph
// ============================================================

/// <summary>
/// Request to update an existing mission definition.
/// </summary>
public record UpdateMissionRequest(
    string? Name,
    string? Description,
    int? MinLevel,
    MissionCategory? Category,
    string? ZoneTag,
    string? GiverTag,
    MissionTriggerType? TriggerType,
    string? TriggerItemTag,
    bool? IsRepeatable,
    float? TimeLimitSeconds,
    List<string>? PrerequisiteMissionTags,
    List<MissionStepDto>? Steps,
    List<MissionRewardDto>? Rewards);

// ============================================================
// Mission List Response
// ============================================================

/// <summary>
/// Response containing a paginated list of mission definitions.
/// </summary>
public record MissionDefinitionListResponse(
    List<MissionDefinitionDto> Missions,
    int TotalCount);

// ============================================================
// Mission Graph (DAG) DTOs for Visual Editor
// ============================================================

/// <summary>
/// Graph representation of a mission DAG for the visual node-graph editor.
/// </summary>
public record MissionGraphDto(
    List<EditorNodeDto> Nodes,
    List<EditorConnectionDto> Connections);

/// <summary>
/// A node in the visual mission editor graph.
/// </summary>
public record EditorNodeDto(
    string Id,
    string NodeType,
    double X,
    double Y,
    Dictionary<string, object>? Properties);

/// <summary>
/// A directed connection between two nodes in the visual mission editor.
/// </summary>
public record EditorConnectionDto(
    string SourceNodeId,
    string SourcePortId,
    string TargetNodeId,
    string TargetPortId);
