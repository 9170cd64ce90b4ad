/*
 * Tests the string, index and SQL overloads of IxroLio_API against per-test databases from
 * SqlServerFixture, grouped by job number. The jobs are connecting, the bookkeeping tables, table
 * creation and layout rows in TabelInformation, and deleting tables. They go on to inserting,
 * updating, deleting and querying rows, building SQL fragments, and writing test records to tables
 * named from the product ID. Most tests get a prepared API from Ready, create a table, change it
 * through one overload and read the result back through another. Each check is therefore a round
 * trip through the database rather than a return value alone.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using IxroLio;
using Xunit;

namespace IxroLio.Tests
{
    [Collection("SqlServer")]
    public unsafe class DatabaseJobTests
    {
        private readonly SqlServerFixture m_Fixture;
        private static readonly string[] Names = { "Name", "Count", "Price" };
        /// <summary>
        /// The type codes come from the enum, so they match what CreateTable records and what
        /// m_ListColType_Int gives back.
        /// </summary>
        private static readonly int[] Types = { (int)IxroLio_DataType.DT_Text, (int)IxroLio_DataType.DT_Int, (int)IxroLio_DataType.DT_Numeric18_2 };

        public DatabaseJobTests(SqlServerFixture Fixture)
        {
            m_Fixture = Fixture;
        }

        private static List<string> Column(DataTable Table, string ColName)
        {
            var List = new List<string>();
            foreach (DataRow Row in Table.Rows)
                List.Add(Row[ColName].ToString());
            return List;
        }

        [Fact]
        public void J1_ConnectWithParametersAndUtf8()
        {
            IxroLio_API Api = m_Fixture.NewApi("J1");
            Assert.True(Api.Connect(), Api.GetLastError());
            Assert.True(Api.IsDataBaseConnected());
            Assert.True(Api.DisConnect());
            Assert.Equal(ConnectionState.Closed, Api.GetConnectionState());

            // The UTF-8 bytes, each ending in '\0', are cast to char*. SetDataBaseParam_UTF8 is
            // expected to read them as UTF-8, so the non-ASCII database name survives, as the
            // connection string assert shows.
            byte[] Adress = Encoding.UTF8.GetBytes(m_Fixture.Address + "\0");
            byte[] Name = Encoding.UTF8.GetBytes("数据库J1\0");
            byte[] User = Encoding.UTF8.GetBytes("sa\0");
            fixed (byte* pAdress = Adress, pName = Name, pUser = User)
            {
                // The user name is passed again as the password, which is why the string ends with
                // pwd=sa.
                Api.SetDataBaseParam_UTF8((char*)pAdress, (char*)pName, (char*)pUser, (char*)pUser);
            }
            Assert.Equal("Data Source=" + m_Fixture.Address + ";Initial Catalog=数据库J1;User ID=sa;pwd=sa", Api.GetConnectionString());
            Assert.True(Api.Connect(), Api.GetLastError());
            Api.DisConnect();
            // the constructors' default login is read from IxroLio.dll.config
            Assert.Equal("Data Source=db-server.example;Initial Catalog=AutoDebugSystem;User ID=sa;pwd=<DB_PASSWORD>", new IxroLio_API().GetConnectionString());
        }

        [Fact]
        public void J1_WrongPortGivesFalseAndMessage()
        {
            IxroLio_API Api = m_Fixture.NewApi("J1");
            // The address is given in host,port form, on port 1, and SetConnectionString() then
            // rebuilds the string from the stored parameters before the timeout is appended.
            Api.SetDataBaseAdress("127.0.0.1,1");
            Api.SetConnectionString();
            // A two-second Connect Timeout keeps the failing Connect short.
            Api.SetConnectionString(Api.GetConnectionString() + ";Connect Timeout=2");
            Assert.False(Api.Connect());
            // Any text other than the no-error message shows that the failure was recorded.
            Assert.NotEqual("There is no Error!", Api.GetLastError());
            Assert.False(Api.IsDataBaseConnected());
        }

        [Fact]
        public void J2_InitServerOldCreatesBookkeepingTables()
        {
            IxroLio_API Api = m_Fixture.Ready("J2");
            Assert.True(Api.IsSQLTable_Exist("OperationResult"));
            Assert.True(Api.IsSQLTable_Exist("TabelInformation"));
            // A newly prepared database has both bookkeeping tables but no layout rows.
            Assert.Empty(Api.GetListTableName_TI());
            Assert.True(Api.InitSDK(), Api.GetLastError());
            Assert.False(m_Fixture.NewApi("J2").InitServer_Old());
        }

        [Fact]
        public void J3_CreateTableRecordsLayout()
        {
            IxroLio_API Api = m_Fixture.Ready("J3");
            // The null flags false, true, true leave Name as the only column that does not allow
            // nulls.
            Assert.True(Api.CreateTable("Parts", 3, Names, Types, new[] { false, true, true }), Api.GetLastError());
            Assert.True(Api.ReloadTabelInformation(), Api.GetLastError());
            IxroLio_TableInformation Info = Api.GetListTableInformation()[Api.GetListTableName_TI().IndexOf("Parts")];
            Assert.Equal(Names, Info.m_ListColName);
            Assert.Equal(Types, Info.m_ListColType_Int);
            Assert.Equal(new[] { false, true, true }, Info.m_ListNullEnabled_Bool);
            // loading a layout row again replaces the lists
            DataTable Layout = null;
            Assert.True(Api.QueryAllData("TabelInformation", ref Layout));
            Info.LoadData(Layout.Rows[0]);
            Assert.Equal(Names, Info.m_ListColName);
            Assert.Equal(Types, Info.m_ListColType_Int);

            // Creating an existing table, or one with zero columns, fails, and GetLastError starts
            // with the cause.
            Assert.False(Api.CreateTable("Parts", 3, Names, Types));
            Assert.StartsWith("The Table Is Already Exist!", Api.GetLastError());
            Assert.False(Api.CreateTable("Empty", 0, new string[0], new int[0]));
            Assert.StartsWith("The Column Count Can Not Be 0!", Api.GetLastError());
        }

        [Fact]
        public void J3_CreateTableThroughCharPointers()
        {
            IxroLio_API Api = m_Fixture.Ready("J3c");
            IxroLio_DataType[] DataTypes = { IxroLio_DataType.DT_Text, IxroLio_DataType.DT_DateTime };
            fixed (char* pTable = "Stamps", pName = "Name", pWhen = "Stamp")
            fixed (IxroLio_DataType* pTypes = DataTypes)
            {
                char** pNames = stackalloc char*[2];
                pNames[0] = pName;
                pNames[1] = pWhen;
                // The DateTime column takes the text value inserted below and returns it as a
                // DateTime.
                Assert.True(Api.CreateTable(pTable, 2, pNames, pTypes), Api.GetLastError());
            }
            Assert.True(Api.InsertData("Stamps", new[] { "a", "2020-01-02 03:04:05" }), Api.GetLastError());
            DataTable Table = null;
            Assert.True(Api.QueryAllData("Stamps", ref Table), Api.GetLastError());
            Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), Table.Rows[0]["Stamp"]);
        }

        [Fact]
        public void J3_SeparatorSetByCallerReadsLayoutBack()
        {
            IxroLio_API Api = m_Fixture.Ready("J3s");
            // The layout row written after the separator change must read back with the same type
            // codes, so writing and reading it both use the caller's separator.
            Api.SetSeparator("#");
            Assert.True(Api.CreateTable("Sep", 3, Names, Types), Api.GetLastError());
            Assert.True(Api.ReloadTabelInformation(), Api.GetLastError());
            Assert.Equal(Types, Api.GetListTableInformation()[0].m_ListColType_Int);
        }

        [Fact]
        public void J4_DeleteAndTruncateTable()
        {
            IxroLio_API Api = m_Fixture.Ready("J4");
            Assert.True(Api.CreateTable("Gone", 3, Names, Types), Api.GetLastError());
            Assert.True(Api.InsertData("Gone", new[] { "a", "1", "2" }), Api.GetLastError());
            // TruncateTable keeps the table but removes its rows, so the count is 0.
            Assert.True(Api.TruncateTable("Gone"), Api.GetLastError());
            int Count = -1;
            Assert.True(Api.QueryItemCount("Gone", ref Count));
            Assert.Equal(0, Count);

            // Without IsDeleteInTI the layout row stays; with it the row goes.
            Assert.True(Api.DeleteTable("Gone", false), Api.GetLastError());
            Assert.False(Api.IsSQLTable_Exist("Gone"));
            Assert.True(Api.QueryItemCount("TabelInformation", ref Count));
            Assert.Equal(1, Count);
            // A table made from raw SQL has no layout row until InsertDataToTableInformation adds
            // one, here column A with type 4, nullable.
            Assert.True(Api.CreateTable("Kept", "CREATE TABLE [Kept] (A int)"), Api.GetLastError());
            Assert.True(Api.InsertDataToTableInformation("Kept", 1, new[] { "A" }, new[] { 4 }, new[] { true }), Api.GetLastError());
            Assert.True(Api.DeleteTable("Kept", true), Api.GetLastError());
            DataTable Table = null;
            Assert.True(Api.QueryAllData("TabelInformation", ref Table));
            // Only Gone's row is left: its delete kept the row, while Kept's delete removed its
            // own.
            Assert.Equal(new[] { "Gone" }, Column(Table, "TableName"));
            Assert.False(Api.DeleteTable("Kept"));
            Assert.StartsWith("The Table Is Not Exist!", Api.GetLastError());
        }

        [Fact]
        public void J4_DeleteTableByIndexRemovesOwnLayoutRow()
        {
            IxroLio_API Api = m_Fixture.Ready("J4i");
            Assert.True(Api.CreateTable("First", 3, Names, Types), Api.GetLastError());
            Assert.True(Api.CreateTable("Second", 3, Names, Types), Api.GetLastError());
            Assert.True(Api.DeleteTable("First", true), Api.GetLastError());
            Assert.True(Api.CreateTable("Third", 3, Names, Types), Api.GetLastError());
            Assert.True(Api.ReloadTabelInformation());
            // After the reload the list is Second, Third, so IndexOf gives 1, and only Third's
            // layout row must go, leaving Second's.
            Assert.True(Api.DeleteTable(Api.GetListTableName_TI().IndexOf("Third"), true), Api.GetLastError());
            DataTable Table = null;
            Assert.True(Api.QueryAllData("TabelInformation", ref Table));
            Assert.Equal(new[] { "Second" }, Column(Table, "TableName"));
        }

        [Fact]
        public void J5_J8_InsertUpdateDeleteQueryByNameIndexAndSql()
        {
            IxroLio_API Api = m_Fixture.Ready("J5");
            Assert.True(Api.CreateTable("Fruit", 3, Names, Types), Api.GetLastError());
            Assert.True(Api.InsertData("Fruit", new[] { "apple", "3", "1.25" }), Api.GetLastError());
            // The rows are apple from values, pear from a raw INSERT and plum through the table's
            // position in the layout list.
            Assert.True(Api.InsertData("Fruit", "INSERT INTO [Fruit] (Name, Count, Price) VALUES ('pear', 5, 2.5)"), Api.GetLastError());
            int Index = Api.GetListTableName_TI().IndexOf("Fruit");
            Assert.True(Api.InsertData(Index, new[] { "plum", "7", "0.5" }), Api.GetLastError());

            // update by column names, by column index and by table index
            Assert.True(Api.UpdateData("Fruit", "Count", 4, "30", "Name", 3, "apple"), Api.GetLastError());
            Assert.True(Api.UpdateData("Fruit", new[] { 2 }, new[] { "9.75" }, new[] { 0 }, new[] { "pear" }, true), Api.GetLastError());
            Assert.True(Api.UpdateData(Index, new[] { 1 }, new[] { "70" }, new[] { 0 }, new[] { "plum" }, true), Api.GetLastError());

            DataTable Table = null;
            Assert.True(Api.QueryData("Fruit", "Name", 3, "pear", ref Table), Api.GetLastError());
            // The DT_Numeric18_2 column comes back as a decimal.
            Assert.Equal(9.75m, Table.Rows[0]["Price"]);
            Assert.True(Api.QueryData("Fruit", new[] { 1 }, new[] { "70" }, true, ref Table), Api.GetLastError());
            Assert.Equal(new[] { "plum" }, Column(Table, "Name"));
            Assert.True(Api.QueryData("SELECT * FROM [Fruit] ORDER BY ID", ref Table), Api.GetLastError());
            // Ordered by ID, the counts show all the updates: 30, 5 and 70.
            Assert.Equal(new[] { "30", "5", "70" }, Column(Table, "Count"));

            SqlDataReader Reader = null;
            Assert.True(Api.QueryAllData("Fruit", ref Reader), Api.GetLastError());
            int Rows = 0;
            while (Reader.Read()) Rows++;
            // The reader must be closed before the next command runs on the connection.
            Reader.Close();
            Assert.Equal(3, Rows);

            // delete by column value and by ID
            Assert.True(Api.DeleteData("Fruit", "Name", 3, "apple"), Api.GetLastError());
            fixed (char* pTable = "Fruit")
            {
                // ID 2 is pear, the second row inserted, so after both deletes only plum remains.
                Assert.True(Api.DeleteData(pTable, 2), Api.GetLastError());
            }
            Assert.True(Api.QueryAllData("Fruit", ref Table));
            Assert.Equal(new[] { "plum" }, Column(Table, "Name"));

            // text with a quote is stored, updated and found as it is
            Assert.True(Api.InsertData("Fruit", new[] { "O'Neil", "1", "1" }), Api.GetLastError());
            // Quotes in both the new value and the condition must be doubled in the SQL for the
            // row to be found, as J10 shows for GetSQLStr_Condition.
            Assert.True(Api.UpdateData("Fruit", new[] { 0 }, new[] { "it's" }, new[] { 0 }, new[] { "O'Neil" }, true), Api.GetLastError());
            Assert.True(Api.QueryData("Fruit", new[] { 0 }, new[] { "it's" }, true, ref Table), Api.GetLastError());
            Assert.Equal(new[] { "it's" }, Column(Table, "Name"));
        }

        [Fact]
        public void J5_J7_ColumnIndexOutOfRangeGivesFalse()
        {
            IxroLio_API Api = m_Fixture.Ready("J5r");
            Assert.True(Api.CreateTable("Small", 3, Names, Types), Api.GetLastError());
            // Small has three columns, so index 5 is out of range; index 3, one past the last,
            // fails the same way.
            Assert.False(Api.UpdateData("Small", new[] { 5 }, new[] { "1" }, new[] { 0 }, new[] { "a" }, true));
            Assert.StartsWith("The ArrayColIndex Is Out Of Range", Api.GetLastError());
            DataTable Table = null;
            Assert.False(Api.QueryData("Small", new[] { 3 }, new[] { "1" }, true, ref Table));
            // A table with no layout row is reported as not existing, even to InsertData.
            Assert.False(Api.InsertData("NoLayout", new[] { "a" }));
            Assert.StartsWith("The Table Is Not Exist!", Api.GetLastError());
        }

        [Fact]
        public void J9_ExistsCountAndBadSql()
        {
            IxroLio_API Api = m_Fixture.Ready("J9");
            Assert.False(Api.IsSQLTable_Exist("Nothing"));
            // ExecuteSQL runs several statements given in one string.
            Assert.True(Api.ExecuteSQL("CREATE TABLE [Raw] (A int); INSERT INTO [Raw] (A) VALUES (1); INSERT INTO [Raw] (A) VALUES (2);"), Api.GetLastError());
            Assert.True(Api.IsSQLTable_Exist("Raw"));
            int Count = 0;
            Assert.True(Api.QueryItemCount("Raw", ref Count), Api.GetLastError());
            Assert.Equal(2, Count);
            // The SQL count form runs the COUNT statement as given, and only the row with A = 2
            // passes it.
            Assert.True(Api.QueryItemCount("Raw", "SELECT COUNT(*) FROM [Raw] WHERE A > 1", ref Count), Api.GetLastError());
            Assert.Equal(1, Count);
            Assert.False(Api.ExecuteSQL("SELEC nonsense FROM"));
            // The server's error text is passed on through GetLastError.
            Assert.Contains("syntax error", Api.GetLastError());
        }

        [Fact]
        public void J10_SqlFragments()
        {
            IxroLio_API Api = new IxroLio_API();
            // Text columns (code 3) get quoted values, and the fragments end in " ;". The exact
            // spacing, including two spaces before And or or, is part of what is asserted.
            Assert.Equal("WHERE Name='x' ;", Api.GetSQLStr_Condition("Name", 3, "x"));
            Assert.Equal("Set Name='x',Price=2.5 ", Api.GetSQLStr_SetValue(new[] { "Name", "Price" }, new[] { 3, 182 }, new[] { "x", "2.5" }));
            Assert.Equal("WHERE Name='x'  And Count=2 ;", Api.GetSQLStr_Condition(new[] { "Name", "Count" }, new[] { 3, 4 }, new[] { "x", "2" }, true));
            Assert.Equal("WHERE Name='x'  or Count=2 ;", Api.GetSQLStr_Delete(new[] { "Name", "Count" }, new[] { 3, 4 }, new[] { "x", "2" }, false));
            Assert.Equal("Set Name='y' WHERE Count=2  or Price=1.5 ;",
                Api.GetSQLStr_Update(new[] { "Name" }, new[] { 3 }, new[] { "y" }, new[] { "Count", "Price" }, new[] { 4, 182 }, new[] { "2", "1.5" }, false));
            // A quote inside a value is doubled, and code 4 with the non-numeric text two is still
            // written quoted.
            Assert.Equal("WHERE Name='O''Neil'  And Count='two' ;", Api.GetSQLStr_Condition(new[] { "Name", "Count" }, new[] { 3, 4 }, new[] { "O'Neil", "two" }, true));
            // a numeric column takes 0 for text that is not a number
            Assert.Equal("WHERE Price=0 ;", Api.GetSQLStr_Condition("Price", 182, "abc"));
            // An unknown type code such as 999 falls back to 3, the text code.
            Assert.Equal(3, Api.GetDataTypeValue(999));
            Assert.Equal(182, Api.GetDataTypeValue(IxroLio_DataType.DT_Numeric18_2));
            // The spaces around the separator are trimmed, so " | " is kept as "|".
            Api.SetSeparator(" | ");
            Assert.Equal("|", Api.GetSeparator());
        }

        /// <summary>
        /// Builds one test record with two axes and two test-data points; the note holds an
        /// apostrophe that the insert must quote.
        /// </summary>
        private static Galralix_ServerData_Dot Record(string ProductID)
        {
            var Dot = new Galralix_ServerData_Dot();
            Dot.m_ProductID = ProductID;
            Dot.m_Channel = "1";
            Dot.m_AxisCount = 2;
            Dot.m_AxisName = new List<string> { "X", "Y" };
            Dot.m_TestResult = "PASS";
            Dot.m_TestDataCount1 = 2;
            Dot.m_TestDataName1 = new List<string> { "25", "85" };
            Dot.m_TestDataData1 = new List<string> { "1.0", "1.5" };
            Dot.m_Note = "operator's note";
            return Dot;
        }

        [Fact]
        public void J5_InsertDataByTestRecordStruct()
        {
            IxroLio_API Api = m_Fixture.Ready("J5s");
            // The axis name X' and the note both hold quotes, and empty strings fill the order and
            // temperature fields; each must be stored as it is.
            fixed (char* pChannel = "2", pProductID = "1806260009", pX = "X'", pResult = "PASS", pEmpty = "", pNote = "it's")
            {
                char** pAxis = stackalloc char*[1];
                pAxis[0] = pX;
                var Data = new Galralix_ServerData
                {
                    m_Channel = pChannel, m_ProductID = pProductID, m_AxisCount = 1, m_AxisName = pAxis, m_TestResult = pResult,
                    m_OrderInformation = pEmpty, m_TestTemperature = pEmpty, m_Note = pNote, m_TestType = 1, m_TestWay = 1,
                };
                // The product ID picks the table, AutoDebugRecord_201806, in the way J11 checks.
                Assert.True(Api.InsertData((IntPtr)(&Data)), Api.GetLastError());
            }
            DataTable Table = null;
            Assert.True(Api.QueryAllData("AutoDebugRecord_201806", ref Table), Api.GetLastError());
            Assert.Equal("1806260009", Table.Rows[0]["ProductID"]);
            Assert.Equal("PASS", Table.Rows[0]["TestResult"]);
            Assert.Equal("X'", Table.Rows[0]["AxisName"]);
            Assert.Equal("it's", Table.Rows[0]["Note"]);

            var Fresh = new Galralix_ServerData();
            // Init is expected to set m_DateTimeStr to m_DateTime in yyyy-MM-dd HH:mm:ss form. The
            // test frees that string with FreeHGlobal, so the caller owns the buffer.
            Fresh.Init();
            Assert.Equal(Fresh.m_DateTime.ToString("yyyy-MM-dd HH:mm:ss"), Api.CC2S(Fresh.m_DateTimeStr));
            System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)Fresh.m_DateTimeStr);
        }

        [Fact]
        public void J11_WriteDataToServerUsesMonthlyTables()
        {
            IxroLio_API Api = m_Fixture.Ready("J11");
            // As asserted, the first four digits of a product ID, prefixed with 20, form the table
            // suffix. IDs with letters there, with 13 in the month place, or only four characters
            // long fall back to the plain AutoDebugRecord table.
            Assert.Equal("AutoDebugRecord_201806", Api.GetTableName_ADS("1806260001"));
            Assert.Equal("AutoDebugRecord", Api.GetTableName_ADS("18ab260001"));
            Assert.Equal("AutoDebugRecord", Api.GetTableName_ADS("181326"));
            Assert.Equal("AutoDebugRecord", Api.GetTableName_ADS("1806"));
            string DateStr = "";
            Assert.True(Api.GetDateStrFromProID("1806260001", ref DateStr));
            Assert.Equal("201806", DateStr);

            // An empty list is refused with its own message.
            Assert.False(Api.WriteDataToServer(new List<Galralix_ServerData_Dot>()));
            Assert.Equal("The DataList Is Null !", Api.GetLastError());
            // The two 1806 records go to the monthly table and P-1 to AutoDebugRecord;
            // InsertData_Old then adds a third row to the monthly table.
            Assert.True(Api.WriteDataToServer(new List<Galralix_ServerData_Dot> { Record("1806260001"), Record("1806260002"), Record("P-1") }), Api.GetLastError());
            Assert.True(Api.InsertData_Old(Record("1806270003")), Api.GetLastError());
            int Count = 0;
            Assert.True(Api.QueryItemCount("AutoDebugRecord_201806", ref Count));
            Assert.Equal(3, Count);
            DataTable Table = null;
            Assert.True(Api.QueryAllData("AutoDebugRecord", ref Table));
            Assert.Equal(new[] { "P-1" }, Column(Table, "ProductID"));
            // The apostrophe in the note is stored as it is.
            Assert.Equal(new[] { "operator's note" }, Column(Table, "Note"));
        }
    }
}
