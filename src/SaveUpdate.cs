using System.Windows.Forms;

namespace WindowsFormsApp1
{
    /// <summary>
    /// Asks whether to save the changes: OK returns DialogResult.OK, Cancel DialogResult.Cancel.
    /// </summary>
    public partial class SaveUpdate : Form
    {
        public SaveUpdate()
        {
            InitializeComponent();
        }
    }
}
