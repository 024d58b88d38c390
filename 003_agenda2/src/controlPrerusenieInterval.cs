/*
 * Builds and manages one row of interval editing controls on a frmPrerusenie form. Each control
 * copies its position, size, name and anchor from a template control on the form, and the row is
 * added to the form's group box. Which controls are created depends on the form's m_intervalTyp.
 * SetData fills the row from an AgendaInterval<T>, GetData builds one back, Validate checks the
 * row, and Dispose removes the controls and detaches the delete handler. The end date is shown as
 * the last included day but stored as the following day, so SetData subtracts one day and GetData
 * adds one back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using DevComponents.DotNetBar.Controls;
using Janus.Windows.GridEX;
using System.Drawing;
using MainTools;
using DevComponents.DotNetBar;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.CalendarCombo;

namespace agenda2
{
    public class controlPrerusenieInterval
    {
        /// <summary>
        /// Row number. It sets the vertical offset, the suffix of each control name and the block
        /// of tab indexes.
        /// </summary>
        private int poradie;
        private Janus.Windows.CalendarCombo.CalendarCombo calendarOd;
        private Janus.Windows.CalendarCombo.CalendarCombo calendarDo;
        private System.Windows.Forms.TextBox editDovod;
        private ButtonX btnDel;
        private ComboBoxEx comboTyp;
        private ComboBoxEx comboSposobDopravy;
        private MultiColumnCombo comboDovodPrerusenia;
        /// <summary>
        /// Owning form. Kept for the comboTyp handler and Validate, which have no form parameter.
        /// </summary>
        private frmPrerusenie m_vzor;
        public controlPrerusenieInterval(frmPrerusenie vzor, int poradie)
        {
            m_vzor = vzor;
            this.poradie = poradie;
            // Rows stack below the template row with 8 px between them. For example, with a
            // template Top of 20 and Height of 21, row 2 gets 20 + 21 + 16 = 57.
            int top = vzor.calendarOd.Top + (poradie - 1) * vzor.calendarOd.Height + 8 * poradie;
            calendarOd = new Janus.Windows.CalendarCombo.CalendarCombo();
            calendarOd.Nullable = true;
            calendarOd.NullButtonText = "Bez začiatku";
            calendarOd.TodayButtonText = "Dnes";
            calendarOd.ShowNullButton = true;
            calendarOd.Value = DateTime.Now.Date;
            calendarDo = new Janus.Windows.CalendarCombo.CalendarCombo();
            calendarDo.Nullable = true;
            calendarDo.NullButtonText = "Bez konca";
            calendarDo.TodayButtonText = "Dnes";
            calendarDo.Value = DateTime.Now.Date;
            calendarDo.ShowNullButton = true;
            // A new row starts with today as its start date and no end date.
            calendarDo.IsNullDate=true;
            // Career positions have no text box, so editDovod stays null. For travel tickets this
            // box holds the price: GetData parses it into Cena.
            if (vzor.m_intervalTyp != typeof(AgendaIntervalKarierovaPozicia))
            {
                editDovod = new TextBox();
                editDovod.Text = "";
                editDovod.TextAlign = vzor.editDovod.TextAlign;
                editDovod.BackColor = Color.White;
            }
            btnDel = new ButtonX();
            btnDel.Text = vzor.btnDel.Text;
            // Every row's delete button calls the form's shared handler. Dispose detaches it
            // again.
            btnDel.Click += vzor.btnDel_Click;
            if (vzor.m_intervalTyp == typeof(AgendaIntervalCestovnyListok))
            {
                comboSposobDopravy = new ComboBoxEx();
                comboSposobDopravy.DropDownStyle = ComboBoxStyle.DropDownList;
                vzor.m_Form.m_DataManag.FillComboSposobDopravy(comboSposobDopravy);
            }
            else if (vzor.m_intervalTyp == typeof(AgendaIntervalKarierovaPozicia))
            {
                // For career positions, comboSposobDopravy holds the positions and comboTyp holds
                // the position types that filter them.
                comboSposobDopravy = new ComboBoxEx();
                comboSposobDopravy.DropDownStyle = ComboBoxStyle.DropDownList;
                var items = FilterCombo.LoadDataCiselnik("karierova_pozicia");
                if (items != null)
                {
                    vzor.m_Form.m_DataManag.FillComboFCItems(comboSposobDopravy, items);
                }
                comboSposobDopravy.MaxDropDownItems = 30;
                comboSposobDopravy.DropDownWidth = 400;

                comboTyp = new ComboBoxEx();
                comboTyp.DropDownStyle = ComboBoxStyle.DropDownList;
                items = FilterCombo.LoadDataCiselnik("karierova_pozicia_typ");
                if (items != null)
                {
                    vzor.m_Form.m_DataManag.FillComboFCItems(comboTyp, items);
                }
                comboTyp.SelectedIndexChanged += comboTyp_SelectedIndexChanged;


            }
            else if (vzor.m_intervalTyp == typeof(AgendaIntervalPrerusenieStudia))
            {
                comboDovodPrerusenia = new MultiColumnCombo();
                vzor.m_Form.m_DataManag.FillCombo("", "cbDovodPrerusenia", comboDovodPrerusenia);
            }

            // src and cntrls must list controls in the same order, because index j pairs each new
            // control with its template.
            var src = new Control[] { vzor.calendarOd, vzor.calendarDo, vzor.editDovod, vzor.comboTyp, vzor.comboBoxSposobDopravy, vzor.comboDovodPrerusenia, vzor.btnDel };
            var cntrls = new Control[] { calendarOd, calendarDo, editDovod, comboTyp, comboSposobDopravy, comboDovodPrerusenia, btnDel };
            int j = 0;
            foreach (var cc in cntrls)
            {
                // Controls that were not created for this interval type are skipped. j still
                // advances so the later pairs stay aligned.
                if (cc != null)
                {
                    var ss = src[j];
                    cc.Left = ss.Left;
                    cc.Name = ss.Name + poradie.ToString();
                    // Each row gets its own block of ten tab indexes. For example, row 2 gives
                    // calendarDo (j=1) the index 2*10+1+1 = 22.
                    cc.TabIndex = poradie * 10 + j + 1;
                    cc.Size = ss.Size;
                    cc.Top = top;
                    cc.Visible = true;
                    cc.Anchor = ss.Anchor;

                    vzor.groupPrerusenia.Controls.Add(cc);
                }
                j++;
            }

        }

        /// <summary>
        /// Reloads the career positions and keeps only those whose column 3 matches the chosen
        /// type.
        /// </summary>
        private void comboTyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            string typ = DataManag.ComboGetValueString(comboTyp);
            var items = FilterCombo.LoadDataCiselnik("karierova_pozicia");
            if (items != null)
            {
                // filter na typ
                List<FCItem> items2 = new List<FCItem>();
                foreach (FCItem item in items)
                {
                    if (item.GetLineStr(3) == typ)
                    {
                        items2.Add(item);
                    }
                }
                items = items2;

                // The current position is read before the refill replaces the items, then selected
                // again if the filtered list still contains it.
                string akt=DataManag.ComboGetValueString(comboSposobDopravy);
                m_vzor.m_Form.m_DataManag.FillComboFCItems(comboSposobDopravy, items);
                if (akt!=null)
                {
                    DataManag.ComboSelectValue(comboSposobDopravy, akt);
                }
            }
        }


        /// <summary>
        /// Each control is removed from the group box only if it is still there, then disposed.
        /// btnDel is unhooked after its Dispose, using the reference that is still held.
        /// </summary>
        public void Dispose(frmPrerusenie vzor)
        {
            var cntrls = new Control[] { calendarOd, calendarDo, editDovod, comboTyp, comboSposobDopravy, comboDovodPrerusenia, btnDel };
            foreach (var cc in cntrls)
            {
                if (cc != null)
                {
                    if (vzor.groupPrerusenia.Controls.Contains(cc))
                    {
                        vzor.groupPrerusenia.Controls.Remove(cc);
                    }
                    cc.Dispose();
                }
            }
            btnDel.Click -= vzor.btnDel_Click;
        }
        /// <summary>
        /// Only the branch for T uses controls that the constructor creates for that interval type,
        /// so T is expected to match the form's m_intervalTyp.
        /// </summary>
        public void SetData<T>(AgendaInterval<T> val) where T : AgendaIntervalData,new()
        {
            if (typeof(T) == typeof(AgendaIntervalPrerusenieStudia))
            {
                var data=((AgendaIntervalPrerusenieStudia)(object)val.Data);
                editDovod.Text = data.Dovod;

                // A reason of 0 means none, and it clears the combo with DBNull.
                if (data.DovodPrerusenia != 0)
                    comboDovodPrerusenia.Value = data.DovodPrerusenia;
                else
                    comboDovodPrerusenia.Value = DBNull.Value;

            }
            else if (typeof(T) == typeof(AgendaIntervalCestovnyListok))
            {
                var data = ((AgendaIntervalCestovnyListok)(object)val.Data);
                editDovod.Text = data.Cena == 0 ? "" : MainTools.Tools.DoubleToStr(data.Cena,2);
                // SposobDopravy is stored as the combo's item index, not as a code value.
                comboSposobDopravy.SelectedIndex = data.SposobDopravy;
            }
            else if (typeof(T) == typeof(AgendaIntervalKarierovaPozicia))
            {
                var data = ((AgendaIntervalKarierovaPozicia)(object)val.Data);
                DataManag.ComboSelectValue(comboSposobDopravy, data.KarierovaPozicia);
                // When the stored position is found, its type is read from column 3 of the item
                // and selected in comboTyp.
                if (comboSposobDopravy.SelectedIndex>=0)
                {
                    FCItem x=(FCItem)comboSposobDopravy.SelectedItem;
                    string typ = x.GetLineStr(3);
                    if (!String.IsNullOrEmpty(typ))
                    {
                        DataManag.ComboSelectValue(comboTyp, typ);
                    }
                }
            }
            
            
            // DateTime.MinValue marks an open start. The calendar then shows its null state.
            if (val.Od!= DateTime.MinValue)
            {
                calendarOd.Value = val.Od;
                calendarOd.IsNullDate = false;
            }
            else
            {
                calendarOd.IsNullDate = true;
            }
            if (val.Do != DateTime.MinValue)
            {
                // The stored end is exclusive, so the day before it is shown. For example, a
                // stored end on day 11 displays as day 10.
                calendarDo.Value = val.Do.AddDays(-1);
                calendarDo.IsNullDate = false;
            }
            else
            {
                calendarDo.IsNullDate = true;
            }
        }
        /// <summary>
        /// Reads the row into a new AgendaInterval&lt;T&gt;. A date left empty in the calendar
        /// leaves the matching Od or Do unassigned.
        /// </summary>
        public AgendaInterval<T> GetData<T>() where  T : AgendaIntervalData, new()
        {
            var ret = new AgendaInterval<T>();
            if (typeof(T) == typeof(AgendaIntervalPrerusenieStudia))
            {
                var data = ((AgendaIntervalPrerusenieStudia)(object)ret.Data);
                data.Dovod = editDovod.Text;
                
                // An empty reason combo, whether null or DBNull, is stored as 0.
                if (comboDovodPrerusenia.Value == DBNull.Value || comboDovodPrerusenia.Value == null)
                    data.DovodPrerusenia = 0;
                else
                    data.DovodPrerusenia=(int)comboDovodPrerusenia.Value;
            }
            else if (typeof(T) == typeof(AgendaIntervalCestovnyListok))
            {
                var data = ((AgendaIntervalCestovnyListok)(object)ret.Data);
                data.Cena = Tools.StrToDouble(editDovod.Text, 0);
                // If nothing is selected, index 0 is stored.
                data.SposobDopravy = comboSposobDopravy.SelectedIndex>=0 ? comboSposobDopravy.SelectedIndex : 0;
            }
            else if (typeof(T) == typeof(AgendaIntervalKarierovaPozicia))
            {
                var data = ((AgendaIntervalKarierovaPozicia)(object)ret.Data);
                // The selected item's ID is parsed as an int. Having no selection, or an ID that
                // does not parse, gives 0.
                data.KarierovaPozicia = comboSposobDopravy.SelectedIndex >= 0 ? Tools.StrToInt(((FCItem)comboSposobDopravy.SelectedItem).ID, 0) : 0;
            }
            

            if (!calendarOd.IsNullDate)
            {
                ret.Od = calendarOd.Value.Date;
            }
            if (!calendarDo.IsNullDate)
            {
                // A day is added to make the end exclusive. If the end is not after the start, it
                // is forced to a one-day interval. For example, start day 10 with shown end day 8
                // gives Do day 9, which is not after day 10, so Do becomes day 11.
                ret.Do = calendarDo.Value.Date.AddDays(1);
                
                if (ret.Od != DateTime.MinValue)
                {
                    if (ret.Do.CompareTo(ret.Od) <= 0)
                        ret.Do = ret.Od.AddDays(1);
                }
            }
            return ret;
        }
        public int Bottom
        {
            get
            {
                // All controls in a row share the same Top, so the start calendar's Bottom serves
                // as the row's bottom edge.
                return calendarOd.Bottom;
            }
        }
        /// <summary>
        /// Checks run in order. The first failure shows a message, focuses the faulty control and
        /// returns false. If both dates are set, a start later than the end fails, but equal dates
        /// pass. For career positions, a position must be chosen.
        /// </summary>
        public bool Validate(frmPrerusenie vzor)
        {
            if (!calendarOd.IsNullDate && !calendarDo.IsNullDate)
            {
                if (calendarOd.Value.CompareTo(calendarDo.Value) > 0)
                {
                    evberaMessageBox.Show(vzor, "Interval nemôže byť opačný (začiatok neskôr než koniec)", "evbeRa Agenda - Oznam");
                    calendarDo.Focus();
                    return false;
                }
            }
            if (m_vzor.m_intervalTyp == typeof(AgendaIntervalKarierovaPozicia))
            {
                // This reads the selected career position's value, despite the variable name typ.
                string typ = DataManag.ComboGetValueString(comboSposobDopravy);
                if (String.IsNullOrEmpty(typ) )
                {
                    evberaMessageBox.Show(vzor, "Nezvolili ste kariérnu pozíciu.", "evbeRa Agenda - Oznam");
                    comboSposobDopravy.Focus();
                    return false;
                }
            }
            return true;
        }
    }
}
