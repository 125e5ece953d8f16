/*
 * Record linking a checkout session's id and URL to its order.
 */
using System;

namespace FenneVik.Shared.DTOs.Payment;

public record CheckoutSessionResponse(
    string SessionId,
    string SessionUrl,
    Guid OrderId
);
