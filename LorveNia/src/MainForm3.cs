/*
 * A small form with a single button that runs a fixed series of statements, read from StringTable,
 * through one shared OdbcCommand on MainForm.ConnectionPrimary, and then closes itself.
 * MainForm.AccessLevel picks the series: a short list for level 4, a much longer one for level 1,
 * and nothing for other levels. Loading attaches the command to the connection, stores the current
 * back color and applies the Default view mode, which activation reapplies through the
 * AmountFormatter. Closing, whether from the window or from the button, restores shared MainForm
 * state, nudges the parent form's back color and disposes the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.Data.Odbc;
using System.Security.Cryptography;
using Cursor = System.Windows.Forms.Cursor;

public class MainForm3 : System.Windows.Forms.Form
{
    /// <summary>
    /// Mode handed to the formatter; OnFormLoad sets it to Default and OnFormActivated reapplies it
    /// each time the form is activated or entered.
    /// </summary>
    private MenuCommands.ViewMode viewMode;
    /// <summary>
    /// Color captured in OnFormLoad, after the constructor has already assigned
    /// MainForm.ControlDarkColor; OnBackColorChanged restores it.
    /// </summary>
    private System.Drawing.Color savedBackColor;
    /// <summary>
    /// Starts false; OnBackColorChanged flips it to decide whether a color change is kept or
    /// undone.
    /// </summary>
    private bool backColorToggle;
    private System.Windows.Forms.Button button1;
    private System.ComponentModel.Container components;
    /// <summary>
    /// One command object serves every statement in ResetData, and each assignment to CommandText
    /// replaces the previous one. Its Connection is attached only in OnFormLoad, so before Load
    /// runs each ExecuteNonQuery would throw and the empty catches would hide it.
    /// </summary>
    private System.Data.Odbc.OdbcCommand command = new System.Data.Odbc.OdbcCommand();
    /// <summary>
    /// Owned by this form and released in Dispose; UpdateViewMode sends the toolbar state through
    /// it.
    /// </summary>
    private AmountFormatter formatter = new AmountFormatter();
   
    public MainForm3()
    {
        // InitializeComponent runs first for two reasons: button1 must exist before
        // ApplyFontToControls replaces its font, and the BackColorChanged handler must already be
        // attached when the back color is set below.
        InitializeComponent();
        // Mirrors the layout under the shared MainForm.UseCache flag, the same switch
        // DatePromptForm uses.
        if (MainForm.UseCache)
        {
            this.RightToLeftLayout = true;
        }
        ApplyFontToControls();
        // This assignment raises BackColorChanged when MainForm.ControlDarkColor differs from the
        // ControlLightLight set in InitializeComponent. That flips backColorToggle to true before
        // OnFormLoad captures the color.
        this.BackColor = MainForm.ControlDarkColor;
    }

    /// <summary>
    /// Reached with disposing true both from the framework and from the this.Dispose() call in
    /// OnFormClosing. Only in that case are the formatter and components released, and they go
    /// before the base cleanup.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            formatter.Dispose();
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);

    }
    // NOTE: The following procedure is required by the Windows Form Designer
    // It can be modified using the Windows Form Designer.  
    // Do not modify it using the code editor.

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm3));
        this.button1 = new System.Windows.Forms.Button();
        this.SuspendLayout();

        this.button1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
        this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.button1.Font = new System.Drawing.Font(StringTable.Lookup(687124), (float)9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        this.button1.Location = new System.Drawing.Point(313, 27);
        this.button1.Name = StringTable.Lookup(32362);
        this.button1.Size = new System.Drawing.Size(126, 31);
        this.button1.TabIndex = 2;
        this.button1.Text = StringTable.Lookup(873050);
        this.button1.UseVisualStyleBackColor = false;
        this.button1.Click += new System.EventHandler(this.OnResetButtonClick);

        this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
        this.BackColor = System.Drawing.SystemColors.ControlLightLight;
        this.ClientSize = new System.Drawing.Size(460, 86);
        this.Controls.Add(this.button1);
        this.DoubleBuffered = true;
        this.Font = new System.Drawing.Font(StringTable.Lookup(687124), (float)9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = (System.Drawing.Icon)resources.GetObject(StringTable.Lookup(687344));
        this.Name = StringTable.Lookup(861550);
        this.Text = StringTable.Lookup(861566);
        this.Activated += new System.EventHandler(this.OnFormActivated);
        this.Closing += new System.ComponentModel.CancelEventHandler(this.OnFormClosing);
        this.Load += new System.EventHandler(this.OnFormLoad);
        this.BackColorChanged += new System.EventHandler(this.OnBackColorChanged);
        this.Enter += new System.EventHandler(this.OnFormActivated);
        this.ResumeLayout(false);

    }

    /// <summary>
    /// The shared connection is attached here, so the reset path depends on Load having run. Load
    /// also captures the back color that OnBackColorChanged restores and applies the Default view
    /// mode.
    /// </summary>
    private void OnFormLoad(object e, System.EventArgs m)
    {
        // Binding at load rather than in the constructor means the command uses whatever
        // connection object MainForm.ConnectionPrimary holds when the form loads.
        command.Connection = MainForm.ConnectionPrimary;
        Cursor.Current = Cursors.Default;
        savedBackColor = this.BackColor;
        viewMode = MenuCommands.ViewMode.Default;
        UpdateViewMode(viewMode);
    }
    /// <summary>
    /// Visits only the form's direct children, which here is button1; controls nested inside
    /// containers would keep their own font. It is public, so other code can reapply
    /// MainForm.DefaultFont later.
    /// </summary>
    public void ApplyFontToControls()
    {
        foreach (object ctrl in this.Controls)
        {
            ((System.Windows.Forms.Control)ctrl).Font = MainForm.DefaultFont;
        }
    }

    /// <summary>
    /// Wired to both Activated and Enter, so returning to this form reapplies viewMode to the
    /// toolbar and clears the shared extra status label.
    /// </summary>
    private void OnFormActivated(object e, System.EventArgs m)
    {
        UpdateViewMode(viewMode);
        MainForm.ExtraStatusLabel.Text = "";
    }

    private void UpdateViewMode(MenuCommands.ViewMode e)
    {
        // Hands this form and the mode to the formatter, with an empty string as the third
        // argument.
        formatter.SetToolbarState(this, e, "");

    }

    /// <summary>
    /// Assigns AliceBlue and then the saved color. A parent whose color is not AliceBlue raises
    /// BackColorChanged twice and ends with its original color; if it already is AliceBlue, neither
    /// assignment changes anything and no event fires. ParentForm is null when this form has no
    /// parent form, so the method needs one.
    /// </summary>
    private void RefreshParentForm()
    {
        System.Drawing.Color wb = ParentForm.BackColor;
        ParentForm.BackColor = System.Drawing.Color.AliceBlue;
        ParentForm.BackColor = wb;
    }

    /// <summary>
    /// Handles the Closing event and is also called directly by OnResetButtonClick. The Cancel flag
    /// is never read, so closing always goes ahead. It re-enables MainForm click handling, sets
    /// MainForm.ActiveViewMode back to Default, nudges the parent form's color and then disposes
    /// this form.
    /// </summary>
    private void OnFormClosing(object e, System.ComponentModel.CancelEventArgs m)
    {
        MainForm.clickHandlingEnabled = true;
        MainForm.ActiveViewMode = MenuCommands.ViewMode.Default;
        RefreshParentForm();
        this.Dispose();
    }
    /// <summary>
    /// Lets the first color change after the handler is attached stand, then undoes each later
    /// change to a color other than savedBackColor. For example, with savedBackColor white and the
    /// flag true, a change to blue runs this handler: the flag drops to false and white is
    /// assigned.
    /// </summary>
    private void OnBackColorChanged(object e, System.EventArgs m)
    {
        if (backColorToggle)
        {
            backColorToggle = false;
            // The WinForms setter raises BackColorChanged only when the color really changes. So
            // this assignment re-enters the handler, which finds the flag false and sets it back
            // to true, ready to undo the next change.
            this.BackColor = savedBackColor;
            MenuCommands.ViewMode2 busyMode = MainForm.BusyMode;
            return;

        }
        backColorToggle = true;
    }
	
    /// <summary>
    /// Runs the reset, then the same teardown a window close uses, by calling OnFormClosing with a
    /// fresh CancelEventArgs. If ResetData throws, for example when opening the connection fails,
    /// the teardown is skipped and the form stays open.
    /// </summary>
    private void OnResetButtonClick(object e, System.EventArgs m)
    {
        ResetData();
        System.ComponentModel.CancelEventArgs x = new System.ComponentModel.CancelEventArgs();
        OnFormClosing(this, x);
    }

    /// <summary>
    /// Runs a fixed list of statements chosen by MainForm.AccessLevel: 14 statements in 7 groups
    /// for level 4, a much longer list for level 1, and nothing for any other level. Each try block
    /// is a group: a failing statement skips only the rest of its own group, the empty catch
    /// discards the error, and the next group still runs. No transaction is started here, so
    /// statements that succeeded before a failure are not rolled back by this method.
    /// </summary>
    private void ResetData()
    {
        if (MainForm.AccessLevel == 4)
        {
            // Opens the shared connection only when it is Closed; any other state is used as
            // found. Open sits outside the try blocks, so if it fails, the exception leaves
            // ResetData.
            if (MainForm.ConnectionPrimary.State == System.Data.ConnectionState.Closed)
            {
                MainForm.ConnectionPrimary.Open();
            }

            // A single-statement group, so its failure skips nothing else.
            try
            {
               command.CommandText = StringTable.Lookup(861518);
               command.ExecuteNonQuery();

            }
            catch { }

            try
            {
                command.CommandText = (StringTable.Lookup(861588));
                command.ExecuteNonQuery();
                command.CommandText = (StringTable.Lookup(861658));
                command.ExecuteNonQuery();

            }
            catch { }

           // Four statements share this group, so if the second throws, the third and fourth are
           // not attempted.
           try
           {
               command.CommandText = (StringTable.Lookup(860768));
               command.ExecuteNonQuery();
               command.CommandText = (StringTable.Lookup(860835));
               command.ExecuteNonQuery();
               command.CommandText = (StringTable.Lookup(860900));
               command.ExecuteNonQuery();
               command.CommandText = (StringTable.Lookup(860962));
               command.ExecuteNonQuery();
           }
           catch { }

           try
           {
               command.CommandText = (StringTable.Lookup(861026));
               command.ExecuteNonQuery();
               command.CommandText = (StringTable.Lookup(861021));
               command.ExecuteNonQuery();
           }
           catch { }

           try
           {
               command.CommandText = (StringTable.Lookup(861078));
               command.ExecuteNonQuery();
               command.CommandText = (StringTable.Lookup(860197));
               command.ExecuteNonQuery();
           }
           catch { }
            try
            {
                command.CommandText = (StringTable.Lookup(860268));
                command.ExecuteNonQuery();
            }
            catch { }

            try
            {
                command.CommandText = (StringTable.Lookup(860337));
                command.ExecuteNonQuery();
                command.CommandText = (StringTable.Lookup(860405));
                command.ExecuteNonQuery();
            }
            catch { }

            // Closes the shared connection whether or not it was open when ResetData started, so
            // other users of MainForm.ConnectionPrimary find it closed afterwards.
            MainForm.ConnectionPrimary.Close();

        }

        // A separate if rather than else if, but AccessLevel holds one value, so at most one
        // branch runs per call.
        if (MainForm.AccessLevel == 1)
        {
            if (MainForm.ConnectionPrimary.State == System.Data.ConnectionState.Closed)
            {
                MainForm.ConnectionPrimary.Open();
            }
            // The wait cursor is set only for this longer level-1 list and is restored at the end
            // of the branch.
            Cursor.Current = Cursors.WaitCursor;

            
            // First level-1 group of four statements; from here on every statement sits in a try
            // with an empty catch, in the same grouping scheme as the level-4 branch.
            try
            {
                command.CommandText = (StringTable.Lookup(860469));
                command.ExecuteNonQuery();
                command.CommandText = (StringTable.Lookup(860447));
                command.ExecuteNonQuery();
                command.CommandText = (StringTable.Lookup(860495));
                command.ExecuteNonQuery();
                command.CommandText = (StringTable.Lookup(860607));
                command.ExecuteNonQuery();
            }
            catch { }
            try
            {
                command.CommandText = (StringTable.Lookup(860658));
                command.ExecuteNonQuery();
            }
            catch { }
            try
            {
                command.CommandText = (StringTable.Lookup(860495));
                command.ExecuteNonQuery();
            }
            catch { }
            try
            {
                command.CommandText = (StringTable.Lookup(859685));
                command.ExecuteNonQuery();
                command.CommandText = (StringTable.Lookup(859668));
                command.ExecuteNonQuery();
                command.CommandText = (StringTable.Lookup(859717));
                command.ExecuteNonQuery();
                command.CommandText = (StringTable.Lookup(859826));
                command.ExecuteNonQuery();
                }
            catch { }
            try
            {
                command.CommandText = (StringTable.Lookup(859876));
                command.ExecuteNonQuery();
            }
            catch { }
            try
            {
                command.CommandText = (StringTable.Lookup(859858));
                command.ExecuteNonQuery();
                }
            catch { }
            try
            {
                command.CommandText = (StringTable.Lookup(859913));
                command.ExecuteNonQuery();
                command.CommandText = (StringTable.Lookup(860027));
                command.ExecuteNonQuery();
                }
            catch { }

            // Twelve statements share this group, so a failure at the third skips the remaining
            // nine. Statements split into their own try blocks further down run regardless of any
            // earlier failure.
            try
            {
                command.CommandText = (StringTable.Lookup(860078));
                command.ExecuteNonQuery();
                command.CommandText = (StringTable.Lookup(860131));
                command.ExecuteNonQuery();
                command.CommandText = (StringTable.Lookup(860118));
                command.ExecuteNonQuery();
                command.CommandText = (StringTable.Lookup(859149));
                command.ExecuteNonQuery();
                command.CommandText = (StringTable.Lookup(859263));
                command.ExecuteNonQuery();
                command.CommandText = (StringTable.Lookup(859312));
                command.ExecuteNonQuery();
                command.CommandText = (StringTable.Lookup(859373));
                command.ExecuteNonQuery();
                command.CommandText = (StringTable.Lookup(859424));
                command.ExecuteNonQuery();
                command.CommandText = (StringTable.Lookup(859413));
                command.ExecuteNonQuery();
                command.CommandText = (StringTable.Lookup(859462));
                command.ExecuteNonQuery();
                command.CommandText = (StringTable.Lookup(859579));
                command.ExecuteNonQuery();              
                command.CommandText = (StringTable.Lookup(859628));
                command.ExecuteNonQuery();
                }
            catch { }
            
            try
            {
                 command.CommandText = (StringTable.Lookup(858657));
                    command.ExecuteNonQuery();
                command.CommandText = (StringTable.Lookup(858640));
                   command.ExecuteNonQuery();
                 command.CommandText = (StringTable.Lookup(858692));
                    command.ExecuteNonQuery();
                command.CommandText = (StringTable.Lookup(858806));
                    command.ExecuteNonQuery();
            }
            catch { }

          
            try
            {
                 command.CommandText = (StringTable.Lookup(858865));
                    command.ExecuteNonQuery();
                 command.CommandText = (StringTable.Lookup(858922));
                    command.ExecuteNonQuery();              
                    
                    }
            catch { }

            try
            {
                command.CommandText = (StringTable.Lookup(858983));
                    command.ExecuteNonQuery();
                    command.CommandText = (StringTable.Lookup(858973));
                    command.ExecuteNonQuery();
                   command.CommandText = (StringTable.Lookup(859027));
                   command.ExecuteNonQuery();              
                    command.CommandText = (StringTable.Lookup(859087));
                    command.ExecuteNonQuery();
                    
                    
                    }
            catch { }
             
               try
               {
                     command.CommandText = (StringTable.Lookup(858123));
                    command.ExecuteNonQuery();              
                   command.CommandText = (StringTable.Lookup(858177));
                   command.ExecuteNonQuery();
                   command.CommandText = (StringTable.Lookup(858286));
                   command.ExecuteNonQuery();
                   command.CommandText = (StringTable.Lookup(858337));
                   command.ExecuteNonQuery();
                   command.CommandText = (StringTable.Lookup(858321));
                   command.ExecuteNonQuery();
                     command.CommandText = (StringTable.Lookup(858369));
                    command.ExecuteNonQuery();
                    
                    }
               catch { }

               // Eight statements form one group. A failure among the first four also skips the
               // four after the blank lines, since they sit inside the same try.
               try
               {
                    command.CommandText = (StringTable.Lookup(858483));
                    command.ExecuteNonQuery();
                    command.CommandText = (StringTable.Lookup(858530));
                    command.ExecuteNonQuery();
                    command.CommandText = (StringTable.Lookup(858520));
                    command.ExecuteNonQuery();
                   command.CommandText = (StringTable.Lookup(858572));
                   command.ExecuteNonQuery(); 
                   
               
                    command.CommandText = (StringTable.Lookup(857600));
                    command.ExecuteNonQuery();
                    command.CommandText = (StringTable.Lookup(857716));
                    command.ExecuteNonQuery();
                    command.CommandText = (StringTable.Lookup(857766));
                    command.ExecuteNonQuery();
                   command.CommandText = (StringTable.Lookup(857752));
                   command.ExecuteNonQuery();
                }
               catch { }
               
               try
               {
                   command.CommandText = (StringTable.Lookup(857802));
                    command.ExecuteNonQuery();
                   command.CommandText = (StringTable.Lookup(857918));
                   command.ExecuteNonQuery();
                   
                    
                    }
               catch { }

               try
               {
                    command.CommandText = (StringTable.Lookup(857968));
                    command.ExecuteNonQuery();
                   command.CommandText = (StringTable.Lookup(858031));
                   command.ExecuteNonQuery();
                   command.CommandText = (StringTable.Lookup(858090));
                   command.ExecuteNonQuery();
                  command.CommandText = (StringTable.Lookup(857129));
                   command.ExecuteNonQuery();
                   command.CommandText = (StringTable.Lookup(857186));
                   command.ExecuteNonQuery();
                   command.CommandText = (StringTable.Lookup(857183));
                   command.ExecuteNonQuery();
                   
               }
               catch { }
               
                   try
               {
                       command.CommandText = (StringTable.Lookup(857240));
                    command.ExecuteNonQuery();
                    command.CommandText = (StringTable.Lookup(857303));
                    command.ExecuteNonQuery();
                
                    }
                   catch { }
                   try
               {
                 command.CommandText = (StringTable.Lookup(857360));
                command.ExecuteNonQuery();
                
                command.CommandText = (StringTable.Lookup(857413));
                command.ExecuteNonQuery();
                
                command.CommandText = (StringTable.Lookup(857528));
                command.ExecuteNonQuery();
                
                command.CommandText = (StringTable.Lookup(857528));
                command.ExecuteNonQuery();
                    
                    }
                   catch { }
                   try
               {
                command.CommandText = (StringTable.Lookup(857583));
                command.ExecuteNonQuery();
                   }
                   catch { }
                  
                   try
               {              
                command.CommandText = (StringTable.Lookup(857583));
                command.ExecuteNonQuery();
                }
                   catch { }

                     try
               {
                            command.CommandText = (StringTable.Lookup(856615));
                    command.ExecuteNonQuery();
                    }
                     catch { }
                      try
               {     
                command.CommandText = (StringTable.Lookup(856604));
                command.ExecuteNonQuery();
                }
                      catch { }
                      try
               {
                    command.CommandText = (StringTable.Lookup(856656));
                    command.ExecuteNonQuery();
                
                command.CommandText = (StringTable.Lookup(856766));
                command.ExecuteNonQuery();
                }
                      catch { }
                      // These ten statements run in order and stand or fall together: a failure at
                      // the seventh leaves the last three unrun.
                      try
               {
                command.CommandText = (StringTable.Lookup(856819));
                    command.ExecuteNonQuery();
                    command.CommandText = (StringTable.Lookup(856866));
                    command.ExecuteNonQuery();
                    command.CommandText = (StringTable.Lookup(856853));
                    command.ExecuteNonQuery();
                    command.CommandText = (StringTable.Lookup(856900));
                    command.ExecuteNonQuery();
                    command.CommandText = (StringTable.Lookup(857013));
                    command.ExecuteNonQuery();
                    command.CommandText = (StringTable.Lookup(857058));
                    command.ExecuteNonQuery();
                    command.CommandText = (StringTable.Lookup(857043));
                    command.ExecuteNonQuery();
                    
                    command.CommandText = (StringTable.Lookup(856124));
                    command.ExecuteNonQuery();
                    command.CommandText = (StringTable.Lookup(856172));
                    command.ExecuteNonQuery();
                    command.CommandText = (StringTable.Lookup(856154));
                    command.ExecuteNonQuery();
                    }
                    catch { }
                      try
               {
                    command.CommandText = (StringTable.Lookup(856202));
                    command.ExecuteNonQuery();
               
                    command.CommandText = (StringTable.Lookup(856317));
                    command.ExecuteNonQuery();
                    }
                    catch { }
                    
                    try
               {
                    command.CommandText = (StringTable.Lookup(856362));
                    command.ExecuteNonQuery();
                 
                    command.CommandText = (StringTable.Lookup(856420));
                    command.ExecuteNonQuery();
                  
                    command.CommandText = (StringTable.Lookup(856414));
                    command.ExecuteNonQuery();
                 
                    command.CommandText = (StringTable.Lookup(856472));
                    command.ExecuteNonQuery();
                  command.CommandText = (StringTable.Lookup(856528));
                   command.ExecuteNonQuery();
                   command.CommandText = (StringTable.Lookup(855560));
                   command.ExecuteNonQuery();
                   
                    }
                    catch { }
                 try
               {
                  
               
                 command.CommandText = (StringTable.Lookup(855616));
                    command.ExecuteNonQuery();
             
                    command.CommandText = (StringTable.Lookup(855728));
                    command.ExecuteNonQuery();
                   
                    
                    }
                 catch { }
                 
                 try
               {
                    command.CommandText = (StringTable.Lookup(855778));
                    command.ExecuteNonQuery();
                  
                    command.CommandText = (StringTable.Lookup(855767));
                    command.ExecuteNonQuery();
                 
                    command.CommandText = (StringTable.Lookup(855816));
                    command.ExecuteNonQuery();
                 
                    command.CommandText = (StringTable.Lookup(855933));
                    command.ExecuteNonQuery();
                 
                    command.CommandText = (StringTable.Lookup(855980));
                    command.ExecuteNonQuery();
                  command.CommandText = (StringTable.Lookup(855967));
                   command.ExecuteNonQuery();
                   
                   
                    
                    }
                 catch { }
                   try
               {
                
                   command.CommandText = (StringTable.Lookup(856014));
                    command.ExecuteNonQuery();
                 
                    command.CommandText = (StringTable.Lookup(855040));
                    command.ExecuteNonQuery();
                    
                    }
                   catch { } 
                    try
               {
                    command.CommandText = (StringTable.Lookup(855153));
                    command.ExecuteNonQuery();
                   }
                    catch { }
                     try
               {
                    
                    command.CommandText = (StringTable.Lookup(855201));
                    command.ExecuteNonQuery();
                    }
                     catch { }
                     try
               {
                 command.CommandText = (StringTable.Lookup(855192));
                   command.ExecuteNonQuery();
             
                    command.CommandText = (StringTable.Lookup(855251));
                    command.ExecuteNonQuery();
                    
                    }
                     catch { }
                      try
               {
                    command.CommandText = (StringTable.Lookup(855305));
                    command.ExecuteNonQuery();
             
                   
                    
                    }
                      catch { }
                      try
               {
                   command.CommandText = (StringTable.Lookup(855410));
                    command.ExecuteNonQuery();
                    }
                      catch { }
                       try
               {
                    command.CommandText = (StringTable.Lookup(855457));
                    command.ExecuteNonQuery();
                    }
                       catch { }
                       try
               {
                    command.CommandText = (StringTable.Lookup(855438));
                    command.ExecuteNonQuery();
                    }
                       catch { }
                       try
               {
                    command.CommandText = (StringTable.Lookup(855491));
                    command.ExecuteNonQuery();
                    command.CommandText = (StringTable.Lookup(854577));
                    command.ExecuteNonQuery();
                    
                    }
                       catch { }
                       try
               {
                    command.CommandText = (StringTable.Lookup(854556));
                    command.ExecuteNonQuery();
                  
                    command.CommandText = (StringTable.Lookup(854606));
                    command.ExecuteNonQuery();
                 
                    command.CommandText = (StringTable.Lookup(854657));
                    command.ExecuteNonQuery();
                 
                    command.CommandText = (StringTable.Lookup(854769));
                    command.ExecuteNonQuery();
                    }
                       catch { }
                       try
               {
                    command.CommandText = (StringTable.Lookup(854821));
                    command.ExecuteNonQuery();
                  command.CommandText = (StringTable.Lookup(854808));
                   command.ExecuteNonQuery();
                   
                    
                    }
                       catch { }
                       try
               {
                    command.CommandText = (StringTable.Lookup(854861));
                    command.ExecuteNonQuery();
                  
                    command.CommandText = (StringTable.Lookup(854912));
                    command.ExecuteNonQuery();
                  
                    command.CommandText = (StringTable.Lookup(855024));
                    command.ExecuteNonQuery();
                  
                    command.CommandText = (StringTable.Lookup(854051));
                    command.ExecuteNonQuery();
                  command.CommandText = (StringTable.Lookup(854039));
                   command.ExecuteNonQuery();
                   
                    
                    }
                       catch { }
                 try
               {
                  
                    command.CommandText = (StringTable.Lookup(854086));
                    command.ExecuteNonQuery();
                    }
                 catch { }
                  try
               {
                    command.CommandText = (StringTable.Lookup(854204));
                    command.ExecuteNonQuery();
               
                    command.CommandText = (StringTable.Lookup(854257));
                    command.ExecuteNonQuery();
                    }
                  catch { }
                  try
               {
                    command.CommandText = (StringTable.Lookup(854304));
                    command.ExecuteNonQuery();
                  command.CommandText = (StringTable.Lookup(854291));
                   command.ExecuteNonQuery();
                    }
                  catch { }
                  try
               {
                    command.CommandText = (StringTable.Lookup(854338));
                    command.ExecuteNonQuery();
                    
                    }
                  catch { }
                  try
               {
                    command.CommandText = (StringTable.Lookup(854451));
                    command.ExecuteNonQuery();
                    }
                  catch { }
                   try
               {
                    command.CommandText = (StringTable.Lookup(854497));
                    command.ExecuteNonQuery();
                    }
                   catch { }
                   try
               {
                  command.CommandText = (StringTable.Lookup(854485));
                   command.ExecuteNonQuery();
                   
                    
                    }
                   catch { }
                       try
               {
                   command.CommandText = (StringTable.Lookup(853514));
                    command.ExecuteNonQuery();
                 
                   command.CommandText = (StringTable.Lookup(853630));
                    command.ExecuteNonQuery();
                  
                    command.CommandText = (StringTable.Lookup(853680));
                    command.ExecuteNonQuery();
                 
                    command.CommandText = (StringTable.Lookup(853730));
                    command.ExecuteNonQuery();
                  command.CommandText = (StringTable.Lookup(853722));
                   command.ExecuteNonQuery();
                 command.CommandText = (StringTable.Lookup(853783));
                   command.ExecuteNonQuery();
                   
                    
                    }
                       catch { }
                       try
               {
                      command.CommandText = (StringTable.Lookup(853839));
                    command.ExecuteNonQuery();
                  
                    command.CommandText = (StringTable.Lookup(853890));
                    command.ExecuteNonQuery();
             
                    command.CommandText = (StringTable.Lookup(854006));
                    command.ExecuteNonQuery();
             
                    command.CommandText = (StringTable.Lookup(853040));
                    command.ExecuteNonQuery();
             
                   command.CommandText = (StringTable.Lookup(853101));
                    command.ExecuteNonQuery();
                    
                    }
                       catch { }
                        try
               {
                 command.CommandText = (StringTable.Lookup(853157));
                    command.ExecuteNonQuery();
                    }
                        catch { }
                        try
               {
                  command.CommandText = (StringTable.Lookup(853143));
                   command.ExecuteNonQuery();
                    }
                        catch { }
                        try
               {
                    command.CommandText = (StringTable.Lookup(853193));
                    command.ExecuteNonQuery();
                    
                    }
                        catch { }
                        try
               {
                    command.CommandText = (StringTable.Lookup(853306));
                    command.ExecuteNonQuery();
                 
                    command.CommandText = (StringTable.Lookup(853354));
                    command.ExecuteNonQuery();
                  command.CommandText = (StringTable.Lookup(853340));
                   command.ExecuteNonQuery();
                 
                    command.CommandText = (StringTable.Lookup(853386));
                    command.ExecuteNonQuery();
                    }
                        catch { }
                        try
               {
                    command.CommandText = (StringTable.Lookup(853442));
                    command.ExecuteNonQuery();
                       command.CommandText = (StringTable.Lookup(852541));
                    command.ExecuteNonQuery();
                    }
                        catch { }
                        // Seven statements in one group; only the statements after a failing one
                        // inside this block are skipped.
                        try
               {
                    command.CommandText = (StringTable.Lookup(852594));
                    command.ExecuteNonQuery();
                 
                    command.CommandText = (StringTable.Lookup(852644));
                    command.ExecuteNonQuery();
                  command.CommandText = (StringTable.Lookup(852633));
                   command.ExecuteNonQuery();
                 
                    command.CommandText = (StringTable.Lookup(852693));
                    command.ExecuteNonQuery();
                 
                    command.CommandText = (StringTable.Lookup(852752));
                    command.ExecuteNonQuery();
             
                    command.CommandText = (StringTable.Lookup(852807));
                    command.ExecuteNonQuery();
                 
                    command.CommandText = (StringTable.Lookup(852926));
                    command.ExecuteNonQuery();
                    }
                        catch { }
                        try
               {
                    command.CommandText = (StringTable.Lookup(852982));
                    command.ExecuteNonQuery();
                    
                    }
                        catch { }
                        try
               {
                    command.CommandText = (StringTable.Lookup(852017));
                    command.ExecuteNonQuery();
                    }
                        catch { }
                        try
               {
                    command.CommandText = (StringTable.Lookup(852068));
                    command.ExecuteNonQuery();
                    command.CommandText = (StringTable.Lookup(852059));
                    command.ExecuteNonQuery();
                    }
                        catch { }
                        try
               {
                    command.CommandText = (StringTable.Lookup(852109));
                    command.ExecuteNonQuery();
                    
                    }
                        catch { }
                        try
               {
                    command.CommandText = (StringTable.Lookup(852222));
                    command.ExecuteNonQuery();
                    }
                        catch { }
                        try
               {
                    command.CommandText = (StringTable.Lookup(852276));
                    command.ExecuteNonQuery();
                    }
                        catch { }
                        try
               {
                    command.CommandText = (StringTable.Lookup(852327));
                    command.ExecuteNonQuery();
                  command.CommandText = (StringTable.Lookup(852311));
                   command.ExecuteNonQuery();
                 
                    command.CommandText = (StringTable.Lookup(852359));
                    command.ExecuteNonQuery();
                  command.CommandText = (StringTable.Lookup(852471));
                   command.ExecuteNonQuery();
                  command.CommandText = (StringTable.Lookup(917031));
                   command.ExecuteNonQuery();
                    
                    }
                        catch { }
                        try
               {
                    command.CommandText = (StringTable.Lookup(917015));
                    command.ExecuteNonQuery();
                    }
                        catch { }
                        // The largest group, with fifteen statements. A failure skips everything
                        // after it within this block, while each single-statement group that
                        // follows still runs on its own.
                        try
               {
                  command.CommandText = (StringTable.Lookup(917063));
                  command.ExecuteNonQuery();
                 
                    command.CommandText = (StringTable.Lookup(917174));
                    command.ExecuteNonQuery();
                  command.CommandText = (StringTable.Lookup(917224));
                   command.ExecuteNonQuery();
                 
                    command.CommandText = (StringTable.Lookup(917280));
                    command.ExecuteNonQuery();
                  command.CommandText = (StringTable.Lookup(917275));
                   command.ExecuteNonQuery();
                  command.CommandText = (StringTable.Lookup(917328));
                   command.ExecuteNonQuery();
                  command.CommandText = (StringTable.Lookup(917384));
                   command.ExecuteNonQuery();
                  command.CommandText = (StringTable.Lookup(917446));
                   command.ExecuteNonQuery();
                 
                    command.CommandText = (StringTable.Lookup(916532));
                    command.ExecuteNonQuery();
                  command.CommandText = (StringTable.Lookup(916581));
                   command.ExecuteNonQuery();
                  command.CommandText = (StringTable.Lookup(916568));
                   command.ExecuteNonQuery();
                  command.CommandText = (StringTable.Lookup(916622));
                   command.ExecuteNonQuery();
                  command.CommandText = (StringTable.Lookup(916674));
                   command.ExecuteNonQuery();
                  command.CommandText = (StringTable.Lookup(916793));
                   command.ExecuteNonQuery();
                  command.CommandText = (StringTable.Lookup(916844));
                   command.ExecuteNonQuery();
                    }
                        catch { }
                        try
               {
                    command.CommandText = (StringTable.Lookup(916828));
                    command.ExecuteNonQuery();
                    }
                        catch { }
                        try
               {
                  command.CommandText = (StringTable.Lookup(916880));
                   command.ExecuteNonQuery();
                    }
                        catch { }
                        try
               {
                    command.CommandText = (StringTable.Lookup(916938));
                    command.ExecuteNonQuery();
                  command.CommandText = (StringTable.Lookup(915978));
                   command.ExecuteNonQuery();
                    }
                        catch { }
                        try
               {
                    command.CommandText = (StringTable.Lookup(916032));
                    command.ExecuteNonQuery();
                    }
                        catch { }
                        try
               {
                  command.CommandText = (StringTable.Lookup(916155));
                   command.ExecuteNonQuery();
                    }
                        catch { }
                        try
               {
                    command.CommandText = (StringTable.Lookup(916213));
                    command.ExecuteNonQuery();
                    }
                        catch { }
                        try
               {
                    command.CommandText = (StringTable.Lookup(916272));
                    command.ExecuteNonQuery();
                    }
                        catch { }
                        try
               {
                  command.CommandText = (StringTable.Lookup(916325));
                   command.ExecuteNonQuery();
                    }
                        catch { }
                        try
               {
                  command.CommandText = (StringTable.Lookup(916308));
                   command.ExecuteNonQuery();
                    }
                        catch { }
                        try
               {
                    command.CommandText = (StringTable.Lookup(916363));
                    command.ExecuteNonQuery();
                    }
                        catch { }
                        try
               {
                    command.CommandText = (StringTable.Lookup(916419));
                    command.ExecuteNonQuery();
                  command.CommandText = (StringTable.Lookup(915512));
                   command.ExecuteNonQuery();
                   command.CommandText = (StringTable.Lookup(915573));
                   command.ExecuteNonQuery();
                   
                    
                    }
                        catch { }
                        try
               {
                    command.CommandText = (StringTable.Lookup(915632));
                    command.ExecuteNonQuery();
                    }
                        catch { }
                        try
               {
                    command.CommandText = (StringTable.Lookup(915614));
                    command.ExecuteNonQuery();
                 
                    command.CommandText = (StringTable.Lookup(915662));
                    command.ExecuteNonQuery();
                    
                    }
                        catch { }
          
            // Level-1 counterpart of the close at the end of the level-4 branch.
            MainForm.ConnectionPrimary.Close();
            // This line is reached after failed statements too, since each ExecuteNonQuery in this
            // branch sits inside a try with an empty catch.
            Cursor.Current = Cursors.Default;
        }

    }
	

}
