/*
 * Immutable positional records that carry whiteboard lists, element geometry and styling, a full
 * board state, single element operations and a project visibility change; they hold data only, and
 * two instances with the same field values compare equal.
 */
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Projects;

public record WhiteboardListResponse(
    List<WhiteboardDto> Whiteboards
);

public record WhiteboardElementDto(
    string ElementId,
    WhiteboardElementType Type,
    double X,
    double Y,
    double Width,
    double Height,
    double Rotation,
    string Content,
    string Color,
    string BackgroundColor,
    int FontSize,
    int StrokeWidth,
    List<double[]> Points,
    int ZIndex
);

public record WhiteboardStateDto(
    WhiteboardDto Whiteboard,
    List<WhiteboardElementDto> Elements
);

/// <summary>
/// OperationType is a free string, and Element and ElementId are each nullable, so an operation may
/// carry either, both or neither.
/// </summary>
public record WhiteboardOperationDto(
    string OperationType,
    WhiteboardElementDto? Element,
    string? ElementId
);

/// <summary>
/// Only IsPublic is required; every other field defaults to null when omitted.
/// </summary>
public record UpdateProjectVisibilityRequest(
    bool IsPublic,
    string? PublicName = null,
    string? PublicDescription = null,
    string? PublicSlug = null,
    string? PublicImageUrl = null,
    string? PublicPhase = null,
    int? PublicCompletionPercent = null,
    string? LinkedCmsPageId = null
);
