/*
 * Turns a serialized string into a list of legal-representative entries, each holding an ID and a
 * relationship code. The string is cut into records with Tools.Split on "{;}", and each record is
 * split on ';'. Blank records, records with fewer than two fields, and records with an unusable ID
 * or code are skipped.
 */
using System;
using System.Collections.Generic;
using MainTools;

namespace agenda2
{
    class ZakonniZastupcovia
    {
        List<ZakonnyZastupca> m_zastupcovia;

        public ZakonniZastupcovia(string str)
        {
            m_zastupcovia = new List<ZakonnyZastupca>();

            string[] vety = Tools.Split(str, "{;}");

            foreach (string veta in vety)
            {
                if (veta.Trim() == "") continue;

                string[] casti = veta.Split(';');

                if (casti.Length < 2) continue;

                int id = Tools.StrToInt(casti[0], -1);
                // -1 is also the fallback passed to StrToInt, so an ID that is literally -1 is
                // skipped just like unparsable text.
                if (id == -1) continue;

                int int_vztah = Tools.StrToInt(casti[1], -1);
                // Only negative codes are rejected. For example, "12;1" yields ID 12 with
                // VZTAH_OTEC.
                if (int_vztah < 0) continue;

                ZakonnyZastupca.Vztah vztah = (ZakonnyZastupca.Vztah)int_vztah;

                ZakonnyZastupca zz = new ZakonnyZastupca();
                zz.ZakonnyZastupcaID = id;
                zz.vztah = vztah;
                 
                m_zastupcovia.Add(zz);
            }
        }
    }
}
