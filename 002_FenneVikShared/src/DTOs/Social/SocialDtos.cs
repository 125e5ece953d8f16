/*
 * Records for updating a veteran contact and returning a list of them.
 */
namespace FenneVik.Shared.DTOs.Social;

public record UpdateVeteranContactRequest(
    string? Status,
    string? AdminNotes,
    string? SharedWith
);

/// <summary>
/// TotalCount is passed in separately and is not computed from Contacts.
/// </summary>
public record VeteranContactListResponse(
    List<VeteranContactDto> Contacts,
    int TotalCount
);
