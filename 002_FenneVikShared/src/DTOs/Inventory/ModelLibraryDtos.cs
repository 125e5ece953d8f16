/*
 * Immutable records for model library requests and responses; create and update requests carry the
 * same fields.
 */
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Inventory;

/// <summary>
/// Position, rotation and scale for each of X, Y and Z; records compare by value.
/// </summary>
public record ModelTransformDto(
    double PositionX, double PositionY, double PositionZ,
    double RotationX, double RotationY, double RotationZ,
    double ScaleX, double ScaleY, double ScaleZ);

public record CreateModelRequest(
    string Name,
    string Description,
    ModelCategory Category,
    List<string> Tags,
    ModelTransformDto DefaultTransform);

public record UpdateModelRequest(
    string Name,
    string Description,
    ModelCategory Category,
    List<string> Tags,
    ModelTransformDto DefaultTransform);

/// <summary>
/// TotalCount is set apart from Models, so it need not match Models.Count.
/// </summary>
public record ModelListResponse(
    List<ModelLibraryItemDto> Models,
    int TotalCount);
