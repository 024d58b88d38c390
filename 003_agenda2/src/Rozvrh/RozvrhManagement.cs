/*
 * Loads per-teacher weekly time ranges from a semicolon-separated text file and returns the ranges
 * that fall on a given calendar day. The constructor creates the hashtable and fills it from a
 * fixed path through SetRozvrhyText. Each entry is keyed by the line's first field and holds rows
 * of four ints: start hour, start minute, stop hour, stop minute. Hours count from Monday 00:00,
 * so a value past 24 reaches later days. GetRozvrhUcitel converts each range to seconds, shifts it
 * by the day's offset, clips it to that day and turns the bounds into DateTime pairs whose date
 * part carries no meaning.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using MainTools;

namespace agenda2.Rozvrh
{
    public class RozvrhManagement
    {
        protected MainForm m_Form;
        protected Hashtable m_Rozvrhy;

        public RozvrhManagement(MainForm mForm)
        {
            m_Form = mForm;

            m_Rozvrhy = new Hashtable();
            string file = "c:\\rozvrhy.txt";
            SetRozvrhyText(file);
        }

        protected Hashtable GetRozvrh()
        {
            return null;
        }

        public void SetRozvrhyText(string subor)
        {
            try
            {
                // A missing file is not an error; the table simply stays empty.
                if (!File.Exists(subor))
                    return;

                StreamReader r;
                r = new StreamReader(subor);
                try
                {

                string line;

                while ((line = r.ReadLine()) != null)
                {
                    string[] pd, plany, cas;
                    int[][] poleIdPlanov;
                    int i;
                    // Expected line shape is id;h:m-h:m;h:m-h:m. A segment without '-' or ':' or
                    // with a non-number throws, and the catch below shows it. Entries added before
                    // that line stay in the table.
                    pd = line.Split(new char[] { ';' });

                    // A line with no ';' yields a zero-length range array for its id.
                    poleIdPlanov = new int[pd.Length - 1][];

                    for (i = 1; i < pd.Length; i++)
                    {
                        plany = pd[i].Split(new char[] { '-' });
                        cas = plany[0].Split(new char[] { ':' });
                        string[] cas2 = plany[1].Split(new char[] { ':' });
                        poleIdPlanov[i - 1] = new int[4];
                        poleIdPlanov[i - 1][0] = int.Parse(cas[0]);
                        poleIdPlanov[i - 1][1] = int.Parse(cas[1]);
                        poleIdPlanov[i - 1][2] = int.Parse(cas2[0]);
                        poleIdPlanov[i - 1][3] = int.Parse(cas2[1]);
                    }

                    // Hashtable.Add throws on a repeated id, which ends loading at that line.
                    this.m_Rozvrhy.Add(pd[0], poleIdPlanov);
                }
                }
                finally
                {
                    // The finally block closes the reader even when parsing throws, before the
                    // outer catch runs.
                    r.Close();
                }
            }
            catch (Exception e)
            {
                evberaMessageBox.Show(e.ToString());
            }
        }
        public DateTime[][] GetRozvrhUcitel(int ucitel_id, DateTime den)
        {
            // The lookup key is the id as text. An unknown id returns null, not an empty array.
            int[][] rozvrh = (int[][])this.m_Rozvrhy[ucitel_id.ToString()];

            if (rozvrh == null)
                return null;

            int dayInWeek = RozvrhManagement.GetDayInWeek(den.DayOfWeek);
            // Offset of the requested day in seconds from Monday 00:00. For Wednesday, 2 * 24 *
            // 3600 = 172800.
            int shiftSeconds = RozvrhManagement.GetSeconds(dayInWeek * 24, 0);
            int daySeconds = RozvrhManagement.GetSeconds(24, 0);// uvazujeme vo vnutri dna
            ArrayList list = new ArrayList();
            int i;
            for (i = 0; i < rozvrh.Length; i++)
            {
                int start = RozvrhManagement.GetSeconds(rozvrh[i][0], rozvrh[i][1]);
                int stop = RozvrhManagement.GetSeconds(rozvrh[i][2], rozvrh[i][3]);

                // obmedzi sa len na dany den
                start -= shiftSeconds;
                stop -= shiftSeconds;

                // Keeps only ranges that overlap the day window [0, 86400). For example, on
                // Tuesday (shift 86400) the range 23:00-25:30 becomes -3600..5400. Start is
                // clipped to 0, giving 00:00-01:30 of that Tuesday.
                if (stop >= 0 && start < daySeconds)
                {
                    if (start < 0) start = 0;
                    // The stop time is capped at 86399, which is 23:59:59, so GetTimeBySec never
                    // receives a full 24 hours.
                    if (stop >= daySeconds) stop = daySeconds - 1;

                    list.Add(new DateTime[] { RozvrhManagement.GetTimeBySec(start), RozvrhManagement.GetTimeBySec(stop) });
                }
            }

            DateTime[][] arr = new DateTime[list.Count][];
            int j;
            for (j = 0; j < list.Count; j++)
                arr[j] = (DateTime[])list[j];

            return arr;
        }

        private static int GetDayInWeek(DayOfWeek den)
        {
            if (den == DayOfWeek.Monday) { return 0; }
            if (den == DayOfWeek.Tuesday) { return 1; }
            if (den == DayOfWeek.Wednesday) { return 2; }
            if (den == DayOfWeek.Thursday) { return 3; }
            if (den == DayOfWeek.Friday) { return 4; }
            if (den == DayOfWeek.Saturday) { return 5; }
            if (den == DayOfWeek.Sunday) { return 6; }
            return -1;
        }

        private static int GetSeconds(int hour, int min)
        {
            return hour * 3600 + min * 60;
        }

        /// <summary>
        /// Splits seconds into hours, minutes and seconds on a fixed date. For example, 5400 gives
        /// 01:30:00. Input must be 0..86399, or the DateTime constructor throws.
        /// </summary>
        private static DateTime GetTimeBySec(int sec)
        {
            int cs = sec % 60;
            sec = sec / 60;
            int cm = sec % 60;
            int ch = sec / 60;
            // pri prevziati sa vlastne nezohladnuje datum
            DateTime date = new DateTime(2000, 1, 1, ch, cm, cs);
            return date;
        }

    }
}
