using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Territory;

/// <summary>
/// Represents a player property registered within the territory system, linking a
/// property identifier and owner to a specific zone and optional default plot, together
/// with its type, lifecycle status, attached building model, and decoration/furniture counts.
/// </summary>
public record PropertyDto(
    string PropertyId,
    string OwnerId,
    string OwnerName,
    string ZoneId,
    string? PlotId,
    PropertyType PropertyType,
    PropertyStatus Status,
    string? BuildingModelId,
    int FurnitureCount,
    int DecorationCount,
    DateTimeOffset CreatedAt,
    DateTimeOffset UpdatedAt)
{
    /// <summary>
    /// Gets the unique identifier of the property.
    /// </summary>
    /// <value>A string containing the unique identifier of the property.</value>
    public string PropertyId { get; init; } = PropertyId;

    /// <summary>
    /// Gets the unique identifier of the player who owns this property.
    /// </summary>
    /// <value>A string containing the owning player's identifier.</value>
    public string OwnerId { get; init; } = OwnerId;

    /// <summary>
    /// Gets the display name of the property owner.
    /// </summary>
    /// <value>A string containing the owner's display name.</value>
    public string OwnerName { get; init; } = OwnerName;

    /// <summary>
    /// Gets the unique identifier of the territory zone that contains this property.
    /// </summary>
    /// <value>A string containing the identifier of the containing territory zone.</value>
    public string ZoneId { get; init; } = ZoneId;

    /// <summary>
    /// Gets the unique identifier of the default plot associated with this property, or <c>null</c> if none has been assigned.
    /// </summary>
    /// <value>An optional string containing the default plot identifier, or <c>null</c> if the property has no plot.</value>
    public string? PlotId { get; init; } = PlotId;

    /// <summary>
    /// Gets the logical category of this property.
    /// </summary>
    /// <value>A <see cref="PropertyType"/> value indicating the category of property.</value>
    public PropertyType PropertyType { get; init; } = PropertyType;

    /// <summary>
    /// Gets the current lifecycle status of this property.
    /// </summary>
    /// <value>A <see cref="PropertyStatus"/> value indicating the property's current status.</value>
    public PropertyStatus Status { get; init; } = Status;

    /// <summary>
    /// Gets the unique identifier of the 3D building model attached to this property, or <c>null</c> if none has been linked.
    /// </summary>
    /// <value>An optional string containing the building model identifier, or <c>null</c> if the property has no building model.</value>
    public string? BuildingModelId { get; init; } = BuildingModelId;

    /// <summary>
    /// Gets the total number of furniture items placed within this property.
    /// </summary>
    /// <value>An integer representing the number of furniture items placed in the property.</value>
    public int FurnitureCount { get; init; } = FurnitureCount;

    /// <summary>
    /// Gets the total number of decorations placed within this property.
    /// </summary>
    /// <value>An integer representing the number of decorations placed in the property.</value>
    public int DecorationCount { get; init; } = DecorationCount;

    /// <summary>
    /// Gets the date and time when this property was created.
    /// </summary>
    /// <value>A <see cref="DateTimeOffset"/> indicating when the property was created.</value>
    public DateTimeOffset CreatedAt { get; init; } = CreatedAt;

    /// <summary>
    /// Gets the date and time when this property was last updated.
    /// </summary>
    /// <value>A <see cref="DateTimeOffset"/> indicating when the property was last modified.</value>
    public DateTimeOffset UpdatedAt { get; init; } = UpdatedAt;
}
