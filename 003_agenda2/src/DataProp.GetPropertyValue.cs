/*
 * Builds the "user label|internal path," lists that report templates use to choose fields, and
 * resolves one field's value for a given table row. The name builders append pairs to a shared
 * StringBuilder. "->" separates nested path segments, and nested objects extend both prefixes
 * before calling the next builder. GetPropertyValue turns a table name and row position into a
 * DataRow of the form's dataset, remapping the position through m_tableIndices when the table has
 * an entry. It then hands the row to a per-table getter. The two getters at the end split prefixed
 * properties with ParseProperty and delegate them to related entities.
 */
using System;
using System.Data;
using System.Text;
using Janus.Windows.GridEX;
using MainTools;
using agenda2.MainDataSetTableAdapters;

namespace agenda2
{
    public partial class DataProp
    {
        /// <summary>
        /// Appends the fields of a maturita retake at the given nesting, then recurses into the
        /// next retake under "MaturitaOpravna-&gt;". poradie controls how deep the recursion goes:
        /// 1 or 2 step up by one, 0 adds a single extra level marked -1, and anything else stops.
        /// </summary>
        public void AddMaturitaOpravnaPropertyNames(StringBuilder sb, string prefix, string prefixUser, int poradie, bool required)
        {
            AddPropertyNames(sb, prefixUser, "Predmety", prefix, "Predmety", required);
            AddPropertyNames(sb, prefixUser, "PredmetyALT", prefix, "PredmetyALT", required);
            AddPropertyNames(sb, prefixUser, "Predmety slov. Enter ALT", prefix, "PredmetySK_enter_ALT", required);
            AddDatumPropertyNames(sb, prefix + "datum_konania->", prefixUser + "Dátum konania->", required);
            AddPropertyNames(sb, prefixUser, "Poradové číslo maturitnej skúšky", prefix, "poradie", required);
            AddPropertyNames(sb, prefixUser, "Poradové číslo maturitnej skúšky slovom", prefix, "poradie_slovom", required);
            AddPropertyNames(sb, prefixUser, "Poradové číslo maturitnej skúšky slovom maď.", prefix, "poradie_slovomMAD", required);
            AddPropertyNames(sb, prefixUser, "Poradové číslo maturitnej skúšky slovom franc.", prefix, "poradie_slovomFRA", required);
            AddPropertyNames(sb, prefixUser, "Poradové číslo maturitnej skúšky slovom angl.", prefix, "poradie_slovomANG", required);
            AddPropertyNames(sb, prefixUser, "Poradové číslo maturitnej skúšky slovom špan.", prefix, "poradie_slovomSPA", required);
            AddPropertyNames(sb, prefixUser, "Poradové číslo maturitnej skúšky slovom tal.", prefix, "poradie_slovomTAL", required);
            AddPropertyNames(sb, prefixUser, "Poradové číslo maturitnej skúšky slovom nem.", prefix, "poradie_slovomNEM", required);
            AddPropertyNames(sb, prefixUser, "Poradové číslo maturitnej skúšky slovom rus.", prefix, "poradie_slovomRUS", required);
            AddPropertyNames(sb, prefixUser, "Poradové číslo maturitnej skúšky slovom ukr.", prefix, "poradie_slovomUKR", required);
            AddPropertyNames(sb, prefixUser, "Poradové číslo maturitnej skúšky slovom bul.", prefix, "poradie_slovomBUL", required);
            // Each retake has three subject slots, numbered 1 to 3. The pairs in this loop are
            // appended directly rather than through AddPropertyNames, so required has no effect on
            // them.
            for (int i = 1; i <= 3; i++)
            {
                // With an empty prefixUser and i = 2, the label prefix is "Opravný Predmet č.2->"
                // and the path prefix is "predmet2->" followed by the prefix.
                string buser = prefixUser + "Opravný Predmet č." + i + "->";
                string bdef = prefix + "predmet" + i + "->";
                // The subject's own fields are reached one level deeper through p_maturita_pI. The
                // slot's result columns (p_uroven_I, p_maturita_zI, and so on) sit directly under
                // the slot prefix.
                sb.Append(buser + "Predmet->Názov" + "|" + bdef + "p_maturita_pI->p_meno,");
                sb.Append(buser + "Predmet->Názov v páde" + "|" + bdef + "p_maturita_pI->p_nazovz,");
                sb.Append(buser + "Predmet->Názov na vysvedčení" + "|" + bdef + "p_maturita_pI->p_nazov_vysved,");
                sb.Append(buser + "Predmet->Skratka" + "|" + bdef + "p_maturita_pI->p_skratka,");
                sb.Append(buser + "Predmet->NázovALT" + "|" + bdef + "p_maturita_pI->p_menoALT,");
                sb.Append(buser + "Úroveň" + "|" + bdef + "p_uroven_I,");
                sb.Append(buser + "Percento PFEČ" + "|" + bdef + "p_maturita_zI,");
                sb.Append(buser + "Percentil" + "|" + bdef + "p_percentil_I,");
                sb.Append(buser + "Písomná forma" + "|" + bdef + "p_pisomna_I,");
                sb.Append(buser + "Ústna forma" + "|" + bdef + "p_ustna_I,");
                sb.Append(buser + "Hodnotenie praktickej časti" + "|" + bdef + "p_praktik_I,");
                sb.Append(buser + "Ústna forma maď." + "|" + bdef + "p_ustna_IMAD,");
                sb.Append(buser + "Hodnotenie praktickej časti maď." + "|" + bdef + "p_praktik_IMAD,");
                sb.Append(buser + "Ústna forma anglicky." + "|" + bdef + "p_ustna_IANGLICKY,");
                sb.Append(buser + "Hodnotenie praktickej časti anglicky." + "|" + bdef + "p_praktik_IANGLICKY,");
                sb.Append(buser + "Ústna forma francúzsky." + "|" + bdef + "p_ustna_IFRA,");
                sb.Append(buser + "Hodnotenie praktickej časti francúzsky." + "|" + bdef + "p_praktik_IFRA,");
                sb.Append(buser + "Číslo témy" + "|" + bdef + "p_cislo_temy,");
                // Four numbered ratings per slot, hodnotenie1 to hodnotenie4, each passed through
                // AddPropertyNames so that required applies.
                for (int k = 1; k <= 4; k++)
                {
                    AddPropertyNames(sb, buser, "Hodnotenie č." + k, bdef, "hodnotenie" + k, required);
                }
            }

            // Trace from poradie 1: the call with 1 recurses with 2, which recurses with 3, and 3
            // matches neither branch, so there are three nested levels. Each level adds another
            // "MaturitaOpravna->" to the path. Starting from 0 gives exactly one extra level,
            // labelled "Ďalšia opravná skúška->", because -1 stops it.
            if (poradie > 0 && poradie < 3)
            {
                AddMaturitaOpravnaPropertyNames(sb, prefix + "MaturitaOpravna->", prefixUser + "Opravná skúška->", poradie + 1, required);
            }
            else if (poradie == 0)
            {
                AddMaturitaOpravnaPropertyNames(sb, prefix + "MaturitaOpravna->", prefixUser + "Ďalšia opravná skúška->", -1, required);
            }
        }

        /// <summary>
        /// Unlike the Add* builders, this one creates and returns its own string, so a caller has
        /// to append the result wherever it belongs. Only the date goes through a helper and
        /// honours required; the other pairs are fixed "label|path," entries.
        /// </summary>
        public string GetZaverecnaSkuskaPomocouMaturityPropertyNames(string prefix, string prefixUser, bool required)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(prefixUser + "Číslo protokolu" + "|" + prefix + "p_zaver_cprot,");
            sb.Append(prefixUser + "písomná" + "|" + prefix + "p_zaver_pisomna,");
            sb.Append(prefixUser + "ústna" + "|" + prefix + "p_zaver_ustna,");
            sb.Append(prefixUser + "praktická" + "|" + prefix + "p_zaver_prakticka,");
            sb.Append(prefixUser + "písomná maď." + "|" + prefix + "p_zaver_pisomnaMAD,");
            sb.Append(prefixUser + "ústna maď." + "|" + prefix + "p_zaver_ustnaMAD,");
            sb.Append(prefixUser + "praktická maď." + "|" + prefix + "p_zaver_praktickaMAD,");
            sb.Append(prefixUser + "Celkové hodnotenie" + "|" + prefix + "p_zaver_celhod,");
            sb.Append(prefixUser + "Celkové hodnotenieALT" + "|" + prefix + "p_zaver_celhodALT,");
            AddDatumPropertyNames(sb, prefix + "p_zaver_datum->", prefixUser + "Dátum->", required);
            return sb.ToString();
        }

        /// <summary>
        /// Appends the pairs for an absolvent exam: the student (in some contexts), the standard
        /// entity fields, the commission, the dates and the school-year formats.
        /// </summary>
        public void AddAbsolventskaSkuskaPropertyNames(StringBuilder sb, string prefix, string prefixUser, bool required)
        {
            // Adds nothing at all when IsPrefixDouble returns true for this entity name and the
            // current prefix.
            if (IsPrefixDouble("AbsolventskaSkuska", prefix))
            {
                return;
            }
            // The nested ifs amount to a single AND. Student pairs are added only when
            // m_BasePropertyName is none of Student, RokyStudenta, RokyStudentaZUS or
            // PredmetStudentKatalog.
            if (m_BasePropertyName != "Student")
            {
                if (m_BasePropertyName != "RokyStudenta")
                    if (m_BasePropertyName != "RokyStudentaZUS")
                        if (m_BasePropertyName != "PredmetStudentKatalog")
                        {
                            AddStudentPropertyNames(sb, prefix + "Student->", prefixUser + "Študent->", required);
                        }
            }
            // The entity's own standard fields are added under the unchanged prefixes, with the
            // entity name "AbsolventskaSkuska", an empty string and null as the remaining
            // arguments.
            AddStandardPropertyNames(sb, prefix, prefixUser, "AbsolventskaSkuska", "", null, required);

            AddKomisiaZaverAbsolPropertyNames(sb, prefix + "Komisia->", prefixUser + "Komisia->", required);
            sb.Append(prefixUser + "dĺžka štúdia slovom x-ročnom" + "|" + prefix + "p_dlzka_studia_x_rocnom,");
            // Each date gets its own path segment ending in "->", and AddDatumPropertyNames
            // appends the date sub-fields beneath it.
            AddDatumPropertyNames(sb, prefix + "p_praca_datum->", prefixUser + "Dátum obhajoby práce->", required);
            AddDatumPropertyNames(sb, prefix + "p_skuska_datum->", prefixUser + "Dátum skúšky->", required);
            AddDatumPropertyNames(sb, prefix + "p_vysvedcenie_datum->", prefixUser + "Dátum vysvedčenia->", required);

            // The four school-year formats are appended directly here. ZaverecnaSkuska and
            // KomisionalnaSkuska add the same four through AddPropertyNames instead.
            sb.Append(prefixUser + "Školský rok RRRR/RRRR" + "|" + prefix + "skolsky_rok,");
            sb.Append(prefixUser + "Školský rok RRRR/RR" + "|" + prefix + "skolsky_rok2,");
            sb.Append(prefixUser + "Školský rok začiatok RRRR" + "|" + prefix + "skolsky_rok_zac,");
            sb.Append(prefixUser + "Školský rok koniec RRRR" + "|" + prefix + "skolsky_rok_kon,");
            
        }

        /// <summary>
        /// Same skeleton as the absolvent exam: an IsPrefixDouble guard, a conditional student
        /// block, standard fields and the commission. It then adds start and end dates for the
        /// written, practical and oral parts, plus Hungarian grade and summary fields.
        /// </summary>
        public void AddZaverecnaSkuskaPropertyNames(StringBuilder sb, string prefix, string prefixUser, bool required)
        {
            if (IsPrefixDouble("ZaverecnaSkuska", prefix))
            {
                return;
            }
            if (m_BasePropertyName != "Student")
            {
                if (m_BasePropertyName != "RokyStudenta")
                    if (m_BasePropertyName != "RokyStudentaZUS")
                        if (m_BasePropertyName != "PredmetStudentKatalog")
                        {
                            AddStudentPropertyNames(sb, prefix + "Student->", prefixUser + "Študent->", required);
                        }
            }
            AddStandardPropertyNames(sb, prefix, prefixUser, "ZaverecnaSkuska", "", null, required);

            AddKomisiaZaverAbsolPropertyNames(sb, prefix + "Komisia->", prefixUser + "Komisia->", required);

            AddDatumPropertyNames(sb, prefix + "p_pisomna_zaciatok->", prefixUser + "Písomná časť začiatok->", required);
            AddDatumPropertyNames(sb, prefix + "p_pisomna_koniec->", prefixUser + "Písomná časť koniec->", required);
            AddDatumPropertyNames(sb, prefix + "p_prakticka_zaciatok->", prefixUser + "Praktická časť začiatok->", required);
            AddDatumPropertyNames(sb, prefix + "p_prakticka_koniec->", prefixUser + "Praktická časť koniec->", required);
            AddDatumPropertyNames(sb, prefix + "p_ustna_zaciatok->", prefixUser + "Ústna časť začiatok->", required);
            AddDatumPropertyNames(sb, prefix + "p_ustna_koniec->", prefixUser + "Ústna časť koniec->", required);

            AddDatumPropertyNames(sb, prefix + "p_vysvedcenie_datum->", prefixUser + "Dátum vysvedčenia->", required);

            AddPropertyNames(sb, prefixUser, "Dni trvania skúšky", prefix, "dni_skusky", required);
            AddPropertyNames(sb, prefixUser, "Písomná časť prospech maďarsky", prefix, "p_pisomna_prospechMAD", required);
            AddPropertyNames(sb, prefixUser, "Praktická časť prospech maďarsky", prefix, "p_prakticka_prospechMAD", required);
            AddPropertyNames(sb, prefixUser, "Ústna časť prospech maďarsky", prefix, "p_ustna_prospechMAD", required);

            AddPropertyNames(sb, prefixUser, "Školský rok RRRR/RRRR", prefix, "skolsky_rok", required);
            AddPropertyNames(sb, prefixUser, "Školský rok RRRR/RR", prefix, "skolsky_rok2", required);
            AddPropertyNames(sb, prefixUser, "Školský rok začiatok RRRR", prefix, "skolsky_rok_zac", required);
            AddPropertyNames(sb, prefixUser, "Školský rok koniec RRRR", prefix, "skolsky_rok_kon", required);
            AddPropertyNames(sb, prefixUser, "Celkové hodnotenie v mužskom rode", prefix, "p_celkove_hodnotenie_muz", required);
            AddPropertyNames(sb, prefixUser, "Celkové hodnotenie usporiadanie", prefix, "p_celkove_hodnotenie_sort", required);
            // Each row pairs a user-facing overall-result label with the code used in the path.
            // GetLength(0) gives 6 rows. For example, row 2 yields "Cel. hodnotenia->prospel 0 vs
            // 1" mapped to "cel_hod->3P".
            string[,] dd = { { "prospel s vyznamenaním", "1V" }, { "prospel veľmi dobre", "2D" }, { "prospel", "3P" }, { "neprospel", "4N" }, { "hocijako prospel", "OK" }, { "nekonal", "NIC" } };
            for (int i = 0; i < dd.GetLength(0); i++)
            {
                AddPropertyNames(sb, prefixUser, "Cel. hodnotenia->" + dd[i, 0] + " 0 vs 1", prefix, "cel_hod->" + dd[i, 1], required);
            }
        }

        /// <summary>
        /// Unlike the two exam builders above, this one has no IsPrefixDouble guard. It adds the
        /// student pairs only when m_BasePropertyName is exactly "KomisionalnaSkuska".
        /// </summary>
        public void AddKomisionalnaSkuskaPropertyNames(StringBuilder sb, string prefix, string prefixUser, bool required)
        {

            if (m_BasePropertyName == "KomisionalnaSkuska")
            {
                AddStudentPropertyNames(sb, prefix + "Student->", prefixUser + "Študent->", required);
            }
            AddStandardPropertyNames(sb, prefix, prefixUser, "KomisionalnaSkuska", "", null, required);

            AddKomisiaZaverAbsolPropertyNames(sb, prefix + "Komisia->", prefixUser + "Komisia->", required);
            
            // The subject, the exam date and the classroom are nested objects, so each one gets
            // its own "->" prefix on both the label and the path side.
            AddPredmetPropertyNames(sb, prefix + "Predmet->", prefixUser + "Predmet->", required);
            AddDatumPropertyNames(sb, prefix + "p_datum->", prefixUser + "Dátum skúšky->", required);

            AddPropertyNames(sb, prefixUser, "Školský rok RRRR/RRRR", prefix, "skolsky_rok", required);
            AddPropertyNames(sb, prefixUser, "Školský rok RRRR/RR", prefix, "skolsky_rok2", required);
            AddPropertyNames(sb, prefixUser, "Školský rok začiatok RRRR", prefix, "skolsky_rok_zac", required);
            AddPropertyNames(sb, prefixUser, "Školský rok koniec RRRR", prefix, "skolsky_rok_kon", required);

            AddPropertyNames(sb, prefixUser, "Polrok s bodkou", prefix, "polrok_bodka", required);
            AddPropertyNames(sb, prefixUser, "Polrok slovom nominatív", prefix, "polrok_1pad", required);

            AddUcebnaPropertyNames(sb, prefix+"Ucebna->", prefixUser+"Učebňa->", required);
            
        }
        
        /// <summary>
        /// Returns the text value of property prop for the row at position rowid of table strTable.
        /// style is passed on to the getters that accept one.
        /// </summary>
        public string GetPropertyValue(string strTable, int rowid, string prop, string style)
        {
            // "PomocneID" returns "1" before any table or row is looked at, so it works even for a
            // table with no entry in the switch.
            if (prop == "PomocneID")
            {
                return "1";
            }
            DataRow row;
            // When the table has an index array, rowid is a position in that array, and it is
            // replaced by the stored row index. For example, with indices {4, 0, 2} and rowid 1,
            // row 0 is read.
            if ((m_tableIndices.ContainsKey(strTable)))
            {
                int[] indices = (int[])m_tableIndices[strTable];
                
                // On an out-of-range position only a console message is written. rowid keeps the
                // value passed in and is used as a direct row index from here on.
                if ( (rowid < 0 ) || ( rowid >= indices.Length ) )
                {
                    System.Console.WriteLine("Chyba! Zly index riadku " + rowid + " z " + indices.Length + " (" + strTable + ")");
                }
                else
                {
                    rowid = indices[rowid];
                }
            }
            
            // "temp:" properties are served from temporary per-object data, whatever the table.
            // ObjektPropertyRok is filled first, then the row is read by table name and wrapped in
            // an ObjektTempProperty.
            if (prop.StartsWith("temp:"))
            { //Hodnoty na zaklade temp dat
                FillReportTable("ObjektPropertyRok", false, false);
                row = m_Form.GetDataSet().Tables[strTable].Rows[rowid];
                ObjektTempProperty objtemp = ObjektTempProperty.GetObjektTempPropertyFromRow(m_Form, row);
                if (objtemp == null)
                {
                    // A row with no temporary data gives an empty string rather than an error.
                    return ""; //nie su ziadne temp data
                }
                return objtemp.GetValue(prop);
            }
            
            // Typed table accessors and Tables[name] both return the row at index rowid. Some
            // getters receive the row cast to its typed class. RokyStudenta and RokyStudentaZUS
            // both read from the RokyStudenta table.
            switch (strTable)
            {
                case "AbsolventskaSkuska":
                    row = m_Form.GetDataSet().AbsolventskaSkuska[rowid];
                    return GetAbsolventskaSkuskaPropertyValue(row, prop, style);
                case "Student":
                    row = m_Form.GetDataSet().Student[rowid];
                    return GetStudentPropertyValue(row, prop, style);
                case "Budova":
                    row = m_Form.GetDataSet().Budova[rowid];
                    return GetBudovaPropertyValue(row, prop);
                case "Maturita":
                    row = m_Form.GetDataSet().Maturita[rowid];
                    return GetMaturitaPropertyValue((MainDataSet.MaturitaRow)row, prop, style);
                case "Dochadzka":
                    row = m_Form.GetDataSet().Dochadzka[rowid];
                    return GetDochadzkaPropertyValue(row, prop, style);
                case "DochadzkaMesiac":
                    row = m_Form.GetDataSet().Tables["DochadzkaMesiac"].Rows[rowid];
                    return GetDochadzkaMesiacPropertyValue(row, prop, style);
                case "DochadzkaTyzden":
                    row = m_Form.GetDataSet().Tables["DochadzkaTyzden"].Rows[rowid];
                    return GetDochadzkaTyzdenPropertyValue(row, prop, style);
                case "Firma":
                    row = m_Form.GetDataSet().Firma[rowid];
                    return GetFirmaPropertyValue(row, prop, style);
                case "Inventar":
                    row = m_Form.GetDataSet().Inventar[rowid];
                    return GetInventarPropertyValue(row, prop, style);
                case "Kniznica":
                    row = m_Form.GetDataSet().Kniznica[rowid];
                    return GetKniznicaPropertyValue(row, prop, style);
                case "Predmet":
                    row = m_Form.GetDataSet().Predmet[rowid];
                    return GetPredmetPropertyValue(row, prop);
                case "Primacky":
                    row = m_Form.GetDataSet().Primacky[rowid];
                    return GetPrimackyPropertyValue(row, prop, style);
                case "Trieda":
                    row = m_Form.GetDataSet().Trieda[rowid];
                    return GetTriedaPropertyValue(row, prop, style);
                case "Ucebna":
                    row = m_Form.GetDataSet().Ucebna[rowid];
                    return GetUcebnaPropertyValue(row, prop);
                case "Ucitel":
                    row = m_Form.GetDataSet().Ucitel[rowid];
                    return GetUcitelPropertyValue(row, prop, style);
                case "Vysvedcenie":
                    row = m_Form.GetDataSet().Vysvedcenie[rowid];
                    return GetVysvedceniePropertyValue(row, prop, style);
                case "VysvedceniePredmet":
                    row = m_Form.GetDataSet().Tables["VysvedceniePredmet"].Rows[rowid];
                    return GetVysvedceniePredmetPropertyValue(row, prop, style);
                case "VysvedceniaVsetkyRoky":
                    row = m_Form.GetDataSet().Tables["VysvedceniaVsetkyRoky"].Rows[rowid];
                    return GetVysvedceniaVsetkyRokyPropertyValue(row, prop, style);
                case "RokyStudenta":
                case "RokyStudentaZUS":
                    row = m_Form.GetDataSet().Tables["RokyStudenta"].Rows[rowid];
                    return GetRokyStudentaPropertyValue(row, prop, style);
                case "PredmetStudentKatalog":
                    row = m_Form.GetDataSet().Tables["PredmetStudentKatalog"].Rows[rowid];
                    return GetPredmetStudentKatalogPropertyValue(row, prop, style);
                case "PredmetStudentRokVysvedcenie":
                    row = m_Form.GetDataSet().Tables["PredmetStudentRokVysvedcenie"].Rows[rowid];
                    return GetPredmetStudentRokVysvedceniePropertyValue(row, prop, style);
                case "UcitelPredmetStudent":
                    row = m_Form.GetDataSet().Tables["UcitelPredmetStudent"].Rows[rowid];
                    return GetUcitelPredmetStudentPropertyValue(row, prop, style);
                case "UcitelPredmetTrieda":
                    row = m_Form.GetDataSet().Tables["UcitelPredmetTrieda"].Rows[rowid];
                    return GetUcitelPredmetTriedaPropertyValue(row, prop, style);
                case "Znamky":
                    row = m_Form.GetDataSet().Znamky[rowid];
                    return GetZnamkyPropertyValue((MainDataSet.ZnamkyRow)row, prop, style);
                case "ZnamkyTabulka":
                    row = m_Form.GetDataSet().Tables["ZnamkyTabulka"].Rows[rowid];
                    return GetZnamkyTabulkaPropertyValue(row, prop, style);
                case "RocnikStatistika":
                    row = m_Form.GetDataSet().Tables["RocnikStatistika"].Rows[rowid];
                    return GetRocnikStatistikaPropertyValue(row, prop, style);
                case "Cinnost_ucitel":
                    row = m_Form.GetDataSet().Cinnost_ucitel[rowid];
                    return GetCinnost_ucitelPropertyValue(row, prop, style);
                case "Kruzok":
                    row = m_Form.GetDataSet().Kruzok[rowid];
                    return GetKruzokPropertyValue(row, prop, style);
                case "KruzokStudent":
                    row = m_Form.GetDataSet().KruzokStudent[rowid];
                    return GetKruzokStudentPropertyValue(row, prop, style);
                case "PrintLog":
                    row = m_Form.GetDataSet().PrintLog[rowid];
                    return GetPrintLogPropertyValue(row, prop, style);
                case "MaturitnaSkupina":
                    row = m_Form.GetDataSet().MaturitnaSkupina[rowid];
                    return GetMaturitnaSkupinaPropertyValue(row, prop);
                case "MaturitnyRozvrh":
                    row = m_Form.GetDataSet().Tables["MaturitnyRozvrh"].Rows[rowid];
                    return GetMaturitnyRozvrhPropertyValue(row, prop, style);
                case "MaturitnePredmetyVysledky":
                    row = m_Form.GetDataSet().Tables["MaturitnePredmetyVysledky"].Rows[rowid];
                    // Both result tables share one getter. The leading flag is true for the
                    // variant with a level and false for "BezUrovne".
                    return GetMaturitnePredmetyVysledkyPropertyValue(true, row, prop, style);
                case "MaturitnePredmetyVysledkyBezUrovne":
                    row = m_Form.GetDataSet().Tables["MaturitnePredmetyVysledkyBezUrovne"].Rows[rowid];
                    return GetMaturitnePredmetyVysledkyPropertyValue(false, row, prop, style);
                case "LoginLog":
                    row = m_Form.GetDataSet().LoginLog[rowid];
                    return GetLoginLogPropertyValue(row, prop, style);
                case "ZnamkyUdalost":
                    row = m_Form.GetDataSet().ZnamkyUdalost[rowid];
                    return GetZnamkyUdalostPropertyValue(row, prop);
                case "Komisia":
                    row = m_Form.GetDataSet().Komisia[rowid];
                    return GetKomisiaPropertyValue(row, prop);
                case "KomisiaZaverAbsol":
                    return GetKomisiaZaverAbsolPropertyValue(m_Form.GetDataSet().KomisiaZaverAbsol[rowid], prop);
                case "KomisionalnaSkuska":
                    row = m_Form.GetDataSet().KomisionalnaSkuska[rowid];
                    return GetKomisionalnaSkuskaPropertyValue((MainDataSet.KomisionalnaSkuskaRow)row, prop, style);
                case "Kraj":
                    row = m_Form.GetDataSet().Kraj[rowid];
                    return GetKrajPropertyValue(row, prop);
                case "Narodnost":
                    row = m_Form.GetDataSet().Narodnost[rowid];
                    return GetNarodnostPropertyValue(row, prop);
                case "Odbor":
                    row = m_Form.GetDataSet().Odbor[rowid];
                    // Odbor is the only getter here that gets a constant third argument, 0,
                    // instead of style.
                    return GetOdborPropertyValue((MainDataSet.OdborRow)row, prop, 0);
                case "Oddelenie":
                    row = m_Form.GetDataSet().Oddelenie[rowid];
                    return GetOddeleniePropertyValue(row, prop);
                case "Okres":
                    row = m_Form.GetDataSet().Okres[rowid];
                    return GetOkresPropertyValue(row, prop);
                case "Prichod":
                    row = m_Form.GetDataSet().Tables["Prichod"].Rows[rowid];
                    return GetPrichodPropertyValue(row, prop, style);
                case "Rights":
                    row = m_Form.GetDataSet().Rights[rowid];
                    return GetRightsPropertyValue((MainDataSet.RightsRow)row, prop);
                case "Skoly":
                    row = m_Form.GetDataSet().Skoly[rowid];
                    return GetSkolyPropertyValue(row, prop);
                case "Stat":
                    row = m_Form.GetDataSet().Stat[rowid];
                    return GetStatPropertyValue(row, prop);
                case "Titul":
                    row = m_Form.GetDataSet().Titul[rowid];
                    return GetTitulPropertyValue(row, prop);
                case "TriedaPredmet":
                    row = m_Form.GetDataSet().Tables["TriedaPredmet"].Rows[rowid];
                    return GetTriedaPredmetPropertyValue(row, prop, style);
                case "Udalosti":
                    row = m_Form.GetDataSet().Udalosti[rowid];
                    return GetUdalostiPropertyValue(row, prop, style);
                case "Uraz":
                    row = m_Form.GetDataSet().Uraz[rowid];
                    return GetUrazPropertyValue(row, prop, style);
                case "Skolenie":
                    row = m_Form.GetDataSet().Skolenie[rowid];
                    return GetSkoleniePropertyValue(row, prop, style);
                case "SkolenieUcitel":
                    row = m_Form.GetDataSet().SkolenieUcitel[rowid];
                    return GetSkolenieUcitelPropertyValue(row, prop, style);
                case "ZamestnanecTyp":
                    row = m_Form.GetDataSet().ZamestnanecTyp[rowid];
                    return GetZamestnanecTypPropertyValue(row, prop);                
                case "SkladUcebnic":
                    row = m_Form.GetDataSet().SkladUcebnic.Rows[rowid];
                    return GetSkladUcebnicPropertyValue(row, prop);
                case "StavSkladuUcebnic":
                    row = m_Form.GetDataSet().Tables["StavSkladuUcebnic"].Rows[rowid];
                    return GetStavSkladuUcebnicPropertyValue(row, prop);
                case "StudentDen":
                    row = m_Form.GetDataSet().Tables["StudentDen"].Rows[rowid];
                    return GetStudentDenPropertyValue(row, prop);
                case "StudentMaPredmet":
                    row = m_Form.GetDataSet().Tables["StudentMaPredmet"].Rows[rowid];
                    return GetStudentMaPredmetPropertyValue(row, prop);
                case "StudentSpadovaSkola":
                    row = m_Form.GetDataSet().Tables["StudentSpadovaSkola"].Rows[rowid];
                    return GetStudentSpadovaSkolaPropertyValue(row, prop);
                case "ZaverecnaSkuska":
                    row = m_Form.GetDataSet().ZaverecnaSkuska[rowid];
                    return GetZaverecnaSkuskaPropertyValue(row, prop,style);
                case "ZriadKruzok":
                    row = m_Form.GetDataSet().ZriadKruzok[rowid];
                    return GetZriadKruzokPropertyValue(row, prop);
                case "ZriadOdbor":
                    row = m_Form.GetDataSet().ZriadOdbor[rowid];
                    return GetZriadOdborPropertyValue(row, prop);
                case "ZriadSkola":
                    row = m_Form.GetDataSet().ZriadSkola[rowid];
                    return GetZriadSkolaPropertyValue(row, prop);
                case "ZriadUcebna":
                    row = m_Form.GetDataSet().ZriadUcebna[rowid];
                    return GetZriadUcebnaPropertyValue(row, prop);
                case "PlatbaZiakaMesiac":
                    row = m_Form.GetDataSet().Tables["PlatbaZiakaMesiac"].Rows[rowid];
                    // The four payment tables share one getter. The first flag is true for the
                    // "Mesiac" tables, and the second is true for the tables without "Kruzok".
                    return GetPlatbaZiakaPropertyValue(true, true, row, prop);
                case "PlatbaZiaka":
                    row = m_Form.GetDataSet().Tables["PlatbaZiaka"].Rows[rowid];
                    return GetPlatbaZiakaPropertyValue(false, true, row, prop);
                case "PlatbaZiakaKruzokMesiac":
                    row = m_Form.GetDataSet().Tables["PlatbaZiakaKruzokMesiac"].Rows[rowid];
                    return GetPlatbaZiakaPropertyValue(true, false, row, prop);
                case "PlatbaZiakaKruzok":
                    row = m_Form.GetDataSet().Tables["PlatbaZiakaKruzok"].Rows[rowid];
                    return GetPlatbaZiakaPropertyValue(false, false, row, prop);
                case "PlanVzdelavaci":
                    row = m_Form.GetDataSet().PlanVzdelavaci[rowid];
                    return GetPlanVzdelavaciPropertyValue(row, prop);
                case "PlanPredmet":
                    row = m_Form.GetDataSet().PlanPredmet[rowid];
                    return GetPlanPredmetPropertyValue((MainDataSet.PlanPredmetRow)row, prop);
                case "PlanPredmetLink":
                    row = m_Form.GetDataSet().Tables["PlanPredmetLink"].Rows[rowid];
                    return GetPlanPredmetLinkPropertyValue(row, prop);
            }
            // Any table name not handled above is logged and shown in a message box, and the
            // caller receives an empty string.
            string usertext = "Chyba: GetPropertyValue(), tabuľka: " + strTable;
            Tools.WriteLog(usertext);
            evberaMessageBox.Show(usertext, "evbeRa Agenda - Chybové hlásenie");
            return "";

        }

        /// <summary>
        /// Resolves a property of a certificate subject row. "Student" and "Predmet" prefixes are
        /// delegated to those entities' getters, and a few computed properties are handled here.
        /// Everything else is read straight from the column named by prop.
        /// </summary>
        public string GetVysvedceniePredmetPropertyValue(DataRow row, string prop, string style)
        {
            string prefix, prop2;
            // ParseProperty splits prop into a prefix and the remaining property prop2. Only prop2
            // is passed to a delegated getter.
            ParseProperty(prop, out prefix, out prop2);

            // The report table is filled before any column is read.
            FillReportTable("VysvedceniePredmet", false);
            switch (prefix)
            {
                case "Student":
                    // The student is looked up by the row's StudentID and Kopia together with the
                    // form's current year, so the year comes from the form and not from the row.
                    return GetStudentPropertyValue(m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia((int)row["StudentID"], m_Form.m_CurrentYear, (int)row["Kopia"]), prop2, style);
                case "Predmet":
                    return GetPredmetPropertyValue(m_Form.GetDataSet().Predmet.FindByPredmetID((int)row["PredmetID"]), prop2);
            }

            // Level of this subject in the student's maturita. The Maturita table is filled first,
            // and the student's row gives "X" when none is found.
            if (prop == "p_uroven")
            {
                FillReportTable("Maturita", false);
                MainDataSet.MaturitaRow maturitarow = m_Form.m_DataManag.FindMaturitaRow((int)row["StudentID"]);
                if (maturitarow == null)
                {
                    return "X";
                }
                // Scans seven subject slots. Positions 1 to 5 use suffixes "1" to "5", and 6 and 7
                // use "d1" and "d2". For example, i = 6 reads p_maturita_pd1 and, on a match,
                // p_uroven_d1.
                for (int i = 1; i <= 7; i++)
                {
                    string istr = (i <= 5) ? i.ToString() : ("d" + (i - 5));
                    object predmetIDSlotu = maturitarow["p_maturita_p" + istr];
                    // Empty slots are skipped. The first slot whose subject ID equals this row's
                    // PredmetID wins.
                    if ((predmetIDSlotu != DBNull.Value) && ((int)predmetIDSlotu == (int)row["PredmetID"]))
                    {
                        // The level is formatted with the maturita row's YearID, or with the
                        // form's current year when YearID is null.
                        return DataDef.UrovenString(maturitarow["p_uroven_" + istr], 2, (maturitarow.IsYearIDNull() ? m_Form.m_CurrentYear : maturitarow.YearID));
                    }
                }
                // Neither slot matched the subject, so the result is the same "X" as when no
                // maturita row exists.
                return "X";
            }
            else if (prop == "poradie3")
            {
                // Zero-pads the ordinal to three characters, so 7 becomes "007". PadLeft never
                // shortens, so 1234 stays "1234".
                int poradie = (int)row["poradie"];
                return poradie.ToString().PadLeft(3, '0');
            }
            else if (prop.StartsWith("znamka_"))
            {
                // Grade columns are formatted through GetZnamkaStyle using the requested style, a
                // null row and the column name.
                string str = row[prop].ToString();
                str = m_Form.m_DataFormat.GetZnamkaStyle(str, style, (DataRow)null, prop);
                return str;
            }

            // Any other property, including one whose prefix the switch does not handle, is read
            // as a column named by the full prop string.
            return row[prop].ToString();

        }

        /// <summary>
        /// Resolves a property of a row that holds certificates across all years. Only the
        /// "Student" prefix is delegated; everything else is turned into a column name of this
        /// table.
        /// </summary>
        public string GetVysvedceniaVsetkyRokyPropertyValue(DataRow row, string prop, string style)
        {
            string prefix, prop2;
            ParseProperty(prop, out prefix, out prop2);

            FillReportTable("VysvedceniaVsetkyRoky", false);
            switch (prefix)
            {
                case "Student":
                    // As for certificate subjects, the student is looked up with the form's
                    // current year together with the row's StudentID and Kopia.
                    return GetStudentPropertyValue(m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia((int)row["StudentID"], m_Form.m_CurrentYear, (int)row["Kopia"]), prop2, style);
            }

            // Only one substitution runs: "_etv_" becomes "_ev_", and "_nbv_" becomes "_nv_" only
            // when "_etv_" is absent.
            if (prop.Contains("_etv_"))
                prop = prop.Replace("_etv_", "_ev_");
            else if (prop.Contains("_nbv_"))
                prop = prop.Replace("_nbv_", "_nv_");

            // Path separators become underscores after the substitution above, so "a->b" reads
            // column "a_b".
            prop = prop.Replace("->","_");

            return row[prop].ToString();

        }

    }
}
