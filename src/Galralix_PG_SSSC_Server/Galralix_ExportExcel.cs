/*
 * Writes the rows of a DataGridView into a new .xls or .xlsx workbook with NPOI and saves it to
 * disk, in one of two layouts chosen by FileType. Layout 0 copies the leading grid columns as they
 * are. Any other FileType value gives a filtered layout: it hides bookkeeping columns, drops
 * name/data column pairs whose count column is zero or blank in every row, translates known
 * English headers to Chinese captions, and rewrites coded or joined cell values. Both layouts put
 * a merged title in row 0, headers in row 1 and one grid row per sheet row from row 2. The helper
 * methods below supply the column count, the zero-count test, the header captions and the value
 * conversions, and they keep no state between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using BorderStyle = NPOI.SS.UserModel.BorderStyle;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;

namespace Galralix_PG_SSSC_Server
{
    public partial class Galralix_ExportExcel : IDisposable
    {
        /// <summary>
        /// 自动调试检验记录
        /// 导出为Excel文件
        /// </summary>
        /// <param name="dataGridView"></param>
        /// <param name="FileFullPath"></param>
        /// <param name="FileType"></param>
        public void ExportToExcel(DataGridView dataGridView, string FileFullPath, int FileType)
        {
            // The workbook class follows the file extension, which is lower-cased first so ".XLSX"
            // and ".xlsx" behave alike. A .xlsx path gives an XSSF (Office Open XML) workbook and
            // a .xls path gives an HSSF (binary Excel 97-2003) workbook. Any other extension, or
            // none, leaves the variable null, so the path must end in one of these two for the
            // sheet-building code below to run.
            IWorkbook hSSFWorkbook;
            string extension = Path.GetExtension(FileFullPath).ToLower();
            bool flag = extension == ".xlsx";
            if (flag)
            {
                hSSFWorkbook = new XSSFWorkbook();
            }
            else
            {
                bool flag2 = extension == ".xls";
                if (flag2)
                {
                    hSSFWorkbook = new HSSFWorkbook();
                }
                else
                {
                    hSSFWorkbook = null;
                }
            }
            // FileType 0 selects the plain layout, which copies leading columns unchanged. Every
            // other value, negative ones included, takes the filtered layout in the else branch.
            // Both layouts end at the same save step after the branch.
            bool flag3 = FileType == 0;
            if (flag3)
            {
                // Sets how many columns to export: the first six always count, plus each later
                // column that holds non-whitespace text in at least one row. The loops below take
                // grid columns 0 through this count minus one, in grid order. For example, a
                // result of 8 exports grid columns 0 to 7, whatever their content.
                int colCount_NullValue = GetColCount_NullValue(dataGridView);
                // Both layouts create exactly one sheet under the same name, so the saved file
                // always holds a single worksheet.
                ISheet sheet = hSSFWorkbook.CreateSheet("AutoDebug Record Sheet");
                for (int i = 0; i < colCount_NullValue; i++)
                {
                    // Either the English field name or the Chinese caption in the header cell
                    // picks the width. Widths use NPOI's unit of 1/256 of a character: 7936 / 256
                    // = 31 characters here, 12800 / 256 = 50 for the order column, and 2560 / 256
                    // = 10 for every other column. The check reads HeaderCell.Value, so each
                    // exported header cell needs a non-null value.
                    bool flag4 = dataGridView.Columns[i].HeaderCell.Value.ToString() == "creat_time_sn" || dataGridView.Columns[i].HeaderCell.Value.ToString() == "时间+产品编号";
                    if (flag4)
                    {
                        sheet.SetColumnWidth(i, 7936);
                    }
                    else
                    {
                        bool flag5 = dataGridView.Columns[i].HeaderCell.Value.ToString() == "order_info" || dataGridView.Columns[i].HeaderCell.Value.ToString() == "订单信息";
                        if (flag5)
                        {
                            sheet.SetColumnWidth(i, 12800);
                        }
                        else
                        {
                            sheet.SetColumnWidth(i, 2560);
                        }
                    }
                }
                // Row 0 is the title row, 30 points high. Only cell 0 gets the title text; the
                // merged region added below stretches it across every exported column.
                IRow row = sheet.CreateRow(0);
                row.HeightInPoints = 30f;
                ICell cell = row.CreateCell(0);
                cell.SetCellValue("自动调试检验记录");
                // Title style: centred text with a thin border on all four sides, so the title box
                // is outlined like the table under it.
                ICellStyle cellStyle = hSSFWorkbook.CreateCellStyle();
                cellStyle.Alignment = HorizontalAlignment.Center;
                cellStyle.BorderLeft = BorderStyle.Thin;
                cellStyle.BorderTop = BorderStyle.Thin;
                cellStyle.BorderRight = BorderStyle.Thin;
                cellStyle.BorderBottom = BorderStyle.Thin;
                IFont font = hSSFWorkbook.CreateFont();
                // FontHeight is counted in twentieths of a point, so 400 gives a 20-point title
                // font. The font and the style are created from this workbook and belong to it.
                font.FontHeight = 400.0;
                cellStyle.SetFont(font);
                cell.CellStyle = cellStyle;
                // Merges row 0 from column 0 through the last exported column so the title spans
                // the whole table. With a count of 8, the merge covers columns 0 to 7.
                sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(0, 0, 0, colCount_NullValue - 1));
                // One bordered style, with no alignment or font change, is shared by every header
                // and data cell below. The workbook therefore holds a single style for the table
                // body instead of one per cell.
                ICellStyle cellStyle2 = hSSFWorkbook.CreateCellStyle();
                cellStyle2.BorderLeft = BorderStyle.Thin;
                cellStyle2.BorderTop = BorderStyle.Thin;
                cellStyle2.BorderRight = BorderStyle.Thin;
                cellStyle2.BorderBottom = BorderStyle.Thin;
                // Row 1, 20 points high, holds each exported column's HeaderText unchanged; unlike
                // the other layout, this one does not translate headers into Chinese captions.
                IRow row2 = sheet.CreateRow(1);
                row2.HeightInPoints = 20f;
                for (int j = 0; j < colCount_NullValue; j++)
                {
                    ICell cell2 = row2.CreateCell(j);
                    cell2.SetCellValue(dataGridView.Columns[j].HeaderText);
                    cell2.CellStyle = cellStyle2;
                }
                // Grid row k lands in sheet row k + 2, below the title and header rows, so grid
                // row 0 becomes sheet row 2. Rows.Count is used as is, so every row the grid
                // reports is written.
                for (int k = 0; k < dataGridView.Rows.Count; k++)
                {
                    IRow row3 = sheet.CreateRow(k + 2);
                    row3.HeightInPoints = 20f;
                    for (int l = 0; l < colCount_NullValue; l++)
                    {
                        ICell cell3 = row3.CreateCell(l);
                        // Each value goes in as text through ToString, so numbers and dates become
                        // string cells. Every cell in the exported columns needs a non-null Value.
                        cell3.SetCellValue(dataGridView.Rows[k].Cells[l].Value.ToString());
                        cell3.CellStyle = cellStyle2;
                    }
                }
            }
            else
            {
                // Bookkeeping for the filtered layout. num counts the columns the title merge will
                // cover, num2 is the next sheet column to size, and list gets one flag per grid
                // column saying whether that column is exported. Every branch of the width pass
                // below adds exactly one entry, so list[i] always refers to grid column i in the
                // header and data loops that follow.
                int num = 0;
                bool flag6 = false;
                bool flag7 = false;
                bool flag8 = false;
                bool flag9 = false;
                bool flag10 = false;
                List<bool> list = new List<bool>();
                list.Clear();
                int num2 = 0;
                // First pass over all headers: for each of the five count columns, record whether
                // it is zero or blank in every row. Running this before the width pass means the
                // flags are ready even when a count column sits to the right of its name and data
                // columns. A count column missing from the grid leaves its flag false, so its name
                // and data columns are kept.
                for (int m = 0; m < dataGridView.ColumnCount; m++)
                {
                    // Count columns are recognised only by the English field name in
                    // HeaderCell.Value; a Chinese caption there leaves the matching flag false.
                    bool flag11 = dataGridView.Columns[m].HeaderCell.Value.ToString() == "TestResultCount";
                    if (flag11)
                    {
                        // flag6 controls TestResultName/TestResultData, flag7 the
                        // TestDataName1/TestDataData1 pair, flag8 the pair numbered 2, flag9
                        // SectionName/SectionData, and flag10 ReserveDataName/ReserveDataData.
                        flag6 = IsDataCount_ZeroValue(dataGridView, m, "TestResultCount", "");
                    }
                    else
                    {
                        bool flag12 = dataGridView.Columns[m].HeaderCell.Value.ToString() == "TestDataCount1";
                        if (flag12)
                        {
                            flag7 = IsDataCount_ZeroValue(dataGridView, m, "TestDataCount1", "");
                        }
                        else
                        {
                            bool flag13 = dataGridView.Columns[m].HeaderCell.Value.ToString() == "TestDataCount2";
                            if (flag13)
                            {
                                flag8 = IsDataCount_ZeroValue(dataGridView, m, "TestDataCount2", "");
                            }
                            else
                            {
                                bool flag14 = dataGridView.Columns[m].HeaderCell.Value.ToString() == "SectionCount";
                                if (flag14)
                                {
                                    flag9 = IsDataCount_ZeroValue(dataGridView, m, "SectionCount", "");
                                }
                                else
                                {
                                    bool flag15 = dataGridView.Columns[m].HeaderCell.Value.ToString() == "ReserveDataCount";
                                    if (flag15)
                                    {
                                        flag10 = IsDataCount_ZeroValue(dataGridView, m, "ReserveDataCount", "");
                                    }
                                }
                            }
                        }
                    }
                }
                // Second pass: decide for each grid column whether it is exported, and size it at
                // the compacted index num2 so hidden columns leave no empty sheet column between
                // kept ones. Widths are in 1/256 of a character: 2560 = 10, 3072 = 12, 4096 = 16,
                // 5120 = 20 and 12800 = 50 characters.
                ISheet sheet2 = hSSFWorkbook.CreateSheet("AutoDebug Record Sheet");
                for (int n = 0; n < dataGridView.ColumnCount; n++)
                {
                    // ID, Date, Channel, ProductID, AxisName, TestResult and OrderInformation are
                    // always kept. Each may be matched by its English name or by a Chinese
                    // caption; these are the same captions GetHeaderText produces.
                    bool flag16 = dataGridView.Columns[n].HeaderCell.Value.ToString() == "ID" || dataGridView.Columns[n].HeaderCell.Value.ToString() == "序号";
                    if (flag16)
                    {
                        // For every explicitly listed column, num2 and num move together, so the
                        // title merge stays aligned with the sized columns.
                        sheet2.SetColumnWidth(num2, 2560);
                        num2++;
                        num++;
                        list.Add(true);
                    }
                    else
                    {
                        bool flag17 = dataGridView.Columns[n].HeaderCell.Value.ToString() == "Date" || dataGridView.Columns[n].HeaderCell.Value.ToString() == "日期 + 时间";
                        if (flag17)
                        {
                            // The date-and-time column is 20 characters wide, twice the default,
                            // to fit a full timestamp.
                            sheet2.SetColumnWidth(num2, 5120);
                            num2++;
                            num++;
                            list.Add(true);
                        }
                        else
                        {
                            bool flag18 = dataGridView.Columns[n].HeaderCell.Value.ToString() == "Channel" || dataGridView.Columns[n].HeaderCell.Value.ToString() == "工装-通道";
                            if (flag18)
                            {
                                sheet2.SetColumnWidth(num2, 2560);
                                num2++;
                                num++;
                                list.Add(true);
                            }
                            else
                            {
                                bool flag19 = dataGridView.Columns[n].HeaderCell.Value.ToString() == "ProductID" || dataGridView.Columns[n].HeaderCell.Value.ToString() == "产品编号";
                                if (flag19)
                                {
                                    sheet2.SetColumnWidth(num2, 3072);
                                    num2++;
                                    num++;
                                    list.Add(true);
                                }
                                else
                                {
                                    // AxisCount is never exported, whatever its values; only
                                    // AxisName appears for the axes.
                                    bool flag20 = dataGridView.Columns[n].HeaderCell.Value.ToString() == "AxisCount";
                                    if (flag20)
                                    {
                                        list.Add(false);
                                    }
                                    else
                                    {
                                        bool flag21 = dataGridView.Columns[n].HeaderCell.Value.ToString() == "AxisName" || dataGridView.Columns[n].HeaderCell.Value.ToString() == "测量轴";
                                        if (flag21)
                                        {
                                            sheet2.SetColumnWidth(num2, 3072);
                                            num2++;
                                            num++;
                                            list.Add(true);
                                        }
                                        else
                                        {
                                            bool flag22 = dataGridView.Columns[n].HeaderCell.Value.ToString() == "TestResult" || dataGridView.Columns[n].HeaderCell.Value.ToString() == "检验结果";
                                            if (flag22)
                                            {
                                                sheet2.SetColumnWidth(num2, 2560);
                                                num2++;
                                                num++;
                                                list.Add(true);
                                            }
                                            else
                                            {
                                                bool flag23 = dataGridView.Columns[n].HeaderCell.Value.ToString() == "OrderInformation" || dataGridView.Columns[n].HeaderCell.Value.ToString() == "订单信息";
                                                if (flag23)
                                                {
                                                    // Order information gets the widest column, 50
                                                    // characters, the same width as in the FileType 0
                                                    // layout.
                                                    sheet2.SetColumnWidth(num2, 12800);
                                                    num2++;
                                                    num++;
                                                    list.Add(true);
                                                }
                                                else
                                                {
                                                    // From TestType on, headers are matched only by
                                                    // their English field names. A header cell holding a
                                                    // Chinese caption for any of these columns falls
                                                    // through to the final default branch.
                                                    bool flag24 = dataGridView.Columns[n].HeaderCell.Value.ToString() == "TestType";
                                                    if (flag24)
                                                    {
                                                        sheet2.SetColumnWidth(num2, 3072);
                                                        num2++;
                                                        num++;
                                                        list.Add(true);
                                                    }
                                                    else
                                                    {
                                                        bool flag25 = dataGridView.Columns[n].HeaderCell.Value.ToString() == "TestWay";
                                                        if (flag25)
                                                        {
                                                            sheet2.SetColumnWidth(num2, 3072);
                                                            num2++;
                                                            num++;
                                                            list.Add(true);
                                                        }
                                                        else
                                                        {
                                                            bool flag26 = dataGridView.Columns[n].HeaderCell.Value.ToString() == "TestTemperature";
                                                            if (flag26)
                                                            {
                                                                sheet2.SetColumnWidth(num2, 2560);
                                                                num2++;
                                                                num++;
                                                                list.Add(true);
                                                            }
                                                            else
                                                            {
                                                                // TestResultCount and the other count columns are
                                                                // never exported. They only decide, through the
                                                                // first-pass flags, whether their name and data
                                                                // columns appear.
                                                                bool flag27 = dataGridView.Columns[n].HeaderCell.Value.ToString() == "TestResultCount";
                                                                if (flag27)
                                                                {
                                                                    list.Add(false);
                                                                }
                                                                else
                                                                {
                                                                    bool flag28 = dataGridView.Columns[n].HeaderCell.Value.ToString() == "TestResultName";
                                                                    if (flag28)
                                                                    {
                                                                        // A group's name and data columns are dropped
                                                                        // together when its count column was zero or blank
                                                                        // in every row. For example, TestResultCount holding
                                                                        // "0" in one row and "" in another gives flag6 =
                                                                        // true, so TestResultName and TestResultData are
                                                                        // left out of the sheet.
                                                                        bool flag29 = flag6;
                                                                        if (flag29)
                                                                        {
                                                                            list.Add(false);
                                                                        }
                                                                        else
                                                                        {
                                                                            // Kept name and data columns are 16 characters wide
                                                                            // each.
                                                                            sheet2.SetColumnWidth(num2, 4096);
                                                                            num2++;
                                                                            num++;
                                                                            list.Add(true);
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        bool flag30 = dataGridView.Columns[n].HeaderCell.Value.ToString() == "TestResultData";
                                                                        if (flag30)
                                                                        {
                                                                            bool flag31 = flag6;
                                                                            if (flag31)
                                                                            {
                                                                                list.Add(false);
                                                                            }
                                                                            else
                                                                            {
                                                                                sheet2.SetColumnWidth(num2, 4096);
                                                                                num2++;
                                                                                num++;
                                                                                list.Add(true);
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            bool flag32 = dataGridView.Columns[n].HeaderCell.Value.ToString() == "TestDataCount1";
                                                                            if (flag32)
                                                                            {
                                                                                list.Add(false);
                                                                            }
                                                                            else
                                                                            {
                                                                                bool flag33 = dataGridView.Columns[n].HeaderCell.Value.ToString() == "TestDataName1";
                                                                                if (flag33)
                                                                                {
                                                                                    // Group 1 follows the same rule, using flag7 from
                                                                                    // TestDataCount1.
                                                                                    bool flag34 = flag7;
                                                                                    if (flag34)
                                                                                    {
                                                                                        list.Add(false);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        sheet2.SetColumnWidth(num2, 4096);
                                                                                        num2++;
                                                                                        num++;
                                                                                        list.Add(true);
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    bool flag35 = dataGridView.Columns[n].HeaderCell.Value.ToString() == "TestDataData1";
                                                                                    if (flag35)
                                                                                    {
                                                                                        bool flag36 = flag7;
                                                                                        if (flag36)
                                                                                        {
                                                                                            list.Add(false);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            sheet2.SetColumnWidth(num2, 4096);
                                                                                            num2++;
                                                                                            num++;
                                                                                            list.Add(true);
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        bool flag37 = dataGridView.Columns[n].HeaderCell.Value.ToString() == "TestDataCount2";
                                                                                        if (flag37)
                                                                                        {
                                                                                            list.Add(false);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            bool flag38 = dataGridView.Columns[n].HeaderCell.Value.ToString() == "TestDataName2";
                                                                                            if (flag38)
                                                                                            {
                                                                                                // Group 2 uses flag8 from TestDataCount2, so
                                                                                                // TestDataName2 and TestDataData2 are hidden or kept
                                                                                                // together.
                                                                                                if (flag8)
                                                                                                {
                                                                                                    list.Add(false);
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    sheet2.SetColumnWidth(num2, 4096);
                                                                                                    num2++;
                                                                                                    num++;
                                                                                                    list.Add(true);
                                                                                                }
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                bool flag39 = dataGridView.Columns[n].HeaderCell.Value.ToString() == "TestDataData2";
                                                                                                if (flag39)
                                                                                                {
                                                                                                    bool flag40 = flag8;
                                                                                                    if (flag40)
                                                                                                    {
                                                                                                        list.Add(false);
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        sheet2.SetColumnWidth(num2, 4096);
                                                                                                        num2++;
                                                                                                        num++;
                                                                                                        list.Add(true);
                                                                                                    }
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    bool flag41 = dataGridView.Columns[n].HeaderCell.Value.ToString() == "SectionCount";
                                                                                                    if (flag41)
                                                                                                    {
                                                                                                        list.Add(false);
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        bool flag42 = dataGridView.Columns[n].HeaderCell.Value.ToString() == "SectionName";
                                                                                                        if (flag42)
                                                                                                        {
                                                                                                            // The section columns follow flag9, which comes from
                                                                                                            // SectionCount.
                                                                                                            bool flag43 = flag9;
                                                                                                            if (flag43)
                                                                                                            {
                                                                                                                list.Add(false);
                                                                                                            }
                                                                                                            else
                                                                                                            {
                                                                                                                sheet2.SetColumnWidth(num2, 4096);
                                                                                                                num2++;
                                                                                                                num++;
                                                                                                                list.Add(true);
                                                                                                            }
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            bool flag44 = dataGridView.Columns[n].HeaderCell.Value.ToString() == "SectionData";
                                                                                                            if (flag44)
                                                                                                            {
                                                                                                                bool flag45 = flag9;
                                                                                                                if (flag45)
                                                                                                                {
                                                                                                                    list.Add(false);
                                                                                                                }
                                                                                                                else
                                                                                                                {
                                                                                                                    sheet2.SetColumnWidth(num2, 4096);
                                                                                                                    num2++;
                                                                                                                    num++;
                                                                                                                    list.Add(true);
                                                                                                                }
                                                                                                            }
                                                                                                            else
                                                                                                            {
                                                                                                                bool flag46 = dataGridView.Columns[n].HeaderCell.Value.ToString() == "ReserveDataCount";
                                                                                                                if (flag46)
                                                                                                                {
                                                                                                                    list.Add(false);
                                                                                                                }
                                                                                                                else
                                                                                                                {
                                                                                                                    bool flag47 = dataGridView.Columns[n].HeaderCell.Value.ToString() == "ReserveDataName";
                                                                                                                    if (flag47)
                                                                                                                    {
                                                                                                                        // The reserve columns follow flag10, which comes
                                                                                                                        // from ReserveDataCount.
                                                                                                                        bool flag48 = flag10;
                                                                                                                        if (flag48)
                                                                                                                        {
                                                                                                                            list.Add(false);
                                                                                                                        }
                                                                                                                        else
                                                                                                                        {
                                                                                                                            sheet2.SetColumnWidth(num2, 4096);
                                                                                                                            num2++;
                                                                                                                            num++;
                                                                                                                            list.Add(true);
                                                                                                                        }
                                                                                                                    }
                                                                                                                    else
                                                                                                                    {
                                                                                                                        bool flag49 = dataGridView.Columns[n].HeaderCell.Value.ToString() == "ReserveDataData";
                                                                                                                        if (flag49)
                                                                                                                        {
                                                                                                                            bool flag50 = flag10;
                                                                                                                            if (flag50)
                                                                                                                            {
                                                                                                                                list.Add(false);
                                                                                                                            }
                                                                                                                            else
                                                                                                                            {
                                                                                                                                sheet2.SetColumnWidth(num2, 4096);
                                                                                                                                num2++;
                                                                                                                                num++;
                                                                                                                                list.Add(true);
                                                                                                                            }
                                                                                                                        }
                                                                                                                        else
                                                                                                                        {
                                                                                                                            // Note is never exported, so remarks in that column
                                                                                                                            // stay out of the sheet.
                                                                                                                            bool flag51 = dataGridView.Columns[n].HeaderCell.Value.ToString() == "Note";
                                                                                                                            if (flag51)
                                                                                                                            {
                                                                                                                                list.Add(false);
                                                                                                                            }
                                                                                                                            else
                                                                                                                            {
                                                                                                                                // Any header not matched above is kept with a
                                                                                                                                // 10-character width, but num is not increased, so
                                                                                                                                // the title merge covers only the listed columns.
                                                                                                                                // For example, 7 listed kept columns and 2 unlisted
                                                                                                                                // ones give num2 = 9 and num = 7; the title then
                                                                                                                                // spans sheet columns 0 to 6 while data fills
                                                                                                                                // columns 0 to 8.
                                                                                                                                sheet2.SetColumnWidth(num2, 2560);
                                                                                                                                num2++;
                                                                                                                                list.Add(true);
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
                // The title row repeats the FileType 0 format: 30 points high, centred, thin
                // borders and a font height of 400 twentieths, that is 20 points.
                IRow row4 = sheet2.CreateRow(0);
                row4.HeightInPoints = 30f;
                ICell cell4 = row4.CreateCell(0);
                cell4.SetCellValue("自动调试检验记录");
                ICellStyle cellStyle3 = hSSFWorkbook.CreateCellStyle();
                cellStyle3.Alignment = HorizontalAlignment.Center;
                cellStyle3.BorderLeft = BorderStyle.Thin;
                cellStyle3.BorderTop = BorderStyle.Thin;
                cellStyle3.BorderRight = BorderStyle.Thin;
                cellStyle3.BorderBottom = BorderStyle.Thin;
                IFont font2 = hSSFWorkbook.CreateFont();
                font2.FontHeight = 400.0;
                cellStyle3.SetFont(font2);
                cell4.CellStyle = cellStyle3;
                // The merge covers the num sheet columns counted in the width pass; with num = 7
                // it spans columns 0 to 6.
                sheet2.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(0, 0, 0, num - 1));
                // One shared bordered style serves every header and data cell of this layout,
                // mirroring the FileType 0 table.
                ICellStyle cellStyle4 = hSSFWorkbook.CreateCellStyle();
                cellStyle4.BorderLeft = BorderStyle.Thin;
                cellStyle4.BorderTop = BorderStyle.Thin;
                cellStyle4.BorderRight = BorderStyle.Thin;
                cellStyle4.BorderBottom = BorderStyle.Thin;
                IRow row5 = sheet2.CreateRow(1);
                row5.HeightInPoints = 20f;
                // num3 is the next free sheet column for a header. Only grid columns flagged true
                // in list take a cell, so the exported headers sit side by side in grid order.
                int num3 = 0;
                for (int num4 = 0; num4 < dataGridView.ColumnCount; num4++)
                {
                    bool flag52 = list[num4];
                    if (flag52)
                    {
                        ICell cell5 = row5.CreateCell(num3);
                        num3++;
                        // The filtering above compares HeaderCell.Value, but the label written
                        // here comes from HeaderText. The label is translated only when HeaderText
                        // holds one of the English field names GetHeaderText knows; any other text
                        // is written as is.
                        cell5.SetCellValue(GetHeaderText(dataGridView.Columns[num4].HeaderText));
                        cell5.CellStyle = cellStyle4;
                    }
                }
                // Each grid row becomes sheet row num5 + 2 and uses the same list mask as the
                // header row. Every value therefore lands under its own header at the compacted
                // column num6.
                for (int num5 = 0; num5 < dataGridView.Rows.Count; num5++)
                {
                    IRow row6 = sheet2.CreateRow(num5 + 2);
                    row6.HeightInPoints = 20f;
                    int num6 = 0;
                    // flag53 starts false for every row and is set when that row's TestResult cell
                    // is reached. Columns are visited left to right, so it only affects name/data
                    // columns placed after the TestResult column; earlier ones in the row are
                    // already written.
                    bool flag53 = false;
                    for (int num7 = 0; num7 < dataGridView.ColumnCount; num7++)
                    {
                        bool flag54 = list[num7];
                        if (flag54)
                        {
                            ICell cell6 = row6.CreateCell(num6);
                            num6++;
                            // Every exported value is read through ToString and written as text,
                            // so each cell of an exported column needs a non-null Value.
                            string str = dataGridView.Rows[num5].Cells[num7].Value.ToString();
                            bool flag55 = dataGridView.Columns[num7].HeaderCell.Value.ToString() == "TestResult" || dataGridView.Columns[num7].HeaderCell.Value.ToString() == "检验结果";
                            if (flag55)
                            {
                                // The result cell itself is written unchanged. This step only
                                // records whether the row's result is exactly the text 掉线, which
                                // later blanks the row's name/data columns.
                                bool flag56 = str == "掉线";
                                flag53 = flag56;
                            }
                            else
                            {
                                bool flag57 = dataGridView.Columns[num7].HeaderCell.Value.ToString() == "TestType";
                                if (flag57)
                                {
                                    // Type codes go through GetTestType, so "3" is written as AX
                                    // and "10" as 温漂_X&Y; unknown text is kept.
                                    str = GetTestType(str);
                                }
                                else
                                {
                                    bool flag58 = dataGridView.Columns[num7].HeaderCell.Value.ToString() == "TestWay";
                                    if (flag58)
                                    {
                                        // Method codes go through GetTestWay, so "3" is written as
                                        // FS; unknown text is kept.
                                        str = GetTestWay(str);
                                    }
                                    else
                                    {
                                        bool flag59 = dataGridView.Columns[num7].HeaderCell.Value.ToString() == "AxisName";
                                        if (flag59)
                                        {
                                            // Items joined by "@Galralix@" are shown separated by "
                                            // / ". For example, "X@Galralix@Y" becomes "X / Y".
                                            str = GetString_New(str, "@Galralix@", " / ");
                                        }
                                        else
                                        {
                                            // The ten name and data columns of the five groups are
                                            // rewritten only when they are exported. Hidden groups
                                            // never reach this point because list filters them out
                                            // first.
                                            bool flag60 = dataGridView.Columns[num7].HeaderCell.Value.ToString() == "TestResultName" || dataGridView.Columns[num7].HeaderCell.Value.ToString() == "TestResultData" || dataGridView.Columns[num7].HeaderCell.Value.ToString() == "TestDataName1" || dataGridView.Columns[num7].HeaderCell.Value.ToString() == "TestDataData1" || dataGridView.Columns[num7].HeaderCell.Value.ToString() == "TestDataName2" || dataGridView.Columns[num7].HeaderCell.Value.ToString() == "TestDataData2" || dataGridView.Columns[num7].HeaderCell.Value.ToString() == "SectionName" || dataGridView.Columns[num7].HeaderCell.Value.ToString() == "SectionData" || dataGridView.Columns[num7].HeaderCell.Value.ToString() == "ReserveDataName" || dataGridView.Columns[num7].HeaderCell.Value.ToString() == "ReserveDataData";
                                            if (flag60)
                                            {
                                                bool flag61 = flag53;
                                                if (flag61)
                                                {
                                                    // When the row's result is 掉线, each of these cells
                                                    // gets a single space instead of its stored values,
                                                    // so they look empty in the sheet.
                                                    str = " ";
                                                }
                                                else
                                                {
                                                    str = GetString_New(str, "@Galralix@", " / ");
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Columns with no conversion (ID, Date, Channel, ProductID,
                            // TestResult, TestTemperature, OrderInformation and unlisted ones) are
                            // written exactly as ToString gave them.
                            cell6.SetCellValue(str);
                            cell6.CellStyle = cellStyle4;
                        }
                    }
                }
            }
            // FileMode.Create makes a new file or empties an existing one at the path, so an
            // earlier export with the same name is replaced. The workbook is built entirely in
            // memory first and reaches disk only in this single Write.
            FileStream fileStream = new FileStream(FileFullPath, FileMode.Create);
            hSSFWorkbook.Write(fileStream);
            // Closing the stream flushes any buffered bytes and releases the file handle, so the
            // file can be opened as soon as the export returns.
            fileStream.Close();
        }

        /// <summary>
        /// Reads the file at path fully into a byte array and adds it to the given HSSF workbook as
        /// a picture typed JPEG, whatever format the file holds. It returns the index the workbook
        /// assigns to that picture. A missing file makes the FileStream constructor throw
        /// FileNotFoundException. The using block closes the stream on every exit, including the
        /// return.
        /// </summary>
        public int LoadImage(String path, HSSFWorkbook wb)
        {
            FileInfo fileInfo = new FileInfo(path);
            using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                byte[] array = new byte[fileStream.Length];
                fileStream.Read(array, 0, (int)fileStream.Length);
                return wb.AddPicture(array, PictureType.JPEG);
            }
        }

        /// <summary>
        /// Counts the columns treated as non-empty. Each of the first six counts regardless of
        /// content, and each column from index 6 on counts when some row has text that is not all
        /// whitespace. For example, 10 columns where only columns 6 and 8 hold text somewhere give
        /// 6 + 2 = 8. With no rows, every column from index 6 on is empty, so the result is the
        /// smaller of 6 and ColumnCount.
        /// </summary>
        public int GetColCount_NullValue(DataGridView dataGridView)
        {
            // Entries are true for columns treated as empty; the final loop counts the false
            // entries.
            List<bool> list = new List<bool>();
            list.Clear();
            for (int i = 0; i < dataGridView.ColumnCount; i++)
            {
                // Indexes 0 to 5 are never treated as empty, even when they are blank in every
                // row.
                bool flag = i < 6;
                if (flag)
                {
                    list.Add(false);
                }
                else
                {
                    bool flag2 = true;
                    // The row scan stops at the first cell whose trimmed text is non-empty. A
                    // column counts as empty only if every row, checked to the end, is blank or
                    // whitespace. Each cell needs a non-null Value for ToString.
                    for (int j = 0; j < dataGridView.RowCount; j++)
                    {
                        bool flag3 = dataGridView.Rows[j].Cells[i].Value.ToString().Trim() != "";
                        if (flag3)
                        {
                            flag2 = false;
                            break;
                        }
                    }
                    list.Add(flag2);
                }
            }
            int num = 0;
            for (int k = 0; k < list.Count; k++)
            {
                bool flag4 = !list[k];
                if (flag4)
                {
                    num++;
                }
            }
            return num;
        }

        /// <summary>
        /// 计数列在每一行都为0或空时返回true，导出时隐藏该组的名称列和数据列
        /// </summary>
        public bool IsDataCount_ZeroValue(DataGridView dataGridView, int ColIndex, string ColName, string ColName2)
        {
            // Scans the column at ColIndex from top to bottom and returns false at the first cell
            // whose trimmed text is neither empty nor exactly "0". For example, cells "0", " ",
            // "2" return false at the third row, while "0", null, "" return true. The export calls
            // this once per count column to decide whether that group's name and data columns are
            // hidden.
            for (int i = 0; i < dataGridView.RowCount; i++)
            {
                object Value = dataGridView.Rows[i].Cells[ColIndex].Value;
                // Null values count as empty here, so a missing cell value does not stop the
                // check.
                string ValueStr = (Value == null) ? "" : Value.ToString().Trim();
                // The test is textual: "0.0" or "00" count as non-zero and end the scan with
                // false.
                if (ValueStr != "" && ValueStr != "0")
                {
                    return false;
                }
            }
            // Reached only when no row broke the rule, which includes a grid with no rows at all.
            return true;
        }

        /// <summary>
        /// 获取标题文本
        /// </summary>
        /// <param name="HeaderText"></param>
        /// <returns></returns>
        public string GetHeaderText(string HeaderText)
        {
            // Maps English field names to fixed Chinese captions by exact, case-sensitive
            // comparison, checked from top to bottom. Any other text, including a caption already
            // in Chinese, comes back unchanged; for example, "id" stays "id". The captions for ID,
            // Date, Channel, ProductID, AxisName, TestResult and OrderInformation are the same
            // strings the export accepts as alternative header values when it sets widths.
            bool flag = HeaderText == "ID";
            string result;
            if (flag)
            {
                result = "序号";
            }
            else
            {
                bool flag2 = HeaderText == "Date";
                if (flag2)
                {
                    result = "日期 + 时间";
                }
                else
                {
                    bool flag3 = HeaderText == "Channel";
                    if (flag3)
                    {
                        result = "工装-通道";
                    }
                    else
                    {
                        bool flag4 = HeaderText == "ProductID";
                        if (flag4)
                        {
                            result = "产品编号";
                        }
                        else
                        {
                            bool flag5 = HeaderText == "AxisCount";
                            if (flag5)
                            {
                                result = "轴数量";
                            }
                            else
                            {
                                bool flag6 = HeaderText == "AxisName";
                                if (flag6)
                                {
                                    result = "测量轴";
                                }
                                else
                                {
                                    bool flag7 = HeaderText == "TestResult";
                                    if (flag7)
                                    {
                                        result = "检验结果";
                                    }
                                    else
                                    {
                                        bool flag8 = HeaderText == "OrderInformation";
                                        if (flag8)
                                        {
                                            result = "订单信息";
                                        }
                                        else
                                        {
                                            bool flag9 = HeaderText == "TestType";
                                            if (flag9)
                                            {
                                                result = "测量类别";
                                            }
                                            else
                                            {
                                                bool flag10 = HeaderText == "TestWay";
                                                if (flag10)
                                                {
                                                    result = "测量方式";
                                                }
                                                else
                                                {
                                                    bool flag11 = HeaderText == "TestTemperature";
                                                    if (flag11)
                                                    {
                                                        result = "测量温度";
                                                    }
                                                    else
                                                    {
                                                        bool flag12 = HeaderText == "TestResultCount";
                                                        if (flag12)
                                                        {
                                                            result = "结果数量";
                                                        }
                                                        else
                                                        {
                                                            bool flag13 = HeaderText == "TestResultName";
                                                            if (flag13)
                                                            {
                                                                result = "结果名称";
                                                            }
                                                            else
                                                            {
                                                                bool flag14 = HeaderText == "TestResultData";
                                                                if (flag14)
                                                                {
                                                                    result = "结果数据";
                                                                }
                                                                else
                                                                {
                                                                    bool flag15 = HeaderText == "TestDataCount1";
                                                                    if (flag15)
                                                                    {
                                                                        result = "数据数量1";
                                                                    }
                                                                    else
                                                                    {
                                                                        bool flag16 = HeaderText == "TestDataName1";
                                                                        if (flag16)
                                                                        {
                                                                            result = "数据名称1";
                                                                        }
                                                                        else
                                                                        {
                                                                            bool flag17 = HeaderText == "TestDataData1";
                                                                            if (flag17)
                                                                            {
                                                                                result = "数据内容1";
                                                                            }
                                                                            else
                                                                            {
                                                                                bool flag18 = HeaderText == "TestDataCount2";
                                                                                if (flag18)
                                                                                {
                                                                                    result = "数据数量2";
                                                                                }
                                                                                else
                                                                                {
                                                                                    bool flag19 = HeaderText == "TestDataName2";
                                                                                    if (flag19)
                                                                                    {
                                                                                        result = "数据名称2";
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        bool flag20 = HeaderText == "TestDataData2";
                                                                                        if (flag20)
                                                                                        {
                                                                                            result = "数据内容2";
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            bool flag21 = HeaderText == "SectionCount";
                                                                                            if (flag21)
                                                                                            {
                                                                                                result = "分段数量";
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                bool flag22 = HeaderText == "SectionName";
                                                                                                if (flag22)
                                                                                                {
                                                                                                    result = "分段名称";
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    bool flag23 = HeaderText == "SectionData";
                                                                                                    if (flag23)
                                                                                                    {
                                                                                                        result = "分段数据";
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        bool flag24 = HeaderText == "ReserveDataCount";
                                                                                                        if (flag24)
                                                                                                        {
                                                                                                            // The ReserveData group gets captions numbered 3,
                                                                                                            // continuing the numbered captions of TestData
                                                                                                            // groups 1 and 2.
                                                                                                            result = "数据数量3";
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            bool flag25 = HeaderText == "ReserveDataName";
                                                                                                            if (flag25)
                                                                                                            {
                                                                                                                result = "数据名称3";
                                                                                                            }
                                                                                                            else
                                                                                                            {
                                                                                                                bool flag26 = HeaderText == "ReserveDataData";
                                                                                                                if (flag26)
                                                                                                                {
                                                                                                                    result = "数据内容3";
                                                                                                                }
                                                                                                                else
                                                                                                                {
                                                                                                                    bool flag27 = HeaderText == "Note";
                                                                                                                    if (flag27)
                                                                                                                    {
                                                                                                                        result = "备注";
                                                                                                                    }
                                                                                                                    else
                                                                                                                    {
                                                                                                                        // Unknown headers pass through, so a header this
                                                                                                                        // chain does not list still appears in the sheet,
                                                                                                                        // untranslated.
                                                                                                                        result = HeaderText;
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
            return result;
        }

        /// <summary>
        /// 获取 TestType 测量类型
        /// </summary>
        /// <param name="TestTypeStr"></param>
        /// <returns></returns>
        public string GetTestType(string TestTypeStr)
        {
            // Converts the code stored in the TestType column into a display label by exact string
            // match on "1" through "13". Codes 1 to 7 give axis labels: X, Y, AX, AY, A, and the
            // combined X&CY and Y&CX. Codes 8 to 13 give labels prefixed with 温漂_; for example,
            // "8" gives 温漂_X and "13" gives 温漂_AX&AY.
            bool flag = TestTypeStr == "1";
            string result;
            if (flag)
            {
                result = "X";
            }
            else
            {
                bool flag2 = TestTypeStr == "2";
                if (flag2)
                {
                    result = "Y";
                }
                else
                {
                    bool flag3 = TestTypeStr == "3";
                    if (flag3)
                    {
                        result = "AX";
                    }
                    else
                    {
                        bool flag4 = TestTypeStr == "4";
                        if (flag4)
                        {
                            result = "AY";
                        }
                        else
                        {
                            bool flag5 = TestTypeStr == "5";
                            if (flag5)
                            {
                                result = "A";
                            }
                            else
                            {
                                bool flag6 = TestTypeStr == "6";
                                if (flag6)
                                {
                                    result = "X&CY";
                                }
                                else
                                {
                                    bool flag7 = TestTypeStr == "7";
                                    if (flag7)
                                    {
                                        result = "Y&CX";
                                    }
                                    else
                                    {
                                        bool flag8 = TestTypeStr == "8";
                                        if (flag8)
                                        {
                                            result = "温漂_X";
                                        }
                                        else
                                        {
                                            bool flag9 = TestTypeStr == "9";
                                            if (flag9)
                                            {
                                                result = "温漂_Y";
                                            }
                                            else
                                            {
                                                bool flag10 = TestTypeStr == "10";
                                                if (flag10)
                                                {
                                                    result = "温漂_X&Y";
                                                }
                                                else
                                                {
                                                    bool flag11 = TestTypeStr == "11";
                                                    if (flag11)
                                                    {
                                                        result = "温漂_AX";
                                                    }
                                                    else
                                                    {
                                                        bool flag12 = TestTypeStr == "12";
                                                        if (flag12)
                                                        {
                                                            result = "温漂_AY";
                                                        }
                                                        else
                                                        {
                                                            bool flag13 = TestTypeStr == "13";
                                                            if (flag13)
                                                            {
                                                                result = "温漂_AX&AY";
                                                            }
                                                            else
                                                            {
                                                                // Codes outside 1 to 13, and values with spaces or
                                                                // leading zeros such as " 1" or "01", pass through
                                                                // unchanged.
                                                                result = TestTypeStr;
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
            return result;
        }

        /// <summary>
        /// 获取 TestWay 测量方式
        /// </summary>
        /// <param name="TestWayStr"></param>
        /// <returns></returns>
        public string GetTestWay(string TestWayStr)
        {
            // Converts the TestWay code "1" to "5" into its label by exact match. Code "5" yields
            // the combined label FS&灵敏度, which joins the labels of codes 3 and 4. Anything else
            // passes through unchanged, so "6" is written as "6".
            bool flag = TestWayStr == "1";
            string result;
            if (flag)
            {
                result = "准确度";
            }
            else
            {
                bool flag2 = TestWayStr == "2";
                if (flag2)
                {
                    result = "精度";
                }
                else
                {
                    bool flag3 = TestWayStr == "3";
                    if (flag3)
                    {
                        result = "FS";
                    }
                    else
                    {
                        bool flag4 = TestWayStr == "4";
                        if (flag4)
                        {
                            result = "灵敏度";
                        }
                        else
                        {
                            bool flag5 = TestWayStr == "5";
                            if (flag5)
                            {
                                result = "FS&灵敏度";
                            }
                            else
                            {
                                result = TestWayStr;
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Replaces every occurrence of Separator_Old in StrParam with Separator_New. For example,
        /// "a@Galralix@b@Galralix@c" with " / " gives "a / b / c". Text without the separator comes
        /// back unchanged.
        /// </summary>
        public string GetString_New(string StrParam, string Separator_Old, string Separator_New)
        {
            // String.Replace compares ordinally. It throws ArgumentException for an empty
            // Separator_Old and NullReferenceException when StrParam is null. The export always
            // passes the literal @Galralix@ and a ToString result.
            return StrParam.Replace(Separator_Old, Separator_New);
        }

        /// <summary>
        /// The body is empty, so disposing releases nothing here. A derived class can override this
        /// virtual method to release its own resources when disposing is true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Dispose entry point for using blocks: it runs the virtual cleanup with disposing = true,
        /// then tells the garbage collector not to run a finalizer for this object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
