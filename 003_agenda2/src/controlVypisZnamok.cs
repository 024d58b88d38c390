/*
 * A user control that shows a descriptive label, a help link and a button inside one group box. It
 * keeps the report-chooser form it is given, and its button only steers that form to the "Vysved"
 * tab and the "polrok1" tree node. The control holds no data of its own.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace agenda2 {
	/// <summary>
	/// Summary description for controlVypisZnamok.
	/// </summary>
	public class controlVypisZnamok : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox groupVypisZnamok;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		
		/// <summary>
		/// The owning form. It is set in the constructor and used on each button click.
		/// </summary>
		frmChooseReport mFrm;

		public controlVypisZnamok(frmChooseReport afrm)
		{
			
			mFrm = afrm;
			
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is disposed only on an explicit Dispose, not during
			// finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(controlVypisZnamok));
			this.groupVypisZnamok = new System.Windows.Forms.GroupBox();
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.linkPomoc = new System.Windows.Forms.LinkLabel();
			this.btnUkazVypisy = new DevComponents.DotNetBar.ButtonX();
			this.groupVypisZnamok.SuspendLayout();
			this.SuspendLayout();
			//
			// groupVypisZnamok
			//
			this.groupVypisZnamok.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
			this.groupVypisZnamok.Controls.Add(this.btnUkazVypisy);
			this.groupVypisZnamok.Controls.Add(this.linkPomoc);
			this.groupVypisZnamok.Controls.Add(this.labelX1);
			this.groupVypisZnamok.Location = new System.Drawing.Point(3, 3);
			this.groupVypisZnamok.Name = "groupVypisZnamok";
			this.groupVypisZnamok.Size = new System.Drawing.Size(478, 422);
			this.groupVypisZnamok.TabIndex = 0;
			this.groupVypisZnamok.TabStop = false;
			this.groupVypisZnamok.Text = "Výpis známok";
			//
			// labelX1
			//
			this.labelX1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.labelX1.BackgroundStyle.Class = "";
			this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX1.Location = new System.Drawing.Point(18, 37);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new System.Drawing.Size(445, 100);
			this.labelX1.TabIndex = 0;
			this.labelX1.Text = resources.GetString("labelX1.Text");
			//
			// linkPomoc
			//
			this.linkPomoc.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.linkPomoc.AutoSize = true;
			this.linkPomoc.Location = new System.Drawing.Point(417, 16);
			this.linkPomoc.Name = "linkPomoc";
			this.linkPomoc.Size = new System.Drawing.Size(46, 13);
			this.linkPomoc.TabIndex = 1;
			this.linkPomoc.TabStop = true;
			this.linkPomoc.Text = "Pomoc?";
			this.linkPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
			//
			// btnUkazVypisy
			//
			this.btnUkazVypisy.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnUkazVypisy.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.btnUkazVypisy.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnUkazVypisy.Location = new System.Drawing.Point(174, 182);
			this.btnUkazVypisy.Name = "btnUkazVypisy";
			this.btnUkazVypisy.Size = new System.Drawing.Size(133, 42);
			this.btnUkazVypisy.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnUkazVypisy.TabIndex = 2;
			this.btnUkazVypisy.Text = "Zobraziť výpisy známok";
			this.btnUkazVypisy.Click += new System.EventHandler(this.btnUkazVypisy_Click);
			//
			// controlVypisZnamok
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupVypisZnamok);
			this.Name = "controlVypisZnamok";
			this.Size = new System.Drawing.Size(484, 428);
			this.groupVypisZnamok.ResumeLayout(false);
			this.groupVypisZnamok.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private DevComponents.DotNetBar.LabelX labelX1;
		private System.Windows.Forms.LinkLabel linkPomoc;
		private DevComponents.DotNetBar.ButtonX btnUkazVypisy;

		private void linkPomoc_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			MainTools.Tools.UkazStrankuPomocNorreVo(1513);
		}

		/// <summary>
		/// Shows no grades itself. It moves the parent form's selection instead.
		/// </summary>
		private void btnUkazVypisy_Click(object sender, System.EventArgs e) {
			mFrm.SelectTab("Vysved");
			mFrm.TrySelectTreeTag("polrok1");
		}
}

}
