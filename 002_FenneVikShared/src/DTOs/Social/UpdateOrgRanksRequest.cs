/*
 * Wraps a whole list of rank descriptions as one ranks update; the record's properties are
 * read-only, but the List itself can still be changed.
 */
using System.Collections.Generic;

namespace FenneVik.Shared.DTOs.Social;

public record UpdateOrgRanksRequest(
    List<OrgRankDto> Ranks
);
