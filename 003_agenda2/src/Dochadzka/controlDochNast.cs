/*
 * Builds the settings panel for one attendance system and keeps its values in DochManagement under
 * that system's ID. A subclass sets m_DochSystemID and adds fields in its constructor; InitControl
 * then loads each field and snapshots what it shows. IsChanged and SaveChanges compare every field
 * with that snapshot, and SaveChanges writes only the differing values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2.Dochadzka
{
	/// <summary>
	/// Nastavenia dochadzkoveho systemu v okne frmDochNastavenia. Tento zaklad patri systemu bez
	/// nastaveni; potomkovia pridaju polia, ktore sa ukladaju do DochSystemParametre pod ID systemu.
	/// </summary>
	public class controlDochNastZiadny : System.Windows.Forms.UserControl
	{
		protected DochManagement m_DochManag;
		/// <summary>
		/// -1 stays in the base class; with no fields it is never passed to LoadSetting or
		/// SaveSetting.
		/// </summary>
		protected int m_DochSystemID = -1;
		protected Label labelInfo;
		/// <summary>
		/// Nazov parametra -> policko s jeho hodnotou.
		/// </summary>
		protected Dictionary<string, Control> m_polia = new Dictionary<string, Control>();
		/// <summary>
		/// Text of each field as displayed after InitControl or after its last successful save,
		/// used for change detection.
		/// </summary>
		private Dictionary<string, string> m_ulozene = new Dictionary<string, string>();
		private int m_y = 8;

		public controlDochNastZiadny()
		{
			labelInfo = new Label();
			labelInfo.Location = new Point(8, 8);
			labelInfo.Size = new Size(360, 20);
			labelInfo.Text = "Tento systém nemá žiadne nastavenia.";
			this.Controls.Add(labelInfo);
		}

		/// <summary>
		/// Call this after all fields are added, so that loading reaches each one; it also clears
		/// the previous snapshot.
		/// </summary>
		public virtual void InitControl(DochManagement dochManag)
		{
			m_DochManag = dochManag;
			m_ulozene.Clear();
			foreach (KeyValuePair<string, Control> pole in m_polia)
			{
				// A stored date that does not parse leaves the picker at its current value, and
				// that value is what gets snapshotted.
				NastavHodnotu(pole.Value, m_DochManag.LoadSetting(m_DochSystemID, pole.Key));
				// zmena sa porovnava s tym, co sa po nacitani zobrazilo
				m_ulozene[pole.Key] = Hodnota(pole.Value);
			}
		}

		/// <summary>
		/// Prida popis a textove policko pre jeden parameter.
		/// </summary>
		protected TextBox PridajPole(string nazov, string popis, bool heslo)
		{
			labelInfo.Visible = false;
			Label l = new Label();
			l.Location = new Point(8, m_y + 3);
			l.Size = new Size(130, 18);
			l.Text = popis;
			TextBox t = new TextBox();
			t.Location = new Point(140, m_y);
			t.Size = new Size(200, 20);
			t.UseSystemPasswordChar = heslo;
			this.Controls.Add(l);
			this.Controls.Add(t);
			// A repeated name replaces the dictionary entry, but the earlier label and control
			// stay on the panel.
			m_polia[nazov] = t;
			m_y += 26;
			return t;
		}

		/// <summary>
		/// Prida popis a vyber datumu pre jeden parameter.
		/// </summary>
		protected DateTimePicker PridajDatum(string nazov, string popis)
		{
			labelInfo.Visible = false;
			Label l = new Label();
			l.Location = new Point(8, m_y + 3);
			l.Size = new Size(130, 18);
			l.Text = popis;
			DateTimePicker d = new DateTimePicker();
			d.Format = DateTimePickerFormat.Short;
			d.Location = new Point(140, m_y);
			d.Size = new Size(120, 20);
			this.Controls.Add(l);
			this.Controls.Add(d);
			m_polia[nazov] = d;
			m_y += 26;
			return d;
		}

		private static void NastavHodnotu(Control c, string hodnota)
		{
			if (c is DateTimePicker)
			{
				DateTime dt;
				if (DateTime.TryParse(hodnota, out dt))
					((DateTimePicker)c).Value = dt;
			}
			else
				c.Text = hodnota;
		}

		private static string Hodnota(Control c)
		{
			if (c is DateTimePicker)
				return ((DateTimePicker)c).Value.ToString("yyyy-MM-dd");
			return c.Text;
		}

		public virtual bool IsChanged()
		{
			foreach (KeyValuePair<string, Control> pole in m_polia)
			{
				string stara;
				m_ulozene.TryGetValue(pole.Key, out stara);
				// A missing snapshot, as before any InitControl, counts as empty text; a date
				// picker then always reads as changed.
				if ((stara == null ? "" : stara) != Hodnota(pole.Value))
					return true;
			}
			return false;
		}

		public virtual void SaveChanges()
		{
			if (m_DochManag == null)
				return;
			foreach (KeyValuePair<string, Control> pole in m_polia)
			{
				string hodnota = Hodnota(pole.Value);
				string stara;
				m_ulozene.TryGetValue(pole.Key, out stara);
				if ((stara == null ? "" : stara) == hodnota)
					continue;
				// The snapshot moves only when SaveSetting returns true, so a failed field stays
				// changed and is retried on the next save.
				if (m_DochManag.SaveSetting(m_DochSystemID, pole.Key, hodnota))
					m_ulozene[pole.Key] = hodnota;
			}
		}

		public virtual void ResizeMe()
		{
			labelInfo.Width = Math.Max(100, this.Width - 16);
		}

		public virtual void ShowControl()
		{
			this.Visible = true;
		}
	}

	/// <summary>
	/// Nastavenia systemu s databazou EM SQL (DochDataProviderEMSQL).
	/// </summary>
	public class controlDochNastEMSQL : controlDochNastZiadny
	{
		public controlDochNastEMSQL()
		{
			m_DochSystemID = 3;
			PridajPole(DochDataProviderEMSQL.PARAM_SERVER, "Server:", false);
			PridajPole(DochDataProviderEMSQL.PARAM_PORT, "Port:", false);
			PridajPole(DochDataProviderEMSQL.PARAM_DATABASE, "Databáza:", false);
			PridajPole(DochDataProviderEMSQL.PARAM_LOGIN, "Používateľ:", false);
			// The password box masks the text on screen only; SaveSetting receives it as typed.
			PridajPole(DochDataProviderEMSQL.PARAM_PASSWD, "Heslo:", true);
		}
	}

	/// <summary>
	/// Nastavenia skusobneho systemu s nahodnymi udajmi (DochDataProviderRandom): obdobie udajov.
	/// </summary>
	public class controlDochNastRandom : controlDochNastZiadny
	{
		public controlDochNastRandom()
		{
			m_DochSystemID = 1;
			PridajDatum(DochDataProviderRandom.PARAM_DATE_FROM, "Údaje od:");
			PridajDatum(DochDataProviderRandom.PARAM_DATE_TO, "Údaje do:");
		}
	}
}
