using Microsoft.Win32;
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml;


using System.Security.Cryptography;

using System.Security.AccessControl;


using System.Security.Principal;

using DevExpress.XtraExport;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraPdfViewer;
using DevExpress.XtraPdfViewer.Commands;

public partial class MainForm : System.Windows.Forms.Form
{   
    private void OnItemClicked(object e, EventArgs m)
    {
        if (clickHandlingEnabled)
        {
            BarItemLink _barItemLink = CommandButton07.Links[0];
            ItemClickEventArgs _itemClickEventArgs = new ItemClickEventArgs(CommandButton07, _barItemLink);
            string key = Key;
            if (key == StringTable.Lookup(26586))
            {
                if (CommandButton07.Visibility != DevExpress.XtraBars.BarItemVisibility.Never)
                {
                    HandleOpenItemClick(e, _itemClickEventArgs);
                }
            }
            else if (key == StringTable.Lookup(24387))
            {
                if (CloseItem.Visibility != DevExpress.XtraBars.BarItemVisibility.Never)
                {
                    HandleCloseItemClick(e, _itemClickEventArgs);
                }
            }
            else if (key == StringTable.Lookup(25685))
            {
                if (CommandButton09.Visibility != DevExpress.XtraBars.BarItemVisibility.Never)
                {
                    HandleSaveItemClick(e, _itemClickEventArgs);
                }
            }
            else if (key == StringTable.Lookup(25747))
            {
                if (CommandButton12.Visibility != DevExpress.XtraBars.BarItemVisibility.Never)
                {
                    HandlePrintItemClick(e, _itemClickEventArgs);
                }
            }
            else if (key == StringTable.Lookup(893124))
            {
                if (CommandButton16.Visibility != DevExpress.XtraBars.BarItemVisibility.Never)
                {
                    HandleExportItemClick(e, _itemClickEventArgs);
                }
            }
            else if (key == StringTable.Lookup(805925))
            {
                if (CommandButton02.Visibility != DevExpress.XtraBars.BarItemVisibility.Never)
                {
                    HandleRefreshItemClick(e, _itemClickEventArgs);
                }
            }
            else if (key == StringTable.Lookup(805931))
            {
                if (CommandButton03.Visibility != DevExpress.XtraBars.BarItemVisibility.Never)
                {
                    HandleFilterItemClick(e, _itemClickEventArgs);
                }
            }
            else if (key == StringTable.Lookup(805948))
            {
                if (CommandButton04.Visibility != DevExpress.XtraBars.BarItemVisibility.Never)
                {
                    HandleSortItemClick(e, _itemClickEventArgs);
                }
            }
            else if (key == StringTable.Lookup(27847))
            {
                if (CommandButton14.Visibility != DevExpress.XtraBars.BarItemVisibility.Never)
                {
                    HandleGroupItemClick(e, _itemClickEventArgs);
                }
            }
            else if (key == StringTable.Lookup(29459))
            {
                if (SettingsItem.Visibility != DevExpress.XtraBars.BarItemVisibility.Never)
                {
                    HandleSettingsItemClick(e, _itemClickEventArgs);
                }
            }
            else if (key == StringTable.Lookup(227661))
            {
                if (CommandButton01.Visibility != DevExpress.XtraBars.BarItemVisibility.Never)
                {
                    HandleHelpItemClick(e, _itemClickEventArgs);
                }
            }
            else if (key == StringTable.Lookup(952535))
            {
                if (DefaultItem.Visibility != DevExpress.XtraBars.BarItemVisibility.Never)
                {
                    HandleDefaultItemClick(e, _itemClickEventArgs);
                }
            }
        }
    }
    
    

    private void HandleOpenItemClick(object e, ItemClickEventArgs m)
    {
        if (CommandButton07.Enabled)
            OpenListViewThree(e, m);
        else
        {
            for (int i = 0; i < MainTabs.TabCount; ++i)
            {

                if (MainTabs.TabPages[i].Text == CommandButton07.Caption)
                {
                    ekir = true;
                    MainTabs.SelectedTab = MainTabs.TabPages[i];
                    break;
                }
            }
        }
    }
    private void HandleCloseItemClick(object e, ItemClickEventArgs m)
    {
        if (CloseItem.Enabled)
            OpenListViewEleven(e, m);
        else
        {
            for (int i = 0; i < MainTabs.TabCount; ++i)
            {

                if (MainTabs.TabPages[i].Text == CloseItem.Caption)
                {
                    ekir = true;
                    MainTabs.SelectedTab = MainTabs.TabPages[i];
                    break;
                }
            }
        }
    }
    private void HandleSaveItemClick(object e, ItemClickEventArgs m)
    {
        if (CommandButton09.Enabled)
            OnSalesReportClick(e, m);
        else
        {
            for (int i = 0; i < MainTabs.TabCount; ++i)
            {

                if (MainTabs.TabPages[i].Text == CommandButton09.Caption)
                {
                    ekir = true;
                    MainTabs.SelectedTab = MainTabs.TabPages[i];
                    break;
                }
            }
        }
    }
    private void HandlePrintItemClick(object e, ItemClickEventArgs m)
    {
        if (CommandButton12.Enabled)
            OpenListViewFive(e, m);
        else
        {
            for (int i = 0; i < MainTabs.TabCount; ++i)
            {

                if (MainTabs.TabPages[i].Text == CommandButton12.Caption)
                {
                    ekir = true;
                    MainTabs.SelectedTab = MainTabs.TabPages[i];
                    break;
                }
            }
        }
    }
    private void HandleExportItemClick(object e, ItemClickEventArgs m)
    {
        if (CommandButton16.Enabled)
            OpenListViewTwentySeven(e, m);
        else
        {
            for (int i = 0; i < MainTabs.TabCount; ++i)
            {

                if (MainTabs.TabPages[i].Text == CommandButton16.Caption)
                {
                    ekir = true;
                    MainTabs.SelectedTab = MainTabs.TabPages[i];
                    break;
                }
            }
        }
    }
    private void HandleRefreshItemClick(object e, ItemClickEventArgs m)
    {
        if (CommandButton02.Enabled)
            OpenViewTypeOne(e, m);
        else
        {
            for (int i = 0; i < MainTabs.TabCount; ++i)
            {

                if (MainTabs.TabPages[i].Text == CommandButton02.Caption)
                {
                    ekir = true;
                    MainTabs.SelectedTab = MainTabs.TabPages[i];
                    break;
                }
            }
        }
    }
    private void HandleFilterItemClick(object e, ItemClickEventArgs m)
    {
        if (CommandButton03.Enabled)
            OpenViewTypeTwo(e, m);
        else
        {
            for (int i = 0; i < MainTabs.TabCount; ++i)
            {

                if (MainTabs.TabPages[i].Text == CommandButton03.Caption)
                {
                    ekir = true;
                    MainTabs.SelectedTab = MainTabs.TabPages[i];
                    break;
                }
            }
        }
    }
    private void HandleSortItemClick(object e, ItemClickEventArgs m)
    {
        if (CommandButton04.Enabled)
            OpenViewTypeThree(e, m);
        else
        {
            for (int i = 0; i < MainTabs.TabCount; ++i)
            {

                if (MainTabs.TabPages[i].Text == CommandButton04.Caption)
                {
                    ekir = true;
                    MainTabs.SelectedTab = MainTabs.TabPages[i];
                    break;
                }
            }
        }
    }
    private void HandleGroupItemClick(object e, ItemClickEventArgs m)
    {
        if (CommandButton14.Enabled)
            OpenListViewTen(e, m);
        else
        {
            for (int i = 0; i < MainTabs.TabCount; ++i)
            {

                if (MainTabs.TabPages[i].Text == CommandButton14.Caption)
                {
                    ekir = true;
                    MainTabs.SelectedTab = MainTabs.TabPages[i];
                    break;
                }
            }
        }
    }
    private void HandleSettingsItemClick(object e, ItemClickEventArgs m)
    {
        if (SettingsItem.Enabled)
            OpenCaptionedDocument(e, m);
        else
        {
            for (int i = 0; i < MainTabs.TabCount; ++i)
            {

                if (MainTabs.TabPages[i].Text == SettingsItem.Caption)
                {
                    ekir = true;
                    MainTabs.SelectedTab = MainTabs.TabPages[i];
                    break;
                }
            }
        }
    }
    private void HandleHelpItemClick(object e, ItemClickEventArgs m)
    {
        if (CommandButton01.Enabled)
            OpenTertiaryDocument(e, m);
        else
        {
            for (int i = 0; i < MainTabs.TabCount; ++i)
            {

                if (MainTabs.TabPages[i].Text == CommandButton01.Caption)
                {
                    ekir = true;
                    MainTabs.SelectedTab = MainTabs.TabPages[i];
                    break;
                }
            }
        }
    }
    private void HandleDefaultItemClick(object e, ItemClickEventArgs m)
    {
        if (DefaultItem.Enabled)
            OpenTabbedFormZ(e, m);
        else
        {
            for (int i = 0; i < MainTabs.TabCount; ++i)
            {

                if (MainTabs.TabPages[i].Text == DefaultItem.Caption)
                {
                    ekir = true;
                    MainTabs.SelectedTab = MainTabs.TabPages[i];
                    break;
                }
            }
        }
    }

    void CheckForUpdates()
    {
        try
        {
            Dns.GetHostEntry(StringTable.Lookup(1639122));
        }
        catch 
        {
            MessageBox.Show(this, StringTable.Lookup(1672977), ekel, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }
        Version _version = null;
        string _strPath = "";
        try
        {
            XmlTextReader textReader = new XmlTextReader(StringTable.Lookup(1673069));
            textReader.XmlResolver = null;
            textReader.MoveToContent();

            string name = "";
            if (textReader.NodeType == XmlNodeType.Element && textReader.Name == StringTable.Lookup(1673043))
            {
                while (textReader.Read())
                {
                    if (textReader.NodeType == XmlNodeType.Element)
                    {
                        name = textReader.Name;
                    }
                    else
                    {
                        if ((textReader.NodeType == XmlNodeType.Text) && (textReader.HasValue))
                        {
                            if (name == StringTable.Lookup(1673053))
                                _version = new Version(textReader.Value);
                            else if (name == StringTable.Lookup(1673125))
                                _strPath = textReader.Value;
                        }
                    }
                }
            }
            if (textReader != null)
            {
                textReader.Close();
            }
        }
        catch { }
        Version _oldVersion = new Version(currentVersion);
        if (_oldVersion.CompareTo(_version) < 0)
        {
            if (DialogResult.Yes == MessageBox.Show(this, StringTable.Lookup(1673129), ekel, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                System.Diagnostics.Process p = System.Diagnostics.Process.Start(_strPath);
            }
        }
        else 
        {
            MessageBox.Show(this, StringTable.Lookup(1673091), ekel, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
    
    void ResetUserData(object e, ItemClickEventArgs m)
    {
        try
        {
            RegistryKey _Registry = Registry.CurrentUser;
            if (_Registry == null)
                return;
            _Registry.DeleteSubKeyTree(StringTable.Lookup(1673117));
        }
        catch { }
        try
        {
            File.Delete(StringTable.Lookup(1606816));
            XmlTextWriter _writer = new XmlTextWriter(StringTable.Lookup(1606816), Encoding.UTF8);
            _writer.WriteStartDocument(true);
            _writer.WriteStartElement(StringTable.Lookup(1606833));
            _writer.WriteStartElement(StringTable.Lookup(1606847));
            _writer.WriteEndElement();
            _writer.WriteEndElement();            
            _writer.WriteEndDocument();
            _writer.Close();
            Settings = new AppSettings();

            Settings.FilePath = StringTable.Lookup(1606816);
        }
        catch { }
    }
    public static string XorCipher(string _clsPassword)
    {
        int _intKey = _clsPassword.Length;
        string _strOutput = string.Empty;

        for (int _intCounter = 0; _intCounter < _intKey; _intCounter++)
        {
            _strOutput = _strOutput + ((char)(_clsPassword[_intCounter] ^ _intCounter ^ _intKey)).ToString();
        }
        return _strOutput;
    }
    public static void DragOverGridRow(object e, DragEventArgs m)
    {
        m.Effect = DragDropEffects.None;
        GridHitInfo _ghi = m.Data.GetData(typeof(GridHitInfo)) as GridHitInfo;
        if (_ghi != null)
        {
            GridControl _GridContrl = e as GridControl;
            GridView _view = (_GridContrl.MainView as GridView);
            GridHitInfo _dragOverGhi = _view.CalcHitInfo(_GridContrl.PointToClient(new Point(m.X, m.Y)));
            if (_dragOverGhi.InRow && _dragOverGhi.RowHandle != _ghi.RowHandle)
            {
                m.Effect = DragDropEffects.Move;
            }
        }
    }
    public static void DropOnGridRow(object e, DragEventArgs m, GridView gridView, string objectColumnName)
    {
        GridControl _GridContrl = e as GridControl;
        GridView _view = (_GridContrl.MainView as GridView);
        GridHitInfo _ghi1 = m.Data.GetData(typeof(GridHitInfo)) as GridHitInfo;
        GridHitInfo _ghi2 = _view.CalcHitInfo(_GridContrl.PointToClient(new Point(m.X, m.Y)));
        int _srcHandle = _ghi1.RowHandle;
        int _targetHandle = _ghi2.RowHandle;
        MoveRowBetween(_srcHandle, _targetHandle, gridView, objectColumnName);

    }
    static void MoveRowBetween(int srcHandle, int targetHandle, GridView gridView, string objectColumnName)
    {
        if ((srcHandle == targetHandle) || (srcHandle == targetHandle - 1))
        {
            return;
        }
        DataRow _targetDataRow = gridView.GetDataRow(targetHandle);
        DataRow _upTargetDataRow = gridView.GetDataRow(targetHandle - 1);
        DataRow _srcDataRow = gridView.GetDataRow(srcHandle);
        double _target = 0;
        double _upTarget = 0;
        double _new = 0;
        try
        {
            _target = double.Parse(_targetDataRow[objectColumnName].ToString());
            if (_upTargetDataRow != null)
                _upTarget = double.Parse(_upTargetDataRow[objectColumnName].ToString());
            _new = _target - 0.25;
            if (_new <= _upTarget)
            {
                _new = _upTarget + 0.025;
                if (_new >= _target)
                    _new = _target - 0.005;
            }

            _srcDataRow[objectColumnName] = _new;
        }
        catch
        { }
    }
    public static void InsertRowBetween(GridView gridView, DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo ghi, DataTable _dataTable, string objectColumnName)
    {
        DataRow _targetDataRow = gridView.GetDataRow(ghi.RowHandle);
        DataRow _upTargetDataRow = gridView.GetDataRow(ghi.RowHandle - 1);
        double _target = 0;
        double _upTarget = 0;
        double _new = 0;
        try
        {
            if (_targetDataRow != null)
                _target = double.Parse(_targetDataRow[objectColumnName].ToString());
            if (_upTargetDataRow != null)
                _upTarget = double.Parse(_upTargetDataRow[objectColumnName].ToString());
            _new = _target - 0.25;
            if (_new <= _upTarget)
            {
                _new = _upTarget + 0.025;
                if (_new >= _target)
                    _new = _target - 0.005;
            }
            DataRow _newDataRow = _dataTable.NewRow();
            _newDataRow[objectColumnName] = _new;
            _newDataRow.EndEdit();
            _dataTable.Rows.InsertAt(_newDataRow, _dataTable.Rows.Count);
        }
        catch
        { }
    }
    public static bool GrantRegistryAccess()
    {
       
        bool _clsResult = false;
        try
        {
            string _clsMachineKey;
            string _clsUserKey;
            RegistryRights _rights = RegistryRights.FullControl;

            _clsMachineKey = StringTable.Lookup(1673210);
            _clsUserKey = System.Environment.UserDomainName + StringTable.Lookup(873191) + System.Environment.UserName;

           

            RegistryAccessRule _rule = new RegistryAccessRule(_clsUserKey,
                            _rights,
                            InheritanceFlags.None,
                            PropagationFlags.NoPropagateInherit,
                            AccessControlType.Allow);


            using (RegistryKey _registry = Registry.CurrentUser.OpenSubKey(_clsMachineKey, true))
            {
                RegistrySecurity _registrysecurity = _registry.GetAccessControl(AccessControlSections.Access);
                _registrysecurity.ModifyAccessRule(AccessControlModification.Add, _rule, out _clsResult);
                if (_clsResult)
                {
                    _rule = new RegistryAccessRule(_clsUserKey,
                            _rights,
                            InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                            PropagationFlags.InheritOnly,
                            AccessControlType.Allow);
                    _registrysecurity.ModifyAccessRule(AccessControlModification.Add, _rule, out _clsResult);
                    if (_clsResult)
                    {
                        _registry.SetAccessControl(_registrysecurity);
                    }
                }
            


            }
            _clsResult = true;


        }
        catch {
            try
            {

                string _clsUserKey;
                _clsUserKey = System.Environment.UserDomainName + StringTable.Lookup(873191) + System.Environment.UserName;

                RegistrySecurity _registrysecurity = new RegistrySecurity();
                _registrysecurity.AddAccessRule(new RegistryAccessRule(_clsUserKey, RegistryRights.QueryValues | RegistryRights.SetValue | RegistryRights.CreateSubKey | RegistryRights.EnumerateSubKeys | RegistryRights.Notify | RegistryRights.Delete | RegistryRights.ReadPermissions, InheritanceFlags.None, PropagationFlags.None, AccessControlType.Allow)); _clsResult = true;
            }
            catch
            {

            }
                
        }
        return _clsResult;
    }
    
        public static void ApplyRightToLeft(System.Windows.Forms.Form Form)
        {
            Form.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            Form.RightToLeftLayout = true;
            foreach(System.Windows.Forms.Control t in Form.Controls)
            {
                if(t is System.Windows.Forms.TabControl)
                {
                System.Windows.Forms.TabControl mytab = t as System.Windows.Forms.TabControl;
                if (mytab != null)
                {
                    foreach (System.Windows.Forms.TabPage mytabpage in mytab.TabPages)
                    {
                        foreach (System.Windows.Forms.Control o in mytabpage.Controls)
                        {
                            if (o is System.Windows.Forms.DateTimePicker)
                            {
                                (o as System.Windows.Forms.DateTimePicker).RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                                 (o as System.Windows.Forms.DateTimePicker).RightToLeftLayout = true;
                            }
                            else
                            {
                                if (o is DevExpress.XtraEditors.SplitContainerControl)
                                {
                                    foreach (System.Windows.Forms.Control r in o.Controls)
                                    {
                                        if (r is DevExpress.XtraEditors.SplitGroupPanel)
                                        {
                                            foreach (System.Windows.Forms.Control myr in r.Controls)
                                            {
                                                if (myr is System.Windows.Forms.GroupBox)
                                                {
                                                    foreach (System.Windows.Forms.DateTimePicker eee in myr.Controls)
                                                    {
                                                        eee.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                                                        eee.RightToLeftLayout = true;
                                                    }
                                                }
                                                else
                                                {
                                                    if (myr is System.Windows.Forms.Panel)
                                                    {
                                                        foreach (System.Windows.Forms.DateTimePicker eee in myr.Controls)
                                                        {
                                                            eee.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                                                            eee.RightToLeftLayout = true;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (myr is DevExpress.XtraTab.XtraTabControl)
                                                        {
                                                            foreach (System.Windows.Forms.Control parent in myr.Controls)
                                                            {
                                                                foreach (System.Windows.Forms.DateTimePicker eee in parent.Controls)
                                                                {
                                                                    eee.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                                                                    eee.RightToLeftLayout = true;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (myr is System.Windows.Forms.DateTimePicker)
                                                            {
                                                                (myr as System.Windows.Forms.DateTimePicker).RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                                                                (myr as System.Windows.Forms.DateTimePicker).RightToLeftLayout = true;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                }
                else
                {
                    if (t is System.Windows.Forms.Panel)
                    {
                        foreach (System.Windows.Forms.Control p in t.Controls)
                        {
                            
                            if (p is System.Windows.Forms.TabControl)
                            {
                                System.Windows.Forms.TabControl mytab = p as System.Windows.Forms.TabControl;
                                if (mytab != null)
                                {
                                    foreach (System.Windows.Forms.TabPage mytabpage in mytab.TabPages)
                                    {
                                        foreach (System.Windows.Forms.DateTimePicker o in mytabpage.Controls)
                                        {
                                            o.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                                            o.RightToLeftLayout = true;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (p is System.Windows.Forms.GroupBox)
                                {
                                    foreach (System.Windows.Forms.DateTimePicker mygroup in p.Controls)
                                    {
                                        mygroup.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                                        mygroup.RightToLeftLayout = true;
                                    }
                                }
                                else
                                {
                                    if (t is System.Windows.Forms.Panel)
                                    {
                                        foreach (System.Windows.Forms.DateTimePicker mygroup in t.Controls)
                                        {
                                            mygroup.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                                            mygroup.RightToLeftLayout = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (t is System.Windows.Forms.GroupBox)
                        {
                            foreach (System.Windows.Forms.DateTimePicker mygroup in t.Controls)
                            {
                                mygroup.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                                mygroup.RightToLeftLayout = true;
                            }
                        }
                        else
                            {

                                if (t is DevExpress.XtraEditors.SplitContainerControl)
                                {
                                    foreach (System.Windows.Forms.Control o in t.Controls)
                                    {
                                        if (o is DevExpress.XtraEditors.SplitGroupPanel)
                                        {
                                            foreach (System.Windows.Forms.Control r in o.Controls)
                                            {
                                                if (r is System.Windows.Forms.GroupBox)
                                                {
                                                    foreach (System.Windows.Forms.DateTimePicker eee in r.Controls)
                                                    {
                                                        eee.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                                                        eee.RightToLeftLayout = true;
                                                    }
                                                }
                                                else
                                                {
                                                    if (r is System.Windows.Forms.Panel)
                                                    {
                                                        foreach (System.Windows.Forms.DateTimePicker eee in r.Controls)
                                                        {
                                                            eee.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                                                            eee.RightToLeftLayout = true;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (r is DevExpress.XtraTab.XtraTabControl)
                                                        {
                                                            foreach (System.Windows.Forms.Control parent in r.Controls)
                                                            {
                                                                foreach (System.Windows.Forms.DateTimePicker eee in parent.Controls)
                                                                {
                                                                    eee.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                                                                    eee.RightToLeftLayout = true;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                            }
                        }
                    }
                }
             }
       }
}
