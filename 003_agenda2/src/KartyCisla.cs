/*
 * Stores a pupil's cards as one string and converts it to and from a list of number/type pairs.
 * The stored form is entries joined by ';', and each entry is the number, '|', then the type code.
 * The constructor parses the string. SaveString writes it back, capped at about 200 characters.
 * UpdateCisloPreTyp chains the two to overwrite or append one card. The type code 0..6 also drives
 * the combo-box texts.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MainTools;
using System.Windows.Forms;

namespace agenda2
{
    public class KartaCislo
    {
        private string m_cislo;
        private int m_typ;

        public KartaCislo(string cislo, int typ)
        {
            m_cislo = cislo;
            m_typ = typ;
        }

        public string Cislo
        {
            get { return m_cislo; }
            set { m_cislo = value; }
        }

        public int Typ
        {
            get { return m_typ; }
            set { m_typ = value; }
        }

        public string SaveString()
        {
            // Replaces the separators inside the number so it cannot split the list or the entry;
            // for example "12;3|4" with type 1 is saved as "12,3_4|1".
            return m_cislo.Replace(";", ",").Replace("|", "_") + "|" + m_typ.ToString();
        }

        public static void FillComboTypKarty(ComboBox c)
        {
            // Builds one item per type code 0..6, the same range that GetTypKartaText names.
            MainTools.ComboItem[] temp = new ComboItem[7];
            for (int i = 0; i < temp.Length; i++)
            {
                temp[i] = new ComboItem(i, GetTypKartaText(i));
            }

            c.BeginUpdate();
            c.Items.Clear();
            c.Items.AddRange(temp);
            // Binding works by member name, so these strings must match the ComboItem members that
            // hold the text and the code.
            c.DisplayMember = "mText";
            c.ValueMember = "mData";
            c.EndUpdate();
        }

        public static string GetTypKartaText(int typ)
        {
            string text;

            switch (typ)
            {
                case 0:
                    {
                        // Type 0 shows as an empty entry, while codes outside 0..6 fall to "N/A"
                        // below.
                        text = "";
                        break;
                    }
                case 1:
                    {
                        text = "ISIC/ITIC karta";
                        break;
                    }
				case 2:
					{
						text = "biela karta";
						break;
					}
				case 3:
					{
						text = "mestská karta";	
						break;
					}
				case 4:
					{
						text = "ŽSR karta";
						break;
					}
				case 5:
					{
						text = "SAD karta";
						break;
					}
				case 6:
					{
						text = "iná karta";
						break;
					}
				default:
					{
						text = "N/A";
						break;
					}
            }

            return text;
        }
    }






    public class KartyCisla
    {
        public List<KartaCislo> m_cisla = new List<KartaCislo>();

        public KartyCisla(string str, bool maIsicLicenciu)
        {
            string[] items = str.Split(';');
            foreach (string item in items)
            {
                // Only whitespace is ignored here; a non-blank item whose first field is empty is
                // skipped further down.
                if (item.Trim() == "")
                    continue;
                string[] kc = item.Split('|');

                // An entry without '|' is an older, untyped number; it gets type 1 when the ISIC
                // flag is set, else 0. For example "123|2;456" with the flag set gives (123,2) and
                // (456,1). Any fields after the second are ignored.
                int typ = kc.Length >= 2 ? Tools.StrToInt(kc[1], 0) : maIsicLicenciu ? 1 : 0;

                if (kc[0] == "")
                    continue;

                KartaCislo ktyp = new KartaCislo(kc[0], typ);
                m_cisla.Add(ktyp);
            }
        }

        public static KartyCisla InitFromString(string str, bool maIsicLicenciu)
        {
            return new KartyCisla(str, maIsicLicenciu);
        }

        public string SaveString()
        {
            StringBuilder sb = new StringBuilder();
            // Output is cut at whole entries. The loop keeps the last joined text that was still
            // at most 200 characters, so an entry that would push past the limit is dropped,
            // together with everything after it.
            int maxRetLen = 200;
            string ret = null;
            bool zacatok = true;
            foreach (KartaCislo item in m_cisla)
            {
                if (item.Cislo == "")
                    continue;

                if (zacatok)
                    zacatok = false;
                else
                    sb.Append(';');

                sb.Append(item.SaveString());

                if (sb.Length > maxRetLen)
                    break;
                else
                    ret = sb.ToString();
            }

            if (sb.Length > maxRetLen)
            {
                // When even the first entry is longer than 200 characters, nothing fits and an
                // empty string is stored.
                if (ret == null)
                    return "";
                else
                    return ret;
            }
            else
                return sb.ToString();
        }

        public static string UpdateIsicCislo(string p_cislo_cipu ,string nove_cislo)
        {
            return UpdateCisloPreTyp(p_cislo_cipu, nove_cislo, 1, false);
        }

        /// <summary>
        /// Funkcia vrati prepisane odlisne cislo kvoli tomu ze dany typ karty moze byt uz evidovany, dve ISIC karty sa nikdy nemoze vyskytovat v hodonoti ciel ktoreho je evolidovat vsetky povolene typy karty
        /// </summary>
        /// <param name="p_cislo_cipu">Retazec ktory sa vrati s upravenim cislom</param>
        /// <param name="nove_cislo">Nove cislo karty</param>
        /// <param name="typ_karty">Typ karty (ISIC,NC....)</param>
        /// <param name="mozuBytViacereKartyTohoIstehoTypu">True,False</param>
        /// <returns>Upraveny retazec</returns>
        public static string UpdateCisloPreTyp(string p_cislo_cipu ,string nove_cislo, int typ_karty,bool mozuBytViacereKartyTohoIstehoTypu)
        {
            // Parsing with the ISIC flag set means an untyped entry counts as type 1 and can be
            // overwritten here.
            KartyCisla cisla_isic = new KartyCisla(p_cislo_cipu, true);
            bool nb = false;
            foreach (KartaCislo kc in cisla_isic.m_cisla)
            {
                if (kc.Typ == typ_karty)
                {
                    // In multi-card mode, only an entry of this type with the identical number is
                    // matched, which leaves it unchanged; a different number falls through to be
                    // appended.
                    if(mozuBytViacereKartyTohoIstehoTypu)//kontrola ak sa da pridat dalsia karta daneho typu
                    {
                        if (kc.Cislo != nove_cislo)
                            continue;
                    }
                    
                    kc.Cislo = nove_cislo;
                    nb = true;
                    break;
                }
            }
            if (!nb)
                cisla_isic.m_cisla.Add(new KartaCislo(nove_cislo, typ_karty));
            // The result goes through the 200-character cap, so an appended card can still be
            // dropped from the saved string.
            return cisla_isic.SaveString();
        }

        public bool Piplo(string s)
        {
            foreach (KartaCislo kc in m_cisla)
            {
                // Uses exact ordinal comparison without trimming, so " 123" does not match "123".
                if (kc.Cislo == s)
                    return true;
            }
            return false;
        }
    }
}
