/*
 * Inserts rows into SQL Server tables over one shared connection. It does two kinds of work:
 * recording a table's column layout in the information table, and writing data rows into
 * registered tables or tables chosen by product ID. Every public method returns a bool, and the
 * failure paths shown here leave a message in m_Galralix_LastError. Exceptions are caught and
 * their message is stored instead of being thrown. Row inserts take their column and value lists
 * from the entries found by name or index in m_Galralix_List_TableName_TI and
 * m_Galralix_List_TableInformation, or from a server-data record whose table is created with a
 * fixed layout when missing. The unsafe overloads first turn native strings and structs into
 * managed values and then follow the same steps.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Security.Cryptography;
using Microsoft.VisualC;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using System.Data.SqlClient;



namespace IxroLio//命名空间
{
    public partial class IxroLio_API : IDisposable
    {
        //C#调用接口保留功能函数

        /*******************************属性功能函数*************************************/       
        //3、添加信息的功能函数
        //调用方式1（CPPCLI/CSharp使用，参数类型为托管类型）
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool InsertDataToTableInformation(     string TableName,                       //Table名称
                                                      int ColCount,                           //列数
                                                      string[] ArrayColName,                  //每列名称
                                                      int[] ArrayColType, //每列类型
                                                      bool[] ArrayNullEnabled)                //每列是否允许NULL
        {
            //判TableName，ColCount有效性
            try
            {
            // The information table must exist before any argument is checked, so a missing table
            // is reported even when the arguments are also bad. A null TableName or a null array
            // makes Trim or Length throw, and the catch below turns that into a false return
            // carrying the exception message.
            if (IsSQLTable_Exist(m_Galralix_TableName_TabelInformation))
		    {
                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Cannot Be Null!" + "\r\n" + "ParamIndex:1";
                    return false;
                }
                // A ColCount of zero or less is rejected. The arrays may be longer than ColCount;
                // the loop reads only the first ColCount elements of each and ignores the rest.
                if (ColCount < 1)
                {
                    m_Galralix_LastError = "The Column Count Cannot Be 0!" + "\r\n" + "ParamIndex:2";
                    return false;
                }
                // The three length checks report which argument is short through ParamIndex 3, 4
                // or 5, so the caller can tell the arrays apart.
                if (ArrayColName.Length < ColCount)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\n" + "ParamIndex:3";
                    return false;
                }
                if (ArrayColType.Length < ColCount)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\n" + "ParamIndex:4";
                    return false;
                }
                if (ArrayNullEnabled.Length < ColCount)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\n" + "ParamIndex:5";
                    return false;
                }
                //保护有效性
                //合成字符数组
                string ColName = "";
                string ColType = "";
                string NullEnabled = "";
                ColName = ColType = NullEnabled = "";
                // Each value is followed by m_Galralix_Separator, so the three strings line up
                // entry for entry. Example with ColCount 2, names A and B, and nullable flags true
                // and false: ColName becomes A, separator, B, separator, and NullEnabled becomes
                // 1, separator, 0, separator, before the trailing separator is cut below.
                for( int i=0; i< ColCount;i ++)
                {
                    ColName += string.Format("{0}{1}", ArrayColName[i], m_Galralix_Separator);
                    // GetDataTypeValue turns each integer type code into the text stored for that
                    // column; the text it returns for a given code is decided by that helper.
                    ColType += string.Format("{0}{1}", GetDataTypeValue(ArrayColType[i]), m_Galralix_Separator);
                    //bool转换为0或1字符串
                    string IsEnabled = "0";if(ArrayNullEnabled[i]){IsEnabled = "1";}
                    NullEnabled += string.Format("{0}{1}", IsEnabled, m_Galralix_Separator);
                }
                // Trim works on the whole joined string, so only whitespace at its very start and
                // end is removed. Whitespace beside inner separators stays.
                ColName = ColName.Trim();
                ColType = ColType.Trim();
                NullEnabled = NullEnabled.Trim();
                // Exactly one trailing separator is removed from each string, which leaves
                // separators only between entries. In the example above, ColName ends as A,
                // separator, B.
                if(ColName.EndsWith(m_Galralix_Separator))
                {
                    ColName = ColName.Substring(0, ColName.Length - m_Galralix_Separator.Length);
                }
                if(ColType.EndsWith(m_Galralix_Separator))
                {
                    ColType = ColType.Substring(0, ColType.Length - m_Galralix_Separator.Length);
                }
                if(NullEnabled.EndsWith(m_Galralix_Separator))
                {
                    NullEnabled = NullEnabled.Substring(0, NullEnabled.Length - m_Galralix_Separator.Length);
                }
                //添加



                //1、添加到数据库
                string SQLStr = "";
                // Only the information table's own name is formatted into the text. Every
                // caller-supplied value travels as a SQL parameter, so names and flags are stored
                // exactly as joined above.
                SQLStr = string.Format("INSERT INTO [{0}] (TableName, ColCount,ColName,ColType,NullEnabled) VALUES (@TableName,@ColCount,@ColName,@ColType,@NullEnabled);",
                                                                       m_Galralix_TableName_TabelInformation);
                SqlCommand sqlCommand = new SqlCommand();
                // ExecuteNonQuery needs m_Galralix_SqlConnection to be open already; nothing here
                // opens or closes it.
                sqlCommand.Connection = m_Galralix_SqlConnection;
                sqlCommand.CommandText = SQLStr;
                sqlCommand.Parameters.AddWithValue("@TableName", TableName);
                sqlCommand.Parameters.AddWithValue("@ColCount", ColCount);
                sqlCommand.Parameters.AddWithValue("@ColName", ColName);
                sqlCommand.Parameters.AddWithValue("@ColType", ColType);
                sqlCommand.Parameters.AddWithValue("@NullEnabled", NullEnabled);
                sqlCommand.ExecuteNonQuery();
                //重新载入Information表
                if(ReloadTabelInformation()){return true;}
                return false;
                
                
            }
            else
            {
                // This branch is reached only when the information table is missing. The message
                // names that table, not the caller's TableName.
                m_Galralix_LastError = "The Table Is Not Exist!" + "\r\n" + "TableName:" + m_Galralix_TableName_TabelInformation;
                return false;
            }
            }
            catch(Exception ew)
            {
                // Any exception ends here, whether it comes from a null argument, the existence
                // check or the database. Only its message is kept, and it replaces any earlier
                // value of m_Galralix_LastError.
                m_Galralix_LastError = ew.Message.ToString();
                return false;
            }

            
        }
        //调用方式2（CPPCLI/CSharp使用，参数类型为托管类型）
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool InsertDataToTableInformation(   string TableName,                                   //Table名称
                                                    int ColCount,                                            //列数
                                                    string[] ArrayColName,                                   //每列名称
                                                    IxroLio_DataType[] ArrayColType, //每列类型
                                                    bool[] ArrayNullEnabled)                                 //每列是否允许NULL
        {
                    //判TableName，ColCount有效性
            try
            {
            // Validation, joining and insert follow the same steps as the integer-typed overload.
            // The only difference is that column types arrive as IxroLio_DataType values, so the
            // GetDataTypeValue overload for that type produces the stored text.
            if (IsSQLTable_Exist(m_Galralix_TableName_TabelInformation))
		    {
                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Cannot Be Null!" + "\r\n" + "ParamIndex:1";
                    return false;
                }
                if (ColCount < 1)
                {
                    m_Galralix_LastError = "The Column Count Cannot Be 0!" + "\r\n" + "ParamIndex:2";
                    return false;
                }
                if (ArrayColName.Length < ColCount)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\n" + "ParamIndex:3";
                    return false;
                }
                if (ArrayColType.Length < ColCount)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\n" + "ParamIndex:4";
                    return false;
                }
                if (ArrayNullEnabled.Length < ColCount)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\n" + "ParamIndex:5";
                    return false;
                }
                //保护有效性
                //合成字符数组
                string ColName = "";
                string ColType = "";
                string NullEnabled = "";
                ColName = ColType = NullEnabled = "";
                // The joining produces the same layout as above: values paired with separators,
                // and flags written as 1 for nullable and 0 otherwise.
                for (int i = 0; i < ColCount; i++)
                {
                    ColName += string.Format("{0}{1}", ArrayColName[i], m_Galralix_Separator);
                    ColType += string.Format("{0}{1}", GetDataTypeValue(ArrayColType[i]), m_Galralix_Separator);
                    //bool转换为0或1字符串
                    string IsEnabled = "0"; if (ArrayNullEnabled[i]) { IsEnabled = "1"; }
                    NullEnabled += string.Format("{0}{1}", IsEnabled, m_Galralix_Separator);
                }
                ColName = ColName.Trim();
                ColType = ColType.Trim();
                NullEnabled = NullEnabled.Trim();
                if (ColName.EndsWith(m_Galralix_Separator))
                {
                    ColName = ColName.Substring(0, ColName.Length - m_Galralix_Separator.Length);
                }
                if (ColType.EndsWith(m_Galralix_Separator))
                {
                    ColType = ColType.Substring(0, ColType.Length - m_Galralix_Separator.Length);
                }
                if (NullEnabled.EndsWith(m_Galralix_Separator))
                {
                    NullEnabled = NullEnabled.Substring(0, NullEnabled.Length - m_Galralix_Separator.Length);
                }
                //添加



                //1、添加到数据库
                string SQLStr = "";
                SQLStr = string.Format("INSERT INTO [{0}] (TableName, ColCount,ColName,ColType,NullEnabled) VALUES (@TableName,@ColCount,@ColName,@ColType,@NullEnabled);",
                                                    m_Galralix_TableName_TabelInformation);
                SqlCommand sqlCommand = new SqlCommand();
                sqlCommand.Connection = m_Galralix_SqlConnection;
                sqlCommand.CommandText = SQLStr;
                sqlCommand.Parameters.AddWithValue("@TableName", TableName);
                sqlCommand.Parameters.AddWithValue("@ColCount", ColCount);
                sqlCommand.Parameters.AddWithValue("@ColName", ColName);
                sqlCommand.Parameters.AddWithValue("@ColType", ColType);
                sqlCommand.Parameters.AddWithValue("@NullEnabled", NullEnabled);
                sqlCommand.ExecuteNonQuery();
                //重新载入Information表
                if (ReloadTabelInformation()) { return true; }
                return false;


            }
            else
            {
                m_Galralix_LastError = "The Table Is Not Exist!" + "\r\n" + "TableName:" + m_Galralix_TableName_TabelInformation;
                return false;
            }
            }
            catch(Exception ew)
            {
                m_Galralix_LastError = ew.Message.ToString();
                return false;
            }
        }
        //6、增加数据
        //调用方式1（适合于C++/CLI项目）
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool InsertData(char* TableNameCC, IntPtr Galralix_ServerDataParam)
        {
            // CC2S reads the native name inside the try, so a failure while reading it is reported
            // through m_Galralix_LastError like any other error.
            try
            {
            //转换TableName_A
            string TableName = CC2S(TableNameCC);
            if(TableName.Trim() == "")
            {
                m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\n" + "ParamIndex:1";
                return false;
            }
            //判断数据表是否存在
            if (IsSQLTable_Exist(TableName))
            {
                //找索引
                int TableInformationIdx = m_Galralix_List_TableName_TI.IndexOf(TableName);
                // The table must also be registered. Its position in m_Galralix_List_TableName_TI
                // selects the matching entry in m_Galralix_List_TableInformation, so both lists
                // must keep the same order. IndexOf matches names exactly, including case and
                // spaces.
                if (TableInformationIdx < 0)
                {
                    m_Galralix_LastError = "The Configure Is Not Found In " + m_Galralix_TableName_TabelInformation + "!" + "\r\n" + "TableName:" + TableName;
                    return false;
                }

                //1：调用相关API
                Galralix_ServerData Galralix_ServerDataParam_C;
                // The struct is copied by value out of the caller's memory. The pointer must
                // address a complete Galralix_ServerData and is not read again after this copy.
                Galralix_ServerDataParam_C = *(Galralix_ServerData*)Galralix_ServerDataParam;


                // Closing brackets in the name are doubled so the name stays inside the bracket
                // quoting; for example, a]b becomes [a]]b]. The column list comes from the table's
                // registered layout and the values from the copied struct, both built as SQL text
                // by the helpers.
                string SQLStr = string.Format("INSERT INTO [{0}] ", TableName.Replace("]", "]]"))
                                 + this.GetColNameStr_Insert(m_Galralix_List_TableInformation[TableInformationIdx])
                                 +"VALUES "
                                 + this.GetDataStr_Insert(Galralix_ServerDataParam_C)
                                 + ";";
                // The statement text is stored in m_Galralix_LastError before it runs. If
                // ExecuteNonQuery throws, the catch reports the exception message followed by the
                // statement; on success the field still holds the statement.
                m_Galralix_LastError = SQLStr;
                SqlCommand sqlCommand = new SqlCommand();
                sqlCommand.Connection = m_Galralix_SqlConnection;
                sqlCommand.CommandText = (SQLStr);
                sqlCommand.ExecuteNonQuery();
                return true;
            }
            else
            {
                m_Galralix_LastError = "The Table Is Not Exist!" + "\r\n" + "TableName:" + TableName;
                return false;
            }
            }
            catch(Exception ew)
            {
                // Prepending keeps whatever m_Galralix_LastError held. That is the statement text
                // when executing it failed, or an older message when the failure came earlier.
                m_Galralix_LastError = ew.Message.ToString() + "\r\n" + m_Galralix_LastError;
                return false;
            }
        }
        //调用方式2-适合于CPPCLI项目
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool InsertData(string TableName, Galralix_ServerData_Dot Galralix_ServerDataParam)
        {
            // The work runs in two phases, each in its own try: first the target table is created
            // when missing, then the row is inserted. A failure in the first phase returns false
            // before any insert is tried.
            try
            {
            //1：调用相关API
            if (TableName.Trim() == "")
            {
                m_Galralix_LastError = "The TableName Can Not Be Null!";
                return false;
            }
            //判断数据表是否存在
            if (!IsSQLTable_Exist(TableName))
            {
                // A missing table is created with a fixed layout. It has an identity ID key and a
                // DateTime Date, and the remaining columns hold channel, product, axis, test,
                // section, reserve and note data, with counts as int and names and data as TEXT.
                SqlCommand sqlCommand = new SqlCommand();
                sqlCommand.Connection = m_Galralix_SqlConnection;
                string SQLStr = "";
                SQLStr = string.Format("CREATE TABLE [{0}] ", TableName.Replace("]", "]]"));
                SQLStr += "(ID INTEGER identity(1,1) PRIMARY KEY, ";
                SQLStr += "Date DateTime, ";
                SQLStr += "Channel TEXT, ";
                SQLStr += "ProductID TEXT,";
                SQLStr += "AxisCount int,";
                SQLStr += "AxisName TEXT,";
                SQLStr += "TestResult TEXT,";
                SQLStr += "OrderInformation TEXT,";
                SQLStr += "TestType int,";
                SQLStr += "TestWay int,";
                SQLStr += "TestTemperature TEXT,";
                SQLStr += "TestResultCount  int,";
                SQLStr += "TestResultName  TEXT,";
                SQLStr += "TestResultData  TEXT,";
                SQLStr += "TestDataCount1   int,";
                SQLStr += "TestDataName1   TEXT,";
                SQLStr += "TestDataData1   TEXT,";
                SQLStr += "TestDataCount2   int,";
                SQLStr += "TestDataName2   TEXT,";
                SQLStr += "TestDataData2   TEXT,";
                SQLStr += "SectionCount     int,";
                SQLStr += "SectionName     TEXT,";
                SQLStr += "SectionData     TEXT,";
                SQLStr += "ReserveDataCount int,";
                SQLStr += "ReserveDataName TEXT,";
                SQLStr += "ReserveDataData TEXT,";
                SQLStr += "Note TEXT); ";
                // The CREATE statement is stored first, as with the inserts, so a failure reports
                // it after the exception message.
                m_Galralix_LastError = SQLStr;
                sqlCommand.CommandText = (SQLStr);
                sqlCommand.ExecuteNonQuery();
            }
            }
            catch(Exception ew)
            {
                m_Galralix_LastError = ew.Message.ToString() + "\r\n" + m_Galralix_LastError;
                return false;
            }

            if(TableName.Trim() == "")
            {
                m_Galralix_LastError = "The TableName Can Not Be Null!";
                return false;
            }
            try
            {
            //判断数据表是否存在
            if (IsSQLTable_Exist(TableName))
            {
                // The column list comes from the parameterless GetColNameStr_Insert rather than
                // from a registered layout, so the table need not appear in
                // m_Galralix_List_TableName_TI. The columns it names must exist in the table,
                // whether the table was created above or was already present.
                string SQLStr = string.Format("INSERT INTO [{0}] ", TableName.Replace("]", "]]"));
                string SQLStr1 = this.GetColNameStr_Insert();
                string SQLStr2 = this.GetDataStr_Insert(Galralix_ServerDataParam);
                SQLStr += SQLStr1 + "VALUES " + SQLStr2 + ";";
                // On success m_Galralix_LastError is left holding this INSERT text, not an empty
                // value.
                m_Galralix_LastError = SQLStr;
                SqlCommand sqlCommand = new SqlCommand();
                sqlCommand.Connection = m_Galralix_SqlConnection;
                sqlCommand.CommandText = SQLStr;
                sqlCommand.ExecuteNonQuery();
                return true;
            }
            else
            {
                m_Galralix_LastError = "The Table Is Not Exist!" + "\r\n" + "TableName:" + TableName;
                return false;
            }
            } 
            catch(Exception ew)
            {
                m_Galralix_LastError = ew.Message.ToString() + "\r\n" + m_Galralix_LastError;
                return false;
            }
        }
        //调用方式3（） 添加数据指定到根据ProductID自动查询添加对应ProductTable中去-非多线程安全
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool InsertData(Galralix_ServerData_Dot Galralix_ServerDataParam)
        {
            // The product ID is trimmed before GetTableName_ADS maps it to a table name. The row
            // then goes through the string overload, which rejects an empty mapped name and
            // creates the table when it does not exist yet.
            string TableName = GetTableName_ADS(Galralix_ServerDataParam.m_ProductID.Trim());
            return InsertData(TableName, Galralix_ServerDataParam);

        }
        //调用方式4（适合于C++/CLI项目。） 添加数据指定到根据ProductID自动查询添加对应ProductTable中去-多线程安全
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool InsertData(IntPtr Galralix_ServerDataParam)
        {
            // TableName and the struct copy are declared outside the first try because the insert
            // phase, in its own try, uses both.
            string TableName = "";
            Galralix_ServerData Galralix_ServerDataParam_C;
            Galralix_ServerDataParam_C = new Galralix_ServerData();

            try
            {
                // The record is copied from native memory first. m_ProductID is then read from the
                // copy through CC2S, and that product ID decides which table receives the row.
                Galralix_ServerDataParam_C = *(Galralix_ServerData*)Galralix_ServerDataParam;
                string ProductID = CC2S(  Galralix_ServerDataParam_C.m_ProductID);

                //根据ProductID获取数据表名称
                TableName = GetTableName_ADS(ProductID);

            //判断数据表是否存在
            if (TableName.Trim() == "")
            {
                m_Galralix_LastError = "The TableName Can Not Be Null!";
                return false;
            }
            // This uses the same fixed-layout creation as the managed-record overload, so tables
            // created by either path have the same columns.
            if (!IsSQLTable_Exist(TableName))
            {
                SqlCommand sqlCommand = new SqlCommand();
                sqlCommand.Connection = m_Galralix_SqlConnection;
                string SQLStr = "";
                SQLStr = string.Format("CREATE TABLE [{0}] ", TableName.Replace("]", "]]"));
                SQLStr += "(ID INTEGER identity(1,1) PRIMARY KEY, ";
                SQLStr += "Date DateTime, ";
                SQLStr += "Channel TEXT, ";
                SQLStr += "ProductID TEXT,";
                SQLStr += "AxisCount int,";
                SQLStr += "AxisName TEXT,";
                SQLStr += "TestResult TEXT,";
                SQLStr += "OrderInformation TEXT,";
                SQLStr += "TestType int,";
                SQLStr += "TestWay int,";
                SQLStr += "TestTemperature TEXT,";
                SQLStr += "TestResultCount  int,";
                SQLStr += "TestResultName  TEXT,";
                SQLStr += "TestResultData  TEXT,";
                SQLStr += "TestDataCount1   int,";
                SQLStr += "TestDataName1   TEXT,";
                SQLStr += "TestDataData1   TEXT,";
                SQLStr += "TestDataCount2   int,";
                SQLStr += "TestDataName2   TEXT,";
                SQLStr += "TestDataData2   TEXT,";
                SQLStr += "SectionCount     int,";
                SQLStr += "SectionName     TEXT,";
                SQLStr += "SectionData     TEXT,";
                SQLStr += "ReserveDataCount int,";
                SQLStr += "ReserveDataName TEXT,";
                SQLStr += "ReserveDataData TEXT,";
                SQLStr += "Note TEXT); ";
                m_Galralix_LastError = SQLStr;
                sqlCommand.CommandText = (SQLStr);
                sqlCommand.ExecuteNonQuery();
            }
            }
            catch(Exception ew)
            {
                m_Galralix_LastError = ew.Message.ToString() + "\r\n" + m_Galralix_LastError;
                return false;
            }
            if(TableName.Trim() == "")
            {
                m_Galralix_LastError = "The TableName Can Not Be Null!";
                return false;
            }
            try
            {
            //判断数据表是否存在
            if (IsSQLTable_Exist(TableName))
            {
                string SQLStr = string.Format("INSERT INTO [{0}] ", TableName.Replace("]", "]]"));
                string SQLStr1 = this.GetColNameStr_Insert();
                // Values come from the copied native struct through the Galralix_ServerData
                // overload of GetDataStr_Insert. The column list is the same parameterless one
                // used for Galralix_ServerData_Dot records.
                string SQLStr2 = this.GetDataStr_Insert(Galralix_ServerDataParam_C);
                SQLStr += SQLStr1 + "VALUES " + SQLStr2 + ";";
                m_Galralix_LastError = SQLStr;
                SqlCommand sqlCommand = new SqlCommand();
                sqlCommand.Connection = m_Galralix_SqlConnection;
                sqlCommand.CommandText = (SQLStr);
                sqlCommand.ExecuteNonQuery();
                return true;
            }
            else
            {
                m_Galralix_LastError = "The Table Is Not Exist!" + "\r\n" + "TableName:" + TableName;
                return false;
            }
            } 
            catch(Exception ew)
            {
                m_Galralix_LastError = ew.Message.ToString() + "\r\n" + m_Galralix_LastError;
                return false;
            }
        }
        //调用方式5（实际数组个数有可能大于TableInformation表中给定的ColCount，尾数抛弃；实际数组个数有可能小于给定的ColCount，尾数填充字符串"NULL"）
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool InsertData(int     TableIndex,         //Tabel表的索引，通过IsSQLTableExist2获得;       
                               int     ColCount,           //数据项个数，注意和TableInfomation表中的ColCount对应 
                               char**  ArrayDataStrCCA)     // 一组数据
        {
            //1、判断索引有效性
            try
            {
            // TableIndex must lie within m_Galralix_List_TableName_TI, and the same index is then
            // used on m_Galralix_List_TableInformation, so the two lists have to stay in step. For
            // example, with three registered tables, indices 0 to 2 are accepted, while 3 or -1
            // goes to the error branch.
            if ((TableIndex >= 0) && (TableIndex < m_Galralix_List_TableName_TI.Count))
            {
                // CCA2AS receives the caller's ColCount as the number of native strings to read.
                // The conversion happens only after the index passes the range check.
                string[] ArrayDataStr = CCA2AS(ColCount, ArrayDataStrCCA);
                //2、根据索引反求TableName
                string TableName = m_Galralix_List_TableName_TI[TableIndex];
                // The table must exist in the database as well as in the registered list, so an
                // entry whose table is gone fails here.
                if (IsSQLTable_Exist(TableName))
                {
                    //3、构建写入数据的SQL语句
                    string ColName = GetColNameStr_Insert(m_Galralix_List_TableInformation[TableIndex]);
                    string DataStr = GetDataStr_Insert(m_Galralix_List_TableInformation[TableIndex], ArrayDataStr);
                    
                    // The statement is assembled in order from the bracket-quoted table name, the
                    // helper-built column list, the VALUES keyword and the helper-built value
                    // list.
                    string SQLStr = string.Format("INSERT INTO [{0}] ", TableName.Replace("]", "]]")) + ColName + "VALUES " + DataStr + ";";
                    
                    SqlCommand sqlCommand = new SqlCommand();
                    sqlCommand.Connection = m_Galralix_SqlConnection;
                    sqlCommand.CommandText = (SQLStr);
                    sqlCommand.ExecuteNonQuery();
                    return true;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\n" + "TableName:" + TableName ;
                    return false;
                }
            }
            else//索引不合法
            {
                // The message shows the rejected index after the information table name, for
                // example TableIndex:5.
                m_Galralix_LastError = "The Configure Is Not Found In " + m_Galralix_TableName_TabelInformation + string.Format("!\r\nTableIndex:{0}", TableIndex);                
                return false;
            }
            }
            catch(Exception ew)
            {
                // Exceptions from the conversion, the helpers or the database all end here, and
                // only their message is kept.
                m_Galralix_LastError = ew.Message.ToString();
                return false;
            }
        }
        //调用方式6（实际数组个数有可能大于TableInformation表中给定的ColCount，尾数抛弃；实际数组个数有可能小于给定的ColCount，尾数填充字符串"NULL"）
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool InsertData(char* TableNameCC,                        //数据表名称
                                        int ColCount,                               //数据个数                                
                                       char** ArrayDataStrCCA)                      //数据字符串 
        {
            // Here the native name and the data strings are both converted before anything is
            // checked, so ColCount and the pointer array are read even when the table turns out to
            // be missing.
            try
            {
            //转换TableName_A
            string TableName = CC2S(TableNameCC);
            //添加其他参数
            string[] ArrayDataStr = CCA2AS(ColCount, ArrayDataStrCCA);
            //判断数据表是否存在
            if (IsSQLTable_Exist(TableName))
            {
                //反求出该TableName所对应索引
                int TableIndex = m_Galralix_List_TableName_TI.IndexOf(TableName);
                // A table that exists in the database but has no registered layout is refused,
                // because both the column list and the value list are built from that layout.
                if (TableIndex < 0)
                {
                    m_Galralix_LastError = "The Configure Is Not Found In " + m_Galralix_TableName_TabelInformation + "!" + "\r\n" + "TableName:" + TableName;
                    return false;
                }

                //构建写入数据的SQL语句
                string ColName = GetColNameStr_Insert(m_Galralix_List_TableInformation[TableIndex]);
                string DataStr = GetDataStr_Insert(m_Galralix_List_TableInformation[TableIndex], ArrayDataStr);
                
                // Closing brackets in the name are doubled, as in the other inserts, so the quoted
                // name cannot end early.
                string SQLStr = string.Format("INSERT INTO [{0}] ", TableName.Replace("]", "]]")) + ColName + "VALUES " + DataStr + ";";
                
                SqlCommand sqlCommand = new SqlCommand();
                sqlCommand.Connection = m_Galralix_SqlConnection;
                sqlCommand.CommandText = (SQLStr);
                sqlCommand.ExecuteNonQuery();
                return true;
            }
            else
            {
                m_Galralix_LastError = "The Table Is Not Exist!" + "\r\n" + "TableName:" + TableName ;
                return false;
            }
            }
            catch(Exception ew)
            {
                m_Galralix_LastError = ew.Message.ToString();
                return false;
            }
        }
        //调用方式7（完全根据自定义的SQL查询语句）
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool InsertData(  char*   TableNameCC,        //数据表名称
                                        char*   SQLStrCC)           //完整自定义SQL语句
        {
            // Both native strings are converted inside the try, so a failure while reading either
            // one is caught and reported.
            try
            {
            //转换TableName_A
            string TableName = CC2S(TableNameCC);
            //转换SQLStr_A
            string SQLStr = CC2S(SQLStrCC);
            // This overload rejects an empty or blank name before the database is asked.
            if(TableName.Trim() == "")
            {
                m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\n" + "ParamIndex:1";
                return false;
            }
            //判断数据表是否存在
            if (IsSQLTable_Exist(TableName))
            {
                //执行
                SqlCommand sqlCommand = new SqlCommand();
                sqlCommand.Connection = m_Galralix_SqlConnection;
                // The existence check only decides whether the statement runs. The statement
                // itself is executed as given, and this code does not tie it to TableName.
                sqlCommand.CommandText = SQLStr;
                sqlCommand.ExecuteNonQuery();
                return true;
            }
            else
            {
                m_Galralix_LastError = "The Table Is Not Exist!" + "\r\n" + "TableName:" + TableName;
                return false;
            }
            }
            catch(Exception ew)
            {
                m_Galralix_LastError = ew.Message.ToString();
                return false;
            }
        }
        //调用方式1（实际数组个数有可能大于TableInformation表中给定的ColCount，尾数抛弃；实际数组个数有可能小于给定的ColCount，尾数填充字符串"NULL"）
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool InsertDataAlt(int     TableIndex,         //Tabel表的索引，通过IsSQLTableExist2获得;       
                               int     ColCount,           //数据项个数，注意和TableInfomation表中的ColCount对应 
                               char**  ArrayDataStrCCA)     // 一组数据
        {
            //1、判断索引有效性
            try
            {
            // These are the same steps as the index-based native InsertData: range check,
            // conversion with CCA2AS, existence check, and an INSERT built from the registered
            // layout at that index.
            if ((TableIndex >= 0) && (TableIndex < m_Galralix_List_TableName_TI.Count))
            {
                string[] ArrayDataStr = CCA2AS(ColCount, ArrayDataStrCCA);
                //2、根据索引反求TableName
                string TableName = m_Galralix_List_TableName_TI[TableIndex];
                if (IsSQLTable_Exist(TableName))
                {
                    //3、构建写入数据的SQL语句
                    string ColName = GetColNameStr_Insert(m_Galralix_List_TableInformation[TableIndex]);
                    // The value list is built from the layout entry at TableIndex together with
                    // the converted strings, the same pairing the column list uses.
                    string DataStr = GetDataStr_Insert(m_Galralix_List_TableInformation[TableIndex], ArrayDataStr);
                    
                    string SQLStr = string.Format("INSERT INTO [{0}] ", TableName.Replace("]", "]]")) + ColName + "VALUES " + DataStr + ";";
                    
                    SqlCommand sqlCommand = new SqlCommand();
                    sqlCommand.Connection = m_Galralix_SqlConnection;
                    sqlCommand.CommandText = (SQLStr);
                    sqlCommand.ExecuteNonQuery();
                    return true;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\n" + "TableName:" + TableName ;
                    return false;
                }
            }
            else//索引不合法
            {
                m_Galralix_LastError = "The Configure Is Not Found In " + m_Galralix_TableName_TabelInformation + string.Format("!\r\nTableIndex:{0}", TableIndex);                
                return false;
            }
            }
            catch(Exception ew)
            {
                m_Galralix_LastError = ew.Message.ToString();
                return false;
            }
        }
        //调用方式2（实际数组个数有可能大于TableInformation表中给定的ColCount，尾数抛弃；实际数组个数有可能小于给定的ColCount，尾数填充字符串"NULL"）
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool InsertDataAlt(char* TableNameCC,                        //数据表名称
                                        int ColCount,                               //数据个数                                
                                       char** ArrayDataStrCCA)                      //数据字符串 
        {
            // This matches the native-name InsertData: the existence check comes first, then an
            // exact-match lookup in m_Galralix_List_TableName_TI, and a missing registration is
            // reported with the table name.
            try
            {
            //转换TableName_A
            string TableName = CC2S(TableNameCC);
            //添加其他参数
            string[] ArrayDataStr = CCA2AS(ColCount, ArrayDataStrCCA);
            //判断数据表是否存在
            if (IsSQLTable_Exist(TableName))
            {
                //反求出该TableName所对应索引
                int TableIndex = m_Galralix_List_TableName_TI.IndexOf(TableName);
                if (TableIndex < 0)
                {
                    m_Galralix_LastError = "The Configure Is Not Found In " + m_Galralix_TableName_TabelInformation + "!" + "\r\n" + "TableName:" + TableName;
                    return false;
                }

                //构建写入数据的SQL语句
                string ColName = GetColNameStr_Insert(m_Galralix_List_TableInformation[TableIndex]);
                string DataStr = GetDataStr_Insert(m_Galralix_List_TableInformation[TableIndex], ArrayDataStr);
                
                // The table name is bracket-quoted with closing brackets doubled, then followed by
                // the column list and values from the registered layout.
                string SQLStr = string.Format("INSERT INTO [{0}] ", TableName.Replace("]", "]]")) + ColName + "VALUES " + DataStr + ";";
                
                SqlCommand sqlCommand = new SqlCommand();
                sqlCommand.Connection = m_Galralix_SqlConnection;
                sqlCommand.CommandText = (SQLStr);
                sqlCommand.ExecuteNonQuery();
                return true;
            }
            else
            {
                m_Galralix_LastError = "The Table Is Not Exist!" + "\r\n" + "TableName:" + TableName ;
                return false;
            }
            }
            catch(Exception ew)
            {
                m_Galralix_LastError = ew.Message.ToString();
                return false;
            }
        }
        //调用方式3（完全根据自定义的SQL查询语句）
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool InsertDataAlt(char*   TableNameCC,        //数据表名称
                                        char*   SQLStrCC)           //完整自定义SQL语句
        {
            // The caller's statement runs exactly as in the native custom-SQL InsertData overload,
            // after the same empty-name and existence checks.
            try
            {
            //转换TableName_A
            string TableName = CC2S(TableNameCC);
            //转换SQLStr_A
            string SQLStr = CC2S(SQLStrCC);
            if(TableName.Trim() == "")
            {
                m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\n" + "ParamIndex:1";
                return false;
            }
            //判断数据表是否存在
            if (IsSQLTable_Exist(TableName))
            {
                //执行
                SqlCommand sqlCommand = new SqlCommand();
                sqlCommand.Connection = m_Galralix_SqlConnection;
                // SQLStr runs unchanged; TableName only decides whether it runs.
                sqlCommand.CommandText = SQLStr;
                sqlCommand.ExecuteNonQuery();
                return true;
            }
            else
            {
                m_Galralix_LastError = "The Table Is Not Exist!" + "\r\n" + "TableName:" + TableName;
                return false;
            }
            }
            catch(Exception ew)
            {
                m_Galralix_LastError = ew.Message.ToString();
                return false;
            }
        }
        //（实际数组个数有可能大于TableInformation表中给定的ColCount，尾数抛弃；实际数组个数有可能小于给定的ColCount，尾数填充字符串"NULL"）
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool InsertData(     int     TableIndex,         //Tabel表的索引，通过IsSQLTableExist2获得;       
                               string[] ArrayDataStr)               // 一组数据
        {
            //1、判断索引有效性
            try
            {
            // This is the managed form of the index overload. It takes no ColCount, and the
            // caller's array is passed straight to GetDataStr_Insert together with the layout at
            // TableIndex.
            if ((TableIndex >= 0) && (TableIndex < m_Galralix_List_TableName_TI.Count))
            {
                //2、根据索引反求TableName
                string TableName = m_Galralix_List_TableName_TI[TableIndex];
                if (IsSQLTable_Exist(TableName))
                {
                    //3、构建写入数据的SQL语句
                    string ColName = GetColNameStr_Insert(m_Galralix_List_TableInformation[TableIndex]);
                    // Column list and values come from the same layout entry, so their order
                    // agrees.
                    string DataStr = GetDataStr_Insert(m_Galralix_List_TableInformation[TableIndex], ArrayDataStr);
                    
                    string SQLStr = string.Format("INSERT INTO [{0}] ", TableName.Replace("]", "]]")) + ColName + "VALUES " + DataStr + ";";
                    
                    SqlCommand sqlCommand = new SqlCommand();
                    sqlCommand.Connection = m_Galralix_SqlConnection;
                    sqlCommand.CommandText = (SQLStr);
                    sqlCommand.ExecuteNonQuery();
                    return true;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\n" + "TableName:" + TableName ;
                    return false;
                }
            }
            else//索引不合法
            {
                m_Galralix_LastError = "The Configure Is Not Found In " + m_Galralix_TableName_TabelInformation + string.Format("!\r\nTableIndex:{0}", TableIndex);                
                return false;
            }
            }
            catch(Exception ew)
            {
                m_Galralix_LastError = ew.Message.ToString();
                return false;
            }
        }
        //（实际数组个数有可能大于TableInformation表中给定的ColCount，尾数抛弃；实际数组个数有可能小于给定的ColCount，尾数填充字符串"NULL"）
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool InsertData(string TableName,        //数据表名称
                                       string[] ArrayDataStr)                      //数据字符串 
        {
            // This overload has no empty-name check of its own. The name goes straight to the
            // existence check and then to IndexOf, which matches it exactly, including case and
            // surrounding spaces.
            try
            {
            //判断数据表是否存在
            if (IsSQLTable_Exist(TableName))
            {
                //反求出该TableName所对应索引
                int TableIndex = m_Galralix_List_TableName_TI.IndexOf(TableName);
                if (TableIndex < 0)
                {
                    m_Galralix_LastError = "The Configure Is Not Found In " + m_Galralix_TableName_TabelInformation + "!" + "\r\n" + "TableName:" + TableName;
                    return false;
                }

                //构建写入数据的SQL语句
                string ColName = GetColNameStr_Insert(m_Galralix_List_TableInformation[TableIndex]);
                string DataStr = GetDataStr_Insert(m_Galralix_List_TableInformation[TableIndex], ArrayDataStr);
                
                // The statement is built the same way as in the native-name overload, so rows have
                // the same shape whichever entry point is used.
                string SQLStr = string.Format("INSERT INTO [{0}] ", TableName.Replace("]", "]]")) + ColName + "VALUES " + DataStr + ";";
                
                SqlCommand sqlCommand = new SqlCommand();
                sqlCommand.Connection = m_Galralix_SqlConnection;
                sqlCommand.CommandText = (SQLStr);
                sqlCommand.ExecuteNonQuery();
                return true;
            }
            else
            {
                m_Galralix_LastError = "The Table Is Not Exist!" + "\r\n" + "TableName:" + TableName ;
                return false;
            }
            }
            catch(Exception ew)
            {
                m_Galralix_LastError = ew.Message.ToString();
                return false;
            }
        }
        //（完全根据自定义的SQL查询语句）
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool InsertData(     string   TableName,        //数据表名称
                                    string   SQLStr)           //完整自定义SQL语句
        {
            try
            {
            // A null TableName throws on Trim and is reported through the catch; an empty or blank
            // name is rejected with a message naming parameter 1.
            if(TableName.Trim() == "")
            {
                m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\n" + "ParamIndex:1";
                return false;
            }
            //判断数据表是否存在
            if (IsSQLTable_Exist(TableName))
            {
                //执行
                SqlCommand sqlCommand = new SqlCommand();
                sqlCommand.Connection = m_Galralix_SqlConnection;
                // SQLStr runs unchanged on the shared connection; TableName only decides whether
                // it runs at all.
                sqlCommand.CommandText = SQLStr;
                sqlCommand.ExecuteNonQuery();
                return true;
            }
            else
            {
                m_Galralix_LastError = "The Table Is Not Exist!" + "\r\n" + "TableName:" + TableName;
                return false;
            }
            }
            catch(Exception ew)
            {
                m_Galralix_LastError = ew.Message.ToString();
                return false;
            }
        }
    }
}
