using System.Collections.Generic;

namespace FenneVik.Shared.DTOs.GameServer;

/// <summary>List of saved load-test results with the total count.</summary>
public record LoadTestListResponse(
    List<LoadTestResultDto> Results,
    int                     TotalCount
);
