/*
 * Builds flat lists of property entries for report fields, each written as a user caption, a "|",
 * an internal property path and a trailing comma. Related records are nested by extending both the
 * path prefix and the caption prefix with "->", so one field list can reach into schools,
 * teachers, dates and codebooks. The Add* methods append to a caller's StringBuilder, while the
 * Get*PropertyNames methods build and return their own string. Several builders first call
 * IsPrefixDouble with their table name and add nothing when it matches. The private
 * Get*PropertyValue methods go the other way: they take a property path and return the matching
 * value from a row.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace agenda2
{
	public partial class DataProp
	{
		/// <summary>
		/// Reached for column captions (m_DataDef) and record lookups (m_DataManag), so it must be
		/// set before AddKvalifBPropertyNames or GetPlanPredmetLinkPropertyValue runs.
		/// </summary>
		private MainForm m_Form;

		public void AddMaturitnaSkupinaPropertyNames(StringBuilder sb,string prefix,string prefixUser, bool required)
		{
			if(IsPrefixDouble("MaturitnaSkupina",prefix)) return;

			AddStandardPropertyNames(sb,prefix,prefixUser,"MaturitnaSkupina",null);
			AddPredmetPropertyNames(sb,prefix+"Predmet->",prefixUser+"Predmet->",required);
			AddUcebnaPropertyNames(sb,prefix+"Ucebna->",prefixUser+"Učebňa->",required);
			AddDatumPropertyNames(sb,prefix+"Termin->",prefixUser+"Termín->",required);

			// The seven evaluator blocks are added only at top level, so a group nested under
			// another prefix does not repeat them.
			if(prefix=="")
			{
				// For i=3 this adds entries under the path "p_hodnotitel3->" with the caption
				// "Hodnotiteľ č.3->".
				for(int i=1;i<=7;i++)
					AddUcitelPropertyNames(sb,prefix+"p_hodnotitel"+i+"->",prefixUser+"Hodnotiteľ č."+i+"->",required);
			}

			// These two entries are appended directly in caption|path, form and never go through
			// AddPropertyNames, so the required flag has no effect on them.
			sb.Append(prefixUser+"Hodnotitelia|"+prefix+"hodnotitelia,");
			sb.Append(prefixUser+"Úroveň podľa členov|"+prefix+"p_uroven_rovnaka,");
			AddPropertyNames(sb,prefixUser,"Väčšinový kód školy",prefix,"kod_skoly_vacsina",required);
			AddPropertyNames(sb,prefixUser,"Počet žiakov EČ",prefix,"pocet_pfec",required);
			AddPropertyNames(sb,prefixUser,"Počet žiakov IČ",prefix,"pocet_pfic",required);
			// Adds six full school blocks, skola_1-> through skola_6->, each with the whole Skoly
			// field set.
			for(int i=1;i<=6;i++)
				AddSkolyPropertyNames(sb,prefix+"skola_"+i+"->",prefixUser+"Škola "+i+"->",required);
		}

		public string GetLoginLogPropertyNames(string prefix, string prefixUser, bool required)
		{
			if(IsPrefixDouble("LoginLog",prefix)) return "";

			StringBuilder sb=new StringBuilder();
			// These are the key and timestamp columns. The timestamps also get full date
			// breakdowns just below.
			string subset = "LoginLogID,UcitelID,p_login,p_logout,";
			AddUcitelPropertyNames(sb,prefix+"Ucitel->",prefixUser+"Učiteľ->", required);
			AddDatumPropertyNames(sb,prefix+"p_login->",prefixUser+"Prihlásenie->", required);
			AddDatumPropertyNames(sb,prefix+"p_logout->",prefixUser+"Odhlásenie alebo posledná aktivita->", required);
			AddStandardPropertyNames(sb,prefix,prefixUser,"LoginLog",subset);

			// Adds a derived "Stav" field for each counter column whose name starts with "n_" and
			// whose caption starts with "Počet ".
			TableColumnDef table=DataDef.GetTableColumnDef("LoginLog");
			for(int i=0;i<table.Count;i++)
			{
				ColumnDef def=table.Get(i);
				if(def.Stlpec.StartsWith("n_") && def.Caption.StartsWith("Počet "))
				{
					// "Počet" has five characters, so Substring(5) keeps the leading space: the
					// caption "Počet abc" becomes "Stav abc". Likewise the column "n_abc" becomes
					// the path "s_abc", because Substring(1) drops only the "n".
					sb.Append(prefixUser+"Stav"+def.Caption.Substring(5)+"|");
					sb.Append(prefix+"s"+def.Stlpec.Substring(1)+",");
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// A codebook reference is shown as two fields, its code (KodID) and its text (Value).
		/// </summary>
		public void AddCiselnikPropertyNames(StringBuilder sb,string prefix,string prefixUser, bool required)
		{
			AddPropertyNames(sb,prefixUser,"Kód",prefix,"KodID",required);
			AddPropertyNames(sb,prefixUser,"Hodnota",prefix,"Value",required);
		}

		public void AddKvalifBPropertyNames(StringBuilder sb,string prefix,string prefixUser, bool required)
		{
			// The subset starts with the key columns and gains every KvalifB column that either
			// Kvalif2005 field table marks with a non-empty m_Ciselnik.
			string subset="UcitelID,YearID,SkolaID,";
			for(int i=0;i<Statistiky.Kvalif2005.Kvalif2005.m_Fields.Length;i++)
				if(Statistiky.Kvalif2005.Kvalif2005.m_Fields[i].m_Ciselnik!="")
					subset=subset+Statistiky.Kvalif2005.Kvalif2005.m_Fields[i].m_DBColumn+",";
			for(int i=0;i<Statistiky.Kvalif2005.Kvalif2005_2.m_Fields.Length;i++)
				if(Statistiky.Kvalif2005.Kvalif2005_2.m_Fields[i].m_Ciselnik!="")
					subset=subset+Statistiky.Kvalif2005.Kvalif2005_2.m_Fields[i].m_DBColumn+",";

			AddStandardPropertyNames(sb,prefix,prefixUser,"KvalifB",subset,null,required);
			// Each codebook-backed column gets a nested Kód/Hodnota pair. Its caption comes from
			// the KvalifB column caption in the data definition, so the two loops must cover the
			// same fields as the subset loops above.
			for(int i=0;i<Statistiky.Kvalif2005.Kvalif2005.m_Fields.Length;i++)
				if(Statistiky.Kvalif2005.Kvalif2005.m_Fields[i].m_Ciselnik!="")
					AddCiselnikPropertyNames(sb,prefix+Statistiky.Kvalif2005.Kvalif2005.m_Fields[i].m_DBColumn+"->",prefixUser+m_Form.m_DataDef.GetColumnCaption("KvalifB",Statistiky.Kvalif2005.Kvalif2005.m_Fields[i].m_DBColumn)+"->",required);
			for(int i=0;i<Statistiky.Kvalif2005.Kvalif2005_2.m_Fields.Length;i++)
				if(Statistiky.Kvalif2005.Kvalif2005_2.m_Fields[i].m_Ciselnik!="")
					AddCiselnikPropertyNames(sb,prefix+Statistiky.Kvalif2005.Kvalif2005_2.m_Fields[i].m_DBColumn+"->",prefixUser+m_Form.m_DataDef.GetColumnCaption("KvalifB",Statistiky.Kvalif2005.Kvalif2005_2.m_Fields[i].m_DBColumn)+"->",required);
			AddSkolyPropertyNames(sb,prefix+"Skola->",prefixUser+"Škola->",required);
			AddPropertyNames(sb,prefixUser,"Aprobácia",prefix,"aprobacia",required);

			AddCiselnikPropertyNames(sb,prefix+"Kategoria->",prefixUser+"Kategória->",required);

		}

		/// <summary>
		/// Describes one subject slot of a KvalifC record: the subject name, its hour count and
		/// four codebook attributes.
		/// </summary>
		public void AddKvalifCPredmetPropertyNames(StringBuilder sb,string prefix,string prefixUser, bool required)
		{
			AddCiselnikPropertyNames(sb,prefix+"VPREDM->",prefixUser+"Meno predmetu->",required);
			AddPropertyNames(sb,prefixUser,"Počet hodín",prefix,"POCHPR",required);
			AddCiselnikPropertyNames(sb,prefix+"JAZMZNP->",prefixUser+"Vyučovací jazyk->",required);
			AddCiselnikPropertyNames(sb,prefix+"POVSTP->",prefixUser+"Povinnosť predmetu->",required);
			AddCiselnikPropertyNames(sb,prefix+"ZIAKODBOR->",prefixUser+"Žiaci/Odbor->",required);
			AddCiselnikPropertyNames(sb,prefix+"ODVYUC->",prefixUser+"Odbornosť vyučovania->",required);
		}

		public void AddKvalifCPropertyNames(StringBuilder sb,string prefix,string prefixUser, bool required)
		{
			string subset="UcitelID,YearID,";
			AddStandardPropertyNames(sb,prefix,prefixUser,"KvalifC",subset,null,required);
			// Ten subject slots follow, reachable as Predmet1-> through Predmet10->.
			for(int i=1;i<=10;i++)
				AddKvalifCPredmetPropertyNames(sb,prefix+"Predmet"+i+"->",prefixUser+"Predmet č."+i+"->",required);

		}

		public void AddSkolyPropertyNames(StringBuilder sb,string prefix,string prefixUser, bool required)
		{
			string subset="SKOLAID,Druh,";
			AddStandardPropertyNames(sb,prefix,prefixUser,"Skoly",subset,null,required);
			AddCiselnikPropertyNames(sb,prefix+"Druh->",prefixUser+"Druh->",required);
			AddPropertyNames(sb,prefixUser,"Názov na vysvedčení",prefix,"NazovVysved",required);
			AddPropertyNames(sb,prefixUser,"NázovALT",prefix,"NazovALT",required);
			AddPropertyNames(sb,prefixUser,"Názov na vysvedčeníALT",prefix,"NazovVysvedALT",required);
			AddPropertyNames(sb,prefixUser,"Názov na vysvedčení slov. Enter ALT",prefix,"NazovVysvedSK_enter_ALT",required);
			AddPropertyNames(sb,prefixUser,"Ulica bez čísla domu",prefix,"Ulica_bez_cisla",required);
			AddPropertyNames(sb,prefixUser,"Ulica číslo domu",prefix,"Ulica_cislo_domu",required);
			// Each half-year has its own set of fields: i=1 adds p_riaditel_1, Mieste_1, Miesto_1,
			// Mieste_1ALT and KoncovkaO_1.
			for(int i=1;i<=2;i++)
			{
				AddPropertyNames(sb,prefixUser,"Riaditeľ "+i+".polrok",prefix,"p_riaditel_"+i,required);
				AddPropertyNames(sb,prefixUser,"V mieste "+i+".polrok",prefix,"Mieste_"+i,required);
				AddPropertyNames(sb,prefixUser,"Miesto "+i+".polrok",prefix,"Miesto_"+i,required);
				AddPropertyNames(sb,prefixUser,"V mieste "+i+".polrokALT",prefix,"Mieste_"+i+"ALT",required);
				AddPropertyNames(sb,prefixUser,"Koncovka o z v alebo vo mieste "+i+".polrok",prefix,"KoncovkaO_"+i,required);
			}
			AddPropertyNames(sb,prefixUser,"Zriaďovateľ",prefix,"Zriadovatel",required);
			AddPropertyNames(sb,prefixUser,"ZriaďovateľALT",prefix,"ZriadovatelALT",required);
			AddPropertyNames(sb,prefixUser,"Koncovka o z v alebo vo mieste",prefix,"KoncovkaO",required);
		}

		/// <summary>
		/// Has no IsPrefixDouble guard, so it adds its fields whatever the prefix. The Zriad*
		/// builders below rely on it for their nested school.
		/// </summary>
		public string GetZriadSkolaPropertyNames(string prefix,string prefixUser, bool required)
		{
			StringBuilder sb=new StringBuilder();
			string subset="";
			AddStandardPropertyNames(sb,prefix,prefixUser,"ZriadSkola",subset,null,required);
			AddDatumPropertyNames(sb, prefix+"p_synchronizacia->", prefixUser+"Aktualizované->",required);
			AddDatumPropertyNames(sb, prefix+"p_cas_upload->", prefixUser+"Platnosť k->",required);
			return sb.ToString();
		}

		public string GetZriadUcebnaPropertyNames(string prefix,string prefixUser, bool required)
		{
			if(IsPrefixDouble("ZriadUcebna",prefix)) return "";

			string subset="ZriadUcebnaID,";
			StringBuilder sb=new StringBuilder();
			// The school fields come before the classroom's own fields in the returned list.
			sb.Append(GetZriadSkolaPropertyNames(prefix+"ZriadSkola->",prefixUser+"Škola->",required));
			AddStandardPropertyNames(sb,prefix,prefixUser,"ZriadUcebna",subset,null,required);

			// The classroom type is offered three ways: as a code, as text and as a sort key.
			sb.Append(prefixUser+"Typ učebne kód|"+prefix+"p_typ_kod,");
			sb.Append(prefixUser+"Typ učebne text|"+prefix+"p_typ_text,");
			sb.Append(prefixUser+"Typ učebne na triedenie|"+prefix+"p_typ_sort,");

			return sb.ToString();
		}

		public string GetZriadKruzokPropertyNames(string prefix,string prefixUser, bool required)
		{
			if(IsPrefixDouble("ZriadKruzok",prefix)) return "";

			string subset="ZriadKruzokID,";
			StringBuilder sb=new StringBuilder();
			sb.Append(GetZriadSkolaPropertyNames(prefix+"ZriadSkola->",prefixUser+"Škola->",required));
			AddStandardPropertyNames(sb,prefix,prefixUser,"ZriadKruzok",subset,null,required);
			return sb.ToString();
		}

		public string GetZriadOdborPropertyNames(string prefix,string prefixUser, bool required)
		{
			if(IsPrefixDouble("ZriadOdbor",prefix)) return "";

			string subset="ZriadOdborID,";
			StringBuilder sb=new StringBuilder();
			sb.Append(GetZriadSkolaPropertyNames(prefix+"ZriadSkola->",prefixUser+"Škola->",required));
			AddStandardPropertyNames(sb,prefix,prefixUser,"ZriadOdbor",subset,null,required);
			return sb.ToString();
		}

		public string GetPlanVzdelavaciPropertyNames(string prefix,string prefixUser)
		{
			if(IsPrefixDouble("PlanVzdelavaci",prefix)) return "";

			string subset="PlanVzdelavaciID,";
			StringBuilder sb=new StringBuilder();
			AddStandardPropertyNames(sb,prefix,prefixUser,"PlanVzdelavaci",subset);
			return sb.ToString();
		}

		/// <summary>
		/// Returns an empty string for a missing row. Otherwise it reads the column named by the
		/// whole property path from the row.
		/// </summary>
		private string GetPlanVzdelavaciPropertyValue(DataRow row,string prop)
		{
			if(row==null) return "";
			string name,prop2;
			ParseProperty(prop,out name,out prop2);
			return row[prop].ToString();
		}


		public string GetPlanPredmetPropertyNames(string prefix,string prefixUser)
		{
			if(IsPrefixDouble("PlanPredmet",prefix)) return "";

			string subset="PlanPredmetID,";
			StringBuilder sb=new StringBuilder();
			AddStandardPropertyNames(sb,prefix,prefixUser,"PlanPredmet",subset);
			return sb.ToString();
		}

		/// <summary>
		/// Only the VzdelavaciaOblast segment is resolved further. Any other path is read as a
		/// plain column of the row.
		/// </summary>
		private string GetPlanPredmetPropertyValue(MainDataSet.PlanPredmetRow row,string prop)
		{
			if(row==null) return "";
			string name,prop2;
			ParseProperty(prop,out name,out prop2);
			switch(name)
			{
				case "VzdelavaciaOblast":
					// The area is reached through a PlanPredmet wrapper built around the row. The
					// rest of the path after the first segment then picks Nazov or ID.
					PlanPredmet pp=new PlanPredmet(m_Form,row);
					return GetVzdelavaciaOblastPropertyValue(pp.VzdelavaciaOblast,prop2);
				default:
					return row[prop].ToString();
			}
		}

		/// <summary>
		/// There is no guard or subset here. Exactly two fixed fields are added, and they match the
		/// names that GetVzdelavaciaOblastPropertyValue accepts.
		/// </summary>
		public string GetVzdelavaciaOblastPropertyNames(string prefix,string prefixUser)
		{
			StringBuilder sb=new StringBuilder();
			sb.Append(prefixUser+"Názov|"+prefix+"Nazov,");
			sb.Append(prefixUser+"ID|"+prefix+"ID,");
			return sb.ToString();
		}

		private string GetVzdelavaciaOblastPropertyValue(VzdelavaciaOblast vo,string prop)
		{
			// Any property other than Nazov or ID gives an empty string.
			switch(prop)
			{
				case "Nazov":		return vo.Nazov;
				case "ID":			return vo.ID;
			}
			return "";
		}

		/// <summary>
		/// A link row lists its own columns and then the full field lists of both linked ends,
		/// under PlanVzdelavaci-&gt; and PlanPredmet-&gt;.
		/// </summary>
		public string GetPlanPredmetLinkPropertyNames(string prefix,string prefixUser)
		{
			string subset="PlanVzdelavaciID,PlanPredmetID,";
			StringBuilder sb=new StringBuilder();
			AddStandardPropertyNames(sb,prefix,prefixUser,"PlanPredmetLink",subset);
			sb.Append(GetPlanVzdelavaciPropertyNames(prefix+"PlanVzdelavaci->",prefixUser+"Vzdelávací plán->"));
			sb.Append(GetPlanPredmetPropertyNames(prefix+"PlanPredmet->",prefixUser+"Predmet->"));
			return sb.ToString();
		}

		private string GetPlanPredmetLinkPropertyValue(DataRow row,string prop)
		{
			if(row==null) return "";
			string name,prop2;
			ParseProperty(prop,out name,out prop2);
			switch(name)
			{
				// The foreign ID in the link row is looked up through m_DataManag. If no record is
				// found, the value getter receives null and returns an empty string.
				case "PlanVzdelavaci":	return GetPlanVzdelavaciPropertyValue(m_Form.m_DataManag.FindPlanVzdelavaci(ToInt(row["PlanVzdelavaciID"])),prop2);
				// For example, a path whose first segment is PlanPredmet and whose remainder is
				// VzdelavaciaOblast->Nazov looks up the subject by PlanPredmetID and passes the
				// remainder on to resolve the area name.
				case "PlanPredmet":		return GetPlanPredmetPropertyValue(m_Form.m_DataManag.FindPlanPredmet(ToInt(row["PlanPredmetID"])),prop2);
				default:				return row[prop].ToString();
			}
		}

		public string GetUdalostiPropertyNames(string prefix,string prefixUser,bool required)
		{
			StringBuilder sb=new StringBuilder();
			// The subset is an empty string here, not null. The event's three timestamps are then
			// each expanded into a date block.
			AddStandardPropertyNames(sb,prefix,prefixUser,"Udalosti","",null,required);
			AddDatumPropertyNames(sb, prefix+"zaciatok->", prefixUser+"Začiatok->",required);
			AddDatumPropertyNames(sb, prefix+"koniec->", prefixUser+"Koniec->",required);
			AddDatumPropertyNames(sb, prefix+"pripomenutie->", prefixUser+"Pripomenutie->",required);
			return sb.ToString();
		}

		public string GetCinnost_ucitelPropertyNames(string prefix,string prefixUser,bool required)
		{
			StringBuilder sb=new StringBuilder();
			string subset="CinnostID,UcitelID,";
			AddStandardPropertyNames(sb,prefix,prefixUser,"Cinnost_ucitel",subset);
			// The recalculated effort field is always added with required set to true, whatever
			// the caller passes.
			AddPropertyNames(sb,prefixUser,"Prepočítaná náročnosť",prefix,"Namaha",true);
			// The nested activity list is added without a required flag, because
			// GetCinnostPropertyNames takes none.
			sb.Append(GetCinnostPropertyNames(prefix+"Cinnost->",prefixUser+"Činnosť->"));
			AddUcitelPropertyNames(sb,prefix+"Ucitel->",prefixUser+"Učiteľ->",required);
			return sb.ToString();
		}

		/// <summary>
		/// Lists the Cinnost table fields with CinnostID as the subset, and adds no nested records.
		/// </summary>
		public string GetCinnostPropertyNames(string prefix,string prefixUser)
		{
			StringBuilder sb=new StringBuilder();
			string subset="CinnostID,";
			AddStandardPropertyNames(sb,prefix,prefixUser,"Cinnost",subset);
			return sb.ToString();
		}

	}
}
