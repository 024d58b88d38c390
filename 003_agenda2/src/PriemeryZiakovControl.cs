/*
 * Holds the filter settings for the report card grades view: which semesters, how many school
 * years back, and which subjects (all, hand-picked, or the subjects of one commission at secondary
 * schools). UpdateZoznamy must run before the subject list and commission combo contain anything.
 * Changing any filter refreshes m_Form.m_PriemeryZiakov through UpdateData, but only while
 * MainForm.m_reg2013cached is set. The public controls, GetCheckedPredmety and
 * GetCheckedPredmetyOrder expose the choices to callers. Any choice beyond the defaults first
 * needs CheckRegistration(2013) to pass, or the control reverts to the default.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace agenda2
{
    ////////////////////////////////////////////////////////////////////////
    public partial class PriemeryZiakovControl : UserControl
    {
        /// <summary>
        /// Owning form: supplies the data set, subject formatting, the registration check and the
        /// report object that is refreshed after every change.
        /// </summary>
        MainForm m_Form = null;
        /// <summary>
        /// True while UpdateKomisie rebuilds the combo, so comboKomisia_SelectedIndexChanged does
        /// not refresh the report for selection changes made in code.
        /// </summary>
        bool m_beziUpdateKomisia = false;
        /// <summary>
        /// True while UpdatePredmety rebuilds the list, so listPredmety_ItemChecked ignores the
        /// checks that restore the previous selection.
        /// </summary>
        bool m_beziUpdatePredmety = false;
        /// <summary>
        /// Commission ID mapped to its subject IDs in display order: the main subject first, then
        /// related subjects by column number. Entries are overwritten on each rebuild but never
        /// removed.
        /// </summary>
        Dictionary<int, List<int>> m_komisia2predmety = new Dictionary<int, List<int>>();

        ////////////////////////////////////////////////////////////////////////
        public PriemeryZiakovControl( MainForm aForm )
        {
            m_Form = aForm;

            InitializeComponent();
        }

        ////////////////////////////////////////////////////////////////////////
        public void UpdateZoznamy()
        {
            // The commission filter is offered only for secondary schools; for other school types
            // its radio option and combo are hidden.
            if ( m_Form.m_DataManag.SchoolTypeJeStredna() )
            {
                UpdateKomisie();
                checkPredmetyKomisia.Visible = true;
                comboKomisia.Visible = true;
            }
            else
            {
                checkPredmetyKomisia.Visible = false;
                comboKomisia.Visible = false;
            }

            UpdatePredmety();
            UpdateRokyInfo();
        }

        ////////////////////////////////////////////////////////////////////////
        private void UpdateKomisie()
        {
            // The flag is cleared again at the end, after the selection has been restored.
            m_beziUpdateKomisia = true;

            // 0 means nothing was selected before; otherwise the remembered commission ID is
            // reselected after the rebuild if it is still listed.
            int currentSelectedComboIDkomisia = 0;
            comboKomisia.BeginUpdate();

            if ( comboKomisia.Items.Count > 0 )
            {
                if ( comboKomisia.SelectedIndex >= 0 )
                {
                    currentSelectedComboIDkomisia = ( ( MainTools.ComboItem )comboKomisia.SelectedItem ).mValue;
                }

                comboKomisia.Items.Clear();
            }

            int newSelectedIndex = -1;

            // Commissions are sorted by name. Rows with no main subject, or rejected by
            // FiltrujKomisiu, get no entry.
            foreach ( DataRow baseRow in m_Form.GetDataSet().Komisia.Select( null, "Nazov asc" ) )
            {
                MainDataSet.KomisiaRow row = ( MainDataSet.KomisiaRow )baseRow;

                if ( row.IsPredmetIDNull() || m_Form.FiltrujKomisiu( row ) )
                    continue;

                List<int> newKomisiaPredmety = new List<int>();
                StringBuilder newText = new StringBuilder();

                // The main subject counts only if it has a non-empty abbreviation.
                String skratka = m_Form.m_DataFormat.GetPredmetSkratka ( row.PredmetID );
                if ( !String.IsNullOrEmpty( skratka ) )
                {
                    newKomisiaPredmety.Add ( row.PredmetID );
                    newText.Append( skratka );
                }

                // Columns p_suvisiaci_predmet1 to p_suvisiaci_predmet30 hold optional related
                // subject IDs. Main subject "MAT" plus related "FYZ" and "INF" gives the text
                // "MAT,FYZ,INF" and a list with the IDs in the same order.
                for ( int predmIndex = 1; predmIndex <= 30; predmIndex++ )
                {
                    if ( row[ "p_suvisiaci_predmet" + predmIndex ] != DBNull.Value )
                    {
                        int predmetID = ( int )row[ "p_suvisiaci_predmet" + predmIndex ];
                        skratka = m_Form.m_DataFormat.GetPredmetSkratka( predmetID );
                        if ( !String.IsNullOrEmpty( skratka ) )
                        {
                            newKomisiaPredmety.Add( predmetID );
                            if ( newText.Length > 0 )
                            {
                                newText.Append( "," );
                            }
                            newText.Append( skratka );
                        }
                    }
                }

                // A commission whose subjects all lack abbreviations is not listed.
                if ( newText.Length == 0 )
                    continue;

                String text = row[ "Nazov" ].ToString().Trim() + " (" + newText.ToString() + ")";

                if ( row.KomisiaID == currentSelectedComboIDkomisia )
                {
                    // Count is read before the Add below, so it equals the index the new item will
                    // take.
                    newSelectedIndex = comboKomisia.Items.Count;
                }

                MainTools.ComboItem item = new MainTools.ComboItem( row.KomisiaID, text );
                comboKomisia.Items.Add( item );

                m_komisia2predmety[row.KomisiaID] = newKomisiaPredmety;
            }

            DataManag.ComboFixDropDownWidth( comboKomisia );

            // If the old commission is gone, the combo stays with no selection after the Clear
            // above.
            if ( newSelectedIndex >= 0 )
            {
                comboKomisia.SelectedIndex = newSelectedIndex;
            }

            comboKomisia.EndUpdate();

            m_beziUpdateKomisia = false;
        }

        ////////////////////////////////////////////////////////////////////////
        private void checkPolrok_CheckedChanged( object sender, EventArgs e )
        {
            // Unchecking a semester needs registration, and one semester must always remain
            // checked. If the other one is already off, it is checked instead, and its own
            // CheckedChanged then does the refresh, hence the return.
            if ( sender != null && sender is CheckBoxX )
            {
                if ( !( ( CheckBoxX )sender ).Checked )
                {
                    // Rechecking the sender re-enters this handler with Checked true, and that
                    // pass runs the normal refresh path.
                    if ( !m_Form.CheckRegistration( 2013, m_Form ) )
                    {
                        ( ( CheckBoxX )sender ).Checked = true;
                        return;
                    }
                    CheckBoxX other = sender == checkPolrok1 ? checkPolrok2 : checkPolrok1;
                    if ( !other.Checked )
                    {
                        other.Checked = true;
                        return;
                    }
                }
            }

            // Combining semesters can be chosen only while both semesters are checked.
            checkZdruzenePolroky.Enabled = checkPolrok1.Checked && checkPolrok2.Checked;

            if ( MainForm.m_reg2013cached )
            {
                m_Form.m_PriemeryZiakov.UpdateData();
            }
        }

        ////////////////////////////////////////////////////////////////////////
        private void roky_ValueChanged( object sender, EventArgs e )
        {
            // Showing more than one year needs registration. Resetting to 1 raises ValueChanged
            // again, and that call takes the normal path.
            if ( roky.Value > 1 && !m_Form.CheckRegistration( 2013, m_Form ) )
            {
                roky.Value = 1;

                return;
            }

            if ( MainForm.m_reg2013cached )
            {
                m_Form.m_PriemeryZiakov.UpdateData();
                UpdateRokyInfo();
            }
        }

        ////////////////////////////////////////////////////////////////////////
        private void UpdateRokyInfo()
        {
            // The local roky shadows the field of the same name, which is why the field is read
            // through this.
            int roky = this.roky.Value;
            String text = DataManag.FormatYearText( m_Form.m_CurrentYear );

            if ( roky > 1 )
            {
                // With roky 3 the label reads from the year m_CurrentYear - 2 to m_CurrentYear,
                // which is three school years including both ends.
                text = DataManag.FormatYearText( m_Form.m_CurrentYear + 1 - roky ) + " - " + text;
            }

            labelRokyInfo.Text = text;
        }

        ////////////////////////////////////////////////////////////////////////
        public Dictionary<int, bool> GetCheckedPredmety()
        {
            // Returns null, not an empty dictionary, in "all subjects" mode, in hand-picked mode
            // with nothing checked, and when no commission is selected or mapped. Each dictionary
            // value is true.
            Dictionary<int, bool> checkedPredmety = new Dictionary<int, bool>();

            if ( checkPredmetyVybrane.Checked )
            {
                foreach ( ListViewItem item in listPredmety.Items )
                {
                    if ( item.Checked )
                    {
                        checkedPredmety[ ( int )item.Tag ] = true;
                    }
                }
            }
            else
                if ( checkPredmetyKomisia.Checked && comboKomisia.SelectedIndex >= 0 )
                {
                    int komisiaID = ( ( MainTools.ComboItem )comboKomisia.SelectedItem ).mValue;

                    if ( m_komisia2predmety.ContainsKey( komisiaID ) )
                    {
                        foreach ( int predmetID in m_komisia2predmety[ komisiaID ] )
                        {
                            checkedPredmety[ predmetID ] = true;
                        }
                    }
                }

            if ( checkedPredmety.Count == 0 )
                return null;

            return checkedPredmety;
        }

        ////////////////////////////////////////////////////////////////////////
        public List<int> GetCheckedPredmetyOrder()
        {
            // Returns an order only in commission mode. The returned list is the same object
            // stored in m_komisia2predmety, so changing it changes the mapping.
            if ( checkPredmetyKomisia.Checked && comboKomisia.SelectedIndex >= 0 )
            {
                int komisiaID = ( ( MainTools.ComboItem )comboKomisia.SelectedItem ).mValue;

                if ( m_komisia2predmety.ContainsKey( komisiaID ) )
                {
                    return m_komisia2predmety[ komisiaID ];
                }
            }

            return null;
        }

        ////////////////////////////////////////////////////////////////////////
        private void UpdatePredmety()
        {
            m_beziUpdatePredmety = true;

            // Checked subject IDs are remembered here and re-applied to the rebuilt items by ID.
            Dictionary<int, bool> currentSelectedPredmet = new Dictionary<int, bool>();
            foreach ( ListViewItem checkedItem in listPredmety.Items )
            {
                if ( checkedItem.Checked )
                {
                    currentSelectedPredmet[ ( int )checkedItem.Tag ] = true;
                }
            }

            listPredmety.BeginUpdate();
            listPredmety.Items.Clear();

            // Subjects are sorted by abbreviation, then name. The behaviour subject and subjects
            // without an abbreviation are left out.
            foreach ( DataRow baseRow in m_Form.GetDataSet().Predmet.Select( null, "p_skratka asc, p_meno asc" ) )
            {
                MainDataSet.PredmetRow row = ( MainDataSet.PredmetRow )baseRow;

                if ( row.PredmetID == Const.PREDMET_SPRAVANIE_ID )
                    continue;

                String skratka = m_Form.m_DataManag.GetPredmetSkratka( row );
                if ( skratka == null || skratka.Trim() == "" )
                    continue;

                ListViewItem item = new ListViewItem( skratka.Trim() );
                item.Tag = row.PredmetID;
                if ( currentSelectedPredmet != null &&
                     currentSelectedPredmet.ContainsKey( row.PredmetID ) &&
                     currentSelectedPredmet[ row.PredmetID ] )
                {
                    item.Checked = true;
                }

                listPredmety.Items.Add( item );
            }

            listPredmety.EndUpdate();

            // The list is editable only in hand-picked mode, even right after a rebuild.
            listPredmety.Enabled = checkPredmetyVybrane.Checked;

            m_beziUpdatePredmety = false;
        }

        ////////////////////////////////////////////////////////////////////////
        private void checkPredmety_CheckedChanged( object sender, EventArgs e )
        {
            // Switching the radio buttons raises this handler for both the button that turns off
            // and the one that turns on. Only turning on "selected" or "by commission" needs
            // registration; a failure falls back to "all subjects".
            if ( sender is CheckBoxX && ( ( CheckBoxX )sender ).Checked && sender != checkPredmetyVsetky )
            {
                if ( !m_Form.CheckRegistration( 2013, m_Form ) )
                {
                    checkPredmetyVsetky.Checked = true;

                    return;
                }
            }

            // The combo is usable only while the commission option is chosen.
            comboKomisia.Enabled = checkPredmetyKomisia.Checked;

            if ( MainForm.m_reg2013cached )
            {
                m_Form.m_PriemeryZiakov.UpdateData();
            }

            listPredmety.Enabled = checkPredmetyVybrane.Checked;
        }

        ////////////////////////////////////////////////////////////////////////
        private void listPredmety_ItemChecked( object sender, ItemCheckedEventArgs e )
        {
            // Checks restored by UpdatePredmety do not trigger a refresh.
            if ( !m_beziUpdatePredmety && MainForm.m_reg2013cached )
            {
                m_Form.m_PriemeryZiakov.UpdateData();
            }
        }

        ////////////////////////////////////////////////////////////////////////
        private void comboKomisia_SelectedIndexChanged( object sender, EventArgs e )
        {
            // Selection changes made by UpdateKomisie do not trigger a refresh.
            if ( !m_beziUpdateKomisia && MainForm.m_reg2013cached )
            {
                m_Form.m_PriemeryZiakov.UpdateData();
            }
        }

        ////////////////////////////////////////////////////////////////////////
        private void linkPomoc_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            MainTools.Tools.UkazStrankuPomocSkolyOrg( 1595 );
        }

        private void checkZdruzenePolroky_CheckedChanged( object sender, EventArgs e )
        {
            // Combining semesters needs registration. Resetting to false raises this handler
            // again, and that call takes the normal refresh path.
            if ( checkZdruzenePolroky.Checked && !m_Form.CheckRegistration( 2013, m_Form ) )
            {
                checkZdruzenePolroky.Checked = false;
                return;
            }

            if ( MainForm.m_reg2013cached )
            {
                m_Form.m_PriemeryZiakov.UpdateData();
            }
        }

    }
}
