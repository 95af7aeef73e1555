/*
 * Bundles grid paging, sort and filter settings with a paginated response of T.
 */
using Pelremex.Entities.Basic.Response;

namespace Pelremex.Entities.Basic.UI.Grid;

public class GridResponse<T>
{


    public GridInfo GridInfo { get; set; }

    public PelremexPaginatedResponse<T> PelremexPaginatedResponse { get; set; }
}
