using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using IxroLio;
using Xunit;
using Xunit.Abstractions;

namespace IxroLio.Tests
{
    [Collection("SqlServer")]
    public unsafe class CharPointerJobTests
    {
        private readonly SqlServerFixture m_Fixture;
        private readonly ITestOutputHelper m_Out;
        private readonly List<string> m_Fail = new List<string>();

        public CharPointerJobTests(SqlServerFixture Fixture, ITestOutputHelper Out)
        {
            m_Fixture = Fixture;
            m_Out = Out;
        }

        private IxroLio_API Ready(string DataBaseName)
        {
            IxroLio_API Api = m_Fixture.NewApi(DataBaseName);
            Assert.True(Api.Connect(), Api.GetLastError());
            Assert.True(Api.InitServer_Old(), Api.GetLastError());
            return Api;
        }

        // Points Items[0..Count) at the '\0'-separated parts of one pinned string.
        private static char** Parts(char* Text, char** Items, int Count)
        {
            for (int i = 0; i < Count; i++)
            {
                Items[i] = Text;
                while (*Text != '\0') Text++;
                Text++;
            }
            return Items;
        }

        private void Check(bool Ok, string What, IxroLio_API Api)
        {
            if (!Ok) m_Fail.Add(What + " :: " + Api.GetLastError());
        }

        private static string Col(DataTable T, string C)
        {
            var L = new List<string>();
            if (T != null) foreach (DataRow R in T.Rows) L.Add(R[C].ToString());
            return string.Join(",", L);
        }

        private static string Col(SqlDataReader R, string C)
        {
            var L = new List<string>();
            if (R == null) return "<null>";
            while (R.Read()) L.Add(R[C].ToString());
            R.Close();
            return string.Join(",", L);
        }

        [Fact]
        public void Explore()
        {
            IxroLio_API Api = Ready("CPx");
            int[] Types = { 3, 4, 182 };
            IxroLio_DataType[] DTypes = { IxroLio_DataType.DT_Text, IxroLio_DataType.DT_Int, IxroLio_DataType.DT_Numeric18_2 };
            bool[] Nulls = { false, true, true };
            fixed (char* pN = "Name\0Qty\0Price", pA = "A", pB = "B", pC = "C", pD = "D", pE = "E", pF = "F")
            fixed (int* pT = Types)
            fixed (IxroLio_DataType* pDT = DTypes)
            fixed (bool* pNl = Nulls)
            {
                char** N = Parts(pN, stackalloc char*[3], 3);
                Check(Api.CreateTableByTypeCodes(pA, 3, N, pT, pNl), "ByTypeCodes5", Api);
                Check(Api.CreateTableByTypeCodes(pB, 3, N, pT), "ByTypeCodes4", Api);
                Check(Api.CreateTableEx(pC, 3, N, pDT, pNl), "CreateTableEx", Api);
                Check(Api.ExecuteSQL("CREATE TABLE [D] (ID INTEGER identity(1,1) PRIMARY KEY, Name TEXT, Qty int, Price Numeric(18,2))"), "exec", Api);
                Check(Api.InsertRecordToTableInformation(pD, 3, N, pT, pNl), "InsRec int", Api);
                Check(Api.InsertRecordToTableInformation(pE, 3, N, pDT, pNl), "InsRec DT", Api);
                Check(Api.InsertDataToTableInformation(pF, 3, N, pT, pNl), "InsDataTI int", Api);
                Check(Api.InsertDataToTableInformation(pF, 3, N, pDT, pNl), "InsDataTI DT", Api);
                Check(Api.ReloadTabelInformation(), "reload", Api);
                foreach (var I in Api.GetListTableInformation())
                    m_Out.WriteLine(I.m_TableName + " " + string.Join("|", I.m_ListColName) + " " + string.Join("|", I.m_ListColType_Int) + " " + string.Join("|", I.m_ListNullEnabled_Bool));
                DataTable T = null;
                Check(Api.QueryData("SELECT * FROM [TabelInformation]", ref T), "q", Api);
                foreach (DataRow R in T.Rows) m_Out.WriteLine(string.Join(" ; ", R.ItemArray));
            }

            // J5-J8 on table A
            int A = Api.GetListTableName_TI().IndexOf("A");
            fixed (char* pA = "A", pR1 = "apple\0003\0001.25", pR2 = "pear\0005\0002.5", pR3 = "plum\0007\0000.5", pR4 = "fig\0009\0004",
                   pSql = "INSERT INTO [A] (Name, Qty, Price) VALUES ('kiwi', 11, 3)")
            {
                Check(Api.InsertData(pA, 3, Parts(pR1, stackalloc char*[3], 3)), "InsertData name", Api);
                Check(Api.InsertData(A, 3, Parts(pR2, stackalloc char*[3], 3)), "InsertData idx", Api);
                Check(Api.InsertDataAlt(pA, 3, Parts(pR3, stackalloc char*[3], 3)), "InsertDataAlt name", Api);
                Check(Api.InsertDataAlt(A, 3, Parts(pR4, stackalloc char*[3], 3)), "InsertDataAlt idx", Api);
                Check(Api.InsertData(pA, pSql), "InsertData sql", Api);
                Check(Api.InsertDataAlt(pA, pSql), "InsertDataAlt sql", Api);
            }
            DataTable D = null;
            Api.QueryAllData("A", ref D);
            m_Out.WriteLine("after insert: " + Col(D, "Name") + " / " + Col(D, "Qty") + " / " + Col(D, "Price"));

            // queries
            int[] Idx1 = { 1 };
            int[] Ty = { 4 };
            IxroLio_DataType[] DTy = { IxroLio_DataType.DT_Int };
            fixed (char* pA = "A", pQty = "Qty", pV = "5", pSql = "SELECT * FROM [A] WHERE Qty > 6")
            fixed (int* pI = Idx1, pTy = Ty)
            fixed (IxroLio_DataType* pDTy = DTy)
            {
                char** V = stackalloc char*[1]; V[0] = pV;
                char** Cn = stackalloc char*[1]; Cn[0] = pQty;
                SqlDataReader R = null; DataTable T = null;
                Check(Api.QueryDataReader_ByTableIndex(A, 1, pI, V, true, ref R) && Col(R, "Name") == "pear", "QDR idx " , Api);
                Check(Api.QueryDataReader_ByTableName(pA, 1, pI, V, true, ref R) && Col(R, "Name") == "pear", "QDR name", Api);
                Check(Api.QueryDataReader_ByID(pA, 2, ref R) && Col(R, "Name") == "pear", "QDR id", Api);
                Check(Api.QueryDataReader_ByColArray(pA, 1, Cn, pTy, V, true, ref R) && Col(R, "Name") == "pear", "QDR colarr", Api);
                Check(Api.QueryDataReader_ByColArrayDT(pA, 1, Cn, pDTy, V, true, ref R) && Col(R, "Name") == "pear", "QDR colarrDT", Api);
                Check(Api.QueryDataReader_ByCol(pA, pQty, 4, pV, ref R) && Col(R, "Name") == "pear", "QDR col", Api);
                Check(Api.QueryDataReader_ByColDT(pA, pQty, IxroLio_DataType.DT_Int, pV, ref R) && Col(R, "Name") == "pear", "QDR colDT", Api);
                Check(Api.QueryDataReader_BySQL(pA, pSql, ref R) && Col(R, "Name") == "plum,fig,kiwi,kiwi", "QDR sql", Api);
                Check(Api.QueryDataTable_ByTableIndex(A, 1, pI, V, true, ref T) && Col(T, "Name") == "pear", "QDT idx", Api);
                Check(Api.QueryDataTable_ByTableName(pA, 1, pI, V, true, ref T) && Col(T, "Name") == "pear", "QDT name", Api);
                Check(Api.QueryDataTable_ByID(pA, 2, ref T) && Col(T, "Name") == "pear", "QDT id", Api);
                Check(Api.QueryData_String(pA, 1, Cn, pTy, V, true, ref T) && Col(T, "Name") == "pear", "QD_String", Api);
                Check(Api.QueryData_ADT(pA, 1, Cn, pDTy, V, true, ref T) && Col(T, "Name") == "pear", "QD_ADT", Api);
                Check(Api.QueryData_String_Condition1(pA, pQty, 4, pV, ref T) && Col(T, "Name") == "pear", "QD_C1", Api);
                Check(Api.QueryData_String_Condition2(pA, pQty, IxroLio_DataType.DT_Int, pV, ref T) && Col(T, "Name") == "pear", "QD_C2", Api);
                Check(Api.QueryData_String_SQLStr(pA, pSql, ref T) && Col(T, "Name") == "plum,fig,kiwi,kiwi", "QD_SQL", Api);
                Check(Api.QueryAllDataEx(pA, ref R) && Col(R, "Name") == "apple,pear,plum,fig,kiwi,kiwi", "QADEx R", Api);
                Check(Api.QueryAllDataEx(pA, ref T) && Col(T, "Name") == "apple,pear,plum,fig,kiwi,kiwi", "QADEx T", Api);
                int Cnt = 0;
                Check(Api.QueryItemCountEx(pA, ref Cnt) && Cnt == 6, "QICEx " + Cnt, Api);
                Check(Api.IsSQLTable_ExistEx(pA), "ExistEx", Api);
                fixed (char* pNo = "Nope") Check(!Api.IsSQLTable_ExistEx(pNo), "ExistEx no", Api);
                Check(Api.QueryData_New("A", "SELECT * FROM [A] WHERE Qty = 3", ref T) && Col(T, "Name") == "apple", "QD_New", Api);
                m_Out.WriteLine("conn after QD_New: " + Api.GetConnectionState());
                if (Api.GetConnectionState() != ConnectionState.Open) Api.Connect();
            }

            // updates
            int[] MI = { 1 }, CI = { 0 };
            int[] MT = { 4 }, CT = { 3 };
            IxroLio_DataType[] MDT = { IxroLio_DataType.DT_Int }, CDT = { IxroLio_DataType.DT_Text };
            fixed (char* pA = "A", pQty = "Qty", pName = "Name", pApple = "apple", pPear = "pear", pPlum = "plum", pFig = "fig", pKiwi = "kiwi",
                   v30 = "30", v50 = "50", v70 = "70", v90 = "90", v11 = "110", v12 = "120", v13 = "130", v14 = "140", v15 = "150", v16 = "160", v17 = "170",
                   pSql = "UPDATE [A] SET Price = 8 WHERE Name = 'apple'")
            fixed (int* pMI = MI, pCI = CI, pMT = MT, pCT = CT)
            fixed (IxroLio_DataType* pMDT = MDT, pCDT = CDT)
            {
                char** Mn = stackalloc char*[1]; Mn[0] = pQty;
                char** Cn = stackalloc char*[1]; Cn[0] = pName;
                char** Mv = stackalloc char*[1]; char** Cv = stackalloc char*[1];
                Mv[0] = v30; Cv[0] = pApple;
                Check(Api.UpdateData_ByTableIndex(A, 1, pMI, Mv, 1, pCI, Cv, true), "UD idx", Api);
                Mv[0] = v50; Cv[0] = pPear;
                Check(Api.UpdateData_ByTableName(pA, 1, pMI, Mv, 1, pCI, Cv, true), "UD name", Api);
                Mv[0] = v70; Cv[0] = pPlum;
                Check(Api.UpdateData_ByTableName(pA, 1, Mn, pMDT, Mv, 1, Cn, pCT, Cv, true), "UD name cols", Api);
                Mv[0] = v90; Cv[0] = pFig;
                Check(Api.UpdateData(pA, 1, Mn, pMT, Mv, 1, Cn, pCT, Cv, true), "UD IA IA", Api);
                Mv[0] = v11; Cv[0] = pKiwi;
                Check(Api.UpdateData(pA, 1, Mn, pMDT, Mv, 1, Cn, pCDT, Cv, true), "UD DT DT", Api);
                Api.QueryAllData("A", ref D);
                m_Out.WriteLine("after upd1: " + Col(D, "Qty"));
                Check(Api.UpdateData(pA, pQty, 4, v12, 1), "UD id int", Api);
                Check(Api.UpdateData(pA, pQty, IxroLio_DataType.DT_Int, v13, 2), "UD id DT", Api);
                Check(Api.UpdateData(pA, pQty, IxroLio_DataType.DT_Int, v14, pName, 3, pPlum), "UD DT int", Api);
                Check(Api.UpdateData(pA, pQty, 4, v15, pName, IxroLio_DataType.DT_Text, pFig), "UD int DT", Api);
                Check(Api.UpdateData(pA, pQty, 4, v16, pName, 3, pKiwi), "UD int int", Api);
                Check(Api.UpdateData(pA, pQty, IxroLio_DataType.DT_Int, v17, pName, IxroLio_DataType.DT_Text, pApple), "UD DT DT 1", Api);
                Check(Api.UpdateData(pA, pSql), "UD sql", Api);
                Api.QueryAllData("A", ref D);
                m_Out.WriteLine("after upd2: " + Col(D, "Name") + " / " + Col(D, "Qty") + " / " + Col(D, "Price"));
            }

            // deletes: rows now apple(1) pear(2) plum(3) fig(4) kiwi(5) kiwi(6)
            fixed (char* pA = "A", pQty = "Qty", pName = "Name", pApple = "apple", pPear = "pear", pPlum = "plum", pFig = "fig", v160 = "160",
                   pSql = "DELETE FROM [A] WHERE ID = 6")
            fixed (int* pCI = CI, pMI = MI, pCT = CT, pMT = MT)
            fixed (IxroLio_DataType* pCDT = CDT, pMDT = MDT)
            {
                char** Cn = stackalloc char*[1]; Cn[0] = pName;
                char** Qn = stackalloc char*[1]; Qn[0] = pQty;
                char** Cv = stackalloc char*[1];
                int Cnt = 0;
                Cv[0] = pApple;
                Check(Api.DeleteDataEx(A, 1, pCI, Cv, true) && Api.QueryItemCount("A", ref Cnt) && Cnt == 5, "DDEx idx " + Cnt, Api);
                Cv[0] = pPear;
                Check(Api.DeleteDataEx(pA, 1, pCI, Cv, true) && Api.QueryItemCount("A", ref Cnt) && Cnt == 4, "DDEx name idx " + Cnt, Api);
                Check(Api.DeleteDataEx(pA, 6) && Api.QueryItemCount("A", ref Cnt) && Cnt == 3, "DDEx id " + Cnt, Api);
                Cv[0] = pPlum;
                Check(Api.DeleteDataEx(pA, 1, Cn, pCT, Cv, true) && Api.QueryItemCount("A", ref Cnt) && Cnt == 2, "DDEx cols IA " + Cnt, Api);
                Cv[0] = pFig;
                Check(Api.DeleteDataEx(pA, 1, Cn, pCDT, Cv, true) && Api.QueryItemCount("A", ref Cnt) && Cnt == 1, "DDEx cols DT " + Cnt, Api);
                Api.QueryAllData("A", ref D);
                m_Out.WriteLine("before last deletes: " + Col(D, "Name") + " / " + Col(D, "Qty"));
                Check(Api.DeleteDataEx(pA, pQty, 4, v160) && Api.QueryItemCount("A", ref Cnt) && Cnt == 0, "DDEx col int " + Cnt, Api);
                Check(Api.InsertData("A", new[] { "x", "1", "1" }) && Api.InsertData("A", new[] { "y", "2", "1" }), "reins", Api);
                fixed (char* pX = "x", pOne = "1")
                {
                    Check(Api.DeleteDataEx(pA, pName, IxroLio_DataType.DT_Text, pX) && Api.QueryItemCount("A", ref Cnt) && Cnt == 1, "DDEx col DT " + Cnt, Api);
                    fixed (char* pS = "DELETE FROM [A] WHERE Qty = 2")
                        Check(Api.DeleteDataEx(pA, pS) && Api.QueryItemCount("A", ref Cnt) && Cnt == 0, "DDEx sql " + Cnt, Api);
                }
            }

            // J4 on B, C
            fixed (char* pB = "B", pC = "C", pE = "E")
            {
                Check(Api.InsertData("B", new[] { "x", "1", "1" }), "insB", Api);
                int Cnt = -1;
                Check(Api.ClearTable(pB) && Api.QueryItemCount("B", ref Cnt) && Cnt == 0, "ClearTable", Api);
                Check(Api.InsertData("B", new[] { "x", "1", "1" }), "insB2", Api);
                Check(Api.TruncateTable(pB) && Api.QueryItemCount("B", ref Cnt) && Cnt == 0, "Truncate", Api);
                Check(Api.DeleteTable(pB, true) && !Api.IsSQLTable_Exist("B") && !Api.GetListTableName_TI().Contains("B"), "DeleteTable TI", Api);
                Check(Api.ReloadTabelInformation() && !Api.GetListTableName_TI().Contains("B"), "B gone from TI", Api);
                Check(Api.DeleteTable(pC) && !Api.IsSQLTable_Exist("C"), "DeleteTable", Api);
                Check(Api.ReloadTabelInformation() && Api.GetListTableName_TI().Contains("C"), "C stays in TI", Api);
            }
            if (m_Fail.Count > 0) m_Out.WriteLine(string.Join("\n", m_Fail));
            Assert.Empty(m_Fail);
        }
    }
}
