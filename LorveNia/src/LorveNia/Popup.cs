using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorveNia
{
    /// <summary>
    /// A drop-down window that holds one control (a PopupDataGrid* list) and shows it under a
    /// control or a cell. When Resizable, the bottom-right corner takes the mouse to resize it: the
    /// hosted control passes its messages through ProcessResizing first.
    /// </summary>
    public class Popup : ToolStripDropDown
    {
        private const int WM_NCHITTEST = 0x84, HTTRANSPARENT = -1, HTBOTTOMRIGHT = 17, GRIP = 8;
        private readonly Control content;
        public bool Resizable;

        public Popup(Control content)
        {
            this.content = content;
            AutoSize = false;
            Padding = Margin = Padding.Empty;
            ToolStripControlHost host = new ToolStripControlHost(content);
            host.AutoSize = false;
            host.Padding = host.Margin = Padding.Empty;
            Size = content.Size;
            Items.Add(host);
            content.Location = Point.Empty;
            SizeChanged += delegate { host.Size = ClientSize; };
        }

        public void Show(Control control)
        {
            Show(control, new Rectangle(Point.Empty, control.Size));
        }

        public void Show(Control control, Rectangle area)
        {
            Show(control, new Point(area.Left, area.Bottom));
            content.Focus();
        }

        /// <summary>Lets the corner grip of the hosted control through to the popup; true when handled.</summary>
        public bool ProcessResizing(ref Message m)
        {
            if (!Resizable || m.Msg != WM_NCHITTEST || !InGrip(m))
            {
                return false;
            }
            m.Result = (IntPtr)HTTRANSPARENT;
            return true;
        }

        protected override void WndProc(ref Message m)
        {
            if (Resizable && m.Msg == WM_NCHITTEST && InGrip(m))
            {
                m.Result = (IntPtr)HTBOTTOMRIGHT;
                return;
            }
            base.WndProc(ref m);
        }

        private bool InGrip(Message m)
        {
            int lp = m.LParam.ToInt32();
            Point p = PointToClient(new Point((short)(lp & 0xffff), (short)(lp >> 16)));
            return p.X >= ClientSize.Width - GRIP && p.Y >= ClientSize.Height - GRIP;
        }
    }
}
