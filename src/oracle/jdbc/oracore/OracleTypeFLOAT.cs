using System;
namespace oracle.jdbc.oracore
{
	using ArrayList = java.util.ArrayList;
	using Dictionary = java.util.Dictionary;
	using Hashtable = java.util.Hashtable;
	using OracleConnection = oracle.jdbc.@internal.OracleConnection;

	using OracleLog = oracle.jdbc.driver.OracleLog;
	using SQLStateMapping = oracle.jdbc.util.SQLStateMapping;
	using BLOB = oracle.sql.BLOB;
	using CHAR = oracle.sql.CHAR;
	using CLOB = oracle.sql.CLOB;
	using Datum = oracle.sql.Datum;
	using NUMBER = oracle.sql.NUMBER;
	using SQLUtil = oracle.jdbc.oracore.Util;

	public class OracleTypeFLOAT : OracleType, java.io.Serializable
	{
	  internal const long serialVersionUID = 4088841548269771109L;

	  internal int m_precision;

	  // Constructors
	  protected internal OracleTypeFLOAT()
	  {
	  }

	  // toDatum(Object, OracleConnection)
	  public override Datum toDatum(object obj, OracleConnection c) // throws SQLException
	  {
		// Conversion, unpickling and object building all go through OracleTypeNUMBER, so this type
		// behaves like a number apart from its type code, precision and scale.
		return OracleTypeNUMBER.toNUMBER(obj, c);
	  }

	  // toDatumArray(Object, OracleConnection, long, int)
	  public override Datum[] toDatumArray(object obj, OracleConnection c, long startIndex, int count) // throws SQLException
	  {
		return OracleTypeNUMBER.toNUMBERArray(obj, c, startIndex, count);
	  }

	  public override int getTypeCode()
	  {
		return 6;
	  }

	  // parseTDSrec(StreamInfo)
	  public override void parseTDSrec(StreamInfo arrayStreamInfo) // throws SQLException
	  {
		// This attribute takes the current null and LDS slots, then both counters move on so the
		// next attribute gets the following slots.
		null_offset = arrayStreamInfo.null_offset;
		lds_offset = arrayStreamInfo.lds_offset;
		arrayStreamInfo.null_offset++;
		arrayStreamInfo.lds_offset++;

		// Precision is the one byte following in the type descriptor stream; it must be read after
		// the slots are claimed so the stream stays in order.
		m_precision = arrayStreamInfo.readUnsignedByte();
	  }

	  // getScale()
	  public override int getScale()
	  {
		// The scale is fixed at -127 whatever precision was read.
		return -127;
	  }

	  // getPrecision()
	  public override int getPrecision()
	  {
		return m_precision;
	  }

	  // getSizeLDS(sbyte[])
	  public override int getSizeLDS(sbyte[] FDO)
	  {
		// Size and alignment are read from the FDO together once and cached; a size of 0 means not
		// read yet.
		if (size_for_lds == 0) // avoid nosie for re-reading it
		{
		  size_for_lds = Util.FDO_get_size(FDO, 12);
		  align_for_lds = Util.FDO_get_align(FDO, 12);
		}

		return size_for_lds;
	  }

	  // getAlignLDS(sbyte[])
	  public override int getAlignLDS(sbyte[] FDO)
	  {
		if (size_for_lds == 0) // avoid nosie for re-reading it
		{
		  size_for_lds = Util.FDO_get_size(FDO, 12);
		  align_for_lds = Util.FDO_get_align(FDO, 12);
		}

		return align_for_lds;
	  }

	  // unpickle80rec(UnpickleContext, int format, int otype, Hashtable)
	  //  Extracted from unpickle80, the datum values of the attributes
	  //  of the ADT are filled into the Object[] attributes
	  protected internal override object unpickle80rec(UnpickleContext uc, int format, int otype, Dictionary map) // throws SQLException
	  {
		return OracleTypeNUMBER.numericUnpickle80rec(lds_offset, null_offset, uc, format, otype, map);
	  }

	  // unpickle80_nativeArray(UnpickleContext, long, int, int, int)
	  protected internal static object unpickle80_nativeArray(UnpickleContext uc, long num_elements, int otype, int size, int nsize) // throws SQLException
	  {
		return OracleTypeNUMBER.unpickle80_nativeArray(uc, num_elements, otype, size, nsize);
	  }

	  // unpickle81_nativeArray(PickleContext, long, int, int)
	  protected internal static object unpickle81_nativeArray(PickleContext pic, long num_elems, int otype, int nsize) // throws SQLException
	  {
		return OracleTypeNUMBER.unpickle81_nativeArray(pic, num_elems, otype, nsize);
	  }


	  // toObject(sbyte[] bytes, int type_code, Hashtable map)
	  protected internal override object toObject(sbyte[] bytes, int type_code, Dictionary map) // throws SQLException
	  {
		return OracleTypeNUMBER.toNumericObject(bytes, type_code, map);
	  }


	  // writeObject(java.io.ObjectOutputStream)
	  private void writeObject(java.io.ObjectOutputStream stream) // vbjthrowsJava_jo.IOException
	  {
		if (OracleLog.TRACE)
		{
		  OracleLog.print(this, 16, 256, 32, "OracleTypeFLOAT.writeObject()");
		}

		// Only the precision is serialized; readObject must read the same single int in the same
		// order.
		stream.writeInt(m_precision);
	  }

	  // readObject(java.io.ObjectInputStream)
	  private void readObject(java.io.ObjectInputStream stream) // vbjthrowsJava_jo.IOException.Java_jo.ClassNotFoundException
	  {
		if (OracleLog.TRACE)
		{
		  OracleLog.print(this, 16, 256, 32, "OracleTypeFLOAT.readObject()");
		}

		m_precision = stream.readInt();
	  }
	}

}
