using System.Windows.Forms;

namespace PTM_Terminal
{
    /// <summary>
    /// A ListView drawn through a double buffer, so its rows do not flicker when a timer
    /// rewrites them.
    /// </summary>
    public class ListViewNF : ListView
    {
        public ListViewNF()
        {
            DoubleBuffered = true;
        }
    }
}
