using System;
using System.Windows.Input;

namespace PopFormDemo.CusControl
{
    /// <summary>
    /// Raises DoubleClick when two clicks come within the delay; Silverlight's controls have no
    /// double-click event of their own.
    /// </summary>
    public class MouseClickManager
    {
        private readonly TimeSpan delay;
        private DateTime lastClick = DateTime.MinValue;

        public MouseClickManager(int doubleClickDelay)
        {
            this.delay = TimeSpan.FromMilliseconds(doubleClickDelay);
        }

        public event MouseButtonEventHandler DoubleClick;

        /// <summary>
        /// The second click within the delay raises DoubleClick with its own sender and arguments,
        /// and the next click starts a new pair.
        /// </summary>
        public void HandleClick(object sender, MouseButtonEventArgs e)
        {
            DateTime now = DateTime.UtcNow;
            if (now - this.lastClick <= this.delay)
            {
                this.lastClick = DateTime.MinValue;
                if (this.DoubleClick != null)
                {
                    this.DoubleClick(sender, e);
                }
            }
            else
            {
                this.lastClick = now;
            }
        }
    }
}
