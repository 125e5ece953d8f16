/*
 * Record carrying a shipping label's URL with its tracking number and tracking URL.
 */
namespace FenneVik.Shared.DTOs.Ecommerce;

public record ShippingLabelResult(string TrackingNumber, string TrackingUrl, string LabelUrl);
