/*
 * Rescales a form's controls from design coordinates stored in each control's Tag as
 * semicolon-separated left;top;width;height integers. ControlsSizeGet first derives the shared
 * buttonHeight from measured text, lays out the form's direct children, then walks nested
 * containers (tab controls, panels, group boxes, DevExpress split containers and XtraTab controls)
 * and hands each container to one of the Set methods. Each Set method scales Tag values by current
 * size over design size in integer arithmetic, multiplying before dividing. The FixTop variant
 * touches only Left and Width, while the Tab and Panel variants read the design size from a
 * container's Tag rather than from parameters. ControlsSizeGet must set buttonHeight before the
 * Set methods run, because several of them give a Button that height.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AxShockwaveFlashObjects;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace LorveNia {
    public partial class GeneralPurpose {
        /// <summary>
        /// Entry point for resizing a form, where iFormW and iFormH are the design width and height
        /// that every Tag value on the form was recorded against. A zero iFormH makes the button
        /// height step throw a divide-by-zero exception.
        /// </summary>
        public void ControlsSizeGet(Form _Form, int iFormW, int iFormH) {
            // The TextBox is only a carrier for the sample text and the application font, and it
            // supplies a Graphics object for measuring them. It is never added to the form.
            var lblSize = new TextBox { Text = bv.axad(784985) };
            lblSize.Font = FrmMain.pfFont;

            var graphics = lblSize.CreateGraphics();
            var sF = graphics.MeasureString(lblSize.Text, lblSize.Font);
            // Convert.ToInt32 rounds the float height to the nearest integer, with halves going to
            // the even value, so a measured 18.5 becomes 18.
            buttonHeight = Convert.ToInt32(sF.Height);
            // Sets the shared button height in buttonHeight: the measured text height scaled by current
            // over design form height. For example, a text height of 18 on a form 900 high with
            // iFormH 600 gives 18 * 900 / 600 = 27.
            buttonHeight = _Form.Height * buttonHeight / iFormH;
            // Keeps buttons at least 24 pixels high. For example, a text height of 18 on a form
            // shrunk to 600 from a design height of 900 gives 12, which is raised to 24.
            if (buttonHeight < 24){
                buttonHeight = 24;
            }
            
            // Lays out the form's own direct children first, so the containers that the loop below
            // descends into already have their new sizes.
            ControlsSizeSet(_Form, _Form, iFormW, iFormH);

            foreach (Control ctl in _Form.Controls) {
                // Only these container kinds are descended into, and each is handled to a fixed
                // depth. Controls nested deeper than the branches below keep their current layout.
                if (ctl is TabControl) {
                    ControlsSizeGetTab(_Form, iFormW, iFormH, (TabControl)ctl);
                }
                else if (ctl is Panel) {
                    // For each child of the panel, all of the panel's children are laid out
                    // against the form size, and then that child's own contents are handled by its
                    // type.
                    foreach (Control ctlChild in ctl.Controls) {
                        ControlsSizeSet(_Form, ctl, iFormW, iFormH);

                        if (ctlChild is TabControl) {
                            ControlsSizeGetTab(_Form, iFormW, iFormH, (TabControl)ctlChild);
                        }
                        else if (ctlChild is GroupBox) {
                            foreach (Control ctlChild1 in ctlChild.Controls) {
                                ControlsSizeSet(_Form, ctlChild, iFormW, iFormH);
                            }
                        }
                        else if (ctlChild is Panel) {
                            foreach (Control ctlChild1 in ctlChild.Controls) {
                                ControlsSizeSet(_Form, ctlChild, iFormW, iFormH);
                            }
                        }
                    }
                }
                else if (ctl is GroupBox) {
                    foreach (Control ctlChild in ctl.Controls) {
                        ControlsSizeSet(_Form, ctl, iFormW, iFormH);
                    }
                }
                else if (ctl is SplitContainerControl) {
                    // A SplitContainerControl holds SplitGroupPanels. Their contents keep their
                    // Top and Height and only get horizontal scaling, so the splitter's vertical
                    // arrangement is left alone.
                    foreach(Control spcTmp2 in ctl.Controls) {
                        if (spcTmp2 is SplitGroupPanel) {
                            foreach (Control ctlChildTmp in spcTmp2.Controls) {
                                ControlsSizeSetFixTop(_Form, spcTmp2, iFormW, iFormH);
                            }

                            // A GroupBox or Panel directly inside a split panel gets the same
                            // horizontal-only scaling for its own children.
                            foreach (Control ctlChildTmp in spcTmp2.Controls) {
                                if (ctlChildTmp is GroupBox) {
                                    ControlsSizeSetFixTop(_Form, ctlChildTmp, iFormW, iFormH);
                                }
                            }

                            foreach (Control ctlChildTmp in spcTmp2.Controls) {
                                if (ctlChildTmp is Panel) {
                                    ControlsSizeSetFixTop(_Form, ctlChildTmp, iFormW, iFormH);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lays out the pages of a WinForms TabControl and the containers inside them. Page
        /// children are scaled against the tab control's current size and its Tag design size,
        /// while deeper containers mostly use the form-level ratios iFormW and iFormH.
        /// </summary>
        public void ControlsSizeGetTab(Form _Form, int iFormW, int iFormH, TabControl tabControl1) {
            for (var iTab = 0; iTab < tabControl1.TabCount; iTab++) {
                foreach (Control ctl in tabControl1.TabPages[iTab].Controls) {
                    // The ratio here comes from tabControl1's Tag fields 2 and 3, so tabControl1
                    // needs a Tag with at least four numeric fields.
                    ControlsSizeSetTab(tabControl1.TabPages[iTab], tabControl1);

                    if (ctl is Panel) {
                        foreach (Control ctlChild in ctl.Controls) {
                            // The panel's children use the same tab control ratio as the page
                            // children, not the panel's own size.
                            ControlsSizeSetTab(ctl, tabControl1);

                            if (ctlChild is GroupBox || ctlChild is Panel) {
                                foreach (Control ctlChild1 in ctlChild.Controls) {
                                    // A GroupBox or Panel inside the panel falls back to the
                                    // form-level ratio.
                                    ControlsSizeSet(_Form, ctlChild, iFormW, iFormH);
                                }
                            }

                            if (ctlChild is TabControl) {
                                var tabChild = (TabControl)ctlChild;

                                // A TabControl nested inside a panel gets form-level scaling for
                                // each page, for panels on those pages, and for group boxes inside
                                // those panels.
                                for (var iTabTmp = 0; iTabTmp < tabChild.TabCount; iTabTmp++) {
                                    foreach (Control ctlCild in tabChild.TabPages[iTabTmp].Controls) {
                                        ControlsSizeSet(_Form, tabChild.TabPages[iTabTmp], iFormW, iFormH);
                                        if (ctlCild is Panel) {
                                            foreach (Control ctlChild1 in ctlCild.Controls) {
                                                ControlsSizeSet(_Form, ctlCild, iFormW, iFormH);

                                                if (ctlChild1 is GroupBox) {
                                                    foreach (Control ctlChild6 in ctlChild1.Controls) {
                                                        ControlsSizeSet(_Form, ctlChild1, iFormW, iFormH);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if (ctlChild is SplitContainerControl) {
                                // This walks split container, then split panel, then a second
                                // split container and its panels, and fully lays out any XtraTab
                                // pages found at the bottom. Other controls at that depth only get
                                // horizontal scaling of their parent panel's children.
                                foreach (Control ctlCild in ctlChild.Controls) {
                                    if (ctlCild is SplitGroupPanel) {
                                        foreach (Control ctlCild1 in ctlCild.Controls) {
                                            if (ctlCild1 is SplitContainerControl) {
                                                foreach (Control ctlCild2 in ctlCild1.Controls) {
                                                    if (ctlCild2 is SplitGroupPanel) {
                                                        foreach (Control ctlCild3 in ctlCild2.Controls) {
                                                            if (ctlCild3 is XtraTabControl) {
                                                                var tabChild = (XtraTabControl)ctlCild3;

                                                                for (var iTabTmp = 0; iTabTmp < tabChild.TabPages.Count; iTabTmp++) {
                                                                    foreach (Control ctlChild1 in ((Control)tabChild.TabPages[iTabTmp]).Controls) {
                                                                        // XtraTabPage is cast to Control so its Controls
                                                                        // collection can be enumerated. Each page's children
                                                                        // are then fully laid out against the form size.
                                                                        ControlsSizeSet(_Form, tabChild.TabPages[iTabTmp], iFormW, iFormH);
                                                                    }
                                                                }
                                                            }
                                                            else {
                                                                ControlsSizeSetFixTop(_Form, ctlCild2, iFormW, iFormH);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else {
                                                // Any non-split child of the outer split panel
                                                // causes that panel's children to be rescaled
                                                // horizontally only.
                                                ControlsSizeSetFixTop(_Form, ctlCild, iFormW, iFormH);
                                            }
                                            
                                        }
                                    }
                                    else if (ctlCild is XtraTabControl) {
                                        // An XtraTabControl placed directly in the split
                                        // container, outside a split panel, gets full form-level
                                        // layout for each of its pages.
                                        var tabChild = (XtraTabControl)ctlCild;

                                        for (var iTabTmp = 0; iTabTmp < tabChild.TabPages.Count; iTabTmp++) {
                                            foreach (Control ctlChild1 in ((Control)tabChild.TabPages[iTabTmp]).Controls) {
                                                ControlsSizeSet(_Form, tabChild.TabPages[iTabTmp], iFormW, iFormH);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (ctl is GroupBox || ctl is Panel) {
                        // A GroupBox or Panel placed directly on a page gets form-level layout for
                        // its children.
                        foreach (Control ctlChild in ctl.Controls) {
                            ControlsSizeSet(_Form, ctl, iFormW, iFormH);
                        }
                    }
                    else if (ctl is TabControl) {
                        // A TabControl placed directly on a page is treated like the nested
                        // TabControl case above, but it also handles group boxes sitting directly
                        // on its pages.
                        var tabControl2 = (TabControl)ctl;

                        for (var iTabTmp = 0; iTabTmp < tabControl2.TabCount; iTabTmp++) {
                            foreach (Control ctlCild in tabControl2.TabPages[iTabTmp].Controls) {
                                ControlsSizeSet(_Form, tabControl2.TabPages[iTabTmp], iFormW, iFormH);
                                if (ctlCild is Panel) {
                                    foreach (Control ctlChild1 in ctlCild.Controls) {
                                        ControlsSizeSet(_Form, ctlCild, iFormW, iFormH);

                                        if (ctlChild1 is GroupBox) {
                                            foreach (Control ctlChild6 in ctlChild1.Controls) {
                                                ControlsSizeSet(_Form, ctlChild1, iFormW, iFormH);
                                            }
                                        }
                                    }
                                }

                                if (ctlCild is GroupBox) {
                                    foreach (Control ctlChild1 in ctlCild.Controls) {
                                        ControlsSizeSet(_Form, ctlCild, iFormW, iFormH);
                                    }
                                }
                            }
                        }
                    }
                    else if (ctl is SplitContainerControl) {
                        // A split container directly on a page dispatches each child of its split
                        // panels by type: nested split containers, panels, XtraTab controls, and
                        // everything else.
                        foreach(Control spcTmp2 in ctl.Controls) {
                            if (spcTmp2 is SplitGroupPanel) {
                                foreach (Control ctlChildTmp in spcTmp2.Controls) {
                                    if (ctlChildTmp is SplitContainerControl) {
                                        foreach (Control ctlChildTmp1 in ctlChildTmp.Controls) {
                                            if (ctlChildTmp1 is SplitGroupPanel) {
                                                foreach (Control ctlChildTmp2 in ctlChildTmp1.Controls) {
                                                    if (ctlChildTmp2 is XtraTabControl) {
                                                        var tabTmp = (XtraTabControl)ctlChildTmp2;
                                                        for (var iTabTmp = 0; iTabTmp < tabTmp.TabPages.Count; iTabTmp++) {
                                                            foreach (Control ctlCild in ((Control)tabTmp.TabPages[iTabTmp]).Controls) {
                                                                ControlsSizeSet(_Form, tabTmp.TabPages[iTabTmp], iFormW, iFormH);
                                                            }
                                                        }
                                                    }
                                                    else {
                                                        // When a nested split panel holds something other
                                                        // than an XtraTab control, the whole nested panel's
                                                        // children get full form-level layout, including Top
                                                        // and Height.
                                                        ControlsSizeSet(_Form, ctlChildTmp1, iFormW, iFormH);
                                                    }
                                                    
                                                }
                                            }
                                        }
                                    }
                                    else if (ctlChildTmp is Panel) {
                                        foreach (Control ctlCild8 in ctlChildTmp.Controls) {
                                            ControlsSizeSet(_Form, ctlChildTmp, iFormW, iFormH);
                                        }
                                    }
                                    else if (ctlChildTmp is XtraTabControl) {
                                        // For an XtraTabControl, Tag fields 2 and 3 (its design
                                        // width and height) become the divisors for its pages'
                                        // children. The Tag needs at least four
                                        // semicolon-separated integers, or the parse throws.
                                        var tabTmp = (XtraTabControl)ctlChildTmp;
                                        var iCharX = 0;
                                        var iCharY = 0;
                                        var arrTmp2 = new[] { ';' };
                                        var arrTmp3 = ctlChildTmp.Tag.ToString().Split(arrTmp2);
                                        iCharX = Int32.Parse(arrTmp3.GetValue(2).ToString());
                                        iCharY = Int32.Parse(arrTmp3.GetValue(3).ToString());

                                        for (var iTabTmp = 0; iTabTmp < tabTmp.TabPages.Count; iTabTmp++) {
                                            foreach (Control ctlCild in ((Control)tabTmp.TabPages[iTabTmp]).Controls) {
                                                // Split containers inside an XtraTab page only get
                                                // horizontal scaling of their split panels'
                                                // children.
                                                if (ctlCild is SplitContainerControl) {
                                                    foreach (Control ctlCild8 in ctlCild.Controls) {
                                                        if (ctlCild8 is SplitGroupPanel) {
                                                            foreach (Control ctlCild4 in ctlCild8.Controls) {
                                                                ControlsSizeSetFixTop(_Form, ctlCild8, iFormW, iFormH);
                                                            }
                                                        }
                                                    }
                                                }
                                                else {
                                                    // Other page children are laid out by the
                                                    // XtraTabControl overload against the tab control's
                                                    // current size. For example, a page child with Tag
                                                    // left 50 in a 400-wide design tab that is now 600
                                                    // wide gets Left 75.
                                                    ControlsSizeSetTab(tabTmp, tabTmp.TabPages[iTabTmp], iCharX, iCharY);
                                                }
                                            }
                                        }

                                    }
                                    else {
                                        // Any other child of the split panel, such as a plain
                                        // control, makes that split panel's children scale
                                        // horizontally only.
                                        ControlsSizeSetFixTop(_Form, spcTmp2, iFormW, iFormH);
                                    }
                                }
                            }
                        }
                    }
                    
                }
            }
        }

        /// <summary>
        /// Positions and sizes every direct child of _Control from its own Tag, using the form's
        /// current size over the design size. Each child must carry a Tag of at least four
        /// integers; a null Tag, a non-numeric field or too few fields makes the loop throw partway
        /// through, leaving earlier children already moved.
        /// </summary>
        public void ControlsSizeSet(Form _Form, Control _Control, int iFormW, int iFormH) {
            // A zero-height form would make every Top and Height zero, so layout is skipped
            // entirely.
            if (_Form.Height == 0) return;

            String[] arrConrolInfo1, arrConrolInfo2;
            var arrParsingToken = new[] { ';' };

            foreach (Control ctlChild1 in _Control.Controls) {
                arrConrolInfo2 = ctlChild1.Tag.ToString().Split(arrParsingToken);

                // Multiplying before dividing keeps precision in integer arithmetic. For a form
                // now 1200 wide with design width 800, a Tag left of 100 gives 1200 * 100 / 800 =
                // 150.
                ctlChild1.Left = (_Form.Width * Int32.Parse(arrConrolInfo2.GetValue(0).ToString())) / iFormW;
                ctlChild1.Top = (_Form.Height * Int32.Parse(arrConrolInfo2.GetValue(1).ToString())) / iFormH;
                ctlChild1.Width = (_Form.Width * Int32.Parse(arrConrolInfo2.GetValue(2).ToString())) / iFormW;
                // Buttons ignore the Tag height and take the shared buttonHeight height and the application
                // button colour instead.
                if (ctlChild1 is Button) {
                    ctlChild1.Height = buttonHeight;
                    ctlChild1.BackColor = FrmMain.pcButtonColor;
                }
                else {
                    // Non-button heights scale by the vertical ratio. For a Tag height of 40 on a
                    // form now 900 high with design height 600, the height becomes 60.
                    if (_Form.Height > 0) ctlChild1.Height = (_Form.Height * Int32.Parse(arrConrolInfo2.GetValue(3).ToString())) / iFormH;
                }
            }
        }

        /// <summary>
        /// Horizontal-only counterpart of ControlsSizeSet. Left and Width scale with the form
        /// width, while Top and Height keep their current values, and Tag fields 1 and 3 must still
        /// be present only to be skipped. iFormH is accepted but not used.
        /// </summary>
        public void ControlsSizeSetFixTop(Form _Form, Control _Control, int iFormW, int iFormH) {
            if (_Form.Height == 0) return;

            String[] arrConrolInfo2;
            var arrParsingToken = new[] { ';' };

            foreach (Control ctlChild1 in _Control.Controls) {
                arrConrolInfo2 = ctlChild1.Tag.ToString().Split(arrParsingToken);

                ctlChild1.Left = (_Form.Width * Int32.Parse(arrConrolInfo2.GetValue(0).ToString())) / iFormW;
                ctlChild1.Width = (_Form.Width * Int32.Parse(arrConrolInfo2.GetValue(2).ToString())) / iFormW;
            }
        }

        /// <summary>
        /// Lays out the children of an XtraTab page or similar control against an XtraTabControl's
        /// current size. Here iFormW and iFormH are the tab control's design width and height
        /// rather than the form's.
        /// </summary>
        public void ControlsSizeSetTab(DevExpress.XtraTab.XtraTabControl _Form, Control _Control, int iFormW, int iFormH) {
            if (_Form.Height == 0) return;

            String[] arrConrolInfo2;
            var arrParsingToken = new[] { ';' };

            foreach (Control ctlChild1 in _Control.Controls) {
                arrConrolInfo2 = ctlChild1.Tag.ToString().Split(arrParsingToken);

                ctlChild1.Left = (_Form.Width * Int32.Parse(arrConrolInfo2.GetValue(0).ToString())) / iFormW;
                // Top scales by the tab control's client height, but Height below scales by its
                // full Height, so the two vertical ratios can differ slightly when the tab control
                // has borders.
                ctlChild1.Top = (_Form.ClientRectangle.Height * Int32.Parse(arrConrolInfo2.GetValue(1).ToString())) / iFormH;
                ctlChild1.Width = (_Form.Width * Int32.Parse(arrConrolInfo2.GetValue(2).ToString())) / iFormW;
                if (ctlChild1 is Button) {
                    ctlChild1.Height = buttonHeight;
                    ctlChild1.BackColor = FrmMain.pcButtonColor;
                }
                else if (ctlChild1 is GroupControl) {
                    if (_Form.Height > 0) ctlChild1.Height = (_Form.Height * Int32.Parse(arrConrolInfo2.GetValue(3).ToString())) / iFormH;
                    foreach (Control ctlChild in ctlChild1.Controls) {
                        arrConrolInfo2 = ctlChild.Tag.ToString().Split(arrParsingToken);

                        ctlChild.Left = (_Form.Width * Int32.Parse(arrConrolInfo2.GetValue(0).ToString())) / iFormW;
                        ctlChild.Top = (_Form.ClientRectangle.Height * Int32.Parse(arrConrolInfo2.GetValue(1).ToString())) / iFormH;
                        ctlChild.Width = (_Form.Width * Int32.Parse(arrConrolInfo2.GetValue(2).ToString())) / iFormW;

                        if (_Form.Height > 0) ctlChild.Height = (_Form.Height * Int32.Parse(arrConrolInfo2.GetValue(3).ToString())) / iFormH;
                    }
                }
                else {
                    if (_Form.Height > 0) ctlChild1.Height = (_Form.Height * Int32.Parse(arrConrolInfo2.GetValue(3).ToString())) / iFormH;
                }
            }
        }

        /// <summary>
        /// Scales a container's children relative to the container itself, taking the design size
        /// from the container's own Tag fields 2 and 3. This lets a panel be resized on its own
        /// without knowing the form's design size.
        /// </summary>
        public void ControlsSizeSetPanel(Control _Control) {
            if (_Control.Height == 0) return;

            var iFormW = 0;
            var iFormH = 0;

            String[] arrConrolInfo1, arrConrolInfo2;
            var arrParsingToken = new[] { ';' };

            foreach (Control ctlChild1 in _Control.Controls) {
                arrConrolInfo1 = ctlChild1.Tag.ToString().Split(arrParsingToken);
                // The container's Tag is re-read for each child, so the container's Tag must hold
                // at least four integers whenever it has children.
                arrConrolInfo2 = _Control.Tag.ToString().Split(arrParsingToken);

                iFormW = Int32.Parse(arrConrolInfo2.GetValue(2).ToString());
                iFormH = Int32.Parse(arrConrolInfo2.GetValue(3).ToString());

                // For a panel now 300 wide whose Tag says it was designed 200 wide, a child with
                // Tag left 20 gets Left 300 * 20 / 200 = 30.
                ctlChild1.Left = (_Control.Width * Int32.Parse(arrConrolInfo1.GetValue(0).ToString())) / iFormW;
                ctlChild1.Top = (_Control.Height * Int32.Parse(arrConrolInfo1.GetValue(1).ToString())) / iFormH;
                ctlChild1.Width = (_Control.Width * Int32.Parse(arrConrolInfo1.GetValue(2).ToString())) / iFormW;
                if (ctlChild1 is Button) {
                    ctlChild1.Height = buttonHeight;
                    ctlChild1.BackColor = FrmMain.pcButtonColor;
                }
                else {
                    if (_Control.Height > 0) ctlChild1.Height = (_Control.Height * Int32.Parse(arrConrolInfo1.GetValue(3).ToString())) / iFormH;
                }
            }
        }

        /// <summary>
        /// Lays out _Control's children (usually a tab page's) using _Control1's current size and
        /// _Control1's Tag design width and height (usually the owning tab control's). The
        /// zero-height guard checks _Control, while all scaling uses _Control1.
        /// </summary>
        public void ControlsSizeSetTab(Control _Control, Control _Control1) {
            if (_Control.Height == 0) return;

            var iFormW = 0;
            var iFormH = 0;

            String[] arrConrolInfo1, arrConrolInfo2;
            var arrParsingToken = new[] { ';' };

            foreach (Control ctlChild1 in _Control.Controls) {
                arrConrolInfo1 = ctlChild1.Tag.ToString().Split(arrParsingToken);
                // Like ControlsSizeSetPanel, _Control1's Tag is parsed once per child and must
                // carry at least four integer fields.
                arrConrolInfo2 = _Control1.Tag.ToString().Split(arrParsingToken);

                iFormW = Int32.Parse(arrConrolInfo2.GetValue(2).ToString());
                iFormH = Int32.Parse(arrConrolInfo2.GetValue(3).ToString());

                // For a tab control now 800 wide with a Tag design width of 640, a child with Tag
                // left 64 gets Left 800 * 64 / 640 = 80.
                ctlChild1.Left = (_Control1.Width * Int32.Parse(arrConrolInfo1.GetValue(0).ToString())) / iFormW;
                ctlChild1.Top = (_Control1.Height * Int32.Parse(arrConrolInfo1.GetValue(1).ToString())) / iFormH;
                ctlChild1.Width = (_Control1.Width * Int32.Parse(arrConrolInfo1.GetValue(2).ToString())) / iFormW;
                if (ctlChild1 is Button) {
                    ctlChild1.Height = buttonHeight;
                    ctlChild1.BackColor = FrmMain.pcButtonColor;
                }
                else {
                    if (_Control.Height > 0) ctlChild1.Height = (_Control1.Height * Int32.Parse(arrConrolInfo1.GetValue(3).ToString())) / iFormH;
                }
            }
        }
        /// <summary>
        /// Scales a SplitGroupPanel's children by the panel's current size divided by the supplied
        /// design size. The zero-height guard checks the form, not the panel. Only Left, Top and
        /// Width are set, so every child keeps its current Height, and Buttons get no special
        /// height or colour here.
        /// </summary>
        public void ControlsPanelSizeSet(Form _Form, SplitGroupPanel _Control, int iFormW, int iFormH) {
            if (_Form.Height == 0) return;

            String[] arrConrolInfo1, arrConrolInfo2;
            var arrParsingToken = new[] { ';' };

            foreach (Control ctlChild1 in _Control.Controls) {
                arrConrolInfo2 = ctlChild1.Tag.ToString().Split(arrParsingToken);

                ctlChild1.Left = (_Control.Width * Int32.Parse(arrConrolInfo2.GetValue(0).ToString())) / iFormW;
                ctlChild1.Top = (_Control.Height * Int32.Parse(arrConrolInfo2.GetValue(1).ToString())) / iFormH;
                ctlChild1.Width = (_Control.Width * Int32.Parse(arrConrolInfo2.GetValue(2).ToString())) / iFormW;
                // GroupBox children are positioned with the split panel's ratios, as if their Tag
                // values were on the panel's scale rather than the group box's.
                if (ctlChild1 is GroupBox) {
                    foreach (Control ctlChild in ctlChild1.Controls) {
                        arrConrolInfo2 = ctlChild.Tag.ToString().Split(arrParsingToken);

                        ctlChild.Left = (_Control.Width * Int32.Parse(arrConrolInfo2.GetValue(0).ToString())) / iFormW;
                        ctlChild.Top = (_Control.Height * Int32.Parse(arrConrolInfo2.GetValue(1).ToString())) / iFormH;
                        ctlChild.Width = (_Control.Width * Int32.Parse(arrConrolInfo2.GetValue(2).ToString())) / iFormW;
                    }
                }
            }
        }
    }
}
