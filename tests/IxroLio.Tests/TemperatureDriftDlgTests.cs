/*
 * Drives TemperatureDriftDlg through its own controls, either directly with DialogDriver.Drive or,
 * in the cancel case, through IxroLio_API.ShowTemperatureDriftDlg with an Application.Idle hook.
 * Open builds a dialog from a two-tool config, two algorithms and four empty order slots. The
 * tests then read the results back through the dialog's getters. The cases cover assigning a tool
 * and an order, a cancel that must not keep a changed algorithm choice, a missing config file, and
 * an OK press that is refused for an empty order ID.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IxroLio;
using Xunit;

namespace IxroLio.Tests
{
    // 对话框测试：在 Shown 时按用户操作驱动控件，出错时关闭对话框并在 ShowDialog 返回后抛出
    internal static class DialogDriver
    {
        public static DialogResult Drive(Form Dlg, Action Steps)
        {
            Exception Error = null;
            // The handler is attached before ShowDialog, so the steps run on the UI thread once
            // the form is on screen. The steps must end by closing the dialog, or ShowDialog does
            // not return.
            Dlg.Shown += (s, e) =>
            {
                try
                {
                    Steps();
                }
                catch (Exception ex)
                {
                    Error = ex;
                    // Setting DialogResult on a modal form closes it. ShowDialog then returns and
                    // the error can be rethrown.
                    Dlg.DialogResult = DialogResult.Abort;
                }
            };
            DialogResult Result = Dlg.ShowDialog();
            if (Error != null)
            {
                // Wrapping keeps the original exception as InnerException, so the failing step's
                // details are not lost.
                throw new Exception("Dialog step failed", Error);
            }
            return Result;
        }

        public static T Find<T>(Control Parent, string Name) where T : Control
        {
            // Searches all nested containers. Single fails when the name is missing or appears
            // more than once.
            return (T)Parent.Controls.Find(Name, true).Single();
        }
    }

    [Collection("SqlServer")]
    public class TemperatureDriftDlgTests
    {
        private readonly SqlServerFixture m_Fixture;

        public TemperatureDriftDlgTests(SqlServerFixture Fixture)
        {
            m_Fixture = Fixture;
        }

        // 工装1的第二个产品未使能；两个算法，分单1原选算法1
        private TemperatureDriftDlg Open()
        {
            string Cfg = Path.Combine(m_Fixture.TempDir, "TOOL_CFG_Dlg.ini");
            // Two tool lines sit between the TOOL_CFG and END markers. The assignment test reads
            // tool 1 back as ID 1, address 11, two products P001 and P002, and a start angle of
            // 90.5 for the second product.
            File.WriteAllLines(Cfg, new[] { "TOOL_CFG", "NO.1,11,2,1,1,P001,0,D1,0,0,P002,90.5,D2", "NO.2,12,1,1,0,P003,0,D3", "END" });
            var Algorithms = new List<Galralix_AlgorithmItem>
            {
                new Galralix_AlgorithmItem { m_AlgorithmName = "A0", m_AlgorithContent_Show = "0,1,2,3" },
                new Galralix_AlgorithmItem { m_AlgorithmName = "A1", m_AlgorithContent_Show = "1,2,3,4" },
            };
            var Dlg = new TemperatureDriftDlg();
            Dlg.SetList_Galralix_ToolsItem(new List<Galralix_ToolsItem>(), new List<Galralix_ToolsItem>(), new List<Galralix_ToolsItem>(), new List<Galralix_ToolsItem>());
            // The index list gives the starting algorithm for each of the four order slots, so
            // slot 1 opens on A1.
            Dlg.SetAlgorithmItemParam(Algorithms, new List<int> { 1, 0, 0, 0 }, new SqlConnection());
            // One entry per order slot, for product model and for order ID, all empty to begin
            // with.
            Dlg.SetList_OrderInfor(new List<string> { "", "", "", "" }, new List<string> { "", "", "", "" });
            Dlg.SetOutFilePath("");
            Dlg.SetTempletPath("");
            Dlg.SetExportType(1);
            // SetSetting returns true once it has read the config file.
            Assert.True(Dlg.SetSetting(Cfg));
            return Dlg;
        }

        [Fact]
        public void J13_AssignToolAndOrderThenOK()
        {
            using (TemperatureDriftDlg Dlg = Open())
            {
                DialogResult Result = DialogDriver.Drive(Dlg, () =>
                {
                    ListView Tools = DialogDriver.Find<ListView>(Dlg, "Lvw_Tools_All");
                    // Both tool lines appear in the tool list.
                    Assert.Equal(2, Tools.Items.Count);
                    Assert.Single(DialogDriver.Find<ListView>(Dlg, "Lvw_ProductID").Items.Cast<ListViewItem>());
                    // Slot 1 starts on A1, so its content box shows A1's display text.
                    Assert.Equal("1,2,3,4", DialogDriver.Find<TextBox>(Dlg, "TxtAlgorithmContent_1").Text);
                    // 计算模式下内容面板占满整个宽度
                    TableLayoutPanel TypeControl = DialogDriver.Find<TableLayoutPanel>(Dlg, "TLP_TypeControl");
                    TableLayoutPanel Content = DialogDriver.Find<TableLayoutPanel>(Dlg, "TLP_Content");
                    Assert.Equal(TypeControl.ClientSize.Width, Content.Width + Content.Margin.Horizontal);
                    // 工装1先加入分单2，再加入分单1时从分单2移走
                    DialogDriver.Find<Button>(Dlg, "BtnAdd_2").PerformClick();
                    // Selecting the first tool before BtnAdd_1 makes it the item that is moved
                    // into slot 1.
                    Tools.Items[0].Selected = true;
                    DialogDriver.Find<Button>(Dlg, "BtnAdd_1").PerformClick();
                    Assert.Empty(DialogDriver.Find<ListView>(Dlg, "Lvw_Tools_2").Items.Cast<ListViewItem>());
                    DialogDriver.Find<TextBox>(Dlg, "TxtProductModel_1").Text = "M1";
                    DialogDriver.Find<TextBox>(Dlg, "TxtOrderID_1").Text = "O1";
                    // Index 0 picks A0, so the stored slot-1 index goes from 1 to 0, as the last
                    // assertion checks.
                    DialogDriver.Find<ComboBox>(Dlg, "CbBAlgorithm_1").SelectedIndex = 0;
                    DialogDriver.Find<Button>(Dlg, "BtnOK").PerformClick();
                });

                Assert.Equal(DialogResult.OK, Result);
                // Single confirms that slot 1 holds exactly one tool.
                Galralix_ToolsItem Tool = Dlg.GetList_Galralix_ToolsItem(1).Single();
                Assert.Equal(new[] { 1, 11, 2, 1 }, new[] { Tool.m_Tools_ID, Tool.m_Tools_Address, Tool.m_Product_Count, Tool.m_Product_Enabled });
                Assert.Equal(new[] { "P001", "P002" }, Tool.m_List_Product_ID);
                // The text 90.5 from the config line is parsed to a float for the second product.
                Assert.Equal(90.5f, Tool.m_List_Angle_Start[1]);
                Assert.Empty(Dlg.GetList_Galralix_ToolsItem(2));
                // Only slot 1 received typed values. The other three keep the empty strings passed
                // to SetList_OrderInfor.
                Assert.Equal(new[] { "M1", "", "", "" }, Dlg.GetList_ProductModel());
                Assert.Equal(new[] { "O1", "", "", "" }, Dlg.GetList_OrderID());
                Assert.Equal(new[] { 0, 0, 0, 0 }, Dlg.GetList_Index_AlgorithmItem());
            }
        }

        [Fact]
        public void J13_CancelKeepsAlgorithmChoice()
        {
            IxroLio_API Api = m_Fixture.NewApi("J13_Cancel");
            Assert.True(Api.InitSDK(), Api.GetLastError());
            // This dialog is used only to write A0 and A1 into the J13_Cancel database over the
            // first API's connection.
            using (TemperatureDriftDlg Saver = new TemperatureDriftDlg())
            {
                Saver.SetAlgorithmItemParam(new List<Galralix_AlgorithmItem>(), new List<int> { 0, 0, 0, 0 }, Api.GetSqlConnection());
                Assert.True(Saver.UpdateServer_AlgorithmData(new List<Galralix_AlgorithmItem>
                {
                    new Galralix_AlgorithmItem { m_AlgorithmName = "A0", m_AlgorithContent_Show = "0,1,2,3" },
                    new Galralix_AlgorithmItem { m_AlgorithmName = "A1", m_AlgorithContent_Show = "1,2,3,4" },
                }));
            }
            // A second API on the same database name sees the stored algorithms; index 1 shows
            // A1's content below.
            IxroLio_API Api2 = m_Fixture.NewApi("J13_Cancel");
            Assert.True(Api2.InitSDK(), Api2.GetLastError());
            string Cfg = Path.Combine(m_Fixture.TempDir, "TOOL_CFG_Cancel.ini");
            // An empty tool list between the markers is enough, since this test only touches the
            // algorithm box.
            File.WriteAllLines(Cfg, new[] { "TOOL_CFG", "END" });

            // 打开 API 的对话框，在分单1选 NewIndex（-1 不选），记下打开时选中的索引后取消
            int ShowAndCancel(int NewIndex)
            {
                // -2 marks that the hook never saw the dialog.
                int Shown = -2;
                EventHandler Hook = null;
                Hook = (s, e) =>
                {
                    TemperatureDriftDlg Dlg = Application.OpenForms.OfType<TemperatureDriftDlg>().FirstOrDefault();
                    if (Dlg == null || !Dlg.Visible)
                    {
                        return;
                    }
                    // The hook removes itself once the dialog is visible. Idle fires repeatedly,
                    // so this keeps the steps to one run per opening.
                    Application.Idle -= Hook;
                    ComboBox Algorithm = DialogDriver.Find<ComboBox>(Dlg, "CbBAlgorithm_1");
                    // Records the index the dialog opened with, before any change is made.
                    Shown = Algorithm.SelectedIndex;
                    if (NewIndex >= 0)
                    {
                        Algorithm.SelectedIndex = NewIndex;
                        Assert.Equal("1,2,3,4", DialogDriver.Find<TextBox>(Dlg, "TxtAlgorithmContent_1").Text);
                    }
                    DialogDriver.Find<Button>(Dlg, "BtnCancel").PerformClick();
                };
                Application.Idle += Hook;
                // 0 is what ShowTemperatureDriftDlg returns after Cancel.
                Assert.Equal(0, Api2.ShowTemperatureDriftDlg(Cfg));
                return Shown;
            }

            // The first opening starts at index 0, switches to A1 and then cancels.
            Assert.Equal(0, ShowAndCancel(1));
            // The second opening still starts at 0, so the cancelled change was not kept. -1
            // leaves the box untouched this time.
            Assert.Equal(0, ShowAndCancel(-1));
        }

        [Fact]
        public void J13_MissingFileGivesFalse()
        {
            using (TemperatureDriftDlg Dlg = new TemperatureDriftDlg())
            {
                // A config path that does not exist makes SetSetting return false.
                Assert.False(Dlg.SetSetting(Path.Combine(m_Fixture.TempDir, "NoSuch_TOOL_CFG.ini")));
            }
        }

        [Fact]
        public void J13_EmptyOrderIDKeepsDialogOpen()
        {
            using (TemperatureDriftDlg Dlg = Open())
            {
                DialogResult Result = DialogDriver.Drive(Dlg, () =>
                {
                    // Adds to slot 1 and fills only the model, leaving the order ID empty.
                    DialogDriver.Find<Button>(Dlg, "BtnAdd_1").PerformClick();
                    DialogDriver.Find<TextBox>(Dlg, "TxtProductModel_1").Text = "M1";
                    DialogDriver.Find<Button>(Dlg, "BtnOK").PerformClick();
                    // The OK press is refused: the form stays visible and DialogResult stays None.
                    Assert.True(Dlg.Visible);
                    Assert.Equal(DialogResult.None, Dlg.DialogResult);
                    // Cancel is still needed to end ShowDialog, which then reports Cancel.
                    DialogDriver.Find<Button>(Dlg, "BtnCancel").PerformClick();
                });

                Assert.Equal(DialogResult.Cancel, Result);
            }
        }
    }
}
