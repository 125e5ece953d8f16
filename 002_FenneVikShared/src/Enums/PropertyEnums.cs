/*
 * Defines property kinds and property states, numbered from zero in order.
 */
namespace FenneVik.Shared.Enums;

public enum PropertyType
{
    PlayerHouse,
    OrgHeadquarters,
    Shop,
    Warehouse,
    Workshop,
    Farm
}

public enum PropertyStatus
{
    Active,
    Abandoned,
    Evicted,
    UnderConstruction
}
