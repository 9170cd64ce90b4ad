/*
 * Exposes part of a database-backed API object in two forms: managed methods that return Dot
 * result objects, and unsafe overloads that take char pointers, turn them into strings with CC2S
 * and repack the results into structs whose strings live in unmanaged memory. Login and order
 * lookup follow the same path: build SQL text, run Connect, InitServer and QueryData in
 * short-circuit order, then map the first returned row or the failure into a code and message,
 * where 10 means success and 1 means failure. The temperature drift dialog, the algorithm loader
 * and the update event all read or replace shared member lists such as
 * m_List_Galralix_AlgorithmItem, so whichever runs last sets the state the dialog is next loaded
 * with. Dispose routes cleanup through ReleaseResources.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;

using System.Runtime.InteropServices;

namespace IxroLio
{
    public partial class IxroLio_API : IDisposable
    {     
        /// <summary>
        /// Shows the temperature drift dialog and returns 1 when the user confirms, 0 on cancel, -1
        /// when the path is empty or the settings file is rejected, and -10 for any other dialog
        /// result.
        /// </summary>
        public int ShowTemperatureDriftDlg(string CFGFilePath)
        {
             // Only the empty string is rejected here; a null path is passed on to SetSetting.
             if(CFGFilePath =="")
             {
                 return -1;//参数为空返回
             }

             // The using block disposes the dialog on every return path, including the early -1
             // when SetSetting fails.
             using (TemperatureDriftDlg dlg = new TemperatureDriftDlg())
             {
                  // The current member state is pushed into the dialog first, then SetSetting
                  // loads the configuration file, and only after both does the dialog open
                  // modally.
                  dlg.SetList_Galralix_ToolsItem(m_List_Galralix_ToolsItem_1, 
                                                  m_List_Galralix_ToolsItem_2, 
                                                  m_List_Galralix_ToolsItem_3, 
                                                  m_List_Galralix_ToolsItem_4);

                  dlg.SetAlgorithmItemParam(m_List_Galralix_AlgorithmItem,
                                                m_List_Index_AlgorithmItem,
                                                m_Galralix_SqlConnection);

                  dlg.SetList_OrderInfor(m_List_ProductModel,
                                             m_List_OrderID);

                  dlg.SetOutFilePath(m_OutFilePath);

                  dlg.SetTempletPath(m_TemplateFullPath);

                  dlg.SetExportType(m_ExportType);

                  // When the settings file is rejected, the dialog is never shown and no member
                  // field is changed.
                  if (false == dlg.SetSetting(CFGFilePath))
                  {
                      return -1;
                  }

                  DialogResult dialogResult = dlg.ShowDialog();
                  // Only on OK are the edited values copied back; index 1 to 4 of
                  // GetList_Galralix_ToolsItem map to the fields ending in _1 to _4.
                  if (dialogResult == DialogResult.OK)
                  {
                      m_List_Galralix_ToolsItem_1 = dlg.GetList_Galralix_ToolsItem(1);
                      m_List_Galralix_ToolsItem_2 = dlg.GetList_Galralix_ToolsItem(2);
                      m_List_Galralix_ToolsItem_3 = dlg.GetList_Galralix_ToolsItem(3);
                      m_List_Galralix_ToolsItem_4 = dlg.GetList_Galralix_ToolsItem(4);

                      m_List_ProductModel = dlg.GetList_ProductModel();
                      m_List_OrderID = dlg.GetList_OrderID();

                      m_List_Galralix_AlgorithmItem = dlg.GetList_Galralix_AlgorithmItem();
                      m_List_Index_AlgorithmItem = dlg.GetList_Index_AlgorithmItem();

                      m_OutFilePath = dlg.GetOutFilePath();

                      m_TemplateFullPath = dlg.GetTempletPath();

                      m_ExportType = dlg.GetExportType();

                      return 1;
                  }
                  else if (dialogResult == DialogResult.Cancel)
                  {
                      // On cancel every member keeps the value it had before the dialog opened.
                      return 0;
                  }
                  else
                  {
                      // Results such as Abort or None land here, again leaving member state
                      // untouched.
                      return -10;
                  }
             }
        }

        /// <summary>
        /// Pointer overload for unmanaged callers; the converted string takes the same path and
        /// gives the same return codes as the managed overload.
        /// </summary>
        public unsafe int ShowTemperatureDriftDlg(char* CFGFilePath)
        {
            string s_CFGFilePath = CC2S(CFGFilePath);

            return this.ShowTemperatureDriftDlg(s_CFGFilePath);
        }

        /// <summary>
        /// List is a reference type, so the field and the caller now share one list object, and
        /// later changes the caller makes to it are seen here.
        /// </summary>
        public void OnEvent_UpDateAlgorithm_Server(List<Galralix_AlgorithmItem> List_AlgorithmItem)
        {
            m_List_Galralix_AlgorithmItem = List_AlgorithmItem;
        }

        /// <summary>
        /// 在已打开的连接上按ID顺序读取[AlgorithmItem]表的算法；表不存在时为空列表
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool LoadList_AlgorithmItem()
        {
            // The connection must already be open; this method never opens it and reports failure
            // with a fixed error text instead.
            if (m_Galralix_SqlConnection.State != ConnectionState.Open)
            {
                m_Galralix_LastError = "The Connection Is Not Established!";
                return false;
            }
            try
            {
                SqlCommand ExeSqlCommand = new SqlCommand();
                ExeSqlCommand.Connection = m_Galralix_SqlConnection;
                // In sysobjects type 'U' marks a user table; when the table is missing the batch
                // yields no result set, Read returns false at once and the list stays empty.
                ExeSqlCommand.CommandText = "if exists ( select * from  sysobjects where name = @TableName and type = 'U') begin "
                    + "SELECT AlgorithmName,Note,AlgorithContent,AlgorithContent_Show FROM [AlgorithmItem] ORDER BY ID end ";
                ExeSqlCommand.Parameters.AddWithValue("@TableName", "AlgorithmItem");
                // Rows go into a local list that is assigned to the member only after every row is
                // read, so an exception partway through leaves the previous list in place.
                List<Galralix_AlgorithmItem> List_AlgorithmItem = new List<Galralix_AlgorithmItem>();
                using (SqlDataReader Reader = ExeSqlCommand.ExecuteReader())
                {
                    while (Reader.Read())
                    {
                        Galralix_AlgorithmItem AlgorithmItem = new Galralix_AlgorithmItem();
                        // DBNull.ToString returns an empty string, so NULL columns become ""
                        // rather than failing.
                        AlgorithmItem.m_AlgorithmName = Reader["AlgorithmName"].ToString();
                        AlgorithmItem.m_Note = Reader["Note"].ToString();
                        AlgorithmItem.m_AlgorithContent = Reader["AlgorithContent"].ToString();
                        AlgorithmItem.m_AlgorithContent_Show = Reader["AlgorithContent_Show"].ToString();
                        // LoadData runs per item after its four text fields are set; an exception
                        // it throws is caught below like a database error.
                        AlgorithmItem.LoadData();
                        List_AlgorithmItem.Add(AlgorithmItem);
                    }
                }
                m_List_Galralix_AlgorithmItem = List_AlgorithmItem;
                return true;
            }
            catch (Exception ex)
            {
                // The error text is kept in m_Galralix_LastError and the method returns false.
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }
        }

        /// <summary>
        /// Looks up a user by name and password and returns code 10 with the group and permission
        /// on a match, or code 1 with a message otherwise.
        /// </summary>
        public Galralix_LoginData_Dot UserLogin(string User_Name, string User_Password)
        {
            Galralix_LoginData_Dot login_data = new Galralix_LoginData_Dot();
            login_data.m_User_Name = User_Name;
            login_data.m_User_Password = User_Password;

            #region 获取产品信息
            string strSql;
            string TableName = "UserOption";
            DataTable table = new DataTable();

            strSql = string.Format("Select * From [{0}] ", TableName);
            // Null inputs become empty strings and each single quote is doubled before being
            // placed inside the quoted literal, so ab'c is written as 'ab''c'.
            strSql += string.Format("where Convert(Nvarchar(MAX),User_Name) = '{0}' And ", (User_Name ?? "").Replace("'", "''"));
            strSql += string.Format("Convert(Nvarchar(MAX),User_Password) = '{0}' ; ", (User_Password ?? "").Replace("'", "''"));

            // The calls short-circuit: if Connect returns false, InitServer and QueryData are not
            // run, and the failure branch reports whatever m_Galralix_LastError holds at that
            // point.
            if (Connect() && InitServer() 
                && QueryData(TableName, strSql, ref table, 30))
            {
                // No matching row gives the same code and message whether the name or the password
                // was wrong.
                if (table.Rows.Count < 1)
                {
                    login_data.m_Code = 1;
                    login_data.m_Message = "用户不存在，或者密码错误！";
                }
                else
                {
                    // Only the first row is read; Convert.ToInt32 throws FormatException for a
                    // non-integer permission, and nothing here catches it.
                    login_data.m_User_Group = table.Rows[0]["User_Group"].ToString();
                    login_data.m_User_Permission = Convert.ToInt32(table.Rows[0]["User_Permission"].ToString());
                    //返回成功信息
                    login_data.m_Code = 10;
                    login_data.m_Message = "Galralix:Execute_OK";
                }

                return login_data;
            }
            else
            {
                // Failure while connecting or querying also yields code 1, told apart from a bad
                // login only by the message text.
                login_data.m_Code = 1;
                login_data.m_Message = m_Galralix_LastError;

                return login_data;
            }
            #endregion

        }

        /// <summary>
        /// Pointer overload that converts both inputs, runs the managed login and copies each
        /// result into the unmanaged struct.
        /// </summary>
        public unsafe Galralix_LoginData UserLogin(char* User_Name, char* User_Password)
        {
            string s_User_Name = CC2S(User_Name);
            string s_User_Password = CC2S(User_Password);

            //数据结构
            Galralix_LoginData_Dot login_data_dot = this.UserLogin(s_User_Name, s_User_Password);

            //接口结构
            Galralix_LoginData login_data = new Galralix_LoginData();

            // Each StringToHGlobalUni call allocates a new unmanaged UTF-16 buffer; ownership
            // passes with the returned struct, and such buffers are released with
            // Marshal.FreeHGlobal.
            login_data.m_Message = (char*)Marshal.StringToHGlobalUni(login_data_dot.m_Message).ToPointer();
            login_data.m_Code = login_data_dot.m_Code;

            login_data.m_User_Name = (char*)Marshal.StringToHGlobalUni(login_data_dot.m_User_Name).ToPointer();
            login_data.m_User_Password = (char*)Marshal.StringToHGlobalUni(login_data_dot.m_User_Password).ToPointer();
            login_data.m_User_Group = (char*)Marshal.StringToHGlobalUni(login_data_dot.m_User_Group).ToPointer();
            login_data.m_User_Permission = login_data_dot.m_User_Permission;

            // Debug.WriteLine is compiled only in DEBUG builds; the password is always printed as
            // a mask, never its value.
            System.Diagnostics.Debug.WriteLine("Message: \t" + CC2S(login_data.m_Message));
            System.Diagnostics.Debug.WriteLine("Code: \t\t" + string.Format("{0}", login_data.m_Code));
            System.Diagnostics.Debug.WriteLine("User_Name: \t" + CC2S(login_data.m_User_Name));
            System.Diagnostics.Debug.WriteLine("User_Password: \t" + "******");
            System.Diagnostics.Debug.WriteLine("User_Group: \t" + CC2S(login_data.m_User_Group));
            System.Diagnostics.Debug.WriteLine("User_Permission: \t" + string.Format("{0}", login_data.m_User_Permission));

              return login_data;
        }

        /// <summary>
        /// Finds the order whose product ID range contains ProductID and fills the result from its
        /// first row; code 10 means found and parsed, code 1 means not found, query failure or a
        /// parse error.
        /// </summary>
        public Galralix_OrderInformation_Dot GetOrderInfor(long ProductID)
        {
            Galralix_OrderInformation_Dot order_infor_dot = new Galralix_OrderInformation_Dot();

            #region 获取产品信息
            //获取产品单据信息单据编号获取数据
            string strSql;
            string TableName = "OrderInfomation";
            DataTable table = new DataTable();

            strSql = string.Format("Select * From [{0}] ", TableName);
            // The ID is a long formatted into the SQL as digits, and both bounds are inclusive: ID
            // 1005 matches a row with First 1000 and Last 1999, and also one with First 1005 and
            // Last 1005.
            strSql += string.Format("where ProductID_First <= {0} And ProductID_Last >= {0} ;", ProductID);

            if (Connect() && InitServer() && QueryData(TableName, strSql, ref table, 30))
            {
                if (table.Rows.Count < 1)
                {
                    order_infor_dot.m_Code = 1;
                    order_infor_dot.m_Message = "没有查询到相关订单信息！";
                }
                else
                {
                    //返回成功信息
                    order_infor_dot.m_Code = 10;
                    order_infor_dot.m_Message = "Galralix:Execute_OK";

                    // When ranges overlap, only the first returned row is used.
                    DataRow row = table.Rows[0];

                    // Any conversion failure, such as a NULL date read as "" and handed to
                    // DateTime.Parse, jumps to the catch; fields assigned before that point keep
                    // their values.
                    try
                    {
                        order_infor_dot.m_KeyID = Convert.ToInt32(row["ID"].ToString());
                        order_infor_dot.m_CreatedTime = DateTime.Parse(row["CreatedTime"].ToString());
                        order_infor_dot.m_ReviewID = row["ReviewID"].ToString();
                        order_infor_dot.m_OrderID = row["OrderID"].ToString();
                        order_infor_dot.m_ProductModel = row["ProductModel"].ToString();
                        order_infor_dot.m_OrderEffective = row["OrderEffective"].ToString();

                        order_infor_dot.m_OrderTotalCount = Convert.ToInt32(row["OrderTotalCount"].ToString());
                        order_infor_dot.m_CompletedCount = Convert.ToInt32(row["CompletedCount"].ToString());
                        order_infor_dot.m_WarehousingCount = Convert.ToInt32(row["WarehousingCount"].ToString());

                        order_infor_dot.m_ProductID_First = Convert.ToInt64(row["ProductID_First"].ToString());
                        order_infor_dot.m_ProductID_Last = Convert.ToInt64(row["ProductID_Last"].ToString());

                        order_infor_dot.m_WorkingHours = Convert.ToSingle(row["WorkingHours"].ToString());

                        order_infor_dot.m_OrderStatus = row["OrderStatus"].ToString();
                        order_infor_dot.m_Operator = row["Operator"].ToString();

                        order_infor_dot.m_BeginDate = DateTime.Parse(row["BeginDate"].ToString());
                        order_infor_dot.m_BeginDate_ModifyTime = DateTime.Parse(row["BeginDate_ModifyTime"].ToString());
                        order_infor_dot.m_BeginDate_ModifyUser = row["BeginDate_ModifyUser"].ToString();

                        order_infor_dot.m_EndDate = DateTime.Parse(row["EndDate"].ToString());
                        order_infor_dot.m_EndDate_ModifyTime = DateTime.Parse(row["EndDate_ModifyTime"].ToString());
                        order_infor_dot.m_EndDate_ModifyUser = row["EndDate_ModifyUser"].ToString();

                        order_infor_dot.m_DeliveryDate = DateTime.Parse(row["DeliveryDate"].ToString());
                        order_infor_dot.m_DeliveryDate_ModifyTime = DateTime.Parse(row["DeliveryDate_ModifyTime"].ToString());
                        order_infor_dot.m_DeliveryDate_ModifyUser = row["DeliveryDate_ModifyUser"].ToString();

                        order_infor_dot.m_Note = row["Note"].ToString();
                        order_infor_dot.m_NoteFilePath = row["NoteFilePath"].ToString();

                        order_infor_dot.m_PerWorkingHours = Convert.ToSingle(row["PerWorkingHours"].ToString());

                        order_infor_dot.m_DeleteFlag = Convert.ToInt32(row["DeleteFlag"].ToString());

                        order_infor_dot.m_Reserve1 = row["ReserveStr1"].ToString();
                        order_infor_dot.m_Reserve2 = row["ReserveStr2"].ToString();
                        order_infor_dot.m_Reserve3 = row["ReserveStr3"].ToString();
                        order_infor_dot.m_Reserve4 = row["ReserveStr4"].ToString();
                        order_infor_dot.m_Reserve5 = row["ReserveStr5"].ToString();

                    }
                    catch (Exception ex)
                    {
                        order_infor_dot.m_Code = 1;
                        // ex.ToString includes the exception type and stack trace, not only the
                        // message.
                        order_infor_dot.m_Message = ex.ToString();
                    }
                }

                return order_infor_dot;
            }
            else
            {
                order_infor_dot.m_Code = 1;
                order_infor_dot.m_Message = m_Galralix_LastError;

                return order_infor_dot;
            }
            #endregion

        }

        /// <summary>
        /// Parses text into a product ID before the numeric lookup.
        /// </summary>
        public Galralix_OrderInformation_Dot GetOrderInfor(string ProductIDStr)
        {
            long ProductID;
            // Null becomes "" and surrounding spaces are trimmed, so " 1005 " looks up 1005, while
            // "10A5" or a value beyond the long range falls through to code 1.
            if (long.TryParse((ProductIDStr ?? "").Trim(), out ProductID))
            {
                return this.GetOrderInfor(ProductID);
            }

            Galralix_OrderInformation_Dot order_infor_dot = new Galralix_OrderInformation_Dot();
            order_infor_dot.m_Code = 1;
            order_infor_dot.m_Message = "产品编号不是数字！";
            return order_infor_dot;
        }

        /// <summary>
        /// Pointer overload that runs the string lookup and copies every field into the unmanaged
        /// struct, turning dates and product IDs into strings.
        /// </summary>
        public unsafe Galralix_OrderInformation GetOrderInfor(char* ProductIDStr)
        {
            string s_ProductIDStr = CC2S(ProductIDStr);

            //数据结构
            Galralix_OrderInformation_Dot order_infor_dot = this.GetOrderInfor(s_ProductIDStr);

            //接口结构
            Galralix_OrderInformation order_infor = new Galralix_OrderInformation();

            order_infor.m_Message = (char*)Marshal.StringToHGlobalUni(order_infor_dot.m_Message).ToPointer();
            order_infor.m_Code = order_infor_dot.m_Code;

            order_infor.m_KeyID = order_infor_dot.m_KeyID;

            // CreatedTime keeps its time of day as 24-hour hours, minutes and seconds, unlike the
            // other date fields below.
            string s_CreatedTime = order_infor_dot.m_CreatedTime.ToString("yyyy-MM-dd HH:mm:ss");
            order_infor.m_CreatedTimeStr = (char*)Marshal.StringToHGlobalUni(s_CreatedTime).ToPointer();

            order_infor.m_ReviewID = (char*)Marshal.StringToHGlobalUni(order_infor_dot.m_ReviewID).ToPointer();
            order_infor.m_OrderID = (char*)Marshal.StringToHGlobalUni(order_infor_dot.m_OrderID).ToPointer();
            order_infor.m_ProductModel = (char*)Marshal.StringToHGlobalUni(order_infor_dot.m_ProductModel).ToPointer();
            order_infor.m_OrderEffective = (char*)Marshal.StringToHGlobalUni(order_infor_dot.m_OrderEffective).ToPointer();

            order_infor.m_OrderTotalCount = order_infor_dot.m_OrderTotalCount;
            order_infor.m_CompletedCount = order_infor_dot.m_CompletedCount;
            order_infor.m_WarehousingCount = order_infor_dot.m_WarehousingCount;

            // Product IDs are written as plain decimal text, so 1000 becomes "1000".
            string s_ProductID_First = string.Format("{0}", order_infor_dot.m_ProductID_First);
            order_infor.m_ProductIDStr_First = (char*)Marshal.StringToHGlobalUni(s_ProductID_First).ToPointer();

            string s_ProductID_Last = string.Format("{0}", order_infor_dot.m_ProductID_Last);
            order_infor.m_ProductIDStr_Last = (char*)Marshal.StringToHGlobalUni(s_ProductID_Last).ToPointer();

            order_infor.m_WorkingHours = order_infor_dot.m_WorkingHours;


            order_infor.m_OrderStatus = (char*)Marshal.StringToHGlobalUni(order_infor_dot.m_OrderStatus).ToPointer();
            order_infor.m_Operator = (char*)Marshal.StringToHGlobalUni(order_infor_dot.m_Operator).ToPointer();

            string s_BeginDate = order_infor_dot.m_BeginDate.ToString("yyyy-MM-dd");
            order_infor.m_BeginDateStr = (char*)Marshal.StringToHGlobalUni(s_BeginDate).ToPointer();

            // The ModifyTime fields use the date-only pattern too, so their time of day is
            // dropped.
            string s_BeginDate_ModifyTime = order_infor_dot.m_BeginDate_ModifyTime.ToString("yyyy-MM-dd");
            order_infor.m_BeginDate_ModifyTimeStr = (char*)Marshal.StringToHGlobalUni(s_BeginDate_ModifyTime).ToPointer();
            order_infor.m_BeginDate_ModifyUser = (char*)Marshal.StringToHGlobalUni(order_infor_dot.m_BeginDate_ModifyUser).ToPointer();

            string s_EndDate = order_infor_dot.m_EndDate.ToString("yyyy-MM-dd");
            order_infor.m_EndDateStr = (char*)Marshal.StringToHGlobalUni(s_EndDate).ToPointer();

            string s_EndDate_ModifyTime = order_infor_dot.m_EndDate_ModifyTime.ToString("yyyy-MM-dd");
            order_infor.m_EndDate_ModifyTimeStr = (char*)Marshal.StringToHGlobalUni(s_EndDate_ModifyTime).ToPointer();
            order_infor.m_EndDate_ModifyUser = (char*)Marshal.StringToHGlobalUni(order_infor_dot.m_EndDate_ModifyUser).ToPointer();

            string s_DeliveryDate = order_infor_dot.m_DeliveryDate.ToString("yyyy-MM-dd");
            order_infor.m_DeliveryDateStr = (char*)Marshal.StringToHGlobalUni(s_DeliveryDate).ToPointer();

            string s_DeliveryDate_ModifyTime = order_infor_dot.m_DeliveryDate_ModifyTime.ToString("yyyy-MM-dd");
            order_infor.m_DeliveryDate_ModifyTimeStr = (char*)Marshal.StringToHGlobalUni(s_DeliveryDate_ModifyTime).ToPointer();
            order_infor.m_DeliveryDate_ModifyUser = (char*)Marshal.StringToHGlobalUni(order_infor_dot.m_DeliveryDate_ModifyUser).ToPointer();

            order_infor.m_Note = (char*)Marshal.StringToHGlobalUni(order_infor_dot.m_Note).ToPointer();
            order_infor.m_NoteFilePath = (char*)Marshal.StringToHGlobalUni(order_infor_dot.m_NoteFilePath).ToPointer();

            order_infor.m_PerWorkingHours = order_infor_dot.m_PerWorkingHours;

            order_infor.m_DeleteFlag = order_infor_dot.m_DeleteFlag;

            order_infor.m_Reserve1 = (char*)Marshal.StringToHGlobalUni(order_infor_dot.m_Reserve1).ToPointer();
            order_infor.m_Reserve2 = (char*)Marshal.StringToHGlobalUni(order_infor_dot.m_Reserve2).ToPointer();
            order_infor.m_Reserve3 = (char*)Marshal.StringToHGlobalUni(order_infor_dot.m_Reserve3).ToPointer();
            order_infor.m_Reserve4 = (char*)Marshal.StringToHGlobalUni(order_infor_dot.m_Reserve4).ToPointer();
            order_infor.m_Reserve5 = (char*)Marshal.StringToHGlobalUni(order_infor_dot.m_Reserve5).ToPointer();

            return order_infor;
        }


        /// <summary>
        /// When bFlag is true, cleanup goes through ReleaseResources; with false it does nothing.
        /// </summary>
        protected virtual void Dispose(bool bFlag)
        {
            if (bFlag)
            {
                this.ReleaseResources();
            }
        }

        /// <summary>
        /// Runs the cleanup path with true and tells the garbage collector not to finalize this
        /// object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
