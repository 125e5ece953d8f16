namespace FenneVik.Shared.DTOs.Social;

/// <summary>
/// Request body for updating an organization's application questions.
/// </summary>
public record UpdateApplicationQuestionsRequest(
    List<string> Questions);
