/*
 * A ComboBox that swaps its native list for a ToolStripDropDown hosting a CheckedListBox, and
 * whose Text shows the checked items joined by commas. SetDropDown must run first to attach the
 * list and create the host item. OnDropDown then sizes that host and shows the popup under the
 * box. Checking an item schedules a Text rebuild through BeginInvoke.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace calnotra
{
    /// <summary>
    /// 下拉部分为勾选列表的组合框，Text 为勾选项目以逗号连接
    /// </summary>
    public class HsComboBox : ComboBox
    {
        public enum TypeC { Control, CheckedListBox, TreeView }

        /// <summary>
        /// Holds the single ToolStripControlHost that SetDropDown adds. OnDropDown reads Items[0],
        /// so SetDropDown must have run before the box opens with CtlType set to CheckedListBox.
        /// </summary>
        private ToolStripDropDown dropDown = new ToolStripDropDown();

        public HsComboBox(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        public TypeC CtlType { get; set; }
        public CheckedListBox CheckedListBox { get; set; }
        public Control Control { get; set; }
        public TreeView TreeView { get; set; }

        public void SetDropDown(CheckedListBox list)
        {
            CheckedListBox = list;
            Control = list;
            list.CheckOnClick = true;
            list.BorderStyle = BorderStyle.None;
            // ItemCheck fires before the checked state changes, so CheckedItems is still stale
            // inside the handler. BeginInvoke defers the text rebuild until after the change is
            // applied.
            list.ItemCheck += delegate (object sender, ItemCheckEventArgs e)
            {
                BeginInvoke(new MethodInvoker(delegate { ShowText(CheckedText()); }));
            };
            dropDown.Items.Clear();
            dropDown.Items.Add(new ToolStripControlHost(list) { AutoSize = false, Margin = Padding.Empty, Padding = Padding.Empty });
        }

        public void ShowText(string text)
        {
            Text = text;
        }

        private string CheckedText()
        {
            string s = "";
            foreach (object o in CheckedListBox.CheckedItems)
                s += (s == "" ? "" : ",") + o.ToString();
            return s;
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            if (CtlType == TypeC.CheckedListBox && CheckedListBox != null)
            {
                CheckedListBox.Width = Width;
                // Allows one row per item at ItemHeight + 2, plus 4, with at least one row and a
                // cap of 200. For example, 5 items at ItemHeight 13 give 5*15+4 = 79.
                CheckedListBox.Height = Math.Min(200, Math.Max(1, CheckedListBox.Items.Count) * (CheckedListBox.ItemHeight + 2) + 4);
                dropDown.Items[0].Size = CheckedListBox.Size;
                // Deferred so the native drop-down opened by the base call is closed first; the
                // popup then appears directly under the box at y = Height.
                BeginInvoke(new MethodInvoker(delegate { DroppedDown = false; dropDown.Show(this, 0, Height); }));
            }
        }
    }
}
