/*
 * Extension methods that add edge-drag resizing to a DataGridView or Panel by constructing
 * SetContorlMove. The new object is discarded and stays alive only through the mouse handlers it
 * subscribes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApp1
{
    public static class ContorlExt
    {
        public static void SetContorlMove(this DataGridView con, Form form, ContorlMove moveEnum, Size? maxSize = null, Size? minSize = null)
        {
            new SetContorlMove(con, form, moveEnum, maxSize, minSize);
        }
        public static void SetContorlMove(this Panel con, Form form, ContorlMove moveEnum, Size? maxSize = null, Size? minSize = null)
        {
            new SetContorlMove(con, form, moveEnum, maxSize, minSize);
        }
    }
}
