/*
 * Maps a PelremexWidth value to the CSS width class of a modal.
 */
using Pelremex.Entities.Basic.UI;

namespace Pelremex.Entities.Basic.Static.Extensions
{
    public static class ModalExtensions
    {
        public static string GetClassCSSPelremexWidth(this PelremexWidth width)
        {
            switch (width)
            {
                case PelremexWidth.Mini:
                    return "m-mini";
                case PelremexWidth.Short:
                    return "m-short";
                case PelremexWidth.Large:
                    return "m-large";
                case PelremexWidth.Full:
                    return "m-full";
                // Middle, and any value not listed above, falls back to "m-middle".
                default:
                    return "m-middle";
            }
        }
    }
}
