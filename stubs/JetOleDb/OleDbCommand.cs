// Stand-in for System.Data.OleDb.OleDbCommand of the Jet OLE DB provider: the Jet SQL of the
// command is translated by JetSql and run by SQLite, the ? placeholders taking the parameters
// in their order.
using System.ComponentModel;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public sealed class OleDbCommand : DbCommand, ICloneable
	{
		private string m_commandText = "";
		private OleDbConnection m_connection;
		private OleDbTransaction m_transaction;
		private readonly OleDbParameterCollection m_parameters = new OleDbParameterCollection();

		public OleDbCommand()
		{
			CommandType = CommandType.Text;
			CommandTimeout = 30;
			UpdatedRowSource = UpdateRowSource.Both;
			DesignTimeVisible = true;
		}

		public OleDbCommand(string cmdText) : this()
		{
			CommandText = cmdText;
		}

		public OleDbCommand(string cmdText, OleDbConnection connection) : this(cmdText)
		{
			Connection = connection;
		}

		public OleDbCommand(string cmdText, OleDbConnection connection, OleDbTransaction transaction) : this(cmdText, connection)
		{
			Transaction = transaction;
		}

		public override string CommandText
		{
			get => m_commandText;
			set => m_commandText = value ?? "";
		}

		/// <summary>
		/// The stored CommandTimeout is never passed to the SQLite command, so here it sets no time
		/// limit, unlike the real class, which applies it to the execution.
		/// </summary>
		public override int CommandTimeout { get; set; }
		public override CommandType CommandType { get; set; }
		public override bool DesignTimeVisible { get; set; }
		public override UpdateRowSource UpdatedRowSource { get; set; }

		public new OleDbConnection Connection
		{
			get => m_connection;
			set => m_connection = value;
		}

		protected override DbConnection DbConnection
		{
			get => m_connection;
			set => m_connection = (OleDbConnection)value;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new OleDbParameterCollection Parameters => m_parameters;
		protected override DbParameterCollection DbParameterCollection => m_parameters;

		public new OleDbTransaction Transaction
		{
			get => m_transaction;
			set => m_transaction = value;
		}

		protected override DbTransaction DbTransaction
		{
			get => m_transaction;
			set => m_transaction = (OleDbTransaction)value;
		}

		/// <summary>
		/// Does nothing in this stub, unlike the real class, which tries to cancel the running
		/// command.
		/// </summary>
		public override void Cancel()
		{
		}

		/// <summary>
		/// Does nothing in this stub, unlike the real class, which prepares the command at the data
		/// source.
		/// </summary>
		public override void Prepare()
		{
		}

		public new OleDbParameter CreateParameter() => new OleDbParameter();
		protected override DbParameter CreateDbParameter() => CreateParameter();

		public object Clone()
		{
			var c = new OleDbCommand(m_commandText, m_connection, m_transaction);
			c.CommandType = CommandType;
			c.CommandTimeout = CommandTimeout;
			c.UpdatedRowSource = UpdatedRowSource;
			foreach (OleDbParameter p in m_parameters) c.Parameters.Add((OleDbParameter)p.Clone());
			return c;
		}

		/// <summary>Builds the SQLite command: translated text and the positional parameters.</summary>
		private SqliteCommand CreateInner(string method)
		{
			if (m_connection == null)
				throw new InvalidOperationException(method + ": Connection property has not been initialized.");
			if (m_connection.State != ConnectionState.Open)
				throw new InvalidOperationException(method + " requires an open and available Connection. The connection's current state is closed.");
			string text = m_commandText;
			if (CommandType == CommandType.TableDirect)
				text = "SELECT * FROM [" + text + "]";
			int placeholders;
			string sql = JetSql.Translate(text, out placeholders);
			if (placeholders > m_parameters.Count)
				throw new OleDbException("No value given for one or more required parameters.", -1, null);
			var cmd = m_connection.Inner.CreateCommand();
			cmd.CommandText = sql;
			// With no Transaction set, the command runs outside any open transaction, unlike the
			// real class, which throws InvalidOperationException when the connection has a pending
			// local transaction.
			if (m_transaction != null) cmd.Transaction = m_transaction.Inner;
			for (int i = 0; i < placeholders; i++)
			{
				var p = new SqliteParameter();
				p.Value = m_parameters[i].SqliteValue();
				cmd.Parameters.Add(p);
			}
			return cmd;
		}

		public override int ExecuteNonQuery()
		{
			using (var cmd = CreateInner("ExecuteNonQuery"))
			{
				try
				{
					return cmd.ExecuteNonQuery();
				}
				catch (SqliteException ex)
				{
					throw OleDbException.Z(ex, m_commandText);
				}
			}
		}

		public override object ExecuteScalar()
		{
			using (var reader = ExecuteReader(CommandBehavior.Default))
			{
				if (reader.Read() && reader.FieldCount > 0)
					return reader.GetValue(0);
				return null;
			}
		}

		public new OleDbDataReader ExecuteReader() => ExecuteReader(CommandBehavior.Default);

		public new OleDbDataReader ExecuteReader(CommandBehavior behavior)
		{
			var cmd = CreateInner("ExecuteReader");
			try
			{
				var inner = cmd.ExecuteReader(behavior & ~CommandBehavior.CloseConnection);
				return new OleDbDataReader(inner, cmd, (behavior & CommandBehavior.CloseConnection) != 0 ? m_connection : null);
			}
			catch (SqliteException ex)
			{
				cmd.Dispose();
				throw OleDbException.Z(ex, m_commandText);
			}
		}

		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => ExecuteReader(behavior);
	}
}
