/*
 * Maps a ButtonType to its name: Submit and Reset map to their own names, and every other value
 * yields "Button".
 */
using Pelremex.Entities.Basic.UI;

namespace Pelremex.Entities.Basic.Static.Extensions
{
    public static class ButtonExtensions
    {
        public static string GetButtonType(this ButtonType btnType)
        {
            return btnType switch
            {
                ButtonType.Submit => "Submit",
                ButtonType.Reset => "Reset",
                _ => "Button"
            };
        }
    }
}
