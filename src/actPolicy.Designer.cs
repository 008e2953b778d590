using System.Windows.Forms;
using WindowsFormsApp1;
using System.Data.OleDb;

namespace WindowsFormsApp1
{
    class actPolicy
    {
    }
}
