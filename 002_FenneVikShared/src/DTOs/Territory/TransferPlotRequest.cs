/*
 * Record holding the ID and name of the organization a plot is transferred to.
 */
namespace FenneVik.Shared.DTOs.Territory;

public record TransferPlotRequest(
    string NewOwnerOrgId,
    string NewOwnerOrgName);
