// Stand-in for System.Data.OleDb.OleDbException / OleDbError / OleDbErrorCollection of the Jet
// OLE DB provider: carries the error of the SQLite engine behind the stand-in.
using System.Collections;
using System.Data.Common;

namespace System.Data.OleDb
{
	public sealed class OleDbError
	{
		internal OleDbError(string message, int nativeError, string source, string sqlState)
		{
			Message = message;
			NativeError = nativeError;
			Source = source;
			SQLState = sqlState;
		}

		public string Message { get; }
		public int NativeError { get; }
		public string Source { get; }
		public string SQLState { get; }

		public override string ToString() => Message;
	}

	public sealed class OleDbErrorCollection : ICollection
	{
		private readonly ArrayList m_errors = new ArrayList();

		internal OleDbErrorCollection(OleDbError error)
		{
			m_errors.Add(error);
		}

		public int Count => m_errors.Count;
		public OleDbError this[int index] => (OleDbError)m_errors[index];
		object ICollection.SyncRoot => this;
		bool ICollection.IsSynchronized => false;
		public void CopyTo(Array array, int index) => m_errors.CopyTo(array, index);
		public IEnumerator GetEnumerator() => m_errors.GetEnumerator();
	}

	[Serializable]
	public sealed class OleDbException : DbException
	{
		internal OleDbException(string message, int nativeError, Exception inner)
			: base(message, inner)
		{
			// HResult is always E_FAIL here, and Errors always holds exactly one error with a
			// fixed source and SQL state, unlike the real class, which takes these from the
			// provider's error records and can list several of them.
			HResult = unchecked((int)0x80004005);
			Errors = new OleDbErrorCollection(new OleDbError(message, nativeError, "Microsoft JET Database Engine", "3000"));
		}

		public OleDbErrorCollection Errors { get; }

		public override int ErrorCode => HResult;

		/// <summary>
		/// OleDbException from an error of SQLite; key and required-field violations get Jet's
		/// message (the code looks for "index" in it), other errors keep SQLite's text.
		/// </summary>
		internal static OleDbException Z(Exception ex, string sql)
		{
			int native = ex is Mono.Data.Sqlite.SqliteException se ? (int)se.ErrorCode : 0;
			string msg = ex.Message;
			int nn = msg.IndexOf("NOT NULL constraint failed: ", StringComparison.Ordinal);
			if (msg.IndexOf("UNIQUE constraint failed", StringComparison.Ordinal) >= 0)
				msg = "The changes you requested to the table were not successful because they would create duplicate values in the index, primary key, or relationship. Change the data in the field or fields that contain duplicate data, remove the index, or redefine the index to permit duplicate entries and try again.";
			else if (nn >= 0)
				msg = "The field '" + msg.Substring(nn + 28).Trim() + "' cannot contain a Null value because the Required property for this field is set to True. Enter a value in this field.";
			else if (sql != null)
				msg += " [" + sql + "]";
			return new OleDbException(msg, native, ex);
		}
	}
}
