namespace FenneVik.Shared.DTOs.Territory;

/// <summary>
/// Represents a request to update the terraform write-permission rules for a territory zone.
/// All terrain-limit fields are optional; supply only the fields that should change.
/// </summary>
public record UpdateTerraformRulesRequest(
    int? MaxDigDepth,
    int? MaxBuildHeight,
    int? MaxTerraformRadiusPerAction,
    bool? AllowWaterModification,
    bool? AllowTerrainSmoothing,
    List<string>? RestrictedToolTags,
    List<string>? RestrictedMaterialTags)
{
    /// <summary>
    /// Gets the updated maximum dig depth in world units, or <c>null</c> to leave the current value unchanged.
    /// </summary>
    /// <value>An optional integer representing the new maximum dig depth.</value>
    public int? MaxDigDepth { get; init; } = MaxDigDepth;

    /// <summary>
    /// Gets the updated maximum build height in world units, or <c>null</c> to leave the current value unchanged.
    /// </summary>
    /// <value>An optional integer representing the new maximum build height.</value>
    public int? MaxBuildHeight { get; init; } = MaxBuildHeight;

    /// <summary>
    /// Gets the updated maximum per-action terraform radius in world units, or <c>null</c> to leave the current value unchanged.
    /// </summary>
    /// <value>An optional integer representing the new per-action terraform radius limit.</value>
    public int? MaxTerraformRadiusPerAction { get; init; } = MaxTerraformRadiusPerAction;

    /// <summary>
    /// Gets the updated water-modification permission, or <c>null</c> to leave the current value unchanged.
    /// </summary>
    /// <value>An optional boolean indicating whether water terrain modification is permitted.</value>
    public bool? AllowWaterModification { get; init; } = AllowWaterModification;

    /// <summary>
    /// Gets the updated terrain-smoothing permission, or <c>null</c> to leave the current value unchanged.
    /// </summary>
    /// <value>An optional boolean indicating whether terrain smoothing is permitted.</value>
    public bool? AllowTerrainSmoothing { get; init; } = AllowTerrainSmoothing;

    /// <summary>
    /// Gets the updated collection of restricted tool tags, or <c>null</c> to leave the current value unchanged.
    /// </summary>
    /// <value>An optional list of tool tag strings to set as restricted, or <c>null</c> to keep the existing list.</value>
    public List<string>? RestrictedToolTags { get; init; } = RestrictedToolTags;

    /// <summary>
    /// Gets the updated collection of restricted material tags, or <c>null</c> to leave the current value unchanged.
    /// </summary>
    /// <value>An optional list of material tag strings to set as restricted, or <c>null</c> to keep the existing list.</value>
    public List<string>? RestrictedMaterialTags { get; init; } = RestrictedMaterialTags;
}
