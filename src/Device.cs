/*
 * Edits the Device table in a grid, reading and writing through SqLiteHelper. Model names and a
 * tree of group names from the Configuration table feed two drop-downs that float over the Type
 * and Number cells and write the picked text into them. Cell edits and row removals set the
 * changed flag. Saving deletes every Device row and inserts one multi-row statement built from the
 * grid, then raises myRefresh and refills the grid. Closing with the flag set asks whether to save
 * first, in English or Chinese depending on the CultureInfo app setting.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using WindowsFormsApp1.DBHelp;
using System.Data;

namespace WindowsFormsApp1
{
    public partial class Device : Form
    {
        public delegate void Refresh();
        /// <summary>
        /// Invoked directly after every save in this form, so a handler must be attached before any
        /// save runs.
        /// </summary>
        public event Refresh myRefresh;
        /// <summary>
        /// Static, so every instance shares it; each ApplyResource call replaces it.
        /// </summary>
        static private ComponentResourceManager res;
        /// <summary>
        /// Maps a 1-based position in AddGroups' walk to a group name; it is the list behind
        /// comboBoxNumber.
        /// </summary>
        Dictionary<int, string> groups = new Dictionary<int, string>();
        /// <summary>
        /// Set by cell edits and row removals, cleared after a save or discard; it decides whether
        /// closing asks to save.
        /// </summary>
        private Boolean changed = false;
        /// <summary>
        /// Cell value captured when an edit starts, compared when it ends.
        /// </summary>
        private object oldvalue;
        public Device()
        {
            InitializeComponent();
            ApplyResource(this);
            SqLiteHelper sqlHelper = new SqLiteHelper();
            // One entry per distinct model name, shown as the Type drop-down's list.
            string sql = "select distinct DeviceName from [Model]";
            DataSet ds = sqlHelper.GetDS(sql);
            comboBoxType.DisplayMember = "DeviceName";
            comboBoxType.ValueMember = "DeviceName";
            //添加数据
            comboBoxType.DataSource = ds.Tables[0];
            // Walks the group tree from the root named ALL before the list is bound, so the
            // binding sees every entry.
            AddGroups("ALL");
            BindingSource bindingSource = new BindingSource();
            bindingSource.DataSource = groups;
            // Bound through a BindingSource, so each list item is a KeyValuePair<int,string>
            // showing the name.
            comboBoxNumber.DataSource = bindingSource;
            comboBoxNumber.DisplayMember = "Value";
            comboBoxNumber.ValueMember = "Key";
            // As children of the grid, the drop-downs are positioned in grid coordinates, matching
            // GetCellDisplayRectangle.
            dataGridView1.Controls.Add(comboBoxType);
            dataGridView1.Controls.Add(comboBoxNumber);
            // The grid is filled after the drop-downs are bound: binding them raises their
            // SelectedIndexChanged, which would write into the grid's current cell.
            initdata();
        }

        /// <summary>
        /// Adds name, then recurses into each child row, giving a pre-order walk. A name is added
        /// only when the query returns a table.
        /// </summary>
        public void AddGroups(String name)
        {
            SqLiteHelper sqlHelper = new SqLiteHelper();
            // Single quotes are doubled so a name containing one stays inside the SQL literal;
            // null searches for "".
            string sql = "select * from [Configuration] where ParentCode='" + (name ?? "").Replace("'", "''") + "'";
            DataSet ds = sqlHelper.GetDS(sql);
            if (ds != null && ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Keys follow insertion order: ALL with children A and B, and A with child A1,
                    // gives 1 ALL, 2 A, 3 A1, 4 B.
                    groups.Add(groups.Count + 1, name);
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        // The third column of each child row is taken as that child's name and
                        // searched as a parent in turn.
                        AddGroups(ds.Tables[0].Rows[i][2].ToString());
                    }
                }
                else
                {
                    // A name with no children is still listed, just without recursion.
                    groups.Add(groups.Count + 1, name);
                }
            }
        }

        public void initdata()
        {
            SqLiteHelper sqlHelper = new SqLiteHelper();
            // The grid's column order follows this select list, and changedata writes values by
            // that position.
            string sql = "select DeviceName, Location, Type, MAC, IP, Series, [Number] from [Device]";
            DataSet ds = sqlHelper.GetDS(sql);
            if (ds != null && ds.Tables.Count > 0)
            {
                // The grid is filled by hand, not bound: under Mono a bound grid adds stray blank rows
                // for its new row and loses a row when bound again. The current cell is let go first:
                // left on the new row, Mono makes no new row after the refill and hides the last device.
                dataGridView1.CurrentCell = null;
                dataGridView1.Columns.Clear();
                foreach (DataColumn column in ds.Tables[0].Columns) dataGridView1.Columns.Add(column.ColumnName, column.ColumnName);
                foreach (DataRow row in ds.Tables[0].Rows) dataGridView1.Rows.Add(row.ItemArray);
            }
            // Only the value "zh" relabels five of the seven columns; otherwise headers stay as
            // the raw column names.
            if (ConfigurationManager.AppSettings["CultureInfo"] == "zh")
            {
                dataGridView1.Columns["DeviceName"].HeaderText = "设备名称";
                dataGridView1.Columns["Location"].HeaderText = "安装位置";
                dataGridView1.Columns["Type"].HeaderText = "设备型号";
                dataGridView1.Columns["Series"].HeaderText = "显示序号";
                dataGridView1.Columns["Number"].HeaderText = "所属分组编号";
            }

        }

        /// <summary>
        /// Recurses through nested controls, looking each one up under the key "topName.childName".
        /// </summary>
        private static void applyControl(string topName, Control control)
        {
            foreach (Control cont in control.Controls)
            {
                res.ApplyResources(cont, topName + "." + cont.Name, Thread.CurrentThread.CurrentCulture);

                if (cont.HasChildren)
                {
                    applyControl(topName, cont);
                }
            }
        }
        /// <summary>
        /// Applies resources in the current thread culture to the control under its own Name, then
        /// to all its descendants.
        /// </summary>
        public static void ApplyResource(Control control)
        {

            // Each case builds a manager over Device's resources; the culture takes effect through
            // the CultureInfo passed to ApplyResources.
            switch (Thread.CurrentThread.CurrentCulture.Name)
            {
                case "en-US":
                    res = new System.ComponentModel.ComponentResourceManager(typeof(Device));
                    break;
                case "zh-CN":
                    res = new System.ComponentModel.ComponentResourceManager(typeof(Device));
                    break;
                default:
                    res = new System.ComponentModel.ComponentResourceManager(typeof(Device));
                    break;
            }
            res.ApplyResources(control, control.Name, Thread.CurrentThread.CurrentCulture);
            // Child keys are prefixed with the runtime type name, for this form "Device".
            applyControl(control.GetType().Name, control);

        }

        /// <summary>
        /// Wired by the designer; does nothing.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Rewrites the whole Device table from the grid. With two device rows plus the
        /// placeholder, values becomes "('a',...),('b',...)" with seven quoted fields per group.
        /// </summary>
        public void changedata()
        {
            SqLiteHelper sqlHelper = new SqLiteHelper();
            string values = "";
            // Stops before the last row, the new-row placeholder.
            for (int row = 0; row < dataGridView1.Rows.Count - 1; row++)
            {
                for (int col = 0; col < dataGridView1.Columns.Count; col++)
                {
                    if (col == 0)
                    {
                        values += "(";
                    }
                    if (col < dataGridView1.Columns.Count - 1)
                    {
                        // Convert.ToString turns a null or DBNull cell into "", stored as ''.
                        values += "'" + Convert.ToString(dataGridView1.Rows[row].Cells[col].Value).Replace("'", "''") + "',";
                    }
                    else
                    {
                        values += "'" + Convert.ToString(dataGridView1.Rows[row].Cells[col].Value).Replace("'", "''") + "')";
                        // Rows.Count - 2 is the last device row; with Count 3, row 0 gets a
                        // trailing comma and row 1 does not.
                        if (row < dataGridView1.Rows.Count - 2)
                        {
                            values += ",";
                        }
                    }
                }
            }
            // Only the placeholder is left, so the table is emptied. In this case values stays "",
            // so the insert block below is skipped.
            if (dataGridView1.Rows.Count == 1)
            {
                string sql = "delete from [Device]";
                sqlHelper.RunSql(sql);
                if (ConfigurationManager.AppSettings["CultureInfo"]== "en")
                {
                    TanForm tan = new TanForm("Saving succeeded");
                    tan.ControlBox = false;
                    tan.ShowDialog();
                }
                else {
                    MessageBox.Show("保存成功");
                }
                initdata();
                changed = false;
            }
            if (values != "")
            {
                SqlInsert sqlInsert = new SqlInsert();
                string sql = "delete from [Device]";
                sqlHelper.RunSql(sql);
                // values already holds the parenthesised groups; Insertsql receives the table name
                // alongside it.
                string sql1 = sqlInsert.Insertsql("Device", values);
                int count = sqlHelper.RunSql(sql1);
                // Success is judged by the affected-row count; at zero no message shows and
                // changed keeps its value.
                if (count > 0)
                {
                    if (ConfigurationManager.AppSettings["CultureInfo"] == "en")
                    {
                        TanForm tan = new TanForm("Saving succeeded");
                        tan.ControlBox = false;
                        tan.ShowDialog();
                    }
                    else {
                        MessageBox.Show("保存成功");
                    }
                    changed = false;
                }

            }
        }
        /// <summary>
        /// Saves, lets subscribers reload, then refills the grid from the table.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            changedata();
            myRefresh.Invoke();
            initdata();


        }
        private void button2_Click(object sender, EventArgs e)
        {
            

            // Counting down keeps i - 1 inside SelectedRows as each removal shrinks it.
            for (int i = dataGridView1.SelectedRows.Count; i > 0; i--)
            {
                int tagIndex = dataGridView1.SelectedRows[i - 1].Index;
                if (tagIndex == (dataGridView1.Rows.Count - 1)) { continue; }; // the new-row placeholder cannot be removed
                dataGridView1.Rows.RemoveAt(tagIndex);
                changed = true;
            }

        }

        private void Device_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Stored so CellEndEdit can tell whether the edit changed anything.
        /// </summary>
        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            oldvalue = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;//获取单元格编辑前的值

        }

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Compared by value: the same text typed again is a new string, not a change.
            if (!Equals(oldvalue, dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value))
            {
                changed = true;
            }
        }
        /// <summary>
        /// Callable from outside to save and close with a Cancel result, the same steps as the OK
        /// branch of FormClosed.
        /// </summary>
        public void reload()
        {
            changedata();
            myRefresh.Invoke();
            initdata();
            changed = false;
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Drops pending changes without writing; the caller of ShowDialog still gets Cancel.
        /// </summary>
        public void discard()
        {
            changed = false;
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The OK branches do what reload does, the others what discard does; every path leaves
        /// DialogResult as Cancel.
        /// </summary>
        private void Device_FormClosed(object sender, FormClosedEventArgs e)
        {


            if (changed)
            {
                if (ConfigurationManager.AppSettings["CultureInfo"] == "en")
                {
                    SaveUpdate saveUpdate = new SaveUpdate();
                    // SaveUpdate's result decides the save; only OK saves.
                    DialogResult dr = saveUpdate.ShowDialog();  //展示我们做好的对话框，并获取返回值  
                    if (dr == DialogResult.OK) //通过返回值进行判断  
                    {
                        changedata();
                        myRefresh.Invoke();
                        initdata();
                        changed = false;
                        DialogResult = DialogResult.Cancel;
                    }
                    else
                    {
                        changed = false;
                        DialogResult = DialogResult.Cancel;
                    }
                }
                else {
                    MessageBoxButtons messButton = MessageBoxButtons.OKCancel;
                    DialogResult dr = MessageBox.Show("是否确定保存更改", "", messButton);
                    if (dr == DialogResult.OK)//如果点击“确定”按钮
                    {
                        changedata();
                        myRefresh.Invoke();
                        initdata();
                        changed = false;
                        DialogResult = DialogResult.Cancel;
                    }
                    else
                    {
                        changed = false;
                        DialogResult = DialogResult.Cancel;
                    }
                }
            }
            else
            {
                // Nothing pending, so the form just reports Cancel.
                DialogResult = DialogResult.Cancel;
            }

        }

        /// <summary>
        /// Covers the Type or Number cell with its drop-down and hides the other; any other column
        /// hides both.
        /// </summary>
        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentCell != null)
            {
                DataGridViewColumn clm = dataGridView1.CurrentCell.OwningColumn;
                if (clm.Name.Equals("Type"))
                {
                    comboBoxNumber.Visible = false;
                    int col_index = dataGridView1.CurrentCell.ColumnIndex;
                    int row_index = dataGridView1.CurrentCell.RowIndex;
                    // With cutOverflow false, the rectangle covers the whole cell even when partly
                    // scrolled out.
                    Rectangle r = dataGridView1.GetCellDisplayRectangle(col_index, row_index, false);
                    //根据cell在窗口的位置来确定cbo的位置
                    comboBoxType.Left = r.Left;
                    comboBoxType.Top = r.Top;
                    comboBoxType.Width = r.Width;
                    comboBoxType.Height = r.Height;
                    // A null or DBNull cell reads as "", so the drop-down is shown without presetting its
                    // text.
                    if (Convert.ToString(dataGridView1.Rows[row_index].Cells[col_index].Value) == "")
                    {
                        // Made read-only so the value comes only from the drop-down; the flag
                        // stays until initdata rebuilds the rows.
                        dataGridView1.Rows[row_index].Cells[col_index].ReadOnly = true;
                        comboBoxType.Visible = true;
                    }
                    else
                    {
                        String s = dataGridView1.Rows[row_index].Cells[col_index].Value.ToString();
                        // Presetting the text can select the matching item, whose
                        // SelectedIndexChanged writes the same name back into the cell.
                        comboBoxType.Text = s;
                        dataGridView1.Rows[row_index].Cells[col_index].ReadOnly = true;
                        comboBoxType.Visible = true;
                    }
                }
                else if (clm.Name.Equals("Number"))
                {
                    comboBoxType.Visible = false;
                    int col_index = dataGridView1.CurrentCell.ColumnIndex;
                    int row_index = dataGridView1.CurrentCell.RowIndex;
                    Rectangle r = dataGridView1.GetCellDisplayRectangle(col_index, row_index, false);
                    comboBoxNumber.Left = r.Left;
                    comboBoxNumber.Top = r.Top;
                    comboBoxNumber.Width = r.Width;
                    comboBoxNumber.Height = r.Height;
                    if (Convert.ToString(dataGridView1.Rows[row_index].Cells[col_index].Value) == "")
                    {
                        dataGridView1.Rows[row_index].Cells[col_index].ReadOnly = true;
                        comboBoxNumber.Visible = true;
                    }
                    else
                    {
                        String s = dataGridView1.Rows[row_index].Cells[col_index].Value.ToString();
                        // Matched against the shown group name, which is what the cell holds.
                        comboBoxNumber.Text = s;
                        dataGridView1.Rows[row_index].Cells[col_index].ReadOnly = true;
                        comboBoxNumber.Visible = true;
                    }
                }
                else
                {
                    // Leaving the two columns hides both drop-downs so they do not cover other
                    // cells.
                    comboBoxType.Visible = false;
                    comboBoxNumber.Visible = false;
                }
            }
        }
        /// <summary>
        /// Copies the picked model name into whichever cell is current.
        /// </summary>
        private void comboBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -1 is no model picked (the cell's type is not in the list): the cell keeps its value.
            if (dataGridView1.CurrentCell != null && comboBoxType.SelectedIndex >= 0)
            {
                // Items are DataRowViews because the data source is a DataTable.
                DataRowView dataRowView = (DataRowView)comboBoxType.Items[comboBoxType.SelectedIndex];
                dataGridView1.CurrentCell.Value = dataRowView["DeviceName"];
            }
        }

        /// <summary>
        /// Paints an entry as black text in the default string format over the standard background.
        /// </summary>
        private void comboBoxType_DrawItem(object sender, DrawItemEventArgs e)
        {
            //绘制背影
            e.DrawBackground();
            // -1 is the edit portion with nothing picked: only the background.
            if (e.Index < 0) return;
            //绘制字体 
            e.Graphics.DrawString(comboBoxType.GetItemText(comboBoxType.Items[e.Index]),
                e.Font, Brushes.Black, e.Bounds, StringFormat.GenericDefault);
        }
        private void comboBoxNumber_DrawItem(object sender, DrawItemEventArgs e)
        {
            //绘制背影
            e.DrawBackground();
            if (e.Index < 0) return;
            //绘制字体 
            e.Graphics.DrawString(comboBoxNumber.GetItemText(comboBoxNumber.Items[e.Index]),
                e.Font, Brushes.Black, e.Bounds, StringFormat.GenericDefault);
        }

        /// <summary>
        /// Copies the picked group's name, not its numeric key, into the current cell.
        /// </summary>
        private void comboBoxNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentCell != null && comboBoxNumber.SelectedIndex >= 0)
            {
                // Picking entry {2, "A"} writes "A".
                string name = ((KeyValuePair<int,string>)comboBoxNumber.Items[comboBoxNumber.SelectedIndex]).Value;
                dataGridView1.CurrentCell.Value = name;
            }
        }

        /// <summary>
        /// After a resize the saved cell rectangles may no longer line up, so both drop-downs are
        /// hidden until the current cell changes again.
        /// </summary>
        private void Device_SizeChanged(object sender, EventArgs e)
        {
            comboBoxNumber.Visible = false;
            comboBoxType.Visible = false;
        }

        /// <summary>
        /// Swallows typed characters so the text changes only through a pick from the list.
        /// </summary>
        private void comboBoxNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void comboBoxType_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Wired by the designer; does nothing.
        /// </summary>
        private void Device_QueryAccessibilityHelp(object sender, QueryAccessibilityHelpEventArgs e)
        {

        }
    }
}
