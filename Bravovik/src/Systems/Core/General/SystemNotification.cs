/*
 * Exposes one tray icon app-wide through a static field.
 */
using System.Windows.Forms;

namespace Bravovik.Systems.Core.General
{
    public class SystemNotification
    {

        public static BravovikTrayIcon trayIcon;

        public SystemNotification() { }
    }
}
