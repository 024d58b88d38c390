// The stand-in's small RIS employee register (registry of employees, "RegZam"): a text file, one employee
// a line, read by the list call (UC-RegZam-B2B-011) and written by the update call (UC-RegZam-B2B-004).
//   KodSaSZ;EduId;Priezvisko;Meno;PercentualnyPokles;IKTKompetencieId;ZdravotnaPoistovnaId;KarierovyStupenId
// An empty field is a value not set; lines starting with # are comments.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using ris;

namespace WebServices
{
	public class RisRegister
	{
		class Zaznam
		{
			public string KodSaSZ, EduId, Priezvisko, Meno;
			public decimal? PercentualnyPokles;
			public int? IKTKompetencieId, ZdravotnaPoistovnaId, KarierovyStupenId;
		}

		string m_subor;
		List<Zaznam> m_zaznamy = new List<Zaznam>();

		public RisRegister(string subor)
		{
			m_subor = subor;
			if (!File.Exists(subor))
				File.WriteAllText(subor, "# KodSaSZ;EduId;Priezvisko;Meno;PercentualnyPokles;IKTKompetencieId;ZdravotnaPoistovnaId;KarierovyStupenId\n", new UTF8Encoding(false));
			foreach (string riadok in File.ReadAllLines(subor, Encoding.UTF8))
			{
				if (riadok.Trim() == "" || riadok.StartsWith("#"))
					continue;
				string[] p = riadok.Split(';');
				Array.Resize(ref p, 8);
				Zaznam z = new Zaznam();
				z.KodSaSZ = (p[0] ?? "").Trim();
				z.EduId = (p[1] ?? "").Trim();
				z.Priezvisko = (p[2] ?? "").Trim();
				z.Meno = (p[3] ?? "").Trim();
				z.PercentualnyPokles = Dec(p[4]);
				z.IKTKompetencieId = Int(p[5]);
				z.ZdravotnaPoistovnaId = Int(p[6]);
				z.KarierovyStupenId = Int(p[7]);
				m_zaznamy.Add(z);
			}
		}

		/// <summary>
		/// Employees of the school (organisation code KodSaSZ) as the export answers them.
		/// </summary>
		public BusinessDataRecord_Zamestnanec_Out[] Zamestnanci(string kodSaSZ)
		{
			List<BusinessDataRecord_Zamestnanec_Out> l = new List<BusinessDataRecord_Zamestnanec_Out>();
			lock (this)
				foreach (Zaznam z in m_zaznamy)
				{
					if (z.KodSaSZ != (kodSaSZ ?? "").Trim())
						continue;
					BusinessDataRecord_Zamestnanec_Out o = new BusinessDataRecord_Zamestnanec_Out();
					o.EduId = z.EduId;
					o.Priezvisko = z.Priezvisko;
					o.Meno = z.Meno;
					o.DatumAktualizacie = DateTime.Now.ToString("yyyy-MM-dd");
					BusinessDataRecord_SpecifickeVlastnostiZamestnanca_Out s = new BusinessDataRecord_SpecifickeVlastnostiZamestnanca_Out();
					s.PercentualnyPoklesSchopnostiVykonavatZarobkovuCinnost = z.PercentualnyPokles;
					s.PercentualnyPoklesSchopnostiVykonavatZarobkovuCinnostSpecified = z.PercentualnyPokles.HasValue;
					s.IKTKompetencieZamestnancaId = z.IKTKompetencieId;
					s.IKTKompetencieZamestnancaIdSpecified = z.IKTKompetencieId.HasValue;
					s.ZdravotnaPoistovnaId = z.ZdravotnaPoistovnaId;
					s.ZdravotnaPoistovnaIdSpecified = z.ZdravotnaPoistovnaId.HasValue;
					s.KarierovyStupenId = z.KarierovyStupenId;
					s.KarierovyStupenIdSpecified = z.KarierovyStupenId.HasValue;
					o.SpecifickeVlastnostiZamestnanca = s;
					l.Add(o);
				}
			return l.ToArray();
		}

		/// <summary>
		/// Writes the specific properties of the employee with the record's EduId; null when done, else the
		/// reason it was refused.
		/// </summary>
		public string Aktualizuj(BusinessDataRecord_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_In r)
		{
			if (String.IsNullOrEmpty(r.EduId))
				return "Záznam " + r.RecordId + ": chýba EduId zamestnanca.";
			lock (this)
			{
				Zaznam z = m_zaznamy.Find(delegate(Zaznam x) { return x.EduId == r.EduId.Trim(); });
				if (z == null)
					return "Záznam " + r.RecordId + ": zamestnanec s EduId " + r.EduId + " nie je v registri zamestnancov.";
				if (r.PercentualnyPoklesSchopnostiVykonavatZarobkovuCinnostSpecified)
					z.PercentualnyPokles = r.PercentualnyPoklesSchopnostiVykonavatZarobkovuCinnost;
				if (r.IKTKompetencieZamestnancaIdSpecified)
					z.IKTKompetencieId = r.IKTKompetencieZamestnancaId;
				if (r.ZdravotnaPoistovnaIdSpecified)
					z.ZdravotnaPoistovnaId = r.ZdravotnaPoistovnaId;
				if (r.KarierovyStupenIdSpecified)
					z.KarierovyStupenId = r.KarierovyStupenId;
				Uloz();
			}
			return null;
		}

		void Uloz()
		{
			StringBuilder sb = new StringBuilder("# KodSaSZ;EduId;Priezvisko;Meno;PercentualnyPokles;IKTKompetencieId;ZdravotnaPoistovnaId;KarierovyStupenId\n");
			foreach (Zaznam z in m_zaznamy)
				sb.Append(z.KodSaSZ).Append(';').Append(z.EduId).Append(';').Append(z.Priezvisko).Append(';').Append(z.Meno).Append(';')
					.Append(z.PercentualnyPokles.HasValue ? z.PercentualnyPokles.Value.ToString(CultureInfo.InvariantCulture) : "").Append(';')
					.Append(z.IKTKompetencieId).Append(';').Append(z.ZdravotnaPoistovnaId).Append(';').Append(z.KarierovyStupenId).Append('\n');
			File.WriteAllText(m_subor, sb.ToString(), new UTF8Encoding(false));
		}

		static decimal? Dec(string s)
		{
			decimal d;
			return decimal.TryParse((s ?? "").Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? d : (decimal?)null;
		}

		static int? Int(string s)
		{
			int i;
			return int.TryParse((s ?? "").Trim(), out i) ? i : (int?)null;
		}
	}
}
