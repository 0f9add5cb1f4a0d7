/*
 * Places the app in the Windows notification area through a NotifyIcon. A left click and the
 * Öffnen item run the open callback, and the other menu items run the logout and close callbacks
 * supplied by the caller. The callbacks are stored before any handler is attached. CloseTrayIcon
 * removes the icon while the UI keeps running, and ShowNotification shows a balloon.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bravovik.Systems.Core.General
{
    public class BravovikTrayIcon
    {        public BravovikTrayIcon(VoidHelpers close, VoidHelpers open, VoidHelpers logout, Bitmap icon)
        {            CloseFunction = close;
            OpenFunction = open;
            LogoutFunction = logout;
            notifyIcon = new NotifyIcon();
            notifyIcon.Click += NotifyIcon_Click;
            SetSimpleProperties(icon);
            CreateContextMenu();
        }

        private void SetSimpleProperties(Bitmap icon)
        {
            notifyIcon.Text = "Bravovik";
            notifyIcon.Icon = Icon.FromHandle(icon.GetHicon());
            notifyIcon.Visible = true;
        }        private void CreateContextMenu()
        {
            // The items appear in the order they are added: open, logout, close.
            contextMenu = new ContextMenu();
            MenuItem closeApp = new MenuItem("Beenden", OnClick_close);
            MenuItem openApp = new MenuItem("Öffnen", OnClick_open);
            MenuItem logoutFromApp = new MenuItem("Ausloggen", OnClick_logout);
            contextMenu.MenuItems.Add(openApp);
            contextMenu.MenuItems.Add(logoutFromApp);
            contextMenu.MenuItems.Add(closeApp);
            notifyIcon.ContextMenu = contextMenu;
        }

        private void NotifyIcon_Click(object sender, EventArgs e)
        {
            OpenFunction();
        }

        private void OnClick_open(object sender, EventArgs e)
        {
            OpenFunction();
        }

        private void OnClick_close(object sender, EventArgs e)
        {
            CloseFunction();
        }        private void OnClick_logout(object sender, EventArgs e)
        {
            LogoutFunction();        }

        // closing tray icon without closing UI
        public void CloseTrayIcon()
        {
            // Hides the icon, then disposes it. Nothing in this class recreates it afterwards.
            notifyIcon.Visible = false;
            notifyIcon.Dispose();
        }

        public void ShowNotification(string title, string text)
        {
            // The balloon is requested for 5000 ms with the info icon.
            notifyIcon.ShowBalloonTip(5000, title, text, ToolTipIcon.Info);
        }        public delegate void VoidHelpers();
        private NotifyIcon notifyIcon;
        private ContextMenu contextMenu;
        /// <summary>
        /// These are set once, in the constructor.
        /// </summary>
        private VoidHelpers CloseFunction, OpenFunction, LogoutFunction;
    }
}
