/*
 * Shows a login dialog that loads company flags, employee records, locations and departments over
 * FrmMain's shared ODBC connection, then checks the typed user name and password against the
 * cached employee rows. On success it writes the employee id, permission flags, date, location,
 * department and title into static fields of FrmMain. For the fixed position string it also loads
 * Position_View rows and builds sales-type filter strings. It then closes itself through
 * Form_Closing, which saves the chosen location and department text to FrmMain.coConfig for the
 * next load. FrmLogin_Load must run before btnOK_Click or txtComputer_Validated, since
 * DataViewSearch is only filled there.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;
using System.IO;
using System.Xml.XPath;
using LorveNia;

namespace LorveNia
{
    /// <summary>
    /// Summary description for FrmLogin.
    /// </summary>
    public class FrmLogin : System.Windows.Forms.Form
    {
        // * ToolTip
        private System.Windows.Forms.ToolTip toolTip1;

        // * ผู้ใช้งานยังไม่ได้ Log-in
        private Color m_lngBackColor;

        // * จำนวนครั้งที่เคย Log-in Fail
        private int m_intLookupCount = 0;

        // * Variable
        bool IsCentralDate = false;
        /// <summary>
        /// Read from Company_Setup on load. It picks which Employee query runs, is copied to
        /// FrmMain.pbDepartmentNo, and gates the department logic in txtComputer_Validated and
        /// btnOK_Click.
        /// </summary>
        bool IsDepartmentNo = false;

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.OpenFileDialog dlgOpen;
        private System.Windows.Forms.HelpProvider HelpProvider1;
        private System.Windows.Forms.Label lblComputer;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.TextBox txtComputer;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.DateTimePicker dtpDate;
        /// <summary>
        /// One command object serves every query in this form, so each caller sets CommandText (and
        /// Position_Search clears Parameters) before executing it on FrmMain.ConnectionStd.
        /// </summary>
        private System.Data.Odbc.OdbcCommand myCommand = new System.Data.Odbc.OdbcCommand();
        /// <summary>
        /// Holds the latest reader; each loop closes it before the shared command is executed
        /// again.
        /// </summary>
        private System.Data.Odbc.OdbcDataReader myReader;
        /// <summary>
        /// Sorted by Employee_Id over dsCommon1.Employee, so Find matches the typed user name
        /// against that sort key and returns a row index, or -1 when there is no match.
        /// </summary>
        private System.Data.DataView DataViewSearch;
        private dsCommon dsCommon1;
        /// <summary>
        /// Holds MiscTable items built from a code and a description; the combo's ValueMember Code
        /// and DisplayMember Description read them.
        /// </summary>
        private System.Collections.ArrayList ArrayListLocation = new System.Collections.ArrayList();
        private System.Windows.Forms.ComboBox cboLocation;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.ComboBox cboDepartmentNo;
        private System.Collections.ArrayList ArrayListDepartmentNo = new System.Collections.ArrayList();
        /// <summary>
        /// Views dsCommon1.MiscTable, which only Position_Search fills, so SalesAuthority_Search
        /// sees the Position_View rows loaded for the current employee.
        /// </summary>
        private System.Data.DataView DataViewSearchDepartmentNo;
        private System.Windows.Forms.Label lblDepartmentNo;
        private System.ComponentModel.Container components = null;

        DateTime _Date = DateTime.Today;

        public FrmLogin()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // * ToolTip
            toolTip1 = new System.Windows.Forms.ToolTip();
            HelpProvider1.HelpNamespace = FrmMain.pszHelpFile;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLogin));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dlgOpen = new System.Windows.Forms.OpenFileDialog();
            this.HelpProvider1 = new System.Windows.Forms.HelpProvider();
            this.lblComputer = new System.Windows.Forms.Label();
            this.lblFileName = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.txtComputer = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.DataViewSearch = new System.Data.DataView();
            this.dsCommon1 = new LorveNia.dsCommon();
            this.cboLocation = new System.Windows.Forms.ComboBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.cboDepartmentNo = new System.Windows.Forms.ComboBox();
            this.lblDepartmentNo = new System.Windows.Forms.Label();
            this.DataViewSearchDepartmentNo = new System.Data.DataView();
            ((System.ComponentModel.ISupportInitialize)(this.DataViewSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCommon1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataViewSearchDepartmentNo)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnOK.Location = new System.Drawing.Point(149, 203);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(96, 31);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnCancel.Location = new System.Drawing.Point(260, 203);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 31);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dlgOpen
            // 
            this.dlgOpen.RestoreDirectory = true;
            // 
            // lblComputer
            // 
            this.lblComputer.Location = new System.Drawing.Point(21, 15);
            this.lblComputer.Name = "lblComputer";
            this.lblComputer.Size = new System.Drawing.Size(121, 27);
            this.lblComputer.TabIndex = 4;
            this.lblComputer.Text = "User Name";
            this.lblComputer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFileName
            // 
            this.lblFileName.Location = new System.Drawing.Point(21, 49);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(121, 28);
            this.lblFileName.TabIndex = 5;
            this.lblFileName.Text = "Password";
            this.lblFileName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(21, 160);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(121, 27);
            this.lblDate.TabIndex = 6;
            this.lblDate.Text = "Date";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtComputer
            // 
            this.txtComputer.Location = new System.Drawing.Point(150, 16);
            this.txtComputer.Name = "txtComputer";
            this.txtComputer.Size = new System.Drawing.Size(206, 26);
            this.txtComputer.TabIndex = 0;
            this.txtComputer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyEnter);
            this.txtComputer.Validated += new System.EventHandler(this.txtComputer_Validated);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(150, 53);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(206, 26);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyEnter);
            // 
            // dtpDate
            // 
            this.dtpDate.Location = new System.Drawing.Point(150, 161);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(206, 26);
            this.dtpDate.TabIndex = 4;
            this.dtpDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SendKeyEnter);
            // 
            // DataViewSearch
            // 
            this.DataViewSearch.Sort = "Employee_Id ASC";
            this.DataViewSearch.Table = this.dsCommon1.Employee;
            // 
            // dsCommon1
            // 
            this.dsCommon1.DataSetName = "dsCommon";
            this.dsCommon1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsCommon1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cboLocation
            // 
            this.cboLocation.DisplayMember = "Description";
            this.cboLocation.Location = new System.Drawing.Point(150, 87);
            this.cboLocation.Name = "cboLocation";
            this.cboLocation.Size = new System.Drawing.Size(206, 26);
            this.cboLocation.TabIndex = 2;
            this.cboLocation.Text = "cboLocation";
            this.cboLocation.ValueMember = "Code";
            this.cboLocation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SendKeyEnter);
            // 
            // lblLocation
            // 
            this.lblLocation.Location = new System.Drawing.Point(21, 86);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(121, 27);
            this.lblLocation.TabIndex = 8;
            this.lblLocation.Text = "Location";
            this.lblLocation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboDepartmentNo
            // 
            this.cboDepartmentNo.DisplayMember = "Description";
            this.cboDepartmentNo.Location = new System.Drawing.Point(150, 123);
            this.cboDepartmentNo.Name = "cboDepartmentNo";
            this.cboDepartmentNo.Size = new System.Drawing.Size(206, 26);
            this.cboDepartmentNo.TabIndex = 3;
            this.cboDepartmentNo.Text = "cboDepartmentNo";
            this.cboDepartmentNo.ValueMember = "Code";
            this.cboDepartmentNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SendKeyEnter);
            // 
            // lblDepartmentNo
            // 
            this.lblDepartmentNo.Location = new System.Drawing.Point(21, 123);
            this.lblDepartmentNo.Name = "lblDepartmentNo";
            this.lblDepartmentNo.Size = new System.Drawing.Size(121, 26);
            this.lblDepartmentNo.TabIndex = 10;
            this.lblDepartmentNo.Text = "Department";
            this.lblDepartmentNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DataViewSearchDepartmentNo
            // 
            this.DataViewSearchDepartmentNo.Table = this.dsCommon1.MiscTable;
            // 
            // FrmLogin
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(403, 260);
            this.Controls.Add(this.lblDepartmentNo);
            this.Controls.Add(this.cboDepartmentNo);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.cboLocation);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.txtComputer);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.lblComputer);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpProvider1.SetHelpKeyword(this, "");
            this.HelpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmLogin";
            this.HelpProvider1.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Login";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form_Closing);
            this.Load += new System.EventHandler(this.FrmLogin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DataViewSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCommon1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataViewSearchDepartmentNo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void FrmLogin_Load(object sender, System.EventArgs e)
        {
            Cursor current = Cursors.WaitCursor;
            Cursor.Current = current;
            toolTip1.SetToolTip(lblComputer, "Name Of User");
            toolTip1.SetToolTip(btnOK, "Press To Login");

            char[] separator = new char[] { ',' };
            // The key includes the form name, and the value is "location text,department text" as
            // written by Form_Closing. For example, "Main,Sales" gives pszLocationName "Main" and
            // pszDepartmentName "Sales".
            string pszStateKey = "Location_Name_and_Department_No_" + this.Name + "_";
            string pszState = FrmMain.coConfig.GetValue(pszStateKey);
            string pszLocationName = "";
            string pszDepartmentName = "";
            // Defaults to TH, and the catch keeps that default if reading Language throws. Any
            // other value, including null, selects the English description columns below.
            string pszLanguage = "TH";
            if (!string.IsNullOrEmpty(pszState))
            {
                Array arrState = pszState.Split(separator);
                pszLocationName = (string)arrState.GetValue(0);
                pszDepartmentName = (string)arrState.GetValue(1);
            }

            try
            {
                pszLanguage = FrmMain.coConfig.GetValue("Language");
            }
            catch { }

            myCommand.Connection = FrmMain.ConnectionStd;
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            // Every Company_Setup row is read, so the last row's flags win. A null or non-boolean
            // column fails the cast, and that flag keeps its prior value.
            myCommand.CommandText = "SELECT Is_Central_Date, Is_Department_No FROM Company_Setup";
            myReader = myCommand.ExecuteReader();
            while (myReader.Read())
            {
                try
                {
                    IsCentralDate = (bool)myReader[0];
                }
                catch { }
                try
                {
                    IsDepartmentNo = (bool)myReader[1];
                }
                catch { }
            }
            myReader.Close();

            // Department_No is selected only when the company uses department numbers;
            // txtComputer_Validated reads it only in that case.
            if (IsDepartmentNo)
            {
                myCommand.CommandText = "SELECT Employee_Id, Employee_Password, Position_Id, Department_No, Is_Cost, Is_Discount, Is_Price, Is_Hide_Price FROM Employee ORDER BY Employee_Id";
            }
            else
            {
                myCommand.CommandText = "SELECT Employee_Id, Employee_Password, Position_Id, Is_Cost, Is_Discount, Is_Price, Is_Hide_Price FROM Employee ORDER BY Employee_Id";
            }
            try
            {
                dsCommon1.Employee.Load(myCommand.ExecuteReader());
            }
            catch
            {
                // If the first query fails, for example when Employee lacks Is_Hide_Price, the
                // same query without that column is tried. A second failure leaves the table
                // empty, so every login ends in "User Not Found".
                if (IsDepartmentNo)
                {
                    myCommand.CommandText = "SELECT Employee_Id, Employee_Password, Position_Id, Department_No, Is_Cost, Is_Discount, Is_Price FROM Employee ORDER BY Employee_Id";
                }
                else
                {
                    myCommand.CommandText = "SELECT Employee_Id, Employee_Password, Position_Id, Is_Cost, Is_Discount, Is_Price FROM Employee ORDER BY Employee_Id";
                }
                try
                {
                    dsCommon1.Employee.Load(myCommand.ExecuteReader());
                }
                catch { }
            }

            // Each row becomes a MiscTable of Location_Id and either Location_Name (language TH)
            // or Location_Name_Eng. A row whose cast or GetString throws, such as one with a null
            // name, is skipped.
            myCommand.CommandText = "SELECT Location_Id, Location_Name, Location_Name_Eng FROM Location ORDER BY Location_Id";
            myReader = myCommand.ExecuteReader();
            while (myReader.Read())
            {
                try
                {
                    if (pszLanguage == "TH")
                    {
                        ArrayListLocation.Add(new MiscTable((string)myReader[0], myReader.GetString(1)));
                    }
                    else
                    {
                        ArrayListLocation.Add(new MiscTable((string)myReader[0], myReader.GetString(2)));
                    }
                }
                catch { }
            }
            myReader.Close();

            // Departments are MiscTable rows of type DEPARTMENT, ordered by the same description
            // column that is shown.
            if (pszLanguage == "TH")
            {
                myCommand.CommandText = "SELECT Misc_Code, Misc_Desc, Misc_Desc_Eng FROM MiscTable WHERE Misc_Type = 'DEPARTMENT' ORDER BY Misc_Desc";
            }
            else
            {
                myCommand.CommandText = "SELECT Misc_Code, Misc_Desc, Misc_Desc_Eng FROM MiscTable WHERE Misc_Type = 'DEPARTMENT' ORDER BY Misc_Desc_Eng";
            }
            myReader = myCommand.ExecuteReader();
            while (myReader.Read())
            {
                try
                {
                    if (pszLanguage == "TH")
                    {
                        ArrayListDepartmentNo.Add(new MiscTable((string)myReader[0], myReader.GetString(1)));
                    }
                    else
                    {
                        ArrayListDepartmentNo.Add(new MiscTable((string)myReader[0], myReader.GetString(2)));
                    }
                }
                catch { }
            }
            myReader.Close();

            Cursor.Current = Cursors.WaitCursor;
            // The shared connection is closed here, so Position_Search has to reopen it later.
            FrmMain.ConnectionStd.Close();
            FrmMain.pbDepartmentNo = IsDepartmentNo;

            cboLocation.DataSource = ArrayListLocation;
            cboDepartmentNo.DataSource = ArrayListDepartmentNo;

            // FindString does a case-insensitive prefix match on the saved text. On -1 the first
            // item is chosen, if the list has any items.
            cboLocation.SelectedIndex = cboLocation.FindString(pszLocationName);
            if (cboLocation.SelectedIndex == -1 && cboLocation.Items.Count > 0)
            {
                cboLocation.SelectedIndex = 0;
            }

            cboDepartmentNo.SelectedIndex = cboDepartmentNo.FindString(pszDepartmentName);
            if (cboDepartmentNo.SelectedIndex == -1 && cboDepartmentNo.Items.Count > 0)
            {
                cboDepartmentNo.SelectedIndex = 0;
            }

            m_lngBackColor = this.BackColor;
            // The user name box starts with the Windows account name, so a user whose Employee_Id
            // matches it only needs to type the password.
            txtComputer.Text = Environment.UserName;
            dtpDate.Value = DateTime.Now;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Saves the location and department text in the comma format that FrmLogin_Load splits,
        /// then disposes the form. btnCancel_Click and Employee_Logout call it directly, and it
        /// also runs when the window closes.
        /// </summary>
        private void Form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            FrmMain.coConfig.SetValue("Location_Name_and_Department_No_" + this.Name + "_", cboLocation.Text + "," + cboDepartmentNo.Text);
            this.Dispose();
        }

        /// <summary>
        /// Enter or Down moves focus to the next control in tab order and Up to the previous one,
        /// so both text boxes can be left with the keyboard.
        /// </summary>
        private void MyEnter(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down)
            {
                this.ProcessTabKey(true);
            }
            else if (e.KeyCode == Keys.Up)
            {
                this.ProcessTabKey(false);
            }
        }

        /// <summary>
        /// Only Enter is mapped, to a TAB keystroke, so Up and Down keep changing the combo
        /// selections and the date.
        /// </summary>
        private void SendKeyEnter(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            Cursor current = Cursors.WaitCursor;
            Cursor.Current = current;
            // The first branch applies only when the Employee view holds exactly one row (intCount
            // 1 equals intIndex 1), that row's Employee_Id matches the typed name, and its
            // decrypted password matches. That sole user becomes a supervisor with no
            // sales-authority filters.
            int intCount = DataViewSearch.Count;
            int intIndex = 1;
            if (intCount == intIndex && DataViewSearch.Find(txtComputer.Text) == 0 && new EncryptDecrypt().Decrypt(DataViewSearch[0]["Employee_Password"].ToString()) == txtPassword.Text)
            {
                FrmMain.pbOK = true;
                FrmMain.psEmployee_id = DataViewSearch[0]["Employee_Id"].ToString();

                FrmMain.pbIsCost = (bool)DataViewSearch[0]["Is_Cost"];
                FrmMain.pbIsDiscount = (bool)DataViewSearch[0]["Is_Discount"];
                FrmMain.pbIsPrice = (bool)DataViewSearch[0]["Is_Price"];
                try
                {
                    FrmMain.pbIsHidePrice = (bool)DataViewSearch[0]["Is_Hide_Price"];
                }
                catch // Clear For Reindex After upgrade Table Employee
                {
                    FrmMain.pbIsHidePrice = false;
                }

                // The picker value is cut to its date part by formatting it as a short date and
                // parsing it back.
                FrmMain.pdDate = DateTime.Parse(dtpDate.Value.ToShortDateString());
                FrmMain.pszDepartmentNo = "";
                FrmMain.pbIsSupervisor = true;
                FrmMain.pszSalesAuthority = "";
                FrmMain.pszSalesAuthorityTax = "";
                FrmMain.pszSalesAuthorityReq = "";

                FrmMain.pszLocation = cboLocation.SelectedValue.ToString();

                if (string.IsNullOrEmpty(FrmMain.pszLocation))
                {
                    FrmMain.pszLocation = "";
                }

                if (cboDepartmentNo.SelectedIndex != -1)
                {
                    FrmMain.pszDepartmentNo = cboDepartmentNo.SelectedValue.ToString();
                }

                // Only this branch adds FrmMain.psFile to the title, and only when not in internet
                // mode.
                if (FrmMain.pbInternet)
                {
                    FrmMain.psTitle = FrmMain.psTitle + " / " + cboLocation.Text + " / " + txtComputer.Text;
                }
                else
                {
                    FrmMain.psTitle = FrmMain.psTitle + " File: " + FrmMain.psFile + " / " + cboLocation.Text + " / " + txtComputer.Text;
                }

                Employee_Logout();
            }
            else
            {
                // General path: Find gives the row index, and only that row's decrypted
                // Employee_Password is compared with the typed text.
                int recordPosition = DataViewSearch.Find(txtComputer.Text);
                if (recordPosition != -1)
                {
                    var enc = new EncryptDecrypt();
                    if (enc.Decrypt(DataViewSearch[recordPosition]["Employee_Password"].ToString()) == txtPassword.Text)
                    {
                        FrmMain.pszLocation = "";
                        FrmMain.pszLocation = cboLocation.SelectedValue.ToString();

                        if (cboDepartmentNo.SelectedIndex != -1)
                        {
                            FrmMain.pszDepartmentNo = cboDepartmentNo.SelectedValue.ToString();
                        }

                        string pszPosition = DataViewSearch[recordPosition]["Position_Id"].ToString();
                        // With department numbers on, any non-empty Position_Id other than the
                        // fixed position string overrides the chosen department. This matches what
                        // txtComputer_Validated put in the box.
                        if (IsDepartmentNo && !string.IsNullOrEmpty(pszPosition) && pszPosition != "สำหรับผู้บริหาร")
                        {
                            FrmMain.pszDepartmentNo = pszPosition;
                        }

                        FrmMain.pbOK = true;
                        FrmMain.psEmployee_id = DataViewSearch[recordPosition]["Employee_Id"].ToString();

                        FrmMain.pbIsCost = (bool)DataViewSearch[recordPosition]["Is_Cost"];
                        FrmMain.pbIsDiscount = (bool)DataViewSearch[recordPosition]["Is_Discount"];
                        FrmMain.pbIsPrice = (bool)DataViewSearch[recordPosition]["Is_Price"];
                        try
                        {
                            FrmMain.pbIsHidePrice = (bool)DataViewSearch[recordPosition]["Is_Hide_Price"];
                        }
                        catch // Clear For Reindex After upgrade Table Employee
                        {
                            FrmMain.pbIsHidePrice = false;
                        }

                        FrmMain.pdDate = DateTime.Parse(dtpDate.Value.ToShortDateString());

                        FrmMain.psTitle = FrmMain.psTitle + " / " + cboLocation.Text + " / " + txtComputer.Text;

                        // For the fixed position string, Position_View rows are loaded into
                        // MiscTable first, because SalesAuthority_Search builds its filters from
                        // that table.
                        if (pszPosition == "สำหรับผู้บริหาร")
                        {
                            FrmMain.pbIsSupervisor = true;
                            Position_Search(FrmMain.psEmployee_id);
                            SalesAuthority_Search();
                        }
                        else
                        {
                            FrmMain.pbIsSupervisor = false;
                        }
                        Employee_Logout();
                    }
                    else
                    {
                        // Wrong-password and unknown-user attempts share one counter. On the
                        // fourth failure (4 > 3), pbOK is cleared and the form closes, and the
                        // message box still shows afterwards.
                        m_intLookupCount++;
                        if (m_intLookupCount > 3)
                        {
                            FrmMain.pbOK = false;
                            Employee_Logout();
                        }
                        MessageBox.Show("Exceed Login", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        txtComputer.Focus();
                    }
                }
                else
                {
                    m_intLookupCount++;
                    if (m_intLookupCount > 3)
                    {
                        FrmMain.pbOK = false;
                        Employee_Logout();
                    }
                    MessageBox.Show("User Not Found", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    txtComputer.Focus();
                }
            }

            FrmMain.pszLocation = cboLocation.SelectedValue.ToString();
        }

        /// <summary>
        /// Clears pbOK before closing, so the caller can tell the login was cancelled. The button
        /// is also the form's CancelButton, so Escape triggers this handler.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            FrmMain.pbOK = false;
            CancelEventArgs ex = new CancelEventArgs();
            Form_Closing(this, ex);
        }

        /// <summary>
        /// Ends the dialog after a login decision through the same save-and-dispose path as the
        /// Closing event; Form_Closing never reads the event arguments.
        /// </summary>
        private void Employee_Logout()
        {
            CancelEventArgs ex = new CancelEventArgs();
            Form_Closing(this, ex);
        }

        // * Search
        private void txtComputer_Validated(object sender, System.EventArgs e)
        {
            // With department numbers on, a matched employee has the department box set to its
            // Position_Id and locked, unless that value is empty or the fixed position string. The
            // location box is set to the row's Department_No and locked when that column is
            // non-empty. Unknown names leave both boxes as they are.
            if (IsDepartmentNo == false)
            {
                return;
            }

            // Trailing spaces are dropped for this lookup, while btnOK_Click searches the
            // untrimmed text.
            int recordPosition = DataViewSearch.Find(txtComputer.Text.TrimEnd());
            if (recordPosition != -1)
            {
                string pszPosition = DataViewSearch[recordPosition]["Position_Id"].ToString();
                if (pszPosition == "สำหรับผู้บริหาร" | string.IsNullOrEmpty(pszPosition))
                {
                    cboDepartmentNo.Enabled = true;
                }
                else
                {

                    cboDepartmentNo.SelectedValue = pszPosition;
                    cboDepartmentNo.Enabled = false;
                }

                string pszDepartmentNo = DataViewSearch[recordPosition]["Department_No"].ToString();
                if (string.IsNullOrEmpty(pszDepartmentNo))
                {
                    cboLocation.Enabled = true;
                }
                else
                {
                    cboLocation.SelectedValue = pszDepartmentNo;
                    cboLocation.Enabled = false;
                }
            }

        }

        /// <summary>
        /// Builds three filter expressions with one LIKE term per Misc_Code in
        /// DataViewSearchDepartmentNo, joined by OR. For codes A and B the first becomes
        /// (([Sales_Type] LIKE '%A%') OR ([Sales_Type] LIKE '%B%')). With no rows, all three stay
        /// empty.
        /// </summary>
        private void SalesAuthority_Search()
        {
            string pszSalesAuthority = "";
            string pszSalesAuthorityTax = "";
            string pszSalesAuthorityReq = "";

            int intCount = DataViewSearchDepartmentNo.Count;
            int intIndex;
            for (intIndex = 0; intIndex < intCount; intIndex++)
            {
                if (intIndex == 0)
                {
                    pszSalesAuthority = "(([Sales_Type] LIKE '%" + DataViewSearchDepartmentNo[intIndex]["Misc_Code"].ToString() + "%')";
                    pszSalesAuthorityTax = "(([Sales_Type_Tax] LIKE '%" + DataViewSearchDepartmentNo[intIndex]["Misc_Code"].ToString() + "%')";
                    pszSalesAuthorityReq = "(([Sales_Type_Req] LIKE '%" + DataViewSearchDepartmentNo[intIndex]["Misc_Code"].ToString() + "%')";
                }
                else
                {
                    pszSalesAuthority = pszSalesAuthority + " OR ([Sales_Type] LIKE '%" + DataViewSearchDepartmentNo[intIndex]["Misc_Code"].ToString() + "%')";
                    pszSalesAuthorityTax = pszSalesAuthorityTax + " OR ([Sales_Type_Tax] LIKE '%" + DataViewSearchDepartmentNo[intIndex]["Misc_Code"].ToString() + "%')";
                    pszSalesAuthorityReq = pszSalesAuthorityReq + " OR ([Sales_Type_Req] LIKE '%" + DataViewSearchDepartmentNo[intIndex]["Misc_Code"].ToString() + "%')";
                }
            }

            // The closing parenthesis is added only when at least one term exists; it balances the
            // extra opening one in the first term.
            if (!string.IsNullOrEmpty(pszSalesAuthority))
            {
                pszSalesAuthority = pszSalesAuthority + ")";
                pszSalesAuthorityTax = pszSalesAuthorityTax + ")";
                pszSalesAuthorityReq = pszSalesAuthorityReq + ")";
            }

            FrmMain.pszSalesAuthority = pszSalesAuthority;
            FrmMain.pszSalesAuthorityTax = pszSalesAuthorityTax;
            FrmMain.pszSalesAuthorityReq = pszSalesAuthorityReq;
        }

        /// <summary>
        /// Reopens the connection closed at the end of FrmLogin_Load, loads this employee's
        /// Position_View rows into dsCommon1.MiscTable, and closes the connection again. A failing
        /// query is swallowed, and SalesAuthority_Search then works on whatever rows MiscTable
        /// holds.
        /// </summary>
        private void Position_Search(string Employee_Id)
        {
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // ODBC binds the "?" placeholder by position, so the parameter's name does not matter;
            // a null id is sent as an empty string.
            myCommand.CommandText = "SELECT * FROM Position_View WHERE (Employee_Id = ?)";
            myCommand.Parameters.Clear();
            myCommand.Parameters.AddWithValue("@Employee_Id", Employee_Id ?? "");

            try
            {
                dsCommon1.MiscTable.Load(myCommand.ExecuteReader());
            }
            catch { }

            // Parameters are cleared before and after the query because myCommand is shared with
            // the parameterless queries.
            myCommand.Parameters.Clear();
            FrmMain.ConnectionStd.Close();
        }

    }
}
