/*
 * Pairs one page of items with a separately set total item count. Nothing here keeps the two
 * consistent.
 */
using System.Collections.Generic;
namespace Pelremex.Entities.Basic.Response
{
    public class PelremexPaginatedResponse<T>
    {
        public int TotalItems { get; set; }
        public IEnumerable<T> PageItems { get; set; }
    }
}
