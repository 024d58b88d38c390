/*
 * Shows the rows of one data-set table in a details list view and lets the user add rows through a
 * dialog. Init must run first: it stores the main form, the column definitions and the parent
 * column, titles the panel and fills the list. FillListView rebuilds the headers and items from
 * the column definitions on each call, and a confirmed add calls it again. The list view's height
 * follows the group panel when the panel is resized.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using MainTools;
using Janus.Windows.GridEX;

namespace agenda2
{
	/// <summary>
	/// Summary description for controlAutoDefMulti.
	/// </summary>
	public class controlAutoDefMulti : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DevComponents.DotNetBar.ButtonX btnAdd;
		private DevComponents.DotNetBar.ButtonX btnEdit;
		private DevComponents.DotNetBar.ButtonX btnDel;
		private MainForm m_Form;
		/// <summary>
		/// Column definitions: their order sets the list columns, and Tabulka names the data-set
		/// table that rows are read from and added to.
		/// </summary>
		private TableColumnDef m_tabulka;
		/// <summary>
		/// Used only for its Caption, which becomes the group panel's title.
		/// </summary>
		private ColumnDef m_stlpecZparenta;
		private DevComponents.DotNetBar.Controls.ListViewEx listView;
		private DevComponents.DotNetBar.Controls.GroupPanel groupPanel;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
				AgendaDialog.DisposeControls(Controls);

			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnAdd = new DevComponents.DotNetBar.ButtonX();
			this.btnEdit = new DevComponents.DotNetBar.ButtonX();
			this.btnDel = new DevComponents.DotNetBar.ButtonX();
			this.listView = new DevComponents.DotNetBar.Controls.ListViewEx();
			this.groupPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.groupPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnAdd
			// 
			this.btnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnAdd.Location = new System.Drawing.Point(7, 6);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(75, 23);
			this.btnAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnAdd.TabIndex = 0;
			this.btnAdd.Text = "Pridať";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnEdit.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnEdit.Location = new System.Drawing.Point(7, 35);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(75, 23);
			this.btnEdit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnEdit.TabIndex = 1;
			this.btnEdit.Text = "Editovať";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnDel
			// 
			this.btnDel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnDel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnDel.Location = new System.Drawing.Point(7, 64);
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new System.Drawing.Size(75, 23);
			this.btnDel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnDel.TabIndex = 2;
			this.btnDel.Text = "Zmazať";
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// listView
			// 
			this.listView.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Left) 
				| AnchorStyles.Right)));
			// 
			// 
			// 
			this.listView.Border.Class = "ListViewBorder";
			this.listView.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.listView.FullRowSelect = true;
			this.listView.Location = new System.Drawing.Point(88, 6);
			this.listView.MultiSelect = false;
			this.listView.Name = "listView";
			this.listView.Size = new System.Drawing.Size(265, 83);
			this.listView.TabIndex = 3;
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.View = System.Windows.Forms.View.Details;
			// 
			// groupPanel
			// 
			this.groupPanel.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupPanel.Controls.Add(this.btnAdd);
			this.groupPanel.Controls.Add(this.listView);
			this.groupPanel.Controls.Add(this.btnEdit);
			this.groupPanel.Controls.Add(this.btnDel);
			this.groupPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupPanel.Location = new System.Drawing.Point(0, 0);
			this.groupPanel.Name = "groupPanel";
			this.groupPanel.Size = new System.Drawing.Size(362, 113);
			// 
			// 
			// 
			this.groupPanel.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.groupPanel.Style.BackColorGradientAngle = 90;
			this.groupPanel.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.groupPanel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel.Style.BorderBottomWidth = 1;
			this.groupPanel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.groupPanel.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel.Style.BorderLeftWidth = 1;
			this.groupPanel.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel.Style.BorderRightWidth = 1;
			this.groupPanel.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel.Style.BorderTopWidth = 1;
			this.groupPanel.Style.Class = "";
			this.groupPanel.Style.CornerDiameter = 4;
			this.groupPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.groupPanel.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			// 
			// 
			// 
			this.groupPanel.StyleMouseDown.Class = "";
			this.groupPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// 
			// 
			this.groupPanel.StyleMouseOver.Class = "";
			this.groupPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanel.TabIndex = 4;
			this.groupPanel.Text = "Vlastnosť";
			this.groupPanel.Resize += new System.EventHandler(this.groupPanel_Resize);
			// 
			// controlAutoDefMulti
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.groupPanel);
			this.MinimumSize = new System.Drawing.Size(300, 112);
			this.Name = "controlAutoDefMulti";
			this.Size = new System.Drawing.Size(362, 113);
			this.groupPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		public controlAutoDefMulti()
		{
			InitializeComponent();
		}

		public void Init(MainForm aForm, TableColumnDef tabulka, ColumnDef stlpecZparenta)
		{
			m_Form = aForm;
			m_tabulka = tabulka;
			m_stlpecZparenta = stlpecZparenta;
			groupPanel.Text = stlpecZparenta.Caption;

			tabulka.PripravDataSetTable(m_Form.GetDataSet());
			FillListView();
		}

		private void FillListView()
		{
			// Also returns the prepared table whose rows are listed; clearing columns and items
			// below lets repeated calls rebuild without duplicates.
			DataTable tab = m_tabulka.PripravDataSetTable(m_Form.GetDataSet());
			listView.BeginUpdate();

			listView.Columns.Clear();
			listView.Items.Clear();
			for (int i = 0; i < m_tabulka.Count; i++)
			{
				ColumnDef def = m_tabulka.Get(i);
				listView.Columns.Add(def.Caption);
			}

			foreach (DataRow row in tab.Rows)
			{
				ListViewItem item = new ListViewItem();
				for (int i = 0; i < m_tabulka.Count; i++)
				{
					ColumnDef def = m_tabulka.Get(i);
					// The first definition's value becomes the item text and later ones become
					// subitems, so the cells line up with the headers added above.
					if (i == 0)
						item.Text = row[def.Stlpec].ToString();
					else
						item.SubItems.Add(row[def.Stlpec].ToString());
				}
				listView.Items.Add(item);
			}

			listView.EndUpdate();
		}

		private void UpdateButtons()
		{
			btnDel.Enabled = listView.Items.Count > 0;
			btnEdit.Enabled = listView.Items.Count > 0;
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			DataRow row = m_Form.GetDataSet().Tables[m_tabulka.Tabulka].NewRow();
			// String columns start as empty strings instead of DBNull; other columns keep their
			// defaults.
			foreach (DataColumn column in row.Table.Columns)
			{
				if (column.DataType == typeof(string))
					row[column] = string.Empty;
			}
			dialogAutoDef dlg = new dialogAutoDef(m_Form, m_tabulka.Tabulka);
			dlg.SetDataRow(row);
			DialogResult result = dlg.ShowDialog(this);
			dlg.Dispose();
			// The new row stays detached until the dialog returns OK; on any other result it is
			// dropped and the list is not refreshed.
			if (result == DialogResult.OK)
			{
				m_Form.GetDataSet().Tables[m_tabulka.Tabulka].Rows.Add(row);
				FillListView();
			}
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			if (listView.SelectedItems.Count == 0)
			{
				evberaMessageBox.Show(this, "Najskôr vyberte položku zo zoznamu, ktorú chcete editovať.", "evbeRa Agenda - Oznam");
				return;
			}
		}

		private void btnDel_Click(object sender, System.EventArgs e)
		{
			if (listView.SelectedItems.Count == 0)
			{
				evberaMessageBox.Show(this, "Najskôr vyberte položku zo zoznamu, ktorú treba vymazať.", "evbeRa Agenda - Oznam");
				return;
			}
		}

		private void groupPanel_Resize(object sender, System.EventArgs e)
		{
			// The bottom margin mirrors the right margin: with a client size of 356x95, Top 6 and
			// Right 353, height = 95 - 6 - (356 - 353) = 86.
			listView.Height = groupPanel.ClientSize.Height - listView.Top - (groupPanel.ClientSize.Width - listView.Right);
		}
	}
}
