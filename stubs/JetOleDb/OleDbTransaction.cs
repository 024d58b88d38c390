// Stand-in for System.Data.OleDb.OleDbTransaction (Jet OLE DB provider): a SQLite transaction.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public sealed class OleDbTransaction : DbTransaction
	{
		private readonly OleDbConnection m_connection;
		internal readonly SqliteTransaction Inner;

		internal OleDbTransaction(OleDbConnection connection, SqliteTransaction inner)
		{
			m_connection = connection;
			Inner = inner;
		}

		public new OleDbConnection Connection => m_connection;
		protected override DbConnection DbConnection => m_connection;
		/// <summary>
		/// Unlike the real class, which reports the level asked of BeginTransaction, this gives the
		/// SQLite transaction's own level, since the stub's OleDbConnection.BeginTransaction drops
		/// its isolationLevel argument.
		/// </summary>
		public override IsolationLevel IsolationLevel => Inner.IsolationLevel;

		public override void Commit() => Inner.Commit();
		public override void Rollback() => Inner.Rollback();

		protected override void Dispose(bool disposing)
		{
			if (disposing) Inner.Dispose();
			base.Dispose(disposing);
		}
	}
}
