/*
 * Handles its type by passing all conversions and decoding to the static helpers of
 * OracleTypeNUMBER, so values are handled as NUMBER datums. toDatum, toDatumArray, unpickle80rec
 * and toObject each forward their arguments unchanged, and getTypeCode reports 2. The class keeps
 * no fields of its own, so its serialization hooks read and write nothing.
 */
namespace oracle.jdbc.oracore
{
	using System;

	using Datum = oracle.sql.Datum;
	using OracleLog = oracle.jdbc.driver.OracleLog;
	using OracleConnection = oracle.jdbc.@internal.OracleConnection;
	using IOException = java.io.IOException;
	using ObjectInputStream = java.io.ObjectInputStream;
	using ObjectOutputStream = java.io.ObjectOutputStream;
	using Serializable = java.io.Serializable;
	using Dictionary = java.util.Dictionary;
	using SQLException = java.sql.SQLException;
        using com.ms.vjsharp.cor;

	public class OracleTypeSINT32 : OracleType, Serializable
	{

		internal const long serialVersionUID = -5465988397261455848L;

		/// <summary>
		/// The constructor is protected internal, so only derived types or code in the same
		/// assembly can create instances.
		/// </summary>
		protected internal OracleTypeSINT32() : base()
		{
		}

		public override Datum toDatum(object obj, OracleConnection conn)
		{
			return OracleTypeNUMBER.toNUMBER(obj, conn);
		}

		public override Datum[] toDatumArray(object obj, OracleConnection conn, long beginIdx, int count)
		{
			return OracleTypeNUMBER.toNUMBERArray(obj, conn, beginIdx, count);
		}

		public override int getTypeCode()
		{
			return 2;
		}

		protected internal override object unpickle80rec(UnpickleContext ctx, int format, int style, Dictionary map)
		{
			// This instance's lds_offset and null_offset are passed along so the shared helper
			// reads this attribute's positions.
			return oracle.jdbc.oracore.OracleTypeNUMBER.numericUnpickle80rec(lds_offset, null_offset, ctx, format, style, map);
		}

		protected internal override object toObject(sbyte[] bytes, int typeStyle, Dictionary connV)
		{
			return OracleTypeNUMBER.toNumericObject(bytes, typeStyle, connV);
		}

		// Serialization / Deserialization
		/// <exception cref="java.io.IOException">
		/// </exception>
		private void writeObject(ObjectOutputStream os)
		{
			// Nothing is written, as the class adds no fields of its own.
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 256, 32, "OracleTypeSINT32.writeObject()");
		}

		/// <exception cref="java.io.IOException">
		/// </exception>
		/// <exception cref="java.lang.ClassNotFoundException">
		/// </exception>
		private void readObject(ObjectInputStream os)
		{
			// Nothing is read, to match writeObject.
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 256, 32, "OracleTypeSINT32.readObject()");
		}
	}
}
