/*
 * A dialog that lists picture files in a tree, grouped under the school web folder and under each
 * class, teacher and club, and lets the user preview, add and delete them. The constructor fills
 * the tables, then AddSubPictures tags each group node and adds one child per picture file it
 * finds. Selecting a node loads the full image into LastImageOriginal and shows a scaled copy in
 * pictObr. Resizing the box rescales from that kept original. Add copies a chosen file into the
 * group's directory, and Remove deletes the file and its node; each node's ObrazokTag carries what
 * these handlers need.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data;

namespace agenda2
{
	public class frmObrazky : System.Windows.Forms.Form
	{
		/// <summary>
		/// Owning main form; its data set and data manager supply the class, teacher and club rows.
		/// </summary>
		private MainForm m_Form = null;
		private System.Windows.Forms.TreeView treeData;
		private System.Windows.Forms.PictureBox pictObr;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.OpenFileDialog openFileDialogPic;
		private System.Windows.Forms.Button btnRemove;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Full-size image of the current selection, kept so every resize scales from the original
		/// rather than from an already shrunk copy.
		/// </summary>
		private Image LastImageOriginal = null;

		public frmObrazky(MainForm aForm)
		{
			m_Form = aForm;

			InitializeComponent();

			// Tables must be filled before the Select calls below read them.
			m_Form.m_DataManag.FillKruzky();
			m_Form.m_DataManag.FillTrieda();
			m_Form.m_DataManag.FillStudents();

			// ---------- Pre WWW ------------

			TreeNode tnSkolaRoot = treeData.Nodes.Add("Škola");
			TreeNode tnSkola = tnSkolaRoot.Nodes.Add("Fotografie pre WWW");
			// AddSubPictures replaces this tag with ObrazokTag("SkolaWeb", -1), so the web group
			// is addressed by id -1.
			tnSkola.Tag = new ObrazokTag("SkolaWeb");
			AddSubPictures(tnSkola, "SkolaWeb", -1);

			// ---------- Triedy ------------
			TreeNode tnClass = treeData.Nodes.Add("Triedy");
			// An empty filter returns every row, sorted by name and then by ID so equal names keep
			// a fixed order.
			foreach(MainDataSet.TriedaRow rw in m_Form.GetDataSet().Trieda.Select("", "Meno, TriedaID"))
			{
				TreeNode tnCl = tnClass.Nodes.Add(rw["Meno"].ToString());
				AddSubPictures(tnCl, "Trieda", rw.TriedaID);
			}

			// ---------- Ucitelia ------------
			TreeNode tnTeachers = treeData.Nodes.Add("Učitelia");
			foreach(MainDataSet.UcitelRow rwUcit in m_Form.GetDataSet().Ucitel.Select("", "p_priezvisko, p_meno, UcitelID"))
			{
				TreeNode tnTeacher = tnTeachers.Nodes.Add(m_Form.m_DataFormat.GetUcitelNameTitulyFull(rwUcit));
				AddSubPictures(tnTeacher, "Ucitel", rwUcit.UcitelID);
			}

			// ---------- Krúžky ------------
			TreeNode tnKruzky = treeData.Nodes.Add("Krúžky");
			DataRow [] rws = m_Form.GetDataSet().Kruzok.Select("", "p_name, KruzokID");
			// With an empty filter, rws holds every Kruzok row, so the table count equals its
			// length.
			for(int i=0; i<m_Form.GetDataSet().Kruzok.Count; i++)
			{
				MainDataSet.KruzokRow rw = (MainDataSet.KruzokRow) rws[i];

				TreeNode tnKruzok = tnKruzky.Nodes.Add(rw["p_name"].ToString());
				AddSubPictures(tnKruzok, "Kruzok", rw.KruzokID);
			}

			BackColor = AgendaDialog.FarbaDialogBackground;
			btnOK.BackColor = AgendaDialog.FarbaDialogButton;
			btnAdd.BackColor = AgendaDialog.FarbaDialogButton;
			btnRemove.BackColor = AgendaDialog.FarbaDialogButton;
			// Both buttons stay off until a node is selected and treeData_AfterSelect decides
			// which apply.
			btnAdd.Enabled = false;
			btnRemove.Enabled = false;

			openFileDialogPic.Filter = "Obrázky (*.bmp;*.jpg;*.gif)|*.bmp;*.jpg;*.gif;*.png|Všetky súbory (*.*)|*.*";
		}
		/// <summary>
		/// Tags parent as a group node and appends one child per picture, asking for file index 0,
		/// 1, 2… until an empty string ends the list; each child is tagged with its full path,
		/// which marks it as a picture.
		/// </summary>
		protected void AddSubPictures(TreeNode parent, string tabulka, int rowID)
		{
			parent.Tag = new ObrazokTag(tabulka, rowID);
			MainTools.Tools.GetTabulkaPicturesDir(tabulka, rowID);
			int i = 0;
			while(true)
			{
				string s = MainTools.Tools.GetTabulkaPicture(tabulka, rowID, i);
				if (s == "")
					return;

				TreeNode tn = parent.Nodes.Add(MainTools.Tools.GetPictureName(s));
				tn.Tag = new ObrazokTag(tabulka, rowID, s);

				i++;
			}
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)	components.Dispose();
				// The image is detached from the box before it is disposed, so the control never
				// holds a disposed image.
				if (pictObr != null && pictObr.Image != null)
				{
					Image img = pictObr.Image;
					pictObr.Image = null;
					img.Dispose();
				}
				if (LastImageOriginal != null)
				{
					LastImageOriginal.Dispose();
					LastImageOriginal = null;
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Returns a new Bitmap the caller owns, scaled by the smaller axis ratio and never
		/// enlarged. For example, 800x600 into 216x280 gives ratios 0.27 and 0.467, so scale 0.27
		/// and 216x162; 100x50 is capped at scale 1 and stays 100x50. A null image gives null.
		/// </summary>
		private Image ScaleImage(Image image, Size fitTo)
		{
			if (image == null)
				return null;

			double c_scalex = (double)fitTo.Width/(double)image.Size.Width;
			double c_scaley = (double)fitTo.Height/(double)image.Size.Height;
			double c_scale = Math.Min(c_scalex, c_scaley);
			c_scale = Math.Min(1, c_scale);

			// Scale image to fit in void
			Size scaledSize = new Size((int)(image.Size.Width * c_scale),(int)(image.Size.Height * c_scale));

			// Create the resized image
			Image resizedImage = new Bitmap(image, scaledSize) ;

			return resizedImage;
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmObrazky));
			this.treeData = new System.Windows.Forms.TreeView();
			this.pictObr = new System.Windows.Forms.PictureBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.openFileDialogPic = new System.Windows.Forms.OpenFileDialog();
			this.btnRemove = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// treeData
			// 
			this.treeData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.treeData.ImageIndex = -1;
			this.treeData.Location = new System.Drawing.Point(16, 16);
			this.treeData.Name = "treeData";
			this.treeData.SelectedImageIndex = -1;
			this.treeData.Size = new System.Drawing.Size(216, 280);
			this.treeData.TabIndex = 0;
			this.treeData.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeData_AfterSelect);
			// 
			// pictObr
			// 
			this.pictObr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pictObr.Location = new System.Drawing.Point(248, 16);
			this.pictObr.Name = "pictObr";
			this.pictObr.Size = new System.Drawing.Size(216, 280);
			this.pictObr.TabIndex = 1;
			this.pictObr.TabStop = false;
			this.pictObr.SizeChanged += new System.EventHandler(this.pictObr_SizeChanged);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(368, 312);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(96, 24);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "&OK";
			// 
			// btnAdd
			// 
			this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAdd.Location = new System.Drawing.Point(16, 312);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(160, 24);
			this.btnAdd.TabIndex = 3;
			this.btnAdd.Text = "&Pridať obrázok...";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnRemove.Location = new System.Drawing.Point(192, 312);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(160, 24);
			this.btnRemove.TabIndex = 4;
			this.btnRemove.Text = "&Vymazať obrázok...";
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// frmObrazky
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(472, 350);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.pictObr);
			this.Controls.Add(this.treeData);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(480, 384);
			this.Name = "frmObrazky";
			this.ShowInTaskbar = false;
			this.Text = "Obrázky";
			this.ResumeLayout(false);

		}
		#endregion
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			DialogResult result = openFileDialogPic.ShowDialog(this);
			if( result == DialogResult.OK)
			{
				string fileName = openFileDialogPic.FileName;
				// Takes the text after the last dot and lowercases it, so "photo.JPG" yields
				// "jpg"; a name without a dot yields "" and is rejected.
				int dot = fileName.LastIndexOf('.');
				string ext = dot >= 0 ? fileName.Substring(dot + 1) : "";
				ext = ext.ToLower();
				if (Array.IndexOf("jpg,jpeg,jpe,gif,bmp,png".Split(','), ext) < 0)
				{
					evberaMessageBox.Show(this, "Neznámy formát obrázku.", "evbeRa Agenda - Chybové hlásenie");
					return;
				}

				if (LastImageOriginal != null)	LastImageOriginal.Dispose();
				LastImageOriginal = Image.FromFile(fileName);

				if (pictObr.Image != null)	pictObr.Image.Dispose();
				pictObr.Image = ScaleImage(LastImageOriginal, pictObr.Size);

				// When a picture node is selected, the selection moves to its group so the new
				// node is added beside it, not under it.
				if ( treeData.SelectedNode.Parent != null && ((ObrazokTag)treeData.SelectedNode.Tag).jeObrazok )
					treeData.SelectedNode = treeData.SelectedNode.Parent;

				ObrazokTag tag = (ObrazokTag)treeData.SelectedNode.Tag;
				switch(tag.typ)
				{
					case "SkolaWeb":
					case "Trieda":
					case "Kruzok":
					case "Ucitel":
						string dir = MainTools.Tools.GetTabulkaPicturesDir(tag.typ, tag.id);
						string newFile = fileName;
						// Keeps only the file name, so "C:\a\b.png" becomes "b.png". It is joined
						// to dir with no separator added.
						int slash = newFile.LastIndexOfAny(new char[] {'/', '\\'});
						if (slash >= 0)
							newFile = newFile.Substring(slash + 1);
						newFile = dir + newFile;

						if (File.Exists(newFile))
						{
							DialogResult resOverwrite = evberaMessageBox.Show(this,
								"Súbor s takýmto menom už existuje. Má sa prepísať?",
								"evbeRa Agenda - Otázka",
								MessageBoxButtons.YesNoCancel,
								MessageBoxIcon.Question
								);
							// No and Cancel both abort; only Yes goes on to overwrite.
							if (resOverwrite != DialogResult.Yes)	return;
						}

						// Creates the group folder on first use; an existing folder is left as it
						// is.
						Directory.CreateDirectory(dir);
						File.Copy(fileName, newFile, true);

						TreeNode tn = treeData.SelectedNode.Nodes.Add(MainTools.Tools.GetPictureName(newFile));
						tn.Tag = new ObrazokTag(tag.typ, tag.id, newFile);
						// Selecting the new node runs treeData_AfterSelect, which previews it and
						// sets the buttons.
						treeData.SelectedNode = tn;
						break;
				}
			}
		}
		private void treeData_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Both buttons are reset first, then re-enabled only for node kinds that support them.
			btnAdd.Enabled = false;
			btnRemove.Enabled = false;

			// Disposal is keyed on pictObr.Image, which relies on LastImageOriginal being set
			// whenever an image is shown.
			if (pictObr.Image != null)
			{
				LastImageOriginal.Dispose();
				LastImageOriginal = null;
				pictObr.Image.Dispose();
				pictObr.Image = null;
			}

			// Top-level category nodes carry no tag and leave both buttons off.
			if ( e.Node.Tag == null ) return;
			ObrazokTag tag = (ObrazokTag)e.Node.Tag;

			switch(tag.typ)
			{
				case "Student":
					string imgFileName = MainTools.Tools.GetStudentPictureName(tag.id);
                    if (!File.Exists(imgFileName)) break;

					if (LastImageOriginal != null)	LastImageOriginal.Dispose();
					LastImageOriginal = Image.FromFile(tag.obrazokFile);
					 
					if (pictObr.Image != null)	pictObr.Image.Dispose();
					pictObr.Image = ScaleImage(LastImageOriginal, pictObr.Size);
					btnRemove.Enabled = true;
					break;

				case "SkolaWeb":
				case "Trieda":
				case "Kruzok":
				case "Ucitel":
					btnAdd.Enabled = !tag.jeObrazok;
					if (tag.jeObrazok)
					{
						if (File.Exists(tag.obrazokFile))
						{
							if (LastImageOriginal != null)	LastImageOriginal.Dispose();
							LastImageOriginal = Image.FromFile(tag.obrazokFile);
					 
							if (pictObr.Image != null)	pictObr.Image.Dispose();
							pictObr.Image = ScaleImage(LastImageOriginal, pictObr.Size);
							btnRemove.Enabled = true;
						}
					}
					break;
			}

			if ( e.Node.Parent != null && ((ObrazokTag)e.Node.Tag).jeObrazok )
				btnAdd.Enabled = true;
		}
		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			ObrazokTag tag = (ObrazokTag)treeData.SelectedNode.Tag;
			if (!tag.jeObrazok)	return;

			DialogResult result = evberaMessageBox.Show(this, 
				"Naozaj chcete vymazať obrázok "+tag.obrazokFile+" ?",
				"evbeRa Agenda - Otázka",
				MessageBoxButtons.YesNoCancel, 
				MessageBoxIcon.Question
				);
			if (result != DialogResult.Yes)	return;

			// Image.FromFile keeps the file locked until the image is disposed, so both images are
			// released before deleting.
			if (pictObr.Image != null)
			{
				if (LastImageOriginal != null)
					LastImageOriginal.Dispose();
				LastImageOriginal = null;
				if (pictObr.Image != null)
					pictObr.Image.Dispose();
				pictObr.Image = null;
			}
			try
			{
				System.IO.File.Delete(tag.obrazokFile);
			}
			catch(Exception ex)
			{
				MainTools.Tools.EvidujCrash(ex);
				string msg = "Obrázok sa nepodarilo vymazať.";
				if(ex is System.UnauthorizedAccessException)
					msg += " Nemáte právo na prístup k súboru.";
				evberaMessageBox.Show(this, 
					msg,
					"evbeRa Agenda - Oznam",
					MessageBoxButtons.OK, 
					MessageBoxIcon.Warning
					);
				return;
			}
			// The node is removed only after the file was deleted; on failure the handler returns
			// first and the tree stays unchanged.
			treeData.SelectedNode.Remove();
		}
		private void pictObr_SizeChanged(object sender, System.EventArgs e)
		{
			// The new scaled image is assigned before the old one is disposed, so the box never
			// shows a disposed image. With no original loaded, ScaleImage returns null and the box
			// is cleared.
			Image oldImage = pictObr.Image;
			pictObr.Image = ScaleImage(LastImageOriginal, pictObr.Size);
			if (oldImage != null)	oldImage.Dispose();
		}

		/// <summary>
		/// Per-node data: the group type and row id, plus the file path for picture nodes. Only the
		/// three-argument constructor sets jeObrazok, so it alone marks a node as a picture.
		/// </summary>
		public class ObrazokTag
		{
			public bool jeObrazok = false;
			public string typ = null;
			public string obrazokFile = null;
			public int id = -1;
			
			public ObrazokTag(string typ)
			{
				this.typ = typ;
			}
			public ObrazokTag(string typ, int id)
			{
				this.typ = typ;
				this.id = id;
			}
			public ObrazokTag(string typ, int id, string filename)
			{
				this.typ = typ;
				this.id = id;
				this.obrazokFile = filename;
				this.jeObrazok = true;
			}
		}
	} // end class frmObrazky
}
