/*
 * Checks Galralix_ExportExcel.ExportToExcel by exporting an in-memory DataGridView to a file in
 * the fixture's temp folder and reading the first sheet back with NPOI. In the output, row 0 holds
 * a title, row 1 the headers and row 2 onward the data. The last argument picks the plain layout
 * (0) or the test record layout (1).
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Galralix_PG_SSSC_Server;
using NPOI.SS.UserModel;
using Xunit;

namespace IxroLio.Tests
{
    [Collection("SqlServer")]
    public class ExportExcelTests
    {
        private readonly SqlServerFixture m_Fixture;

        public ExportExcelTests(SqlServerFixture Fixture)
        {
            m_Fixture = Fixture;
        }

        private static DataGridView Grid(string[] Headers, params string[][] Rows)
        {
            // Turning off the add-row placeholder keeps an empty trailing row out of Rows, so only
            // the given rows reach the export.
            var Grid = new DataGridView { AllowUserToAddRows = false };
            foreach (string Header in Headers)
                Grid.Columns.Add(Header, Header);
            foreach (string[] Row in Rows)
                Grid.Rows.Add(Row);
            return Grid;
        }

        private static List<string> RowText(ISheet Sheet, int RowIndex)
        {
            var List = new List<string>();
            IRow Row = Sheet.GetRow(RowIndex);
            // Reads cells 0 to LastCellNum - 1 as text, so every cell in that range has to exist
            // and hold a string.
            for (int i = 0; i < Row.LastCellNum; i++)
                List.Add(Row.GetCell(i).StringCellValue);
            return List;
        }

        private static ISheet Read(string Path)
        {
            // WorkbookFactory picks the .xls or .xlsx reader from the stream content, so both
            // tests can share this helper.
            using (var Stream = File.OpenRead(Path))
                return WorkbookFactory.Create(Stream).GetSheetAt(0);
        }

        [Fact]
        public void J17_ExportGridAsItIsToXls()
        {
            string Path = System.IO.Path.Combine(m_Fixture.TempDir, "plain.xls");
            DataGridView View = Grid(new[] { "A", "B", "C", "D", "E", "F", "G", "H" },
                new[] { "1", "2", "3", "4", "5", "6", "", "8" });
            new Galralix_ExportExcel().ExportToExcel(View, Path, 0);
            ISheet Sheet = Read(Path);
            Assert.Equal("自动调试检验记录", Sheet.GetRow(0).GetCell(0).StringCellValue);
            // Eight columns go in but only the first seven are expected back. The empty G value
            // survives as an empty string in row 2.
            Assert.Equal(new[] { "A", "B", "C", "D", "E", "F", "G" }, RowText(Sheet, 1));
            Assert.Equal(new[] { "1", "2", "3", "4", "5", "6", "" }, RowText(Sheet, 2));
        }

        [Fact]
        public void J17_TestRecordLayoutHidesEmptyGroupsInXlsx()
        {
            string Path = System.IO.Path.Combine(m_Fixture.TempDir, "record.xlsx");
            string[] Headers = { "ProductID", "TestResult", "TestDataCount1", "TestDataName1", "TestDataData1",
                                 "TestDataCount2", "TestDataName2", "TestDataData2", "SectionCount", "SectionName", "SectionData" };
            DataGridView View = Grid(Headers,
                new[] { "P1", "PASS", "2", "T@Galralix@U", "1@Galralix@2", "1", "V", "9", "0", "", "" },
                new[] { "P2", "PASS", "0", "", "", "", "", "", "", "", "" });
            new Galralix_ExportExcel().ExportToExcel(View, Path, 1);
            ISheet Sheet = Read(Path);
            List<string> Header = RowText(Sheet, 1);
            // counts are dropped, the section group is 0 in every row and hidden
            Assert.Equal(6, Header.Count);
            // P1's two group-1 names and values come out joined with " / ", while its single
            // group-2 entry is written as is. Only the first six cells are compared.
            Assert.Equal(new[] { "P1", "PASS", "T / U", "1 / 2", "V", "9" }, RowText(Sheet, 2).GetRange(0, 6));
        }
    }
}
