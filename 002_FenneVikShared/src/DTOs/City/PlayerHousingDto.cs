/*
 * Records describing a player's home: the building model, placed furniture with position, Y-axis
 * rotation and per-axis scale, plot size, visit count and update time.
 */
using System;
using System.Collections.Generic;

namespace FenneVik.Shared.DTOs.City;

public record PlayerHousingDto(
    string UserId,
    string BuildingModelId,
    List<PlacedFurnitureDto> FurnitureLayout,
    string PlotSize,
    int VisitCount,
    DateTimeOffset LastUpdated
);

public record PlacedFurnitureDto(
    string InventoryItemId,
    string ItemDefinitionId,
    string ItemName,
    string ModelId,
    double PositionX,
    double PositionY,
    double PositionZ,
    double RotationY,
    double ScaleX,
    double ScaleY,
    double ScaleZ
);

/// <summary>
/// Only the building and layout are sent; owner, plot size, visits and timestamp are absent here.
/// </summary>
public record UpdateHousingLayoutRequest(
    string BuildingModelId,
    List<PlacedFurnitureDto> FurnitureLayout
);
