#pragma warning disable 1591

namespace agenda2
{
    public partial class database : System.ComponentModel.Component
    {
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(database));
			this.DARights = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand28 = new System.Data.OleDb.OleDbCommand();
			this.mainDBConnection = new System.Data.OleDb.OleDbConnection();
			this.oleDbInsertCommand28 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand28 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand28 = new System.Data.OleDb.OleDbCommand();
			this.DAVseob = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand23 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand23 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand18 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand23 = new System.Data.OleDb.OleDbCommand();
			this.DAagSettings = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand27 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand27 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand27 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand27 = new System.Data.OleDb.OleDbCommand();
			this.DAPremenne = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
			this.DAUdalosti = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand24 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand24 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand24 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand24 = new System.Data.OleDb.OleDbCommand();
			this.DAKruzok = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand25 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand25 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand25 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand25 = new System.Data.OleDb.OleDbCommand();
			this.DAKruzokStudent = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand26 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand26 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand26 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand26 = new System.Data.OleDb.OleDbCommand();
			this.DAStudent = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand2 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand2 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand2 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand2 = new System.Data.OleDb.OleDbCommand();
			this.DAVysvedcenie = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand5 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand5 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand5 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand5 = new System.Data.OleDb.OleDbCommand();
			this.DATrieda = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand3 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand3 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand3 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand3 = new System.Data.OleDb.OleDbCommand();
			this.DAPredmet = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand4 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand4 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand4 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand4 = new System.Data.OleDb.OleDbCommand();
			this.DAInventarTyp = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand6 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand6 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand6 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand6 = new System.Data.OleDb.OleDbCommand();
			this.DAStat = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand7 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand7 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand7 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand7 = new System.Data.OleDb.OleDbCommand();
			this.DATitul = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand8 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand8 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand8 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand8 = new System.Data.OleDb.OleDbCommand();
			this.DAKraj = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand9 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand9 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand9 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand9 = new System.Data.OleDb.OleDbCommand();
			this.DAOkres = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand10 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand10 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand10 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand10 = new System.Data.OleDb.OleDbCommand();
			this.DANarodnost = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand11 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand11 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand11 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand11 = new System.Data.OleDb.OleDbCommand();
			this.DAPohlavie = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand12 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand12 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand12 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand12 = new System.Data.OleDb.OleDbCommand();
			this.DAFirma = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand13 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand13 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand13 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand13 = new System.Data.OleDb.OleDbCommand();
			this.DAUcebna = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand14 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand14 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand14 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand14 = new System.Data.OleDb.OleDbCommand();
			this.DAKniznica = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand15 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand15 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand15 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand15 = new System.Data.OleDb.OleDbCommand();
			this.DAInventar = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand16 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand16 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand16 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand16 = new System.Data.OleDb.OleDbCommand();
			this.DAUcitel = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand17 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand17 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand17 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand17 = new System.Data.OleDb.OleDbCommand();
			this.DAZnamka = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand18 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand18 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand19 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand18 = new System.Data.OleDb.OleDbCommand();
			this.DAPrimacky = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand19 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand19 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand20 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand19 = new System.Data.OleDb.OleDbCommand();
			this.DAMaturita = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand20 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand20 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand21 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand20 = new System.Data.OleDb.OleDbCommand();
			this.DADochadzka = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand21 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand21 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand22 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand21 = new System.Data.OleDb.OleDbCommand();
			this.DAPrimacieSkusky = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand22 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand22 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand23 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand22 = new System.Data.OleDb.OleDbCommand();
			this.DACinnost = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand29 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand29 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand29 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand29 = new System.Data.OleDb.OleDbCommand();
			this.DACinnostUcitel = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand30 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand30 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand30 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand30 = new System.Data.OleDb.OleDbCommand();
			this.DAOdbor = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand31 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand31 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand31 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand31 = new System.Data.OleDb.OleDbCommand();
			this.DAMailLog = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand32 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand32 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand32 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand32 = new System.Data.OleDb.OleDbCommand();
			this.DAPrintLog = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand33 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand33 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand33 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand33 = new System.Data.OleDb.OleDbCommand();
			this.DAKomisia = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand34 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand34 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand34 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand34 = new System.Data.OleDb.OleDbCommand();
			this.DAPrimackyVysledok = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand35 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand35 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand35 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand35 = new System.Data.OleDb.OleDbCommand();
			this.DAZnamkyUdalost = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand36 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand36 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand36 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand36 = new System.Data.OleDb.OleDbCommand();
			this.DAKvalifB = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand37 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand37 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand37 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand37 = new System.Data.OleDb.OleDbCommand();
			this.DASkola = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand38 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand38 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand38 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand38 = new System.Data.OleDb.OleDbCommand();
			this.DAKvalifC = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand39 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand39 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand39 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand39 = new System.Data.OleDb.OleDbCommand();
			this.DAStudentExtra = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand40 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand40 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand40 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand40 = new System.Data.OleDb.OleDbCommand();
			this.DALoginLog = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand41 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand41 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand41 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand41 = new System.Data.OleDb.OleDbCommand();
			this.DAStudentGlobal = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand42 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand42 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand42 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand42 = new System.Data.OleDb.OleDbCommand();
			this.DASkladUcebnic = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand43 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand43 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand43 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand43 = new System.Data.OleDb.OleDbCommand();
			this.DAUcebnicaTyp = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand44 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand44 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand44 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand44 = new System.Data.OleDb.OleDbCommand();
			this.DAZamestnanecTyp = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand45 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand45 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand45 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand45 = new System.Data.OleDb.OleDbCommand();
			this.DAZaverecnaSprava = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand46 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand46 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand46 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand46 = new System.Data.OleDb.OleDbCommand();
			this.DAVyber = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand47 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand47 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand47 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand47 = new System.Data.OleDb.OleDbCommand();
			this.DAStudentPredmet = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand48 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand48 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand48 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand48 = new System.Data.OleDb.OleDbCommand();
			this.DAZvonenie = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand49 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand49 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand49 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand49 = new System.Data.OleDb.OleDbCommand();
			this.DAZvonenieZvuk = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand50 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand50 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand50 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand50 = new System.Data.OleDb.OleDbCommand();
			this.DAZriadSkola = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand51 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand51 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand51 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand51 = new System.Data.OleDb.OleDbCommand();
			this.DAZriadKruzok = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand52 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand52 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand52 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand52 = new System.Data.OleDb.OleDbCommand();
			this.DAZriadOdbor = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand53 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand53 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand53 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand53 = new System.Data.OleDb.OleDbCommand();
			this.DAVcelicka = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand54 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand54 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand54 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand54 = new System.Data.OleDb.OleDbCommand();
			this.DAZriadUcebna = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand55 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand55 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand55 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand55 = new System.Data.OleDb.OleDbCommand();
			this.DABudova = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand56 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand56 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand56 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand56 = new System.Data.OleDb.OleDbCommand();
			this.DAZriadRocnikStatistika = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand57 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand57 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand57 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand57 = new System.Data.OleDb.OleDbCommand();
			this.DADochSystemParametre = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand58 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand58 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand58 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand58 = new System.Data.OleDb.OleDbCommand();
			this.DATerminal = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand59 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand59 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand59 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand59 = new System.Data.OleDb.OleDbCommand();
			this.DAPristup = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand60 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand60 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand60 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand60 = new System.Data.OleDb.OleDbCommand();
			this.DAPristupCasy = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand61 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand61 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand61 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand61 = new System.Data.OleDb.OleDbCommand();
			this.DAPristupOsobaTerminal = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand62 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand62 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand62 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand62 = new System.Data.OleDb.OleDbCommand();
			this.DAZriadUcitel = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand63 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand63 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand63 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand63 = new System.Data.OleDb.OleDbCommand();
			this.DAZnamkyExtra = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand64 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand64 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand64 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand64 = new System.Data.OleDb.OleDbCommand();
			this.DAZriadObec = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand65 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand65 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand65 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand65 = new System.Data.OleDb.OleDbCommand();
			this.DAZriadUcebnyPlan = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand66 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand66 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand66 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand66 = new System.Data.OleDb.OleDbCommand();
			this.DAMaturitnaSkupina = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand67 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand67 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand67 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand67 = new System.Data.OleDb.OleDbCommand();
			this.DAZriadStudent = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand68 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand68 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand68 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand68 = new System.Data.OleDb.OleDbCommand();
			this.DASMS = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand69 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand69 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand69 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand69 = new System.Data.OleDb.OleDbCommand();
			this.DAMaturitaOpravna = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand70 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand70 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand70 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand70 = new System.Data.OleDb.OleDbCommand();
			this.DAAbsolventskaSkuska = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand71 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand71 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand71 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand71 = new System.Data.OleDb.OleDbCommand();
			this.DAZaverecnaSkuska = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand72 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand72 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand72 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand72 = new System.Data.OleDb.OleDbCommand();
			this.DAUraz = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand73 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand73 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand73 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand73 = new System.Data.OleDb.OleDbCommand();
			this.DAPlatba = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand74 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand74 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand74 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand74 = new System.Data.OleDb.OleDbCommand();
			this.DAMaturitaPredmetStudent = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand75 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand75 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand75 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand75 = new System.Data.OleDb.OleDbCommand();
			this.DAKomisiaZaverAbsol = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand76 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand76 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand76 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand76 = new System.Data.OleDb.OleDbCommand();
			this.DAPlanVzdelavaci = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand77 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand77 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand77 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand77 = new System.Data.OleDb.OleDbCommand();
			this.DAPlanPredmet = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand78 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand78 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand78 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand78 = new System.Data.OleDb.OleDbCommand();
			this.DADokument = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand79 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand79 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand79 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand79 = new System.Data.OleDb.OleDbCommand();
			this.DAUcebneOsnovy = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand80 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand80 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand80 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand80 = new System.Data.OleDb.OleDbCommand();
			this.DAStudentProperty = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand81 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand81 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand81 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand81 = new System.Data.OleDb.OleDbCommand();
			this.DAKomisionalnaSkuska = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand82 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand82 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand82 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand82 = new System.Data.OleDb.OleDbCommand();
			this.DASkolenie = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand83 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand83 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand83 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand83 = new System.Data.OleDb.OleDbCommand();
			this.DASkolenieUcitel = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand84 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand84 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand84 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand84 = new System.Data.OleDb.OleDbCommand();
			this.DAKnihaPozicka = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand2 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand3 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand4 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand85 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand85 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand85 = new System.Data.OleDb.OleDbCommand();
			this.oleDbDeleteCommand85 = new System.Data.OleDb.OleDbCommand();
			this.DATematickyCelok = new System.Data.OleDb.OleDbDataAdapter();
			this.DAPlanPrace = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbCommand5 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand6 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand7 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand8 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand86 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand86 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand86 = new System.Data.OleDb.OleDbCommand();
			this.oleDbDeleteCommand86 = new System.Data.OleDb.OleDbCommand();
			this.DAKniznicaTyp = new System.Data.OleDb.OleDbDataAdapter();
			this.DAObjektProperty = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbCommand9 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand10 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand11 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand12 = new System.Data.OleDb.OleDbCommand();
			this.DASkupina = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbCommand13 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand14 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand15 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand16 = new System.Data.OleDb.OleDbCommand();
			this.DASkupinaStudent = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbCommand17 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand18 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand19 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand20 = new System.Data.OleDb.OleDbCommand();
			this.DADovodPrerusenia = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbCommand21 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand22 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand23 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand24 = new System.Data.OleDb.OleDbCommand();
			this.DAOddelenie = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbCommand25 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand26 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand27 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand28 = new System.Data.OleDb.OleDbCommand();
			this.DAVysetrenie = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbCommand29 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand30 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand31 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand32 = new System.Data.OleDb.OleDbCommand();
			this.DAZakonnyZastupca = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbCommand33 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand34 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand35 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand36 = new System.Data.OleDb.OleDbCommand();
			this.DARISCall = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbCommand37 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand38 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand39 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand40 = new System.Data.OleDb.OleDbCommand();
			this.DAUcitelRIS = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbCommand41 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand42 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand43 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand44 = new System.Data.OleDb.OleDbCommand();
			this.DAObjektPropertyRok = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbCommand45 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand46 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand47 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand48 = new System.Data.OleDb.OleDbCommand();
			this.DAStudentRIS = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbCommand49 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand50 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand51 = new System.Data.OleDb.OleDbCommand();
			this.oleDbCommand52 = new System.Data.OleDb.OleDbCommand();
			this.DARights.DeleteCommand = this.oleDbDeleteCommand28;
			this.DARights.InsertCommand = this.oleDbInsertCommand28;
			this.DARights.SelectCommand = this.oleDbSelectCommand28;
			this.DARights.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
							new System.Data.Common.DataTableMapping("Table", "Rights", new System.Data.Common.DataColumnMapping[] {
										new System.Data.Common.DataColumnMapping("ID", "ID"),
										new System.Data.Common.DataColumnMapping("UcitelID", "UcitelID"),
										new System.Data.Common.DataColumnMapping("RightTypeID", "RightTypeID"),
										new System.Data.Common.DataColumnMapping("p_RightType", "p_RightType"),
										new System.Data.Common.DataColumnMapping("PredmetID", "PredmetID"),
										new System.Data.Common.DataColumnMapping("TriedaID", "TriedaID"),
										new System.Data.Common.DataColumnMapping("IneID", "IneID"),
										new System.Data.Common.DataColumnMapping("p_read_edit_flag", "p_read_edit_flag")})});
			this.DARights.UpdateCommand = this.oleDbUpdateCommand28;
			// 
			// oleDbDeleteCommand28
			// 
			this.oleDbDeleteCommand28.CommandText = resources.GetString("oleDbDeleteCommand28.CommandText");
			this.oleDbDeleteCommand28.Connection = this.mainDBConnection;
			this.oleDbDeleteCommand28.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
							new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null),
							new System.Data.OleDb.OleDbParameter("IsNull_UcitelID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "UcitelID", System.Data.DataRowVersion.Original, true, null),
							new System.Data.OleDb.OleDbParameter("Original_UcitelID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "UcitelID", System.Data.DataRowVersion.Original, null),
							new System.Data.OleDb.OleDbParameter("IsNull_RightTypeID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "RightTypeID", System.Data.DataRowVersion.Original, true, null),
							new System.Data.OleDb.OleDbParameter("Original_RightTypeID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "RightTypeID", System.Data.DataRowVersion.Original, null),
							new System.Data.OleDb.OleDbParameter("IsNull_p_RightType", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_RightType", System.Data.DataRowVersion.Original, true, null),
							new System.Data.OleDb.OleDbParameter("Original_p_RightType", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_RightType", System.Data.DataRowVersion.Original, null),
							new System.Data.OleDb.OleDbParameter("IsNull_PredmetID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "PredmetID", System.Data.DataRowVersion.Original, true, null),
							new System.Data.OleDb.OleDbParameter("Original_PredmetID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PredmetID", System.Data.DataRowVersion.Original, null),
							new System.Data.OleDb.OleDbParameter("IsNull_TriedaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "TriedaID", System.Data.DataRowVersion.Original, true, null),
							new System.Data.OleDb.OleDbParameter("Original_TriedaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "TriedaID", System.Data.DataRowVersion.Original, null),
							new System.Data.OleDb.OleDbParameter("IsNull_IneID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "IneID", System.Data.DataRowVersion.Original, true, null),
							new System.Data.OleDb.OleDbParameter("Original_IneID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "IneID", System.Data.DataRowVersion.Original, null),
							new System.Data.OleDb.OleDbParameter("IsNull_p_read_edit_flag", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_read_edit_flag", System.Data.DataRowVersion.Original, true, null),
							new System.Data.OleDb.OleDbParameter("Original_p_read_edit_flag", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_read_edit_flag", System.Data.DataRowVersion.Original, null)});
			// 
			// mainDBConnection
			// 
			this.mainDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=M:\\projekty\\agenda2\\db\\system.mdb";
			// 
			// oleDbInsertCommand28
			// 
			this.oleDbInsertCommand28.CommandText = "INSERT INTO `Rights` (`ID`, `UcitelID`, `RightTypeID`, `p_RightType`, `PredmetID`" +
				", `TriedaID`, `IneID`, `p_read_edit_flag`) VALUES (?, ?, ?, ?, ?, ?, ?, ?)";
			this.oleDbInsertCommand28.Connection = this.mainDBConnection;
			this.oleDbInsertCommand28.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
							new System.Data.OleDb.OleDbParameter("ID", System.Data.OleDb.OleDbType.Integer, 0, "ID"),
							new System.Data.OleDb.OleDbParameter("UcitelID", System.Data.OleDb.OleDbType.Integer, 0, "UcitelID"),
							new System.Data.OleDb.OleDbParameter("RightTypeID", System.Data.OleDb.OleDbType.Integer, 0, "RightTypeID"),
							new System.Data.OleDb.OleDbParameter("p_RightType", System.Data.OleDb.OleDbType.VarWChar, 0, "p_RightType"),
							new System.Data.OleDb.OleDbParameter("PredmetID", System.Data.OleDb.OleDbType.Integer, 0, "PredmetID"),
							new System.Data.OleDb.OleDbParameter("TriedaID", System.Data.OleDb.OleDbType.Integer, 0, "TriedaID"),
							new System.Data.OleDb.OleDbParameter("IneID", System.Data.OleDb.OleDbType.Integer, 0, "IneID"),
							new System.Data.OleDb.OleDbParameter("p_read_edit_flag", System.Data.OleDb.OleDbType.Integer, 0, "p_read_edit_flag")});
			// 
			// oleDbSelectCommand28
			// 
			this.oleDbSelectCommand28.CommandText = "SELECT * FROM Rights";
			this.oleDbSelectCommand28.Connection = this.mainDBConnection;
			// 
			// oleDbUpdateCommand28
			// 
			this.oleDbUpdateCommand28.CommandText = resources.GetString("oleDbUpdateCommand28.CommandText");
			this.oleDbUpdateCommand28.Connection = this.mainDBConnection;
			this.oleDbUpdateCommand28.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
							new System.Data.OleDb.OleDbParameter("ID", System.Data.OleDb.OleDbType.Integer, 0, "ID"),
							new System.Data.OleDb.OleDbParameter("UcitelID", System.Data.OleDb.OleDbType.Integer, 0, "UcitelID"),
							new System.Data.OleDb.OleDbParameter("RightTypeID", System.Data.OleDb.OleDbType.Integer, 0, "RightTypeID"),
							new System.Data.OleDb.OleDbParameter("p_RightType", System.Data.OleDb.OleDbType.VarWChar, 0, "p_RightType"),
							new System.Data.OleDb.OleDbParameter("PredmetID", System.Data.OleDb.OleDbType.Integer, 0, "PredmetID"),
							new System.Data.OleDb.OleDbParameter("TriedaID", System.Data.OleDb.OleDbType.Integer, 0, "TriedaID"),
							new System.Data.OleDb.OleDbParameter("IneID", System.Data.OleDb.OleDbType.Integer, 0, "IneID"),
							new System.Data.OleDb.OleDbParameter("p_read_edit_flag", System.Data.OleDb.OleDbType.Integer, 0, "p_read_edit_flag"),
							new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null),
							new System.Data.OleDb.OleDbParameter("IsNull_UcitelID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "UcitelID", System.Data.DataRowVersion.Original, true, null),
							new System.Data.OleDb.OleDbParameter("Original_UcitelID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "UcitelID", System.Data.DataRowVersion.Original, null),
							new System.Data.OleDb.OleDbParameter("IsNull_RightTypeID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "RightTypeID", System.Data.DataRowVersion.Original, true, null),
							new System.Data.OleDb.OleDbParameter("Original_RightTypeID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "RightTypeID", System.Data.DataRowVersion.Original, null),
							new System.Data.OleDb.OleDbParameter("IsNull_p_RightType", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_RightType", System.Data.DataRowVersion.Original, true, null),
							new System.Data.OleDb.OleDbParameter("Original_p_RightType", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_RightType", System.Data.DataRowVersion.Original, null),
							new System.Data.OleDb.OleDbParameter("IsNull_PredmetID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "PredmetID", System.Data.DataRowVersion.Original, true, null),
							new System.Data.OleDb.OleDbParameter("Original_PredmetID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PredmetID", System.Data.DataRowVersion.Original, null),
							new System.Data.OleDb.OleDbParameter("IsNull_TriedaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "TriedaID", System.Data.DataRowVersion.Original, true, null),
							new System.Data.OleDb.OleDbParameter("Original_TriedaID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "TriedaID", System.Data.DataRowVersion.Original, null),
							new System.Data.OleDb.OleDbParameter("IsNull_IneID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "IneID", System.Data.DataRowVersion.Original, true, null),
							new System.Data.OleDb.OleDbParameter("Original_IneID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "IneID", System.Data.DataRowVersion.Original, null),
							new System.Data.OleDb.OleDbParameter("IsNull_p_read_edit_flag", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "p_read_edit_flag", System.Data.DataRowVersion.Original, true, null),
							new System.Data.OleDb.OleDbParameter("Original_p_read_edit_flag", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_read_edit_flag", System.Data.DataRowVersion.Original, null)});
			// 
			// DAVseob
			// 
			this.DAVseob.DeleteCommand = this.oleDbDeleteCommand23;
			this.DAVseob.InsertCommand = this.oleDbInsertCommand23;
			this.DAVseob.SelectCommand = this.oleDbSelectCommand18;
			this.DAVseob.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
							new System.Data.Common.DataTableMapping("Table", "Vseob", new System.Data.Common.DataColumnMapping[] {
										new System.Data.Common.DataColumnMapping("p_plati_do", "p_plati_do"),
										new System.Data.Common.DataColumnMapping("p_plati_od", "p_plati_od"),
										new System.Data.Common.DataColumnMapping("VseobID", "VseobID"),
										new System.Data.Common.DataColumnMapping("VseobName", "VseobName"),
										new System.Data.Common.DataColumnMapping("VseobValue", "VseobValue")})});
			this.DAVseob.UpdateCommand = this.oleDbUpdateCommand23;
			// 
			// oleDbDeleteCommand23
			// 
			this.oleDbDeleteCommand23.CommandText = resources.GetString("oleDbDeleteCommand23.CommandText");
			this.oleDbDeleteCommand23.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
							new System.Data.OleDb.OleDbParameter("Original_VseobID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "VseobID", System.Data.DataRowVersion.Original, null),
							new System.Data.OleDb.OleDbParameter("Original_VseobName", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "VseobName", System.Data.DataRowVersion.Original, null),
							new System.Data.OleDb.OleDbParameter("Original_VseobName1", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "VseobName", System.Data.DataRowVersion.Original, null),
							new System.Data.OleDb.OleDbParameter("Original_VseobValue", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "VseobValue", System.Data.DataRowVersion.Original, null),
							new System.Data.OleDb.OleDbParameter("Original_VseobValue1", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "VseobValue", System.Data.DataRowVersion.Original, null),
							new System.Data.OleDb.OleDbParameter("Original_p_plati_do", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_plati_do", System.Data.DataRowVersion.Original, null),
							new System.Data.OleDb.OleDbParameter("Original_p_plati_do1", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_plati_do", System.Data.DataRowVersion.Original, null),
							new System.Data.OleDb.OleDbParameter("Original_p_plati_od", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_plati_od", System.Data.DataRowVersion.Original, null),
							new System.Data.OleDb.OleDbParameter("Original_p_plati_od1", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_plati_od", System.Data.DataRowVersion.Original, null)});
			// 
			// oleDbInsertCommand23
			// 
			this.oleDbInsertCommand23.CommandText = "INSERT INTO Vseob(p_plati_do, p_plati_od, VseobID, VseobName, VseobValue) VALUES " +
				"(?, ?, ?, ?, ?)";
			this.oleDbInsertCommand23.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
							new System.Data.OleDb.OleDbParameter("p_plati_do", System.Data.OleDb.OleDbType.DBDate, 0, "p_plati_do"),
							new System.Data.OleDb.OleDbParameter("p_plati_od", System.Data.OleDb.OleDbType.DBDate, 0, "p_plati_od"),
							new System.Data.OleDb.OleDbParameter("VseobID", System.Data.OleDb.OleDbType.Integer, 0, "VseobID"),
							new System.Data.OleDb.OleDbParameter("VseobName", System.Data.OleDb.OleDbType.VarWChar, 50, "VseobName"),
							new System.Data.OleDb.OleDbParameter("VseobValue", System.Data.OleDb.OleDbType.VarWChar, 255, "VseobValue")});
			// 
			// oleDbSelectCommand18
			// 
			this.oleDbSelectCommand18.CommandText = "SELECT p_plati_do, p_plati_od, VseobID, VseobName, VseobValue FROM Vseob";
			// 
			// oleDbUpdateCommand23
			// 
			this.oleDbUpdateCommand23.CommandText = resources.GetString("oleDbUpdateCommand23.CommandText");
			this.oleDbUpdateCommand23.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
							new System.Data.OleDb.OleDbParameter("p_plati_do", System.Data.OleDb.OleDbType.DBDate, 0, "p_plati_do"),
							new System.Data.OleDb.OleDbParameter("p_plati_od", System.Data.OleDb.OleDbType.DBDate, 0, "p_plati_od"),
							new System.Data.OleDb.OleDbParameter("VseobID", System.Data.OleDb.OleDbType.Integer, 0, "VseobID"),
							new System.Data.OleDb.OleDbParameter("VseobName", System.Data.OleDb.OleDbType.VarWChar, 50, "VseobName"),
							new System.Data.OleDb.OleDbParameter("VseobValue", System.Data.OleDb.OleDbType.VarWChar, 255, "VseobValue"),
							new System.Data.OleDb.OleDbParameter("Original_VseobID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "VseobID", System.Data.DataRowVersion.Original, null),
							new System.Data.OleDb.OleDbParameter("Original_VseobName", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "VseobName", System.Data.DataRowVersion.Original, null),
							new System.Data.OleDb.OleDbParameter("Original_VseobName1", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "VseobName", System.Data.DataRowVersion.Original, null),
							new System.Data.OleDb.OleDbParameter("Original_VseobValue", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "VseobValue", System.Data.DataRowVersion.Original, null),
							new System.Data.OleDb.OleDbParameter("Original_VseobValue1", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "VseobValue", System.Data.DataRowVersion.Original, null),
							new System.Data.OleDb.OleDbParameter("Original_p_plati_do", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_plati_do", System.Data.DataRowVersion.Original, null),
							new System.Data.OleDb.OleDbParameter("Original_p_plati_do1", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_plati_do", System.Data.DataRowVersion.Original, null),
							new System.Data.OleDb.OleDbParameter("Original_p_plati_od", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_plati_od", System.Data.DataRowVersion.Original, null),
							new System.Data.OleDb.OleDbParameter("Original_p_plati_od1", System.Data.OleDb.OleDbType.DBDate, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "p_plati_od", System.Data.DataRowVersion.Original, null)});
			// 
			// DAagSettings
			// 
			this.DAagSettings.DeleteCommand = this.oleDbDeleteCommand27;
			this.DAagSettings.InsertCommand = this.oleDbInsertCommand27;
			this.DAagSettings.SelectCommand = this.oleDbSelectCommand27;
			this.DAagSettings.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
							new System.Data.Common.DataTableMapping("Table", "agSettings", new System.Data.Common.DataColumnMapping[] {
										new System.Data.Common.DataColumnMapping("Hodnota", "Hodnota"),
										new System.Data.Common.DataColumnMapping("HodnotaMemo", "HodnotaMemo"),
										new System.Data.Common.DataColumnMapping("ID", "ID"),
										new System.Data.Common.DataColumnMapping("Meno", "Meno")})});
			this.DAagSettings.UpdateCommand = this.oleDbUpdateCommand27;
			// 
			// oleDbDeleteCommand27
			// 
			this.oleDbDeleteCommand27.CommandText = @"DELETE FROM agSettings WHERE (ID = ?) AND (Hodnota = ? OR ? IS NULL AND Hodnota IS NULL) AND (Meno = ? OR ? IS NULL AND Meno IS NULL)";
			this.InitializeComponentPart2();
			this.InitializeComponentPart3();
			this.InitializeComponentPart4();
			this.InitializeComponentPart5();
			this.InitializeComponentPart6();
			this.InitializeComponentPart7();
			this.InitializeComponentPart8();
			this.InitializeComponentPart9();
			this.InitializeComponentPart10();
			this.InitializeComponentPart11();
			this.InitializeComponentPart12();
			this.InitializeComponentPart13();
			this.InitializeComponentPart14();
			this.InitializeComponentPart15();
			this.InitializeComponentPart16();
			this.InitializeComponentPart17();
			this.InitializeComponentPart18();
			this.InitializeComponentPart19();
			this.InitializeComponentPart20();
			this.InitializeComponentPart21();
			this.InitializeComponentPart22();
			this.InitializeComponentPart23();
			this.InitializeComponentPart24();
			this.InitializeComponentPart25();
			this.InitializeComponentPart26();
			this.InitializeComponentPart27();
			this.InitializeComponentPart28();
			this.InitializeComponentPart29();
			this.InitializeComponentPart30();
			this.InitializeComponentPart31();
			this.InitializeComponentPart32();
			this.InitializeComponentPart33();
			this.InitializeComponentPart34();
			this.InitializeComponentPart35();
			this.InitializeComponentPart36();
			this.InitializeComponentPart37();
			this.InitializeComponentPart38();
			this.InitializeComponentPart39();
			this.InitializeComponentPart40();
			this.InitializeComponentPart41();
		}
	}
}

#pragma warning restore 1591
