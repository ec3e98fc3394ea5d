/*
 * Holds a database value as a raw signed-byte array and gives subclasses a common base for typed
 * conversions. The array can be copied in and out (setBytes, getBytes) or shared with the caller
 * (the byte-array constructor, setShareBytes, shareBytes, getStream). Equality and the static
 * compareBytes helper both look at these bytes: Equals asks for an exact match, while compareBytes
 * orders two arrays as unsigned bytes.
 */
namespace oracle.sql
{
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

	/// <summary>
	/// Base for database values held as raw bytes; every typed accessor throws SQLException unless
	/// a subclass overrides it.
	/// </summary>
	public abstract class Datum
	{
		/// <summary>
		/// Stays null after the no-argument constructor until a setter runs, so getBytes and Equals
		/// throw on such a value, while getLength reports 0.
		/// </summary>
		private sbyte[] data;
		
		public abstract bool isConvertibleTo(java.lang.Class type);
		
		public abstract System.Object makeJdbcArray(int length);
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract System.Object toJdbc();
		
		public Datum()
		{
		}
		
		/// <summary>
		/// Keeps the caller's array reference without copying it, just as setShareBytes does.
		/// </summary>
		public Datum(sbyte[] bytes)
		{
			data = bytes;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.io.InputStream asciiStreamValue()
		{
			java.sql.SQLException a = new java.sql.SQLException("Conversion to ascii stream failed");
			throw a;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.math.BigDecimal bigDecimalValue()
		{
			java.sql.SQLException a = new java.sql.SQLException("Conversion to BigDecimal failed");
			throw a;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.io.InputStream binaryStreamValue()
		{
			java.sql.SQLException a = new java.sql.SQLException("Conversion to binary stream failed");
			throw a;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool booleanValue()
		{
			java.sql.SQLException a = new java.sql.SQLException("Conversion to boolean failed");
			throw a;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte byteValue()
		{
			java.sql.SQLException a = new java.sql.SQLException("Conversion to byte failed");
			throw a;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.io.Reader characterStreamValue()
		{
			java.sql.SQLException a = new java.sql.SQLException("Conversion to character stream failed");
			throw a;
		}
		
		/// <summary>
		/// Orders two arrays lexicographically by unsigned byte value and returns -1, 0 or 1; a
		/// shorter array that matches the longer one's prefix sorts first.
		/// </summary>
		[JavaFlags(12)]
		protected internal static int compareBytes(sbyte[] first, sbyte[] second)
		{
			int i = first.Length;
			int j = second.Length;
			int k = 0;
			int l = java.lang.Math.min(i, j);
			int firstByte = 0;
			int secondByte = 0;
			for (; k < l; k = 1 + k)
			{
				// Masking with 255 reads each byte as unsigned: -1 becomes 255, so it sorts above
				// 127, which a signed comparison would not do.
				firstByte = first[k] & 255;
				secondByte = second[k] & 255;
				if (firstByte != secondByte)
				{
					if (firstByte < secondByte)
					{
						return - 1;
					}
					return 1;
				}
			}
			// All shared positions are equal at this point. For example, {1,2} against {1,2,3}
			// runs two equal rounds, then the lengths 2 and 3 differ, so the result is -1.
			if (i == j)
			{
				return 0;
			}
			if (i > j)
			{
				return 1;
			}
			return - 1;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.Date dateValue()
		{
			java.sql.SQLException a = new java.sql.SQLException("Conversion to Date failed");
			throw a;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual double doubleValue()
		{
			java.sql.SQLException a = new java.sql.SQLException("Conversion to double failed");
			throw a;
		}
		
		public override bool Equals(System.Object a)
		{
			if ((System.Object) this == a)
			{
				return true;
			}
			if (a == null || !(a is Datum))
			{
				return false;
			}
			// Values are equal only when their runtime classes match and their bytes match
			// exactly.
			if (ObjectImpl.getClass(this) == ObjectImpl.getClass(a))
			{
				Datum d = (Datum) a;
				// Reading the length of both arrays means a null data array on either value throws
				// here instead of returning false.
				if (data.Length != d.data.Length)
				{
					return false;
				}
				for (int l = 0; l < data.Length; l = 1 + l)
				{
					if (data[l] != d.data[l])
					{
						return false;
					}
				}
				return true;
			}
			return false;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual float floatValue()
		{
			java.sql.SQLException a = new java.sql.SQLException("Conversion to float failed");
			throw a;
		}
		
		/// <summary>
		/// Returns a copy so callers cannot change the stored bytes; throws if data is null.
		/// </summary>
		public virtual sbyte[] getBytes()
		{
			sbyte[] result = new sbyte[data.Length];
			Array.Copy(data, 0, result, 0, data.Length);
			return result;
		}
		
		public virtual long getLength()
		{
			// A value with no bytes reports length 0 instead of throwing.
			if (data == null)
				return 0L;
			return data.Length;
		}
		
		public virtual java.io.InputStream getStream()
		{
			// The stream reads straight from the stored array rather than a copy, so later changes
			// to a shared array show up in reads that have not happened yet.
			return new java.io.ByteArrayInputStream(data);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int intValue()
		{
			java.sql.SQLException a = new java.sql.SQLException("Conversion to integer failed");
			throw a;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual long longValue()
		{
			java.sql.SQLException a = new java.sql.SQLException("Conversion to long failed");
			throw a;
		}
		
		/// <summary>
		/// Stores a copy of the caller's array, unlike setShareBytes.
		/// </summary>
		public virtual void  setBytes(sbyte[] bytes)
		{
			// A null argument throws here; an empty array stores a new empty array.
			int i = bytes.Length;
			this.data = new sbyte[i];
			Array.Copy(bytes, 0, data, 0, i);
		}
		
		/// <summary>
		/// Shares the caller's array, so later changes by either side are visible to both.
		/// </summary>
		public virtual void  setShareBytes(sbyte[] bytes)
		{
			data = bytes;
		}
		
		public virtual sbyte[] shareBytes()
		{
			// Hands out the stored array itself, which may be null; a caller's writes to it change
			// this value and its equality.
			return data;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual System.String stringValue()
		{
			java.sql.SQLException a = new java.sql.SQLException("Conversion to String failed");
			throw a;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.Time timeValue()
		{
			java.sql.SQLException a = new java.sql.SQLException("Conversion to Time failed");
			throw a;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.Timestamp timestampValue()
		{
			java.sql.SQLException a = new java.sql.SQLException("Conversion to Timestamp failed");
			throw a;
		}
		
		[JavaFlags(0x408000)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(0x408004)]
		public virtual System.Object MemberwiseClone()
		{
			// The base copy is shallow, so the clone and the original share one data array until
			// either one calls setBytes or setShareBytes.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
