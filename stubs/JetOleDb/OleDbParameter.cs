// Stand-in for System.Data.OleDb.OleDbParameter of the Jet OLE DB provider. Parameters are
// positional (each ? of the command takes the next one); the value is handed to SQLite in the
// form the stand-in stores Jet values (Boolean as -1/0, dates as "yyyy-MM-dd HH:mm:ss").
using System.Data.Common;
using System.Globalization;

namespace System.Data.OleDb
{
	public sealed class OleDbParameter : DbParameter, ICloneable
	{
		private OleDbType m_oleDbType = OleDbType.VarWChar;
		private bool m_typeSet;
		private string m_name = "";
		private string m_sourceColumn = "";
		private object m_value;

		public OleDbParameter()
		{
			Direction = ParameterDirection.Input;
			SourceVersion = DataRowVersion.Current;
		}

		public OleDbParameter(string name, object value) : this()
		{
			ParameterName = name;
			Value = value;
		}

		public OleDbParameter(string name, OleDbType dataType) : this()
		{
			ParameterName = name;
			OleDbType = dataType;
		}

		public OleDbParameter(string name, OleDbType dataType, int size) : this(name, dataType)
		{
			Size = size;
		}

		public OleDbParameter(string name, OleDbType dataType, int size, string srcColumn) : this(name, dataType, size)
		{
			SourceColumn = srcColumn;
		}

		public OleDbParameter(string parameterName, OleDbType dbType, int size, ParameterDirection direction, bool isNullable,
			byte precision, byte scale, string srcColumn, DataRowVersion srcVersion, object value) : this(parameterName, dbType, size, srcColumn)
		{
			Direction = direction;
			IsNullable = isNullable;
			Precision = precision;
			Scale = scale;
			SourceVersion = srcVersion;
			Value = value;
		}

		public OleDbParameter(string parameterName, OleDbType dbType, int size, ParameterDirection direction,
			byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, bool sourceColumnNullMapping, object value)
			: this(parameterName, dbType, size, sourceColumn)
		{
			Direction = direction;
			Precision = precision;
			Scale = scale;
			SourceVersion = sourceVersion;
			SourceColumnNullMapping = sourceColumnNullMapping;
			Value = value;
		}

		public OleDbType OleDbType
		{
			get => m_typeSet ? m_oleDbType : TypeOfValue(m_value);
			set { m_oleDbType = value; m_typeSet = true; }
		}

		public override DbType DbType
		{
			get
			{
				switch (OleDbType)
				{
					case OleDbType.Boolean: return DbType.Boolean;
					case OleDbType.TinyInt: return DbType.SByte;
					case OleDbType.UnsignedTinyInt: return DbType.Byte;
					case OleDbType.SmallInt: return DbType.Int16;
					case OleDbType.Integer: return DbType.Int32;
					case OleDbType.BigInt: return DbType.Int64;
					case OleDbType.Single: return DbType.Single;
					case OleDbType.Double: return DbType.Double;
					case OleDbType.Currency: return DbType.Currency;
					case OleDbType.Decimal:
					case OleDbType.Numeric: return DbType.Decimal;
					case OleDbType.Date:
					case OleDbType.DBDate:
					case OleDbType.DBTimeStamp: return DbType.DateTime;
					case OleDbType.Guid: return DbType.Guid;
					case OleDbType.Binary:
					case OleDbType.VarBinary:
					case OleDbType.LongVarBinary: return DbType.Binary;
					// OleDbTypes without a case here, such as VarChar, Char, WChar or the unsigned
					// types, report String. The real class maps each of them to its own DbType,
					// for example VarChar to AnsiString and UnsignedSmallInt to UInt16.
					default: return DbType.String;
				}
			}
			set
			{
				switch (value)
				{
					case DbType.Boolean: OleDbType = OleDbType.Boolean; break;
					case DbType.Byte: OleDbType = OleDbType.UnsignedTinyInt; break;
					case DbType.Int16: OleDbType = OleDbType.SmallInt; break;
					case DbType.Int32: OleDbType = OleDbType.Integer; break;
					case DbType.Int64: OleDbType = OleDbType.BigInt; break;
					case DbType.Single: OleDbType = OleDbType.Single; break;
					case DbType.Double: OleDbType = OleDbType.Double; break;
					case DbType.Currency: OleDbType = OleDbType.Currency; break;
					case DbType.Decimal: OleDbType = OleDbType.Decimal; break;
					case DbType.Date:
					case DbType.DateTime: OleDbType = OleDbType.Date; break;
					case DbType.Binary: OleDbType = OleDbType.VarBinary; break;
					case DbType.Guid: OleDbType = OleDbType.Guid; break;
					// Here every other DbType becomes VarWChar, including SByte, AnsiString and
					// Time, and both Date and DateTime become Date. The real class maps these to
					// their own OleDbTypes instead: SByte to TinyInt, AnsiString to VarChar, Date
					// to DBDate and DateTime to DBTimeStamp.
					default: OleDbType = OleDbType.VarWChar; break;
				}
			}
		}

		public override void ResetDbType()
		{
			m_typeSet = false;
		}

		public override ParameterDirection Direction { get; set; }
		public override bool IsNullable { get; set; }
		public override byte Precision { get; set; }
		public override byte Scale { get; set; }

		public override string ParameterName
		{
			get => m_name;
			set => m_name = value ?? "";
		}

		public override int Size { get; set; }

		public override string SourceColumn
		{
			get => m_sourceColumn;
			set => m_sourceColumn = value ?? "";
		}

		public override bool SourceColumnNullMapping { get; set; }
		public override DataRowVersion SourceVersion { get; set; }

		public override object Value
		{
			get => m_value;
			set => m_value = value;
		}

		public object Clone()
		{
			var p = (OleDbParameter)MemberwiseClone();
			return p;
		}

		public override string ToString() => ParameterName;

		private static OleDbType TypeOfValue(object value)
		{
			switch (value)
			{
				case bool _: return OleDbType.Boolean;
				case byte _: return OleDbType.UnsignedTinyInt;
				case short _: return OleDbType.SmallInt;
				case int _: return OleDbType.Integer;
				case long _: return OleDbType.BigInt;
				case float _: return OleDbType.Single;
				case double _: return OleDbType.Double;
				case decimal _: return OleDbType.Decimal;
				// When no type has been set, a DateTime value infers Date here, while the real
				// class infers DBTimeStamp.
				case DateTime _: return OleDbType.Date;
				case byte[] _: return OleDbType.VarBinary;
				case Guid _: return OleDbType.Guid;
				default: return OleDbType.VarWChar;
			}
		}

		/// <summary>
		/// Value as SQLite stores it for the Jet type of the parameter: Boolean -1/0, dates as text
		/// "yyyy-MM-dd HH:mm:ss", numbers as numbers; null and DBNull give DBNull.
		/// </summary>
		internal object SqliteValue()
		{
			object v = m_value;
			if (v == null || v is DBNull) return DBNull.Value;
			if (v is Enum) v = Convert.ToInt32(v, CultureInfo.InvariantCulture);
			OleDbType t = OleDbType;
			try
			{
				switch (t)
				{
					case OleDbType.Boolean:
						return JetSql.ToBool(v) ? -1 : 0;
					case OleDbType.TinyInt:
					case OleDbType.UnsignedTinyInt:
					case OleDbType.SmallInt:
					case OleDbType.Integer:
					case OleDbType.UnsignedSmallInt:
					case OleDbType.UnsignedInt:
					case OleDbType.BigInt:
						if (v is bool b) return b ? -1 : 0;
						if (v is string si && si.Trim() == "") return DBNull.Value;
						if (v is double || v is float || v is decimal || v is string)
							return Convert.ToInt64(Math.Round(Convert.ToDecimal(v, CultureInfo.CurrentCulture)));
						return Convert.ToInt64(v, CultureInfo.InvariantCulture);
					case OleDbType.Single:
					case OleDbType.Double:
					case OleDbType.Currency:
					case OleDbType.Decimal:
					case OleDbType.Numeric:
					case OleDbType.VarNumeric:
						if (v is bool b2) return b2 ? -1.0 : 0.0;
						if (v is string sd && sd.Trim() == "") return DBNull.Value;
						if (v is float f) return (double)(decimal)f;
						return Convert.ToDouble(v, v is string ? CultureInfo.CurrentCulture : CultureInfo.InvariantCulture);
					case OleDbType.Date:
					case OleDbType.DBDate:
					case OleDbType.DBTime:
					case OleDbType.DBTimeStamp:
					case OleDbType.Filetime:
						if (v is string sdt && sdt.Trim() == "") return DBNull.Value;
						if (v is DateTime dt) return JetSql.FormatDate(dt);
						if (v is double od) return JetSql.FormatDate(DateTime.FromOADate(od));
						return JetSql.FormatDate(Convert.ToDateTime(v, CultureInfo.CurrentCulture));
					case OleDbType.Binary:
					case OleDbType.VarBinary:
					case OleDbType.LongVarBinary:
						return v;
					case OleDbType.Guid:
						return v.ToString();
					default:
						if (v is DateTime dts) return JetSql.FormatDate(dts);
						if (v is bool bs) return bs ? -1 : 0;
						if (v is byte[]) return v;
						if (v is string) return v;
						if (v is IFormattable fm) return fm.ToString(null, CultureInfo.CurrentCulture);
						return v.ToString();
				}
			}
			catch (FormatException ex)
			{
				throw new OleDbException("Data type mismatch in criteria expression. (" + ParameterName + ")", -1, ex);
			}
			catch (InvalidCastException ex)
			{
				throw new OleDbException("Data type mismatch in criteria expression. (" + ParameterName + ")", -1, ex);
			}
		}
	}
}
