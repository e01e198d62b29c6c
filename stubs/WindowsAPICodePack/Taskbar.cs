// Stand-in for the taskbar part of the Windows API Code Pack (Microsoft.WindowsAPICodePack.Taskbar),
// which NuGet does not serve. Only the members IntroTunes calls are declared. The button objects
// hold their values; there is no Windows taskbar behind them, so AddButtons does nothing and is
// reached only where IsPlatformSupported is true (Windows 7 or later).
using System;
using System.Drawing;

namespace Microsoft.WindowsAPICodePack.Taskbar
{
    public class TaskbarManager
    {
        private static readonly TaskbarManager instance = new TaskbarManager();

        private TaskbarManager()
        {
            ThumbnailToolBars = new ThumbnailToolBarManager();
        }

        public static TaskbarManager Instance
        {
            get { return instance; }
        }

        public static bool IsPlatformSupported
        {
            get
            {
                return Environment.OSVersion.Platform == PlatformID.Win32NT &&
                    Environment.OSVersion.Version >= new Version(6, 1);
            }
        }

        public ThumbnailToolBarManager ThumbnailToolBars { get; private set; }
    }

    public class ThumbnailToolBarManager
    {
        public void AddButtons(IntPtr windowHandle, params ThumbnailToolBarButton[] buttons)
        {
        }
    }

    public class ThumbnailToolBarButton
    {
        public ThumbnailToolBarButton(Icon icon, string tooltip)
        {
            Icon = icon;
            Tooltip = tooltip;
            IsInteractive = true;
        }

        public Icon Icon { get; set; }

        public string Tooltip { get; set; }

        public bool IsInteractive { get; set; }

        public event EventHandler<ThumbnailButtonClickedEventArgs> Click;
    }

    public class ThumbnailButtonClickedEventArgs : EventArgs
    {
        public ThumbnailButtonClickedEventArgs(ThumbnailToolBarButton button)
        {
            ThumbnailButton = button;
        }

        public ThumbnailToolBarButton ThumbnailButton { get; private set; }
    }
}
