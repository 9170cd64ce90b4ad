/*
 * Tests IxroLio_API.ExportTemperatureDriftData end to end. NewApi loads a two-row drift algorithm,
 * writes a tool config file and clicks through the modal TemperatureDriftDlg from a timer.
 * PushRecord then feeds one record, and the exported .xlsx is read back with Read and Cells. The
 * product model and order ID in the output are the ones typed into the dialog, so NewApi runs
 * before the export. An empty template path gives a sheet with its own header row, while a
 * template path keeps the template rows and appends data beneath them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace IxroLio.Tests
{
    [Collection("SqlServer")]
    public class ExportTemperatureDriftDataTests
    {
        private readonly SqlServerFixture m_Fixture;

        public ExportTemperatureDriftDataTests(SqlServerFixture Fixture)
        {
            m_Fixture = Fixture;
        }

        [Fact]
        public void Calculate_WritesHeaderValuesAndFlags()
        {
            IxroLio_API Api = NewApi(true);
            PushRecord(Api, new[] { "-40", "25", "85" }, new[] { "1.0", "1.25", "1.5" });
            string Out = Path.Combine(m_Fixture.TempDir, "Drift_Calculate.xlsx");

            // Passing the last error as the assertion message makes a failed export report why it
            // failed.
            Assert.True(Api.ExportTemperatureDriftData("", Out), Api.GetLastError());

            ISheet Sheet = Read(Out);
            Assert.Equal(new[] { "日期", "时间", "通道", "产品编号", "产品型号", "定单号", "测量轴", "检验结果", "计算方式1", "计算值1", "超限标志1", "计算方式2", "计算值2", "超限标志2", "备注" }, Cells(Sheet.GetRow(0)));
            string[] Row = Cells(Sheet.GetRow(1));
            // Columns 0 and 1 hold a date and a time whose values vary between runs, so only their
            // format is checked.
            Assert.Matches(@"^\d{4}-\d{2}-\d{2}$", Row[0]);
            Assert.Matches(@"^\d{2}:\d{2}:\d{2}$", Row[1]);
            // (1.25-1.0)*2 = 0.5 不超 1；(1.5-1.25)*0.5 = 0.125 超 0.1
            Assert.Equal(new[] { "1-1", "1806260001", "M1", "O1", "X", "合格", "-40~25", "0.5", "0", "25~85", "0.125", "1", "Note" }, Row.Skip(2));
            // A LastRowNum of 1 means exactly one data row follows the header, one for the single
            // pushed record.
            Assert.Equal(1, Sheet.LastRowNum);
        }

        [Fact]
        public void MissingTemperature_LeavesValueEmpty()
        {
            IxroLio_API Api = NewApi(true);
            PushRecord(Api, new[] { "-40", "25" }, new[] { "1", "3" });
            string Out = Path.Combine(m_Fixture.TempDir, "Drift_Missing.xlsx");

            Assert.True(Api.ExportTemperatureDriftData("", Out), Api.GetLastError());

            // With no 85 reading, the second span gets an empty value and flag 0. The first span
            // gives (3 - 1) * 2 = 4, above its threshold of 1, so its flag is 1. Skip(8) starts at
            // the first method column.
            Assert.Equal(new[] { "-40~25", "4", "1", "25~85", "", "0", "Note" }, Cells(Read(Out).GetRow(1)).Skip(8));
        }

        [Fact]
        public void Template_AppendsBelowTemplateRows()
        {
            string Template = Path.Combine(m_Fixture.TempDir, "Drift_Template.xlsx");
            using (XSSFWorkbook Book = new XSSFWorkbook())
            {
                ISheet Sheet = Book.CreateSheet("温漂");
                // The template has two rows of its own, and the export is expected to keep both
                // and write the record into row 2.
                Sheet.CreateRow(0).CreateCell(0).SetCellValue("温漂记录");
                Sheet.CreateRow(1).CreateCell(0).SetCellValue("日期");
                using (FileStream Fs = File.Create(Template)) Book.Write(Fs);
            }
            // false makes the dialog switch back to template mode before OK is pressed.
            IxroLio_API Api = NewApi(false);
            PushRecord(Api, new[] { "-40", "25", "85" }, new[] { "1.0", "1.25", "1.5" });
            string Out = Path.Combine(m_Fixture.TempDir, "Drift_FromTemplate.xlsx");

            Assert.True(Api.ExportTemperatureDriftData(Template, Out), Api.GetLastError());

            ISheet Result = Read(Out);
            Assert.Equal("温漂记录", Result.GetRow(0).GetCell(0).StringCellValue);
            Assert.Equal("日期", Result.GetRow(1).GetCell(0).StringCellValue);
            // Cells 3 to 5 of the appended row hold the product ID, model and order ID, in the
            // same positions as in the calculated export.
            Assert.Equal(new[] { "1806260001", "M1", "O1" }, Cells(Result.GetRow(2)).Skip(3).Take(3));
            Assert.Equal(2, Result.LastRowNum);
        }

        [Fact]
        public void NoRecords_ReturnsFalse()
        {
            // With no dialog and no PushRecord, the export has nothing to write and fails with the
            // error text checked below.
            IxroLio_API Api = m_Fixture.NewApi("ExportTemperatureDrift");

            Assert.False(Api.ExportTemperatureDriftData("", Path.Combine(m_Fixture.TempDir, "Drift_None.xlsx")));
            Assert.Equal("The DataList Is Null !", Api.GetLastError());
        }

        // 算法两行 (-40~25 系数 2 阈值 1；25~85 系数 0.5 阈值 0.1)；对话框中把工装 1 (产品 1806260001) 加入分单 1
        private IxroLio_API NewApi(bool Calculate)
        {
            IxroLio_API Api = m_Fixture.NewApi("ExportTemperatureDrift");
            Api.OnEvent_UpDateAlgorithm_Server(new List<Galralix_AlgorithmItem>
            {
                new Galralix_AlgorithmItem { m_AlgorithmName = "Drift", m_AlgorithContent = "-40@Galralix@25@Galralix@2@Galralix@1@GalralixSeparator@25@Galralix@85@Galralix@0.5@Galralix@0.1" }
            });
            // The config holds a TOOL_CFG line, one line per tool and an END line.
            // ShowTemperatureDriftDlg is handed this path below.
            string Cfg = Path.Combine(m_Fixture.TempDir, "TOOL_CFG.ini");
            File.WriteAllLines(Cfg, new[] { "TOOL_CFG", "NO.1,1,2,1,1,1806260001,0,D1,0,0,1806260002,0,D2", "END" });

            Exception Error = null;
            bool Done = false;
            // A WinForms Timer raises Tick through the message loop. That loop keeps running while
            // ShowTemperatureDriftDlg blocks on the dialog, so the handler can find and drive the
            // open form.
            using (Timer Timer = new Timer { Interval = 100 })
            {
                Timer.Tick += (s, e) =>
                {
                    Form Dlg = Application.OpenForms.OfType<TemperatureDriftDlg>().FirstOrDefault();
                    // Ticks that come before the dialog is shown, or after it has gone, do
                    // nothing.
                    if (Dlg == null || !Dlg.Visible)
                    {
                        return;
                    }
                    if (Done)
                    {
                        Dlg.Close(); // OK 未关闭对话框时取消，测试不挂起
                        return;
                    }
                    // Set before the clicks, so that a later tick closes a still-open dialog
                    // instead of repeating the steps.
                    Done = true;
                    try
                    {
                        // 分单只在计算方式下显示：先切到计算方式分配，按模板导出时再切回
                        Find<RadioButton>(Dlg, "Rtn_CalculateType_Calculate").PerformClick();
                        Find<Button>(Dlg, "BtnAdd_1").PerformClick();
                        Find<TextBox>(Dlg, "TxtProductModel_1").Text = "M1";
                        Find<TextBox>(Dlg, "TxtOrderID_1").Text = "O1";
                        if (!Calculate)
                        {
                            Find<RadioButton>(Dlg, "Rtn_CalculateType_Templet").PerformClick();
                        }
                        Find<Button>(Dlg, "BtnOK").PerformClick();
                    }
                    catch (Exception ex)
                    {
                        // The exception is kept so that the failure surfaces through Assert.Null
                        // once the dialog call has returned.
                        Error = ex;
                        Dlg.Close();
                    }
                };
                Timer.Start();
                int Result = Api.ShowTemperatureDriftDlg(Cfg);
                Assert.Null(Error);
                // 1 is the result expected after OK. The dialog tests see 0 after Cancel.
                Assert.Equal(1, Result);
            }
            return Api;
        }

        private static T Find<T>(Form Dlg, string Name) where T : Control
        {
            // Controls.Find with true also searches nested containers, and Single throws unless
            // exactly one control has the name.
            return (T)Dlg.Controls.Find(Name, true).Single();
        }

        // 通道 1-1、产品 1806260001 的一条记录；测试数据1：温度为名称，原始数据为数值
        private static void PushRecord(IxroLio_API Api, string[] Temperatures, string[] Values)
        {
            Galralix_ServerData_Dot Data = new Galralix_ServerData_Dot();
            Data.m_Channel = "1-1";
            Data.m_ProductID = "1806260001";
            Data.m_AxisCount = 1;
            Data.m_AxisName.Add("X");
            Data.m_TestResult = "合格";
            Data.m_Note = "Note";
            // The count matches the number of temperatures, and values pair with temperatures by
            // position in the two lists.
            Data.m_TestDataCount1 = Temperatures.Length;
            Data.m_TestDataName1.AddRange(Temperatures);
            Data.m_TestDataData1.AddRange(Values);
            Api.PushData(Data);
        }

        private static ISheet Read(string FileFullPath)
        {
            using (FileStream Fs = File.OpenRead(FileFullPath))
            {
                // Only .xlsx can be read here, which matches every output path in this class.
                return new XSSFWorkbook(Fs).GetSheetAt(0);
            }
        }

        // 一行各单元格的文本，未建的单元格为 ""
        private static string[] Cells(IRow Row)
        {
            return Enumerable.Range(0, Row.LastCellNum).Select(c => Row.GetCell(c)?.ToString() ?? "").ToArray();
        }
    }
}
