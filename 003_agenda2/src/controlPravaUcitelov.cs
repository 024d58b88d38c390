/*
 * An empty user control: the constructor only applies the designer's fixed size and font-based
 * scaling, and Dispose releases the component container.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MainTools;

namespace agenda2
{
	/// <summary>
	/// Summary description for controlPravaUcitelov.
	/// </summary>
	public class controlPravaUcitelov : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public controlPravaUcitelov()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never creates components, so it stays null and this check
				// skips it.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// controlPravaUcitelov
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "controlPravaUcitelov";
			this.Size = new System.Drawing.Size(673, 410);
			this.ResumeLayout(false);

		}
	}
}
