using System;
namespace oracle.jdbc.oracore
{
	using Dictionary = java.util.Dictionary;
	using OracleConnection = oracle.jdbc.@internal.OracleConnection;
	using OracleLog = oracle.jdbc.driver.OracleLog;
	using SQLStateMapping = oracle.jdbc.util.SQLStateMapping;
	using DBError = oracle.jdbc.dbaccess.DBError;
	using Datum = oracle.sql.Datum;
	using INTERVALYM = oracle.sql.INTERVALYM;

	public class OracleTypeINTERVAL : OracleType, java.io.Serializable
	{
	  internal const long serialVersionUID = 1394800182554224957L;

	// Precisions of the fields in LDI's
	  internal readonly int LDIINTYEARMONTH; // sbyte ty; sbyte lfprec; sbyte dummy;
	  internal readonly int LDIINTDAYSECOND; // sbyte ty; sbyte lfprec; sbyte fsprec;

	// Sizes of the ADT's as desiplayed on the wire
	  internal readonly int SIZE_INTERVAL_YM;
	  internal readonly int SIZE_INTERVAL_DS;

	// Data members accessed only from within this class
	  internal sbyte type; // type of the interval YTOM=7 or DTOS=10
	  internal int fsprec; // precision of the fraction seconds
	  internal int lfprec; // days/years precision

	  // Constructors
	  protected internal OracleTypeINTERVAL()
	  {
		LDIINTYEARMONTH = 7;
		LDIINTDAYSECOND = 10;

		SIZE_INTERVAL_YM = 5;
		SIZE_INTERVAL_DS = 11;
	  }

	  public OracleTypeINTERVAL(OracleConnection c)
	  {
		LDIINTYEARMONTH = 7; // sbyte ty; sbyte lfprec; sbyte dummy;
		LDIINTDAYSECOND = 10; // sbyte ty; sbyte lfprec; sbyte fsprec;

		SIZE_INTERVAL_YM = 5;
		SIZE_INTERVAL_DS = 11;
	  }

	  public override int getTypeCode()
	  {
		// The code depends on the interval kind read by parseTDSrec; any kind other than 7 or 10,
		// including an unparsed 0, gives 1111.
		if (type == LDIINTYEARMONTH)
		{
		  return -103;
		}
		else if (type == LDIINTDAYSECOND)
		{
		  return -104;
		}

		return 1111;
	  }

	  // parseTDSrec(StreamInfo)
	  // Extracts the information pertinent to this type into separate variables.
	  public override void parseTDSrec(StreamInfo streamInfo) // throws SQLException
	  {
		if (OracleLog.TRACE)
		{
		  OracleLog.print(this, 16, 128, 64, "OracleTypeINTERVAL.parseTDSrec( streamInfo  = " + streamInfo + ")");
		}

		// The descriptor holds three bytes in this order: kind, leading-field precision,
		// fractional-seconds precision.
		type = streamInfo.readByte();
		lfprec = streamInfo.readByte();
		fsprec = streamInfo.readByte();
	  }

	  // getScale()
	  public override int getScale() // throws SQLException
	  {
		// Scale reports the fractional-seconds precision and precision the leading-field
		// precision.
		return fsprec;
	  }

	  // getPrecision()
	  public override int getPrecision() // throws SQLException
	  {
		return lfprec;
	  }

	  // readObject(java.io.ObjectInputStream)
	  public virtual void readObject(java.io.ObjectInputStream stream) // vbjthrowsJava_jo.IOException.ClassNotFoundException
	  {
		if (OracleLog.TRACE)
		{
		  OracleLog.print(this, 16, 256, 32, "OracleTypeINTERVAL.readObject()");
		}

		// Reads the same three bytes in the same order writeObject writes them.
		type = stream.readByte();
		lfprec = stream.readByte();
		fsprec = stream.readByte();
	  }

	  // writeObject(java.io.ObjectOutputStream)
	  private void writeObject(java.io.ObjectOutputStream stream) // vbjthrowsJava_jo.IOException
	  {
		if (OracleLog.TRACE)
		{
		  OracleLog.print(this, 16, 256, 32, "OracleTypeINTERVAL.writeObject()");
		}

		stream.writeByte(type);
		stream.writeByte(lfprec);
		stream.writeByte(fsprec);
	  }

	  // toObject(sbyte[] bytes, int type_code, Hashtable map)
	  protected internal override object toObject(sbyte[] bytes, int type_code, Dictionary map) // throws SQLException
	  {
		if ((bytes == null) || (bytes.Length == 0))
		{
		  return null;
		}

		switch (type_code)
		{
		  case 1:
			// Only a five-byte year-to-month image is decoded; any other length, such as an
			// eleven-byte day-to-second image, falls through to null.
			if (bytes.Length == SIZE_INTERVAL_YM)
			{
			  return new INTERVALYM(bytes);
			}
			break;

		  case 2:
			if (bytes.Length == SIZE_INTERVAL_YM)
			{
			  return INTERVALYM.toString(bytes);
			}
			break;

		  case 3:
			// Raw bytes are returned for any interval kind, without a length check.
			return bytes;

		  default:
			// An unknown code is reported as error 59; if that returns, the method yields null.
			DBError.check_error(59); // internal error
			break;
		} // switch

		return null;
	  }


	  // toDatum(Object, OracleConnection)
	  public override Datum toDatum(object value, OracleConnection conn) // throws SQLException
	  {
		if (OracleLog.TRACE)
		{
		  OracleLog.print(this, 16, 16, 64, "OracleTypeINTERVAL.toDatum( value = " + value + ", conn = " + conn + ")");
		}

		if (value != null)
		{
		  // Only INTERVALYM values are accepted; any other non-null value is reported as error 59,
		  // and null passes through as null.
		  if (value is INTERVALYM)
		  {
			return (INTERVALYM) value;
		  }

		  DBError.check_error(59, value);
		}

		return null;
	  }

	  // unpickle80rec(UnpickleContext, int format, int otype, Hashtable)
	  protected internal override object unpickle80rec(UnpickleContext uc, int format, int otype, Dictionary map) // throws SQLException
	  {
		if (OracleLog.TRACE)
		{
		  OracleLog.print(this, 16, 16, 64, "OracleTypeINTERVAL.unpickle80rec( context = " + uc + ", format = " + format + ", otype = " + otype + ", map = " + map + ")");
		}

		// Both pickle formats throw error 90, so intervals cannot be read from pickled images.
		DBError.throwSqlException(90); // not supported
		return null;
	  }

	  // unpickle81rec(UnpickleContext, int, int, Hashtable)
	  protected internal virtual object unpickle81rec(UnpickleContext uc, int format, int otype, Dictionary map) // throws SQLException
	  {
		if (OracleLog.TRACE)
		{
		  OracleLog.print(this, 16, 16, 64, "OracleTypeINTERVAL.unpickle81rec( context = " + uc + ", format = " + format + ", otype = " + otype + ", map = " + map + ")");
		}

		DBError.throwSqlException(90); // not supported
		return null;
	  }
	}

}
