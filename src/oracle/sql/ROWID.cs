/*
 * Wraps the raw bytes of a row identifier as a Datum that stands for itself in JDBC: toJdbc
 * returns the object, makeJdbcArray builds ROWID arrays, and java.lang.String is the only
 * conversion target, which stringValue supplies from the bytes.
 */
namespace oracle.sql
{
	using System;
	using StringBuffer = java.lang.StringBuffer;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;

	public class ROWID : Datum
	{
		/// <summary>
		/// Creates a ROWID without passing bytes to the base constructor.
		/// </summary>
		public ROWID()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new StringBuffer().append("ROWID.ROWID(): return").ToString());
			}
		}

		public ROWID(sbyte[] a) : base(a)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new StringBuffer().append(new StringBuffer().append(new StringBuffer().append("ROWID.ROWID( raw_bytes=").ToString()).append(a).ToString()).append("): return -- after super() --").ToString());
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		override public object toJdbc()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new StringBuffer().append("ROWID.toJdbc(): return").ToString());
			}
			return this;
		}

		/// <summary>
		/// toJdbc returns the ROWID itself, so the JDBC array is a ROWID[].
		/// </summary>
		override public object makeJdbcArray(int arraySize)
		{
			// A negative size throws NegativeArraySizeException; 0 gives an empty array.
			if (arraySize <= -1)
				throw new java.lang.NegativeArraySizeException();
			return new ROWID[arraySize];
		}

		override public bool isConvertibleTo(java.lang.Class a)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new StringBuffer().append(new StringBuffer().append(new StringBuffer().append("ROWID.isConvertibleTo( jClass=").ToString()).append(a).ToString()).append("): return").ToString());
			}
			string b = a.getName();
			// Exact, case-sensitive match on the class name: java.lang.String converts, while
			// java.lang.Object or java.lang.string does not.
			return StringImpl.compareTo(b, "java.lang.String") == 0;
		}

		override public string stringValue()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new StringBuffer().append("ROWID.stringValue()").ToString());
			}
			object a = null;
			sbyte[] h = getBytes();
			string f;
			// Converts the whole byte array, from index 0 for h.Length bytes, into the returned
			// string; an empty array gives an empty string.
			string e = StringImpl.createString(h, 0, 0, h.Length);
			f = e;
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new StringBuffer().append(new StringBuffer().append("ROWID.stringValue: return: ").ToString()).append(f).ToString());
			}
			return f;
		}
	}
}
