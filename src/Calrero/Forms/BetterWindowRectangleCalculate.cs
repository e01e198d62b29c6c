using System;
using System.Drawing;
using System.Windows.Forms;

namespace Calrero.Forms
{
    public static class BetterWindowRectangleCalculate
    {
        /// <summary>
        /// Returns the rectangle moved so that it lies in the working area of a screen: unchanged
        /// when it already does, otherwise moved into the working area of the nearest screen.
        /// </summary>
        public static Rectangle GetBetterWindowRectangle(Rectangle windowRectangle)
        {
            foreach (Screen screen in Screen.AllScreens)
            {
                if (screen.WorkingArea.Contains(windowRectangle))
                {
                    return windowRectangle;
                }
            }

            Rectangle area = Screen.FromRectangle(windowRectangle).WorkingArea;
            int x = Math.Max(area.Left, Math.Min(windowRectangle.X, area.Right - windowRectangle.Width));
            int y = Math.Max(area.Top, Math.Min(windowRectangle.Y, area.Bottom - windowRectangle.Height));
            return new Rectangle(x, y, windowRectangle.Width, windowRectangle.Height);
        }
    }
}
