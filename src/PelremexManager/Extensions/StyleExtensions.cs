/*
 * Builds CSS class names from the UI enums: button classes and box classes from PelremexStyle, and
 * theme classes from PelremexTheme. The Outline flag adds a suffix to the chosen colour. Values
 * not matched by a case fall back to a base or default class.
 */
using Pelremex.Entities.Basic.UI;

namespace Pelremex.Entities.Basic.Static.Extensions
{
    public static class StyleExtensions
    {
        public static string GetButtonStyle(this PelremexStyle btnStyle, bool Outline = false)
        {
            string type = Outline ? "-outline" : "";
            switch (btnStyle)
            {
                case PelremexStyle.White: return "pelremex-button-white" + type;
                // For buttons, Black maps to "dark". Boxes use "black" instead.
                case PelremexStyle.Black: return "pelremex-button-dark" + type;
                case PelremexStyle.Red: return "pelremex-button-red" + type;
                case PelremexStyle.Orange: return "pelremex-button-orange" + type;
                case PelremexStyle.Green: return "pelremex-button-green" + type;
                case PelremexStyle.Blue: return "pelremex-button-blue" + type;
                case PelremexStyle.Yellow: return "pelremex-button-yellow" + type;
                case PelremexStyle.Purple: return "pelremex-button-purple" + type;
                // Base, and any value outside the enum, gives the base button class with the same
                // suffix.
                default: return "pelremex-button-base" + type;
            }
        }
        public static string GetThemeStyle(this PelremexTheme theme, bool Outline = false)
        {
            // Both suffixes end with a space, so the result can be followed by another class name.
            // For example, Blue with Outline gives "blue-white-mode ".
            string type = Outline ? "-white-mode " : "-dark-mode ";
            switch (theme)
            {
                case PelremexTheme.Red: return "red" + type;
                case PelremexTheme.Orange: return "orange" + type;
                case PelremexTheme.Green: return "green" + type;
                case PelremexTheme.Blue: return "blue" + type;
                case PelremexTheme.Yellow: return "yellow" + type;
                case PelremexTheme.Purple: return "purple" + type;
                // Every PelremexTheme member has a case, so only an undefined numeric value
                // reaches "default". It gets no suffix and no trailing space.
                default: return "default";
            }
        }
        public static string GetBoxStyle(this PelremexStyle boxStyle, bool Outline = false)
        {
            string type = Outline ? "-outline" : "";
            switch (boxStyle)
            {
                case PelremexStyle.White: return "box-white" + type;
                case PelremexStyle.Black: return "box-black" + type;
                case PelremexStyle.Red: return "box-red" + type;
                case PelremexStyle.Orange: return "box-orange" + type;
                case PelremexStyle.Green: return "box-green" + type;
                case PelremexStyle.Blue: return "box-blue" + type;
                case PelremexStyle.Yellow: return "box-yellow" + type;
                case PelremexStyle.Purple: return "box-purple" + type;
                // Base, and any undefined value, gives "box-base" plus the outline suffix.
                default: return "box-base" + type;
            }
        }
    }
}
