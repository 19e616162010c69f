/*
 * Gathers desktop helpers around a settings file and DevExpress grids. Config keeps settings as
 * "value" attributes on elements of an XML file in the application's User folder; each read, write
 * or removal loads the file afresh, and each successful change writes the whole document back. The
 * localizer classes swap a few grid and pivot captions for text from FrmMain.GetWord.
 * MirroredPanel turns on right-to-left window layout, and ConstLibrary holds shared codes. The
 * filter helpers narrow a GridView with an OR of LIKE conditions and paint the first match in each
 * cell, while EnhancedMath rounds up or down to a given number of decimal places.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security.AccessControl;
using DevExpress.Utils;
using DevExpress.Utils.Paint;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Configuration;
namespace LorveNia
{
    /// <summary>
    /// Its GetValue(string, Type) has the same signature as the inherited AppSettingsReader method
    /// and hides it, so calls made through a Config reference read the XML file, not the
    /// application's app settings.
    /// </summary>
    public class Config : AppSettingsReader
    {
        /// <summary>
        /// Holds the parent node found by the latest lookup; GetValue, SetValue and removeElement
        /// each overwrite it, so its value only means something inside the call that set it.
        /// </summary>
        private XmlNode Node { get; set; }
        private string iniFilePath;

        /// <summary>
        /// The setter takes a bare file name and stores a full path, so "LorveNia.xml" becomes
        /// StartupPath\User\LorveNia.xml and the getter returns that full path. It must be set
        /// before any read or write, because LoadFile and Save both use it.
        /// </summary>
        public string cfgFile
        {
            set
            {
                iniFilePath = Application.StartupPath + @"\User\" + value;
            }
            get
            {
                return iniFilePath;
            }
        }
        /// <summary>  
        /// 获取配置文件 指定 key的 value  
        /// </summary>  
        /// <param name="key">配置文件key($代表root节点  //代表查询所有节点)</param>  
        /// <returns></returns>  
        public string GetValue(string key)
        {
            // On a missing key the typed overload leaves the value as string.Empty, and on an
            // exception it returns string.Empty, so this overload returns "" rather than null in
            // both cases.
            return Convert.ToString(GetValue(key, typeof(string)));
        }
        /// <summary>  
        /// 获取配置文件 指定 key的 value  
        /// </summary>  
        /// <param name="key">配置文件key($代表root节点  //代表查询所有节点)</param>  
        /// <param name="sType">value 数据类型</param>  
        /// <returns></returns>  
        public object GetValue(string key, System.Type sType)
        {
            // A new document is loaded on every call, so a value written by another Config
            // instance or by hand shows up on the next read.
            XmlDocument xDoc = new XmlDocument();
            object val = string.Empty;
            LoadFile(xDoc);

            try
            {
                // The key is an XPath, and its parent path is everything before the last '/':
                // "/RootTag/SettingsTag/Item[@key='Lang']" gives "/RootTag/SettingsTag". A key
                // without '/' makes Substring throw, and the catch returns string.Empty.
                string nodeKey = key.Substring(0, key.LastIndexOf("/"));
                Node = xDoc.SelectSingleNode(nodeKey);

                if (Node != null)
                {
                    // The whole key is evaluated again from the parent node, and the cast throws
                    // if the match is not an element; the catch handles that too.
                    XmlElement xe = (XmlElement)Node.SelectSingleNode(key);
                    if (xe != null)
                    {
                        // GetAttribute gives "" when the element has no value attribute, which
                        // then goes through the same conversions as a missing key.
                        val = xe.GetAttribute("value");
                    }
                }


                if (sType == typeof(string))
                {
                    return Convert.ToString(val);
                }
                else if (sType == typeof(Boolean))
                {
                    // Only the exact strings "1" and "true" give true, because Equals is
                    // case-sensitive: "True" or "yes" return false.
                    if (val.Equals("1") || val.Equals("true"))
                        return val.Equals("1") || Convert.ToBoolean(val);
                    else return false;
                }
                else if (sType == typeof(int))
                {
                    // An empty value makes Convert.ToInt32 throw, so a missing int key returns
                    // string.Empty, not 0, and a caller that casts the result to int fails. Double
                    // and DateTime behave the same way.
                    return Convert.ToInt32(val);
                }
                else if (sType == typeof(double))
                {
                    return Convert.ToDouble(val);
                }
                else if (sType == typeof(DateTime))
                {
                    return Convert.ToDateTime(val);
                }
                else
                {
                    // Any other requested type gets the raw string.
                    return Convert.ToString(val);
                }
            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>  
        /// 配置文件修改  
        /// </summary>  
        /// <param name="key">配置文件key($代表root节点  //代表查询所有节点)</param>  
        /// <param name="val">要修改的值</param>  
        /// <returns>是否修改成功</returns>  
        public Boolean SetValue(string key, string val)
        {
            XmlDocument xDoc = new XmlDocument();
            LoadFile(xDoc);
            try
            {
                // The parent path is split off the same way as in GetValue, and the method returns
                // false when that parent does not exist; nothing is created above it.
                string OldKey = key.Substring(0, key.LastIndexOf("/"));
                Node = xDoc.SelectSingleNode(OldKey);
                if (Node == null) return false;
                //若root下有该节点，修改
                XmlElement xe = (XmlElement)Node.SelectSingleNode(key);
                if (xe != null)
                {
                    xe.SetAttribute("value", val);
                }
                else//root下无该节点，添加
                {
                    // A new element is built from the key's last segment. "Item[@key='Lang']"
                    // gives the element name "Item", taken before '[', and the key attribute
                    // "Lang", taken between the first pair of single quotes. A segment without '['
                    // or quotes throws, and the catch returns false.
                    OldKey = key.Substring(key.LastIndexOf("/") + 1);
                    XmlElement xElem = xDoc.CreateElement(OldKey.Substring(0, OldKey.IndexOf("[")).Trim());
                    OldKey = OldKey.Substring(OldKey.IndexOf("'") + 1);
                    xElem.SetAttribute("key", OldKey.Substring(0, OldKey.IndexOf("'")));
                    xElem.SetAttribute("value", val);

                    Node.AppendChild(xElem);
                }
                // The whole document is written back only after the change, so a failure before
                // this point leaves the file untouched.
                Save(xDoc, iniFilePath);
                return true;
            }
            catch
            {
                // After any failure the User folder is created or its access widened, but the
                // write is not retried here, and false is returned.
                CreateAuthorityFolder(); ;
                return false;
            }
        }

        /// <summary> 
        /// 当安装路径为Program Files时， 
        /// xml文件无法写入。 
        /// 因此建立一个子目录，并赋予所有用户完全控制权限 
        /// </summary> 
        private static void CreateAuthorityFolder()
        {
            // Creates StartupPath\User if needed and adds an allow rule giving "EveryOne" full
            // control. The inheritance flags reach subfolders and files, and NoPropagateInherit
            // limits that to the folder's direct children. Every exception is swallowed, so
            // callers cannot tell whether it worked.
            try
            {
                string folderPath = Path.Combine(Application.StartupPath, "User");
                if (!Directory.Exists(folderPath))
                {
                    Directory.CreateDirectory(folderPath);
                }
                DirectoryInfo directoryInfo = new DirectoryInfo(folderPath);
                DirectorySecurity directorySecurity = directoryInfo.GetAccessControl();
                directorySecurity.AddAccessRule(new FileSystemAccessRule("EveryOne", FileSystemRights.FullControl,
                    InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.NoPropagateInherit,
                    AccessControlType.Allow));
                directoryInfo.SetAccessControl(directorySecurity);
            }
            catch
            {
            }
        }

        private void Save(XmlDocument xDoc, string path)
        {
            // For this one fixed path nothing is written, yet SetValue and removeElement still
            // return true, so changes last only in the discarded document.
            if (iniFilePath.Equals(@"C:\StarIN5.ini")) return;
            try
            {
                // Writes to the given path with indented formatting. The catch rethrows, so an I/O
                // error reaches the caller's catch, and SetValue or removeElement then return
                // false.
                XmlTextWriter xtw = new XmlTextWriter(path, null);
                xtw.Formatting = Formatting.Indented;
                xDoc.WriteTo(xtw);
                xtw.Flush();
                xtw.Close();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>  
        /// 移除指定节点  
        /// </summary>  
        /// <param name="key">配置文件key($代表root节点  //代表查询所有节点)</param>  
        /// <returns></returns>  
        public Boolean removeElement(string key)
        {
            XmlDocument xDoc = new XmlDocument();
            LoadFile(xDoc);
            try
            {
                // Removal only works when the key matches a direct child of the parent path. If
                // nothing matches, or the match sits deeper, RemoveChild throws, the message goes
                // to the console, and false is returned.
                string nodeKey = key.Substring(0, key.LastIndexOf("/"));
                Node = xDoc.SelectSingleNode(nodeKey);
                if (Node == null) return false;

                XmlNode xNode = Node.SelectSingleNode(key);

                Node.RemoveChild(xNode);

                Save(xDoc, iniFilePath);
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return false;
            }

        }

        /// <summary>  
        /// 加载配置文件
        /// </summary>  
        /// <param name="xmlDoc"></param>  
        /// <returns></returns>  
        private void LoadFile(XmlDocument xDoc)
        {
            try
            {
                // A missing or malformed file sends control into the catch below.
                xDoc.Load(iniFilePath);
            }
            catch
            {
                // A fixed skeleton file replaces any file of that name. It holds
                // <RootTag><SettingsTag/></RootTag>, so parent paths such as
                // "/RootTag/SettingsTag" resolve once it is in use.
                string fileName = Path.Combine(Path.Combine(Application.StartupPath, "User"), "LorveNia.xml");
                CreateAuthorityFolder();
                File.Delete(fileName);
                XmlTextWriter xw = new XmlTextWriter(fileName, Encoding.UTF8);
                xw.WriteStartDocument(true);
                xw.WriteStartElement("RootTag");
                xw.WriteStartElement("SettingsTag");
                xw.WriteEndElement();
                xw.WriteEndElement();
                xw.WriteEndDocument();
                xw.Close();
                // This points the Config held in FrmMain.coConfig at the new file, not necessarily
                // this instance. The new file is also not loaded into xDoc here, so the current
                // call goes on with the failed load and only later calls read the skeleton.
                FrmMain.coConfig.cfgFile = Path.GetFileName(fileName);
            }
        }
    }
    /// <summary>
    /// Only the group panel prompt is replaced. If FrmMain.GetWord gives null or empty, the
    /// DevExpress default text is kept, and every other id uses the base strings.
    /// </summary>
    public class XtraGridLocalizer : DevExpress.XtraGrid.Localization.GridLocalizer
    {
        public override string GetLocalizedString(DevExpress.XtraGrid.Localization.GridStringId id)
        {
            string gridLocal = "";
            if (id == DevExpress.XtraGrid.Localization.GridStringId.GroupPanelText)
            {
                gridLocal = FrmMain.GetWord("Please drag a column header here to group by that column");
                return string.IsNullOrEmpty(gridLocal) ? base.GetLocalizedString(id) : gridLocal;
            }
            else
                return base.GetLocalizedString(id);
        }
    }
    /// <summary>
    /// Maps the field-list Reset and Display Data captions to translated words. Unlike the grid
    /// localizer it has no fallback, so an empty translation shows an empty caption.
    /// </summary>
    public class PivotGridLocalizerPCC : DevExpress.XtraPivotGrid.Localization.PivotGridLocalizer
    {
        public override string GetLocalizedString(DevExpress.XtraPivotGrid.Localization.PivotGridStringId id)
        {
            switch (id)
            {
                case DevExpress.XtraPivotGrid.Localization.PivotGridStringId.FieldListReset:
                    return FrmMain.GetWord("Revert");
                case DevExpress.XtraPivotGrid.Localization.PivotGridStringId.FieldListDisplayData:
                    return FrmMain.GetWord("Data");

                default:
                    return base.GetLocalizedString(id);
            }
        }
    }

    /// <summary>
    /// Gives the same two caption mappings as PivotGridLocalizerPCC, with every other id left to
    /// the base localizer.
    /// </summary>
    public class MyPivotGridLocalizer : DevExpress.XtraPivotGrid.Localization.PivotGridLocalizer
    {
        public override string GetLocalizedString(DevExpress.XtraPivotGrid.Localization.PivotGridStringId id)
        {
            switch (id)
            {
                case DevExpress.XtraPivotGrid.Localization.PivotGridStringId.FieldListReset:
                    return FrmMain.GetWord("Revert");
                case DevExpress.XtraPivotGrid.Localization.PivotGridStringId.FieldListDisplayData:
                    return FrmMain.GetWord("Data");

                default:
                    return base.GetLocalizedString(id);
            }
        }
    }

    /// <summary>
    /// 类说明： 定义了一个右对齐的Panel，由于TabPage会自动调整子空间的大小，所以这个Pannel要定义在外面才有效果。
    /// </summary>
    public class MirroredPanel : Panel
    {
        /// <summary>
        /// WS_EX_LAYOUTRTL mirrors the panel's window coordinates so that content lays out from the
        /// right, and WS_EX_NOINHERITLAYOUT stops child windows from inheriting that mirroring.
        /// </summary>
        private const int WS_EX_LAYOUTRTL = 0x400000; // mirrors window
        private const int WS_EX_NOINHERITLAYOUT = 0x100000; // mirrors window, but not descendants

        private bool _mirrored = false;

        [Localizable(true)]
        [DefaultValue(false)]
        [Category("Appearance"), Description("Change to the right-to-left layout."), Browsable(true)]
        public bool Mirrored
        {
            get { return _mirrored; }
            set
            {
                // Only a real change raises the RightToLeft change notification. The style itself
                // comes from CreateParams, which Windows Forms reads when it creates the window
                // handle.
                if (_mirrored != value)
                {
                    _mirrored = value;
                    base.OnRightToLeftChanged(EventArgs.Empty);
                }
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams result = base.CreateParams;

                if (_mirrored)
                {
                    result.ExStyle |= WS_EX_LAYOUTRTL | WS_EX_NOINHERITLAYOUT;
                }

                return result;
            }
        }
    }
    public class ConstLibrary
    {
        //大分类
        public const int CostAverage = 0;   //原平均成本价
        public const int CostFIFO = 1;      //原先进先出法
        public const int CostLIFO = 2;      //原后进先出法
        public const int CostStandard = 3;  //原標準成本價
        public const int CostSpecific = 4;  //標準子母選擇成本價
        /// <summary>
        /// Stock type codes are strings that are mostly single digits but include "11" and letters,
        /// so they must be compared as strings, not parsed as numbers.
        /// </summary>
        public const string StockFinishGood = "1";    //產品檔，為萬年檔 
        public const string StockAssemblyFG = "2";
        public const string StockKitFGorPro = "3";
        public const string StockSerial = "4";
        public const string StockService = "5";
        public const string StockRawMat = "6";
        public const string StockParallelUnit = "7";  //副單位
        public const string StockColorandSize = "8";  //顏色尺寸
        public const string StockLotNumber = "9";  //批號
        public const string StockOfficeEquip = "11";
        public const string StockSerialQC = "C";
        public const string StockParallelUnitLot = "D";
        public const string StockSerialParallel = "E";
        public const string CalculateOrder = "O";
        /// <summary>
        /// Time unit codes run from "0" for seconds up to "3" for days.
        /// </summary>
        public const string TimeSecond = "0";
        public const string TimeMinute = "1";
        public const string TimeHour = "2";
        public const string TimeDay = "3";
        /// <summary>
        /// Status codes "1" to "3" mark worksheet, production and finished stages.
        /// </summary>
        public const string StatusWorksheet = "1";//LAG LOAD
        public const string StatusProduction = "2";//PROD
        public const string StatusFinished = "3";//QUE TIME TRNA IN  
    }

    /// <summary>
    /// Provides filtering for GridView's cells
    /// </summary>
    public class GridViewFilterHelper
    {

        #region Members
        private GridView view;

        // Filter values
        public string ActiveFilter
        {
            get { return activeFilter; }
            // ApplyFilter runs on every assignment, even when the text is unchanged, so assigning
            // the same text again reapplies the criteria. Empty text builds the pattern "%%".
            set
            {
                if (activeFilter != value)
                    activeFilter = value;
                ApplyFilter();
            }
        }
        string activeFilter = string.Empty;

        // Highlight painter
        XPaint xPaint = new XPaint();
        #endregion

        /// <summary>
        /// Initiates GridViewFilterHelper for provided view
        /// </summary>
        /// <param name="gridView">GridView</param>
        public GridViewFilterHelper(GridView gridView)
        {
            this.view = gridView;
            // Once subscribed, the handler paints every cell of the view for as long as the view
            // holds this helper.
            this.view.CustomDrawCell += new RowCellCustomDrawEventHandler(this.OnCustomDrawCell);
        }

        private void OnCustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // With no filter text, the grid paints the cell normally.
            if (string.IsNullOrEmpty(activeFilter)) return;

            // The loop body always returns, so at most the first match is painted. IndexOf is
            // case-sensitive, so a cell may pass the LIKE filter without being highlighted.
            // Example: text "A-100" with filter "100" gives pos 2, and characters 2 to 4 are
            // highlighted.
            for (int pos = e.DisplayText.IndexOf(activeFilter); pos >= 0; )
            {
                // Setting Handled suppresses the grid's own drawing, so the background must be
                // filled before the text is drawn.
                e.Handled = true;

                // Background
                e.Appearance.FillRectangle(e.Cache, e.Bounds);

                MultiColorDrawStringParams param = new MultiColorDrawStringParams(e.Appearance);
                param.Bounds = e.Bounds;
                param.Text = e.DisplayText;

                param.Appearance.Assign(e.Appearance);
                AppearanceObject highlightAppearance = view.PaintAppearance.SelectedRow;

                // The first range gives the whole text the cell's own colours, and the second
                // gives the matched span the selected-row colours.
                param.Ranges = new CharacterRangeWithFormat[]
                {
                    new CharacterRangeWithFormat(0, e.DisplayText.Length, e.Appearance.ForeColor, e.Appearance.BackColor),
                    new CharacterRangeWithFormat(pos, activeFilter.Length, highlightAppearance.ForeColor, highlightAppearance.BackColor)
                };

                xPaint.MultiColorDrawString(e.Cache, param);
                return;
            }
        }
        private CriteriaOperator BuildFilter()
        {
            // Each visible column gets one LIKE condition. With columns No and Name and filter
            // "ab", this builds [No] LIKE '%ab%' OR [Name] LIKE '%ab%'; hidden columns are not
            // searched.
            CriteriaOperator[] filters = new CriteriaOperator[view.VisibleColumns.Count];

            for (int col = 0; col < view.VisibleColumns.Count; col++)
                filters[col] = new BinaryOperator(view.VisibleColumns[col].FieldName, string.Format("%{0}%", activeFilter), BinaryOperatorType.Like);

            return new GroupOperator(GroupOperatorType.Or, filters);
        }
        private void ApplyFilter()
        {
            // Assigning ActiveFilterCriteria replaces the view's whole filter, including any
            // column filters the user had set.
            view.ActiveFilterCriteria = BuildFilter();
        }
    }
    /// <summary>
    /// Works like GridViewFilterHelper, but it always searches the InvoiceNum, InvoiceDate and
    /// ProdCode fields, whatever columns are visible. Highlighting still applies to any cell that
    /// contains the text.
    /// </summary>
    public class GridViewFilterHelperInv
    {

        #region Members
        private GridView view;

        // Filter values
        public string ActiveFilter
        {
            get { return activeFilter; }
            set
            {
                if (activeFilter != value)
                    activeFilter = value;
                ApplyFilter();
            }
        }
        string activeFilter = string.Empty;

        // Highlight painter
        XPaint xPaint = new XPaint();
        #endregion

        /// <summary>
        /// Initiates GridViewFilterHelper for provided view
        /// </summary>
        /// <param name="gridView">GridView</param>
        public GridViewFilterHelperInv(GridView gridView)
        {
            this.view = gridView;
            this.view.CustomDrawCell += new RowCellCustomDrawEventHandler(this.OnCustomDrawCell);
        }

        private void OnCustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (string.IsNullOrEmpty(activeFilter)) return;

            for (int pos = e.DisplayText.IndexOf(activeFilter); pos >= 0; )
            {
                e.Handled = true;

                // Background
                e.Appearance.FillRectangle(e.Cache, e.Bounds);

                MultiColorDrawStringParams param = new MultiColorDrawStringParams(e.Appearance);
                param.Bounds = e.Bounds;
                param.Text = e.DisplayText;

                param.Appearance.Assign(e.Appearance);
                AppearanceObject highlightAppearance = view.PaintAppearance.SelectedRow;

                param.Ranges = new CharacterRangeWithFormat[]
                {
                    new CharacterRangeWithFormat(0, e.DisplayText.Length, e.Appearance.ForeColor, e.Appearance.BackColor),
                    new CharacterRangeWithFormat(pos, activeFilter.Length, highlightAppearance.ForeColor, highlightAppearance.BackColor)
                };

                xPaint.MultiColorDrawString(e.Cache, param);
                return;
            }
        }
        private CriteriaOperator BuildFilter()
        {
            CriteriaOperator[] filters = new CriteriaOperator[3];
            filters[0] = new BinaryOperator("InvoiceNum", string.Format("%{0}%", activeFilter), BinaryOperatorType.Like);
            filters[1] = new BinaryOperator("InvoiceDate", string.Format("%{0}%", activeFilter), BinaryOperatorType.Like);
            filters[2] = new BinaryOperator("ProdCode", string.Format("%{0}%", activeFilter), BinaryOperatorType.Like);
            return new GroupOperator(GroupOperatorType.Or, filters);
        }
        private void ApplyFilter()
        {
            view.ActiveFilterCriteria = BuildFilter();
        }
    }
    /// <summary>
    /// Works like GridViewFilterHelperInv, but it searches only InvoiceNum and InvoiceDate.
    /// </summary>
    public class GridViewFilterHelperInv1
    {

        #region Members
        private GridView view;

        // Filter values
        public string ActiveFilter
        {
            get { return activeFilter; }
            set
            {
                if (activeFilter != value)
                    activeFilter = value;
                ApplyFilter();
            }
        }
        string activeFilter = string.Empty;

        // Highlight painter
        XPaint xPaint = new XPaint();
        #endregion

        /// <summary>
        /// Initiates GridViewFilterHelper for provided view
        /// </summary>
        /// <param name="gridView">GridView</param>
        public GridViewFilterHelperInv1(GridView gridView)
        {
            this.view = gridView;
            this.view.CustomDrawCell += new RowCellCustomDrawEventHandler(this.OnCustomDrawCell);
        }

        private void OnCustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (string.IsNullOrEmpty(activeFilter)) return;

            for (int pos = e.DisplayText.IndexOf(activeFilter); pos >= 0; )
            {
                e.Handled = true;

                // Background
                e.Appearance.FillRectangle(e.Cache, e.Bounds);

                MultiColorDrawStringParams param = new MultiColorDrawStringParams(e.Appearance);
                param.Bounds = e.Bounds;
                param.Text = e.DisplayText;

                param.Appearance.Assign(e.Appearance);
                AppearanceObject highlightAppearance = view.PaintAppearance.SelectedRow;

                param.Ranges = new CharacterRangeWithFormat[]
                {
                    new CharacterRangeWithFormat(0, e.DisplayText.Length, e.Appearance.ForeColor, e.Appearance.BackColor),
                    new CharacterRangeWithFormat(pos, activeFilter.Length, highlightAppearance.ForeColor, highlightAppearance.BackColor)
                };

                xPaint.MultiColorDrawString(e.Cache, param);
                return;
            }
        }
        private CriteriaOperator BuildFilter()
        {
            CriteriaOperator[] filters = new CriteriaOperator[2];
            filters[0] = new BinaryOperator("InvoiceNum", string.Format("%{0}%", activeFilter), BinaryOperatorType.Like);
            filters[1] = new BinaryOperator("InvoiceDate", string.Format("%{0}%", activeFilter), BinaryOperatorType.Like);
            return new GroupOperator(GroupOperatorType.Or, filters);
        }
        private void ApplyFilter()
        {
            view.ActiveFilterCriteria = BuildFilter();
        }
    }
    /// <summary>
    /// Works like the other helpers, but it searches only the No and Name fields. Cells in other
    /// columns are still highlighted when they contain the text.
    /// </summary>
    public class GridViewFilterHelperCus
    {

        #region Members
        private GridView view;

        // Filter values
        public string ActiveFilter
        {
            get { return activeFilter; }
            set
            {
                if (activeFilter != value)
                    activeFilter = value;
                ApplyFilter();
            }
        }
        string activeFilter = string.Empty;

        // Highlight painter
        XPaint xPaint = new XPaint();
        #endregion

        /// <summary>
        /// Initiates GridViewFilterHelper for provided view
        /// </summary>
        /// <param name="gridView">GridView</param>
        public GridViewFilterHelperCus(GridView gridView)
        {
            this.view = gridView;
            this.view.CustomDrawCell += new RowCellCustomDrawEventHandler(this.OnCustomDrawCell);
        }

        private void OnCustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (string.IsNullOrEmpty(activeFilter)) return;

            for (int pos = e.DisplayText.IndexOf(activeFilter); pos >= 0; )
            {
                e.Handled = true;

                // Background
                e.Appearance.FillRectangle(e.Cache, e.Bounds);

                MultiColorDrawStringParams param = new MultiColorDrawStringParams(e.Appearance);
                param.Bounds = e.Bounds;
                param.Text = e.DisplayText;

                param.Appearance.Assign(e.Appearance);
                AppearanceObject highlightAppearance = view.PaintAppearance.SelectedRow;

                param.Ranges = new CharacterRangeWithFormat[]
                {
                    new CharacterRangeWithFormat(0, e.DisplayText.Length, e.Appearance.ForeColor, e.Appearance.BackColor),
                    new CharacterRangeWithFormat(pos, activeFilter.Length, highlightAppearance.ForeColor, highlightAppearance.BackColor)
                };

                xPaint.MultiColorDrawString(e.Cache, param);
                return;
            }
        }
        private CriteriaOperator BuildFilter()
        {
            CriteriaOperator[] filters = new CriteriaOperator[2];
            filters[0] = new BinaryOperator("No", string.Format("%{0}%", activeFilter), BinaryOperatorType.Like);
            filters[1] = new BinaryOperator("Name", string.Format("%{0}%", activeFilter), BinaryOperatorType.Like);
            return new GroupOperator(GroupOperatorType.Or, filters);
        }
        private void ApplyFilter()
        {
            view.ActiveFilterCriteria = BuildFilter();
        }
    }
    public static class EnhancedMath
    {
        /// <summary>
        /// 功能：      按指定精度向上取整
        /// 参数：      浮点数的原始值, 小数位数
        /// 返回值：    浮点数
        /// </summary>
        public static double RoundUp(double value, int precision)
        {
            return Round(value, precision, RoundType.Up);
        }
        /// <summary>
        /// 功能：      按指定精度向下取整
        /// 参数：      浮点数的原始值, 小数位数
        /// 返回值：    浮点数
        /// </summary>
        public static double RoundDown(double value, int precision)
        {
            return Round(value, precision, RoundType.Down);
        }
        /// <summary>
        /// Lets Round choose Ceiling or Floor once and then apply it the same way for both
        /// directions.
        /// </summary>
        private delegate double RoundingHandler(double value);
        private static double Round(double value, int precision, RoundType rt)
        {
            RoundingHandler RoundHandler;
            // Any value other than Up falls to Floor, so "down" means toward negative infinity.
            // RoundDown(-1.25, 1) gives -12.5, then -13, then -1.3.
            switch (rt)
            {
                case RoundType.Up:
                    RoundHandler = new RoundingHandler(System.Math.Ceiling);
                    break;
                default:
                    RoundHandler = new RoundingHandler(System.Math.Floor);
                    break;
            }
            // Scales the value by 10^precision and rounds to 9 decimals to remove binary noise
            // before Ceiling or Floor. RoundUp(1.1, 2) gives 110.00000000000001, which becomes 110
            // and stays 110, so the result is 1.1. Without this step Ceiling would give 111, and
            // the result would be 1.11.
            value = System.Math.Round(value * System.Math.Pow(10.0, precision), 9);
            value = RoundHandler(value);
            // Scaling back by 10^-precision can bring binary error back, for example 23 * 0.1
            // gives 2.3000000000000003. A negative precision rounds to tens: RoundUp(123, -1)
            // gives 12.3, then 13, then 130.
            return value * System.Math.Pow(10.0, -1 * precision);
        }
        private enum RoundType
        {
            Up,//进位
            Down//去掉
        }
    }
}
