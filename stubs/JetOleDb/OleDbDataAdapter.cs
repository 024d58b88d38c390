// Stand-in for System.Data.OleDb.OleDbDataAdapter of the Jet OLE DB provider: DbDataAdapter
// does Fill and Update with the stand-in's commands.
using System.ComponentModel;
using System.Data.Common;

namespace System.Data.OleDb
{
	/// <summary>
	/// Unlike the real class, this stub declares no RowUpdating or RowUpdated events and no Fill
	/// overload taking an ADO Recordset.
	/// </summary>
	public sealed class OleDbDataAdapter : DbDataAdapter, IDbDataAdapter, ICloneable
	{
		private OleDbCommand m_selectCommand;
		private OleDbCommand m_insertCommand;
		private OleDbCommand m_updateCommand;
		private OleDbCommand m_deleteCommand;

		public OleDbDataAdapter()
		{
		}

		public OleDbDataAdapter(OleDbCommand selectCommand)
		{
			SelectCommand = selectCommand;
		}

		public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
		{
			SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
		}

		public OleDbDataAdapter(string selectCommandText, string selectConnectionString)
		{
			SelectCommand = new OleDbCommand(selectCommandText, new OleDbConnection(selectConnectionString));
		}

		private OleDbDataAdapter(OleDbDataAdapter from) : base(from)
		{
		}

		[DefaultValue(null)]
		public new OleDbCommand SelectCommand
		{
			get => m_selectCommand;
			set => m_selectCommand = value;
		}

		[DefaultValue(null)]
		public new OleDbCommand InsertCommand
		{
			get => m_insertCommand;
			set => m_insertCommand = value;
		}

		[DefaultValue(null)]
		public new OleDbCommand UpdateCommand
		{
			get => m_updateCommand;
			set => m_updateCommand = value;
		}

		[DefaultValue(null)]
		public new OleDbCommand DeleteCommand
		{
			get => m_deleteCommand;
			set => m_deleteCommand = value;
		}

		IDbCommand IDbDataAdapter.SelectCommand
		{
			get => m_selectCommand;
			set => m_selectCommand = (OleDbCommand)value;
		}

		IDbCommand IDbDataAdapter.InsertCommand
		{
			get => m_insertCommand;
			set => m_insertCommand = (OleDbCommand)value;
		}

		IDbCommand IDbDataAdapter.UpdateCommand
		{
			get => m_updateCommand;
			set => m_updateCommand = (OleDbCommand)value;
		}

		IDbCommand IDbDataAdapter.DeleteCommand
		{
			get => m_deleteCommand;
			set => m_deleteCommand = (OleDbCommand)value;
		}

		object ICloneable.Clone()
		{
			var a = new OleDbDataAdapter(this);
			a.m_selectCommand = (OleDbCommand)m_selectCommand?.Clone();
			a.m_insertCommand = (OleDbCommand)m_insertCommand?.Clone();
			a.m_updateCommand = (OleDbCommand)m_updateCommand?.Clone();
			a.m_deleteCommand = (OleDbCommand)m_deleteCommand?.Clone();
			return a;
		}
	}
}
