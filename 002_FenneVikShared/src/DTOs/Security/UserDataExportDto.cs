/*
 * Declares the export result as a record with no members.
 */
namespace FenneVik.Shared.DTOs.Security;

public record UserDataExportDto;
