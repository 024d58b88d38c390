// Stand-in for System.Data.OleDb.OleDbParameterCollection (Jet OLE DB provider): the ordered
// list of positional parameters of an OleDbCommand.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

namespace System.Data.OleDb
{
	public sealed class OleDbParameterCollection : DbParameterCollection
	{
		private readonly List<OleDbParameter> m_items = new List<OleDbParameter>();

		internal OleDbParameterCollection()
		{
		}

		public override int Count => m_items.Count;
		public override object SyncRoot => ((ICollection)m_items).SyncRoot;
		public override bool IsFixedSize => false;
		public override bool IsReadOnly => false;
		public override bool IsSynchronized => false;

		public new OleDbParameter this[int index]
		{
			get => m_items[index];
			set => m_items[index] = value;
		}

		public new OleDbParameter this[string parameterName]
		{
			get => m_items[CheckedIndex(parameterName)];
			set => m_items[CheckedIndex(parameterName)] = value;
		}

		private int CheckedIndex(string parameterName)
		{
			int i = IndexOf(parameterName);
			if (i < 0) throw new IndexOutOfRangeException("Parameter '" + parameterName + "' nie je v kolekcii.");
			return i;
		}

		private static OleDbParameter Check(object value)
		{
			// A null argument throws InvalidCastException here, where the real collection throws
			// ArgumentNullException. This stub also accepts a parameter that is already in this
			// collection or in another one, which the real class refuses with ArgumentException.
			if (value is OleDbParameter p) return p;
			throw new InvalidCastException("Kolekcia prijíma iba OleDbParameter.");
		}

		public OleDbParameter Add(OleDbParameter value)
		{
			m_items.Add(Check(value));
			return value;
		}

		public override int Add(object value)
		{
			m_items.Add(Check(value));
			return m_items.Count - 1;
		}

		public OleDbParameter Add(string parameterName, OleDbType oleDbType) => Add(new OleDbParameter(parameterName, oleDbType));
		public OleDbParameter Add(string parameterName, OleDbType oleDbType, int size) => Add(new OleDbParameter(parameterName, oleDbType, size));
		public OleDbParameter Add(string parameterName, OleDbType oleDbType, int size, string sourceColumn) => Add(new OleDbParameter(parameterName, oleDbType, size, sourceColumn));
		public OleDbParameter AddWithValue(string parameterName, object value) => Add(new OleDbParameter(parameterName, value));

		public override void AddRange(Array values)
		{
			foreach (object o in values) m_items.Add(Check(o));
		}

		public void AddRange(OleDbParameter[] values) => AddRange((Array)values);

		public override void Clear() => m_items.Clear();
		public override bool Contains(object value) => value is OleDbParameter p && m_items.Contains(p);
		public override bool Contains(string value) => IndexOf(value) >= 0;
		public override void CopyTo(Array array, int index) => ((ICollection)m_items).CopyTo(array, index);
		public override IEnumerator GetEnumerator() => m_items.GetEnumerator();
		public override int IndexOf(object value) => value is OleDbParameter p ? m_items.IndexOf(p) : -1;

		public override int IndexOf(string parameterName)
		{
			for (int i = 0; i < m_items.Count; i++)
				if (string.Equals(m_items[i].ParameterName, parameterName, StringComparison.OrdinalIgnoreCase)) return i;
			return -1;
		}

		public override void Insert(int index, object value) => m_items.Insert(index, Check(value));
		/// <summary>
		/// Removing a parameter that is not in the list does nothing here, while the real
		/// collection throws ArgumentException.
		/// </summary>
		public override void Remove(object value) => m_items.Remove(Check(value));
		public override void RemoveAt(int index) => m_items.RemoveAt(index);
		public override void RemoveAt(string parameterName) => m_items.RemoveAt(CheckedIndex(parameterName));

		protected override DbParameter GetParameter(int index) => m_items[index];
		protected override DbParameter GetParameter(string parameterName) => m_items[CheckedIndex(parameterName)];
		protected override void SetParameter(int index, DbParameter value) => m_items[index] = Check(value);
		protected override void SetParameter(string parameterName, DbParameter value) => m_items[CheckedIndex(parameterName)] = Check(value);
	}
}
