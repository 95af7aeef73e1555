/*
 * Sort states for a grid column. None is 0, so it is the default value.
 */
namespace Pelremex.Entities.Basic.UI.Grid
{
    public enum SortDirection
    {
        None, Ascending, Descending
    }
}
