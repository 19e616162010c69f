namespace DataGridNetPlus
{

    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The grid that hosts the library's column styles: a DataGrid with switches for the Enter
    /// and Up/Down keys and for the vertical scroll bar.
    /// </summary>
    public class DataGridNetPlus : DataGrid
    {
        /// <summary>
        /// Enter moves to the next cell, as Tab does (wrapping to the first cell of the next row).
        /// It is checked before EnterNormal.
        /// </summary>
        public bool EnterToNext { get; set; }

        /// <summary>
        /// Enter keeps the DataGrid's own handling (commit and move down a row). When this and
        /// EnterToNext are both false, the grid leaves Enter to the control's own KeyDown handlers
        /// and to the form.
        /// </summary>
        public bool EnterNormal { get; set; } = true;

        /// <summary>
        /// Up and Down move between rows while a cell is being edited. When false, they are left
        /// to the cell's editing control (a combo box steps through its list).
        /// </summary>
        public bool UpDownKey { get; set; } = true;

        private bool _VertScrollBars;

        /// <summary>
        /// The vertical scroll bar stays shown (disabled when every row fits). When false, it
        /// shows only when the rows do not fit, as in a plain DataGrid.
        /// </summary>
        public bool VertScrollBars
        {
            get
            {
                return _VertScrollBars;
            }
            set
            {
                _VertScrollBars = value;
                PerformLayout();
            }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                if (EnterToNext)
                {
                    return base.ProcessDialogKey(Keys.Tab);
                }
                if (!EnterNormal)
                {
                    return false;
                }
            }
            // Up or Down that comes from an editing control stays with that control.
            if (!UpDownKey && (keyData == Keys.Up || keyData == Keys.Down) && ContainsFocus && !Focused)
            {
                return false;
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            const int WM_KEYDOWN = 0x100;
            Keys Key = (Keys)(int)(long)m.WParam & Keys.KeyCode;
            if (m.Msg == WM_KEYDOWN && !UpDownKey && (Key == Keys.Up || Key == Keys.Down))
            {
                return false;
            }
            if (m.Msg == WM_KEYDOWN && Key == Keys.Enter && ModifierKeys == Keys.None && (EnterToNext || !EnterNormal))
            {
                return ProcessDialogKey(Keys.Enter);
            }
            return base.ProcessKeyPreview(ref m);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (_VertScrollBars && !VertScrollBar.Visible)
            {
                int Width = SystemInformation.VerticalScrollBarWidth;
                int Height = ClientSize.Height - (HorizScrollBar.Visible ? HorizScrollBar.Height : 0);
                VertScrollBar.Bounds = new Rectangle(ClientSize.Width - Width, 0, Width, Height);
                VertScrollBar.Enabled = false;
                VertScrollBar.Visible = true;
            }
        }
    }

    /// <summary>
    /// The table style that the designer pairs with DataGridNetPlus; it holds the library's column
    /// styles as a plain DataGridTableStyle does.
    /// </summary>
    public class DataGridNetPlusTableStyle : DataGridTableStyle
    {
        public DataGridNetPlusTableStyle() : base()
        {
        }

        public DataGridNetPlusTableStyle(CurrencyManager ListManager) : base(ListManager)
        {
        }
    }
}
