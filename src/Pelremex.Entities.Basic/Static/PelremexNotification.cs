/*
 * Extension methods on a string that build a Notification from a message. Each named variant only
 * fixes the PelremexStyle colour and forwards its icon, outline and time arguments to
 * NotificationBase, which creates the object.
 */
using Pelremex.Entities.Basic.UI;

namespace Pelremex.Entities.Basic.Static.Notification
{
    public static class PelremexNotification
    {
        /// <summary>
        /// Notificación de error
        /// </summary>
        public static Entities.Basic.UI.Notification NotificationError(this string message, string icon = "pelremex-warning", bool outline = true, int time = 5)
        {
            // Error maps to the Red style; Success, Warning and Info use Green, Orange and Blue in
            // the same way.
            return message.NotificationBase(icon, outline, time, PelremexStyle.Red);
        }

        /// <summary>
        /// Notificacion de exito
        /// </summary>
        public static Entities.Basic.UI.Notification NotificationSuccess(this string message, string icon = "pelremex-warning", bool outline = true, int time = 5)
        {
            return message.NotificationBase(icon, outline, time, PelremexStyle.Green);
        }

        /// <summary>
        /// Notificacion de advertencia
        /// </summary>
        public static Entities.Basic.UI.Notification NotificationWarning(this string message, string icon = "pelremex-warning", bool outline = true, int time = 5)
        {
            return message.NotificationBase(icon, outline, time, PelremexStyle.Orange);
        }

        /// <summary>
        /// Notificacion con color de texto warning
        /// </summary>
        public static Entities.Basic.UI.Notification NotificationNone(this string message, string icon = "pelremex-warning", bool outline = true, int time = 5)
        {
            // This variant uses the White style, unlike the coloured variants.
            return message.NotificationBase(icon, outline, time, PelremexStyle.White);
        }

        /// <summary>
        /// Notificacion de informacion
        /// </summary>
        public static Entities.Basic.UI.Notification NotificationInfo(this string message, string icon = "pelremex-warning", bool outline = true, int time = 5)
        {
            return message.NotificationBase(icon, outline, time, PelremexStyle.Blue);
        }

        /// <summary>
        /// Metodo base de Notificacion
        /// </summary>
        public static Entities.Basic.UI.Notification NotificationBase(this string message, string icon = "pelremex-warning", bool outline = true, int time = 5, PelremexStyle type = PelremexStyle.Base)
        {
            return new Entities.Basic.UI.Notification()
            {
                Message = !string.IsNullOrEmpty(message) ? message : "",
                Icon = icon,
                Outline = outline,
                Time = time,
                Type = type
            };
        }
    }
}
