/*
 * Record naming the order to pay and its success and cancel URLs.
 */
using System;

namespace FenneVik.Shared.DTOs.Payment;

public record CreateCheckoutSessionRequest(
    Guid OrderId,
    string SuccessUrl,
    string CancelUrl
);
