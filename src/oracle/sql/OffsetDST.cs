/*
 * Holds a timestamp together with an integer offset and a DST flag byte, with getters and setters
 * for the offset and the flag. The timestamp can only be supplied through the constructor. The
 * default constructor gives a timestamp of 0 milliseconds with a zero offset and a zero flag.
 */
using System;
using vjco=com.ms.vjsharp.cor;
using vjls=com.ms.vjsharp.lang;
using vjus=com.ms.vjsharp.util;

using java.util;

using java.sql;
using oracle.jdbc;
using oracle.jdbc.driver;

namespace oracle.sql
{
	public class OffsetDST
	{
		private java.sql.Timestamp timestamp;
		private int offset;
		private SByte DSTflag;

		public OffsetDST()
		{
			timestamp = new java.sql.Timestamp(0L);
			offset = 0;
			DSTflag = (SByte)0;
		}

		public OffsetDST(java.sql.Timestamp timestamp, int offset, SByte DSTflag)
		{
			this.timestamp = timestamp;
			this.offset = offset;
			this.DSTflag = DSTflag;
		}

		public virtual SByte getDSTFLAG()
		{
			return DSTflag;
		}

		public virtual int getOFFSET()
		{
			return offset;
		}

		public virtual java.sql.Timestamp getTimestamp()
		{
			return timestamp;
		}

		public virtual void setDSTFLAG(SByte DSTflag)
		{
			this.DSTflag = DSTflag;
		}

		public virtual void setOFFSET(int offset)
		{
			this.offset = offset;
		}

		[vjco.JavaFlags(4227072)]
		public override System.String ToString()
		{
			// Produces the Java-style Object string form instead of listing the fields.
			return vjls.ObjectImpl.jloToString(this);
		}

		[vjco.JavaFlags(4227076), vjco.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			vjls.ObjectImpl.clone(this);
			// The base copy is shallow, so the clone refers to the same Timestamp object as the
			// original.
			return base.MemberwiseClone();
		}
	}
}
