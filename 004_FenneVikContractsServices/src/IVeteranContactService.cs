/*
 * Declares create, list, read, update and delete operations for veteran contact submissions,
 * addressed by string contact id; the list call takes an optional status filter as a plain string.
 */
using FenneVik.Shared.DTOs.Social;

namespace FenneVik.Contracts.Services;

public interface IVeteranContactService
{
    Task<VeteranContactDto> SubmitContactAsync(SubmitVeteranContactRequest request);
    Task<VeteranContactListResponse> GetAllContactsAsync(string? statusFilter = null);
    Task<VeteranContactDto> GetContactAsync(string contactId);
    Task<VeteranContactDto> UpdateContactAsync(string contactId, UpdateVeteranContactRequest request);
    Task DeleteContactAsync(string contactId);
}
