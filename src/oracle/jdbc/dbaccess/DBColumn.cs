/*
 * Holds the metadata of one database column in public fields: name, type code, maximum length,
 * nullability, precision, scale, flags and element counts. The nine-argument constructor fills all
 * of these except FormOfUse and otype. setDBColumnForV8 sets those two afterwards, building an
 * OracleTypeADT from the type identifier bytes. When OracleLog.TRACE is set, the constructor and
 * methods first log their arguments or result, and the logging never changes the stored values.
 */
using java.lang;
using oracle.jdbc.driver;
using oracle.jdbc.oracore;

namespace oracle.jdbc.dbaccess
{
	public class DBColumn
	{
		public string name;

		public int type;

		public int max_length;

		public bool nullable;

		public int precision;

		public int scale;

		public int flags;

		public int contflag;

		public int total_elems;

		/// <summary>
		/// Character set form, set only by setDBColumnForV8 from its charSetForm argument.
		/// </summary>
		public short FormOfUse;

		/// <summary>
		/// Object type descriptor; stays null until setDBColumnForV8 runs.
		/// </summary>
		public OracleType otype;

		/// <summary>
		/// Leaves every field at its default: null name and otype, zeros, and nullable false.
		/// </summary>
		public DBColumn()
		{
		}

		public virtual void setDBColumnForV8(sbyte[] toid, int version, int charSetId, short charSetForm, string sqlName)
		{
			StringBuffer stringBuffer;
			// The trace message is built only inside this branch, so calls without tracing do no
			// string work.
			if (OracleLog.TRACE)
			{
				DBColumn column = this;
				int logModule = 2;
				int logLevel = 16;
				stringBuffer = new StringBuffer("DBColumn.setDBColumnForV8(");
				OracleLog.print(column, logModule, logLevel, stringBuffer.append(OracleLog.bytesToPrintableForm("byte[] toid=", toid)).append(", vsn=").append(version).append(", csi=").append(charSetId).append(", csfrm=").append((int)charSetForm)
					.append(", sql_name=")
					.append(sqlName)
					.append(")")
					.ToString());
			}
			FormOfUse = charSetForm;
			DBColumn target = this;
			// Each call makes a new descriptor and replaces any otype stored by an earlier call.
			OracleTypeADT oracleTypeADT = new OracleTypeADT(toid, version, charSetId, charSetForm, sqlName);
			target.otype = oracleTypeADT;
		}

		public DBColumn(string columnName, bool isNullable, int columnType, int columnFlags, int columnPrecision, int columnScale, int maxLength, int totalElems, int contFlag)
		{
			if (OracleLog.TRACE)
			{
				DBColumn column = this;
				int logModule = 2;
				int logLevel = 16;
				StringBuffer stringBuffer = new StringBuffer("DBColumn.DBColumn(name=");
				OracleLog.print(column, logModule, logLevel, stringBuffer.append(columnName).append(", nullable=").append(isNullable).append(", type=").append(columnType).append(", flags=").append(columnFlags)
					.append(", precision=")
					.append(columnPrecision)
					.append(", scale=")
					.append(columnScale)
					.append(", max_len=")
					.append(maxLength)
					.append(", total_elems-")
					.append(totalElems)
					.append(", contflag=")
					.append(contFlag)
					.append(")")
					.ToString());
			}
			name = columnName;
			nullable = isNullable;
			type = columnType;
			max_length = maxLength;
			precision = columnPrecision;
			scale = columnScale;
			contflag = contFlag;
			total_elems = totalElems;
			flags = columnFlags;
		}

		public virtual string getColumnName()
		{
			if (OracleLog.TRACE)
			{
				DBColumn column = this;
				int logModule = 2;
				int logLevel = 16;
				StringBuffer stringBuffer = new StringBuffer("DBColumn.getColumnName(): returned ");
				OracleLog.print(column, logModule, logLevel, stringBuffer.append(name).ToString());
			}
			// Returns null if the no-argument constructor was used and name was never assigned.
			return name;
		}

		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString((object)this);
		}

		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((object)this);
			// The returned copy is shallow, so it shares the same name and otype references with
			// this column.
			return base.MemberwiseClone();
		}
	}
}
