/*
 * Exercises the unsafe char*, char** and int* overloads of IxroLio_API, each test on its own
 * database prepared by the fixture's Ready. String literals are pinned with fixed, and Parts turns
 * one literal of '\0'-separated values into a stack-allocated char** array. Several rows or values
 * can then come from a single pinned string, and pointer arithmetic such as Rows + 3 selects the
 * later ones. Results are checked through the string overloads, DataTable and SqlDataReader, with
 * the Col helpers joining one column into a comma-separated string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using IxroLio;
using Xunit;

namespace IxroLio.Tests
{
    // The char* entry points C++ callers use for jobs J3-J9.
    [Collection("SqlServer")]
    public unsafe class CharPointerJobTests
    {
        private readonly SqlServerFixture m_Fixture;
        /// <summary>
        /// The codes 3, 4 and 182 are those that DTypes' DT_Text, DT_Int and DT_Numeric18_2 map to;
        /// J3 checks that table C, made from DTypes, reads back with exactly these codes.
        /// </summary>
        private static readonly int[] Types = { 3, 4, 182 };
        private static readonly IxroLio_DataType[] DTypes = { IxroLio_DataType.DT_Text, IxroLio_DataType.DT_Int, IxroLio_DataType.DT_Numeric18_2 };

        public CharPointerJobTests(SqlServerFixture Fixture)
        {
            m_Fixture = Fixture;
        }

        // Points Items[0..Count) at the '\0'-separated parts of one pinned string, as a char** array.
        private static char** Parts(char* Text, char** Items, int Count)
        {
            // Worked example: for "Name\0Qty\0Price" the inner loop leaves Text on each '\0' and
            // the outer i++, Text++ steps past it, giving pointers to Name, Qty and Price. Each
            // part ends at its own '\0', and the last part ends at the terminator a pinned string
            // carries. Count must not exceed the number of parts in the text.
            for (int i = 0; i < Count; i++, Text++)
                for (Items[i] = Text; *Text != '\0'; Text++) { }
            // Returning Items lets the call sit inside an object initializer, as in
            // J5_InsertDataByTableNameFromTestRecordStruct.
            return Items;
        }

        private static string Col(DataTable Table, string ColName)
        {
            var List = new List<string>();
            foreach (DataRow Row in Table.Rows) List.Add(Row[ColName].ToString());
            return string.Join(",", List);
        }

        private static string Col(SqlDataReader Reader, string ColName)
        {
            var List = new List<string>();
            while (Reader.Read()) List.Add(Reader[ColName].ToString());
            // The reader is read to the end and closed, so the next command can run on the same
            // connection.
            Reader.Close();
            return string.Join(",", List);
        }

        private static int Count(IxroLio_API Api, string TableName)
        {
            // Result starts at -1, so a call that leaves the count unset fails the caller's check.
            int Result = -1;
            Assert.True(Api.QueryItemCount(TableName, ref Result), Api.GetLastError());
            return Result;
        }

        [Fact]
        public void J3_CharPointerCreationFormsRecordLayout()
        {
            IxroLio_API Api = m_Fixture.Ready("CP3");
            bool[] Nulls = { false, true, true };
            fixed (char* pNames = "Name\0Qty\0Price", pA = "A", pB = "B", pC = "C", pD = "D", pE = "E")
            fixed (int* pTypes = Types)
            fixed (IxroLio_DataType* pDTypes = DTypes)
            fixed (bool* pNulls = Nulls)
            {
                char** Names = stackalloc char*[3];
                Parts(pNames, Names, 3);
                Assert.True(Api.CreateTableByTypeCodes(pA, 3, Names, pTypes, pNulls), Api.GetLastError());
                // Without the null array every column comes back nullable, which the loop below
                // expects for B.
                Assert.True(Api.CreateTableByTypeCodes(pB, 3, Names, pTypes), Api.GetLastError());
                Assert.True(Api.CreateTableEx(pC, 3, Names, pDTypes, pNulls), Api.GetLastError());
                // layout rows only, for tables made some other way
                Assert.True(Api.InsertRecordToTableInformation(pD, 3, Names, pTypes, pNulls), Api.GetLastError());
                Assert.True(Api.InsertRecordToTableInformation(pE, 3, Names, pDTypes, pNulls), Api.GetLastError());
                // D and E each get a second layout row through InsertDataToTableInformation, which
                // is why the name list below holds them twice.
                Assert.True(Api.InsertDataToTableInformation(pD, 3, Names, pTypes, pNulls), Api.GetLastError());
                Assert.True(Api.InsertDataToTableInformation(pE, 3, Names, pDTypes, pNulls), Api.GetLastError());
            }
            Assert.True(Api.IsSQLTable_Exist("A") && Api.IsSQLTable_Exist("B") && Api.IsSQLTable_Exist("C"));
            // Layout rows alone create no SQL table.
            Assert.False(Api.IsSQLTable_Exist("D"));
            Assert.True(Api.ReloadTabelInformation(), Api.GetLastError());
            Assert.Equal(new[] { "A", "B", "C", "D", "E", "D", "E" }, Api.GetListTableName_TI());
            foreach (IxroLio_TableInformation Info in Api.GetListTableInformation())
            {
                Assert.Equal(new[] { "Name", "Qty", "Price" }, Info.m_ListColName);
                Assert.Equal(Types, Info.m_ListColType_Int);
                Assert.Equal(Info.m_TableName == "B" ? new[] { true, true, true } : Nulls, Info.m_ListNullEnabled_Bool);
            }
        }

        [Fact]
        public void J4_ClearTruncateAndDeleteTableThroughCharPointers()
        {
            IxroLio_API Api = m_Fixture.Ready("CP4");
            Assert.True(Api.CreateTable("Gone", 3, new[] { "Name", "Qty", "Price" }, Types), Api.GetLastError());
            Assert.True(Api.CreateTable("Kept", 3, new[] { "Name", "Qty", "Price" }, Types), Api.GetLastError());
            fixed (char* pGone = "Gone", pKept = "Kept")
            {
                Assert.True(Api.InsertData("Gone", new[] { "a", "1", "1" }), Api.GetLastError());
                // ClearTable and TruncateTable both keep the table but leave it with no rows.
                Assert.True(Api.ClearTable(pGone), Api.GetLastError());
                Assert.Equal(0, Count(Api, "Gone"));
                Assert.True(Api.InsertData("Gone", new[] { "a", "1", "1" }), Api.GetLastError());
                Assert.True(Api.TruncateTable(pGone), Api.GetLastError());
                Assert.Equal(0, Count(Api, "Gone"));

                // With true, the layout row goes along with the table. The default call for Kept
                // leaves its row, so only Kept remains in TabelInformation.
                Assert.True(Api.DeleteTable(pGone, true), Api.GetLastError());
                Assert.True(Api.DeleteTable(pKept), Api.GetLastError());
                // A second delete of the same table fails, and GetLastError names the cause.
                Assert.False(Api.DeleteTable(pKept));
                Assert.StartsWith("The Table Is Not Exist!", Api.GetLastError());
            }
            Assert.False(Api.IsSQLTable_Exist("Gone") || Api.IsSQLTable_Exist("Kept"));
            DataTable Table = null;
            Assert.True(Api.QueryAllData("TabelInformation", ref Table), Api.GetLastError());
            Assert.Equal("Kept", Col(Table, "TableName"));
        }

        [Fact]
        public void J5_J8_InsertUpdateDeleteQueryThroughCharPointers()
        {
            IxroLio_API Api = m_Fixture.Ready("CP5");
            Assert.True(Api.CreateTable("Fruit", 3, new[] { "Name", "Qty", "Price" }, Types), Api.GetLastError());
            int Index = Api.GetListTableName_TI().IndexOf("Fruit");
            int[] Qty = { 1 }, Name = { 0 }, QtyPrice = { 1, 2 }, TextType = { 3 };
            DataTable Table = null;
            SqlDataReader Reader = null;
            // C# has no octal escapes, so "\03" is a '\0' separator followed by the digit 3. The
            // rows are therefore apple 3 1.25, pear 5 2.5, plum 7 0.5 and fig 9 4, and V holds 30,
            // apple, pear, 50, 9.75, plum and fig.
            fixed (char* pFruit = "Fruit", pRows = "apple\03\01.25\0pear\05\02.5\0plum\07\00.5\0fig\09\04",
                   pSql = "INSERT INTO [Fruit] (Name, Qty, Price) VALUES ('kiwi', 11, 3)",
                   pName = "Name", pQty = "Qty", pValues = "30\0apple\0pear\050\09.75\0plum\0fig")
            fixed (int* pQtyI = Qty, pNameI = Name, pQtyPrice = QtyPrice, pText = TextType)
            fixed (IxroLio_DataType* pDTypes = DTypes)
            {
                char** Rows = stackalloc char*[12];
                char** V = stackalloc char*[7];
                char** Cols = stackalloc char*[1];
                Parts(pRows, Rows, 12);
                Parts(pValues, V, 7);
                Cols[0] = pName;

                // J5: by table name, by table index, the Alt form and by SQL
                Assert.True(Api.InsertData(pFruit, 3, Rows), Api.GetLastError());
                // Together with the insert above, the four inserts take three values each from
                // Rows, Rows + 3, Rows + 6 and Rows + 9. That gives apple, pear, plum and fig IDs
                // 1 to 4, and the SQL insert adds kiwi; the steps by ID 2 and ID 3 rely on this
                // order.
                Assert.True(Api.InsertData(Index, 3, Rows + 3), Api.GetLastError());
                Assert.True(Api.InsertDataAlt(pFruit, 3, Rows + 6), Api.GetLastError());
                Assert.True(Api.InsertDataAlt(Index, 3, Rows + 9), Api.GetLastError());
                Assert.True(Api.InsertData(pFruit, pSql), Api.GetLastError());

                // J7: Qty=30 where Name='apple'; Qty=50, Price=9.75 where Name='pear'; Qty=70 by ID 3;
                // Qty=90 where Name='fig'
                Assert.True(Api.UpdateData_ByTableIndex(Index, 1, pQtyI, V, 1, pNameI, V + 1, true), Api.GetLastError());
                // Two columns, Qty and Price by index, take V[3] and V[4] (50 and 9.75) where
                // column 0 equals V[2] (pear).
                Assert.True(Api.UpdateData_ByTableName(pFruit, 2, pQtyPrice, V + 3, 1, pNameI, V + 2, true), Api.GetLastError());
                fixed (char* p70 = "70", p90 = "90")
                {
                    Assert.True(Api.UpdateData(pFruit, pQty, IxroLio_DataType.DT_Int, p70, 3), Api.GetLastError());
                    char** Mod = stackalloc char*[1];
                    Mod[0] = p90;
                    char** QtyCol = stackalloc char*[1];
                    QtyCol[0] = pQty;
                    // pDTypes + 1 points at DT_Int for the Qty column, and pDTypes points at
                    // DT_Text for the Name condition.
                    Assert.True(Api.UpdateData(pFruit, 1, QtyCol, pDTypes + 1, Mod, 1, Cols, pDTypes, V + 6, true), Api.GetLastError());
                }

                // J8: a SqlDataReader form and DataTable forms
                Assert.True(Api.QueryDataReader_ByCol(pFruit, pName, 3, V[2], ref Reader), Api.GetLastError());
                Assert.Equal("50", Col(Reader, "Qty"));
                Assert.True(Api.QueryDataTable_ByTableName(pFruit, 1, pQtyI, V, true, ref Table), Api.GetLastError());
                Assert.Equal("apple", Col(Table, "Name"));
                Assert.True(Api.QueryDataTable_ByID(pFruit, 2, ref Table), Api.GetLastError());
                Assert.Equal(9.75m, Table.Rows[0]["Price"]);
                Assert.True(Api.QueryData_String(pFruit, 1, Cols, pText, V + 5, true, ref Table), Api.GetLastError());
                Assert.Equal("70", Col(Table, "Qty"));
                Assert.True(Api.QueryData_ADT(pFruit, 1, Cols, pDTypes, V + 6, true, ref Table), Api.GetLastError());
                Assert.Equal("90", Col(Table, "Qty"));

                // J6: by column index, by ID, by column name and type, by SQL
                Assert.True(Api.DeleteDataEx(pFruit, 1, pNameI, V + 1, true), Api.GetLastError());
                // With the delete above, these remove apple by column index, pear by ID 2, plum by
                // column name and type, and kiwi by SQL, leaving only fig.
                Assert.True(Api.DeleteDataEx(pFruit, 2), Api.GetLastError());
                Assert.True(Api.DeleteDataEx(pFruit, 1, Cols, pDTypes, V + 5, true), Api.GetLastError());
                fixed (char* pDelete = "DELETE FROM [Fruit] WHERE Qty = 11")
                    Assert.True(Api.DeleteDataEx(pFruit, pDelete), Api.GetLastError());

                // a name with a quote, deleted by column index
                Assert.True(Api.InsertData("Fruit", new[] { "bird's eye", "1", "1" }), Api.GetLastError());
                fixed (char* pEye = "bird's eye")
                {
                    char** Eye = stackalloc char*[1];
                    Eye[0] = pEye;
                    // The value holds a quote, so this checks that the delete condition still
                    // matches the stored text.
                    Assert.True(Api.DeleteData(pFruit, 1, pNameI, Eye, true), Api.GetLastError());
                }

                // a statement given to the raw-SQL query forms runs once
                fixed (char* pAdd = "UPDATE [Fruit] SET Qty = Qty + 1")
                {
                    // Both calls run the UPDATE, and fig's Qty is expected to go from 90 to 92; a
                    // statement run twice by either call would show 93 or 94.
                    Assert.True(Api.QueryData(pFruit, pAdd, ref Table), Api.GetLastError());
                    Assert.True(Api.QueryData_String_SQLStr(pFruit, pAdd, ref Table), Api.GetLastError());
                }
            }
            Assert.True(Api.QueryData_New("Fruit", "SELECT * FROM [Fruit]", ref Table), Api.GetLastError());
            Assert.Equal("fig", Col(Table, "Name"));
            Assert.Equal("92", Col(Table, "Qty"));
            // the shared connection stays open for the next call
            Assert.Equal(1, Count(Api, "Fruit"));
        }

        [Fact]
        public void J5_InsertDataByTableNameFromTestRecordStruct()
        {
            IxroLio_API Api = m_Fixture.Ready("CP5s");
            // GetColNameStr_Insert's text is stripped of spaces and parentheses at its ends and
            // split on commas, and every resulting column is created with type code 3.
            string[] Names = Api.GetColNameStr_Insert().Trim(' ', '(', ')').Split(',').Select(N => N.Trim()).ToArray();
            Assert.True(Api.CreateTable("Records", Names.Length, Names, Enumerable.Repeat(3, Names.Length).ToArray()), Api.GetLastError());
            fixed (char* pRecords = "Records", pChannel = "2", pProductID = "P-7", pAxes = "X\0Y", pResult = "PASS")
            {
                char** Axes = stackalloc char*[2];
                var Data = new Galralix_ServerData { m_Channel = pChannel, m_ProductID = pProductID, m_AxisCount = 2, m_AxisName = Parts(pAxes, Axes, 2), m_TestResult = pResult };
                // The struct is passed by address, and its char* fields point into the pinned
                // strings, which stay valid only inside this fixed block.
                Assert.True(Api.InsertData(pRecords, (IntPtr)(&Data)), Api.GetLastError());
            }
            DataTable Table = null;
            Assert.True(Api.QueryAllData("Records", ref Table), Api.GetLastError());
            Assert.Equal("P-7", Table.Rows[0]["ProductID"]);
            // The two axis names are stored as one value joined by @Galralix@.
            Assert.Equal("X@Galralix@Y", Table.Rows[0]["AxisName"]);
        }

        [Fact]
        public void J9_ExForms()
        {
            IxroLio_API Api = m_Fixture.Ready("CP9");
            Assert.True(Api.ExecuteSQL("CREATE TABLE [Raw] (A int); INSERT INTO [Raw] (A) VALUES (1); INSERT INTO [Raw] (A) VALUES (2);"), Api.GetLastError());
            fixed (char* pRaw = "Raw", pNone = "Nothing")
            {
                Assert.True(Api.IsSQLTable_ExistEx(pRaw));
                Assert.False(Api.IsSQLTable_ExistEx(pNone));
                int ItemCount = 0;
                Assert.True(Api.QueryItemCountEx(pRaw, ref ItemCount), Api.GetLastError());
                Assert.Equal(2, ItemCount);
                // A failed count on a missing table is expected to set ItemCount to -1,
                // overwriting the earlier 2.
                Assert.False(Api.QueryItemCountEx(pNone, ref ItemCount));
                Assert.Equal(-1, ItemCount);

                SqlDataReader Reader = null;
                Assert.True(Api.QueryAllDataEx(pRaw, ref Reader), Api.GetLastError());
                Assert.Equal("1,2", Col(Reader, "A"));
                DataTable Table = null;
                Assert.True(Api.QueryAllDataEx(pRaw, ref Table), Api.GetLastError());
                Assert.Equal("1,2", Col(Table, "A"));
            }
        }
    }
}
