/*
 * Tests storing and editing algorithm items against a database from the shared SqlServerFixture.
 * Item builds an item in the stored content format. One test saves items through
 * TemperatureDriftDlg and reads them back through a second API's InitSDK and its temperature-drift
 * dialog. Two tests drive AlgorithmEditDlg through DialogDriver by filling text boxes and clicking
 * buttons. Each modal dialog is worked from inside its own message loop and then closed, so that
 * the blocking call returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IxroLio;
using Xunit;

namespace IxroLio.Tests
{
    /// <summary>
    /// Classes in the same xUnit collection never run in parallel with each other, and each gets
    /// the fixture through its constructor.
    /// </summary>
    [Collection("SqlServer")]
    public class AlgorithmItemTests
    {
        private readonly SqlServerFixture m_Fixture;

        public AlgorithmItemTests(SqlServerFixture Fixture)
        {
            m_Fixture = Fixture;
        }

        // 与 AlgorithmEditDlg.OnBtnAdd 相同的存储格式
        private static Galralix_AlgorithmItem Item(string Name, string Show)
        {
            var AlgorithmItem = new Galralix_AlgorithmItem { m_AlgorithmName = Name, m_Note = Name + " note", m_AlgorithContent_Show = Show };
            // Worked example: a Show text of "1,2\r\n3,4" becomes
            // "1@Galralix@2@GalralixSeparator@3@Galralix@4", the format the last asserts of
            // J14_AddSelectModifyThenOK expect from the dialog.
            AlgorithmItem.m_AlgorithContent = Show.Replace(",", "@Galralix@").Replace("\r\n", "@GalralixSeparator@");
            return AlgorithmItem;
        }

        // 单击一行：其他行取消选择，只选中该行（列表允许多选，添加后新行与原行同时处于选中）
        private static void Click(ListView Lvw, int Row)
        {
            foreach (ListViewItem Item in Lvw.Items)
            {
                Item.Selected = false;
            }
            Lvw.Items[Row].Selected = true;
        }

        [Fact]
        public void J14_SavedItemsComeBackFromInitSDK()
        {
            IxroLio_API Api = m_Fixture.NewApi("J14");
            // Assert.True's second argument is only the failure message, so a failing InitSDK
            // reports the API's own error text.
            Assert.True(Api.InitSDK(), Api.GetLastError());
            using (TemperatureDriftDlg Dlg = new TemperatureDriftDlg())
            {
                // The saves below take no connection argument, so the dialog is given the API's
                // connection here, before UpdateServer_AlgorithmData is called.
                Dlg.SetAlgorithmItemParam(new List<Galralix_AlgorithmItem>(), new List<int> { 0, 0, 0, 0 }, Api.GetSqlConnection());
                Assert.True(Dlg.UpdateServer_AlgorithmData(new List<Galralix_AlgorithmItem> { Item("Old", "0,1,2,3") }));
                // 第二次保存替换全部行
                Assert.True(Dlg.UpdateServer_AlgorithmData(new List<Galralix_AlgorithmItem> { Item("B", "-40,25,2,1\r\n25,85,0.5,0.1"), Item("A", "1,2,3,4") }));
            }

            // 新的 API 启动时读回，在它打开的温漂设置对话框中查看后取消
            IxroLio_API Api2 = m_Fixture.NewApi("J14");
            // A second API reads the saved items during InitSDK, so the checks below see what the
            // database holds rather than what the first dialog kept in memory.
            Assert.True(Api2.InitSDK(), Api2.GetLastError());
            string Cfg = Path.Combine(m_Fixture.TempDir, "TOOL_CFG_J14.ini");
            File.WriteAllLines(Cfg, new[] { "TOOL_CFG", "END" });
            List<Galralix_AlgorithmItem> Loaded = null;
            EventHandler Hook = null;
            Hook = (s, e) =>
            {
                TemperatureDriftDlg Dlg = Application.OpenForms.OfType<TemperatureDriftDlg>().FirstOrDefault();
                // Idle can fire before the dialog is shown, so the handler does nothing until the
                // form is open and visible.
                if (Dlg == null || !Dlg.Visible)
                {
                    return;
                }
                // Unsubscribing first makes the handler act once, and clicking Cancel ends the
                // modal loop so that ShowTemperatureDriftDlg returns.
                Application.Idle -= Hook;
                Loaded = Dlg.GetList_Galralix_AlgorithmItem();
                DialogDriver.Find<Button>(Dlg, "BtnCancel").PerformClick();
            };
            Application.Idle += Hook;
            // ShowTemperatureDriftDlg blocks until the dialog closes, so Loaded is already set
            // when it returns; after a cancel it is expected to return 0.
            Assert.Equal(0, Api2.ShowTemperatureDriftDlg(Cfg));

            // The order follows the second save, B before A, and the first save's Old row is gone.
            Assert.Equal(new[] { "B", "A" }, Loaded.Select(x => x.m_AlgorithmName));
            Assert.Equal("B note", Loaded[0].m_Note);
            Assert.Equal("-40,25,2,1\r\n25,85,0.5,0.1", Loaded[0].m_AlgorithContent_Show);
            // Each content line is min,max,factor,threshold. The lines -40,25,2,1 and
            // 25,85,0.5,0.1 give Min {-40,25}, Max {25,85}, Factor {2,0.5} and Threshold {1,0.1}.
            Assert.Equal(new[] { -40f, 25f }, Loaded[0].m_List_Temperature_Min);
            Assert.Equal(new[] { 25f, 85f }, Loaded[0].m_List_Temperature_Max);
            Assert.Equal(new[] { 2f, 0.5f }, Loaded[0].m_List_Factor);
            Assert.Equal(new[] { 1f, 0.1f }, Loaded[0].m_List_Threshold);
            Assert.False(Loaded[0].m_IsDataDamaged);
        }

        [Fact]
        public void J14_LoadWithoutConnectionFails()
        {
            IxroLio_API Api = m_Fixture.NewApi("J14_NoConnection");
            // The missing connection is expected to show both as a false return and as exactly
            // this text from GetLastError.
            Assert.False(Api.InitSDK_WithoutResult());
            Assert.Equal("The Connection Is Not Established!", Api.GetLastError());
        }

        [Fact]
        public void J14_AddSelectModifyThenOK()
        {
            var Original = new List<Galralix_AlgorithmItem> { Item("A", "1,2,3,4") };
            using (AlgorithmEditDlg Dlg = new AlgorithmEditDlg())
            {
                // SetSetting gets the caller's list. The last asserts show that the dialog returns
                // the same item objects but adds nothing to this list.
                Dlg.SetSetting(Original);
                DialogResult Result = DialogDriver.Drive(Dlg, () =>
                {
                    ListView Lvw = DialogDriver.Find<ListView>(Dlg, "Lvw_Algorithm");
                    TextBox Name = DialogDriver.Find<TextBox>(Dlg, "TxtAlgorithmName");
                    TextBox Note = DialogDriver.Find<TextBox>(Dlg, "TxtNote");
                    TextBox Content = DialogDriver.Find<TextBox>(Dlg, "TxtAlgorithmContent");
                    Name.Text = "B";
                    Note.Text = "b";
                    Content.Text = "10,20,1.5,0.2\r\n20,30,2,0.3";
                    DialogDriver.Find<Button>(Dlg, "BtnAdd").PerformClick();
                    Assert.Equal(2, Lvw.Items.Count);

                    // Selecting a row loads its fields back into the text boxes, which the name
                    // and content asserts check.
                    Click(Lvw, 0);
                    Assert.Equal("A", Name.Text);
                    Click(Lvw, 1);
                    Assert.Equal("B", Name.Text);
                    Assert.Equal("10,20,1.5,0.2\r\n20,30,2,0.3", Content.Text);

                    Note.Text = "b2";
                    Content.Text = "10,20,1.5,0.2\r\n20,30,2.5,0.3";
                    // Modify rewrites the selected row, and the note appears in sub-item 2 of that
                    // list row.
                    DialogDriver.Find<Button>(Dlg, "BtnModify").PerformClick();
                    Assert.Equal("b2", Lvw.Items[1].SubItems[2].Text);
                    DialogDriver.Find<Button>(Dlg, "BtnOK").PerformClick();
                });

                Assert.Equal(DialogResult.OK, Result);
                Assert.True(Dlg.HasModify());
                List<Galralix_AlgorithmItem> List = Dlg.GetList_Galralix_AlgorithmItem();
                Assert.Equal(new[] { "A", "B" }, List.Select(x => x.m_AlgorithmName));
                // The untouched item comes back as the very same object. The modified one is
                // stored in Item's separator format, with the third number of each line as its
                // factor: 1.5 and 2.5.
                Assert.Same(Original[0], List[0]);
                Assert.Equal("b2", List[1].m_Note);
                Assert.Equal("10@Galralix@20@Galralix@1.5@Galralix@0.2@GalralixSeparator@20@Galralix@30@Galralix@2.5@Galralix@0.3", List[1].m_AlgorithContent);
                Assert.Equal(new[] { 1.5f, 2.5f }, List[1].m_List_Factor);
                Assert.Single(Original);
            }
        }

        [Fact]
        public void J14_ThreeNumberLineIsRefused()
        {
            using (AlgorithmEditDlg Dlg = new AlgorithmEditDlg())
            {
                Dlg.SetSetting(new List<Galralix_AlgorithmItem>());
                DialogResult Result = DialogDriver.Drive(Dlg, () =>
                {
                    DialogDriver.Find<TextBox>(Dlg, "TxtAlgorithmName").Text = "X";
                    // The second line has three numbers instead of four, so Add refuses the whole
                    // item and the list stays empty.
                    DialogDriver.Find<TextBox>(Dlg, "TxtAlgorithmContent").Text = "1,2,3,4\r\n5,6,7";
                    DialogDriver.Find<Button>(Dlg, "BtnAdd").PerformClick();
                    Assert.Empty(DialogDriver.Find<ListView>(Dlg, "Lvw_Algorithm").Items.Cast<ListViewItem>());
                    DialogDriver.Find<Button>(Dlg, "BtnOK").PerformClick();
                });

                Assert.Equal(DialogResult.OK, Result);
                // With nothing added, OK still closes the dialog, but HasModify stays false.
                Assert.False(Dlg.HasModify());
                Assert.Empty(Dlg.GetList_Galralix_AlgorithmItem());
            }
        }
    }
}
