/*
 * Converts client values to and from the date datum reported as type code 91. toDatum wraps or
 * builds a DATE, and toDatumArray sends each entry of a char-array batch through toDatum or hands
 * other object arrays to the base class. getSizeLDS and getAlignLDS share a size and alignment
 * pair that is read lazily from slot 11 of the FDO; whichever method runs first fills both values.
 * unpickle80rec decodes a pickled date into the seven-byte image and passes it to toObject, which
 * picks the result form from type_code.
 */
using System;
namespace oracle.jdbc.oracore
{
	using ArrayList = java.util.ArrayList;
	using Dictionary = java.util.Dictionary;
	using Hashtable = java.util.Hashtable;
	using OracleConnection = oracle.jdbc.@internal.OracleConnection;

	using OracleLog = oracle.jdbc.driver.OracleLog;
	using SQLStateMapping = oracle.jdbc.util.SQLStateMapping;
	using DBError = oracle.jdbc.dbaccess.DBError;
	using SQLException = java.sql.SQLException;
	using BLOB = oracle.sql.BLOB;
	using CHAR = oracle.sql.CHAR;
	using CLOB = oracle.sql.CLOB;
	using DATE = oracle.sql.DATE;
	using Datum = oracle.sql.Datum;
	using NUMBER = oracle.sql.NUMBER;
	using SQLUtil = oracle.jdbc.oracore.Util;

	public class OracleTypeDATE : OracleType, java.io.Serializable
	{
	  internal const long serialVersionUID = -5858803341118747965L;

	  // Constructors
	  public OracleTypeDATE()
	  {
	  }

	  public OracleTypeDATE(int newTypeCode) : base(newTypeCode)
	  {
	  }

	  // toDatum(Object, OracleConnection)
	  public override Datum toDatum(object obj, OracleConnection c) // throws SQLException
	  {
		if (OracleLog.TRACE)
		{
		  OracleLog.print(this, 16, 32, 32, "OracleTypeDATE.toDatum( object = " + obj + ", connection = " + c + ")");
		}

		Datum oraDatum = null;

		if (obj != null)
		{
		  try
		  {
			// A DATE is reused as it is; any other object goes through the DATE constructor, and a
			// SQLException from that conversion is caught below.
			DATE oraDate = (obj is DATE) ? (DATE) obj : new DATE(obj);

			oraDatum = oraDate;
		  }
		  catch (SQLException)
		  {
			// A failed conversion is reported through check_error with code 59 and the offending
			// object.
			DBError.check_error(59, obj);
		  }
		}

		if (OracleLog.TRACE)
		{
		  OracleLog.print(this, 16, 32, 32, "OracleTypeDATE.toDatum:return " + oraDatum);
		}

		return oraDatum;
	  }

	  // toDatumArray(Object, OracleConnection, long, int)
	  public override Datum[] toDatumArray(object obj, OracleConnection c, long startIndex, int count) // throws SQLException
	  {
		if (OracleLog.TRACE)
		{
		  OracleLog.print(this, 16, 32, 32, "OracleTypeDATE.toDatumArray( object = " + obj + ", connection = " + c + ", begin index = " + startIndex + ", count =" + count + ")");
		}

		Datum[] returnValue = null;


		if (obj != null)
		{
		  // This test must come before the object[] test, because array covariance makes a
		  // char[][] also match object[].
		  if (obj is char[][])
		  {
			char[][] inputChars = (char[][]) obj;

			// startIndex is one-based, so with 5 entries, startIndex 2 and count 10 the length is
			// min(5 - 2 + 1, 10) = 4; a count of -1 takes every entry from startIndex on.
			int actualLength = (count != -1) ? (int)java.lang.Math.min(inputChars.Length - startIndex + 1, (long)count) : (int)(inputChars.Length - startIndex + 1);

			returnValue = new Datum[actualLength];

			for (int i = 0; i < actualLength; ++i)
			{
			  // startIndex is one-based, so with startIndex 2 the first element read is
			  // inputChars[1]; each char array becomes a string before conversion.
			  returnValue[i] = toDatum(new string(inputChars[(int)(startIndex + i - 1)]), c);
			}
		  }
		  else if (obj is object[])
		  {
			return base.toDatumArray(obj, c, startIndex, count);
		  }
		  else
		  {
			// Any non-array input is reported as error 59; a null obj skips all branches and
			// returns null.
			DBError.check_error(59, obj);
		  }
		}

		if (OracleLog.TRACE)
		{
		  OracleLog.print(this, 16, 32, 32, "OracleTypeDATE.toDatumArray:returm " + returnValue);
		}

		return returnValue;
	  }

	  public override int getTypeCode()
	  {
		// Returns 91 whatever code was passed to the constructor.
		return 91;
	  }

	  // getSizeLDS(sbyte[])
	  public override int getSizeLDS(sbyte[] FDO)
	  {
		if (OracleLog.TRACE)
		{
		  OracleLog.print(this, 16, 128, 64, "OracleTypeDATE.getSizeLDS( FDO = " + FDO + ")");
		}

		// A size of 0 means the FDO has not been read yet; both fields are filled together, so
		// getAlignLDS relies on this same check.
		if (size_for_lds == 0)
		{
		  size_for_lds = Util.FDO_get_size(FDO, 11);
		  align_for_lds = Util.FDO_get_align(FDO, 11);
		}

		if (OracleLog.TRACE)
		{
		  OracleLog.print(this, 16, 128, 64, "OracleTypeDATE.getSizeLDS:return " + size_for_lds);
		}

		return size_for_lds;

	  }

	  // getAlignLDS(sbyte[])
	  public override int getAlignLDS(sbyte[] FDO)
	  {
		if (OracleLog.TRACE)
		{
		  OracleLog.print(this, 16, 128, 64, "OracleTypeDATE.getAlignLDS( FDO = " + FDO + ")");
		}

		if (size_for_lds == 0)
		{
		  size_for_lds = Util.FDO_get_size(FDO, 11);
		  align_for_lds = Util.FDO_get_align(FDO, 11);
		}

		if (OracleLog.TRACE)
		{
		  OracleLog.print(this, 16, 128, 64, "OracleTypeDATE.getAlignLDS:return " + align_for_lds);
		}

		return align_for_lds;

	  }

	  // unpickle80rec(UnpickleContext, int format, int otype, Hashtable)
	  protected internal override object unpickle80rec(UnpickleContext uc, int format, int otype, Dictionary map) // throws SQLException
	  {
		if (OracleLog.TRACE)
		{
		  OracleLog.print(this, 16, 16, 64, "OracleTypeDATE.unpickle80rec( context = " + uc + ", format =" + format + ", type = " + otype + ", map =" + map + ")");
		}

		// get datum values for each attribute if image is not null
		switch (format)
		{
		  case 1 : // PICKLE_LOB:
			// Format 1 keeps a null indicator at null_offset; a non-null value is reached by
			// seeking to this attribute's entry in m_ldsOffsets.
			if (uc.is_null(null_offset)) // null image
			{
			  return null;
			}

			uc.skip_to(uc.m_ldsOffsets[lds_offset]);
			break;

		  case 2 : // PICKLE_VSTRING:
			{
			  sbyte x = uc.read_byte();

			  // The low bit of the leading byte marks an atomic null; the 8-byte date slot is
			  // still skipped so that the next attribute is read from the right place.
			  if ((x & 1) == 1) // Atomic NULL
			  {
				uc.skip_bytes(8);

				return null;
			  }
			}
			break;

		  case 3 : // PICKLE_RAW:
			break;

		  default :
			DBError.throwSqlException(1, "format=" + format);
			break;
		}

		// For otype 9 the slot is consumed and null is returned without decoding.
		if (otype == 9)
		{
		  uc.skip_bytes(8);

		  return null;
		}

		sbyte[] l_image = uc.image(); // the UnpickleContext's image array
		int l_offset = uc.absolute_offset(); // offset into the image where
		// this element is pickled

		// image array for end users (say, Date is {100,100,1,1,1,1,1})
		sbyte[] image = new sbyte[7];


		int year;

		if (uc.m_bigEndian)
		{
		  // The two year bytes are combined in the order set by m_bigEndian, so big-endian
		  // 0x07,0xE8 gives 7*256+232 = 2024.
		  year = (l_image[l_offset] & 0xFF) * 256 + (l_image[l_offset + 1] & 0xFF);
		}
		else
		{
		  year = (l_image[l_offset + 1] & 0xFF) * 256 + (l_image[l_offset] & 0xFF);
		}


		if (year < 0)
		{
		  image[0] = (sbyte)(100 - ((-year) / 100));
		  image[1] = (sbyte)(100 - ((-year) % 100));
		}
		else
		{
		  // Century and year-of-century are each offset by 100: 2024 becomes image[0]=120 and
		  // image[1]=124.
		  image[0] = (sbyte)((year / 100) + 100);
		  image[1] = (sbyte)((year % 100) + 100);
		}

		// bump date casually interpreted to be
		// from 0 - 99 to 1 - 100
		// Dates are always fixed length 7 and in LD

		image[2] = l_image[l_offset + 2];
		image[3] = l_image[l_offset + 3];
		// Month and day are copied unchanged, while hour, minute and second are each raised by
		// one, so hour 0 is stored as 1.
		image[4] = (sbyte)(l_image[l_offset + 4] + 1);
		image[5] = (sbyte)(l_image[l_offset + 5] + 1);
		image[6] = (sbyte)(l_image[l_offset + 6] + 1);
		// The reads above used an absolute offset, so the context is advanced here past the whole
		// 8-byte slot.
		uc.skip_bytes(8); //to adjust the context


		return toObject(image, otype, map);
	  }


	  // toObject(sbyte[] bytes, int type_code, Hashtable map)
	  protected internal override object toObject(sbyte[] bytes, int type_code, Dictionary map) // throws SQLException
	  {
		if (OracleLog.TRACE)
		{
		  OracleLog.print(this, 16, 128, 64, "OracleTypeDATE.toObject( bytes = " + bytes + ", type = " + type_code + ", map = " + map + ")");
		}

		// if the incoming data is null, then just return null
		if ((bytes == null) || (bytes.Length == 0))
		{
		  return null;
		}


		// type_code 1 yields a DATE, 2 a timestamp from DATE.toTimestamp, and 3 the raw image;
		// other codes go to throwSqlException with error 59.
		if (type_code == 1)
		{
		  DATE data = new DATE(bytes);

		  return data;
		}
		else if (type_code == 2)
		{
		  return DATE.toTimestamp(bytes);
		}
		else if (type_code == 3)
		{
		  return bytes;
		}

		// if type_code is a wrong type
		DBError.throwSqlException(59, bytes);
		return null;
	  }

	/// <summary>
	/// Writes nothing to the stream and only traces when tracing is on.
	/// </summary>
	private void writeObject(java.io.ObjectOutputStream stream) // vbjthrowsJava_jo.IOException
	{
		if (OracleLog.TRACE)
		{
		  OracleLog.print(this, 16, 256, 32, "OracleTypeDATE.writeObject()");
		}
	}
	/// <summary>
	/// Reads nothing, which matches writeObject.
	/// </summary>
	private void readObject(java.io.ObjectInputStream stream) // vbjthrowsJava_jo.IOException.Java_jo.ClassNotFoundException
	{
		if (OracleLog.TRACE)
		{
		  OracleLog.print(this, 16, 256, 32, "OracleTypeDATE.readObject()");
		}
	}
	}

}
