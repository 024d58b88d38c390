/*
 * Keeps a static catalogue of school subjects and answers questions about them by name or by
 * numeric maturita type. The first lookup fills the catalogue through InitPredmety. Each private
 * constructor registers its instance in m_predmety, in m_nazov2predmet by exact name and, for
 * maturita types other than 0, 10 and 11, in m_typNaPredmet. Name and type lookups, level checks,
 * name normalising and the TELVOTOR tab mapping read these shared tables. A separate table of
 * official abbreviations is loaded lazily from the predmety.txt code list; the abbreviation
 * methods use it and otherwise build a three-letter abbreviation from the name.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;

namespace agenda2
{
	/// <summary>
	/// Instances are created only by the private constructors called from InitPredmety, so every
	/// Predmet sits in the static tables below.
	/// </summary>
	public class Predmet
	{
		/// <summary>
		/// Maturitne typy predmetu (Predmet.p_maturita_typ, cisla ako Const.MATURITA_TYP_*).
		/// TSP, TVY a Nematuritny su typy bez podpory zadavania vysledkov (9, 10, 11 ako v karte
		/// maturity ziaka); SMJ je matematika, ktora v opravnej maturite nema kalkulacku.
		/// </summary>
		public enum EPredmetTyp
		{
			Ine = Const.MATURITA_TYP_INY,
			SMJ = Const.MATURITA_TYP_MATEMATIKA,
			TSP = Const.MATURITA_TYP_TCOZ,
			TVY = Const.MATURITA_TYP_PRIRODOVEDNY,
			Nematuritny = Const.MATURITA_TYP_CUDZI_JAZYK
		}

		string meno, maturita_stlpec_hodnotenie;
		string urovne;
		bool maturitny;
		int typ_predmetu;
		/// <summary>
		/// Every registered subject in registration order; a non-zero Count is what marks
		/// InitPredmety as already done.
		/// </summary>
		static ArrayList m_predmety = new ArrayList();
		/// <summary>
		/// Maturita type to subject, holding only types other than 0, 10 and 11; Hashtable.Add
		/// throws if two subjects are registered with the same indexed type.
		/// </summary>
		static Hashtable m_typNaPredmet = new Hashtable();
		/// <summary>
		/// Name to subject, keyed by the name exactly as registered (all lowercase in
		/// InitPredmety); Add throws on a duplicate name, so each name there must be unique.
		/// </summary>
		static Hashtable m_nazov2predmet = new Hashtable();
		/// <summary>
		/// Built on first use by the pre-2008 branch of MaPredmetUroven, with keys of the form
		/// "name#level".
		/// </summary>
		static Hashtable predmet2uroven = null;
		VzdelavaciaOblast m_vzdelavaciaOblast;
		/// <summary>
		/// Official code list, name to abbreviation and back below; both stay null until
		/// InitOficialnyCiselnik runs.
		/// </summary>
		private static System.Collections.Generic.Dictionary<string, string> m_oficialSkratka2Meno = null;
		private static System.Collections.Generic.Dictionary<string, string> m_oficialMeno2Skratka = null;

		/// <summary>
		/// Non-maturita subject: Urovne stays null, the type stays 0 and the subject is not indexed
		/// by type.
		/// </summary>
		private Predmet(string meno)
		{
			this.meno = meno;
			maturitny = false;

			m_predmety.Add(this);
			m_nazov2predmet.Add(meno, this);
		}

		/// <summary>
		/// Maturita subject with type 0, so NajdiPredmet(int) can never return it.
		/// </summary>
		private Predmet(string meno, string urovne)
		{
			Init(meno, urovne, 0, null);
		}

		private Predmet(string meno, string urovne, int maturita_typ_predmetu, string stlpec_hodnotenie)
		{
			Init(meno, urovne, maturita_typ_predmetu, stlpec_hodnotenie);
		}
		
		private void Init(string meno, string urovne, int maturita_typ_predmetu, string maturita_stlpec_hodnotenie)
		{
			this.meno = meno;
			this.urovne = urovne;
			typ_predmetu = maturita_typ_predmetu;
			this.maturita_stlpec_hodnotenie = maturita_stlpec_hodnotenie;
			// Both maturita constructors come through here, so any subject with levels or a
			// maturita type reports Maturitny as true.
			maturitny = true;

			m_predmety.Add(this);

			// Types 0, 10 and 11 are left out of the type index, so NajdiPredmet(int) returns null
			// for them.
			switch(maturita_typ_predmetu)
			{
				case 0:
				case 11:
				case 10:
					break;
				default:
					m_typNaPredmet.Add(maturita_typ_predmetu, this);
					break;
			}

			m_nazov2predmet.Add(meno, this);
		}

		/// <summary>
		/// Returns this so the area can be chained straight onto new in InitPredmety.
		/// </summary>
		private Predmet NastavOblast(VzdelavaciaOblast vo)
		{
			m_vzdelavaciaOblast=vo;
			return this;
		}


		// ***************************************************************
		// Inicializacia
		// ***************************************************************

		private static void InitPredmety()
		{
			// The list is only filled here, so a non-empty list means the catalogue is complete
			// and later calls return at once.
			if (m_predmety.Count>0) return;


			// Maturitne predmety 1. skupiny
			new Predmet("anglický jazyk", "A,B,C", 3, "p_ang").NastavOblast(VzdelavaciaOblast.Najdi("jk"));
			new Predmet("biológia", "A,B").NastavOblast(VzdelavaciaOblast.Najdi("cp"));
			new Predmet("dejepis", "A,B").NastavOblast(VzdelavaciaOblast.Najdi("cs"));
			new Predmet("francúzsky jazyk", "A,B,C", 6, "p_fra").NastavOblast(VzdelavaciaOblast.Najdi("jk"));
			new Predmet("francúzsky jazyk a literatúra","A,B,C").NastavOblast(VzdelavaciaOblast.Najdi("jk"));
			new Predmet("fyzika", "A,B").NastavOblast(VzdelavaciaOblast.Najdi("cp"));
			new Predmet("geografia", "A,B").NastavOblast(VzdelavaciaOblast.Najdi("cs"));
			new Predmet("chémia", "A,B").NastavOblast(VzdelavaciaOblast.Najdi("cp"));
			new Predmet("informatika", "A,B").NastavOblast(VzdelavaciaOblast.Najdi("mpi"));
			new Predmet("maďarský jazyk a literatúra", "A,B", 13, "p_mad").NastavOblast(VzdelavaciaOblast.Najdi("jk"));
			new Predmet("matematika", "A,B", 2, "p_matematika").NastavOblast(VzdelavaciaOblast.Najdi("mpi"));
			new Predmet("náuka o spoločnosti", "A,B").NastavOblast(VzdelavaciaOblast.Najdi("cs"));
			new Predmet("nemecký jazyk", "A,B,C", 4, "p_nem").NastavOblast(VzdelavaciaOblast.Najdi("jk"));
			new Predmet("občianska náuka", "A,B").NastavOblast(VzdelavaciaOblast.Najdi("cs"));
			new Predmet("ruský jazyk", "A,B,C", 5, "p_rus").NastavOblast(VzdelavaciaOblast.Najdi("jk"));
			new Predmet("slovenský jazyk a literatúra", "A,B", 1, "p_slovensky_jazyk").NastavOblast(VzdelavaciaOblast.Najdi("jk"));
			new Predmet("slovenský jazyk a slovenská literatúra", "A,B", 15, "p_sjsl").NastavOblast(VzdelavaciaOblast.Najdi("jk"));
			new Predmet("španielsky jazyk", "A,B,C", 7, "p_spa").NastavOblast(VzdelavaciaOblast.Najdi("jk"));
			new Predmet("španielsky jazyk a literatúra", "A,B,C").NastavOblast(VzdelavaciaOblast.Najdi("jk"));
			new Predmet("španielsky jazyk, literatúra a kultúra", "").NastavOblast(VzdelavaciaOblast.Najdi("jk"));
			new Predmet("taliansky jazyk", "A,B,C", 12, "p_tal").NastavOblast(VzdelavaciaOblast.Najdi("jk"));
			new Predmet("ukrajinský jazyk a literatúra", "A,B", 14, "p_ukr").NastavOblast(VzdelavaciaOblast.Najdi("jk"));

			// Maturitne predmety 2 skupiny
			new Predmet("teoretická časť odbornej zložky", "", 9, null);
			new Predmet("praktická časť odbornej zložky", "", 8, null);

			// Nektore dalsie maturitne predmety
			new Predmet("dejiny umenia", "").NastavOblast(VzdelavaciaOblast.Najdi("uk"));
			new Predmet("deskriptívna geometria", "").NastavOblast(VzdelavaciaOblast.Najdi("mpi"));
			new Predmet("ekológia", "").NastavOblast(VzdelavaciaOblast.Najdi("cp"));
			new Predmet("ekonomika", "");
			new Predmet("estetika", "");
			new Predmet("evanjelické a. v. náboženstvo", "").NastavOblast(VzdelavaciaOblast.Najdi("ch"));
			new Predmet("kresťanská etika", "");
			new Predmet("latinčina", "").NastavOblast(VzdelavaciaOblast.Najdi("jk"));
			new Predmet("právo", "");
			new Predmet("psychológia", "").NastavOblast(VzdelavaciaOblast.Najdi("cs"));
			new Predmet("reformované náboženstvo", "").NastavOblast(VzdelavaciaOblast.Najdi("ch"));
			new Predmet("rímsko a gréckokatolícke náboženstvo", "").NastavOblast(VzdelavaciaOblast.Najdi("ch"));
			new Predmet("katolícke náboženstvo", "").NastavOblast(VzdelavaciaOblast.Najdi("ch"));
			new Predmet("stretnutia s ľudovou kultúrou", "").NastavOblast(VzdelavaciaOblast.Najdi("uk"));
			new Predmet("športový manažment", "");
			new Predmet("základy športovej prípravy", "").NastavOblast(VzdelavaciaOblast.Najdi("zp"));
			new Predmet("muzikál", "").NastavOblast(VzdelavaciaOblast.Najdi("uk"));
			new Predmet("literárna tvorba", "").NastavOblast(VzdelavaciaOblast.Najdi("jk"));
			new Predmet("poľský jazyk", "").NastavOblast(VzdelavaciaOblast.Najdi("jk"));
			new Predmet("chorvátsky jazyk", "").NastavOblast(VzdelavaciaOblast.Najdi("jk"));
			new Predmet("estetická výchova", "").NastavOblast(VzdelavaciaOblast.Najdi("uk"));
			new Predmet("umenie a kultúra", "").NastavOblast(VzdelavaciaOblast.Najdi("uk"));
			new Predmet("rómsky jazyk a literatúra", "").NastavOblast(VzdelavaciaOblast.Najdi("jk"));
			new Predmet("európske štúdiá", "");

			// Predmety z povinneho vzdelavania (widely used)
			new Predmet("informatická výchova").NastavOblast(VzdelavaciaOblast.Najdi("mpi"));
			new Predmet("prírodoveda").NastavOblast(VzdelavaciaOblast.Najdi("ps"));
			new Predmet("vlastiveda").NastavOblast(VzdelavaciaOblast.Najdi("ps"));
			new Predmet("etická výchova").NastavOblast(VzdelavaciaOblast.Najdi("ch"));
			new Predmet("náboženská výchova").NastavOblast(VzdelavaciaOblast.Najdi("ch"));
			new Predmet("pracovné vyučovanie").NastavOblast(VzdelavaciaOblast.Najdi("csp"));
			new Predmet("svet práce").NastavOblast(VzdelavaciaOblast.Najdi("csp"));
			new Predmet("technika").NastavOblast(VzdelavaciaOblast.Najdi("csp"));
			new Predmet("hudobná výchova").NastavOblast(VzdelavaciaOblast.Najdi("uk"));
			new Predmet("výtvarná výchova").NastavOblast(VzdelavaciaOblast.Najdi("uk"));
			new Predmet("telesná výchova").NastavOblast(VzdelavaciaOblast.Najdi("zp"));
			new Predmet("výchova umením").NastavOblast(VzdelavaciaOblast.Najdi("uk"));
			new Predmet("telesná a športová výchova").NastavOblast(VzdelavaciaOblast.Najdi("zp"));
			new Predmet("psychosociálny tréning").NastavOblast(VzdelavaciaOblast.Najdi("ch"));
			new Predmet("moderný tanec").NastavOblast(VzdelavaciaOblast.Najdi("uk"));
			new Predmet("klasický tanec").NastavOblast(VzdelavaciaOblast.Najdi("uk"));
			new Predmet("ľudový tanec").NastavOblast(VzdelavaciaOblast.Najdi("uk"));
			new Predmet("charakterový tanec").NastavOblast(VzdelavaciaOblast.Najdi("uk"));
			new Predmet("šerm").NastavOblast(VzdelavaciaOblast.Najdi("uk"));
			new Predmet("maskovanie").NastavOblast(VzdelavaciaOblast.Najdi("uk"));
			new Predmet("herecká výchova").NastavOblast(VzdelavaciaOblast.Najdi("uk"));
			new Predmet("tanec s partnerom").NastavOblast(VzdelavaciaOblast.Najdi("uk"));
			new Predmet("hra na klavíri").NastavOblast(VzdelavaciaOblast.Najdi("uk"));
			new Predmet("anatómia a fyziológia").NastavOblast(VzdelavaciaOblast.Najdi("cp"));
			new Predmet("dejiny tanca a baletu").NastavOblast(VzdelavaciaOblast.Najdi("cs"));
			new Predmet("dejiny hudby").NastavOblast(VzdelavaciaOblast.Najdi("cs"));
			new Predmet("dejiny divadla").NastavOblast(VzdelavaciaOblast.Najdi("cs"));
			new Predmet("teória a metodika tanca").NastavOblast(VzdelavaciaOblast.Najdi("cs"));
			new Predmet("pedagogika").NastavOblast(VzdelavaciaOblast.Najdi("cs"));
			new Predmet("koncertná a scénická prax").NastavOblast(VzdelavaciaOblast.Najdi("csp"));
			new Predmet("pedagogicko-umelecká prax").NastavOblast(VzdelavaciaOblast.Najdi("csp"));
			new Predmet("vyučovacia prax").NastavOblast(VzdelavaciaOblast.Najdi("csp"));
			new Predmet("pedagogický seminár").NastavOblast(VzdelavaciaOblast.Najdi("pt"));
			new Predmet("psychológia v tanečnej praxi").NastavOblast(VzdelavaciaOblast.Najdi("pt"));
			new Predmet("tanečná gymnastika").NastavOblast(VzdelavaciaOblast.Najdi("zp"));
			new Predmet("rodinná výchova").NastavOblast(VzdelavaciaOblast.Najdi("opp"));
			new Predmet("zdravotná výchova").NastavOblast(VzdelavaciaOblast.Najdi("opp"));
			new Predmet("ručné práce a šitie").NastavOblast(VzdelavaciaOblast.Najdi("opp"));
			new Predmet("príprava jedál a výživa").NastavOblast(VzdelavaciaOblast.Najdi("opp"));
			new Predmet("domáce práce a údržba domácnosti").NastavOblast(VzdelavaciaOblast.Najdi("opp"));
			new Predmet("výchova k mravnosti a občianstvu").NastavOblast(VzdelavaciaOblast.Najdi("cs"));
		}

		// ***************************************************************
		// Public :-)
		// ***************************************************************

		public string Meno
		{
			get { return meno; }
		}

		public string Urovne
		{
			get { return urovne; }
		}

		public bool Maturitny
		{
			get { return maturitny; }
		}

		public string MaturitaStlpecHodnotenie
		{
			get { return maturita_stlpec_hodnotenie; }
		}

		public int TypPredmetu
		{
			get { return typ_predmetu; }
		}

		// ***************************************************************
		// Internals
		// ***************************************************************

		public static Predmet NajdiPredmet(string meno)
		{
			// meno must not be null. After trimming and lowercasing it tries the name, then the
			// name plus " jazyk", then plus " výchova". For example "Anglický " becomes
			// "anglický", which misses, and then "anglický jazyk" is found.
			InitPredmety();

			string clean_name = meno.Trim().ToLower();
			Predmet p = (Predmet)m_nazov2predmet[clean_name];
			if ((p == null) && (!clean_name.EndsWith(" jazyk")))
				p = (Predmet)m_nazov2predmet[clean_name + " jazyk"];
			if ((p == null) && (!clean_name.EndsWith(" výchova")))
				p = (Predmet)m_nazov2predmet[clean_name + " výchova"];

			return p;
		}

		public static Predmet NajdiPredmet(int typ_predmetu)
		{
			InitPredmety();

			// Returns null for any type that is not indexed, including 0, 10 and 11.
			return (Predmet)m_typNaPredmet[typ_predmetu];
		}

		public static bool MaPredmetUroven(string meno, string uroven, int YearID)
		{
			// From 2008 on, levels come from rules, not from the Urovne lists. A C1 level is first
			// checked with DataManag.MaMaturitaUrovenC1. Foreign languages accept B1 and B2, and
			// C1 from 2011. Any other known subject accepts only the empty level. For example
			// ("anglický jazyk", "b2", 2010) gives true, and ("matematika", "", 2010) gives true.
			if (YearID >= 2008)
			{
				Predmet p = NajdiPredmet(meno);
				// An unknown subject has no levels in any year.
				if (p == null)
					return false;

				if (uroven == "c1" || uroven == "C1")
				{
					if (DataManag.MaMaturitaUrovenC1(meno, YearID))
						return true;
				}

				if (JeTypPredmetuCudziJazyk(p.TypPredmetu))
				{
					if (uroven == "b1" || uroven == "b2" || uroven == "B1" || uroven == "B2")
						return true;
					if (YearID >= 2011 && (uroven == "c1" || uroven == "C1"))
						return true;
				}
				else
				{
					// Vernacular and other non-foreign subjects are examined without a level, so
					// only "" passes here.
					if (uroven == "")
						return true;
				}

				return false;
			}

			// stary viackomponentny kluc
			if (predmet2uroven==null)
			{
				// The old rules take levels from each maturita subject's comma list. For example
				// "anglický jazyk" with "A,B,C" adds the keys "anglický jazyk#A", "anglický
				// jazyk#B" and "anglický jazyk#C".
				InitPredmety();
				predmet2uroven = new Hashtable();

				foreach (Predmet p in m_predmety)
				{
					if (!p.Maturitny) continue;
					string _meno = p.Meno;
					if (p.Urovne==null || p.Urovne=="") continue;

					string[] urovneArr = p.Urovne.Split(',');
					foreach (string u in urovneArr)
						predmet2uroven.Add(_meno+"#"+u, 1);
				}
			}
				
			// This key uses meno and uroven as given, without trimming or case folding, so they
			// must match the registered name and the level letter exactly.
			string key = meno+"#"+uroven;
			return predmet2uroven.ContainsKey(key);
		}

		public static bool JePredmetMaturitny(string meno)
		{
			Predmet p = NajdiPredmet(meno);
			if (p == null)
				return false;

			return p.Maturitny;
		}

		/// <summary>
		/// Vrati index spravneho tabu na okne prihlasenia zaka do TELVOTOR.
		/// Vrati 0 ak predmet nema byt prihlasovany do TELVOTOR.
		/// </summary>
		public static int PrihlasenieSVSBBindex(string meno)
		{
			// Going through NajdiPredmet lets short forms such as "anglický" resolve to the
			// canonical name that the switch expects.
			Predmet p = NajdiPredmet(meno);

			if (p == null)
				return 0;	// nepoznam predmet

			switch (p.Meno)
			{
				case "slovenský jazyk a literatúra":
					return 1;
				case "slovenský jazyk a slovenská literatúra":
					return 2;
				case "maďarský jazyk a literatúra":
					return 3;
				case "ukrajinský jazyk a literatúra":
					return 4;
				case "matematika":
					return 5;

				case "anglický jazyk":
					return 6;
				case "nemecký jazyk":
					return 7;
				case "ruský jazyk":
					return 8;
				case "francúzsky jazyk":
					return 9;
				case "taliansky jazyk":
					return 10;
				case "španielsky jazyk":
					return 11;

				default:
					return 0;	// predmet nema byt prihlasovany
			}
		}

		public static bool PrihlasujeSaDoTELVOTOR(string meno)
		{
			// A subject takes part in TELVOTOR exactly when it has a tab index from 1 to 11.
			return PrihlasenieSVSBBindex(meno) > 0;
		}

		public static bool MaPredmetPFIC(string meno)
		{
			// Gives the same answer as PrihlasujeSaDoTELVOTOR.
			return PrihlasujeSaDoTELVOTOR(meno);
		}

		public static ArrayList MaturitnePredmety()
		{
			InitPredmety();

			// A new list on each call, in registration order, so callers may change it without
			// touching the catalogue.
			ArrayList al = new ArrayList();

			foreach (Predmet p in m_predmety)
			{
				if (p.Maturitny)
					al.Add(p);
			}

			return al;
		}

		public static string PredmetTransform(string meno, object typ)
		{
			// ak mam unikatny typ, mozem pouzit tabulku predmetov
			InitPredmety();

			if (typ!=DBNull.Value)
			{
				// typ must be DBNull.Value or a boxed int, because unboxing to int fails for any
				// other boxed type.
				int typ_Cj = (int)typ;

				// A foreign-language type paired with a "... a literatúra" name skips the type
				// lookup. Without it, type 6 with "francúzsky jazyk a literatúra" would turn into
				// "francúzsky jazyk". The suffix test runs on the untrimmed name.
				if (!(JeTypPredmetuCudziJazyk(typ_Cj) && meno.EndsWith("a literatúra")))
				{
					Predmet p = NajdiPredmet(typ_Cj);
					if (p!=null) return p.Meno;
				}
			}

			// The fuzzy pass works on the trimmed, lowercased name and keeps the registered name
			// with the smallest MainTools.Tools.StringDistance; the first one wins on a tie.
			meno = meno.Trim().ToLower();
			int min_dist = 10000;
			string min_name = "";

			foreach (Predmet p in m_predmety)
			{
				int dist = MainTools.Tools.StringDistance(p.Meno, meno);
				if (dist < min_dist)
				{
					min_name = p.Meno;
					min_dist = dist;
				}
			}

			// An exact match returns the normalised input; a distance of 1 or 2 returns the
			// registered spelling; anything further returns the normalised input unchanged.
			if (min_dist == 0)
				return meno;
			if (min_dist <= 2)
				return min_name;

			return meno;
		}

		public static bool JeTypPredmetuVyucovaciJazyk(int typ)
		{
			// These are the types of the Slovak, Hungarian and Ukrainian language-and-literature
			// subjects registered in InitPredmety.
			switch(typ)
			{
				case 1:
				case 15:
				case 13:
				case 14:
					// 13 - mad.  14 - ukr.
					return true;
			}

			return false;
		}

		public static bool JeTypPredmetuCudziJazyk(int typ)
		{
			// These are the six foreign-language types registered in InitPredmety: English,
			// German, Italian, Spanish, French and Russian.
			if (typ==3 || typ==4 || typ==12 || typ==7 || typ==6 || typ==5)
				return true;

			return false;
		}

		public string GetGenitivCudziJazykKratky()
		{
			switch(TypPredmetu)
			{
				case 3:
					return "anglického";
				case 4:
					return "nemeckého";
				case 12:
					return "talianskeho";
				case 7:
					return "španielskeho";
				case 6:
					return "francúzskeho";
				case 5:
					return "ruského";
			}

			// Any other type falls back to the full subject name, not a genitive form.
			return Meno;
		}

		public string GetCudziJazykTrojpismenko()
		{
			switch(TypPredmetu)
			{
				case 3:
					return "ANG";
				case 4:
					return "NEM";
				case 12:
					return "TAL";
				case 7:
					return "SPA";
				case 6:
					return "FRA";
				case 5:
					return "RUS";
			}

			// Other types take the first three letters of the name; every registered name has at
			// least four characters, so Substring(0,3) has room.
			return Meno.Substring(0,3).ToUpper();
		}

		public VzdelavaciaOblast VzdelavaciaOblast
		{
			get { return m_vzdelavaciaOblast; }
		}

		public static bool JeEtikaCiNabozenstvo(string name)
		{
			name=name.ToLower().Trim();
			// && binds tighter than ||. So any name starting "etická" matches, but a name starting
			// "etika" matches only without " a ". For example "etická výchova" is true and "etika
			// a estetika" is false.
			if (name.StartsWith("etická") || name.StartsWith("etika") && name.IndexOf(" a " ) < 0 )
				return true;
			if (name.StartsWith("náboženská"))
				return true;

			return false;
		}

		public static bool JeNabozenstvo(string name)
		{
			name=name.ToLower().Trim();
			// For example "katolícke náboženstvo" is true, while "náboženská výchova" is false
			// here and is caught by JeEtikaCiNabozenstvo instead.
			if (name.EndsWith("náboženstvo"))
				return true;

			return false;
		}

		public static bool JeTelocvik(string name)
		{
			name=name.ToLower().Trim();
			if (name.StartsWith("telesná"))
				return true;

			return false;
		}

		public static bool JeCudziJazyk(string meno)
		{
			meno = meno.ToLower().Trim();

			// The exclusions run first, so "francúzsky jazyk a literatúra" and any "slovenský ..."
			// name are false before the language prefixes are checked.
			if (meno.StartsWith("slovenský") || meno.IndexOf("literatúra")>=0)
				return false;

			if (meno.StartsWith("francúzsky") && meno.IndexOf(" - ")>=0)
				return false;	// napr. FRANCÚZSKY1 - ja som Francuz !

			// The suffix test also covers languages without their own prefix, for example "poľský
			// jazyk", while "latinčina" stays false.
			if (meno.StartsWith("anglický") || meno.StartsWith("nemecký") || meno.StartsWith("ruský") || meno.StartsWith("španielsky") || meno.StartsWith("francúzsky") || meno.EndsWith("jazyk") || meno.StartsWith("prvý cudzí") || meno.StartsWith("druhý cudzí"))
				return true;

			return false;
		}


		// ***************************************************************
		// Oficialny ciselnik predmetov v slovencine
		// ***************************************************************

		static void InitOficialnyCiselnik()
		{		
			// Both dictionaries are created before the file is read. After a missing file or a
			// caught exception they stay non-null but empty, the load is not retried, and the
			// getters return null.
			if (m_oficialMeno2Skratka!=null)
				return;

			try
			{
				m_oficialSkratka2Meno = new System.Collections.Generic.Dictionary<string, string>();
				m_oficialMeno2Skratka = new System.Collections.Generic.Dictionary<string, string>();

				string FileName = MainTools.Tools.GetCiselnikyFile("predmety.txt");
				// ReadPFile may return null, which leaves both tables empty.
				byte[] data = MainTools.Tools.ReadPFile(FileName, 166);
				if (data != null)
				{
					// Decoded with the Windows 1250 code page; lines split on '\n' may keep a
					// trailing '\r', which the Trim calls on the fields remove.
					string str = System.Text.Encoding.GetEncoding(1250).GetString(data);

					string[] lines = str.Split('\n');
					int cnt = 0;
					foreach (string line in lines)
					{
						cnt++;
						// Lines with fewer than two fields, including blank lines, are skipped.
						string[] lineArr = MainTools.Tools.SplitCSVLine(line, ';', true);
						if (lineArr.Length >= 2)
						{
							string skratka = lineArr[0].Trim().ToUpper();
							string nazov = lineArr[1].Trim();
							string nazovLo = nazov.ToLower();
							// Names are keyed lowercase and abbreviations uppercase; the first
							// line wins for a duplicate key in either direction.
							if (!m_oficialMeno2Skratka.ContainsKey(nazovLo))
								m_oficialMeno2Skratka.Add(nazovLo, skratka);
							if (!m_oficialSkratka2Meno.ContainsKey(skratka))
								m_oficialSkratka2Meno.Add(skratka, nazov);
						}
					}
				}
			}
			catch (Exception ex)
			{
				MainTools.Tools.EvidujCrash(ex);
			}
		}

		public static string GetOficialnaSkratka(string predmet)
		{
			if (predmet == null)
				return null;
			// The name lookup ignores case and surrounding spaces; null or a blank name returns
			// null without loading the code list.
			string predmetLo = predmet.Trim().ToLower();
			if (predmetLo == "")
				return null;

			InitOficialnyCiselnik();
			if (m_oficialMeno2Skratka.ContainsKey(predmetLo))
				return m_oficialMeno2Skratka[predmetLo];

			return null;
		}

		public static string GetOficialnyNazov(string skratka)
		{
			if (skratka == null)
				return null;
			// The abbreviation lookup ignores case but does not trim, and it returns the official
			// name in its original case.
			string skratkaUp = skratka.ToUpper();

			InitOficialnyCiselnik();
			if (m_oficialSkratka2Meno.ContainsKey(skratkaUp))
				return m_oficialSkratka2Meno[skratkaUp];

			return null;
		}

		public static string GetSkratkaAleboVygeneruj(MainDataSet.PredmetRow pr)
		{
			if (pr == null)
				return null;

			// A stored non-blank abbreviation is returned trimmed but otherwise as is, of any
			// length. Otherwise the generator gets p_skratka via the row indexer, where
			// DBNull.ToString() yields "".
			if (pr.Isp_skratkaNull() || pr.p_skratka.Trim() == "")
				return Predmet.GetOficialnaAleboVygenerovanaSkratka(pr["p_meno"].ToString().Trim(), pr["p_skratka"].ToString().Trim());

			return pr.p_skratka.Trim();
		}

		public static string GetOficialnaAleboVygenerovanaSkratka(string predmet, string skratkaZdatabazy)
		{
			if (predmet == null)
				return null;
			predmet = predmet.Trim();
			if (predmet.Length == 0)
				return null;

			// The official abbreviation takes priority, even over a stored database abbreviation,
			// and it can be of any length.
			string skratka = Predmet.GetOficialnaSkratka(predmet);
			if (skratka != null && skratka != "")
				return skratka;

			if (skratkaZdatabazy != null)
			{
				skratkaZdatabazy = skratkaZdatabazy.Trim().ToUpper();
				// A database abbreviation is used only if it is exactly three characters after
				// trimming and uppercasing.
				if (skratkaZdatabazy != "" && skratkaZdatabazy.Length == 3)
					return skratkaZdatabazy;
			}

			// Vytvor skratku z nazvu predmetu
			while (true)
			{
				// Collapsing repeated spaces keeps Split(' ') from producing empty words, which
				// the initials branch below could not take Substring(0, 1) of.
				predmet = predmet.Replace("  ", " ");
				if (!predmet.Contains("  "))
					break;
			}

			skratka = "";
			string[] arr = MainTools.Tools.Oddiakritizuj(predmet.ToUpper()).Split(' ');
			// One word gives its first three letters, for example "ekonomika" becomes "EKO". Two
			// words give two letters plus one, for example "svet práce" becomes "SVP". Three or
			// more give the initials of the first three words, for example "teória a metodika
			// tanca" becomes "TAM".
			if (arr.Length == 1)
				skratka += arr[0].Substring(0, Math.Min(arr[0].Length, 3));
			else if (arr.Length == 2)
			{
				skratka += arr[0].Substring(0, Math.Min(arr[0].Length, 2));
				skratka += arr[1].Substring(0, Math.Min(arr[1].Length, 3 - skratka.Length));
			}
			else if (arr.Length >= 3)
			{
				skratka += arr[0].Substring(0, 1);
				skratka += arr[1].Substring(0, 1);
				skratka += arr[2].Substring(0, 1);
			}

			// Short results are padded with "A". For example "a b" first gives "AB" and ends as
			// "ABA".
			while (skratka.Length < 3)
				skratka += "A";

			return skratka;
		}
	}
}
