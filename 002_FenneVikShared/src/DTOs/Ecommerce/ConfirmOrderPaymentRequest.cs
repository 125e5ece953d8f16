using System.ComponentModel.DataAnnotations;

namespace FenneVik.Shared.DTOs.Ecommerce;

/// <summary>
/// Request to confirm payment intent
/// </summary>
public record ConfirmOrderPaymentRequest(
    [Required(ErrorMessage = "Payment intent ID is required")]
    string PaymentIntentId);
