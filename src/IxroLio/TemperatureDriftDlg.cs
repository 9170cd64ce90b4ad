/*
 * Lets a user split the enabled tools from a tool configuration file among four sub-orders, give
 * each sub-order a product model, an order ID and an algorithm, and pick an export mode with an
 * output folder and a template file. The tool lists from an earlier assignment must be set before
 * SetSetting parses the file, because the four parts are rebuilt against them. Algorithms, their
 * per-part indexes and a SQL connection come in through SetAlgorithmItemParam, and the getters
 * return the results after the dialog closes. Row i of every list view matches element i of its
 * backing list, and the selected-row fields written by the selection handlers decide what Add and
 * Delete act on. Algorithm edits are written to the database at once; everything else stays in
 * memory for the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;

// 温漂导出

namespace IxroLio
{
    public partial class TemperatureDriftDlg : Form
    {
        /// <summary>
        /// InitializeComponent has to run first: BeginEventTable subscribes to its controls, and
        /// DoInitThreadObject gathers its text boxes and combos into lists and calls SetDisplayUI,
        /// which touches its panels.
        /// </summary>
        public TemperatureDriftDlg()
        {
            // 这个调用是 Windows 窗体设计器所必需的。
            this.InitializeComponent();

            // Handlers are attached before the fields exist, but nothing in DoInitThreadObject
            // changes a selection or clicks a button, so none of them runs before the fields are
            // set.
            this.BeginEventTable();
            this.DoInitThreadObject();
        }

        #region 资源管理
        /// <summary>
        /// Disposing components releases errorProvider1 and toolTip1, the two components created
        /// against that container. base.Dispose sits in finally, so the form is still disposed if
        /// that call throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (this.components != null)
                    {
                        this.components.Dispose();
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
        #endregion

        #region 外部接口
        /// <summary>
        /// Maps 1 to 4 onto the four sub-order lists; any other value, such as 0 or 5, falls back
        /// to sub-order 1. The live field is returned, so it already carries every Add, Delete and
        /// Clear the user made, whether the dialog ended with OK or with Cancel.
        /// </summary>
        public List<Galralix_ToolsItem> GetList_Galralix_ToolsItem(int IndexParam)
        {
            if (IndexParam == 1)
            {
                return this.m_List_Galralix_ToolsItem_1;
            }
            else if (IndexParam == 2)
            {
                return this.m_List_Galralix_ToolsItem_2;
            }
            else if (IndexParam == 3)
            {
                return this.m_List_Galralix_ToolsItem_3;
            }
            else if (IndexParam == 4)
            {
                return this.m_List_Galralix_ToolsItem_4;
            }
            else
            {
                return this.m_List_Galralix_ToolsItem_1;
            }
        }
        /// <summary>
        /// The four references are kept as given. None may be null, because LoadControl_All reads
        /// the Count of each one.
        /// </summary>
        public void SetList_Galralix_ToolsItem(List<Galralix_ToolsItem> List_Galralix_ToolsItem_1, List<Galralix_ToolsItem> List_Galralix_ToolsItem_2, List<Galralix_ToolsItem> List_Galralix_ToolsItem_3, List<Galralix_ToolsItem> List_Galralix_ToolsItem_4)
        {
            this.m_List_Galralix_ToolsItem_1 = List_Galralix_ToolsItem_1;
            this.m_List_Galralix_ToolsItem_2 = List_Galralix_ToolsItem_2;
            this.m_List_Galralix_ToolsItem_3 = List_Galralix_ToolsItem_3;
            this.m_List_Galralix_ToolsItem_4 = List_Galralix_ToolsItem_4;
        }
        /// <summary>
        /// Returns the field itself; after an algorithm edit this is the list the edit dialog
        /// returned, not the one passed to SetAlgorithmItemParam.
        /// </summary>
        public List<Galralix_AlgorithmItem> GetList_Galralix_AlgorithmItem()
        {
            return this.m_List_Galralix_AlgorithmItem;
        }
        /// <summary>
        /// Returns the dialog's own copy, into which every combo selection has already been
        /// written. Cancel does not roll those writes back, so the caller decides whether to use
        /// it.
        /// </summary>
        public List<int> GetList_Index_AlgorithmItem()
        {
            return this.m_List_Index_AlgorithmItem;
        }
        /// <summary>
        /// The connection is stored first, then the algorithm list fills all four combos, then the
        /// indexes select in them. Swapping the last two would apply indexes to combos that
        /// LoadComboBoxItem then empties.
        /// </summary>
        public void SetAlgorithmItemParam(List<Galralix_AlgorithmItem> List_Galralix_AlgorithmItem, List<int> List_Index_AlgorithmItem, SqlConnection Galralix_SqlConnection)
        {
            this.m_Galralix_SqlConnection = Galralix_SqlConnection;
            this.SetList_Galralix_AlgorithmItem(List_Galralix_AlgorithmItem);
            this.SetList_Index_AlgorithmItem(List_Index_AlgorithmItem);
        }
        /// <summary>
        /// Only the combo items change here. Selections and the content text boxes are not
        /// refreshed, which is why SetAlgorithmItemParam and OnBtnAlgorithmEdit apply the indexes
        /// right afterwards.
        /// </summary>
        public void SetList_Galralix_AlgorithmItem(List<Galralix_AlgorithmItem> List_Galralix_AlgorithmItem)
        {
            this.m_List_Galralix_AlgorithmItem = List_Galralix_AlgorithmItem;
            this.LoadComboBoxItem();
        }
        /// <summary>
        /// 保存算法索引的副本：选择只改副本，取消时调用者的列表不变
        /// </summary>
        public void SetList_Index_AlgorithmItem(List<int> List_Index_AlgorithmItem)
        {
            // A null list makes the List<int> constructor throw here; an empty one leaves every
            // combo unselected.
            this.m_List_Index_AlgorithmItem = new List<int>(List_Index_AlgorithmItem);
            // Each index applied raises that combo's SelectedIndexChanged, which writes the same
            // value back and fills that part's content box.
            this.LoadComboBoxSelectedIndex();
        }
        /// <summary>
        /// After OK this is a new list of exactly four trimmed text box values, one per part in
        /// order; before OK it is whatever SetList_ProductModel received.
        /// </summary>
        public List<String> GetList_ProductModel()
        {
            return this.m_List_ProductModel;
        }
        /// <summary>
        /// Behaves like the model list: four trimmed values after OK, the caller's list before
        /// that.
        /// </summary>
        public List<String> GetList_OrderID()
        {
            return this.m_List_OrderID;
        }
        public void SetList_OrderInfor(List<String> List_ProductModel, List<String> List_OrderID)
        {
            this.SetList_ProductModel(List_ProductModel);
            this.SetList_OrderID(List_OrderID);
        }
        /// <summary>
        /// 保存型号列表并显示前4项到各分单
        /// </summary>
        public void SetList_ProductModel(List<String> List_ProductModel)
        {
            this.m_List_ProductModel = List_ProductModel;
            // Both counts bound the loop. Six models fill boxes 1 to 4 and keep the other two only
            // in the stored list. Two models fill boxes 1 and 2 and leave boxes 3 and 4 with their
            // current text.
            for (int i = 0; i < this.m_List_TextBox_ProductModel.Count && i < List_ProductModel.Count; i++)
            {
                this.m_List_TextBox_ProductModel[i].Text = List_ProductModel[i];
            }
        }
        /// <summary>
        /// 保存定单号列表并显示前4项到各分单
        /// </summary>
        public void SetList_OrderID(List<String> List_OrderID)
        {
            this.m_List_OrderID = List_OrderID;
            // Bounded the same way as the model loop, and the stored list is kept whole.
            for (int i = 0; i < this.m_List_TextBox_OrderID.Count && i < List_OrderID.Count; i++)
            {
                this.m_List_TextBox_OrderID[i].Text = List_OrderID[i];
            }
        }
        public String GetOutFilePath()
        {
            // Both path boxes are read-only, so their text comes only from the browse dialogs, the
            // setters or the clear button; the getters trim it again.
            return this.TxtOutFilePath.Text.Trim();
        }
        public String GetTempletPath()
        {
            return this.TxtTempletPath.Text.Trim();
        }
        public void SetOutFilePath(String PathParam)
        {
            // A null PathParam throws at Trim.
            this.TxtOutFilePath.Text = PathParam.Trim();
        }
        public void SetTempletPath(String PathParam)
        {
            this.TxtTempletPath.Text = PathParam.Trim();
        }
        /// <summary>
        /// 0 means export by template and 1 means calculate, then export; m_ExportType takes no
        /// other values.
        /// </summary>
        public int GetExportType()
        {
            return this.m_ExportType;
        }
        /// <summary>
        /// Any nonzero value counts as 1, so SetExportType(5) selects calculate mode and
        /// GetExportType then returns 1.
        /// </summary>
        public void SetExportType(int ExportType)
        {
            if (ExportType == 0)
            {
                this.m_ExportType = 0;
                // Setting Checked in code does not raise the Click handlers that normally switch
                // panels, so both branches call SetDisplayUI directly.
                this.Rtn_CalculateType_Templet.Checked = true;
                this.Rtn_CalculateType_Calculate.Checked = false;
                this.SetDisplayUI(this.m_ExportType);
            }
            else
            {
                this.m_ExportType = 1;
                this.Rtn_CalculateType_Templet.Checked = false;
                this.Rtn_CalculateType_Calculate.Checked = true;
                this.SetDisplayUI(this.m_ExportType);
            }
        }
        /// <summary>
        /// 读取工装配置文件(TOOL_CFG.ini)并加载到控件；文件不存在或无法读取时返回false
        /// </summary>
        public bool SetSetting(string CFGFilePath)
        {
            List<string> ListReadDataStr;
            try
            {
                // The file is read in full before any control or list changes, so the false path
                // leaves the dialog exactly as it was.
                ListReadDataStr = new List<string>(System.IO.File.ReadAllLines(CFGFilePath));
            }
            catch (Exception)
            {
                return false;
            }
            this.LoadControl_All(ListReadDataStr);
            return true;
        }
        /// <summary>
        /// 在SetAlgorithmItemParam传入的连接上保存算法：表不存在则创建，再按列表顺序替换全部行
        /// </summary>
        public bool UpdateServer_AlgorithmData(List<Galralix_AlgorithmItem> List_Galralix_AlgorithmItem)
        {
            // Runs a batch that creates the table if it is missing and deletes every row, then one
            // INSERT per item, with no transaction. If the third insert of five throws, the table
            // keeps the first two rows and the method returns false. An unopened connection, such
            // as the one DoInitThreadObject creates, makes the first ExecuteNonQuery throw, so
            // nothing changes and the result is false.
            try
            {
                SqlCommand ExeSqlCommand = new SqlCommand();
                ExeSqlCommand.Connection = this.m_Galralix_SqlConnection;
                // Type 'U' limits the sysobjects lookup to user tables. The parameter is used only
                // in that check, while CREATE and DELETE name the table literally.
                ExeSqlCommand.CommandText = "if not exists ( select * from  sysobjects where name = @TableName and type = 'U') begin "
                    + "CREATE TABLE [AlgorithmItem] (ID INTEGER identity(1,1) PRIMARY KEY, AlgorithmName TEXT, Note TEXT, AlgorithContent TEXT, AlgorithContent_Show TEXT) end ; "
                    + "DELETE FROM [AlgorithmItem] ; ";
                ExeSqlCommand.Parameters.AddWithValue("@TableName", "AlgorithmItem");
                ExeSqlCommand.ExecuteNonQuery();

                // The insert text is set once and reused for every row; only the parameters change
                // per item.
                ExeSqlCommand.CommandText = "INSERT INTO [AlgorithmItem] (AlgorithmName,Note,AlgorithContent,AlgorithContent_Show) VALUES (@AlgorithmName,@Note,@AlgorithContent,@AlgorithContent_Show) ; ";
                // Rows are inserted in list order, so identity IDs ascend in that order; an empty
                // list leaves the table empty.
                for (int i = 0; i < List_Galralix_AlgorithmItem.Count; i++)
                {
                    // Without clearing, the second pass would add another set of parameters with
                    // the same names to the reused command.
                    ExeSqlCommand.Parameters.Clear();
                    ExeSqlCommand.Parameters.AddWithValue("@AlgorithmName", List_Galralix_AlgorithmItem[i].m_AlgorithmName);
                    ExeSqlCommand.Parameters.AddWithValue("@Note", List_Galralix_AlgorithmItem[i].m_Note);
                    ExeSqlCommand.Parameters.AddWithValue("@AlgorithContent", List_Galralix_AlgorithmItem[i].m_AlgorithContent);
                    ExeSqlCommand.Parameters.AddWithValue("@AlgorithContent_Show", List_Galralix_AlgorithmItem[i].m_AlgorithContent_Show);
                    ExeSqlCommand.ExecuteNonQuery();
                }
                // Reached only after the batch and every insert have run.
                return true;
            }
            catch (Exception)
            {
                // Any failure is swallowed with no message, and OnBtnAlgorithmEdit ignores the
                // returned value.
                return false;
            }
        }
        #endregion

        #region 私有函数
        #region 初始化类成员变量

        private void BeginEventTable()
        {
            // OnLoad selects the first row of each list, which primes the selected-row fields that
            // Add and Delete use.
            this.Load += new EventHandler(this.OnLoad);

            // Mode switches are driven by Click, not by CheckedChanged, so code that sets Checked
            // must call SetDisplayUI itself, as SetExportType does.
            this.Rtn_CalculateType_Templet.Click += new EventHandler(this.OnRtn_CalculateType_Templet);
            this.Rtn_CalculateType_Calculate.Click += new EventHandler(this.OnRtn_CalculateType_Calculate);
            this.BtnOutFilePath.Click += new EventHandler(OnBtnOutFilePath);
            this.BtnTempletPath.Click += new EventHandler(this.OnBtnTempletPath);
            this.BtnClearTempletPath.Click += new EventHandler(this.OnBtnClearTempletPath);
            
            // Each Add and Delete button passes its part number, 1 to 4, to the shared
            // AddItemToLvw and DeleteItemFromLvw.
            this.BtnAdd_1.Click += new EventHandler(this.OnBtnAdd_1);
            this.BtnAdd_2.Click += new EventHandler(this.OnBtnAdd_2);
            this.BtnAdd_3.Click += new EventHandler(this.OnBtnAdd_3);
            this.BtnAdd_4.Click += new EventHandler(this.OnBtnAdd_4);

            this.BtnDelete_1.Click += new EventHandler(this.OnBtnDelete_1);
            this.BtnDelete_2.Click += new EventHandler(this.OnBtnDelete_2);
            this.BtnDelete_3.Click += new EventHandler(this.OnBtnDelete_3);
            this.BtnDelete_4.Click += new EventHandler(this.OnBtnDelete_4);

            this.BtnAlgorithmEdit.Click += new EventHandler(this.OnBtnAlgorithmEdit);
            this.BtnClearAllLvw.Click += new EventHandler(this.OnBtnClearAllLvw);

            this.BtnOK.Click += new EventHandler(this.OnBtnOK);
            this.BtnCancel.Click += new EventHandler(this.OnBtnCancel);

            // ItemSelectionChanged fires for deselection as well as for selection; the handlers
            // record e.ItemIndex only when it differs from the stored row.
            this.Lvw_Tools_All.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.OnItemSelectionChanged_Lvw_Tools_All);
            this.Lvw_Tools_1.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.OnItemSelectionChanged_Lvw_Tools_1);
            this.Lvw_Tools_2.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.OnItemSelectionChanged_Lvw_Tools_2);
            this.Lvw_Tools_3.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.OnItemSelectionChanged_Lvw_Tools_3);
            this.Lvw_Tools_4.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.OnItemSelectionChanged_Lvw_Tools_4);

            // The four combos map to part indexes 0 to 3 when they call SetSelectedAlgorithmItem.
            this.CbBAlgorithm_1.SelectedIndexChanged += new EventHandler(this.OnSelectedIndexChanged_CbBAlgorithm_1);
            this.CbBAlgorithm_2.SelectedIndexChanged += new EventHandler(this.OnSelectedIndexChanged_CbBAlgorithm_2);
            this.CbBAlgorithm_3.SelectedIndexChanged += new EventHandler(this.OnSelectedIndexChanged_CbBAlgorithm_3);
            this.CbBAlgorithm_4.SelectedIndexChanged += new EventHandler(this.OnSelectedIndexChanged_CbBAlgorithm_4);

            // Only part 1's content box has the key handler, so the edit-button shortcut works
            // only while that box has focus.
            this.TxtAlgorithmContent_1.KeyDown += new KeyEventHandler(OnTxtAlgorithmContent_1KeyDown);
        }
        
        private void DoInitThreadObject()
        {
            this.m_List_Galralix_ToolsItem_All = new List<Galralix_ToolsItem>();
            this.m_List_Galralix_ToolsItem_Enabled = new List<Galralix_ToolsItem>();

            this.m_List_Galralix_ToolsItem_1 = new List<Galralix_ToolsItem>();
            this.m_List_Galralix_ToolsItem_2 = new List<Galralix_ToolsItem>();
            this.m_List_Galralix_ToolsItem_3 = new List<Galralix_ToolsItem>();
            this.m_List_Galralix_ToolsItem_4 = new List<Galralix_ToolsItem>();

            // -1 marks no selected row; AddItemToLvw and DeleteItemFromLvw do nothing while their
            // index is -1.
            this.m_Index_Tools_All = -1;
            this.m_Index_Lvw_Tools_1 = -1;
            this.m_Index_Lvw_Tools_2 = -1;
            this.m_Index_Lvw_Tools_3 = -1;
            this.m_Index_Lvw_Tools_4 = -1;

            this.m_List_ProductModel = new List<String>();
            this.m_List_OrderID = new List<String>();

            this.m_List_TextBox_ProductModel = new List<TextBox>();
            this.m_List_TextBox_OrderID = new List<TextBox>();

            // Position i in these text box lists is part i+1, the same numbering that
            // GetList_Galralix_ToolsItem(i + 1) and m_List_Index_AlgorithmItem[i] use.
            this.m_List_TextBox_ProductModel.Add(this.TxtProductModel_1);
            this.m_List_TextBox_ProductModel.Add(this.TxtProductModel_2);
            this.m_List_TextBox_ProductModel.Add(this.TxtProductModel_3);
            this.m_List_TextBox_ProductModel.Add(this.TxtProductModel_4);

            this.m_List_TextBox_OrderID.Add(this.TxtOrderID_1);
            this.m_List_TextBox_OrderID.Add(this.TxtOrderID_2);
            this.m_List_TextBox_OrderID.Add(this.TxtOrderID_3);
            this.m_List_TextBox_OrderID.Add(this.TxtOrderID_4);

            this.m_List_ComboBox_AlgorithmItem = new List<ComboBox>();

            // These widths replace the 200 set in InitializeComponent, because this code runs
            // afterwards.
            this.CbBAlgorithm_1.DropDownWidth = 300;
            this.CbBAlgorithm_2.DropDownWidth = 300;
            this.CbBAlgorithm_3.DropDownWidth = 300;
            this.CbBAlgorithm_4.DropDownWidth = 300;

            this.m_List_ComboBox_AlgorithmItem.Add(this.CbBAlgorithm_1);
            this.m_List_ComboBox_AlgorithmItem.Add(this.CbBAlgorithm_2);
            this.m_List_ComboBox_AlgorithmItem.Add(this.CbBAlgorithm_3);
            this.m_List_ComboBox_AlgorithmItem.Add(this.CbBAlgorithm_4);

            this.m_List_Galralix_AlgorithmItem = new List<Galralix_AlgorithmItem>();
            this.m_List_Index_AlgorithmItem = new List<int>();
            // This connection has no connection string and is never opened here, so
            // UpdateServer_AlgorithmData returns false until SetAlgorithmItemParam replaces it.
            this.m_Galralix_SqlConnection = new SqlConnection();
            this.m_ExportType = 0;
            // Mode 0 matches the template radio button, which InitializeComponent checks by
            // default. m_Visible_BtnAlgorithmEdit is assigned after this call, which makes no
            // difference because mode 0 hides the edit button regardless.
            this.SetDisplayUI(0);
            this.m_Visible_BtnAlgorithmEdit = false;
        }
        #endregion

        #region 控件事件响应
        /// <summary>
        /// Runs when the dialog is first shown, after SetSetting has filled the views. Selecting
        /// row 0 of each non-empty view raises its selection handler, so the selected-row fields
        /// and the product list are set before the user clicks; empty views keep -1.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            this.Lvw_Tools_All.Focus();

            if (this.Lvw_Tools_All.Items.Count > 0)
            {
                this.Lvw_Tools_All.Items[0].Selected = true;
            }

            if (this.Lvw_Tools_1.Items.Count > 0)
            {
                this.Lvw_Tools_1.Items[0].Selected = true;
            }

            if (this.Lvw_Tools_2.Items.Count > 0)
            {
                this.Lvw_Tools_2.Items[0].Selected = true;
            }

            if (this.Lvw_Tools_3.Items.Count > 0)
            {
                this.Lvw_Tools_3.Items[0].Selected = true;
            }

            if (this.Lvw_Tools_4.Items.Count > 0)
            {
                this.Lvw_Tools_4.Items[0].Selected = true;
            }
        }
        /// <summary>
        /// Every combo box gets the names in list order, so a combo index equals the index into
        /// m_List_Galralix_AlgorithmItem. Items.Clear drops any selection, so selected indexes must
        /// be applied afterwards.
        /// </summary>
        private void LoadComboBoxItem()
        {
            this.CbBAlgorithm_1.Items.Clear();
            this.CbBAlgorithm_2.Items.Clear();
            this.CbBAlgorithm_3.Items.Clear();
            this.CbBAlgorithm_4.Items.Clear();

            // An empty algorithm list leaves all four combos empty, and LoadComboBoxSelectedIndex
            // then selects nothing.
            for (int i = 0; i < this.m_List_Galralix_AlgorithmItem.Count; i++)
            {
                this.CbBAlgorithm_1.Items.Add(this.m_List_Galralix_AlgorithmItem[i].m_AlgorithmName);
                this.CbBAlgorithm_2.Items.Add(this.m_List_Galralix_AlgorithmItem[i].m_AlgorithmName);
                this.CbBAlgorithm_3.Items.Add(this.m_List_Galralix_AlgorithmItem[i].m_AlgorithmName);
                this.CbBAlgorithm_4.Items.Add(this.m_List_Galralix_AlgorithmItem[i].m_AlgorithmName);
            }
        }
        /// <summary>
        /// 按各分单记录的算法索引选中下拉项，索引不在下拉框范围内时不选
        /// </summary>
        private void LoadComboBoxSelectedIndex()
        {
            // Example with five algorithms and indexes [2, -1, 7]: combo 1 selects item 2, combo 2
            // is skipped for -1, combo 3 is skipped because 7 is past its five items, and combo 4
            // is not visited because the list has three entries.
            for (int i = 0; i < this.m_List_ComboBox_AlgorithmItem.Count && i < this.m_List_Index_AlgorithmItem.Count; i++)
            {
                int Index = this.m_List_Index_AlgorithmItem[i];
                if (Index >= 0 && Index < this.m_List_ComboBox_AlgorithmItem[i].Items.Count)
                {
                    this.m_List_ComboBox_AlgorithmItem[i].SelectedIndex = Index;
                }
            }
        }
        private void ResetControl_All()
        {
            this.Lvw_Tools_All.Items.Clear();
            this.Lvw_ProductID.Items.Clear();

            this.TxtProductModel_1.Text = "";
            this.TxtOrderID_1.Text = "";
            this.TxtAlgorithmContent_1.Text = "";
            this.CbBAlgorithm_1.Items.Clear();
            this.Lvw_Tools_1.Items.Clear();

            this.TxtProductModel_2.Text = "";
            this.TxtOrderID_2.Text = "";
            this.TxtAlgorithmContent_2.Text = "";
            this.CbBAlgorithm_2.Items.Clear();
            this.Lvw_Tools_2.Items.Clear();

            this.TxtProductModel_3.Text = "";
            this.TxtOrderID_3.Text = "";
            this.TxtAlgorithmContent_3.Text = "";
            this.CbBAlgorithm_3.Items.Clear();
            this.Lvw_Tools_3.Items.Clear();

            this.TxtProductModel_4.Text = "";
            this.TxtOrderID_4.Text = "";
            this.TxtAlgorithmContent_4.Text = "";
            this.CbBAlgorithm_4.Items.Clear();
            this.Lvw_Tools_4.Items.Clear();
        }
        /// <summary>
        /// Parses the tool configuration lines, fills the all-tools view with enabled tools only,
        /// and rebuilds the four sub-orders from the previous assignment. The lists set by
        /// SetList_Galralix_ToolsItem are read as that previous assignment, so they must be set
        /// before this runs.
        /// </summary>
        private void LoadControl_All(List<string> ListReadDataStr)
        {
            int i,j;
            string StrTemp;

            for (i = 0; i < ListReadDataStr.Count; i++)
            {
                StrTemp = ListReadDataStr[i];
                // Only lines starting with NO. become tools. The match is case-sensitive and made
                // on the untrimmed line, so a leading space drops the line. The checks before it
                // skip blank, header and END lines.
                if (StrTemp.Trim().Equals(""))
                {
                    continue;
                }
                if (StrTemp.Trim().Equals("TOOL_CFG"))
                {
                    continue;
                }
                if (StrTemp.Trim().Equals("END"))
                {
                    continue;
                }
                if (!StrTemp.StartsWith("NO."))
                {
                    continue;
                }
                Galralix_ToolsItem ToolsItemTemp = new Galralix_ToolsItem();
                ToolsItemTemp.LoadData(StrTemp);
                // Items are appended to what the lists already hold; nothing here clears
                // m_List_Galralix_ToolsItem_All, m_List_Galralix_ToolsItem_Enabled or Lvw_Tools_All.
                this.m_List_Galralix_ToolsItem_All.Add(ToolsItemTemp);
            }

            // Row i of Lvw_Tools_All and element i of m_List_Galralix_ToolsItem_Enabled are added
            // together and in the same order. AddItemToLvw(int) and the selection handler index
            // the enabled list with a row index and depend on this.
            for (i = 0; i < this.m_List_Galralix_ToolsItem_All.Count; i++)
            {
                // Any nonzero flag counts as enabled; only 0 is left out.
                if (this.m_List_Galralix_ToolsItem_All[i].m_Product_Enabled == 0)
                {
                    continue;
                }
                // The number comes from the current row count, so rows stay numbered 1, 2, 3 with
                // no gaps. For example, tools A enabled, B disabled and C enabled give rows 1 A
                // and 2 C. The second column, 工装 followed by the ID, is the text GetItemIndexInLvw
                // later matches on.
                ListViewItem lvi = new ListViewItem(string.Format("{0}", (this.Lvw_Tools_All.Items.Count + 1)));
                lvi.SubItems.Add(string.Format("工装{0}", this.m_List_Galralix_ToolsItem_All[i].m_Tools_ID));

                this.Lvw_Tools_All.Items.Add(lvi);

                this.m_List_Galralix_ToolsItem_Enabled.Add(this.m_List_Galralix_ToolsItem_All[i]);
            }

            List<Galralix_ToolsItem> List_ToolsItem_1 = new List<Galralix_ToolsItem>();
            List<Galralix_ToolsItem> List_ToolsItem_2 = new List<Galralix_ToolsItem>();
            List<Galralix_ToolsItem> List_ToolsItem_3 = new List<Galralix_ToolsItem>();
            List<Galralix_ToolsItem> List_ToolsItem_4 = new List<Galralix_ToolsItem>();

            // 只保留已启用且原已分配到各分单的工装
            for (i = 0; i < this.m_List_Galralix_ToolsItem_Enabled.Count; i++)
            {
                // The part lists are searched in order 1 to 4 and the first hit wins, so a tool
                // listed in both sub-order 1 and sub-order 3 ends up only in 1. Each new list
                // follows the order of the configuration file, not the order of the previous
                // assignment.
                bool IsFound = false;

                // Matching is by m_Tools_ID, and the newly parsed enabled item, not the old
                // object, goes into the new list.
                for (j = 0; j < this.m_List_Galralix_ToolsItem_1.Count; j++)
                {
                    if (this.m_List_Galralix_ToolsItem_Enabled[i].m_Tools_ID == this.m_List_Galralix_ToolsItem_1[j].m_Tools_ID)
                    {
                        List_ToolsItem_1.Add(this.m_List_Galralix_ToolsItem_Enabled[i]);
                        IsFound = true;
                        break;
                    }
                }
                if (IsFound)
                {
                    continue;
                }

                for (j = 0; j < this.m_List_Galralix_ToolsItem_2.Count; j++)
                {
                    if (this.m_List_Galralix_ToolsItem_Enabled[i].m_Tools_ID == this.m_List_Galralix_ToolsItem_2[j].m_Tools_ID)
                    {
                        List_ToolsItem_2.Add(this.m_List_Galralix_ToolsItem_Enabled[i]);
                        IsFound = true;
                        break;
                    }
                }
                if (IsFound)
                {
                    continue;
                }

                for (j = 0; j < this.m_List_Galralix_ToolsItem_3.Count; j++)
                {
                    if (this.m_List_Galralix_ToolsItem_Enabled[i].m_Tools_ID == this.m_List_Galralix_ToolsItem_3[j].m_Tools_ID)
                    {
                        List_ToolsItem_3.Add(this.m_List_Galralix_ToolsItem_Enabled[i]);
                        IsFound = true;
                        break;
                    }
                }
                if (IsFound)
                {
                    continue;
                }

                for (j = 0; j < this.m_List_Galralix_ToolsItem_4.Count; j++)
                {
                    if (this.m_List_Galralix_ToolsItem_Enabled[i].m_Tools_ID == this.m_List_Galralix_ToolsItem_4[j].m_Tools_ID)
                    {
                        List_ToolsItem_4.Add(this.m_List_Galralix_ToolsItem_Enabled[i]);
                        break;
                    }
                }
            }

            // Fresh lists replace the fields, so lists the caller passed to
            // SetList_Galralix_ToolsItem are left untouched and later edits go to these new ones.
            this.m_List_Galralix_ToolsItem_1 = List_ToolsItem_1;
            this.m_List_Galralix_ToolsItem_2 = List_ToolsItem_2;
            this.m_List_Galralix_ToolsItem_3 = List_ToolsItem_3;
            this.m_List_Galralix_ToolsItem_4 = List_ToolsItem_4;

            // The part views are rebuilt from the new lists in list order, so row j matches
            // element j again. The selected-row fields are left as they were.
            this.Lvw_Tools_1.Items.Clear();
            this.Lvw_Tools_2.Items.Clear();
            this.Lvw_Tools_3.Items.Clear();
            this.Lvw_Tools_4.Items.Clear();

            for (j = 0; j < this.m_List_Galralix_ToolsItem_1.Count; j++) 
            {
                ListViewItem lvi = new ListViewItem(string.Format("{0}", (this.Lvw_Tools_1.Items.Count + 1)));
                lvi.SubItems.Add(string.Format("工装{0}", this.m_List_Galralix_ToolsItem_1[j].m_Tools_ID));

                this.Lvw_Tools_1.Items.Add(lvi);
            }

            for (j = 0; j < this.m_List_Galralix_ToolsItem_2.Count; j++) 
            {
                ListViewItem lvi = new ListViewItem(string.Format("{0}", (this.Lvw_Tools_2.Items.Count + 1)));
                lvi.SubItems.Add(string.Format("工装{0}", this.m_List_Galralix_ToolsItem_2[j].m_Tools_ID));

                this.Lvw_Tools_2.Items.Add(lvi);
            }

            for (j = 0; j < this.m_List_Galralix_ToolsItem_3.Count; j++) 
            {
                ListViewItem lvi = new ListViewItem(string.Format("{0}", (this.Lvw_Tools_3.Items.Count + 1)));
                lvi.SubItems.Add(string.Format("工装{0}", this.m_List_Galralix_ToolsItem_3[j].m_Tools_ID));

                this.Lvw_Tools_3.Items.Add(lvi);
            }

            for (j = 0; j < this.m_List_Galralix_ToolsItem_4.Count; j++) 
            {
                ListViewItem lvi = new ListViewItem(string.Format("{0}", (this.Lvw_Tools_4.Items.Count + 1)));
                lvi.SubItems.Add(string.Format("工装{0}", this.m_List_Galralix_ToolsItem_4[j].m_Tools_ID));

                this.Lvw_Tools_4.Items.Add(lvi);
            }
        }

        /// <summary>
        /// Acts only on a real mode change; clicking the already-checked button leaves the layout
        /// alone.
        /// </summary>
        private void OnRtn_CalculateType_Templet(object sender, EventArgs e)
        {
            if (this.m_ExportType != 0)
            {
                this.m_ExportType = 0;
                this.SetDisplayUI(0);
            }
        }
        private void OnRtn_CalculateType_Calculate(object sender, EventArgs e)
        {
            if (this.m_ExportType != 1)
            {
                this.m_ExportType = 1;
                this.SetDisplayUI(1);
            }
        }
        private void SetDisplayUI(int ExportType)
        {
            this.TLP_Templet.Visible = false;
            this.TLP_Content.Visible = false;
            if (ExportType == 0)
            {
                this.TLP_Templet.Visible = (true);
                this.TLP_Content.Visible = (false);

                this.BtnAlgorithmEdit.Visible = false;
            }
            else
            {
                this.TLP_Templet.Visible = (false);
                this.TLP_Content.Visible = (true);

                // In calculate mode the edit button appears only if the Ctrl+Alt+Shift+R toggle
                // has turned the flag on; template mode always hides it.
                this.BtnAlgorithmEdit.Visible = this.m_Visible_BtnAlgorithmEdit;
            }
            //强制触发布局计算而刷新ColumnStyles以适应控件具体显示情况
            TableLayoutColumnStyleCollection ColumnStylesCollection = this.TLP_TypeControl.ColumnStyles;
            // The two 50% columns from the designer are replaced by a single 100% column. The
            // visible panel goes into that column and the hidden one into column 1.
            ColumnStylesCollection.Clear();
            ColumnStylesCollection.Add(new ColumnStyle(SizeType.Percent, 100));
            // Each call clears the styles and adds one, so the count returns to 1 however often
            // the mode switches.
            this.TLP_TypeControl.ColumnCount = ColumnStylesCollection.Count;
            this.TLP_TypeControl.SetColumn(this.TLP_Templet, ExportType == 0 ? 0 : 1);
            this.TLP_TypeControl.SetColumn(this.TLP_Content, ExportType == 0 ? 1 : 0);
        }
        private void OnBtnOutFilePath(object sender, EventArgs e)
        {
            // Cancel leaves the path unchanged. The chosen folder is stored as returned and
            // trimmed only when read.
            using (FolderBrowserDialog m_FolderBrowserDialog = new FolderBrowserDialog())
            {
                if (m_FolderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    this.TxtOutFilePath.Text = m_FolderBrowserDialog.SelectedPath;
                }
            }
        }
        private void OnBtnTempletPath(object sender, EventArgs e)
        {
            using (OpenFileDialog m_OpenFileDialog = new OpenFileDialog())
            {
                // Only .xls and .xlsx files are offered.
                m_OpenFileDialog.Filter = "Excel文件(*.xls;*.xlsx)|*.xls;*.xlsx";
                if (m_OpenFileDialog.ShowDialog() == DialogResult.OK)
                {
                    this.TxtTempletPath.Text = m_OpenFileDialog.FileName;
                }
            }
        }
        private void OnBtnClearTempletPath(object sender, EventArgs e)
        {
            this.TxtTempletPath.Text = "";
        }
        /// <summary>
        /// The eight button wrappers only pass their part number on.
        /// </summary>
        private void OnBtnAdd_1(object sender, EventArgs e)
        {
            AddItemToLvw(1);
        }
        private void OnBtnAdd_2(object sender, EventArgs e)
        {
            AddItemToLvw(2);
        }
        private void OnBtnAdd_3(object sender, EventArgs e)
        {
            AddItemToLvw(3);
        }
        private void OnBtnAdd_4(object sender, EventArgs e)
        {
            AddItemToLvw(4);
        }
        private void OnBtnDelete_1(object sender, EventArgs e)
        {
            DeleteItemFromLvw(1);
        }
        private void OnBtnDelete_2(object sender, EventArgs e)
        {
            DeleteItemFromLvw(2);
        }
        private void OnBtnDelete_3(object sender, EventArgs e)
        {
            DeleteItemFromLvw(3);
        }
        private void OnBtnDelete_4(object sender, EventArgs e)
        {
            DeleteItemFromLvw(4);
        }
        /// <summary>
        /// The row and the list element are appended together, which keeps row i of the view
        /// aligned with element i of the list; DeleteItemFromLvw removes both at the same index.
        /// </summary>
        private void AddItemToLvw(ListView Lvw, Galralix_ToolsItem ItemParam, List<Galralix_ToolsItem> List_ToolsItem)
        {
            ListViewItem lvi = new ListViewItem(string.Format("{0}", (Lvw.Items.Count + 1)));
            lvi.SubItems.Add(string.Format("工装{0}", ItemParam.m_Tools_ID));

            Lvw.Items.Add(lvi);
            List_ToolsItem.Add(ItemParam);
        }
        /// <summary>
        /// Moves the tool selected in the all-tools view into one part. The index is a row of
        /// Lvw_Tools_All and is used directly on m_List_Galralix_ToolsItem_Enabled, which is
        /// row-aligned with it.
        /// </summary>
        private void AddItemToLvw(int ControlIndex)
        {
            int Index;
            Galralix_ToolsItem ItemParam;
            Index = this.m_Index_Tools_All;
            // -1 means no all-tools row has been selected yet.
            if (Index < 0)
            {
                return;
            }

            switch (ControlIndex)
            {
                case 1:
                    ItemParam = this.m_List_Galralix_ToolsItem_Enabled[Index];
                    // A tool already in the target part is left alone: nothing moves and no
                    // selection changes.
                    if (this.GetItemIndexInLvw(this.Lvw_Tools_1, ItemParam) >= 0)
                    {
                        return;
                    }
                    AddItemToLvw(this.Lvw_Tools_1, ItemParam, this.m_List_Galralix_ToolsItem_1);

                    // Passing Count - 2 selects the newly added last row. A part that had 3 rows
                    // now has 4, and SetNextSelectedItem turns 2 into 3.
                    SetNextSelectedItem(this.Lvw_Tools_1, (this.Lvw_Tools_1.Items.Count - 2));

                    // Advances the all-tools selection by one, so repeated Add clicks assign
                    // consecutive tools; on the last row nothing moves. ItemParam was read before
                    // this, so the removals below still use the added tool.
                    SetNextSelectedItem(this.Lvw_Tools_All, this.m_Index_Tools_All);

                    // Removing the tool from the other three parts leaves the added tool in
                    // exactly one part. GetItemIndexInLvw returns -1 where the tool is absent, and
                    // DeleteItemFromLvw ignores -1.
                    DeleteItemFromLvw(this.Lvw_Tools_2, GetItemIndexInLvw(this.Lvw_Tools_2, ItemParam), this.m_List_Galralix_ToolsItem_2);
                    DeleteItemFromLvw(this.Lvw_Tools_3, GetItemIndexInLvw(this.Lvw_Tools_3, ItemParam), this.m_List_Galralix_ToolsItem_3);
                    DeleteItemFromLvw(this.Lvw_Tools_4, GetItemIndexInLvw(this.Lvw_Tools_4, ItemParam), this.m_List_Galralix_ToolsItem_4);
                    break;
                case 2:
                    ItemParam = this.m_List_Galralix_ToolsItem_Enabled[Index];
                    if (this.GetItemIndexInLvw(this.Lvw_Tools_2, ItemParam) >= 0)
                    {
                        return;
                    }
                    AddItemToLvw(this.Lvw_Tools_2, ItemParam, this.m_List_Galralix_ToolsItem_2);

                    SetNextSelectedItem(this.Lvw_Tools_2, (this.Lvw_Tools_2.Items.Count - 2));

                    SetNextSelectedItem(this.Lvw_Tools_All, this.m_Index_Tools_All);

                    DeleteItemFromLvw(this.Lvw_Tools_1, GetItemIndexInLvw(this.Lvw_Tools_1, ItemParam), this.m_List_Galralix_ToolsItem_1);
                    DeleteItemFromLvw(this.Lvw_Tools_3, GetItemIndexInLvw(this.Lvw_Tools_3, ItemParam), this.m_List_Galralix_ToolsItem_3);
                    DeleteItemFromLvw(this.Lvw_Tools_4, GetItemIndexInLvw(this.Lvw_Tools_4, ItemParam), this.m_List_Galralix_ToolsItem_4);
                    break;
                case 3:
                    ItemParam = this.m_List_Galralix_ToolsItem_Enabled[Index];
                    if (this.GetItemIndexInLvw(this.Lvw_Tools_3, ItemParam) >= 0)
                    {
                        return;
                    }
                    AddItemToLvw(this.Lvw_Tools_3, ItemParam, this.m_List_Galralix_ToolsItem_3);

                    SetNextSelectedItem(this.Lvw_Tools_3, (this.Lvw_Tools_3.Items.Count - 2));

                    SetNextSelectedItem(this.Lvw_Tools_All, this.m_Index_Tools_All);

                    DeleteItemFromLvw(this.Lvw_Tools_2, GetItemIndexInLvw(this.Lvw_Tools_2, ItemParam), this.m_List_Galralix_ToolsItem_2);
                    DeleteItemFromLvw(this.Lvw_Tools_1, GetItemIndexInLvw(this.Lvw_Tools_1, ItemParam), this.m_List_Galralix_ToolsItem_1);
                    DeleteItemFromLvw(this.Lvw_Tools_4, GetItemIndexInLvw(this.Lvw_Tools_4, ItemParam), this.m_List_Galralix_ToolsItem_4);
                    break;
                case 4:
                    ItemParam = this.m_List_Galralix_ToolsItem_Enabled[Index];
                    if (this.GetItemIndexInLvw(this.Lvw_Tools_4, ItemParam) >= 0)
                    {
                        return;
                    }
                    AddItemToLvw(this.Lvw_Tools_4, ItemParam, this.m_List_Galralix_ToolsItem_4);

                    SetNextSelectedItem(this.Lvw_Tools_4, (this.Lvw_Tools_4.Items.Count - 2));

                    SetNextSelectedItem(this.Lvw_Tools_All, this.m_Index_Tools_All);

                    DeleteItemFromLvw(this.Lvw_Tools_2, GetItemIndexInLvw(this.Lvw_Tools_2, ItemParam), this.m_List_Galralix_ToolsItem_2);
                    DeleteItemFromLvw(this.Lvw_Tools_3, GetItemIndexInLvw(this.Lvw_Tools_3, ItemParam), this.m_List_Galralix_ToolsItem_3);
                    DeleteItemFromLvw(this.Lvw_Tools_1, GetItemIndexInLvw(this.Lvw_Tools_1, ItemParam), this.m_List_Galralix_ToolsItem_1);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Deletes the last recorded row of the part. The handlers do not clear the field on
        /// deselection, so this can be a row the user has since deselected.
        /// </summary>
        private void DeleteItemFromLvw(int ControlIndex)
        {
            int Index;
            switch (ControlIndex)
            {
                case 1:
                    Index = this.m_Index_Lvw_Tools_1;
                    if (Index >= 0)
                    {
                        DeleteItemFromLvw(this.Lvw_Tools_1, Index, this.m_List_Galralix_ToolsItem_1);
                    }
                    break;
                case 2:
                    Index = this.m_Index_Lvw_Tools_2;
                    if (Index >= 0)
                    {
                        DeleteItemFromLvw(this.Lvw_Tools_2, Index, this.m_List_Galralix_ToolsItem_2);
                    }
                    break;
                case 3:
                    Index = this.m_Index_Lvw_Tools_3;
                    if (Index >= 0)
                    {
                        DeleteItemFromLvw(this.Lvw_Tools_3, Index, this.m_List_Galralix_ToolsItem_3);
                    }
                    break;
                case 4:
                    Index = this.m_Index_Lvw_Tools_4;
                    if (Index >= 0)
                    {
                        DeleteItemFromLvw(this.Lvw_Tools_4, Index, this.m_List_Galralix_ToolsItem_4);
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 删除第Index行及列表中对应的工装，重排序号并选中前一行；Index小于0时不处理
        /// </summary>
        private void DeleteItemFromLvw(ListView Lvw, int Index, List<Galralix_ToolsItem> List_ToolsItem)
        {
            if (Index < 0)
            {
                return;
            }
            // The row and the list element are removed at the same index, so the alignment set up
            // by AddItemToLvw holds.
            Lvw.Items.RemoveAt(Index);
            List_ToolsItem.RemoveAt(Index);
            for (int i = 0; i < Lvw.Items.Count; i++)
            {
                // Renumbering closes the gap: deleting the middle of rows 1, 2, 3 leaves rows
                // numbered 1, 2.
                Lvw.Items[i].SubItems[0].Text = string.Format("{0}", (i + 1));
            }
            // Selects the row before the deleted one, or the new first row when row 0 was deleted.
            SetPreviousSelectedItem(Lvw, Index);
        }
        /// <summary>
        /// Matches on the displayed 工装 text of the tool ID, not on object identity, and returns the
        /// first match or -1; two tool items with the same ID count as one.
        /// </summary>
        private int GetItemIndexInLvw(ListView Lvw, Galralix_ToolsItem ItemParam)
        {
            int i;
            int IndexInLvw = -1;

            for (i = 0; i < Lvw.Items.Count; i++)
            {
                if (Lvw.Items[i].SubItems[1].Text == string.Format("工装{0}", ItemParam.m_Tools_ID))
                {
                    IndexInLvw = i;
                    break;
                }
            }

            return IndexInLvw;
        }
        private void SetPreviousSelectedItem(ListView Lvw, int ItemIndex)
        {
            // Example: deleting row 2 selects row 1, and the handler records 1.
            ItemIndex--;
            if (ItemIndex < 0)
            {
                ItemIndex = 0;
                // For row 0 the field is set to -1 first, so selecting the new row 0 counts as a
                // change and the handler records 0 again and repaints. If the view is now empty,
                // no row is selected and the field stays -1.
                if (Lvw == this.Lvw_Tools_1)
                {
                    this.m_Index_Lvw_Tools_1 = -1;
                }
                else if (Lvw == this.Lvw_Tools_2)
                {
                    this.m_Index_Lvw_Tools_2 = -1;
                }
                else if (Lvw == this.Lvw_Tools_3)
                {
                    this.m_Index_Lvw_Tools_3 = -1;
                }
                else if (Lvw == this.Lvw_Tools_4)
                {
                    this.m_Index_Lvw_Tools_4 = -1;
                }
            }
            // Guards against an empty view.
            if (ItemIndex < Lvw.Items.Count)
            {
                Lvw.Items[ItemIndex].Selected = true;
            }
        }
        private void SetNextSelectedItem(ListView Lvw, int ItemIndex)
        {
            // Moves one row down with no wraparound; at the last row nothing changes.
            ItemIndex++;
            if (ItemIndex < Lvw.Items.Count)
            {
                Lvw.Items[ItemIndex].Selected = true;
            }
        }
        /// <summary>
        /// The edit button is visible only after the shortcut toggle in calculate mode. Cancel, or
        /// a result with no modification, changes nothing.
        /// </summary>
        private void OnBtnAlgorithmEdit(object sender, EventArgs e)
        {
            using (AlgorithmEditDlg m_AlgorithmEditDlg = new AlgorithmEditDlg())
            {
                m_AlgorithmEditDlg.SetSetting(this.m_List_Galralix_AlgorithmItem);
                if (m_AlgorithmEditDlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                if (!m_AlgorithmEditDlg.HasModify())
                {
                    return;
                }
                // The new list replaces the field, and the recorded indexes are reapplied as
                // positions. If a part had index 4 and the edited list has three entries, its
                // combo stays empty, its index stays 4 and its content box keeps the old text.
                this.m_List_Galralix_AlgorithmItem = m_AlgorithmEditDlg.GetList_Galralix_AlgorithmItem();

                this.LoadComboBoxItem();
                this.LoadComboBoxSelectedIndex();
                // The database table is overwritten with the edited list; a false result is not
                // reported.
                UpdateServer_AlgorithmData(this.m_List_Galralix_AlgorithmItem);
            }
        }

        /// <summary>
        /// Lists are cleared in place, so any list previously returned by GetList_Galralix_ToolsItem
        /// is emptied too. Indices go back to -1, so the delete buttons do nothing until a row is
        /// selected again.
        /// </summary>
        private void OnBtnClearAllLvw(object sender, EventArgs e)
        {
            // Lvw_Tools_All, its selected row and the part text boxes are left as they are, so
            // tools can be assigned again straight away.
            this.Lvw_Tools_1.Items.Clear();
            this.Lvw_Tools_2.Items.Clear();
            this.Lvw_Tools_3.Items.Clear();
            this.Lvw_Tools_4.Items.Clear();

            this.m_List_Galralix_ToolsItem_1.Clear();
            this.m_List_Galralix_ToolsItem_2.Clear();
            this.m_List_Galralix_ToolsItem_3.Clear();
            this.m_List_Galralix_ToolsItem_4.Clear();

            this.m_Index_Lvw_Tools_1 = -1;
            this.m_Index_Lvw_Tools_2 = -1;
            this.m_Index_Lvw_Tools_3 = -1;
            this.m_Index_Lvw_Tools_4 = -1;
        }
        /// <summary>
        /// 检查通过后保存各分单的型号和定单号（算法索引在选择时已记入副本），否则停留并提示错误
        /// </summary>
        private void OnBtnOK(object sender, EventArgs e)
        {
            // Validation runs first and stops at the first empty field, so at most one error is
            // shown.
            if (!this.IsValidData_Control())
            {
                return;
            }
            // 有工装的分单之间定单号不能重复
            List<string> List_OrderID = new List<string>();
            // Parts without tools are left out of the duplicate check, so two empty parts with the
            // same or blank order IDs do not clash. Example: IDs A, B, A and blank, with tools
            // only in parts 1 and 3, give a match at 0 and 2, and part 3's box shows 与分单1重复.
            List<bool> List_IsInclude = new List<bool>();
            for (int i = 0; i < this.m_List_TextBox_OrderID.Count; i++)
            {
                // Values are trimmed here and compared with ==, so the comparison is
                // case-sensitive and A and a count as different.
                List_OrderID.Add(this.m_List_TextBox_OrderID[i].Text.Trim());
                List_IsInclude.Add(this.GetList_Galralix_ToolsItem(i + 1).Count > 0);
            }
            int DataIndex1 = -1, DataIndex2 = -1;
            if (this.IsHasSameData_InList(List_OrderID, List_IsInclude, ref DataIndex1, ref DataIndex2))
            {
                this.SetErrorDisplay(this.m_List_TextBox_OrderID[DataIndex2], "定单号" + "：" + string.Format("与分单{0}重复！", DataIndex1 + 1));
                return;
            }
            List<string> List_ProductModel = new List<string>();
            for (int i = 0; i < this.m_List_TextBox_ProductModel.Count; i++)
            {
                List_ProductModel.Add(this.m_List_TextBox_ProductModel[i].Text.Trim());
            }
            // Both stored lists hold exactly four entries, including parts that have no tools, and
            // they are replaced only after every check has passed.
            this.m_List_ProductModel = List_ProductModel;
            this.m_List_OrderID = List_OrderID;
            // Setting DialogResult closes the modal form. BtnOK has no DialogResult of its own, so
            // Enter through AcceptButton also closes the dialog only when these checks pass.
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// BtnCancel also carries DialogResult Cancel and is the form's CancelButton, so Esc closes
        /// the dialog the same way. Neither path undoes changes to the tool lists or to the
        /// algorithm indexes.
        /// </summary>
        private void OnBtnCancel(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Scans pairs i &lt; j in order and reports the first pair found, so the lower part number
        /// goes into DataIndex1. The ref values are left as they were when nothing matches. Both
        /// lists must have the same length.
        /// </summary>
        private bool IsHasSameData_InList(List<string> List_Data, List<bool> List_IsInclude, ref int DataIndex1, ref int DataIndex2)
        {
            int i, j;

            for (i = 0; i < List_Data.Count - 1; i++)
            {
                if (!List_IsInclude[i])
                {
                    continue;
                }
                for (j = i + 1; j < List_Data.Count; j++)
                {
                    if (!List_IsInclude[j])
                    {
                        continue;
                    }
                    if (List_Data[i] == List_Data[j])
                    {
                        DataIndex1 = i;
                        DataIndex2 = j;
                        return true;
                    }
                }
            }
            return false;
        }
        private bool IsValidData_Control()
        {
            // Clearing first removes an error icon left from an earlier failed attempt.
            errorProvider1.Clear();

            // Parts are checked 1 to 4, model before order ID; a part with no tools may leave both
            // fields blank.
            if (this.m_List_Galralix_ToolsItem_1.Count > 0)
            {
                if (this.m_List_TextBox_ProductModel[0].Text.Trim() == "")
                {
                    this.SetErrorDisplay(this.m_List_TextBox_ProductModel[0], "产品型号" + "：" + "数据不能为空！");
                    return false;
                }
                if (this.m_List_TextBox_OrderID[0].Text.Trim() == "")
                {
                    this.SetErrorDisplay(this.m_List_TextBox_OrderID[0], "定单号" + "：" + "数据不能为空！");
                    return false;
                }
            }
            if (this.m_List_Galralix_ToolsItem_2.Count > 0)
            {
                if (this.m_List_TextBox_ProductModel[1].Text.Trim() == "")
                {
                    this.SetErrorDisplay(this.m_List_TextBox_ProductModel[1], "产品型号" + "：" + "数据不能为空！");
                    return false;
                }
                if (this.m_List_TextBox_OrderID[1].Text.Trim() == "")
                {
                    this.SetErrorDisplay(this.m_List_TextBox_OrderID[1], "定单号" + "：" + "数据不能为空！");
                    return false;
                }
            }
            if (this.m_List_Galralix_ToolsItem_3.Count > 0)
            {
                if (this.m_List_TextBox_ProductModel[2].Text.Trim() == "")
                {
                    this.SetErrorDisplay(this.m_List_TextBox_ProductModel[2], "产品型号" + "：" + "数据不能为空！");
                    return false;
                }
                if (this.m_List_TextBox_OrderID[2].Text.Trim() == "")
                {
                    this.SetErrorDisplay(this.m_List_TextBox_OrderID[2], "定单号" + "：" + "数据不能为空！");
                    return false;
                }
            }
            if (this.m_List_Galralix_ToolsItem_4.Count > 0)
            {
                if (this.m_List_TextBox_ProductModel[3].Text.Trim() == "")
                {
                    this.SetErrorDisplay(this.m_List_TextBox_ProductModel[3], "产品型号" + "：" + "数据不能为空！");
                    return false;
                }
                if (this.m_List_TextBox_OrderID[3].Text.Trim() == "")
                {
                    this.SetErrorDisplay(this.m_List_TextBox_OrderID[3], "定单号" + "：" + "数据不能为空！");
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Shows the error icon on the box, then selects its text and focuses it so the user can
        /// retype.
        /// </summary>
        private void SetErrorDisplay(TextBox TextBoxParam, string ErrorMsg)
        {
            this.errorProvider1.SetError(TextBoxParam, ErrorMsg);
            TextBoxParam.SelectAll();
            TextBoxParam.Focus();
        }

        /// <summary>
        /// Compares with the stored row, so the deselect event for the current row is ignored and
        /// the field keeps the last selected row even when the selection is cleared. Rows are
        /// coloured by hand from that field, not from the control's own selection state.
        /// </summary>
        private void OnItemSelectionChanged_Lvw_Tools_All(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (this.m_Index_Tools_All != e.ItemIndex)
            {
                this.m_Index_Tools_All = e.ItemIndex;
                for (int i = 0; i < this.Lvw_Tools_All.Items.Count; i++)
                {
                    if (i == this.m_Index_Tools_All)
                    {
                        this.Lvw_Tools_All.Items[i].ForeColor = SystemColors.HighlightText;
                        this.Lvw_Tools_All.Items[i].BackColor = SystemColors.Highlight;
                    }
                    else
                    {
                        this.Lvw_Tools_All.Items[i].ForeColor = SystemColors.WindowText;
                        this.Lvw_Tools_All.Items[i].BackColor = SystemColors.Control;
                    }
                }

                // Rebuilds the product list for the recorded tool: of its first m_Product_Count
                // entries, only those flagged 1 are listed, numbered without gaps. Flags 1, 0, 1
                // with IDs a, b, c give rows 1 a and 2 c. Both per-product lists need at least
                // m_Product_Count entries.
                this.Lvw_ProductID.Items.Clear();
                for (int i = 0; i < this.m_List_Galralix_ToolsItem_Enabled[this.m_Index_Tools_All].m_Product_Count; i++)
                {
                    if (this.m_List_Galralix_ToolsItem_Enabled[this.m_Index_Tools_All].m_List_Product_Enabled[i] != 1)
                    {
                        continue;
                    }

                    ListViewItem lvi = new ListViewItem(string.Format("{0}", (this.Lvw_ProductID.Items.Count + 1)));
                    lvi.SubItems.Add(string.Format("{0}", this.m_List_Galralix_ToolsItem_Enabled[this.m_Index_Tools_All].m_List_Product_ID[i]));

                    this.Lvw_ProductID.Items.Add(lvi);
                }
            }
        }
        /// <summary>
        /// Follows the same pattern as the all-tools handler but without the product list; the
        /// recorded row is what the part's Delete button removes. Parts 2 to 4 repeat it.
        /// </summary>
        private void OnItemSelectionChanged_Lvw_Tools_1(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (this.m_Index_Lvw_Tools_1 != e.ItemIndex)
            {
                this.m_Index_Lvw_Tools_1 = e.ItemIndex;
                for (int i = 0; i < this.Lvw_Tools_1.Items.Count; i++)
                {
                    if (i == this.m_Index_Lvw_Tools_1)
                    {
                        this.Lvw_Tools_1.Items[i].ForeColor = SystemColors.HighlightText;
                        this.Lvw_Tools_1.Items[i].BackColor = SystemColors.Highlight;
                    }
                    else
                    {
                        this.Lvw_Tools_1.Items[i].ForeColor = SystemColors.WindowText;
                        this.Lvw_Tools_1.Items[i].BackColor = SystemColors.Control;
                    }
                }
            }
        }
        private void OnItemSelectionChanged_Lvw_Tools_2(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (this.m_Index_Lvw_Tools_2 != e.ItemIndex)
            {
                this.m_Index_Lvw_Tools_2 = e.ItemIndex;
                for (int i = 0; i < this.Lvw_Tools_2.Items.Count; i++)
                {
                    if (i == this.m_Index_Lvw_Tools_2)
                    {
                        this.Lvw_Tools_2.Items[i].ForeColor = SystemColors.HighlightText;
                        this.Lvw_Tools_2.Items[i].BackColor = SystemColors.Highlight;
                    }
                    else
                    {
                        this.Lvw_Tools_2.Items[i].ForeColor = SystemColors.WindowText;
                        this.Lvw_Tools_2.Items[i].BackColor = SystemColors.Control;
                    }
                }
            }
        }
        private void OnItemSelectionChanged_Lvw_Tools_3(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (this.m_Index_Lvw_Tools_3 != e.ItemIndex)
            {
                this.m_Index_Lvw_Tools_3 = e.ItemIndex;
                for (int i = 0; i < this.Lvw_Tools_3.Items.Count; i++)
                {
                    if (i == this.m_Index_Lvw_Tools_3)
                    {
                        this.Lvw_Tools_3.Items[i].ForeColor = SystemColors.HighlightText;
                        this.Lvw_Tools_3.Items[i].BackColor = SystemColors.Highlight;
                    }
                    else
                    {
                        this.Lvw_Tools_3.Items[i].ForeColor = SystemColors.WindowText;
                        this.Lvw_Tools_3.Items[i].BackColor = SystemColors.Control;
                    }
                }
            }
        }
        private void OnItemSelectionChanged_Lvw_Tools_4(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (this.m_Index_Lvw_Tools_4 != e.ItemIndex)
            {
                this.m_Index_Lvw_Tools_4 = e.ItemIndex;
                for (int i = 0; i < this.Lvw_Tools_4.Items.Count; i++)
                {
                    if (i == this.m_Index_Lvw_Tools_4)
                    {
                        this.Lvw_Tools_4.Items[i].ForeColor = SystemColors.HighlightText;
                        this.Lvw_Tools_4.Items[i].BackColor = SystemColors.Highlight;
                    }
                    else
                    {
                        this.Lvw_Tools_4.Items[i].ForeColor = SystemColors.WindowText;
                        this.Lvw_Tools_4.Items[i].BackColor = SystemColors.Control;
                    }
                }
            }
        }
        /// <summary>
        /// Part 1 uses index 0 here, unlike Add and Delete, which number parts from 1.
        /// </summary>
        private void OnSelectedIndexChanged_CbBAlgorithm_1(object sender, EventArgs e)
        {
            SetSelectedAlgorithmItem(0, this.TxtAlgorithmContent_1);
        }
        private void OnSelectedIndexChanged_CbBAlgorithm_2(object sender, EventArgs e)
        {
            SetSelectedAlgorithmItem(1, this.TxtAlgorithmContent_2);
        }
        private void OnSelectedIndexChanged_CbBAlgorithm_3(object sender, EventArgs e)
        {
            SetSelectedAlgorithmItem(2, this.TxtAlgorithmContent_3);
        }
        private void OnSelectedIndexChanged_CbBAlgorithm_4(object sender, EventArgs e)
        {
            SetSelectedAlgorithmItem(3, this.TxtAlgorithmContent_4);
        }
        /// <summary>
        /// 记录分单(0~3)选中的算法索引并显示算法内容；清空下拉框时(-1)保留原记录
        /// </summary>
        private void SetSelectedAlgorithmItem(int PartIndex, TextBox TxtAlgorithmContent)
        {
            int Index = this.m_List_ComboBox_AlgorithmItem[PartIndex].SelectedIndex;
            if (Index < 0)
            {
                return;
            }
            // Requires m_List_Index_AlgorithmItem to hold at least PartIndex + 1 entries. The
            // combo index can be used directly on m_List_Galralix_AlgorithmItem because
            // LoadComboBoxItem fills each combo from that list in order.
            this.m_List_Index_AlgorithmItem[PartIndex] = Index;
            TxtAlgorithmContent.Text = this.m_List_Galralix_AlgorithmItem[Index].m_AlgorithContent_Show;
        }
        /// <summary>
        /// Ctrl+Alt+Shift+R flips the flag each time. The button shows at once only in calculate
        /// mode; in template mode the flag is kept, and SetDisplayUI applies it on the next switch
        /// to calculate mode.
        /// </summary>
        private void OnTxtAlgorithmContent_1KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Alt == true) && (e.Control == true) && (e.Shift == true) && (e.KeyCode == Keys.R))
            {
                if (this.m_Visible_BtnAlgorithmEdit == true)
                {
                    this.m_Visible_BtnAlgorithmEdit = false;
                }
                else
                {
                    this.m_Visible_BtnAlgorithmEdit = true;
                }

                if (this.m_ExportType == 0)
                {
                    this.BtnAlgorithmEdit.Visible = false;
                }
                else
                {
                    this.BtnAlgorithmEdit.Visible = this.m_Visible_BtnAlgorithmEdit;
                }
            }
        }
        #endregion

        #region 成员变量
        /// <summary>
        /// Every tool parsed from the configuration, disabled ones included; it is used only to
        /// build the enabled list.
        /// </summary>
        private List<Galralix_ToolsItem> m_List_Galralix_ToolsItem_All;
        /// <summary>
        /// Row-aligned with Lvw_Tools_All; AddItemToLvw and the all-tools handler index it by row.
        /// </summary>
        private List<Galralix_ToolsItem> m_List_Galralix_ToolsItem_Enabled;

        /// <summary>
        /// Row-aligned with Lvw_Tools_1 to Lvw_Tools_4. LoadControl_All replaces these lists, and
        /// Add, Delete and Clear edit them in place.
        /// </summary>
        private List<Galralix_ToolsItem> m_List_Galralix_ToolsItem_1;
        private List<Galralix_ToolsItem> m_List_Galralix_ToolsItem_2;
        private List<Galralix_ToolsItem> m_List_Galralix_ToolsItem_3;
        private List<Galralix_ToolsItem> m_List_Galralix_ToolsItem_4;

        /// <summary>
        /// Last selected row of each view, or -1. Apart from initialisation, only the selection
        /// handlers, SetPreviousSelectedItem and Clear write these.
        /// </summary>
        private int m_Index_Tools_All;
        private int m_Index_Lvw_Tools_1;
        private int m_Index_Lvw_Tools_2;
        private int m_Index_Lvw_Tools_3;
        private int m_Index_Lvw_Tools_4;

        private List<string> m_List_ProductModel;
        private List<string> m_List_OrderID;

        /// <summary>
        /// Part-ordered text boxes: parts 1 to 4 sit at positions 0 to 3.
        /// </summary>
        private List<TextBox> m_List_TextBox_ProductModel;
        private List<TextBox> m_List_TextBox_OrderID;
        private List<ComboBox> m_List_ComboBox_AlgorithmItem;
        private List<Galralix_AlgorithmItem> m_List_Galralix_AlgorithmItem;
        /// <summary>
        /// One algorithm position per part. After an edit an entry may point past the list, and it
        /// is then skipped when the combos are reloaded.
        /// </summary>
        private List<int> m_List_Index_AlgorithmItem;
        private SqlConnection m_Galralix_SqlConnection;
        /// <summary>
        /// 0 for export by template, 1 for calculate, then export.
        /// </summary>
        private int m_ExportType;
        /// <summary>
        /// Set by the shortcut; decides whether the edit button shows in calculate mode.
        /// </summary>
        private bool m_Visible_BtnAlgorithmEdit;
        #endregion
        #endregion

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Builds the control tree. Some of its settings are overridden at runtime:
        /// DoInitThreadObject widens the combo drop-downs from 200 to 300, and SetDisplayUI
        /// replaces the two 50% columns of TLP_TypeControl. BtnOK is the AcceptButton and has no
        /// DialogResult, while BtnCancel carries DialogResult Cancel and is the CancelButton. The
        /// path boxes and the algorithm content boxes are read-only, and every list view allows at
        /// most one selected row.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemperatureDriftDlg));
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.TLP_Button = new System.Windows.Forms.TableLayoutPanel();
            this.BtnOK = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnAlgorithmEdit = new System.Windows.Forms.Button();
            this.BtnClearAllLvw = new System.Windows.Forms.Button();
            this.TLP_All = new System.Windows.Forms.TableLayoutPanel();
            this.TLP_TypeControl = new System.Windows.Forms.TableLayoutPanel();
            this.TLP_Content = new System.Windows.Forms.TableLayoutPanel();
            this.TLP_Algorithm_Part_All = new System.Windows.Forms.TableLayoutPanel();
            this.TLP_Button_3 = new System.Windows.Forms.TableLayoutPanel();
            this.BtnAdd_3 = new System.Windows.Forms.Button();
            this.BtnDelete_3 = new System.Windows.Forms.Button();
            this.TLP_Button_4 = new System.Windows.Forms.TableLayoutPanel();
            this.BtnAdd_4 = new System.Windows.Forms.Button();
            this.BtnDelete_4 = new System.Windows.Forms.Button();
            this.TLP_Button_2 = new System.Windows.Forms.TableLayoutPanel();
            this.BtnAdd_2 = new System.Windows.Forms.Button();
            this.BtnDelete_2 = new System.Windows.Forms.Button();
            this.GpB_Part_4 = new System.Windows.Forms.GroupBox();
            this.TLP_Part_4 = new System.Windows.Forms.TableLayoutPanel();
            this.Lvw_Tools_4 = new System.Windows.Forms.ListView();
            this.CH_ID_Tools_4 = new System.Windows.Forms.ColumnHeader();
            this.CH_ToolsID_Tools_4 = new System.Windows.Forms.ColumnHeader();
            this.TLP_Content_Part_4 = new System.Windows.Forms.TableLayoutPanel();
            this.label_ProductModel_4 = new System.Windows.Forms.Label();
            this.label_OrderID_4 = new System.Windows.Forms.Label();
            this.label_Algorithm_4 = new System.Windows.Forms.Label();
            this.TxtProductModel_4 = new System.Windows.Forms.TextBox();
            this.TxtOrderID_4 = new System.Windows.Forms.TextBox();
            this.TxtAlgorithmContent_4 = new System.Windows.Forms.TextBox();
            this.CbBAlgorithm_4 = new System.Windows.Forms.ComboBox();
            this.label_AlgorithmContent_4 = new System.Windows.Forms.Label();
            this.GpB_Part_3 = new System.Windows.Forms.GroupBox();
            this.TLP_Part_3 = new System.Windows.Forms.TableLayoutPanel();
            this.Lvw_Tools_3 = new System.Windows.Forms.ListView();
            this.CH_ID_Tools_3 = new System.Windows.Forms.ColumnHeader();
            this.CH_ToolsID_Tools_3 = new System.Windows.Forms.ColumnHeader();
            this.TLP_Content_Part_3 = new System.Windows.Forms.TableLayoutPanel();
            this.label_ProductModel_3 = new System.Windows.Forms.Label();
            this.label_OrderID_3 = new System.Windows.Forms.Label();
            this.label_Algorithm_3 = new System.Windows.Forms.Label();
            this.TxtProductModel_3 = new System.Windows.Forms.TextBox();
            this.TxtOrderID_3 = new System.Windows.Forms.TextBox();
            this.TxtAlgorithmContent_3 = new System.Windows.Forms.TextBox();
            this.CbBAlgorithm_3 = new System.Windows.Forms.ComboBox();
            this.label_AlgorithmContent_3 = new System.Windows.Forms.Label();
            this.GpB_Part_2 = new System.Windows.Forms.GroupBox();
            this.TLP_Part_2 = new System.Windows.Forms.TableLayoutPanel();
            this.Lvw_Tools_2 = new System.Windows.Forms.ListView();
            this.CH_ID_Tools_2 = new System.Windows.Forms.ColumnHeader();
            this.CH_ToolsID_Tools_2 = new System.Windows.Forms.ColumnHeader();
            this.TLP_Content_Part_2 = new System.Windows.Forms.TableLayoutPanel();
            this.label_ProductModel_2 = new System.Windows.Forms.Label();
            this.label_OrderID_2 = new System.Windows.Forms.Label();
            this.label_Algorithm_2 = new System.Windows.Forms.Label();
            this.TxtProductModel_2 = new System.Windows.Forms.TextBox();
            this.TxtOrderID_2 = new System.Windows.Forms.TextBox();
            this.TxtAlgorithmContent_2 = new System.Windows.Forms.TextBox();
            this.CbBAlgorithm_2 = new System.Windows.Forms.ComboBox();
            this.label_AlgorithmContent_2 = new System.Windows.Forms.Label();
            this.GpB_Part_1 = new System.Windows.Forms.GroupBox();
            this.TLP_Part_1 = new System.Windows.Forms.TableLayoutPanel();
            this.Lvw_Tools_1 = new System.Windows.Forms.ListView();
            this.CH_ID_Tools_1 = new System.Windows.Forms.ColumnHeader();
            this.CH_ToolsID_Tools_1 = new System.Windows.Forms.ColumnHeader();
            this.TLP_Content_Part_1 = new System.Windows.Forms.TableLayoutPanel();
            this.label_ProductModel_1 = new System.Windows.Forms.Label();
            this.label_OrderID_1 = new System.Windows.Forms.Label();
            this.label_Algorithm_1 = new System.Windows.Forms.Label();
            this.TxtProductModel_1 = new System.Windows.Forms.TextBox();
            this.TxtOrderID_1 = new System.Windows.Forms.TextBox();
            this.TxtAlgorithmContent_1 = new System.Windows.Forms.TextBox();
            this.CbBAlgorithm_1 = new System.Windows.Forms.ComboBox();
            this.label_AlgorithmContent_1 = new System.Windows.Forms.Label();
            this.TLP_Button_1 = new System.Windows.Forms.TableLayoutPanel();
            this.BtnAdd_1 = new System.Windows.Forms.Button();
            this.BtnDelete_1 = new System.Windows.Forms.Button();
            this.TLP_Tools = new System.Windows.Forms.TableLayoutPanel();
            this.GpB_Tools_All = new System.Windows.Forms.GroupBox();
            this.Lvw_Tools_All = new System.Windows.Forms.ListView();
            this.CH_ID_Tools_All = new System.Windows.Forms.ColumnHeader();
            this.CH_ToolsID_Tools_All = new System.Windows.Forms.ColumnHeader();
            this.GpB_ProductID = new System.Windows.Forms.GroupBox();
            this.Lvw_ProductID = new System.Windows.Forms.ListView();
            this.CH_ID_ProductID = new System.Windows.Forms.ColumnHeader();
            this.CH_ProductID_ProductID = new System.Windows.Forms.ColumnHeader();
            this.TLP_Templet = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.BtnTempletPath = new System.Windows.Forms.Button();
            this.TxtTempletPath = new System.Windows.Forms.TextBox();
            this.BtnClearTempletPath = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.Rtn_CalculateType_Templet = new System.Windows.Forms.RadioButton();
            this.TxtOutFilePath = new System.Windows.Forms.TextBox();
            this.BtnOutFilePath = new System.Windows.Forms.Button();
            this.Rtn_CalculateType_Calculate = new System.Windows.Forms.RadioButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.TLP_Button.SuspendLayout();
            this.TLP_All.SuspendLayout();
            this.TLP_TypeControl.SuspendLayout();
            this.TLP_Content.SuspendLayout();
            this.TLP_Algorithm_Part_All.SuspendLayout();
            this.TLP_Button_3.SuspendLayout();
            this.TLP_Button_4.SuspendLayout();
            this.TLP_Button_2.SuspendLayout();
            this.GpB_Part_4.SuspendLayout();
            this.TLP_Part_4.SuspendLayout();
            this.TLP_Content_Part_4.SuspendLayout();
            this.GpB_Part_3.SuspendLayout();
            this.TLP_Part_3.SuspendLayout();
            this.TLP_Content_Part_3.SuspendLayout();
            this.GpB_Part_2.SuspendLayout();
            this.TLP_Part_2.SuspendLayout();
            this.TLP_Content_Part_2.SuspendLayout();
            this.GpB_Part_1.SuspendLayout();
            this.TLP_Part_1.SuspendLayout();
            this.TLP_Content_Part_1.SuspendLayout();
            this.TLP_Button_1.SuspendLayout();
            this.TLP_Tools.SuspendLayout();
            this.GpB_Tools_All.SuspendLayout();
            this.GpB_ProductID.SuspendLayout();
            this.TLP_Templet.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // TLP_Button
            // 
            this.TLP_Button.ColumnCount = 9;
            this.TLP_Button.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.TLP_Button.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.TLP_Button.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_Button.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.TLP_Button.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TLP_Button.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.TLP_Button.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TLP_Button.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.TLP_Button.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLP_Button.Controls.Add(this.BtnOK, 5, 0);
            this.TLP_Button.Controls.Add(this.BtnCancel, 7, 0);
            this.TLP_Button.Controls.Add(this.BtnAlgorithmEdit, 1, 0);
            this.TLP_Button.Controls.Add(this.BtnClearAllLvw, 3, 0);
            this.TLP_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLP_Button.Location = new System.Drawing.Point(3, 629);
            this.TLP_Button.Name = "TLP_Button";
            this.TLP_Button.RowCount = 1;
            this.TLP_Button.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_Button.Size = new System.Drawing.Size(1066, 39);
            this.TLP_Button.TabIndex = 0;
            // 
            // BtnOK
            // 
            this.BtnOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnOK.Location = new System.Drawing.Point(853, 3);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(82, 33);
            this.BtnOK.TabIndex = 0;
            this.BtnOK.Text = "确定";
            this.BtnOK.UseVisualStyleBackColor = true;
            // 
            // BtnCancel
            // 
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnCancel.Location = new System.Drawing.Point(951, 3);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(82, 33);
            this.BtnCancel.TabIndex = 1;
            this.BtnCancel.Text = "取消";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // BtnAlgorithmEdit
            // 
            this.BtnAlgorithmEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnAlgorithmEdit.Location = new System.Drawing.Point(91, 3);
            this.BtnAlgorithmEdit.Name = "BtnAlgorithmEdit";
            this.BtnAlgorithmEdit.Size = new System.Drawing.Size(82, 33);
            this.BtnAlgorithmEdit.TabIndex = 2;
            this.BtnAlgorithmEdit.Text = "算法编辑";
            this.BtnAlgorithmEdit.UseVisualStyleBackColor = true;
            // 
            // BtnClearAllLvw
            // 
            this.BtnClearAllLvw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnClearAllLvw.Location = new System.Drawing.Point(725, 3);
            this.BtnClearAllLvw.Name = "BtnClearAllLvw";
            this.BtnClearAllLvw.Size = new System.Drawing.Size(82, 33);
            this.BtnClearAllLvw.TabIndex = 3;
            this.BtnClearAllLvw.Text = "清空";
            this.BtnClearAllLvw.UseVisualStyleBackColor = true;
            // 
            // TLP_All
            // 
            this.TLP_All.ColumnCount = 1;
            this.TLP_All.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_All.Controls.Add(this.TLP_Button, 0, 2);
            this.TLP_All.Controls.Add(this.TLP_TypeControl, 0, 1);
            this.TLP_All.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.TLP_All.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLP_All.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TLP_All.Location = new System.Drawing.Point(0, 0);
            this.TLP_All.Name = "TLP_All";
            this.TLP_All.RowCount = 3;
            this.TLP_All.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLP_All.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_All.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.TLP_All.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TLP_All.Size = new System.Drawing.Size(1072, 671);
            this.TLP_All.TabIndex = 0;
            // 
            // TLP_TypeControl
            // 
            this.TLP_TypeControl.ColumnCount = 2;
            this.TLP_TypeControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLP_TypeControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLP_TypeControl.Controls.Add(this.TLP_Content, 1, 0);
            this.TLP_TypeControl.Controls.Add(this.TLP_Templet, 0, 0);
            this.TLP_TypeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLP_TypeControl.Location = new System.Drawing.Point(3, 33);
            this.TLP_TypeControl.Name = "TLP_TypeControl";
            this.TLP_TypeControl.RowCount = 1;
            this.TLP_TypeControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_TypeControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 590F));
            this.TLP_TypeControl.Size = new System.Drawing.Size(1066, 590);
            this.TLP_TypeControl.TabIndex = 1;
            // 
            // TLP_Content
            // 
            this.TLP_Content.ColumnCount = 2;
            this.TLP_Content.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.TLP_Content.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_Content.Controls.Add(this.TLP_Algorithm_Part_All, 1, 0);
            this.TLP_Content.Controls.Add(this.TLP_Tools, 0, 0);
            this.TLP_Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLP_Content.Location = new System.Drawing.Point(536, 3);
            this.TLP_Content.Name = "TLP_Content";
            this.TLP_Content.RowCount = 1;
            this.TLP_Content.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_Content.Size = new System.Drawing.Size(527, 584);
            this.TLP_Content.TabIndex = 2;
            // 
            // TLP_Algorithm_Part_All
            // 
            this.TLP_Algorithm_Part_All.ColumnCount = 2;
            this.TLP_Algorithm_Part_All.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLP_Algorithm_Part_All.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLP_Algorithm_Part_All.Controls.Add(this.TLP_Button_3, 0, 3);
            this.TLP_Algorithm_Part_All.Controls.Add(this.TLP_Button_4, 1, 3);
            this.TLP_Algorithm_Part_All.Controls.Add(this.TLP_Button_2, 1, 1);
            this.TLP_Algorithm_Part_All.Controls.Add(this.GpB_Part_4, 1, 2);
            this.TLP_Algorithm_Part_All.Controls.Add(this.GpB_Part_3, 0, 2);
            this.TLP_Algorithm_Part_All.Controls.Add(this.GpB_Part_2, 1, 0);
            this.TLP_Algorithm_Part_All.Controls.Add(this.GpB_Part_1, 0, 0);
            this.TLP_Algorithm_Part_All.Controls.Add(this.TLP_Button_1, 0, 1);
            this.TLP_Algorithm_Part_All.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLP_Algorithm_Part_All.Location = new System.Drawing.Point(183, 3);
            this.TLP_Algorithm_Part_All.Name = "TLP_Algorithm_Part_All";
            this.TLP_Algorithm_Part_All.RowCount = 4;
            this.TLP_Algorithm_Part_All.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLP_Algorithm_Part_All.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TLP_Algorithm_Part_All.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLP_Algorithm_Part_All.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TLP_Algorithm_Part_All.Size = new System.Drawing.Size(341, 578);
            this.TLP_Algorithm_Part_All.TabIndex = 1;
            // 
            // TLP_Button_3
            // 
            this.TLP_Button_3.ColumnCount = 5;
            this.TLP_Button_3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_Button_3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.TLP_Button_3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TLP_Button_3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.TLP_Button_3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TLP_Button_3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TLP_Button_3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TLP_Button_3.Controls.Add(this.BtnAdd_3, 1, 0);
            this.TLP_Button_3.Controls.Add(this.BtnDelete_3, 3, 0);
            this.TLP_Button_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLP_Button_3.Location = new System.Drawing.Point(3, 541);
            this.TLP_Button_3.Name = "TLP_Button_3";
            this.TLP_Button_3.RowCount = 1;
            this.TLP_Button_3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_Button_3.Size = new System.Drawing.Size(164, 34);
            this.TLP_Button_3.TabIndex = 10;
            // 
            // BtnAdd_3
            // 
            this.BtnAdd_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnAdd_3.Location = new System.Drawing.Point(-3, 3);
            this.BtnAdd_3.Name = "BtnAdd_3";
            this.BtnAdd_3.Size = new System.Drawing.Size(59, 28);
            this.BtnAdd_3.TabIndex = 0;
            this.BtnAdd_3.Text = "添加";
            this.BtnAdd_3.UseVisualStyleBackColor = true;
            // 
            // BtnDelete_3
            // 
            this.BtnDelete_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnDelete_3.Location = new System.Drawing.Point(82, 3);
            this.BtnDelete_3.Name = "BtnDelete_3";
            this.BtnDelete_3.Size = new System.Drawing.Size(59, 28);
            this.BtnDelete_3.TabIndex = 1;
            this.BtnDelete_3.Text = "删除";
            this.BtnDelete_3.UseVisualStyleBackColor = true;
            // 
            // TLP_Button_4
            // 
            this.TLP_Button_4.ColumnCount = 5;
            this.TLP_Button_4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_Button_4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.TLP_Button_4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TLP_Button_4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.TLP_Button_4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TLP_Button_4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TLP_Button_4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TLP_Button_4.Controls.Add(this.BtnAdd_4, 1, 0);
            this.TLP_Button_4.Controls.Add(this.BtnDelete_4, 3, 0);
            this.TLP_Button_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLP_Button_4.Location = new System.Drawing.Point(173, 541);
            this.TLP_Button_4.Name = "TLP_Button_4";
            this.TLP_Button_4.RowCount = 1;
            this.TLP_Button_4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_Button_4.Size = new System.Drawing.Size(165, 34);
            this.TLP_Button_4.TabIndex = 9;
            // 
            // BtnAdd_4
            // 
            this.BtnAdd_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnAdd_4.Location = new System.Drawing.Point(-2, 3);
            this.BtnAdd_4.Name = "BtnAdd_4";
            this.BtnAdd_4.Size = new System.Drawing.Size(59, 28);
            this.BtnAdd_4.TabIndex = 0;
            this.BtnAdd_4.Text = "添加";
            this.BtnAdd_4.UseVisualStyleBackColor = true;
            // 
            // BtnDelete_4
            // 
            this.BtnDelete_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnDelete_4.Location = new System.Drawing.Point(83, 3);
            this.BtnDelete_4.Name = "BtnDelete_4";
            this.BtnDelete_4.Size = new System.Drawing.Size(59, 28);
            this.BtnDelete_4.TabIndex = 1;
            this.BtnDelete_4.Text = "删除";
            this.BtnDelete_4.UseVisualStyleBackColor = true;
            // 
            // TLP_Button_2
            // 
            this.TLP_Button_2.ColumnCount = 5;
            this.TLP_Button_2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_Button_2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.TLP_Button_2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TLP_Button_2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.TLP_Button_2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TLP_Button_2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TLP_Button_2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TLP_Button_2.Controls.Add(this.BtnAdd_2, 1, 0);
            this.TLP_Button_2.Controls.Add(this.BtnDelete_2, 3, 0);
            this.TLP_Button_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLP_Button_2.Location = new System.Drawing.Point(173, 252);
            this.TLP_Button_2.Name = "TLP_Button_2";
            this.TLP_Button_2.RowCount = 1;
            this.TLP_Button_2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_Button_2.Size = new System.Drawing.Size(165, 34);
            this.TLP_Button_2.TabIndex = 8;
            // 
            // BtnAdd_2
            // 
            this.BtnAdd_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnAdd_2.Location = new System.Drawing.Point(-2, 3);
            this.BtnAdd_2.Name = "BtnAdd_2";
            this.BtnAdd_2.Size = new System.Drawing.Size(59, 28);
            this.BtnAdd_2.TabIndex = 0;
            this.BtnAdd_2.Text = "添加";
            this.BtnAdd_2.UseVisualStyleBackColor = true;
            // 
            // BtnDelete_2
            // 
            this.BtnDelete_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnDelete_2.Location = new System.Drawing.Point(83, 3);
            this.BtnDelete_2.Name = "BtnDelete_2";
            this.BtnDelete_2.Size = new System.Drawing.Size(59, 28);
            this.BtnDelete_2.TabIndex = 1;
            this.BtnDelete_2.Text = "删除";
            this.BtnDelete_2.UseVisualStyleBackColor = true;
            // 
            // GpB_Part_4
            // 
            this.GpB_Part_4.Controls.Add(this.TLP_Part_4);
            this.GpB_Part_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GpB_Part_4.Location = new System.Drawing.Point(173, 292);
            this.GpB_Part_4.Name = "GpB_Part_4";
            this.GpB_Part_4.Size = new System.Drawing.Size(165, 243);
            this.GpB_Part_4.TabIndex = 7;
            this.GpB_Part_4.TabStop = false;
            this.GpB_Part_4.Text = "分单4";
            // 
            // TLP_Part_4
            // 
            this.TLP_Part_4.ColumnCount = 2;
            this.TLP_Part_4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_Part_4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 133F));
            this.TLP_Part_4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TLP_Part_4.Controls.Add(this.Lvw_Tools_4, 1, 0);
            this.TLP_Part_4.Controls.Add(this.TLP_Content_Part_4, 0, 0);
            this.TLP_Part_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLP_Part_4.Location = new System.Drawing.Point(3, 19);
            this.TLP_Part_4.Name = "TLP_Part_4";
            this.TLP_Part_4.RowCount = 1;
            this.TLP_Part_4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_Part_4.Size = new System.Drawing.Size(159, 221);
            this.TLP_Part_4.TabIndex = 0;
            // 
            // Lvw_Tools_4
            // 
            this.Lvw_Tools_4.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.CH_ID_Tools_4,
            this.CH_ToolsID_Tools_4});
            this.Lvw_Tools_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lvw_Tools_4.FullRowSelect = true;
            this.Lvw_Tools_4.Location = new System.Drawing.Point(29, 3);
            this.Lvw_Tools_4.MultiSelect = false;
            this.Lvw_Tools_4.Name = "Lvw_Tools_4";
            this.Lvw_Tools_4.Size = new System.Drawing.Size(127, 215);
            this.Lvw_Tools_4.TabIndex = 0;
            this.Lvw_Tools_4.UseCompatibleStateImageBehavior = false;
            this.Lvw_Tools_4.View = System.Windows.Forms.View.Details;
            // 
            // CH_ID_Tools_4
            // 
            this.CH_ID_Tools_4.Text = "ID";
            this.CH_ID_Tools_4.Width = 35;
            // 
            // CH_ToolsID_Tools_4
            // 
            this.CH_ToolsID_Tools_4.Text = "工装编号";
            this.CH_ToolsID_Tools_4.Width = 66;
            // 
            // TLP_Content_Part_4
            // 
            this.TLP_Content_Part_4.ColumnCount = 3;
            this.TLP_Content_Part_4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.TLP_Content_Part_4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_Content_Part_4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.TLP_Content_Part_4.Controls.Add(this.label_ProductModel_4, 0, 0);
            this.TLP_Content_Part_4.Controls.Add(this.label_OrderID_4, 0, 1);
            this.TLP_Content_Part_4.Controls.Add(this.label_Algorithm_4, 0, 2);
            this.TLP_Content_Part_4.Controls.Add(this.TxtProductModel_4, 1, 0);
            this.TLP_Content_Part_4.Controls.Add(this.TxtOrderID_4, 1, 1);
            this.TLP_Content_Part_4.Controls.Add(this.TxtAlgorithmContent_4, 1, 3);
            this.TLP_Content_Part_4.Controls.Add(this.CbBAlgorithm_4, 1, 2);
            this.TLP_Content_Part_4.Controls.Add(this.label_AlgorithmContent_4, 0, 3);
            this.TLP_Content_Part_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLP_Content_Part_4.Location = new System.Drawing.Point(3, 3);
            this.TLP_Content_Part_4.Name = "TLP_Content_Part_4";
            this.TLP_Content_Part_4.RowCount = 5;
            this.TLP_Content_Part_4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLP_Content_Part_4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLP_Content_Part_4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLP_Content_Part_4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLP_Content_Part_4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_Content_Part_4.Size = new System.Drawing.Size(20, 215);
            this.TLP_Content_Part_4.TabIndex = 1;
            // 
            // label_ProductModel_4
            // 
            this.label_ProductModel_4.AutoSize = true;
            this.label_ProductModel_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ProductModel_4.Location = new System.Drawing.Point(3, 0);
            this.label_ProductModel_4.Name = "label_ProductModel_4";
            this.label_ProductModel_4.Size = new System.Drawing.Size(47, 30);
            this.label_ProductModel_4.TabIndex = 0;
            this.label_ProductModel_4.Text = "型号：";
            this.label_ProductModel_4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_OrderID_4
            // 
            this.label_OrderID_4.AutoSize = true;
            this.label_OrderID_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_OrderID_4.Location = new System.Drawing.Point(3, 30);
            this.label_OrderID_4.Name = "label_OrderID_4";
            this.label_OrderID_4.Size = new System.Drawing.Size(47, 30);
            this.label_OrderID_4.TabIndex = 1;
            this.label_OrderID_4.Text = "单号：";
            this.label_OrderID_4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Algorithm_4
            // 
            this.label_Algorithm_4.AutoSize = true;
            this.label_Algorithm_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Algorithm_4.Location = new System.Drawing.Point(3, 60);
            this.label_Algorithm_4.Name = "label_Algorithm_4";
            this.label_Algorithm_4.Size = new System.Drawing.Size(47, 30);
            this.label_Algorithm_4.TabIndex = 2;
            this.label_Algorithm_4.Text = "算法：";
            this.label_Algorithm_4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TxtProductModel_4
            // 
            this.TxtProductModel_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TxtProductModel_4.Location = new System.Drawing.Point(56, 4);
            this.TxtProductModel_4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.TxtProductModel_4.Name = "TxtProductModel_4";
            this.TxtProductModel_4.Size = new System.Drawing.Size(1, 23);
            this.TxtProductModel_4.TabIndex = 3;
            // 
            // TxtOrderID_4
            // 
            this.TxtOrderID_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TxtOrderID_4.Location = new System.Drawing.Point(56, 34);
            this.TxtOrderID_4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.TxtOrderID_4.Name = "TxtOrderID_4";
            this.TxtOrderID_4.Size = new System.Drawing.Size(1, 23);
            this.TxtOrderID_4.TabIndex = 4;
            // 
            // TxtAlgorithmContent_4
            // 
            this.TxtAlgorithmContent_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TxtAlgorithmContent_4.Location = new System.Drawing.Point(56, 93);
            this.TxtAlgorithmContent_4.Multiline = true;
            this.TxtAlgorithmContent_4.Name = "TxtAlgorithmContent_4";
            this.TxtAlgorithmContent_4.ReadOnly = true;
            this.TLP_Content_Part_4.SetRowSpan(this.TxtAlgorithmContent_4, 2);
            this.TxtAlgorithmContent_4.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TxtAlgorithmContent_4.Size = new System.Drawing.Size(1, 119);
            this.TxtAlgorithmContent_4.TabIndex = 5;
            this.toolTip1.SetToolTip(this.TxtAlgorithmContent_4, "数据格式：温度值1，温度值2，放大系数，阈值");
            // 
            // CbBAlgorithm_4
            // 
            this.CbBAlgorithm_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CbBAlgorithm_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbBAlgorithm_4.DropDownWidth = 200;
            this.CbBAlgorithm_4.FormattingEnabled = true;
            this.CbBAlgorithm_4.Location = new System.Drawing.Point(56, 63);
            this.CbBAlgorithm_4.Name = "CbBAlgorithm_4";
            this.CbBAlgorithm_4.Size = new System.Drawing.Size(1, 25);
            this.CbBAlgorithm_4.TabIndex = 6;
            // 
            // label_AlgorithmContent_4
            // 
            this.label_AlgorithmContent_4.AutoSize = true;
            this.label_AlgorithmContent_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_AlgorithmContent_4.Location = new System.Drawing.Point(3, 90);
            this.label_AlgorithmContent_4.Name = "label_AlgorithmContent_4";
            this.label_AlgorithmContent_4.Size = new System.Drawing.Size(47, 30);
            this.label_AlgorithmContent_4.TabIndex = 7;
            this.label_AlgorithmContent_4.Text = "内容：";
            this.label_AlgorithmContent_4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GpB_Part_3
            // 
            this.GpB_Part_3.Controls.Add(this.TLP_Part_3);
            this.GpB_Part_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GpB_Part_3.Location = new System.Drawing.Point(3, 292);
            this.GpB_Part_3.Name = "GpB_Part_3";
            this.GpB_Part_3.Size = new System.Drawing.Size(164, 243);
            this.GpB_Part_3.TabIndex = 6;
            this.GpB_Part_3.TabStop = false;
            this.GpB_Part_3.Text = "分单3";
            // 
            // TLP_Part_3
            // 
            this.TLP_Part_3.ColumnCount = 2;
            this.TLP_Part_3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_Part_3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 133F));
            this.TLP_Part_3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TLP_Part_3.Controls.Add(this.Lvw_Tools_3, 1, 0);
            this.TLP_Part_3.Controls.Add(this.TLP_Content_Part_3, 0, 0);
            this.TLP_Part_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLP_Part_3.Location = new System.Drawing.Point(3, 19);
            this.TLP_Part_3.Name = "TLP_Part_3";
            this.TLP_Part_3.RowCount = 1;
            this.TLP_Part_3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_Part_3.Size = new System.Drawing.Size(158, 221);
            this.TLP_Part_3.TabIndex = 0;
            // 
            // Lvw_Tools_3
            // 
            this.Lvw_Tools_3.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.CH_ID_Tools_3,
            this.CH_ToolsID_Tools_3});
            this.Lvw_Tools_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lvw_Tools_3.FullRowSelect = true;
            this.Lvw_Tools_3.Location = new System.Drawing.Point(28, 3);
            this.Lvw_Tools_3.MultiSelect = false;
            this.Lvw_Tools_3.Name = "Lvw_Tools_3";
            this.Lvw_Tools_3.Size = new System.Drawing.Size(127, 215);
            this.Lvw_Tools_3.TabIndex = 0;
            this.Lvw_Tools_3.UseCompatibleStateImageBehavior = false;
            this.Lvw_Tools_3.View = System.Windows.Forms.View.Details;
            // 
            // CH_ID_Tools_3
            // 
            this.CH_ID_Tools_3.Text = "ID";
            this.CH_ID_Tools_3.Width = 35;
            // 
            // CH_ToolsID_Tools_3
            // 
            this.CH_ToolsID_Tools_3.Text = "工装编号";
            this.CH_ToolsID_Tools_3.Width = 66;
            // 
            // TLP_Content_Part_3
            // 
            this.TLP_Content_Part_3.ColumnCount = 3;
            this.TLP_Content_Part_3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.TLP_Content_Part_3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_Content_Part_3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.TLP_Content_Part_3.Controls.Add(this.label_ProductModel_3, 0, 0);
            this.TLP_Content_Part_3.Controls.Add(this.label_OrderID_3, 0, 1);
            this.TLP_Content_Part_3.Controls.Add(this.label_Algorithm_3, 0, 2);
            this.TLP_Content_Part_3.Controls.Add(this.TxtProductModel_3, 1, 0);
            this.TLP_Content_Part_3.Controls.Add(this.TxtOrderID_3, 1, 1);
            this.TLP_Content_Part_3.Controls.Add(this.TxtAlgorithmContent_3, 1, 3);
            this.TLP_Content_Part_3.Controls.Add(this.CbBAlgorithm_3, 1, 2);
            this.TLP_Content_Part_3.Controls.Add(this.label_AlgorithmContent_3, 0, 3);
            this.TLP_Content_Part_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLP_Content_Part_3.Location = new System.Drawing.Point(3, 3);
            this.TLP_Content_Part_3.Name = "TLP_Content_Part_3";
            this.TLP_Content_Part_3.RowCount = 5;
            this.TLP_Content_Part_3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLP_Content_Part_3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLP_Content_Part_3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLP_Content_Part_3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLP_Content_Part_3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_Content_Part_3.Size = new System.Drawing.Size(19, 215);
            this.TLP_Content_Part_3.TabIndex = 1;
            // 
            // label_ProductModel_3
            // 
            this.label_ProductModel_3.AutoSize = true;
            this.label_ProductModel_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ProductModel_3.Location = new System.Drawing.Point(3, 0);
            this.label_ProductModel_3.Name = "label_ProductModel_3";
            this.label_ProductModel_3.Size = new System.Drawing.Size(47, 30);
            this.label_ProductModel_3.TabIndex = 0;
            this.label_ProductModel_3.Text = "型号：";
            this.label_ProductModel_3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_OrderID_3
            // 
            this.label_OrderID_3.AutoSize = true;
            this.label_OrderID_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_OrderID_3.Location = new System.Drawing.Point(3, 30);
            this.label_OrderID_3.Name = "label_OrderID_3";
            this.label_OrderID_3.Size = new System.Drawing.Size(47, 30);
            this.label_OrderID_3.TabIndex = 1;
            this.label_OrderID_3.Text = "单号：";
            this.label_OrderID_3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Algorithm_3
            // 
            this.label_Algorithm_3.AutoSize = true;
            this.label_Algorithm_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Algorithm_3.Location = new System.Drawing.Point(3, 60);
            this.label_Algorithm_3.Name = "label_Algorithm_3";
            this.label_Algorithm_3.Size = new System.Drawing.Size(47, 30);
            this.label_Algorithm_3.TabIndex = 2;
            this.label_Algorithm_3.Text = "算法：";
            this.label_Algorithm_3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TxtProductModel_3
            // 
            this.TxtProductModel_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TxtProductModel_3.Location = new System.Drawing.Point(56, 4);
            this.TxtProductModel_3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.TxtProductModel_3.Name = "TxtProductModel_3";
            this.TxtProductModel_3.Size = new System.Drawing.Size(1, 23);
            this.TxtProductModel_3.TabIndex = 3;
            // 
            // TxtOrderID_3
            // 
            this.TxtOrderID_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TxtOrderID_3.Location = new System.Drawing.Point(56, 34);
            this.TxtOrderID_3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.TxtOrderID_3.Name = "TxtOrderID_3";
            this.TxtOrderID_3.Size = new System.Drawing.Size(1, 23);
            this.TxtOrderID_3.TabIndex = 4;
            // 
            // TxtAlgorithmContent_3
            // 
            this.TxtAlgorithmContent_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TxtAlgorithmContent_3.Location = new System.Drawing.Point(56, 93);
            this.TxtAlgorithmContent_3.Multiline = true;
            this.TxtAlgorithmContent_3.Name = "TxtAlgorithmContent_3";
            this.TxtAlgorithmContent_3.ReadOnly = true;
            this.TLP_Content_Part_3.SetRowSpan(this.TxtAlgorithmContent_3, 2);
            this.TxtAlgorithmContent_3.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TxtAlgorithmContent_3.Size = new System.Drawing.Size(1, 119);
            this.TxtAlgorithmContent_3.TabIndex = 5;
            this.toolTip1.SetToolTip(this.TxtAlgorithmContent_3, "数据格式：温度值1，温度值2，放大系数，阈值");
            // 
            // CbBAlgorithm_3
            // 
            this.CbBAlgorithm_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CbBAlgorithm_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbBAlgorithm_3.DropDownWidth = 200;
            this.CbBAlgorithm_3.FormattingEnabled = true;
            this.CbBAlgorithm_3.Location = new System.Drawing.Point(56, 63);
            this.CbBAlgorithm_3.Name = "CbBAlgorithm_3";
            this.CbBAlgorithm_3.Size = new System.Drawing.Size(1, 25);
            this.CbBAlgorithm_3.TabIndex = 6;
            // 
            // label_AlgorithmContent_3
            // 
            this.label_AlgorithmContent_3.AutoSize = true;
            this.label_AlgorithmContent_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_AlgorithmContent_3.Location = new System.Drawing.Point(3, 90);
            this.label_AlgorithmContent_3.Name = "label_AlgorithmContent_3";
            this.label_AlgorithmContent_3.Size = new System.Drawing.Size(47, 30);
            this.label_AlgorithmContent_3.TabIndex = 7;
            this.label_AlgorithmContent_3.Text = "内容：";
            this.label_AlgorithmContent_3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GpB_Part_2
            // 
            this.GpB_Part_2.Controls.Add(this.TLP_Part_2);
            this.GpB_Part_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GpB_Part_2.Location = new System.Drawing.Point(173, 3);
            this.GpB_Part_2.Name = "GpB_Part_2";
            this.GpB_Part_2.Size = new System.Drawing.Size(165, 243);
            this.GpB_Part_2.TabIndex = 5;
            this.GpB_Part_2.TabStop = false;
            this.GpB_Part_2.Text = "分单2";
            // 
            // TLP_Part_2
            // 
            this.TLP_Part_2.ColumnCount = 2;
            this.TLP_Part_2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_Part_2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 133F));
            this.TLP_Part_2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TLP_Part_2.Controls.Add(this.Lvw_Tools_2, 1, 0);
            this.TLP_Part_2.Controls.Add(this.TLP_Content_Part_2, 0, 0);
            this.TLP_Part_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLP_Part_2.Location = new System.Drawing.Point(3, 19);
            this.TLP_Part_2.Name = "TLP_Part_2";
            this.TLP_Part_2.RowCount = 1;
            this.TLP_Part_2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_Part_2.Size = new System.Drawing.Size(159, 221);
            this.TLP_Part_2.TabIndex = 0;
            // 
            // Lvw_Tools_2
            // 
            this.Lvw_Tools_2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.CH_ID_Tools_2,
            this.CH_ToolsID_Tools_2});
            this.Lvw_Tools_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lvw_Tools_2.FullRowSelect = true;
            this.Lvw_Tools_2.Location = new System.Drawing.Point(29, 3);
            this.Lvw_Tools_2.MultiSelect = false;
            this.Lvw_Tools_2.Name = "Lvw_Tools_2";
            this.Lvw_Tools_2.Size = new System.Drawing.Size(127, 215);
            this.Lvw_Tools_2.TabIndex = 0;
            this.Lvw_Tools_2.UseCompatibleStateImageBehavior = false;
            this.Lvw_Tools_2.View = System.Windows.Forms.View.Details;
            // 
            // CH_ID_Tools_2
            // 
            this.CH_ID_Tools_2.Text = "ID";
            this.CH_ID_Tools_2.Width = 35;
            // 
            // CH_ToolsID_Tools_2
            // 
            this.CH_ToolsID_Tools_2.Text = "工装编号";
            this.CH_ToolsID_Tools_2.Width = 66;
            // 
            // TLP_Content_Part_2
            // 
            this.TLP_Content_Part_2.ColumnCount = 3;
            this.TLP_Content_Part_2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.TLP_Content_Part_2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_Content_Part_2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.TLP_Content_Part_2.Controls.Add(this.label_ProductModel_2, 0, 0);
            this.TLP_Content_Part_2.Controls.Add(this.label_OrderID_2, 0, 1);
            this.TLP_Content_Part_2.Controls.Add(this.label_Algorithm_2, 0, 2);
            this.TLP_Content_Part_2.Controls.Add(this.TxtProductModel_2, 1, 0);
            this.TLP_Content_Part_2.Controls.Add(this.TxtOrderID_2, 1, 1);
            this.TLP_Content_Part_2.Controls.Add(this.TxtAlgorithmContent_2, 1, 3);
            this.TLP_Content_Part_2.Controls.Add(this.CbBAlgorithm_2, 1, 2);
            this.TLP_Content_Part_2.Controls.Add(this.label_AlgorithmContent_2, 0, 3);
            this.TLP_Content_Part_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLP_Content_Part_2.Location = new System.Drawing.Point(3, 3);
            this.TLP_Content_Part_2.Name = "TLP_Content_Part_2";
            this.TLP_Content_Part_2.RowCount = 5;
            this.TLP_Content_Part_2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLP_Content_Part_2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLP_Content_Part_2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLP_Content_Part_2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLP_Content_Part_2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_Content_Part_2.Size = new System.Drawing.Size(20, 215);
            this.TLP_Content_Part_2.TabIndex = 1;
            // 
            // label_ProductModel_2
            // 
            this.label_ProductModel_2.AutoSize = true;
            this.label_ProductModel_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ProductModel_2.Location = new System.Drawing.Point(3, 0);
            this.label_ProductModel_2.Name = "label_ProductModel_2";
            this.label_ProductModel_2.Size = new System.Drawing.Size(47, 30);
            this.label_ProductModel_2.TabIndex = 0;
            this.label_ProductModel_2.Text = "型号：";
            this.label_ProductModel_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_OrderID_2
            // 
            this.label_OrderID_2.AutoSize = true;
            this.label_OrderID_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_OrderID_2.Location = new System.Drawing.Point(3, 30);
            this.label_OrderID_2.Name = "label_OrderID_2";
            this.label_OrderID_2.Size = new System.Drawing.Size(47, 30);
            this.label_OrderID_2.TabIndex = 1;
            this.label_OrderID_2.Text = "单号：";
            this.label_OrderID_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Algorithm_2
            // 
            this.label_Algorithm_2.AutoSize = true;
            this.label_Algorithm_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Algorithm_2.Location = new System.Drawing.Point(3, 60);
            this.label_Algorithm_2.Name = "label_Algorithm_2";
            this.label_Algorithm_2.Size = new System.Drawing.Size(47, 30);
            this.label_Algorithm_2.TabIndex = 2;
            this.label_Algorithm_2.Text = "算法：";
            this.label_Algorithm_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TxtProductModel_2
            // 
            this.TxtProductModel_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TxtProductModel_2.Location = new System.Drawing.Point(56, 4);
            this.TxtProductModel_2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.TxtProductModel_2.Name = "TxtProductModel_2";
            this.TxtProductModel_2.Size = new System.Drawing.Size(1, 23);
            this.TxtProductModel_2.TabIndex = 3;
            // 
            // TxtOrderID_2
            // 
            this.TxtOrderID_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TxtOrderID_2.Location = new System.Drawing.Point(56, 34);
            this.TxtOrderID_2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.TxtOrderID_2.Name = "TxtOrderID_2";
            this.TxtOrderID_2.Size = new System.Drawing.Size(1, 23);
            this.TxtOrderID_2.TabIndex = 4;
            // 
            // TxtAlgorithmContent_2
            // 
            this.TxtAlgorithmContent_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TxtAlgorithmContent_2.Location = new System.Drawing.Point(56, 93);
            this.TxtAlgorithmContent_2.Multiline = true;
            this.TxtAlgorithmContent_2.Name = "TxtAlgorithmContent_2";
            this.TxtAlgorithmContent_2.ReadOnly = true;
            this.TLP_Content_Part_2.SetRowSpan(this.TxtAlgorithmContent_2, 2);
            this.TxtAlgorithmContent_2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TxtAlgorithmContent_2.Size = new System.Drawing.Size(1, 119);
            this.TxtAlgorithmContent_2.TabIndex = 5;
            this.toolTip1.SetToolTip(this.TxtAlgorithmContent_2, "数据格式：温度值1，温度值2，放大系数，阈值");
            // 
            // CbBAlgorithm_2
            // 
            this.CbBAlgorithm_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CbBAlgorithm_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbBAlgorithm_2.DropDownWidth = 200;
            this.CbBAlgorithm_2.FormattingEnabled = true;
            this.CbBAlgorithm_2.Location = new System.Drawing.Point(56, 63);
            this.CbBAlgorithm_2.Name = "CbBAlgorithm_2";
            this.CbBAlgorithm_2.Size = new System.Drawing.Size(1, 25);
            this.CbBAlgorithm_2.TabIndex = 6;
            // 
            // label_AlgorithmContent_2
            // 
            this.label_AlgorithmContent_2.AutoSize = true;
            this.label_AlgorithmContent_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_AlgorithmContent_2.Location = new System.Drawing.Point(3, 90);
            this.label_AlgorithmContent_2.Name = "label_AlgorithmContent_2";
            this.label_AlgorithmContent_2.Size = new System.Drawing.Size(47, 30);
            this.label_AlgorithmContent_2.TabIndex = 7;
            this.label_AlgorithmContent_2.Text = "内容：";
            this.label_AlgorithmContent_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GpB_Part_1
            // 
            this.GpB_Part_1.Controls.Add(this.TLP_Part_1);
            this.GpB_Part_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GpB_Part_1.Location = new System.Drawing.Point(3, 3);
            this.GpB_Part_1.Name = "GpB_Part_1";
            this.GpB_Part_1.Size = new System.Drawing.Size(164, 243);
            this.GpB_Part_1.TabIndex = 0;
            this.GpB_Part_1.TabStop = false;
            this.GpB_Part_1.Text = "分单1";
            // 
            // TLP_Part_1
            // 
            this.TLP_Part_1.ColumnCount = 2;
            this.TLP_Part_1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_Part_1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 133F));
            this.TLP_Part_1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TLP_Part_1.Controls.Add(this.Lvw_Tools_1, 1, 0);
            this.TLP_Part_1.Controls.Add(this.TLP_Content_Part_1, 0, 0);
            this.TLP_Part_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLP_Part_1.Location = new System.Drawing.Point(3, 19);
            this.TLP_Part_1.Name = "TLP_Part_1";
            this.TLP_Part_1.RowCount = 1;
            this.TLP_Part_1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_Part_1.Size = new System.Drawing.Size(158, 221);
            this.TLP_Part_1.TabIndex = 0;
            // 
            // Lvw_Tools_1
            // 
            this.Lvw_Tools_1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.CH_ID_Tools_1,
            this.CH_ToolsID_Tools_1});
            this.Lvw_Tools_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lvw_Tools_1.FullRowSelect = true;
            this.Lvw_Tools_1.Location = new System.Drawing.Point(28, 3);
            this.Lvw_Tools_1.MultiSelect = false;
            this.Lvw_Tools_1.Name = "Lvw_Tools_1";
            this.Lvw_Tools_1.Size = new System.Drawing.Size(127, 215);
            this.Lvw_Tools_1.TabIndex = 0;
            this.Lvw_Tools_1.UseCompatibleStateImageBehavior = false;
            this.Lvw_Tools_1.View = System.Windows.Forms.View.Details;
            // 
            // CH_ID_Tools_1
            // 
            this.CH_ID_Tools_1.Text = "ID";
            this.CH_ID_Tools_1.Width = 35;
            // 
            // CH_ToolsID_Tools_1
            // 
            this.CH_ToolsID_Tools_1.Text = "工装编号";
            this.CH_ToolsID_Tools_1.Width = 66;
            // 
            // TLP_Content_Part_1
            // 
            this.TLP_Content_Part_1.ColumnCount = 3;
            this.TLP_Content_Part_1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.TLP_Content_Part_1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_Content_Part_1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.TLP_Content_Part_1.Controls.Add(this.label_ProductModel_1, 0, 0);
            this.TLP_Content_Part_1.Controls.Add(this.label_OrderID_1, 0, 1);
            this.TLP_Content_Part_1.Controls.Add(this.label_Algorithm_1, 0, 2);
            this.TLP_Content_Part_1.Controls.Add(this.TxtProductModel_1, 1, 0);
            this.TLP_Content_Part_1.Controls.Add(this.TxtOrderID_1, 1, 1);
            this.TLP_Content_Part_1.Controls.Add(this.TxtAlgorithmContent_1, 1, 3);
            this.TLP_Content_Part_1.Controls.Add(this.CbBAlgorithm_1, 1, 2);
            this.TLP_Content_Part_1.Controls.Add(this.label_AlgorithmContent_1, 0, 3);
            this.TLP_Content_Part_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLP_Content_Part_1.Location = new System.Drawing.Point(3, 3);
            this.TLP_Content_Part_1.Name = "TLP_Content_Part_1";
            this.TLP_Content_Part_1.RowCount = 5;
            this.TLP_Content_Part_1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLP_Content_Part_1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLP_Content_Part_1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLP_Content_Part_1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLP_Content_Part_1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_Content_Part_1.Size = new System.Drawing.Size(19, 215);
            this.TLP_Content_Part_1.TabIndex = 1;
            // 
            // label_ProductModel_1
            // 
            this.label_ProductModel_1.AutoSize = true;
            this.label_ProductModel_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ProductModel_1.Location = new System.Drawing.Point(3, 0);
            this.label_ProductModel_1.Name = "label_ProductModel_1";
            this.label_ProductModel_1.Size = new System.Drawing.Size(47, 30);
            this.label_ProductModel_1.TabIndex = 0;
            this.label_ProductModel_1.Text = "型号：";
            this.label_ProductModel_1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_OrderID_1
            // 
            this.label_OrderID_1.AutoSize = true;
            this.label_OrderID_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_OrderID_1.Location = new System.Drawing.Point(3, 30);
            this.label_OrderID_1.Name = "label_OrderID_1";
            this.label_OrderID_1.Size = new System.Drawing.Size(47, 30);
            this.label_OrderID_1.TabIndex = 1;
            this.label_OrderID_1.Text = "单号：";
            this.label_OrderID_1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Algorithm_1
            // 
            this.label_Algorithm_1.AutoSize = true;
            this.label_Algorithm_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Algorithm_1.Location = new System.Drawing.Point(3, 60);
            this.label_Algorithm_1.Name = "label_Algorithm_1";
            this.label_Algorithm_1.Size = new System.Drawing.Size(47, 30);
            this.label_Algorithm_1.TabIndex = 2;
            this.label_Algorithm_1.Text = "算法：";
            this.label_Algorithm_1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TxtProductModel_1
            // 
            this.TxtProductModel_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TxtProductModel_1.Location = new System.Drawing.Point(56, 4);
            this.TxtProductModel_1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.TxtProductModel_1.Name = "TxtProductModel_1";
            this.TxtProductModel_1.Size = new System.Drawing.Size(1, 23);
            this.TxtProductModel_1.TabIndex = 3;
            // 
            // TxtOrderID_1
            // 
            this.TxtOrderID_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TxtOrderID_1.Location = new System.Drawing.Point(56, 34);
            this.TxtOrderID_1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.TxtOrderID_1.Name = "TxtOrderID_1";
            this.TxtOrderID_1.Size = new System.Drawing.Size(1, 23);
            this.TxtOrderID_1.TabIndex = 4;
            // 
            // TxtAlgorithmContent_1
            // 
            this.TxtAlgorithmContent_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TxtAlgorithmContent_1.Location = new System.Drawing.Point(56, 93);
            this.TxtAlgorithmContent_1.Multiline = true;
            this.TxtAlgorithmContent_1.Name = "TxtAlgorithmContent_1";
            this.TxtAlgorithmContent_1.ReadOnly = true;
            this.TLP_Content_Part_1.SetRowSpan(this.TxtAlgorithmContent_1, 2);
            this.TxtAlgorithmContent_1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TxtAlgorithmContent_1.Size = new System.Drawing.Size(1, 119);
            this.TxtAlgorithmContent_1.TabIndex = 5;
            this.toolTip1.SetToolTip(this.TxtAlgorithmContent_1, "数据格式：温度值1，温度值2，放大系数，阈值");
            // 
            // CbBAlgorithm_1
            // 
            this.CbBAlgorithm_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CbBAlgorithm_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbBAlgorithm_1.DropDownWidth = 200;
            this.CbBAlgorithm_1.FormattingEnabled = true;
            this.CbBAlgorithm_1.Location = new System.Drawing.Point(56, 63);
            this.CbBAlgorithm_1.Name = "CbBAlgorithm_1";
            this.CbBAlgorithm_1.Size = new System.Drawing.Size(1, 25);
            this.CbBAlgorithm_1.TabIndex = 6;
            // 
            // label_AlgorithmContent_1
            // 
            this.label_AlgorithmContent_1.AutoSize = true;
            this.label_AlgorithmContent_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_AlgorithmContent_1.Location = new System.Drawing.Point(3, 90);
            this.label_AlgorithmContent_1.Name = "label_AlgorithmContent_1";
            this.label_AlgorithmContent_1.Size = new System.Drawing.Size(47, 30);
            this.label_AlgorithmContent_1.TabIndex = 7;
            this.label_AlgorithmContent_1.Text = "内容：";
            this.label_AlgorithmContent_1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TLP_Button_1
            // 
            this.TLP_Button_1.ColumnCount = 5;
            this.TLP_Button_1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_Button_1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.TLP_Button_1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TLP_Button_1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.TLP_Button_1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TLP_Button_1.Controls.Add(this.BtnAdd_1, 1, 0);
            this.TLP_Button_1.Controls.Add(this.BtnDelete_1, 3, 0);
            this.TLP_Button_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLP_Button_1.Location = new System.Drawing.Point(3, 252);
            this.TLP_Button_1.Name = "TLP_Button_1";
            this.TLP_Button_1.RowCount = 1;
            this.TLP_Button_1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_Button_1.Size = new System.Drawing.Size(164, 34);
            this.TLP_Button_1.TabIndex = 4;
            // 
            // BtnAdd_1
            // 
            this.BtnAdd_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnAdd_1.Location = new System.Drawing.Point(-3, 3);
            this.BtnAdd_1.Name = "BtnAdd_1";
            this.BtnAdd_1.Size = new System.Drawing.Size(59, 28);
            this.BtnAdd_1.TabIndex = 0;
            this.BtnAdd_1.Text = "添加";
            this.BtnAdd_1.UseVisualStyleBackColor = true;
            // 
            // BtnDelete_1
            // 
            this.BtnDelete_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnDelete_1.Location = new System.Drawing.Point(82, 3);
            this.BtnDelete_1.Name = "BtnDelete_1";
            this.BtnDelete_1.Size = new System.Drawing.Size(59, 28);
            this.BtnDelete_1.TabIndex = 1;
            this.BtnDelete_1.Text = "删除";
            this.BtnDelete_1.UseVisualStyleBackColor = true;
            // 
            // TLP_Tools
            // 
            this.TLP_Tools.ColumnCount = 1;
            this.TLP_Tools.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_Tools.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TLP_Tools.Controls.Add(this.GpB_Tools_All, 0, 0);
            this.TLP_Tools.Controls.Add(this.GpB_ProductID, 0, 1);
            this.TLP_Tools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLP_Tools.Location = new System.Drawing.Point(3, 3);
            this.TLP_Tools.Name = "TLP_Tools";
            this.TLP_Tools.RowCount = 2;
            this.TLP_Tools.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLP_Tools.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLP_Tools.Size = new System.Drawing.Size(174, 578);
            this.TLP_Tools.TabIndex = 2;
            // 
            // GpB_Tools_All
            // 
            this.GpB_Tools_All.Controls.Add(this.Lvw_Tools_All);
            this.GpB_Tools_All.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GpB_Tools_All.Location = new System.Drawing.Point(3, 3);
            this.GpB_Tools_All.Name = "GpB_Tools_All";
            this.GpB_Tools_All.Size = new System.Drawing.Size(168, 283);
            this.GpB_Tools_All.TabIndex = 1;
            this.GpB_Tools_All.TabStop = false;
            this.GpB_Tools_All.Text = "工装";
            // 
            // Lvw_Tools_All
            // 
            this.Lvw_Tools_All.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.CH_ID_Tools_All,
            this.CH_ToolsID_Tools_All});
            this.Lvw_Tools_All.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lvw_Tools_All.FullRowSelect = true;
            this.Lvw_Tools_All.Location = new System.Drawing.Point(3, 19);
            this.Lvw_Tools_All.MultiSelect = false;
            this.Lvw_Tools_All.Name = "Lvw_Tools_All";
            this.Lvw_Tools_All.Size = new System.Drawing.Size(162, 261);
            this.Lvw_Tools_All.TabIndex = 2;
            this.Lvw_Tools_All.UseCompatibleStateImageBehavior = false;
            this.Lvw_Tools_All.View = System.Windows.Forms.View.Details;
            // 
            // CH_ID_Tools_All
            // 
            this.CH_ID_Tools_All.Text = "序号";
            this.CH_ID_Tools_All.Width = 45;
            // 
            // CH_ToolsID_Tools_All
            // 
            this.CH_ToolsID_Tools_All.Text = "工装编号";
            this.CH_ToolsID_Tools_All.Width = 88;
            // 
            // GpB_ProductID
            // 
            this.GpB_ProductID.Controls.Add(this.Lvw_ProductID);
            this.GpB_ProductID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GpB_ProductID.Location = new System.Drawing.Point(3, 292);
            this.GpB_ProductID.Name = "GpB_ProductID";
            this.GpB_ProductID.Size = new System.Drawing.Size(168, 283);
            this.GpB_ProductID.TabIndex = 2;
            this.GpB_ProductID.TabStop = false;
            this.GpB_ProductID.Text = "产品";
            // 
            // Lvw_ProductID
            // 
            this.Lvw_ProductID.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.CH_ID_ProductID,
            this.CH_ProductID_ProductID});
            this.Lvw_ProductID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lvw_ProductID.FullRowSelect = true;
            this.Lvw_ProductID.Location = new System.Drawing.Point(3, 19);
            this.Lvw_ProductID.MultiSelect = false;
            this.Lvw_ProductID.Name = "Lvw_ProductID";
            this.Lvw_ProductID.Size = new System.Drawing.Size(162, 261);
            this.Lvw_ProductID.TabIndex = 4;
            this.Lvw_ProductID.UseCompatibleStateImageBehavior = false;
            this.Lvw_ProductID.View = System.Windows.Forms.View.Details;
            // 
            // CH_ID_ProductID
            // 
            this.CH_ID_ProductID.Text = "序号";
            this.CH_ID_ProductID.Width = 45;
            // 
            // CH_ProductID_ProductID
            // 
            this.CH_ProductID_ProductID.Text = "产品编号";
            this.CH_ProductID_ProductID.Width = 88;
            // 
            // TLP_Templet
            // 
            this.TLP_Templet.ColumnCount = 5;
            this.TLP_Templet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.TLP_Templet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 644F));
            this.TLP_Templet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLP_Templet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.TLP_Templet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_Templet.Controls.Add(this.label2, 0, 0);
            this.TLP_Templet.Controls.Add(this.BtnTempletPath, 2, 0);
            this.TLP_Templet.Controls.Add(this.TxtTempletPath, 1, 0);
            this.TLP_Templet.Controls.Add(this.BtnClearTempletPath, 3, 0);
            this.TLP_Templet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLP_Templet.Location = new System.Drawing.Point(3, 3);
            this.TLP_Templet.Name = "TLP_Templet";
            this.TLP_Templet.RowCount = 3;
            this.TLP_Templet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLP_Templet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TLP_Templet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_Templet.Size = new System.Drawing.Size(527, 584);
            this.TLP_Templet.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 30);
            this.label2.TabIndex = 1;
            this.label2.Text = "模板路径：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BtnTempletPath
            // 
            this.BtnTempletPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnTempletPath.Location = new System.Drawing.Point(733, 3);
            this.BtnTempletPath.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.BtnTempletPath.Name = "BtnTempletPath";
            this.BtnTempletPath.Size = new System.Drawing.Size(28, 24);
            this.BtnTempletPath.TabIndex = 3;
            this.BtnTempletPath.Text = ".....";
            this.BtnTempletPath.UseVisualStyleBackColor = true;
            // 
            // TxtTempletPath
            // 
            this.TxtTempletPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TxtTempletPath.Location = new System.Drawing.Point(91, 4);
            this.TxtTempletPath.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.TxtTempletPath.Name = "TxtTempletPath";
            this.TxtTempletPath.ReadOnly = true;
            this.TxtTempletPath.Size = new System.Drawing.Size(638, 23);
            this.TxtTempletPath.TabIndex = 2;
            // 
            // BtnClearTempletPath
            // 
            this.BtnClearTempletPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnClearTempletPath.Location = new System.Drawing.Point(765, 3);
            this.BtnClearTempletPath.Name = "BtnClearTempletPath";
            this.BtnClearTempletPath.Size = new System.Drawing.Size(54, 24);
            this.BtnClearTempletPath.TabIndex = 4;
            this.BtnClearTempletPath.Text = "清空";
            this.BtnClearTempletPath.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 7;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 366F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.label1, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.Rtn_CalculateType_Templet, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.TxtOutFilePath, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.BtnOutFilePath, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.Rtn_CalculateType_Calculate, 2, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1072, 30);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(275, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 30);
            this.label1.TabIndex = 0;
            this.label1.Text = "输出路径：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Rtn_CalculateType_Templet
            // 
            this.Rtn_CalculateType_Templet.AutoSize = true;
            this.Rtn_CalculateType_Templet.Checked = true;
            this.Rtn_CalculateType_Templet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Rtn_CalculateType_Templet.Location = new System.Drawing.Point(23, 3);
            this.Rtn_CalculateType_Templet.Name = "Rtn_CalculateType_Templet";
            this.Rtn_CalculateType_Templet.Size = new System.Drawing.Size(120, 24);
            this.Rtn_CalculateType_Templet.TabIndex = 0;
            this.Rtn_CalculateType_Templet.TabStop = true;
            this.Rtn_CalculateType_Templet.Text = "\u007F按模板导出";
            this.Rtn_CalculateType_Templet.UseVisualStyleBackColor = true;
            // 
            // TxtOutFilePath
            // 
            this.TxtOutFilePath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TxtOutFilePath.Location = new System.Drawing.Point(375, 4);
            this.TxtOutFilePath.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.TxtOutFilePath.Name = "TxtOutFilePath";
            this.TxtOutFilePath.ReadOnly = true;
            this.TxtOutFilePath.Size = new System.Drawing.Size(360, 23);
            this.TxtOutFilePath.TabIndex = 0;
            // 
            // BtnOutFilePath
            // 
            this.BtnOutFilePath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnOutFilePath.Location = new System.Drawing.Point(739, 3);
            this.BtnOutFilePath.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.BtnOutFilePath.Name = "BtnOutFilePath";
            this.BtnOutFilePath.Size = new System.Drawing.Size(28, 24);
            this.BtnOutFilePath.TabIndex = 1;
            this.BtnOutFilePath.Text = "...";
            this.BtnOutFilePath.UseVisualStyleBackColor = true;
            // 
            // Rtn_CalculateType_Calculate
            // 
            this.Rtn_CalculateType_Calculate.AutoSize = true;
            this.Rtn_CalculateType_Calculate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Rtn_CalculateType_Calculate.Location = new System.Drawing.Point(149, 3);
            this.Rtn_CalculateType_Calculate.Name = "Rtn_CalculateType_Calculate";
            this.Rtn_CalculateType_Calculate.Size = new System.Drawing.Size(120, 24);
            this.Rtn_CalculateType_Calculate.TabIndex = 1;
            this.Rtn_CalculateType_Calculate.Text = "计算后导出";
            this.Rtn_CalculateType_Calculate.UseVisualStyleBackColor = true;
            // 
            // TemperatureDriftDlg
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(1072, 671);
            this.Controls.Add(this.TLP_All);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TemperatureDriftDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "温漂设置";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.TLP_Button.ResumeLayout(false);
            this.TLP_All.ResumeLayout(false);
            this.TLP_TypeControl.ResumeLayout(false);
            this.TLP_Content.ResumeLayout(false);
            this.TLP_Algorithm_Part_All.ResumeLayout(false);
            this.TLP_Button_3.ResumeLayout(false);
            this.TLP_Button_4.ResumeLayout(false);
            this.TLP_Button_2.ResumeLayout(false);
            this.GpB_Part_4.ResumeLayout(false);
            this.TLP_Part_4.ResumeLayout(false);
            this.TLP_Content_Part_4.ResumeLayout(false);
            this.TLP_Content_Part_4.PerformLayout();
            this.GpB_Part_3.ResumeLayout(false);
            this.TLP_Part_3.ResumeLayout(false);
            this.TLP_Content_Part_3.ResumeLayout(false);
            this.TLP_Content_Part_3.PerformLayout();
            this.GpB_Part_2.ResumeLayout(false);
            this.TLP_Part_2.ResumeLayout(false);
            this.TLP_Content_Part_2.ResumeLayout(false);
            this.TLP_Content_Part_2.PerformLayout();
            this.GpB_Part_1.ResumeLayout(false);
            this.TLP_Part_1.ResumeLayout(false);
            this.TLP_Content_Part_1.ResumeLayout(false);
            this.TLP_Content_Part_1.PerformLayout();
            this.TLP_Button_1.ResumeLayout(false);
            this.TLP_Tools.ResumeLayout(false);
            this.GpB_Tools_All.ResumeLayout(false);
            this.GpB_ProductID.ResumeLayout(false);
            this.TLP_Templet.ResumeLayout(false);
            this.TLP_Templet.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #region 控件成员
        /// <summary>
        /// Owns errorProvider1 and toolTip1, which Dispose releases through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Enter triggers this button through AcceptButton, and OnBtnOK decides whether the dialog
        /// closes.
        /// </summary>
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.TableLayoutPanel TLP_All;
        private System.Windows.Forms.TableLayoutPanel TLP_Button;
        /// <summary>
        /// Hidden except in calculate mode after the shortcut toggle.
        /// </summary>
        private System.Windows.Forms.Button BtnAlgorithmEdit;
        /// <summary>
        /// Clears the four part views and their lists, not the all-tools view.
        /// </summary>
        private System.Windows.Forms.Button BtnClearAllLvw;
        /// <summary>
        /// SetDisplayUI rebuilds its column styles on every mode change.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel TLP_TypeControl;
        /// <summary>
        /// Shown only in calculate mode; it holds the tool lists and the four parts.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel TLP_Content;
        private System.Windows.Forms.TableLayoutPanel TLP_Algorithm_Part_All;
        private System.Windows.Forms.TableLayoutPanel TLP_Button_3;
        private System.Windows.Forms.Button BtnAdd_3;
        private System.Windows.Forms.Button BtnDelete_3;
        private System.Windows.Forms.TableLayoutPanel TLP_Button_4;
        private System.Windows.Forms.Button BtnAdd_4;
        private System.Windows.Forms.Button BtnDelete_4;
        private System.Windows.Forms.TableLayoutPanel TLP_Button_2;
        private System.Windows.Forms.Button BtnAdd_2;
        private System.Windows.Forms.Button BtnDelete_2;
        private System.Windows.Forms.GroupBox GpB_Part_4;
        private System.Windows.Forms.TableLayoutPanel TLP_Part_4;
        /// <summary>
        /// Allows at most one selected row, which m_Index_Lvw_Tools_4 records.
        /// </summary>
        private System.Windows.Forms.ListView Lvw_Tools_4;
        private System.Windows.Forms.ColumnHeader CH_ID_Tools_4;
        private System.Windows.Forms.ColumnHeader CH_ToolsID_Tools_4;
        private System.Windows.Forms.TableLayoutPanel TLP_Content_Part_4;
        private System.Windows.Forms.Label label_ProductModel_4;
        private System.Windows.Forms.Label label_OrderID_4;
        private System.Windows.Forms.Label label_Algorithm_4;
        private System.Windows.Forms.TextBox TxtProductModel_4;
        private System.Windows.Forms.TextBox TxtOrderID_4;
        /// <summary>
        /// Read-only; shows the m_AlgorithContent_Show text of the chosen algorithm.
        /// </summary>
        private System.Windows.Forms.TextBox TxtAlgorithmContent_4;
        /// <summary>
        /// DropDownList style, so only listed algorithms can be chosen and SelectedIndex is the
        /// whole selection.
        /// </summary>
        private System.Windows.Forms.ComboBox CbBAlgorithm_4;
        private System.Windows.Forms.Label label_AlgorithmContent_4;
        private System.Windows.Forms.GroupBox GpB_Part_3;
        private System.Windows.Forms.TableLayoutPanel TLP_Part_3;
        private System.Windows.Forms.ListView Lvw_Tools_3;
        private System.Windows.Forms.ColumnHeader CH_ID_Tools_3;
        private System.Windows.Forms.ColumnHeader CH_ToolsID_Tools_3;
        private System.Windows.Forms.TableLayoutPanel TLP_Content_Part_3;
        private System.Windows.Forms.Label label_ProductModel_3;
        private System.Windows.Forms.Label label_OrderID_3;
        private System.Windows.Forms.Label label_Algorithm_3;
        private System.Windows.Forms.TextBox TxtProductModel_3;
        private System.Windows.Forms.TextBox TxtOrderID_3;
        private System.Windows.Forms.TextBox TxtAlgorithmContent_3;
        private System.Windows.Forms.ComboBox CbBAlgorithm_3;
        private System.Windows.Forms.Label label_AlgorithmContent_3;
        private System.Windows.Forms.GroupBox GpB_Part_2;
        private System.Windows.Forms.TableLayoutPanel TLP_Part_2;
        private System.Windows.Forms.ListView Lvw_Tools_2;
        private System.Windows.Forms.ColumnHeader CH_ID_Tools_2;
        private System.Windows.Forms.ColumnHeader CH_ToolsID_Tools_2;
        private System.Windows.Forms.TableLayoutPanel TLP_Content_Part_2;
        private System.Windows.Forms.Label label_ProductModel_2;
        private System.Windows.Forms.Label label_OrderID_2;
        private System.Windows.Forms.Label label_Algorithm_2;
        private System.Windows.Forms.TextBox TxtProductModel_2;
        private System.Windows.Forms.TextBox TxtOrderID_2;
        private System.Windows.Forms.TextBox TxtAlgorithmContent_2;
        private System.Windows.Forms.ComboBox CbBAlgorithm_2;
        private System.Windows.Forms.Label label_AlgorithmContent_2;
        private System.Windows.Forms.GroupBox GpB_Part_1;
        private System.Windows.Forms.TableLayoutPanel TLP_Part_1;
        private System.Windows.Forms.TableLayoutPanel TLP_Content_Part_1;
        private System.Windows.Forms.Label label_ProductModel_1;
        private System.Windows.Forms.Label label_OrderID_1;
        private System.Windows.Forms.Label label_Algorithm_1;
        private System.Windows.Forms.TextBox TxtProductModel_1;
        private System.Windows.Forms.TextBox TxtOrderID_1;
        private System.Windows.Forms.TextBox TxtAlgorithmContent_1;
        private System.Windows.Forms.ComboBox CbBAlgorithm_1;
        private System.Windows.Forms.Label label_AlgorithmContent_1;
        private System.Windows.Forms.TableLayoutPanel TLP_Button_1;
        private System.Windows.Forms.Button BtnAdd_1;
        private System.Windows.Forms.Button BtnDelete_1;
        private System.Windows.Forms.TableLayoutPanel TLP_Tools;
        private System.Windows.Forms.GroupBox GpB_Tools_All;
        /// <summary>
        /// Lists enabled tools only; its rows index m_List_Galralix_ToolsItem_Enabled.
        /// </summary>
        private System.Windows.Forms.ListView Lvw_Tools_All;
        private System.Windows.Forms.ColumnHeader CH_ID_Tools_All;
        private System.Windows.Forms.ColumnHeader CH_ToolsID_Tools_All;
        private System.Windows.Forms.GroupBox GpB_ProductID;
        /// <summary>
        /// Display only; rebuilt whenever the recorded all-tools row changes.
        /// </summary>
        private System.Windows.Forms.ListView Lvw_ProductID;
        private System.Windows.Forms.ColumnHeader CH_ID_ProductID;
        private System.Windows.Forms.ColumnHeader CH_ProductID_ProductID;
        /// <summary>
        /// Shown only in template mode.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel TLP_Templet;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button BtnTempletPath;
        /// <summary>
        /// Read-only; filled by the folder browser or by SetOutFilePath.
        /// </summary>
        private System.Windows.Forms.TextBox TxtOutFilePath;
        private System.Windows.Forms.TextBox TxtTempletPath;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// Checked by default, matching the initial m_ExportType of 0.
        /// </summary>
        private System.Windows.Forms.RadioButton Rtn_CalculateType_Templet;
        private System.Windows.Forms.RadioButton Rtn_CalculateType_Calculate;
        private System.Windows.Forms.Button BtnOutFilePath;
        private System.Windows.Forms.ListView Lvw_Tools_1;
        private System.Windows.Forms.ColumnHeader CH_ID_Tools_1;
        private System.Windows.Forms.ColumnHeader CH_ToolsID_Tools_1;
        private System.Windows.Forms.Button BtnClearTempletPath;
        /// <summary>
        /// Shows the data-format hint on each algorithm content box.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Cleared at the start of each validation and set on the first failing box.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider1;
        #endregion
    }
}
