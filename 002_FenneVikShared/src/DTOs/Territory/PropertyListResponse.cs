/*
 * One page of PropertyDto items, plus TotalCount, Page and PageSize.
 */
using System.Collections.Generic;

namespace FenneVik.Shared.DTOs.Territory;

public record PropertyListResponse(
    List<PropertyDto> Properties, 
    int TotalCount, 
    int Page, 
    int PageSize
);
