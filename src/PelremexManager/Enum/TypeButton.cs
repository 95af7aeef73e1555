/*
 * Enumerations for UI appearance: colour styles, colour themes, widths and HTML button types.
 * StyleExtensions and ModalExtensions turn the first three into CSS class names.
 */
namespace Pelremex.Entities.Basic.UI
{
    public enum PelremexStyle
    {
        Base,
        White,
        Black,
        Red,
        Orange,
        Green,
        Blue,
        Yellow,
        Purple
    }
    public enum PelremexTheme
    {
        Yellow,
        Orange,
        Green,
        Blue,
        Red,
        Purple
    }
    public enum PelremexWidth
    {
        Mini,
        Short,
        Middle,
        Large,
        Full
    }
    public enum ButtonType
    {
        Button,
        Submit,
        Reset
    }
}
