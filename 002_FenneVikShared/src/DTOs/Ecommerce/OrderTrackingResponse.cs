/*
 * Records describing a shipment's tracking: carrier, overall status, tracking link and a list of
 * timestamped status events.
 */
namespace FenneVik.Shared.DTOs.Ecommerce;

public record TrackingEventDto(string Status, string StatusDetail, string Location, DateTimeOffset Timestamp);

public record OrderTrackingResponse(
    string TrackingNumber,
    string TrackingUrl,
    string Carrier,
    string ShipmentStatus,
    List<TrackingEventDto> Events);
