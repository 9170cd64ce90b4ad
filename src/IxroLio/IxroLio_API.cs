/*
 * Wraps one SQL Server connection for callers that pass either managed strings or raw char
 * pointers; the pointer overloads convert their input through CC2S or CC2S_UTF8. The address,
 * catalog, user and password sit in four fields, and SetConnectionString() joins them into
 * m_Galralix_SqlConnectionString. InitSDK or Connect() then copies that string onto the shared
 * SqlConnection while it is closed and opens it. InitSDK goes on to make sure the OperationResult
 * table exists and then loads the algorithm items. The CreateTable overloads turn parallel arrays
 * of column names, types and nullability into a CREATE TABLE statement and record the columns
 * through InsertDataToTableInformation. The connection and table methods report failure by
 * returning false and writing the message to m_Galralix_LastError.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using Galralix_PG_SSSC_Server;

namespace IxroLio
{
    public partial class IxroLio_API:IDisposable
    {
        //engine exported
        public Event_UpDateAlgorithm_Server Thread_UpDateAlgorithm_Server;

        //inner
        public String m_Galralix_DataBaseAdress;
        public string m_Galralix_DataBaseName;//ProductDeliveryRecordingSystem
        public string m_Galralix_DataBaseUserName;//sa
        public string m_Galralix_DataBasePassword;
        /// <summary>
        /// Built by SetConnectionString() from the four parts above, or assigned directly by the
        /// string overloads and by Connect(string). It reaches the SqlConnection only when InitSDK
        /// or Connect() copies it onto a closed connection.
        /// </summary>
        public string m_Galralix_SqlConnectionString;
        /// <summary>
        /// The single connection that every command in this class runs on. The constructors create
        /// it with no connection string, so it can't open until InitSDK or a Connect overload
        /// supplies one.
        /// </summary>
        public SqlConnection m_Galralix_SqlConnection;
        /// <summary>
        /// Each failure overwrites this message, and no success path clears it, so after a true
        /// result it may still describe an older failure. Read it only right after a call has
        /// returned false.
        /// </summary>
        public string m_Galralix_LastError;//The Last Time TakePlace Error Description

        public string m_Galralix_Separator;
        public string[] m_Galralix_ArraySeparator;

        /// <summary>
        /// Holds a value of Enum_AlgorithmItem_DataSource. InitSDK compares it with
        /// eOtherDataSource to decide whether to touch the database at all.
        /// </summary>
        public int m_Galralix_DataSourceType;

        /// <summary>
        /// The table that InitServer creates and reads. InitTable_OperationResult writes the same
        /// name as a literal instead of reading this field.
        /// </summary>
        private string m_Galralix_TableName_OperationResult;
        /// <summary>
        /// InitServer_Old creates this metadata table and loads its rows through
        /// LoadListTableInformation.
        /// </summary>
        private string m_Galralix_TableName_TabelInformation;

        private List<IxroLio_TableInformation> m_Galralix_List_TableInformation;//record all table information
        private List<string> m_Galralix_List_TableName_TI;//record all TableName:TI
        private List<Galralix_ServerData_Dot> m_Galralix_List_ServerData_Dot;

        private string m_TemplateFullPath;//template file to be opened or saved
        private string m_OutFilePath;//output file directory

        private string m_FileFullPath;//temp memory file

        private List<Galralix_ToolsItem> m_List_Galralix_ToolsItem_1;//工序1工艺文件流的升级版本
        private List<Galralix_ToolsItem> m_List_Galralix_ToolsItem_2;//工序2工艺文件流的升级版本
        private List<Galralix_ToolsItem> m_List_Galralix_ToolsItem_3;//工序3工艺文件流的升级版本
        private List<Galralix_ToolsItem> m_List_Galralix_ToolsItem_4;//工序4工艺文件流的升级版本


        /// <summary>
        /// Both constructors pre-fill this list and m_List_OrderID with four empty strings, so
        /// indices 0 to 3 are valid before any real value is stored.
        /// </summary>
        private List<string> m_List_ProductModel;       // 型号 集合 (index:projectID)
        private List<string> m_List_OrderID;            // 工令 集合 (index:projectID)


        private List<Galralix_AlgorithmItem> m_List_Galralix_AlgorithmItem;
        /// <summary>
        /// Pre-filled with four zeros by the constructors, in step with the two lists above.
        /// </summary>
        private List<int> m_List_Index_AlgorithmItem;

        /// <summary>
        /// Holds an Enum_ExportType value as an int. It starts as eByOrderID.
        /// </summary>
        private int m_ExportType;
        /// <summary>
        /// These three are set through the SetOperator, SetOrderInformation, SetOrderID and
        /// SetProductModel overloads. The constructors start them empty.
        /// </summary>
        private string m_Operator;
        private string m_OrderID;
        private string m_ProductModel;


        //constructor
        public IxroLio_API(int DSType)
        {
            // DSType also picks the catalog below. ePropertyDeliveryRecordingSystem selects
            // ProductDeliveryRecordingSystem, and every other value, eOtherDataSource included,
            // falls into the AutoDebugSystem branch.
            m_Galralix_DataSourceType = DSType;

            if (DSType == (int)Enum_AlgorithmItem_DataSource.ePropertyDeliveryRecordingSystem)
            {
                m_Galralix_DataBaseAdress = "db-server.example";
                m_Galralix_DataBaseName = "ProductDeliveryRecordingSystem";
                // The credentials come from appSettings through GetDefaultSetting, which yields an
                // empty string for a missing key. The connection string built just below embeds
                // whatever was read here.
                m_Galralix_DataBaseUserName = GetDefaultSetting("DataBaseUserName");
                m_Galralix_DataBasePassword = GetDefaultSetting("DataBasePassword");
                // The string is built now, at construction. If a single part is changed later with
                // a one-field setter, the string must be rebuilt by calling SetConnectionString()
                // or SetDataBaseParam.
                this.SetConnectionString();
            }
            else
            {
                m_Galralix_DataBaseAdress = "db-server.example";
                m_Galralix_DataBaseName = "AutoDebugSystem";
                m_Galralix_DataBaseUserName = GetDefaultSetting("DataBaseUserName");
                m_Galralix_DataBasePassword = GetDefaultSetting("DataBasePassword");

                // Both branches build the string the same way; only the catalog name differs
                // between them.
                this.SetConnectionString();
            }


            // Created empty on purpose: ConnectionString can only be assigned while the connection
            // is closed, and InitSDK and Connect() assign it just before opening.
            m_Galralix_SqlConnection = new SqlConnection();

            // This is only a starting text. A caller can't use it to tell whether a call
            // succeeded, since successes don't reset it.
            m_Galralix_LastError = "There is no Error!";

            m_Galralix_TableName_OperationResult = "OperationResult";
            m_Galralix_TableName_TabelInformation = "TabelInformation";
            // This separator splits joined strings into arrays. m_Galralix_ArraySeparator wraps it
            // in the string[] form that String.Split expects.
            m_Galralix_Separator = "@Galralix@";
            m_Galralix_ArraySeparator = new string[] { m_Galralix_Separator };

            // These list fields must be created before any load or InitServer_Old call, because
            // those calls add to them instead of replacing them.
            m_Galralix_List_TableInformation = new List<IxroLio_TableInformation>();
            m_Galralix_List_TableName_TI = new List<string>();

            m_Galralix_List_ServerData_Dot = new List<Galralix_ServerData_Dot>();

            m_TemplateFullPath = "";
            m_FileFullPath = "";
            m_OutFilePath = "";

            m_List_Galralix_ToolsItem_1 = new List<Galralix_ToolsItem>();//工序1工艺文件流的升级版本
            m_List_Galralix_ToolsItem_2 = new List<Galralix_ToolsItem>();//工序2工艺文件流的升级版本
            m_List_Galralix_ToolsItem_3 = new List<Galralix_ToolsItem>();//工序3工艺文件流的升级版本
            m_List_Galralix_ToolsItem_4 = new List<Galralix_ToolsItem>();//工序4工艺文件流的升级版本

            m_List_ProductModel = new List<string>();   // 型号 集合
            m_List_OrderID = new List<string>();        // 工令 集合

            m_List_Galralix_AlgorithmItem = new List<Galralix_AlgorithmItem>();
            m_List_Index_AlgorithmItem = new List<int>();

            // Export grouping starts by order ID until something else changes m_ExportType.
            m_ExportType = (int)Enum_ExportType.eByOrderID;

            m_Operator = "";
            m_OrderID = "";
            m_ProductModel = "";

            // The do-while adds before it tests, so i runs 4, 3, 2, 1 and each list gains exactly
            // four entries. The start value must be nonzero: from 0 the uint would wrap to its
            // maximum and the loop would run far longer.
            uint i = 4;
            do
            {
                m_List_ProductModel.Add("");        // 型号 集合
                m_List_OrderID.Add("");             // 工令 集合
                m_List_Index_AlgorithmItem.Add(0);
                i--;

            } while (i > 0);

            // Binds the public delegate to this instance's OnEvent_UpDateAlgorithm_Server handler,
            // so whoever invokes Thread_UpDateAlgorithm_Server reaches this object.
            Thread_UpDateAlgorithm_Server = new Event_UpDateAlgorithm_Server(OnEvent_UpDateAlgorithm_Server);

        }
        /// <summary>
        /// Does the same work as IxroLio_API((int)eAutoDebugSystem), but repeats the setup instead
        /// of chaining to it. A field added to one constructor has to be added to the other as
        /// well.
        /// </summary>
        public IxroLio_API()
        {
            m_Galralix_DataSourceType = (int)Enum_AlgorithmItem_DataSource.eAutoDebugSystem;

            m_Galralix_DataBaseAdress = "db-server.example";
            m_Galralix_DataBaseName = "AutoDebugSystem";
            m_Galralix_DataBaseUserName = GetDefaultSetting("DataBaseUserName");
            m_Galralix_DataBasePassword = GetDefaultSetting("DataBasePassword");

            this.SetConnectionString();

            m_Galralix_SqlConnection = new SqlConnection();

            m_Galralix_LastError = "There is no Error!";

            m_Galralix_TableName_OperationResult = "OperationResult";
            m_Galralix_TableName_TabelInformation = "TabelInformation";
            m_Galralix_Separator = "@Galralix@";
            m_Galralix_ArraySeparator = new string[] { m_Galralix_Separator };

            m_Galralix_List_TableInformation = new List<IxroLio_TableInformation>();
            m_Galralix_List_TableName_TI = new List<string>();

            m_Galralix_List_ServerData_Dot = new List<Galralix_ServerData_Dot>();

            m_TemplateFullPath = "";
            m_FileFullPath = "";
            m_OutFilePath = "";

            m_List_Galralix_ToolsItem_1 = new List<Galralix_ToolsItem>();//工序1工艺文件流的升级版本
            m_List_Galralix_ToolsItem_2 = new List<Galralix_ToolsItem>();//工序2工艺文件流的升级版本
            m_List_Galralix_ToolsItem_3 = new List<Galralix_ToolsItem>();//工序3工艺文件流的升级版本
            m_List_Galralix_ToolsItem_4 = new List<Galralix_ToolsItem>();//工序4工艺文件流的升级版本

            m_List_ProductModel = new List<string>();   // 型号 集合
            m_List_OrderID = new List<string>();        // 工令 集合

            m_List_Galralix_AlgorithmItem = new List<Galralix_AlgorithmItem>();
            m_List_Index_AlgorithmItem = new List<int>();

            m_ExportType = (int)Enum_ExportType.eByOrderID;

            m_Operator = "";
            m_OrderID = "";
            m_ProductModel = "";

            uint i = 4;
            do
            {
                m_List_ProductModel.Add("");        // 型号 集合
                m_List_OrderID.Add("");             // 工令 集合
                m_List_Index_AlgorithmItem.Add(0);
                i--;

            } while (i > 0);

            Thread_UpDateAlgorithm_Server = new Event_UpDateAlgorithm_Server(OnEvent_UpDateAlgorithm_Server);

        }
        // 默认的数据库账号和密码取自库旁的配置文件 IxroLio.dll.config (appSettings)
        private static string GetDefaultSetting(string Key)
        {
            // OpenExeConfiguration is given the location of the assembly that declares
            // IxroLio_API, so it reads that library's own config file rather than the host
            // program's. Settings[Key] returns null when the key is absent, which the next line
            // turns into "".
            KeyValueConfigurationElement Element = ConfigurationManager.OpenExeConfiguration(typeof(IxroLio_API).Assembly.Location).AppSettings.Settings[Key];
            return Element == null ? "" : Element.Value;
        }
        /// <summary>
        /// Only closes the connection. The bool from DisConnect is not checked here, though a
        /// failure still lands in m_Galralix_LastError.
        /// </summary>
        private void ReleaseResources()
        {
            this.DisConnect();
        }

        /// <summary>
        /// U1 marshals the bool return as a single byte, so native callers receive 0 or 1 in one
        /// byte instead of a four-byte BOOL.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool InitSDK()
        {
            // The database data source types go on to connect here; eOtherDataSource returns true
            // at once and never opens the connection or loads anything.
            if (m_Galralix_DataSourceType == (int)Enum_AlgorithmItem_DataSource.eOtherDataSource)
                return true;

            // The stored connection string is copied onto a closed connection first, so any
            // SetConnectionString or SetDataBaseParam call must come before InitSDK to take
            // effect. An open connection can't take a new string and is used as it is.
            if (m_Galralix_SqlConnection.State != ConnectionState.Open)
                m_Galralix_SqlConnection.ConnectionString = m_Galralix_SqlConnectionString;

            // The steps run in order and stop at the first failure: connect, then make sure the
            // results table exists, then load the algorithm items. A false result leaves the
            // reason in m_Galralix_LastError.
            if (this.Connect())
            {
                if (this.InitServer())
                    return LoadList_AlgorithmItem();
                else return false;
            }

            return false;
        }
        /// <summary>
        /// Skips connecting and the OperationResult table entirely and goes straight to
        /// LoadList_AlgorithmItem. Whatever that load needs, such as an open connection, must
        /// already be in place.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool InitSDK_WithoutResult()
        {
            return LoadList_AlgorithmItem();
        }
        public void UnInitSDK()
        {
        }
        /// <summary>
        /// The pointer and string overloads of each setter write the same field; the pointer form
        /// just converts its argument with CC2S first.
        /// </summary>
        public unsafe void SetOperator([In]Char* OperatorName)
        {
            m_Operator = CC2S(OperatorName);
        }
        public void SetOperator(String OperatorName)
        {
            m_Operator = OperatorName;
        }

        /// <summary>
        /// Sets the order ID and the product model together. SetOrderID and SetProductModel change
        /// one of them and leave the other as it is.
        /// </summary>
        public unsafe void SetOrderInformation([In] Char* OrderID, [In] Char* ProductModel)
        {
            m_OrderID = CC2S(OrderID);
            m_ProductModel = CC2S(ProductModel);
        }
        public void SetOrderInformation(String OrderID, String ProductModel)
        {
            m_OrderID = OrderID;
            m_ProductModel = ProductModel;
        }
        public unsafe void SetOrderID([In]Char* OrderID)
        {
            m_OrderID = CC2S(OrderID);
        }
        public void SetOrderID(String OrderID)
        {
            m_OrderID = OrderID;
        }
        public unsafe void SetProductModel([In]Char* ProductModel)
        {
            m_ProductModel = CC2S(ProductModel);
        }
        public void SetProductModel(String ProductModel)
        {
            m_ProductModel = ProductModel;
        }



        /// <summary>
        /// The one-field setters change only their part and don't rebuild
        /// m_Galralix_SqlConnectionString. Call SetConnectionString() or SetDataBaseParam
        /// afterwards, before InitSDK or Connect(), or the old string is used.
        /// </summary>
        public unsafe void SetDataBaseAdress([In]Char* CCValue)
        {
            m_Galralix_DataBaseAdress = CC2S(CCValue);
        }
        public unsafe void SetDataBaseName([In]Char* CCValue)
        {
            m_Galralix_DataBaseName = CC2S(CCValue);
        }
        public unsafe void SetDataBaseUserName([In]Char* CCValue)
        {
            m_Galralix_DataBaseUserName = CC2S(CCValue);
        }
        public unsafe void SetDataBasePassword([In]Char* CCValue)
        {
            m_Galralix_DataBasePassword = CC2S(CCValue);
        }

        /// <summary>
        /// The _UTF8 variants differ from the plain ones only in converting through CC2S_UTF8
        /// instead of CC2S; the parameter is still declared as Char*.
        /// </summary>
        public unsafe void SetDataBaseAdress_UTF8([In]Char* CCValue)
        {
            m_Galralix_DataBaseAdress = CC2S_UTF8(CCValue);
        }
        public unsafe void SetDataBaseName_UTF8([In]Char* CCValue)
        {
            m_Galralix_DataBaseName = CC2S_UTF8(CCValue);
        }
        public unsafe void SetDataBaseUserName_UTF8([In]Char* CCValue)
        {
            m_Galralix_DataBaseUserName = CC2S_UTF8(CCValue);
        }
        public unsafe void SetDataBasePassword_UTF8([In]Char* CCValue)
        {
            m_Galralix_DataBasePassword = CC2S_UTF8(CCValue);
        }

        public void SetDataBaseAdress(String StringValueParam)
        {
            m_Galralix_DataBaseAdress = StringValueParam;
        }
        public void SetDataBaseName(String StringValueParam)
        {
            m_Galralix_DataBaseName = StringValueParam;
        }
        public void SetDataBaseUserName(String StringValueParam)
        {
            m_Galralix_DataBaseUserName = StringValueParam;
        }
        public void SetDataBasePassword(String StringValueParam)
        {
            m_Galralix_DataBasePassword = StringValueParam;
        }

        /// <summary>
        /// Unlike the one-field setters, SetDataBaseParam rebuilds the connection string right
        /// away, so a following InitSDK or Connect() uses all four new values.
        /// </summary>
        public unsafe void SetDataBaseParam([In]Char* DataBaseAdress, [In]Char* DataBaseName, [In]Char* DataBaseUserName, [In]Char* DataBasePassword)
        {
            m_Galralix_DataBaseAdress = CC2S(DataBaseAdress);
            m_Galralix_DataBaseName = CC2S(DataBaseName);
            m_Galralix_DataBaseUserName = CC2S(DataBaseUserName);
            m_Galralix_DataBasePassword = CC2S(DataBasePassword);

            this.SetConnectionString();
        }
        public unsafe void SetDataBaseParam_UTF8([In]Char* DataBaseAdress, [In]Char* DataBaseName, [In]Char* DataBaseUserName, [In]Char* DataBasePassword)
        {
            m_Galralix_DataBaseAdress = CC2S_UTF8(DataBaseAdress);
            m_Galralix_DataBaseName = CC2S_UTF8(DataBaseName);
            m_Galralix_DataBaseUserName = CC2S_UTF8(DataBaseUserName);
            m_Galralix_DataBasePassword = CC2S_UTF8(DataBasePassword);

            this.SetConnectionString();
        }
        public void SetDataBaseParam(String DataBaseAdress, String DataBaseName, String DataBaseUserName, String DataBasePassword)
        {
            m_Galralix_DataBaseAdress = DataBaseAdress;
            m_Galralix_DataBaseName = DataBaseName;
            m_Galralix_DataBaseUserName = DataBaseUserName;
            m_Galralix_DataBasePassword = DataBasePassword;

            this.SetConnectionString();
        }
        /// <summary>
        /// Replaces the whole string and leaves the four part fields as they were. A later
        /// SetConnectionString() or SetDataBaseParam call therefore overwrites a string set here.
        /// </summary>
        public unsafe void SetConnectionString([In]Char* StringValueParam)
        {
            m_Galralix_SqlConnectionString = CC2S(StringValueParam);
        }
        public unsafe void SetConnectionString_UTF8([In]Char* StringValueParam)
        {
            m_Galralix_SqlConnectionString = CC2S_UTF8(StringValueParam);
        }
        public void SetConnectionString(String StringValueParam)
        {
            m_Galralix_SqlConnectionString = StringValueParam;
        }
        /// <summary>
        /// Joins the parts with ';'. For example, address srv, catalog DB, user u and password p
        /// give "Data Source=srv;Initial Catalog=DB;User ID=u;pwd=p". The parts are inserted
        /// unquoted, so none of them may contain ';' without changing how the string is parsed.
        /// </summary>
        public void SetConnectionString()
        {
            String STemp = ";";
            m_Galralix_SqlConnectionString = "Data Source=" + m_Galralix_DataBaseAdress + STemp +
                "Initial Catalog=" + m_Galralix_DataBaseName + STemp + "User ID=" + m_Galralix_DataBaseUserName + STemp +
                "pwd=" + m_Galralix_DataBasePassword;
        }

        public String GetConnectionString()
        {
            return m_Galralix_SqlConnectionString;
        }

        /// <summary>
        /// Acts only when the connection is not open. In that case it stores the converted string
        /// in both the field and the connection before trying to open. When the connection is
        /// already open, it returns true and ignores the argument, leaving the current connection
        /// and string in place.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Connect([In]Char* SqlConnectionString)
        {
            if (m_Galralix_SqlConnection.State != ConnectionState.Open)
            {
                string s = CC2S(SqlConnectionString);
                // The string is stored before Open is tried, so it stays in the field even if
                // opening fails, and a later Connect() or InitSDK retries with it.
                m_Galralix_SqlConnectionString = s;
                m_Galralix_SqlConnection.ConnectionString = s;
                try
                {
                    // A failure to open, such as an unreachable server or a login refusal, is
                    // caught and its message is kept in m_Galralix_LastError.
                    m_Galralix_SqlConnection.Open();
                    return true;
                }
                catch (Exception e)
                {
                    m_Galralix_LastError = e.Message.ToString();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Behaves like Connect(Char*) except that it converts its argument with CC2S_UTF8.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Connect_UTF8([In]Char* SqlConnectionString)
        {
            if (m_Galralix_SqlConnection.State != ConnectionState.Open)
            {
                string s = CC2S_UTF8(SqlConnectionString);
                m_Galralix_SqlConnectionString = s;
                m_Galralix_SqlConnection.ConnectionString = s;
                try
                {
                    m_Galralix_SqlConnection.Open();
                    return true;
                }
                catch (Exception e)
                {
                    m_Galralix_LastError = e.Message.ToString();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The managed form of Connect(Char*). It follows the same rules: it stores the argument
        /// first and ignores it when the connection is already open.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Connect(String SqlConnectionString)
        {
            if (m_Galralix_SqlConnection.State != ConnectionState.Open)
            {
                m_Galralix_SqlConnectionString = SqlConnectionString;
                m_Galralix_SqlConnection.ConnectionString = SqlConnectionString;
                try
                {
                    m_Galralix_SqlConnection.Open();
                    return true;
                }
                catch (Exception e)
                {
                    m_Galralix_LastError = e.Message.ToString();
                    return false;
                }
            }
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Connect()
        {
            // This reuses m_Galralix_SqlConnectionString. ConnectionString can only be assigned
            // while the connection is closed, which the state check ensures.
            if (m_Galralix_SqlConnection.State != ConnectionState.Open)
            {
                m_Galralix_SqlConnection.ConnectionString = m_Galralix_SqlConnectionString;
                try
                {
                    m_Galralix_SqlConnection.Open();
                    return true;
                }
                catch (Exception e)
                {
                    m_Galralix_LastError = e.Message.ToString();
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Handles three cases. An open connection is closed; a closed one returns true at once. In
        /// any other state the method closes and then checks the state again, returning false with
        /// a fixed message if the connection still isn't Closed.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool DisConnect()
        {
            if (m_Galralix_SqlConnection.State == ConnectionState.Open)
            {
                try
                {
                    m_Galralix_SqlConnection.Close();
                    return true;
                }
                catch (Exception e)
                {
                    m_Galralix_LastError = e.Message.ToString();
                    return false;
                }
            }
            else if (m_Galralix_SqlConnection.State == ConnectionState.Closed)
                return true;
            else
            {
                try
                {
                    m_Galralix_SqlConnection.Close();
                    if (m_Galralix_SqlConnection.State == ConnectionState.Closed)
                        return true;
                    m_Galralix_LastError = "Connection Close Error!";
                    return false;
                }
                catch (Exception e)
                {
                    m_Galralix_LastError = e.Message.ToString();
                    return false;
                }
            }
        }

        /// <summary>
        /// Reads the live state of the shared connection, so it can report Broken or Closed after a
        /// failure even though no method here has been called.
        /// </summary>
        public ConnectionState GetConnectionState()
        {
            return m_Galralix_SqlConnection.State;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsDataBaseConnected()
        {
            // True only for ConnectionState.Open. Connecting, Executing, Fetching and Broken all
            // count as not connected.
            return (m_Galralix_SqlConnection.State == ConnectionState.Open);
        }
        /// <summary>
        /// Returns the shared connection object itself. Closing it or changing its string through
        /// this reference affects every method in this class.
        /// </summary>
        public SqlConnection GetSqlConnection()
        {
            return m_Galralix_SqlConnection;
        }

        /// <summary>
        /// Does the same table setup as InitServer but stops after the table exists. It returns
        /// true without reading any rows.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool InitTable_OperationResult()
        {
            if (m_Galralix_SqlConnection.State == ConnectionState.Open)
            {
                // The name is fixed here instead of taken from
                // m_Galralix_TableName_OperationResult. The two currently hold the same value.
                string TableName = "OperationResult";
                //create table 
                string SQL = string.Format("CREATE TABLE [{0}] (Result_False int, Result_True int); ", TableName);
                // Builds one batch: a CREATE TABLE followed by a single INSERT.
                // Convert.ToInt32(false) is 0 and Convert.ToInt32(true) is 1, so the new table
                // holds one row with Result_False=0 and Result_True=1.
                SQL += string.Format("INSERT INTO [{0}] (Result_False,Result_True) VALUES ({1},{2}); ", TableName, Convert.ToInt32(false), Convert.ToInt32(true));

                // An existing table is accepted as it is; its columns and rows are not checked,
                // and the batch above is not run.
                if (IsSQLTable_Exist(TableName))
                    return true;

                // The two-argument CreateTable overload receives the name and the whole batch. Its
                // bool is passed straight back.
                return this.CreateTable(TableName, SQL) ? true : false;
            }
            m_Galralix_LastError = "The Connection Is Not Established!";
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool InitServer()
        {
            // Needs the connection already open. Otherwise it fails with the "Not Established"
            // message and creates nothing.
            if (m_Galralix_SqlConnection.State == ConnectionState.Open)
            {
                string TableName = m_Galralix_TableName_OperationResult;
                //create table 
                string SQL = string.Format("CREATE TABLE [{0}] (Result_False int, Result_True int); ", TableName);
                SQL += string.Format("INSERT INTO [{0}] (Result_False,Result_True) VALUES ({1},{2}); ",
                    TableName, Convert.ToInt32(false), Convert.ToInt32(true));

                // The table is created only when IsSQLTable_Exist reports it missing, and a failed
                // creation ends the method with false before any query.
                if (!IsSQLTable_Exist(TableName))
                    if (!CreateTable(TableName, SQL))
                        return false;

                // DT_Temp is handed in as null and filled by QueryAllData. Only the true or false
                // result is used, as proof that the table can be read.
                DataTable DT_Temp = null;
                return this.QueryAllData(m_Galralix_TableName_OperationResult, ref DT_Temp) ? true : false;
            }
            m_Galralix_LastError = "The Connection Is Not Established!";
            return false;

        }
        /// <summary>
        /// Extends InitServer with the TabelInformation metadata table: it creates that table if
        /// needed and then loads its rows into the in-memory table list.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool InitServer_Old()
        {
            if (m_Galralix_SqlConnection.State == ConnectionState.Open)
            {
                string TableName = m_Galralix_TableName_OperationResult;
                //create table 
                string SQL = string.Format("CREATE TABLE [{0}] (Result_False int, Result_True int); ", TableName);
                SQL += string.Format("INSERT INTO [{0}] (Result_False,Result_True) VALUES ({1},{2}); ", TableName, Convert.ToInt32(false), Convert.ToInt32(true));

                if (!IsSQLTable_Exist(TableName))
                    if (!CreateTable(TableName, SQL))
                        return false;

                TableName = m_Galralix_TableName_TabelInformation;
                // Each metadata row gets an identity ID plus TableName, ColCount, ColName, ColType
                // and NullEnabled. Every column except ColCount is stored as Text.
                string SQL_TI = string.Format("CREATE TABLE [{0}] (ID INTEGER identity(1,1) PRIMARY KEY," +
                    "TableName Text, ColCount int,ColName Text,ColType Text,NullEnabled Text); ", TableName);


                DataTable DT_Temp = null;

                if (!IsSQLTable_Exist(TableName))
                    if (!CreateTable(TableName, SQL_TI))
                        return false;
                // LoadListTableInformation runs only after a successful read. A failed query
                // returns false with the error already stored by QueryAllData.
                if (QueryAllData(m_Galralix_TableName_TabelInformation, ref DT_Temp))
                {
                    LoadListTableInformation(DT_Temp);

                    return true;
                }
                else
                    return false;
            }
            m_Galralix_LastError = "The Connection Is Not Established!";
            return false;

        }

        /// <summary>
        /// The command runs on the shared connection, so that connection must already be open;
        /// otherwise the failure message lands in m_Galralix_LastError and false is returned.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ExecuteSQL(String SQLStr)
        {
            try
            {
                SqlCommand _SqlCommand = new SqlCommand();
                _SqlCommand.Connection = m_Galralix_SqlConnection;
                _SqlCommand.CommandText = SQLStr;
                // The affected-row count is discarded. Any statement that runs without an
                // exception counts as success.
                _SqlCommand.ExecuteNonQuery();
                return true;
            }
            catch (Exception e)
            {
                m_Galralix_LastError = e.Message.ToString();
                return false;
            }
        }

        /// <summary>
        /// Converts the native pointers to managed arrays with ColCount as the length before
        /// anything else. It then refuses a table that already exists, and only after that
        /// validates the inputs. The ParamIndex values 1 to 5 in the errors match the parameter
        /// positions, while the empty-column-name error reports the 1-based column number instead.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool CreateTable([In]char* TableNameCC, Int32 ColCount, [In]Char** ArrayColNameCCA, Int32* ArrayColTypeIA, Boolean* ArrayNullEnabledBA)
        {
            try
            {
                string TableName = CC2S(TableNameCC);
                String[] ArrayColName = CCA2AS(ColCount, ArrayColNameCCA);
                Int32[] ArrayColType = IA2AI(ColCount, ArrayColTypeIA);
                Boolean[] ArrayNullEnabled = BA2AB(ColCount, ArrayNullEnabledBA);
                // The existence check comes before the name check, so for a blank name
                // IsSQLTable_Exist is still called with that name.
                if (!IsSQLTable_Exist(TableName))
                {
                    if (TableName.Trim() == "")
                    {
                        m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                        return false;
                    }
                    // ColCount below 1 is rejected here. The array conversions above have already
                    // run with that value by this point.
                    if (ColCount < 1)
                    {
                        m_Galralix_LastError = "The Column Count Can Not Be 0!" + "\r\nParamIndex:2";
                        return false;
                    }
                    if (ArrayColName.Length < ColCount)
                    {
                        m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                        return false;
                    }
                    if (ArrayColType.Length < ColCount)
                    {
                        m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:4";
                        return false;
                    }
                    if (ArrayNullEnabled.Length < ColCount)
                    {
                        m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:5";
                        return false;
                    }
                    string sql = "";

                    // Every table starts with an identity ID primary key ahead of the caller's
                    // columns. Any ']' in a name is doubled inside the brackets, so a table named
                    // a]b becomes [a]]b].
                    sql = string.Format("CREATE TABLE [{0}] (ID INTEGER identity(1,1) PRIMARY KEY, ", TableName.Replace("]", "]]"));
                    for (int i = 0; i < ColCount; i++)
                    {
                        if (ArrayColName[i].Trim() == "")
                        {
                            m_Galralix_LastError = "The Column Name Can Not Be Null!" + string.Format("\r\nParamIndex:{0}", i + 1);
                            return false;
                        }
                        string ColName = "[" + ArrayColName[i].Replace("]", "]]") + "]";

                        // Each IxroLio_DataType value maps to one SQL type, with DT_Numeric18_n
                        // becoming Numeric(18,n). Any other value falls through to the final
                        // branch and becomes Text.
                        if (ArrayColType[i] == (int)IxroLio_DataType.DT_Date)
                        {
                            sql += ColName + " DATE ";
                            // "not null" is added only when the column's flag is false. Otherwise
                            // the column takes the server's default nullability.
                            if (!ArrayNullEnabled[i])
                                sql += string.Format("not null");
                            sql += ", ";
                        }
                        else if (ArrayColType[i] == (int)IxroLio_DataType.DT_DateTime)
                        {
                            sql += ColName + " DATETIME ";
                            if (!ArrayNullEnabled[i])
                                sql += string.Format("not null");
                            sql += ", ";
                        }
                        else if (ArrayColType[i] == (int)IxroLio_DataType.DT_Text)
                        {
                            sql += ColName + " TEXT ";
                            if (!ArrayNullEnabled[i])
                                sql += string.Format("not null");
                            sql += ", ";
                        }
                        else if (ArrayColType[i] == (int)IxroLio_DataType.DT_Int)
                        {
                            sql += ColName + " int ";
                            if (!ArrayNullEnabled[i])
                                sql += string.Format("not null");
                            sql += ", ";
                        }
                        else if (ArrayColType[i] == (int)IxroLio_DataType.DT_Numeric18_0)
                        {
                            sql += ColName + " Numeric(18,0) ";
                            if (!ArrayNullEnabled[i])
                                sql += string.Format("not null");
                            sql += ", ";
                        }
                        else if (ArrayColType[i] == (int)IxroLio_DataType.DT_Numeric18_1)
                        {
                            sql += ColName + " Numeric(18,1) ";
                            if (!ArrayNullEnabled[i])
                                sql += string.Format("not null");
                            sql += ", ";
                        }
                        else if (ArrayColType[i] == (int)IxroLio_DataType.DT_Numeric18_2)
                        {
                            sql += ColName + " Numeric(18,2) ";
                            if (!ArrayNullEnabled[i])
                                sql += string.Format("not null");
                            sql += ", ";
                        }
                        else if (ArrayColType[i] == (int)IxroLio_DataType.DT_Numeric18_3)
                        {
                            sql += ColName + " Numeric(18,3) ";
                            if (!ArrayNullEnabled[i])
                                sql += string.Format("not null");
                            sql += ", ";
                        }
                        else if (ArrayColType[i] == (int)IxroLio_DataType.DT_Numeric18_4)
                        {
                            sql += ColName + " Numeric(18,4) ";
                            if (!ArrayNullEnabled[i])
                                sql += string.Format("not null");
                            sql += ", ";
                        }
                        else if (ArrayColType[i] == (int)IxroLio_DataType.DT_Numeric18_5)
                        {
                            sql += ColName + " Numeric(18,5) ";
                            if (!ArrayNullEnabled[i])
                                sql += string.Format("not null");
                            sql += ", ";
                        }
                        else
                        {
                            sql += ColName + " Text ";
                            if (!ArrayNullEnabled[i])
                                sql += string.Format("not null");
                            sql += ", ";
                        }
                    }
                    // Each column adds a trailing ", ", and so does the ID clause, so after Trim
                    // the text ends in a comma. The last comma is removed and the list closed:
                    // "... [A] int ," becomes "... [A] int ); ".
                    if (sql.Trim().EndsWith(","))
                        sql = sql.Trim().Substring(0, sql.Trim().Length - 1) + "); ";
                    SqlCommand scmd = new SqlCommand();
                    scmd.Connection = m_Galralix_SqlConnection;
                    scmd.CommandText = sql;
                    // Runs on the shared connection, so it needs that connection open. A closed
                    // connection or an SQL error throws, and the catch below records the message.
                    scmd.ExecuteNonQuery();

                    // The column metadata is written only after CREATE TABLE succeeds. If that
                    // insert fails the method returns false, but the table created above stays in
                    // the database.
                    if (InsertDataToTableInformation(TableName, ColCount, ArrayColName, ArrayColType, ArrayNullEnabled))
                        return true;
                    else
                        return false;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Already Exist!" + "\r\nTableName:" + TableName;
                    return false;
                }
            }
            catch (Exception e)
            {
                m_Galralix_LastError = e.Message.ToString();
                return false;
            }
        }

        /// <summary>
        /// Same as the overload above, except that there is no nullability array: no column gets
        /// "not null", so every column is nullable.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool CreateTable([In]char* TableNameCC, Int32 ColCount, [In]Char** ArrayColNameCCA, Int32* ArrayColTypeIA)
        {
            try
            {
                string TableName = CC2S(TableNameCC);
                String[] ArrayColName = CCA2AS(ColCount, ArrayColNameCCA);
                Int32[] ArrayColType = IA2AI(ColCount, ArrayColTypeIA);
                if (!IsSQLTable_Exist(TableName))
                {
                    if (TableName.Trim() == "")
                    {
                        m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                        return false;
                    }
                    if (ColCount < 1)
                    {
                        m_Galralix_LastError = "The Column Count Can Not Be 0!" + "\r\nParamIndex:2";
                        return false;
                    }
                    if (ArrayColName.Length < ColCount)
                    {
                        m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                        return false;
                    }
                    if (ArrayColType.Length < ColCount)
                    {
                        m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:4";
                        return false;
                    }
                    string sql = "";

                    sql = string.Format("CREATE TABLE [{0}] (ID INTEGER identity(1,1) PRIMARY KEY, ", TableName.Replace("]", "]]"));
                    for (int i = 0; i < ColCount; i++)
                    {
                        if (ArrayColName[i].Trim() == "")
                        {
                            m_Galralix_LastError = "The Column Name Can Not Be Null!" + string.Format("\r\nParamIndex:{0}", i + 1);
                            return false;
                        }
                        string ColName = "[" + ArrayColName[i].Replace("]", "]]") + "]";

                        if (ArrayColType[i] == (int)IxroLio_DataType.DT_Date)
                        {
                            sql += ColName + " DATE, ";
                        }
                        else if (ArrayColType[i] == (int)IxroLio_DataType.DT_DateTime)
                        {
                            sql += ColName + " DATETIME, ";
                        }
                        else if (ArrayColType[i] == (int)IxroLio_DataType.DT_Text)
                        {
                            sql += ColName + " TEXT, ";
                        }
                        else if (ArrayColType[i] == (int)IxroLio_DataType.DT_Int)
                        {
                            sql += ColName + " int, ";
                        }
                        else if (ArrayColType[i] == (int)IxroLio_DataType.DT_Numeric18_0)
                        {
                            sql += ColName + " Numeric(18,0), ";
                        }
                        else if (ArrayColType[i] == (int)IxroLio_DataType.DT_Numeric18_1)
                        {
                            sql += ColName + " Numeric(18,1), ";
                        }
                        else if (ArrayColType[i] == (int)IxroLio_DataType.DT_Numeric18_2)
                        {
                            sql += ColName + " Numeric(18,2), ";
                        }
                        else if (ArrayColType[i] == (int)IxroLio_DataType.DT_Numeric18_3)
                        {
                            sql += ColName + " Numeric(18,3), ";
                        }
                        else if (ArrayColType[i] == (int)IxroLio_DataType.DT_Numeric18_4)
                        {
                            sql += ColName + " Numeric(18,4), ";
                        }
                        else if (ArrayColType[i] == (int)IxroLio_DataType.DT_Numeric18_5)
                        {
                            sql += ColName + " Numeric(18,5), ";
                        }
                        else
                        {
                            sql += ColName + " Text, ";
                        }
                    }
                    if (sql.Trim().EndsWith(","))
                        sql = sql.Trim().Substring(0, sql.Trim().Length - 1) + "); ";
                    SqlCommand scmd = new SqlCommand();
                    scmd.Connection = m_Galralix_SqlConnection;
                    scmd.CommandText = sql;
                    scmd.ExecuteNonQuery();

                    // An all-true nullability array is built so that the metadata written next
                    // matches the nullable columns just created.
                    Boolean[] ArrayNullEnabled = new Boolean[ColCount];
                    for (int i = 0; i < ColCount; i++)
                    {
                        ArrayNullEnabled[i] = true;
                    }
                    if (InsertDataToTableInformation(TableName, ColCount, ArrayColName, ArrayColType, ArrayNullEnabled))
                        return true;
                    else
                        return false;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Already Exist!" + "\r\nTableName:" + TableName;
                    return false;
                }
            }
            catch (Exception e)
            {
                m_Galralix_LastError = e.Message.ToString();
                return false;
            }
        }

    }
}
