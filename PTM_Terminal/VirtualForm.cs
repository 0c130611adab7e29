using System.Threading;
using System.Windows.Forms;

namespace PTM_Terminal
{
    /// <summary>
    /// Base of the windows that watch the link from a thread of their own and close themselves
    /// once it drops.
    /// </summary>
    public class VirtualForm : Form
    {
        /// <summary>
        /// The watch loop of the subclass; it ends once IsFormClosing is true.
        /// </summary>
        protected Thread MainThread;

        protected volatile bool IsFormClosing;

        /// <summary>
        /// Called between creating MainThread and starting it. The thread does not keep the
        /// program alive, and closing the window ends its loop, also for the windows that have no
        /// FormClosing handler of their own.
        /// </summary>
        protected void PrepareMainThread()
        {
            MainThread.IsBackground = true;
            FormClosing += (sender, e) => IsFormClosing = true;
        }
    }
}
