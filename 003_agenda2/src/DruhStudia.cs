namespace agenda2 {
    using System.Collections;
    using System.Windows.Forms;

    /// <summary>
    /// Druh štúdia triedy (Trieda.p_druh_studia): podľa dĺžky štúdia v rokoch, ako ho čítajú tlačivá
    /// (DataProp.GetDruhStudiaPropertyValue) a výkazy (dĺžka štúdia). Id 0 je nezadaný druh.
    /// Zoznam druhov v zdrojoch nie je, preto id druhu je jeho dĺžka v rokoch.
    /// </summary>
    public class DruhStudia {
        private static ArrayList m_druhy = new ArrayList();
        private static Hashtable m_id2druh = new Hashtable();

        private int id;
        private string nazov;
        private int dlzka;

        private DruhStudia(int id, string nazov, int dlzka) {
            this.id = id;
            this.nazov = nazov;
            this.dlzka = dlzka;
            m_druhy.Add(this);
            m_id2druh.Add(id, this);
        }

        private static void InitDruhy() {
            if (m_druhy.Count > 0) return;
            new DruhStudia(0, "", 0);
            string[] slovom = { "jednoročné", "dvojročné", "trojročné", "štvorročné", "päťročné", "šesťročné", "sedemročné", "osemročné" };
            for (int i = 0; i < slovom.Length; i++)
                new DruhStudia(i + 1, slovom[i] + " štúdium", i + 1);
        }

        public int ID { get { return id; } }
        public string Nazov { get { return nazov; } }
        public int Dlzka { get { return dlzka; } }
        // kod dĺžky štúdia vo výkaze ÚIPŠ (stĺpec 7a): počet rokov štúdia
        public int uips7a { get { return dlzka; } }

        public static DruhStudia Najdi(int id) {
            InitDruhy();
            return (DruhStudia)(m_id2druh[id]);
        }

        public static void FillCombo(ComboBox c) {
            InitDruhy();
            c.BeginUpdate();
            c.DataSource = m_druhy.ToArray(typeof(DruhStudia));
            c.DisplayMember = "Nazov";
            c.ValueMember = "ID";
            c.EndUpdate();
        }
    }
}
