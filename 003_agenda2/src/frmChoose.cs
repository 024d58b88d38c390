/*
 * Shows items with check boxes. Init fills the list and sets the initial checks, and after the
 * dialog closes GetChecked returns the checked positions in Init's order. In single-choice mode
 * the select-all button is hidden, and the ItemCheck handler unchecks every other item when one is
 * checked. m_myHandling mutes that handler while Init or the handler itself changes checks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Dialog na zaskrtnutie poloziek zo zoznamu. GetChecked vrati poradove cisla zaskrtnutych
	/// poloziek v zozname, ktory dostal Init. Pri jedinom vybere sa da zaskrtnut len jedna polozka.
	/// </summary>
	public class frmChoose : System.Windows.Forms.Form
	{
		private CheckedListBox listPolozky;
		private Button btnVsetky;
		private Button btnOK;
		private Button btnCancel;
		private bool m_jedinyVyber;
		private bool m_myHandling;

		public frmChoose()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.listPolozky = new CheckedListBox();
			this.btnVsetky = new Button();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			// 
			// listPolozky
			// 
			this.listPolozky.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.listPolozky.CheckOnClick = true;
			this.listPolozky.IntegralHeight = false;
			this.listPolozky.Location = new Point(12, 12);
			this.listPolozky.Name = "listPolozky";
			this.listPolozky.Size = new Size(336, 300);
			this.listPolozky.TabIndex = 0;
			this.listPolozky.ItemCheck += new ItemCheckEventHandler(this.listPolozky_ItemCheck);
			// 
			// btnVsetky
			// 
			this.btnVsetky.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnVsetky.Location = new Point(12, 320);
			this.btnVsetky.Name = "btnVsetky";
			this.btnVsetky.Size = new Size(96, 24);
			this.btnVsetky.TabIndex = 1;
			this.btnVsetky.Text = "Označiť všetky";
			this.btnVsetky.Click += new EventHandler(this.btnVsetky_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(184, 320);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(80, 24);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(268, 320);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(80, 24);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Zrušiť";
			// 
			// frmChoose
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(360, 356);
			this.Controls.Add(this.listPolozky);
			this.Controls.Add(this.btnVsetky);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.MinimizeBox = false;
			this.Name = "frmChoose";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Výber";
			this.ResumeLayout(false);
		}

		public void Init(object[] polozky, bool jedinyVyber)
		{
			Init(polozky, jedinyVyber, null);
		}

		/// <summary>
		/// zaskrtnute: poradove cisla (kluce) poloziek, ktore maju byt na zaciatku zaskrtnute.
		/// </summary>
		public void Init(object[] polozky, bool jedinyVyber, Hashtable zaskrtnute)
		{
			m_jedinyVyber = jedinyVyber;
			btnVsetky.Visible = !jedinyVyber;
			m_myHandling = true;
			listPolozky.Items.Clear();
			for (int i = 0; i < polozky.Length; i++)
			{
				// Keys are compared as boxed ints, so the Hashtable needs int keys; keys of any
				// other numeric type never match.
				bool check = zaskrtnute != null && zaskrtnute.ContainsKey(i);
				listPolozky.Items.Add(polozky[i], check);
			}
			m_myHandling = false;
		}

		public int[] GetChecked()
		{
			List<int> ret = new List<int>();
			foreach (int i in listPolozky.CheckedIndices)
				ret.Add(i);
			return ret.ToArray();
		}

		private void listPolozky_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (m_myHandling || !m_jedinyVyber || e.NewValue != CheckState.Checked)
				return;
			// pri jedinom vybere sa ostatne odskrtnu
			m_myHandling = true;
			for (int i = 0; i < listPolozky.Items.Count; i++)
			{
				if (i != e.Index)
					listPolozky.SetItemChecked(i, false);
			}
			m_myHandling = false;
		}

		private void btnVsetky_Click(object sender, EventArgs e)
		{
			// Acts as a toggle: it checks all items while any is unchecked and unchecks all once
			// every item is checked. With an empty list both counts are 0, so nothing changes.
			bool vsetky = listPolozky.CheckedIndices.Count < listPolozky.Items.Count;
			for (int i = 0; i < listPolozky.Items.Count; i++)
				listPolozky.SetItemChecked(i, vsetky);
		}
	}
}
