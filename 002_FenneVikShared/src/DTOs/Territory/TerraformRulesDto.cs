namespace FenneVik.Shared.DTOs.Territory;

/// <summary>
/// Represents the write-permission rules that govern which terrain modifications
/// are allowed within a specific territory zone. These limits ensure that players
/// cannot drastically alter the landscape in protected areas or exhaust server
/// resources with unbounded terrain deformation operations.
/// </summary>
public record TerraformRulesDto(
    string ZoneId,
    int MaxDigDepth,
    int MaxBuildHeight,
    int MaxTerraformRadiusPerAction,
    bool AllowWaterModification,
    bool AllowTerrainSmoothing,
    List<string> RestrictedToolTags,
    List<string> RestrictedMaterialTags,
    DateTimeOffset UpdatedAt)
{
    /// <summary>
    /// Gets the unique identifier of the territory zone to which these rules apply.
    /// </summary>
    /// <value>A string containing the target zone's identifier.</value>
    public string ZoneId { get; init; } = ZoneId;

    /// <summary>
    /// Gets the maximum number of world units a player may dig below the surface in a single terraform action.
    /// </summary>
    /// <value>An integer representing the maximum dig depth in world units.</value>
    public int MaxDigDepth { get; init; } = MaxDigDepth;

    /// <summary>
    /// Gets the maximum elevation in world units above the terrain surface that may be raised via build-up operations.
    /// </summary>
    /// <value>An integer representing the maximum build height in world units.</value>
    public int MaxBuildHeight { get; init; } = MaxBuildHeight;

    /// <summary>
    /// Gets the maximum radius in world units that a single terraform action may affect.
    /// </summary>
    /// <value>An integer representing the per-action terraform radius limit in world units.</value>
    public int MaxTerraformRadiusPerAction { get; init; } = MaxTerraformRadiusPerAction;

    /// <summary>
    /// Gets a value indicating whether players may modify the underlying water terrain within this zone.
    /// </summary>
    /// <value><c>true</c> if water terrain modification is permitted; otherwise, <c>false</c>.</value>
    public bool AllowWaterModification { get; init; } = AllowWaterModification;

    /// <summary>
    /// Gets a value indicating whether players may use terrain smoothing operations within this zone.
    /// </summary>
    /// <value><c>true</c> if terrain smoothing is permitted; otherwise, <c>false</c>.</value>
    public bool AllowTerrainSmoothing { get; init; } = AllowTerrainSmoothing;

    /// <summary>
    /// Gets the collection of tool tags that are explicitly restricted from use in this zone.
    /// Tools carrying any of these tags cannot be used for terrain modification here.
    /// </summary>
    /// <value>A list of tool tag strings that are prohibited in this zone.</value>
    public List<string> RestrictedToolTags { get; init; } = RestrictedToolTags;

    /// <summary>
    /// Gets the collection of material tags that are explicitly restricted from use in this zone.
    /// Materials carrying any of these tags cannot be deposited or excavated here.
    /// </summary>
    /// <value>A list of material tag strings that are prohibited in this zone.</value>
    public List<string> RestrictedMaterialTags { get; init; } = RestrictedMaterialTags;

    /// <summary>
    /// Gets the date and time when these terraform rules were last updated for the zone.
    /// </summary>
    /// <value>A <see cref="DateTimeOffset"/> indicating when the rules were last modified.</value>
    public DateTimeOffset UpdatedAt { get; init; } = UpdatedAt;
}
