/*
 * Immutable records carry payment and donation data: checkout status, creating and confirming a
 * payment intent, client payment configuration and donation session requests. They hold values
 * only and define no behaviour.
 */
using System;

namespace FenneVik.Shared.DTOs.Payment;

// For checking checkout session status
public record CheckoutStatusResponse(
    string SessionId,
    Guid OrderId,
    string Status,
    string PaymentIntentId,
    DateTimeOffset? CompletedAt);

// For Payment Element flow (client-side card input)
public record CreatePaymentIntentRequest(Guid OrderId);

/// <summary>
/// Amount is a decimal beside a separate Currency string; nothing here fixes its units or format.
/// </summary>
public record PaymentIntentResponse(
    string ClientSecret,
    string PaymentIntentId,
    Guid OrderId,
    decimal Amount,
    string Currency);

public record ConfirmPaymentRequest(
    string PaymentIntentId,
    Guid OrderId);

/// <summary>
/// Mode falls back to "sandbox" whenever the caller omits it.
/// </summary>
public record PaymentConfigResponse(
    string PublishableKey,
    string Mode = "sandbox");

// For donations
public record CreateDonationSessionRequest(
    decimal Amount,
    bool CoverFees,
    bool IsMonthly,
    string? DonorName = null,
    string? DonorEmail = null,
    string? Message = null,
    string SuccessUrl = "",
    string CancelUrl = "");
