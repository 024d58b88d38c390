/*
 * Gathers, as fields of one Component, an OLE DB connection, a large set of OleDbDataAdapter
 * objects and numbered OleDbCommand objects for select, insert, update and delete statements, a
 * reference to the main form and two version numbers. The constructor stores the form in m_Form
 * and then calls InitializeComponent, in that order. The adapters and the connection are public,
 * so any code holding this object can call Fill and Update on an adapter directly. The commands
 * are private and reachable only from inside the class.
 */
namespace agenda2 {
	using System.Data.OleDb;
	using System.Data.SqlClient;
	using System.ComponentModel;

	public partial class database : System.ComponentModel.Component{
		#region Data Adapters
		/// <summary>
		/// Each adapter moves rows between a DataTable and the database. Fill runs its
		/// SelectCommand and loads the result. Update sends each changed row back through
		/// InsertCommand, UpdateCommand or DeleteCommand, chosen by the row's RowState (Added,
		/// Modified or Deleted). These fields start as null and the constructor body assigns none
		/// of them, so each holds only what InitializeComponent gives it.
		/// </summary>
		public System.Data.OleDb.OleDbDataAdapter DARights;
		public System.Data.OleDb.OleDbDataAdapter DAVseob;
		public System.Data.OleDb.OleDbDataAdapter DAagSettings;
		public System.Data.OleDb.OleDbDataAdapter DAPremenne;
		/// <summary>
		/// For any of these adapters, a second Fill into the same DataTable does not clear it
		/// first. If the table has a primary key, incoming rows with a matching key overwrite the
		/// existing ones. Without a key the rows are appended again, so a query returning two rows
		/// leaves four after two calls.
		/// </summary>
		public System.Data.OleDb.OleDbDataAdapter DAUdalosti;
		public System.Data.OleDb.OleDbDataAdapter DAKruzok;
		public System.Data.OleDb.OleDbDataAdapter DAKruzokStudent;
		public System.Data.OleDb.OleDbDataAdapter DAVysvedcenie;
		public System.Data.OleDb.OleDbDataAdapter DATrieda;
		public System.Data.OleDb.OleDbDataAdapter DAPredmet;
		public System.Data.OleDb.OleDbDataAdapter DAInventarTyp;
		/// <summary>
		/// These four commands share the number 6 in their names and cover select, insert, update
		/// and delete. Nothing in the declarations shows which adapter uses them. Being private,
		/// their text, parameters and connection can be set only from inside this class.
		/// </summary>
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand6;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand6;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand6;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand6;
		/// <summary>
		/// Update may meet a row whose change needs a command the adapter lacks, for example a
		/// Deleted row while DeleteCommand is null. It then throws InvalidOperationException and
		/// stops. Rows already sent keep their changes in the database, while that row and the ones
		/// after it stay pending in the DataTable.
		/// </summary>
		public System.Data.OleDb.OleDbDataAdapter DAStat;
		public System.Data.OleDb.OleDbDataAdapter DATitul;
		public System.Data.OleDb.OleDbDataAdapter DAKraj;
		public System.Data.OleDb.OleDbDataAdapter DAOkres;
		public System.Data.OleDb.OleDbDataAdapter DANarodnost;
		public System.Data.OleDb.OleDbDataAdapter DAPohlavie;
		public System.Data.OleDb.OleDbDataAdapter DAFirma;
		public System.Data.OleDb.OleDbDataAdapter DAUcebna;
		public System.Data.OleDb.OleDbDataAdapter DAKniznica;
		public System.Data.OleDb.OleDbDataAdapter DAInventar;
		public System.Data.OleDb.OleDbDataAdapter DAUcitel;
		public System.Data.OleDb.OleDbDataAdapter DAZnamka;
		public System.Data.OleDb.OleDbDataAdapter DAPrimacky;
		public System.Data.OleDb.OleDbDataAdapter DAMaturita;
		public System.Data.OleDb.OleDbDataAdapter DADochadzka;
		public System.Data.OleDb.OleDbDataAdapter DAPrimacieSkusky;
		#endregion Data Adapters
		/// <summary>
		/// Set from the constructor argument before InitializeComponent runs, and never checked for
		/// null. Passing null leaves it null, and any dereference of it then throws
		/// NullReferenceException. Being a public field, any holder of this object can also replace
		/// it later.
		/// </summary>
		public MainForm m_Form;
		/// <summary>
		/// OLE DB text commands bind parameters by position, not by name: each ? in the command
		/// text takes the next entry of the Parameters collection. If the placeholders in a
		/// statement are reordered but its parameters are not, values go into the wrong columns
		/// when the types happen to fit, and the statement fails on conversion when they do not.
		/// </summary>
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand1;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand1;
		/// <summary>
		/// An adapter's UpdateCommand or DeleteCommand can report zero affected rows, for example
		/// when its WHERE clause compares original values and the row changed in the database after
		/// it was loaded. Update then throws DBConcurrencyException for that row. If the adapter's
		/// ContinueUpdateOnError is true, the row gets a RowError instead and the remaining rows
		/// are still processed.
		/// </summary>
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand12;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand12;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand12;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand12;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand24;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand24;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand24;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand24;
		/// <summary>
		/// After a row is sent successfully, Update accepts it and the row becomes Unchanged, so a
		/// second Update on the same table sends nothing and returns 0. A table that is empty or
		/// has no changes also returns 0 without any statement reaching the database.
		/// </summary>
		public System.Data.OleDb.OleDbDataAdapter DACinnost;
		public System.Data.OleDb.OleDbDataAdapter DACinnostUcitel;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand30;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand30;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand30;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand30;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand29;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand29;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand29;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand29;
		/// <summary>
		/// When two adapters write to tables where one references the other, the order of Update
		/// calls matters. Inserts into the referenced table must reach the database before the rows
		/// pointing at them. Deletes run in the opposite order. Otherwise the database rejects the
		/// statement.
		/// </summary>
		public System.Data.OleDb.OleDbDataAdapter DAOdbor;
		public System.Data.OleDb.OleDbDataAdapter DAMailLog;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand32;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand32;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand32;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand32;
		public System.Data.OleDb.OleDbDataAdapter DAPrintLog;
		public System.Data.OleDb.OleDbDataAdapter DAKomisia;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand7;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand7;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand7;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand7;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand11;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand11;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand11;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand11;
		public System.Data.OleDb.OleDbDataAdapter DAPrimackyVysledok;
		public System.Data.OleDb.OleDbDataAdapter DAZnamkyUdalost;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand27;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand27;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand27;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand27;
		public System.Data.OleDb.OleDbDataAdapter DAKvalifB;
		public System.Data.OleDb.OleDbDataAdapter DASkola;
		public System.Data.OleDb.OleDbDataAdapter DAKvalifC;
		public System.Data.OleDb.OleDbDataAdapter DAStudent;
		/// <summary>
		/// The numbers in command names do not follow declaration order: 27 is followed here by 9
		/// and 10. Look a command up by its full name, not by its position in this list.
		/// </summary>
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand9;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand9;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand9;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand9;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand10;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand10;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand10;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand10;
		public System.Data.OleDb.OleDbDataAdapter DAStudentExtra;
		public System.Data.OleDb.OleDbDataAdapter DALoginLog;
		public System.Data.OleDb.OleDbDataAdapter DAStudentGlobal;
		public System.Data.OleDb.OleDbDataAdapter DASkladUcebnic;
		public System.Data.OleDb.OleDbDataAdapter DAUcebnicaTyp;
		/// <summary>
		/// Here the select command carries 19 while the insert, update and delete next to it carry
		/// 18. The names alone decide nothing: a command belongs to whichever adapter property it
		/// is assigned to.
		/// </summary>
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand19;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand18;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand18;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand18;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand41;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand41;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand41;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand41;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand35;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand35;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand35;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand35;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand13;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand13;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand13;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand13;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand28;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand28;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand28;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand28;
		/// <summary>
		/// Fill needs a SelectCommand with a connection set. If either is missing, Fill throws
		/// InvalidOperationException instead of returning zero rows.
		/// </summary>
		public System.Data.OleDb.OleDbDataAdapter DAZamestnanecTyp;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand45;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand45;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand45;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand45;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand43;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand43;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand43;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand43;
		public System.Data.OleDb.OleDbDataAdapter DAZaverecnaSprava;
		public System.Data.OleDb.OleDbDataAdapter DAVyber;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand47;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand47;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand47;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand47;
		public System.Data.OleDb.OleDbDataAdapter DAStudentPredmet;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand48;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand48;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand48;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand48;
		/// <summary>
		/// Fill returns the number of rows it added or refreshed in the DataTable. A query that
		/// matches nothing returns 0 and leaves the rows already in the table as they were.
		/// </summary>
		public System.Data.OleDb.OleDbDataAdapter DAZvonenie;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand46;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand46;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand46;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand46;
		public System.Data.OleDb.OleDbDataAdapter DAZvonenieZvuk;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand49;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand49;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand49;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand49;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand50;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand50;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand50;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand50;
		public System.Data.OleDb.OleDbDataAdapter DAZriadSkola;
		public System.Data.OleDb.OleDbDataAdapter DAZriadKruzok;
		public System.Data.OleDb.OleDbDataAdapter DAZriadOdbor;
		public System.Data.OleDb.OleDbDataAdapter DAZriadUcebna;
		public System.Data.OleDb.OleDbDataAdapter DABudova;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand55;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand55;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand55;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand55;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand52;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand52;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand52;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand52;
		public System.Data.OleDb.OleDbDataAdapter DAZriadRocnikStatistika;
		public System.Data.OleDb.OleDbDataAdapter DADochSystemParametre;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand58;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand58;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand58;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand58;
		public System.Data.OleDb.OleDbDataAdapter DATerminal;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand59;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand59;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand59;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand59;
		/// <summary>
		/// An OLE DB insert command does not hand back a key that the database generates. If a
		/// table assigns its own key, the DataTable row keeps the value it had before the insert
		/// unless code reads the new key back, for example in the adapter's RowUpdated event.
		/// </summary>
		public System.Data.OleDb.OleDbDataAdapter DAPristup;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand60;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand60;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand60;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand60;
		public System.Data.OleDb.OleDbDataAdapter DAPristupCasy;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand61;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand61;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand61;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand61;
		public System.Data.OleDb.OleDbDataAdapter DAPristupOsobaTerminal;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand62;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand62;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand62;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand62;
		public System.Data.OleDb.OleDbDataAdapter DAZriadUcitel;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand63;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand63;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand63;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand63;
		public System.Data.OleDb.OleDbDataAdapter DAZnamkyExtra;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand64;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand64;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand64;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand64;
		public System.Data.OleDb.OleDbDataAdapter DAZriadObec;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand65;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand65;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand65;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand65;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand57;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand57;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand57;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand57;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand51;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand51;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand51;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand51;
		public System.Data.OleDb.OleDbDataAdapter DAZriadUcebnyPlan;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand66;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand66;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand66;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand66;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand53;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand53;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand53;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand53;
		public System.Data.OleDb.OleDbDataAdapter DAMaturitnaSkupina;
		public System.Data.OleDb.OleDbDataAdapter DAVcelicka;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand54;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand54;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand54;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand54;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand22;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand21;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand21;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand21;
		public System.Data.OleDb.OleDbDataAdapter DAZriadStudent;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand68;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand68;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand68;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand68;
		public System.Data.OleDb.OleDbDataAdapter DASMS;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand69;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand69;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand69;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand69;
		public System.Data.OleDb.OleDbDataAdapter DAMaturitaOpravna;
		public System.Data.OleDb.OleDbDataAdapter DAAbsolventskaSkuska;
		public System.Data.OleDb.OleDbDataAdapter DAZaverecnaSkuska;
		public System.Data.OleDb.OleDbDataAdapter DAUraz;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand73;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand73;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand73;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand73;
		public System.Data.OleDb.OleDbDataAdapter DAPlatba;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand36;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand36;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand36;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand36;
		/// <summary>
		/// The select command of the set numbered 70 is declared much further down, just before
		/// DAStudentRIS. Field order has no effect at run time, because a command is tied to an
		/// adapter only by the code that assigns it.
		/// </summary>
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand70;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand70;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand70;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand5;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand5;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand5;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand5;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand44;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand44;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand44;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand44;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand21;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand20;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand20;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand20;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand20;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand19;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand19;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand19;
		public System.Data.OleDb.OleDbDataAdapter DAMaturitaPredmetStudent;
		public System.Data.OleDb.OleDbDataAdapter DAKomisiaZaverAbsol;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand67;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand67;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand67;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand67;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand71;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand71;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand71;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand71;
		public System.Data.OleDb.OleDbDataAdapter DAPlanVzdelavaci;
		public System.Data.OleDb.OleDbDataAdapter DAPlanPredmet;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand74;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand74;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand74;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand74;
		public System.Data.OleDb.OleDbDataAdapter DADokument;
		public System.Data.OleDb.OleDbDataAdapter DAUcebneOsnovy;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand14;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand14;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand14;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand14;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand80;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand80;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand80;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand80;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand79;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand79;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand79;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand79;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand77;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand77;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand77;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand77;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand78;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand78;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand78;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand78;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand33;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand33;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand33;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand33;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand2;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand2;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand2;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand2;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand18;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand23;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand23;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand23;
		public System.Data.OleDb.OleDbDataAdapter DAStudentProperty;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand81;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand81;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand81;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand81;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand16;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand16;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand16;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand16;
		/// <summary>
		/// When Fill or Update runs on a closed connection, the adapter opens it and closes it
		/// again when done. If the connection is already open, the adapter leaves it open. Opening
		/// it once before several Fill calls therefore saves an open and a close per call, but the
		/// code that opened it must also close it. Being public, it can be replaced or closed by
		/// any holder of this object, and that affects every command bound to it.
		/// </summary>
		public System.Data.OleDb.OleDbConnection mainDBConnection;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand42;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand42;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand42;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand42;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand8;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand8;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand8;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand8;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand4;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand4;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand4;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand4;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand25;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand25;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand25;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand25;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand56;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand56;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand56;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand56;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand26;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand26;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand26;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand26;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand39;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand39;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand39;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand39;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand75;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand75;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand75;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand75;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand37;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand37;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand37;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand37;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand38;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand38;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand38;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand38;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand15;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand15;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand15;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand15;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand76;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand76;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand76;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand76;
		/// <summary>
		/// By default Fill adds any column the query returns that the DataTable lacks
		/// (MissingSchemaAction.Add). A select that gains a column therefore widens the table
		/// silently instead of failing, and the added column carries no key information.
		/// </summary>
		public System.Data.OleDb.OleDbDataAdapter DAKomisionalnaSkuska;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand72;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand72;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand72;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand72;
		public System.Data.OleDb.OleDbDataAdapter DASkolenie;
		public System.Data.OleDb.OleDbDataAdapter DASkolenieUcitel;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand17;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand17;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand17;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand17;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand83;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand83;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand83;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand83;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand82;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand82;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand82;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand82;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand34;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand34;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand34;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand34;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand23;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand22;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand22;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand22;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand84;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand84;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand84;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand84;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand31;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand31;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand31;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand31;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand3;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand3;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand3;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand3;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand40;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand40;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand40;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand40;
		/// <summary>
		/// Unless the commands are enlisted in an OleDbTransaction, each statement commits on its
		/// own. A failure in a later Update call, or later in the same call, leaves the earlier
		/// writes in the database.
		/// </summary>
		public System.Data.OleDb.OleDbDataAdapter DAKnihaPozicka;
		/// <summary>
		/// Four commands with plain numbered names, declared together, the same count as one
		/// select, insert, update and delete set. Their roles cannot be read from the names, only
		/// from where they are assigned.
		/// </summary>
		private System.Data.OleDb.OleDbCommand oleDbCommand1;
		private System.Data.OleDb.OleDbCommand oleDbCommand2;
		private System.Data.OleDb.OleDbCommand oleDbCommand3;
		private System.Data.OleDb.OleDbCommand oleDbCommand4;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand85;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand85;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand85;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand85;
		/// <summary>
		/// Fill marks the rows it loads as Unchanged by default (AcceptChangesDuringFill). An
		/// Update right after a Fill therefore sends nothing until the rows are edited, added or
		/// deleted.
		/// </summary>
		public System.Data.OleDb.OleDbDataAdapter DATematickyCelok;
		public System.Data.OleDb.OleDbDataAdapter DAPlanPrace;
		private System.Data.OleDb.OleDbCommand oleDbCommand5;
		private System.Data.OleDb.OleDbCommand oleDbCommand6;
		private System.Data.OleDb.OleDbCommand oleDbCommand7;
		private System.Data.OleDb.OleDbCommand oleDbCommand8;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand86;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand86;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand86;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand86;
		public System.Data.OleDb.OleDbDataAdapter DAKniznicaTyp;
		public System.Data.OleDb.OleDbDataAdapter DAObjektProperty;
		private System.Data.OleDb.OleDbCommand oleDbCommand9;
		private System.Data.OleDb.OleDbCommand oleDbCommand10;
		private System.Data.OleDb.OleDbCommand oleDbCommand11;
		private System.Data.OleDb.OleDbCommand oleDbCommand12;
		/// <summary>
		/// Fill into a DataSet without a table name writes to a table named Table unless the
		/// adapter's TableMappings map it elsewhere. Two adapters filled that way into one DataSet
		/// would land in the same table, mixing their rows.
		/// </summary>
		public System.Data.OleDb.OleDbDataAdapter DASkupina;
		private System.Data.OleDb.OleDbCommand oleDbCommand13;
		private System.Data.OleDb.OleDbCommand oleDbCommand14;
		private System.Data.OleDb.OleDbCommand oleDbCommand15;
		private System.Data.OleDb.OleDbCommand oleDbCommand16;
		public System.Data.OleDb.OleDbDataAdapter DASkupinaStudent;
		private System.Data.OleDb.OleDbCommand oleDbCommand17;
		private System.Data.OleDb.OleDbCommand oleDbCommand18;
		private System.Data.OleDb.OleDbCommand oleDbCommand19;
		private System.Data.OleDb.OleDbCommand oleDbCommand20;
		public System.Data.OleDb.OleDbDataAdapter DADovodPrerusenia;
		private System.Data.OleDb.OleDbCommand oleDbCommand21;
		private System.Data.OleDb.OleDbCommand oleDbCommand22;
		private System.Data.OleDb.OleDbCommand oleDbCommand23;
		private System.Data.OleDb.OleDbCommand oleDbCommand24;
		public System.Data.OleDb.OleDbDataAdapter DAOddelenie;
		private System.Data.OleDb.OleDbCommand oleDbCommand25;
		private System.Data.OleDb.OleDbCommand oleDbCommand26;
		private System.Data.OleDb.OleDbCommand oleDbCommand27;
		private System.Data.OleDb.OleDbCommand oleDbCommand28;
		/// <summary>
		/// An OleDbCommand waits 30 seconds by default (CommandTimeout) before giving up. A longer
		/// query or update through any of these commands throws at that point unless the timeout is
		/// raised on that command.
		/// </summary>
		public System.Data.OleDb.OleDbDataAdapter DAVysetrenie;
		private System.Data.OleDb.OleDbCommand oleDbCommand29;
		private System.Data.OleDb.OleDbCommand oleDbCommand30;
		private System.Data.OleDb.OleDbCommand oleDbCommand31;
		private System.Data.OleDb.OleDbCommand oleDbCommand32;
		public System.Data.OleDb.OleDbDataAdapter DAZakonnyZastupca;
		private System.Data.OleDb.OleDbCommand oleDbCommand33;
		private System.Data.OleDb.OleDbCommand oleDbCommand34;
		private System.Data.OleDb.OleDbCommand oleDbCommand35;
		private System.Data.OleDb.OleDbCommand oleDbCommand36;
		public System.Data.OleDb.OleDbDataAdapter DARISCall;
		private System.Data.OleDb.OleDbCommand oleDbCommand37;
		private System.Data.OleDb.OleDbCommand oleDbCommand38;
		private System.Data.OleDb.OleDbCommand oleDbCommand39;
		private System.Data.OleDb.OleDbCommand oleDbCommand40;
		public System.Data.OleDb.OleDbDataAdapter DAUcitelRIS;
		private System.Data.OleDb.OleDbCommand oleDbCommand41;
		private System.Data.OleDb.OleDbCommand oleDbCommand42;
		private System.Data.OleDb.OleDbCommand oleDbCommand43;
		private System.Data.OleDb.OleDbCommand oleDbCommand44;
		public System.Data.OleDb.OleDbDataAdapter DAObjektPropertyRok;
		private System.Data.OleDb.OleDbCommand oleDbCommand45;
		private System.Data.OleDb.OleDbCommand oleDbCommand46;
		private System.Data.OleDb.OleDbCommand oleDbCommand47;
		private System.Data.OleDb.OleDbCommand oleDbCommand48;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand70;
		public System.Data.OleDb.OleDbDataAdapter DAStudentRIS;
		private System.Data.OleDb.OleDbCommand oleDbCommand49;
		private System.Data.OleDb.OleDbCommand oleDbCommand50;
		private System.Data.OleDb.OleDbCommand oleDbCommand51;
		private System.Data.OleDb.OleDbCommand oleDbCommand52;
		/// <summary>
		///		Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Komponent databazy hlavneho formulara: vytvori adaptery a prikazy.
		/// </summary>
		public database(MainForm form)
		{
			// The form is stored first so that code running inside InitializeComponent and reading
			// m_Form finds it set. Swapping these two lines would leave m_Form null for the whole
			// initialization.
			m_Form = form;
			// This is the only other step in the constructor. Any adapter, command or connection
			// field that this call does not assign stays null, and its first use then throws
			// NullReferenceException.
			InitializeComponent();
		}
		/// <summary>
		/// Plain int fields start at 0, and the constructor body does not set this one. It stays 0
		/// until something assigns it, so a comparison cannot tell an unset value from a real 0.
		/// </summary>
		public int m_SystemVer;
		/// <summary>
		/// Like m_SystemVer, it starts at 0 and is public, so any holder of this object may
		/// overwrite it. Nothing in this class relates its value to m_SystemVer.
		/// </summary>
		public int m_UserVer;
	}
}
