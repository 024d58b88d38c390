/*
 * Wraps one drop-down-list ComboBox in a user control. Fill binds an array of ComboItem objects as
 * the combo's data source. When the combo is validated, the item whose text matches exactly is
 * selected, and its value is written into the StudentID column of the row behind the SelectedValue
 * binding. Pressing Enter moves focus to the control given to SetNextControl. Dispose unhooks the
 * handlers and bindings and resets the static autoComplete, which every instance shares.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.AdvTree;
using ShellLib;
using MainTools;

namespace agenda2
{
	/// <summary>
	/// Summary description for ComboAC.
	/// </summary>
	public class ComboAC : System.Windows.Forms.UserControl
	{
        public System.Windows.Forms.ComboBox comboBoxAC;
        /// <summary>
        /// Static, so every ComboAC shares one instance; disposing any ComboAC switches it off and
        /// clears its list for all of them.
        /// </summary>
        static ShellAutoComplete autoComplete;        
        
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Stays null until SetNextControl is called; while it is null, Enter is left to the combo.
        /// </summary>
        private Control m_NextControl;

		public ComboAC()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

    		m_NextControl = null;
		}

        public void SetNextControl(Control c)
        {
            m_NextControl = c;
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                // Handlers and bindings are removed before the combo is disposed, so no event or
                // binding update reaches it afterwards.
                this.Controls.Remove(comboBoxAC);
                comboBoxAC.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.comboBoxAC_KeyDown);
                comboBoxAC.Validated -= new System.EventHandler(this.comboBoxAC_Validated);
                
                comboBoxAC.DisplayMember = null;
                comboBoxAC.ValueMember = null;
                comboBoxAC.DataSource = null;
                comboBoxAC.DataBindings.Clear();
                
                comboBoxAC.Dispose();
                m_NextControl = null;                

                if (autoComplete != null)
                {
                    if (autoComplete.EditHandle != System.IntPtr.Zero && autoComplete.ListSource != null)
                    {
                        autoComplete.SetAutoComplete(false);
                    }
                    autoComplete.EditHandle = System.IntPtr.Zero;
                    if (autoComplete.ListSource != null)
                    {
                        ((SourceCustomList)autoComplete.ListSource).Reset();
                    }
                    autoComplete.ListSource = new string[0];
                    autoComplete.ListSource = null;
                }
				
                if( components != null )
					components.Dispose();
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
            this.comboBoxAC = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // comboBoxAC
            // 
            this.comboBoxAC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxAC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAC.Location = new System.Drawing.Point(0, 0);
            this.comboBoxAC.Name = "comboBoxAC";
            this.comboBoxAC.Size = new System.Drawing.Size(280, 21);
            this.comboBoxAC.Sorted = true;
            this.comboBoxAC.TabIndex = 0;
            this.comboBoxAC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxAC_KeyDown);
            this.comboBoxAC.Validated += new System.EventHandler(this.comboBoxAC_Validated);
            // 
            // ComboAC
            // 
            this.Controls.Add(this.comboBoxAC);
            this.Name = "ComboAC";
            this.Size = new System.Drawing.Size(304, 24);
            this.ResumeLayout(false);

		}
		#endregion

        public void Fill(ComboItem[] comboItems)
        {
            comboBoxAC.Items.AddRange(comboItems);
            // Sorted has to be false before DataSource is set, because a ComboBox with a data
            // source can't be sorted and rejects the assignment.
            comboBoxAC.Sorted = false;
            comboBoxAC.DataSource = comboItems;
            // These member names are matched by string against ComboItem, so they must follow any
            // rename of its members.
            comboBoxAC.DisplayMember = "mText";
            comboBoxAC.ValueMember = "mValue";
        }
        

        private void comboBoxAC_Validated(object sender, System.EventArgs e)
        {
            // FindStringExact ignores case and returns -1 when nothing matches, in which case
            // nothing is selected or written.
            int n = comboBoxAC.FindStringExact(comboBoxAC.Text);
            if (n != -1)
            {
                comboBoxAC.SelectedIndex = n;

                // Precondition: a binding on SelectedValue must exist, and its data source must be
                // a DataRowView that has a StudentID column.
                DataRowView drv = (DataRowView)comboBoxAC.DataBindings["SelectedValue"].DataSource;

                if (comboBoxAC.SelectedValue != null)
                {
                    drv["StudentID"] = comboBoxAC.SelectedValue;
                }
            }
        }

        private void comboBoxAC_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && m_NextControl != null)
            {
                m_NextControl.Focus();
                // Marking the key handled keeps the combo from processing Enter after focus has
                // moved.
                e.Handled = true;
            }
        }
	}    
}
