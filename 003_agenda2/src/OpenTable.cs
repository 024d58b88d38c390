/*
 * Pairs a table's name and id with a cursor that SetZeroPos resets, MoveNext advances and Finished
 * stops once it reaches max.
 */
namespace agenda2
{
    public class OpenTable
    {
        public int id;
        public string strTableName;
        public int x_pos;
        int x_max;

        public bool m_bAllYears;

        public bool m_bMainTable;

        public int pos			{ get { return x_pos; } }
        public void SetZeroPos() { x_pos = 0; }
        public void MoveNext() { x_pos++; }
        /// <summary>
        /// If max is never set, x_max stays 0 and this is true at once.
        /// </summary>
        public bool Finished() { return x_pos >= x_max; }
        public int max { set { x_max = value; } }
    }
}
