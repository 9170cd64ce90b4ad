/*
 * Provides a modal dialog for editing a list of algorithm entries, each with a name, a note and
 * content text. SetSetting copies the caller's entries into an old list and a new list and fills
 * the list view. Add, Modify and Delete change only the new list and the view, which stay aligned
 * row for row. Selecting a row records its index and loads its fields into the text boxes, which
 * Add and Modify read back after validation. OK compares the two lists to set the flag HasModify
 * returns, and GetList_Galralix_AlgorithmItem hands back the new list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IxroLio
{
	public partial class AlgorithmEditDlg : Form
	{
		public AlgorithmEditDlg()
		{
			// The flag is set only after all three setup steps succeed, so if any of them throws,
			// the finally block disposes the partly built form before the exception leaves the
			// constructor.
			bool flag = false;
			try
			{
				this.InitializeComponent();
				this.BeginEventTable();
				this.DoInitThreadObject();
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		private void DisposeComponents()
		{
			System.ComponentModel.IContainer container = this.components;
			if (container != null)
			{
				container.Dispose();
			}
		}

		/// <summary>
		/// Meant to be called before the dialog is shown. Both lists receive the same item
		/// references, and each row's ID is one more than the current row count, so the rows are
		/// numbered 1, 2, 3 and so on. A second call would append to the rows already there.
		/// </summary>
		public void SetSetting(List<Galralix_AlgorithmItem> List_Galralix_AlgorithmItem)
		{
			for (int i = 0; i < List_Galralix_AlgorithmItem.Count; i++)
			{
				this.m_List_Galralix_AlgorithmItem_Old.Add(List_Galralix_AlgorithmItem[i]);
				this.m_List_Galralix_AlgorithmItem_New.Add(List_Galralix_AlgorithmItem[i]);
			}
			for (int i = 0; i < this.m_List_Galralix_AlgorithmItem_New.Count; i++)
			{
				ListViewItem value = new ListViewItem(string.Format("{0}", this.Lvw_Algorithm.Items.Count + 1), -1);
				value.SubItems.Add(string.Format("{0}", this.m_List_Galralix_AlgorithmItem_New[i].m_AlgorithmName));
				value.SubItems.Add(string.Format("{0}", this.m_List_Galralix_AlgorithmItem_New[i].m_Note));
				this.Lvw_Algorithm.Items.Add(value);
			}
		}

		public List<Galralix_AlgorithmItem> GetList_Galralix_AlgorithmItem()
		{
			return this.m_List_Galralix_AlgorithmItem_New;
		}

		public bool HasModify()
		{
			return this.m_HasModify;
		}

		private void BeginEventTable()
		{
			// Selecting the first row on load raises ItemSelectionChanged, which fills the text
			// boxes from that entry.
			base.Load += new EventHandler(this.OnLoad);
			this.BtnAdd.Click += this.OnBtnAdd;
			this.BtnModify.Click += this.OnBtnModify;
			this.BtnDelete.Click += this.OnBtnDelete;
			this.BtnOK.Click += this.OnBtnOK;
			this.BtnCancel.Click += this.OnBtnCancel;
			this.Lvw_Algorithm.ItemSelectionChanged += this.OnItemSelectionChanged_Lvw_Algorithm;
		}

		private void DoInitThreadObject()
		{
			this.m_List_Galralix_AlgorithmItem_Old = new List<Galralix_AlgorithmItem>();
			this.m_List_Galralix_AlgorithmItem_New = new List<Galralix_AlgorithmItem>();
			// -1 means no row is selected; Modify and Delete do nothing while it holds this value.
			this.m_Index_Lvw_Algorithm = -1;
			this.m_HasModify = false;
		}

		private void OnLoad(object sender, EventArgs e)
		{
			this.Lvw_Algorithm.Focus();
			if (this.Lvw_Algorithm.Items.Count > 0)
			{
				this.Lvw_Algorithm.Items[0].Selected = true;
			}
		}

		private void OnBtnAdd(object sender, EventArgs e)
		{
			// Validation builds an item from the text boxes once, and a second item is built here
			// for the list.
			if (this.IsValidData_Control(false))
			{
				Galralix_AlgorithmItem galralix_AlgorithmItem = this.GetAlgorithmItem_Control();
				this.m_List_Galralix_AlgorithmItem_New.Add(galralix_AlgorithmItem);
				ListViewItem value = new ListViewItem(string.Format("{0}", this.Lvw_Algorithm.Items.Count + 1), -1);
				value.SubItems.Add(string.Format("{0}", galralix_AlgorithmItem.m_AlgorithmName));
				value.SubItems.Add(string.Format("{0}", galralix_AlgorithmItem.m_Note));
				this.Lvw_Algorithm.Items.Add(value);
				// Passing Count - 2 makes SetNextSelectedItem select the last row, which is the
				// new one: with three rows, an add gives Count 4, so 2 is passed and row 3 is
				// selected.
				this.SetNextSelectedItem(this.Lvw_Algorithm, this.Lvw_Algorithm.Items.Count - 2);
			}
		}

		/// <summary>
		/// 用输入内容新建算法替换选中行的算法（不改动原列表中的对象），并更新该行名称和备注
		/// </summary>
		private void OnBtnModify(object sender, EventArgs e)
		{
			if (this.m_Index_Lvw_Algorithm >= 0 && this.IsValidData_Control(true))
			{
				Galralix_AlgorithmItem galralix_AlgorithmItem = this.GetAlgorithmItem_Control();
				this.m_List_Galralix_AlgorithmItem_New[this.m_Index_Lvw_Algorithm] = galralix_AlgorithmItem;
				this.Lvw_Algorithm.Items[this.m_Index_Lvw_Algorithm].SubItems[1].Text = galralix_AlgorithmItem.m_AlgorithmName;
				this.Lvw_Algorithm.Items[this.m_Index_Lvw_Algorithm].SubItems[2].Text = galralix_AlgorithmItem.m_Note;
			}
		}

		private void OnBtnDelete(object sender, EventArgs e)
		{
			// The ListView rows and m_List_Galralix_AlgorithmItem_New must stay aligned index for
			// index, so both are removed at the same index below.
			int selectedItem = this.m_Index_Lvw_Algorithm;
			if (selectedItem >= 0)
			{
				string text = "确定要删除以下算法吗？";
				text += string.Format("\r\n算法名称：{0}", this.Lvw_Algorithm.Items[selectedItem].SubItems[1].Text.Trim());
				text += string.Format("\r\n算法备注：{0}", this.Lvw_Algorithm.Items[this.m_Index_Lvw_Algorithm].SubItems[2].Text.Trim());
				if (MessageBox.Show(text, "算法删除", MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					// The old index is still stored, so selecting the previous row raises a
					// selection change to a different index. When row 0 is deleted,
					// SetPreviousSelectedItem resets the index to -1 so that selecting the new row
					// 0 still counts as a change.
					this.Lvw_Algorithm.Items.RemoveAt(this.m_Index_Lvw_Algorithm);
					this.m_List_Galralix_AlgorithmItem_New.RemoveAt(this.m_Index_Lvw_Algorithm);
					this.SetPreviousSelectedItem(this.Lvw_Algorithm, this.m_Index_Lvw_Algorithm);
					// Renumbers the ID column, because rows after the deleted one would otherwise
					// keep their old numbers.
					for (int i = 0; i < this.Lvw_Algorithm.Items.Count; i++)
					{
						int num = i + 1;
						this.Lvw_Algorithm.Items[i].SubItems[0].Text = string.Format("{0}", num);
					}
				}
			}
		}

		/// <summary>
		/// 与温漂设置对话框相同：行变化时记录并高亮该行，显示其名称、备注和算法内容
		/// </summary>
		private void OnItemSelectionChanged_Lvw_Algorithm(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			// Rows are highlighted by setting their colors by hand, so the chosen row stays
			// visible even when the list loses focus.
			if (this.m_Index_Lvw_Algorithm != e.ItemIndex)
			{
				this.m_Index_Lvw_Algorithm = e.ItemIndex;
				for (int i = 0; i < this.Lvw_Algorithm.Items.Count; i++)
				{
					if (i == this.m_Index_Lvw_Algorithm)
					{
						this.Lvw_Algorithm.Items[i].ForeColor = SystemColors.HighlightText;
						this.Lvw_Algorithm.Items[i].BackColor = SystemColors.Highlight;
					}
					else
					{
						this.Lvw_Algorithm.Items[i].ForeColor = SystemColors.WindowText;
						this.Lvw_Algorithm.Items[i].BackColor = SystemColors.Control;
					}
				}
				this.TxtAlgorithmName.Text = this.m_List_Galralix_AlgorithmItem_New[this.m_Index_Lvw_Algorithm].m_AlgorithmName;
				this.TxtNote.Text = this.m_List_Galralix_AlgorithmItem_New[this.m_Index_Lvw_Algorithm].m_Note;
				this.TxtAlgorithmContent.Text = this.m_List_Galralix_AlgorithmItem_New[this.m_Index_Lvw_Algorithm].m_AlgorithContent_Show;
			}
		}

		private void SetPreviousSelectedItem(ListView Lvw, int ItemIndex)
		{
			// Steps back one row and clamps at row 0. The Count check skips selection when the
			// list is now empty.
			ItemIndex--;
			if (ItemIndex < 0)
			{
				ItemIndex = 0;
				this.m_Index_Lvw_Algorithm = -1;
			}
			if (ItemIndex < Lvw.Items.Count)
			{
				Lvw.Items[ItemIndex].Selected = true;
			}
		}

		private void SetNextSelectedItem(ListView Lvw, int ItemIndex)
		{
			ItemIndex++;
			if (ItemIndex < Lvw.Items.Count)
			{
				Lvw.Items[ItemIndex].Selected = true;
			}
		}

		private void OnBtnOK(object sender, EventArgs e)
		{
			// A change in count is enough to report a change. Otherwise each position is compared
			// by name, note and stored content. Modify replaces objects in the new list rather
			// than changing them, so the old list still holds the original values.
			if (this.m_List_Galralix_AlgorithmItem_New.Count != this.m_List_Galralix_AlgorithmItem_Old.Count)
			{
				this.m_HasModify = true;
			}
			if (!this.m_HasModify)
			{
				for (int i = 0; i < this.m_List_Galralix_AlgorithmItem_Old.Count; i++)
				{
					if (this.m_List_Galralix_AlgorithmItem_Old[i].m_AlgorithmName != this.m_List_Galralix_AlgorithmItem_New[i].m_AlgorithmName || this.m_List_Galralix_AlgorithmItem_Old[i].m_Note != this.m_List_Galralix_AlgorithmItem_New[i].m_Note || this.m_List_Galralix_AlgorithmItem_Old[i].m_AlgorithContent != this.m_List_Galralix_AlgorithmItem_New[i].m_AlgorithContent)
					{
						this.m_HasModify = true;
						break;
					}
				}
			}
			// Setting DialogResult closes the modal form. OK always returns DialogResult.OK,
			// whether or not anything changed.
			base.DialogResult = DialogResult.OK;
		}

		private void OnBtnCancel(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// 名称不能为空且不能与其他行重复，算法每行须为四个数；IsModify为true时不与选中行比较
		/// </summary>
		private bool IsValidData_Control(bool IsModify)
		{
			// Clears any earlier error marks so only the current failure is shown.
			this.errorProvider1.Clear();
			string name = this.TxtAlgorithmName.Text.Trim();
			if (name == "")
			{
				this.SetErrorDisplay(this.TxtAlgorithmName, "名称" + "：" + "数据不能为空！");
				return false;
			}
			// 按存储格式解析，空内容或任一行不是四个数即无效
			if (this.GetAlgorithmItem_Control().m_IsDataDamaged)
			{
				this.SetErrorDisplay(this.TxtAlgorithmContent, "算法" + "：" + "每行须为 温度值1,温度值2,放大系数,阈值 四个数！");
				return false;
			}
			for (int i = 0; i < this.m_List_Galralix_AlgorithmItem_New.Count; i++)
			{
				// When modifying, the selected row is skipped, so an entry can keep its own name.
				// Any other row with the same trimmed name is rejected.
				if ((!IsModify || i != this.m_Index_Lvw_Algorithm) && this.m_List_Galralix_AlgorithmItem_New[i].m_AlgorithmName == name)
				{
					this.SetErrorDisplay(this.TxtAlgorithmName, "名称" + "：" + "该名称已存在！");
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// 按输入的名称、备注和算法内容新建算法
		/// </summary>
		private Galralix_AlgorithmItem GetAlgorithmItem_Control()
		{
			Galralix_AlgorithmItem galralix_AlgorithmItem = new Galralix_AlgorithmItem();
			galralix_AlgorithmItem.m_AlgorithmName = this.TxtAlgorithmName.Text.Trim();
			galralix_AlgorithmItem.m_Note = this.TxtNote.Text.Trim();
			string text = this.TxtAlgorithmContent.Text.Trim();
			galralix_AlgorithmItem.m_AlgorithContent_Show = text;
			// Content is kept twice. The display form keeps the typed text. The stored form
			// replaces each comma and each line break with a marker, so "1,2,3,4" followed by a
			// new line and "5,6,7,8" becomes
			// 1@Galralix@2@Galralix@3@Galralix@4@GalralixSeparator@5@Galralix@6@Galralix@7@Galralix@8.
			text = text.Replace(",", "@Galralix@");
			galralix_AlgorithmItem.m_AlgorithContent = text.Replace("\r\n", "@GalralixSeparator@");
			galralix_AlgorithmItem.LoadData();
			return galralix_AlgorithmItem;
		}

		private void SetErrorDisplay(TextBox TextBoxParam, string ErrorMsg)
		{
			this.errorProvider1.SetError(TextBoxParam, ErrorMsg);
			// Selects and focuses the field that failed, so the user can type over it at once.
			TextBoxParam.SelectAll();
			TextBoxParam.Focus();
		}

		/// <summary>
		/// Lays out the list on the left and the edit fields with Add, Modify and Delete on the
		/// right, above the OK and Cancel row. Cancel is also set as the form's CancelButton, so
		/// pressing Esc cancels the dialog.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(AlgorithmEditDlg));
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.tableLayoutPanel2 = new TableLayoutPanel();
			this.BtnOK = new Button();
			this.BtnCancel = new Button();
			this.tableLayoutPanel3 = new TableLayoutPanel();
			this.Lvw_Algorithm = new ListView();
			this.columnHeader1 = new ColumnHeader();
			this.columnHeader2 = new ColumnHeader();
			this.columnHeader3 = new ColumnHeader();
			this.tableLayoutPanel4 = new TableLayoutPanel();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.tableLayoutPanel5 = new TableLayoutPanel();
			this.BtnModify = new Button();
			this.BtnDelete = new Button();
			this.BtnAdd = new Button();
			this.TxtAlgorithmContent = new TextBox();
			this.TxtAlgorithmName = new TextBox();
			this.TxtNote = new TextBox();
			this.errorProvider1 = new ErrorProvider(this.components);
			this.toolTip1 = new ToolTip(this.components);
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			this.tableLayoutPanel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.errorProvider1).BeginInit();
			base.SuspendLayout();
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 0);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.tableLayoutPanel1.Location = new Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 45f));
			this.tableLayoutPanel1.Size = new Size(744, 418);
			this.tableLayoutPanel1.TabIndex = 0;
			this.tableLayoutPanel2.ColumnCount = 5;
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f));
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 88f));
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f));
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 88f));
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f));
			this.tableLayoutPanel2.Controls.Add(this.BtnOK, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.BtnCancel, 3, 0);
			this.tableLayoutPanel2.Dock = DockStyle.Fill;
			this.tableLayoutPanel2.Location = new Point(3, 376);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 39f));
			this.tableLayoutPanel2.Size = new Size(738, 39);
			this.tableLayoutPanel2.TabIndex = 0;
			this.BtnOK.Dock = DockStyle.Fill;
			this.BtnOK.Location = new Point(190, 3);
			this.BtnOK.Name = "BtnOK";
			this.BtnOK.Size = new Size(82, 33);
			this.BtnOK.TabIndex = 0;
			this.BtnOK.Text = "确定";
			this.BtnOK.UseVisualStyleBackColor = true;
			this.BtnCancel.DialogResult = DialogResult.Cancel;
			this.BtnCancel.Dock = DockStyle.Fill;
			this.BtnCancel.Location = new Point(465, 3);
			this.BtnCancel.Name = "BtnCancel";
			this.BtnCancel.Size = new Size(82, 33);
			this.BtnCancel.TabIndex = 1;
			this.BtnCancel.Text = "取消";
			this.BtnCancel.UseVisualStyleBackColor = true;
			this.tableLayoutPanel3.ColumnCount = 2;
			this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300f));
			this.tableLayoutPanel3.Controls.Add(this.Lvw_Algorithm, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 1, 0);
			this.tableLayoutPanel3.Dock = DockStyle.Fill;
			this.tableLayoutPanel3.Location = new Point(3, 3);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 1;
			this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel3.Size = new Size(738, 367);
			this.tableLayoutPanel3.TabIndex = 1;
			this.Lvw_Algorithm.Columns.AddRange(new ColumnHeader[]
			{
				this.columnHeader1,
				this.columnHeader2,
				this.columnHeader3
			});
			this.Lvw_Algorithm.Dock = DockStyle.Fill;
			this.Lvw_Algorithm.FullRowSelect = true;
			this.Lvw_Algorithm.Location = new Point(3, 3);
			this.Lvw_Algorithm.Name = "Lvw_Algorithm";
			this.Lvw_Algorithm.Size = new Size(432, 361);
			this.Lvw_Algorithm.TabIndex = 0;
			this.Lvw_Algorithm.UseCompatibleStateImageBehavior = false;
			this.Lvw_Algorithm.View = View.Details;
			this.columnHeader1.Text = "ID";
			this.columnHeader1.Width = 40;
			this.columnHeader2.Text = "算法名称";
			this.columnHeader2.Width = 222;
			this.columnHeader3.Text = "备注";
			this.columnHeader3.Width = 143;
			this.tableLayoutPanel4.ColumnCount = 2;
			this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 27.14286f));
			this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 72.85714f));
			this.tableLayoutPanel4.Controls.Add(this.label1, 0, 0);
			this.tableLayoutPanel4.Controls.Add(this.label2, 0, 1);
			this.tableLayoutPanel4.Controls.Add(this.label3, 0, 2);
			this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel5, 0, 4);
			this.tableLayoutPanel4.Controls.Add(this.TxtAlgorithmContent, 1, 2);
			this.tableLayoutPanel4.Controls.Add(this.TxtAlgorithmName, 1, 0);
			this.tableLayoutPanel4.Controls.Add(this.TxtNote, 1, 1);
			this.tableLayoutPanel4.Dock = DockStyle.Fill;
			this.tableLayoutPanel4.Location = new Point(441, 3);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			this.tableLayoutPanel4.Padding = new Padding(0, 0, 16, 0);
			this.tableLayoutPanel4.RowCount = 5;
			this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
			this.tableLayoutPanel4.Size = new Size(294, 361);
			this.tableLayoutPanel4.TabIndex = 1;
			this.label1.AutoSize = true;
			this.label1.Dock = DockStyle.Fill;
			this.label1.Location = new Point(3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new Size(69, 30);
			this.label1.TabIndex = 0;
			this.label1.Text = "名称：";
			this.label1.TextAlign = ContentAlignment.MiddleRight;
			this.label2.AutoSize = true;
			this.label2.Dock = DockStyle.Fill;
			this.label2.Location = new Point(3, 30);
			this.label2.Name = "label2";
			this.label2.Size = new Size(69, 30);
			this.label2.TabIndex = 1;
			this.label2.Text = "备注：";
			this.label2.TextAlign = ContentAlignment.MiddleRight;
			this.label3.AutoSize = true;
			this.label3.Dock = DockStyle.Fill;
			this.label3.Location = new Point(3, 60);
			this.label3.Name = "label3";
			this.label3.Size = new Size(69, 30);
			this.label3.TabIndex = 2;
			this.label3.Text = "算法：";
			this.label3.TextAlign = ContentAlignment.MiddleRight;
			this.tableLayoutPanel5.ColumnCount = 7;
			this.tableLayoutPanel4.SetColumnSpan(this.tableLayoutPanel5, 2);
			this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 6f));
			this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 66f));
			this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 6f));
			this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 66f));
			this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 66f));
			this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 6f));
			this.tableLayoutPanel5.Controls.Add(this.BtnModify, 3, 0);
			this.tableLayoutPanel5.Controls.Add(this.BtnDelete, 5, 0);
			this.tableLayoutPanel5.Controls.Add(this.BtnAdd, 1, 0);
			this.tableLayoutPanel5.Dock = DockStyle.Fill;
			this.tableLayoutPanel5.Location = new Point(3, 324);
			this.tableLayoutPanel5.Name = "tableLayoutPanel5";
			this.tableLayoutPanel5.RowCount = 1;
			this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel5.Size = new Size(272, 34);
			this.tableLayoutPanel5.TabIndex = 3;
			this.BtnModify.Dock = DockStyle.Fill;
			this.BtnModify.Location = new Point(79, 3);
			this.BtnModify.Margin = new Padding(1, 3, 1, 3);
			this.BtnModify.Name = "BtnModify";
			this.BtnModify.Size = new Size(64, 28);
			this.BtnModify.TabIndex = 0;
			this.BtnModify.Text = "修改";
			this.BtnModify.UseVisualStyleBackColor = true;
			this.BtnDelete.Dock = DockStyle.Fill;
			this.BtnDelete.Location = new Point(201, 3);
			this.BtnDelete.Margin = new Padding(1, 3, 1, 3);
			this.BtnDelete.Name = "BtnDelete";
			this.BtnDelete.Size = new Size(64, 28);
			this.BtnDelete.TabIndex = 1;
			this.BtnDelete.Text = "删除";
			this.BtnDelete.UseVisualStyleBackColor = true;
			this.BtnAdd.Dock = DockStyle.Fill;
			this.BtnAdd.Location = new Point(7, 3);
			this.BtnAdd.Margin = new Padding(1, 3, 1, 3);
			this.BtnAdd.Name = "BtnAdd";
			this.BtnAdd.Size = new Size(64, 28);
			this.BtnAdd.TabIndex = 2;
			this.BtnAdd.Text = "添加";
			this.BtnAdd.UseVisualStyleBackColor = true;
			this.TxtAlgorithmContent.Dock = DockStyle.Fill;
			this.TxtAlgorithmContent.Location = new Point(78, 63);
			this.TxtAlgorithmContent.Multiline = true;
			this.TxtAlgorithmContent.Name = "TxtAlgorithmContent";
			this.tableLayoutPanel4.SetRowSpan(this.TxtAlgorithmContent, 2);
			this.TxtAlgorithmContent.Size = new Size(197, 255);
			this.TxtAlgorithmContent.TabIndex = 4;
			this.toolTip1.SetToolTip(this.TxtAlgorithmContent, "数据格式：温度值1，温度值2，放大系数，阈值\r\n");
			this.TxtAlgorithmName.Dock = DockStyle.Fill;
			this.TxtAlgorithmName.Location = new Point(78, 4);
			this.TxtAlgorithmName.Margin = new Padding(3, 4, 3, 3);
			this.TxtAlgorithmName.Name = "TxtAlgorithmName";
			this.TxtAlgorithmName.Size = new Size(197, 23);
			this.TxtAlgorithmName.TabIndex = 5;
			this.TxtNote.Dock = DockStyle.Fill;
			this.TxtNote.Location = new Point(78, 34);
			this.TxtNote.Margin = new Padding(3, 4, 3, 3);
			this.TxtNote.Name = "TxtNote";
			this.TxtNote.Size = new Size(197, 23);
			this.TxtNote.TabIndex = 6;
			this.errorProvider1.ContainerControl = this;
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			base.CancelButton = this.BtnCancel;
			base.ClientSize = new Size(744, 418);
			base.Controls.Add(this.tableLayoutPanel1);
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.Name = "AlgorithmEditDlg";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "算法编辑";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel4.PerformLayout();
			this.tableLayoutPanel5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.errorProvider1).EndInit();
			base.ResumeLayout(false);
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The finally block runs base.Dispose(true) even after the return, and even if
				// DisposeComponents throws.
				try
				{
					this.DisposeComponents();
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			base.Dispose(false);
		}

		private TableLayoutPanel tableLayoutPanel1;

		private TableLayoutPanel tableLayoutPanel2;

		private Button BtnOK;

		private Button BtnCancel;

		private TableLayoutPanel tableLayoutPanel3;

		private ListView Lvw_Algorithm;

		private ColumnHeader columnHeader1;

		private ColumnHeader columnHeader2;

		private ColumnHeader columnHeader3;

		private TableLayoutPanel tableLayoutPanel4;

		private Label label1;

		private Label label2;

		private Label label3;

		private TableLayoutPanel tableLayoutPanel5;

		private Button BtnModify;

		private Button BtnDelete;

		private Button BtnAdd;

		private TextBox TxtAlgorithmContent;

		private TextBox TxtAlgorithmName;

		private ErrorProvider errorProvider1;

		private ToolTip toolTip1;

		private TextBox TxtNote;

		private bool m_HasModify;

		private int m_Index_Lvw_Algorithm;

		private List<Galralix_AlgorithmItem> m_List_Galralix_AlgorithmItem_Old;

		private List<Galralix_AlgorithmItem> m_List_Galralix_AlgorithmItem_New;

		private System.ComponentModel.IContainer components = null;
	}
}
