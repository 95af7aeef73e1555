/*
 * Carries a notification's message, icon, display time and colour, and derives its CSS class from
 * Type and Outline. Defaults give the "pelremex-warning" icon, ShowLoad on, Time 5 and no outline.
 */
namespace Pelremex.Entities.Basic.UI;

public class Notification
{
    public Notification()
    {

    }

    public string Message { get; set; }
    public bool Outline { get; set; } = false;
    public string Icon { get; set; } = "pelremex-warning";
    public bool ShowLoad { get; set; } = true;
    public int Time { get; set; } = 5;

    /// <summary>
    /// Builds the class name from Type's colour, adding "-outline" when Outline is set; for
    /// example, Red with Outline gives "pelremex-notification-red-outline". Any Type value not
    /// listed falls back to the base class.
    /// </summary>
    public string Style
    {
        get
        {
            string modOutline = Outline ? "-outline" : "";
            switch (Type)
            {
                case PelremexStyle.Red: return $"pelremex-notification-red{modOutline}";
                case PelremexStyle.Black: return $"pelremex-notification-black{modOutline}";
                case PelremexStyle.Yellow: return $"pelremex-notification-yellow{modOutline}";
                case PelremexStyle.Blue: return $"pelremex-notification-blue{modOutline}";
                case PelremexStyle.Green: return $"pelremex-notification-green{modOutline}";
                case PelremexStyle.Orange: return $"pelremex-notification-orange{modOutline}";
                case PelremexStyle.White: return $"pelremex-notification-white{modOutline}";
                case PelremexStyle.Purple: return $"pelremex-notification-purple{modOutline}";
                default: return $"pelremex-notification-base{modOutline}";
            }
        }

    }

    public PelremexStyle Type { get; set; }
}
