/*
 * Represents one student's entry for one subject slot and schedules it. The entry's subject ID,
 * level, class and durations are read on demand from the shared data set through the form in the
 * static m_Form, and each is cached behind a sentinel value (-2, "xxx", negative ticks). A
 * scheduler sets Start, the room and the commission, and SaveToDatabase writes them back, while
 * LoadFromDatabase restores them. TimeInterval gives begin-plus-span arithmetic with overlap and
 * union tests. The remaining classes only carry exception periods, commission conflicts, student
 * absences and run parameters.
 */
using System;

namespace agenda2
{
	public class Odpoved
	{
		/// <summary>
		/// Static, so every Odpoved shares one form, and each new instance overwrites it with its
		/// own constructor argument.
		/// </summary>
		static MainForm m_Form;

		private int studentID;
		private int predmet;
		private int opakovanie;

		/// <summary>
		/// When greater than zero, SaveToDatabase takes the correction-round path instead of
		/// writing the per-subject columns.
		/// </summary>
		int opravnaKolka;
		bool dobrovolny;

		public int predmetID;
		public bool mozeBytStvrty;
		private string uroven;
		private string urovenSimple;
		private int iUroven;
		private int triedaID;

		private DateTime start;

		public int komisiaID;
		public int komisiaCislo;
		public int KomisiaMaxZiakovZaDen;
		public int KomisiaMaxZiakovVBloku;
		public TimeSpan KomisiaVyhodnoteniePauza;
		public bool KomisiaPripravaPocasVyhodnotenia;
		public bool komisiaZvolenaTeraz;
		
		private int ucebnaCislo;
		public int ucebnaID;

		private TimeSpan dlzkaPripravy;
		private TimeSpan dlzkaOdpovede;

		/// <summary>
		/// A PredmetID of zero or below is stored as -2, which makes GetPredmetID resolve the ID
		/// from the Maturita row on first use. The other sentinels set here work the same way for
		/// the level, class and durations.
		/// </summary>
		public Odpoved(MainForm aForm, int studentID, int predmet, bool dobrovolny, int PredmetID, int opravnaKolka, int opakovanie)
		{
			m_Form = aForm;
			
			this.studentID = studentID;
			this.predmet = predmet;
			this.dobrovolny = dobrovolny;
			this.opravnaKolka = opravnaKolka;
			this.opakovanie = opakovanie;
			if (PredmetID > 0){
				predmetID = PredmetID; 
			}else{
				predmetID = -2; 
			}

			uroven = "xxx";
			urovenSimple = "xxx";
			triedaID = -2;
			start = DateTime.MinValue;

			komisiaID = -1;
			komisiaCislo = -1;
			komisiaZvolenaTeraz = false;

			dlzkaPripravy = new TimeSpan(-1);
			dlzkaOdpovede = new TimeSpan(-1);

			KomisiaMaxZiakovZaDen = 0;
			KomisiaMaxZiakovVBloku = 0;
			KomisiaVyhodnoteniePauza = new TimeSpan(0);
			KomisiaPripravaPocasVyhodnotenia = false;
		}

		/// <summary>
		/// Every instance field is a value type or a string, so the clone shares no mutable state
		/// with the source, and m_Form stays shared because it is static.
		/// </summary>
		public Odpoved DeepCopy() {
			return (Odpoved)this.MemberwiseClone();
		}

		/// <summary>
		/// Builds the column-name suffix for this slot, for example predmet 3 gives "3", or "d3"
		/// when voluntary.
		/// </summary>
		public string GetPredmet()
		{
			if (dobrovolny)
				return "d"+predmet;
			return predmet.ToString();
		}

		/// <summary>
		/// -2 means not yet looked up and -1 means looked up with no value, so a missing value is
		/// cached and not queried again.
		/// </summary>
		public int GetPredmetID(){
			if (predmetID != -2) return predmetID;

			MainDataSet.MaturitaRow mat = m_Form.GetDataSet().Maturita.FindByOpakovanieStudentID(opakovanie, studentID);

			// vytvorim z riadku datasetu vysledkovo stvornasobny riadok (zadefinovany ako trieda)
			MaturitaFullRow fullMat = new MaturitaFullRow(m_Form, mat);
			// a pytam sa, aka je prislusna hodnota
			object id_p = fullMat.GetProp("p_maturita_p" + GetPredmet());
			if (id_p == null) return predmetID = -1;
			if (id_p == DBNull.Value) return predmetID = -1;

			predmetID = (int) id_p;
			// mozeBytStvrty is set only on this lookup path, and only when the subject row's flag
			// equals 1.
			MainDataSet.PredmetRow rPred = m_Form.GetDataSet().Predmet.FindByPredmetID(predmetID);
			if ((rPred != null) && (!rPred.Isp_maturita_moze_byt_stvrtyNull()) && (rPred.p_maturita_moze_byt_stvrty == 1)) mozeBytStvrty = true;

			return predmetID;
		}

		/// <summary>
		/// Returns true when the subject is flagged in its own row, when its column for this
		/// level's suffix holds "0", or when the student-subject row has either flag above zero. It
		/// always returns false for a subject ID of zero or below.
		/// </summary>
		public bool GetNerozpisujesa(){
			int pID = GetPredmetID();
			if (pID > 0){
				MainDataSet.PredmetRow rPred = m_Form.GetDataSet().Predmet.FindByPredmetID(pID);
				if ((!rPred.Isp_maturita_nerozpisujesaNull()) && (rPred.p_maturita_nerozpisujesa == 1)) return true;

				string koncovka = DataDef.UrovenKoncovkaPredmetCas(UrovenSimple);

				// Only these four suffixes have a matching p_nasa_skola_ column, so any other
				// suffix skips this check. For example, suffix "b" reads p_nasa_skola_b.
				if ((koncovka == "") || (koncovka == "a") || (koncovka == "b") || (koncovka == "c")){
					if (rPred["p_nasa_skola_" + koncovka].ToString() == "0" ) return true;
				}

				MainDataSet.MaturitaPredmetStudentRow rPS = m_Form.GetDataSet().MaturitaPredmetStudent.FindByPredmetIDStudentIDDobrovolnyOpakovanie(pID, studentID, (dobrovolny ? 1 : 0), opakovanie);
				if (rPS != null){
					if ((!rPS.Isp_nerozpisovatNull()) && rPS.p_nerozpisovat > 0) return true;
					if ((!rPS.Isp_neucast_uficNull()) && rPS.p_neucast_ufic > 0) return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Same -2/-1 caching as GetPredmetID, resolved from the student row for the current year.
		/// </summary>
		public int GetTriedaID()
		{
			if (triedaID != -2) return triedaID;

			MainDataSet.StudentRow rStud = m_Form.m_DataManag.FindStudentFromIDs(GetStudentID(), m_Form.m_CurrentYear);
			if (rStud == null) return triedaID = -1;
			if (rStud.IsTriedaIDNull()) return triedaID = -1;
			
			return triedaID = rStud.TriedaID; 
		}

		public int GetStudentID()
		{
			return studentID; 
		}

		public MainDataSet.StudentRow GetStudentRow()
		{
			return m_Form.m_DataManag.FindStudentFromIDs(GetStudentID(), m_Form.m_CurrentYear);
		}

		public bool GetDobrovolny()
		{
			return dobrovolny;
		}

		public MainDataSet.PredmetRow GetPredmetRow()
		{
			return m_Form.GetDataSet().Predmet.FindByPredmetID(GetPredmetID());
		}

		/// <summary>
		/// The constructor sets -1 ticks, so a negative value means not computed yet. Once
		/// computed, the result stays cached even if the level data changes later.
		/// </summary>
		public TimeSpan DlzkaPripravy
		{
			get 
			{
				if (dlzkaPripravy.Ticks >= 0) return dlzkaPripravy;

				string sUroven = Uroven.ToLower();

				string uroven = DataDef.UrovenString(sUroven, 1, m_Form.m_CurrentYear);

				int minut = 0;
				string stlpec = "p_minut_priprava_" + DataDef.UrovenKoncovkaPredmetCas(uroven);
				if (!GetPredmetRow().IsNull(stlpec)) minut = (int)GetPredmetRow()[stlpec];
				
				if (minut > 0){
					// Text after '+' holds comma-separated percentages, and the first one
					// lengthens preparation. For example, 15 minutes with "+20%,10%" gives
					// (int)(15*1.2+0.5)=18, which the loop raises to 20.
					int carka = sUroven.IndexOf('+');
					if (carka >=0){
						string[] data = sUroven.Substring(carka + 1).Split(',');
						minut = (int)(minut*(1 + int.Parse(data[0].Trim(new char[]{'%'}))/100.0) + 0.5);
						while (minut % 5 != 0){
							minut += 1;
						}
					}
				}

				dlzkaPripravy = new TimeSpan(0, minut, 0);
				return dlzkaPripravy;
			}
		}
		public TimeSpan DlzkaOdpovede
		{
			get 
			{
				if (dlzkaOdpovede.Ticks >= 0) return dlzkaOdpovede;

				string sUroven = Uroven.ToLower();

				string uroven = DataDef.UrovenString(sUroven, 1, m_Form.m_CurrentYear);

				int minut = 0;
				string stlpec = "p_minut_odpoved_" + DataDef.UrovenKoncovkaPredmetCas(uroven);
				if (!GetPredmetRow().IsNull(stlpec)) minut = (int)GetPredmetRow()[stlpec];

				if (minut > 0){
					int carka = sUroven.IndexOf('+');
					if (carka >=0){
						string[] data = sUroven.Substring(carka + 1).Split(',');
						// The second percentage applies to the answer. For example, 10 minutes
						// with "+20%,10%" gives (int)(10*1.1+0.5)=11, which is raised to 15.
						minut = (int)(minut*(1 + int.Parse(data[1].Trim(new char[]{'%'}))/100.0) + 0.5);
						while (minut % 5 != 0){
							minut += 1;
						}
					}
				}

				dlzkaOdpovede = new TimeSpan(0, minut, 0);
				return dlzkaOdpovede;
			}
		}

		/// <summary>
		/// A missing or DBNull value is cached as "" rather than "xxx", so the lookup is not
		/// repeated.
		/// </summary>
		public string Uroven
		{
			get
			{

			if (uroven != "xxx") return uroven;

			MainDataSet.MaturitaRow mat = m_Form.GetDataSet().Maturita.FindByOpakovanieStudentID(opakovanie, studentID);
			
			// vytvorim z riadku datasetu vysledkovo stvornasobny riadok (zadefinovany ako trieda)
			MaturitaFullRow fullMat = new MaturitaFullRow(m_Form, mat);
			// a pytam sa, aka je prislusna hodnota
			string rozpisek = "p_uroven_" + GetPredmet();
			
			object o = fullMat.GetProp(rozpisek);
			if (o == null) return uroven = "";
			if (o == DBNull.Value) return uroven = "";
			uroven = (string)o;

			// For example, a level string whose second character is 3 sets iUroven to 3.
			if (uroven.Length >= 2 && Char.IsDigit(uroven[1])) {
				iUroven = int.Parse(uroven.Substring(1, 1));
			}

			return uroven;
			}
		}

		/// <summary>
		/// Stays 0 until Uroven has been read and found a digit in the second position, so read
		/// Uroven first.
		/// </summary>
		public int IUroven
		{
			get { return iUroven; }
		}

		public string UrovenSimple
		{
			get 
			{
				if (urovenSimple != "xxx") return urovenSimple;

				// Normalises the raw level through DataDef, lowercases it and caches the result.
				return urovenSimple = DataDef.UrovenString(Uroven, 1, m_Form.m_CurrentYear).ToLower();
			}
		}
		
		public DateTime Start
		{
			get 
			{
				return start;
			}
			set 
			{
				start = value;
			}
		}

		/// <summary>
		/// Preparation and answer follow each other directly, so the end is Start plus both
		/// durations.
		/// </summary>
		public DateTime EndOdpovede
		{
			get 
			{
				return Start + DlzkaPripravy + DlzkaOdpovede;
			}
		}

		public DateTime EndPripravy
		{
			get 
			{
				return Start + DlzkaPripravy;
			}
		}

		public int UcebnaCislo
		{
			get
			{
				return ucebnaCislo;
			}
			set
			{
				ucebnaCislo = value;
			}
		}

		/// <summary>
		/// Throws when the student has no Maturita row for this opakovanie. It writes ucebnaID, not
		/// UcebnaCislo.
		/// </summary>
		public void SaveToDatabase()
		{
			MainDataSet.MaturitaRow mat = m_Form.GetDataSet().Maturita.FindByOpakovanieStudentID(opakovanie, GetStudentID());

			if (mat == null) throw new Exception();

			MaturitaFullRow fullMat = new MaturitaFullRow(m_Form, mat);

			if (opravnaKolka > 0){
				// This path uses the predmetID field directly rather than GetPredmetID.
				MainDataSet.MaturitaOpravnaRow rOpravna = m_Form.GetDataSet().MaturitaOpravna.FindByOpakovanieporadiePredmetIDStudentID(opakovanie, opravnaKolka, predmetID, studentID);
				if (rOpravna != null){
					rOpravna.p_cas = Start;
					rOpravna.p_ucebna = ucebnaID;
				}
				string koncovka = fullMat.NajdiKoncovkuPredmetu(predmetID);
				// The commission is filled in only when the subject's column is still empty and a
				// commission (not -1) has been chosen, so an existing value is kept.
				if ((koncovka != null) && (fullMat.GetProp("p_komisia_" + koncovka) == DBNull.Value) && (komisiaID != -1))
					fullMat.SetProp("p_komisia_" + koncovka, komisiaID);
			}else{
				fullMat.SetProp("p_cas_" + GetPredmet(), Start);
				fullMat.SetProp("p_ucebna_" + GetPredmet(), ucebnaID);

				fullMat.SetProp("p_komisia_" + GetPredmet(), komisiaID);

				// && binds tighter than ||, so this reads as (regular and predmet above 5) or
				// (voluntary and predmet above 2).
				if ((!dobrovolny) && (predmet > 5) || (dobrovolny) && (predmet > 2))
					fullMat.SaveStringExtraItems();
			}
		}

		public void LoadFromDatabase()
		{
			MainDataSet.MaturitaRow mat = m_Form.GetDataSet().Maturita.FindByOpakovanieStudentID(opakovanie, GetStudentID());

			if (mat == null) throw new Exception();

			MaturitaFullRow fullMat = new MaturitaFullRow(m_Form, mat);
				
			// Defaults are set before reading, so any missing value or exception leaves them in
			// place.
			Start = DateTime.MinValue;
			ucebnaID = -1;
			komisiaID = -1;
			komisiaZvolenaTeraz = false;
			
			try 
			{
				object oo = fullMat.GetProp("p_cas_" + GetPredmet());
				if (oo != DBNull.Value) Start = (DateTime) oo;
		
				oo = fullMat.GetProp("p_ucebna_" + GetPredmet());
				if (oo != DBNull.Value) ucebnaID = (int) oo;

				oo = fullMat.GetProp("p_komisia_" + GetPredmet());
				if (oo != DBNull.Value) komisiaID = (int) oo;
			}			
			catch {}
		}

		/// <summary>
		/// The caller's defaults apply unless the assigned commission's row holds a non-null,
		/// nonzero value. The pause is stored in minutes, so 10 gives a 10-minute TimeSpan.
		/// </summary>
		public void InitMaxZiakovZaDenAVBloku(int defaultZaDen, int defaultVBloku, TimeSpan defaultVyhodnoteniePauza)
		{
			KomisiaMaxZiakovZaDen = defaultZaDen;
			KomisiaMaxZiakovVBloku = defaultVBloku;
			KomisiaVyhodnoteniePauza = defaultVyhodnoteniePauza;
			KomisiaPripravaPocasVyhodnotenia = false;
			if (komisiaID != -1){
				MainDataSet.KomisiaRow rKom = m_Form.GetDataSet().Komisia.FindByKomisiaID(komisiaID);
				if (rKom != null){
					if (!rKom.IsMaxZiakovZaDenNull() && rKom.MaxZiakovZaDen != 0) KomisiaMaxZiakovZaDen = rKom.MaxZiakovZaDen;
					if (!rKom.IsMaxZiakovVBlokuNull() && rKom.MaxZiakovVBloku != 0) KomisiaMaxZiakovVBloku = rKom.MaxZiakovVBloku;
					if (!rKom.IsVyhodnoteniePauzaNull() && rKom.VyhodnoteniePauza != 0) KomisiaVyhodnoteniePauza = new TimeSpan(0, rKom.VyhodnoteniePauza, 0);
					if (!rKom.IsPripravaPocasVyhodnoteniaNull() && rKom.PripravaPocasVyhodnotenia > 0) KomisiaPripravaPocasVyhodnotenia = true;
				}
			}
		}
		
		public TimeInterval IntervalOdpoved
		{
			get 
			{
				return new TimeInterval(Start + DlzkaPripravy, DlzkaOdpovede);
			}
		}
		public TimeInterval IntervalPriprava
		{
			get 
			{
				// Reads the start field directly, which always matches Start.
				return new TimeInterval(start, DlzkaPripravy);
			}
		}
		public TimeInterval IntervalTotal
		{
			get 
			{
				return new TimeInterval(Start, DlzkaPripravy + DlzkaOdpovede);
			}
		}
		public string StudentFullName
		{
			get 
			{
				MainDataSet.StudentRow rStud = GetStudentRow();
	
				string meno = rStud["p_meno"].ToString() + " " + rStud["p_priezvisko"].ToString();
				return meno;
			}
		}

		/// <summary>
		/// When the commission row is missing, it shows an error, asks the application to exit and
		/// returns false. Otherwise it checks that the commission's subject matches this entry's
		/// subject.
		/// </summary>
		public bool KomisiaOK(){
			MainDataSet.KomisiaRow rKom = m_Form.GetDataSet().Komisia.FindByKomisiaID(komisiaID);
			if (rKom == null){
				MainTools.evberaMessageBox.Show("Chyba v databáze. Spustite prosím funkciu Nástroje/Databáza/Skontroluj databázu.", "Contoso Agenda - Chybové hlásenie", System.Windows.Forms.MessageBoxIcon.Hand);
				System.Windows.Forms.Application.Exit();
				return false;
			}
			return (rKom.PredmetID == GetPredmetID());
		}

		public string KomisiaFullName
		{
			get 
			{
				// -1 means no commission is assigned, so placeholder text is shown instead of a
				// lookup.
				if (komisiaID == -1) return "(Nezadaná)";

				MainDataSet.KomisiaRow rKom = m_Form.GetDataSet().Komisia.FindByKomisiaID(komisiaID);
                return rKom["Popis"].ToString();
			}
		}
		public string PredmetFullName
		{
			get 
			{
				MainDataSet.PredmetRow rPred = GetPredmetRow();
				return rPred["p_meno"].ToString();
			}
		}
	}

	////////////////////////////////////////////////////////////////

	public class TimeInterval
	{
		DateTime begin;
		TimeSpan span;

		public TimeInterval(DateTime begin, TimeSpan span)
		{
			this.begin = begin;
			this.span = span;
		}
		
		public TimeInterval(DateTime begin, DateTime end)
		{
			this.begin = begin;
			this.span = end - begin;
		}

		/// <summary>
		/// Counts calendar days from day-of-month only and ignores time and month. A wrap where the
		/// end day is smaller adds 31, so days 29 to 3 give 3-29+31+1=6. Results of 7 or more lose
		/// 2, so days 1 to 7 give 5.
		/// </summary>
		public int GetRealDays(){
			int ret = 0;
			if (Begin.Day > End.Day){
				ret = End.Day - Begin.Day + 31 + 1;
			}else{
				ret = End.Day - Begin.Day + 1;
			}
			if (ret >= 7) ret -= 2;
			return ret;
		}

		public DateTime Begin
		{
			get 
			{
				return begin;
			}
			set 
			{
				begin = value;
			}
		}

		public DateTime End
		{
			get 
			{
				return begin + span;
			}
		}

		public TimeSpan Span
		{
			get 
			{
				return span;
			}
			set 
			{
				span = value;
			}
		}

		public bool Intersect(TimeInterval a)
		{
			return Intersect(a, this);
		}

		/// <summary>
		/// Returns the smallest interval covering both. The span is changed before Begin so that
		/// End stays fixed. For example, 10:00-11:00 and 9:30-10:30 give 9:30 with a 1:30 span.
		/// </summary>
		public static TimeInterval Union(TimeInterval a, TimeInterval b){
			TimeInterval ret = new TimeInterval(a.Begin, a.End);
			if (ret.Begin > b.Begin) { ret.Span = ret.End - b.Begin; ret.Begin = b.Begin; }
			if (ret.End < b.End) ret.Span = b.End - ret.Begin;
			return ret;
		}

		/// <summary>
		/// Intervals that only touch do not intersect, so 9:00-10:00 and 10:00-11:00 return false.
		/// </summary>
		public static bool Intersect(TimeInterval a, TimeInterval b){
			if (a.End <= b.Begin) return false;
			if (b.End <= a.Begin) return false;
			return true;
		}

		/// <summary>
		/// Strict on both sides, so the endpoints count as outside.
		/// </summary>
		private bool Inside(DateTime d)
		{
			return ((Begin < d) && (d < End));
		}
	}

	public class Vynimka{
		public DateTime Start;
		public DateTime End;
		public int KomisiaID;

		public Vynimka(DateTime Start, DateTime End, int KomisiaID){
			// Swaps reversed bounds so that Start is never after End.
			if (Start.CompareTo(End) > 0){
				this.Start = End; this.End = Start;
			}else{
				this.Start = Start;
				this.End = End;
			}

			this.KomisiaID = KomisiaID;
		}
	}

	public class KomisiaKonflikt{
		public int KomisiaID1;
		public int KomisiaID2;

		public KomisiaKonflikt(int komisiaID1, int komisiaID2){
			KomisiaID1 = komisiaID1;
			KomisiaID2 = komisiaID2;
		}
	}

	public class ZiakVynimka{
		public int StudentID;
		public DateTime Start;
		public DateTime End;

		public ZiakVynimka(int studentID, DateTime start, DateTime end){
			StudentID = studentID;
			Start = start;
			End = end;
		}

		/// <summary>
		/// Joins days, hours and whole minutes. For example, 2 days 3 hours 0 minutes gives "2 dni
		/// 3 hod". A zero or negative duration gives an empty string.
		/// </summary>
		public System.Windows.Forms.ListViewItem MakeListViewItem(string StudentName){
			TimeSpan trvanie = End.Subtract(Start);
			
			string trvaniestr = "";
			if (trvanie.Days > 0){
				// Slovak plural forms: 1 takes "deň", 2 to 4 take "dni", and 5 or more take "dní".
				if (trvanie.Days >= 5){
					trvaniestr += trvanie.Days + " dní";
				}else if (trvanie.Days > 1){
					trvaniestr += trvanie.Days + " dni";
				}else{
					trvaniestr += trvanie.Days + " deň";
				}
				trvanie = trvanie.Subtract(new TimeSpan(trvanie.Days,0,0,0,0));
			}
			if (trvanie.Hours > 0){
				if (trvaniestr != "") trvaniestr += " ";
				trvaniestr += trvanie.Hours + " hod";
				trvanie = trvanie.Subtract(new TimeSpan(0,trvanie.Hours,0,0,0));
			}
			if (trvanie.Minutes > 0){
				if (trvaniestr != "") trvaniestr += " ";
				trvaniestr += trvanie.Minutes + " min";
			}

			if (!MainForm.m_reg2008cached) trvaniestr = "od 2008";

			return new System.Windows.Forms.ListViewItem(
				new string[]{
					StudentName,
					Start.ToString(),
					End.ToString(),
					trvaniestr,
				}
				){
					// Tag carries this object so that a handler can recover the exception from the
					// selected item.
					Tag = this,
				};
		}
	}

	/// <summary>
	/// Holds the scheduling run's settings. The lists are stored as the caller's references, so
	/// later changes to them are visible here.
	/// </summary>
	public class MaturitaParams
	{
		public DateTime FirstDay;
		public DateTime LastDay;
		public DateTime Morning;
		public DateTime Evening;
		public System.Collections.Generic.List<Vynimka> Vynimky;
		public TimeSpan KomisiePauza;
		public TimeSpan ZiakPauza;
		public int MinZiakovVecer;
		public int VyhodnoteniePo;
		public TimeSpan VyhodnoteniePauza;
		public bool RespectKomisie;
		public System.Collections.Generic.List<KomisiaKonflikt> KonfliktKomisie;
		public System.Collections.Generic.List<ZiakVynimka> ZiakVynimky;
		public int MaxPrestavokKomisiePredObedom;
		public int MaxPrestavokKomisiePredObedomCas;
		public int MaxPrestavokKomisiePoObede;
		public int MaxPrestavokKomisiePoObedeCas;
		public int MaxHodinStudenta;
		public int MaxDniStudenta;
		public int Termin;
		public int MaxPredmetovStudentaZaDen;
		public bool UprednostniRovnakeTriedyVKomisiiZaDen;
		public bool PripravaDvajaNaraz;

		public MaturitaParams(DateTime FirstDay, DateTime LastDay, DateTime Morning, DateTime Evening, System.Collections.Generic.List<Vynimka> Vynimky,
			TimeSpan KomisiePauza, TimeSpan ZiakPauza, int MinZiakovVecer, int VyhodnoteniePo, TimeSpan VyhodnoteniePauza, bool RespectKomisie,
			System.Collections.Generic.List<KomisiaKonflikt> KonfliktKomisie, System.Collections.Generic.List<ZiakVynimka> ZiakVynimky,
			int MaxPrestavokKomisiePredObedom, int MaxPrestavokKomisiePredObedomCas, int MaxPrestavokKomisiePoObede, int MaxPrestavokKomisiePoObedeCas,
			int MaxHodinStudenta, int MaxDniStudenta, int Termin, int MaxPredmetovStudentaZaDen, bool UprednostniRovnakeTriedyVKomisiiZaDen, bool PripravaDvajaNaraz)
		{
			this.FirstDay = FirstDay;
			this.LastDay = LastDay;
			this.Morning = Morning;
			this.Evening = Evening;
			this.Vynimky = Vynimky;
			this.KomisiePauza = KomisiePauza;
			this.ZiakPauza = ZiakPauza;
			this.MinZiakovVecer = MinZiakovVecer;
			this.VyhodnoteniePo = VyhodnoteniePo;
			this.VyhodnoteniePauza = VyhodnoteniePauza;
			this.RespectKomisie = RespectKomisie;
			this.KonfliktKomisie = KonfliktKomisie;
			this.ZiakVynimky = ZiakVynimky;
			this.MaxPrestavokKomisiePredObedom = MaxPrestavokKomisiePredObedom;
			this.MaxPrestavokKomisiePredObedomCas = MaxPrestavokKomisiePredObedomCas;
			this.MaxPrestavokKomisiePoObede = MaxPrestavokKomisiePoObede;
			this.MaxPrestavokKomisiePoObedeCas = MaxPrestavokKomisiePoObedeCas;
			this.MaxHodinStudenta = MaxHodinStudenta;
			this.MaxDniStudenta = MaxDniStudenta;
			this.Termin = Termin;
			this.MaxPredmetovStudentaZaDen = MaxPredmetovStudentaZaDen;
			this.UprednostniRovnakeTriedyVKomisiiZaDen = UprednostniRovnakeTriedyVKomisiiZaDen;
			this.PripravaDvajaNaraz = PripravaDvajaNaraz;
		}
	}
}
