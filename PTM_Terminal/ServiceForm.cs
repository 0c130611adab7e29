/*
 * Plain form whose size and title come only from InitializeComponent.
 */
using System.Windows.Forms;

namespace PTM_Terminal
{
    public partial class ServiceForm : Form
    {
        public ServiceForm()
        {
            InitializeComponent();
        }
    }
}
