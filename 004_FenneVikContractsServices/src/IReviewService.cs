/*
 * Declares the product review contract. Products are keyed by Guid and reviews by string id, and
 * listing takes an optional rating filter.
 */
using FenneVik.Shared.DTOs.Ecommerce;

namespace FenneVik.Contracts.Services;

public interface IReviewService
{
    Task<ReviewListResponse> GetProductReviewsAsync(Guid productId, int? rating = null);
    Task<ReviewDto> CreateReviewAsync(CreateReviewRequest request);
    Task<ReviewDto> UpdateReviewAsync(string reviewId, UpdateReviewRequest request);
    Task DeleteReviewAsync(string reviewId);
    Task VoteHelpfulAsync(string reviewId);
    Task<ReviewDto> ModerateReviewAsync(string reviewId, ReviewModerationRequest request);
}
