// Stand-in for System.Data.OleDb.OleDbDataReader of the Jet OLE DB provider: reads the SQLite
// result and gives the values in Jet's types (Long as Int32, Single as Single, Yes/No as
// Boolean, dates as DateTime, Currency as Decimal).
using System.Collections;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public sealed class OleDbDataReader : DbDataReader
	{
		private readonly SqliteDataReader m_inner;
		private readonly SqliteCommand m_command;
		private readonly OleDbConnection m_closeConnection;
		private bool m_closed;

		internal OleDbDataReader(SqliteDataReader inner, SqliteCommand command, OleDbConnection closeConnection)
		{
			m_inner = inner;
			m_command = command;
			m_closeConnection = closeConnection;
		}

		public override int Depth => 0;
		public override int FieldCount => m_inner.FieldCount;
		public override int VisibleFieldCount => m_inner.VisibleFieldCount;
		public override bool HasRows => m_inner.HasRows;
		public override bool IsClosed => m_closed;
		public override int RecordsAffected => m_inner.RecordsAffected;

		public override object this[int ordinal] => GetValue(ordinal);
		public override object this[string name] => GetValue(GetOrdinal(name));

		public override void Close()
		{
			if (m_closed) return;
			m_closed = true;
			m_inner.Close();
			m_command.Dispose();
			if (m_closeConnection != null) m_closeConnection.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) Close();
			base.Dispose(disposing);
		}

		public override bool Read()
		{
			try
			{
				return m_inner.Read();
			}
			catch (SqliteException ex)
			{
				throw OleDbException.Z(ex, null);
			}
		}

		public override bool NextResult() => m_inner.NextResult();

		public override string GetName(int ordinal) => m_inner.GetName(ordinal);
		public override int GetOrdinal(string name) => m_inner.GetOrdinal(name);
		public override string GetDataTypeName(int ordinal) => m_inner.GetDataTypeName(ordinal);

		private bool IsSingle(int ordinal)
		{
			string t = m_inner.GetDataTypeName(ordinal) ?? "";
			return t.StartsWith("SINGLE", StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>Jet has no 64-bit integers: whole numbers are Int32 (Long).</summary>
		public override Type GetFieldType(int ordinal)
		{
			Type t = m_inner.GetFieldType(ordinal);
			if (t == typeof(long)) return typeof(int);
			if (t == typeof(double) && IsSingle(ordinal)) return typeof(float);
			if (t == null || t == typeof(DBNull)) return typeof(object);
			return t;
		}

		public override object GetValue(int ordinal)
		{
			object v;
			try
			{
				v = m_inner.GetValue(ordinal);
			}
			catch (FormatException)
			{
				// text ulozeny v stlpci iného typu
				v = m_inner.IsDBNull(ordinal) ? (object)DBNull.Value : m_inner.GetString(ordinal);
			}
			catch (InvalidCastException)
			{
				v = m_inner.IsDBNull(ordinal) ? (object)DBNull.Value : m_inner.GetString(ordinal);
			}
			if (v == null) return DBNull.Value;
			if (v is long l)
			{
				if (l >= int.MinValue && l <= int.MaxValue) return (int)l;
				return (double)l;
			}
			if (v is double d && IsSingle(ordinal)) return (float)d;
			return v;
		}

		public override int GetValues(object[] values)
		{
			int n = Math.Min(values.Length, FieldCount);
			for (int i = 0; i < n; i++) values[i] = GetValue(i);
			return n;
		}

		public override bool IsDBNull(int ordinal) => m_inner.IsDBNull(ordinal);

		public override bool GetBoolean(int ordinal) => JetSql.ToBool(GetValue(ordinal));
		/// <summary>
		/// These getters run the value through Convert, so a value of another type is converted.
		/// The real class does no conversion and throws InvalidCastException when the column is not
		/// of the requested type.
		/// </summary>
		public override byte GetByte(int ordinal) => Convert.ToByte(GetValue(ordinal), CultureInfo.InvariantCulture);
		public override char GetChar(int ordinal) => Convert.ToChar(GetValue(ordinal), CultureInfo.InvariantCulture);
		public override DateTime GetDateTime(int ordinal)
		{
			object v = GetValue(ordinal);
			if (v is string s) return JetSql.ParseDate(s);
			return Convert.ToDateTime(v, CultureInfo.InvariantCulture);
		}
		public override decimal GetDecimal(int ordinal) => Convert.ToDecimal(GetValue(ordinal), CultureInfo.InvariantCulture);
		public override double GetDouble(int ordinal) => Convert.ToDouble(GetValue(ordinal), CultureInfo.InvariantCulture);
		public override float GetFloat(int ordinal) => Convert.ToSingle(GetValue(ordinal), CultureInfo.InvariantCulture);
		public override Guid GetGuid(int ordinal) => m_inner.GetGuid(ordinal);
		public override short GetInt16(int ordinal) => Convert.ToInt16(GetValue(ordinal), CultureInfo.InvariantCulture);

		/// <summary>Like Jet: only a whole-number column gives Int32, a text column throws.</summary>
		public override int GetInt32(int ordinal)
		{
			object v = GetValue(ordinal);
			if (v is string) throw new InvalidCastException("Specified cast is not valid.");
			return Convert.ToInt32(v, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Jet has no 64-bit columns, so the real class throws here on a Long column, but this stub
		/// widens the Int32 through Convert.
		/// </summary>
		public override long GetInt64(int ordinal) => Convert.ToInt64(GetValue(ordinal), CultureInfo.InvariantCulture);

		/// <summary>Like Jet: only a text column gives a string.</summary>
		public override string GetString(int ordinal)
		{
			object v = GetValue(ordinal);
			if (v is string s) return s;
			throw new InvalidCastException("Specified cast is not valid.");
		}

		public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
			=> m_inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);

		public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
			=> m_inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);

		public override IEnumerator GetEnumerator() => new DbEnumerator(this, false);

		public override DataTable GetSchemaTable()
		{
			DataTable schema = m_inner.GetSchemaTable();
			if (schema == null) return null;
			DataColumn colType = schema.Columns["DataType"];
			DataColumn colOrdinal = schema.Columns["ColumnOrdinal"];
			if (colType == null) return schema;
			bool ro = colType.ReadOnly;
			colType.ReadOnly = false;
			foreach (DataRow row in schema.Rows)
			{
				int ordinal = colOrdinal != null ? Convert.ToInt32(row[colOrdinal]) : schema.Rows.IndexOf(row);
				if (ordinal < FieldCount)
					row[colType] = GetFieldType(ordinal);
				else if (row[colType] is Type t && t == typeof(long))
					row[colType] = typeof(int);
			}
			colType.ReadOnly = ro;
			return schema;
		}
	}
}
