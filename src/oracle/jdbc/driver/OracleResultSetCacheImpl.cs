/*
 * Keeps cell values in memory as a vector of row vectors, addressed by 1-based row and column
 * numbers. put grows the outer vector with empty rows and pads the target row with nulls until the
 * cell exists, so rows and columns can be written in any order. get and remove use the same
 * numbering. Each new row vector takes its initial capacity from the width set at construction.
 */
using System;
using System.Runtime.CompilerServices;
using oracle.jdbc.driver;
using java.sql;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.util;
using java.math;
using java.io;
using java.net;
namespace oracle.jdbc.driver
{
	
	
	[JavaInterfaces("1;oracle/jdbc/driver/OracleResultSetCache;")]
	public class OracleResultSetCacheImpl : OracleResultSetCache
	{
		
		private static int DEFAULT_WIDTH;
		private static int DEFAULT_SIZE;
		[JavaFlags(0)]
		internal java.util.Vector m_rows;
		[JavaFlags(0)]
		internal int m_width;
		
		/// <summary>
		/// Delegates to the width constructor with DEFAULT_WIDTH, which the static constructor sets
		/// to 5.
		/// </summary>
		public OracleResultSetCacheImpl() : this(DEFAULT_WIDTH)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 16, "OracleResultSetCacheImpl()");
			}
		}
		
		public OracleResultSetCacheImpl(int width)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 16, "OracleResultSetCacheImpl("
					 + width + ")");
			}
			// A width of zero or less is ignored and m_width stays 0, so new row vectors then
			// start with no reserved capacity.
			if (width > 0)
			{
				this.m_width = width;
			}
			this.m_rows = new java.util.Vector(DEFAULT_SIZE);
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 16, "OracleResultSetCacheImpl:OracleResultSetCacheImpl(width):return");
			}
		}
		
		public virtual void  put(int rowNo, int columnNo, object val)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 32, "put(" + rowNo + ", " + columnNo
					 + ", " + val + ")");
			}
			Vector vector;
			// Rows are 1-based, so writing row 3 to an empty cache first appends three empty row
			// vectors; only then does elementAt(2) exist.
			while (this.m_rows.size() < rowNo)
			{
				vector = new Vector(this.m_width);
				this.m_rows.addElement(vector);
			}
			vector = (Vector) this.m_rows.elementAt(rowNo - 1);
			// Example: put(3, 2, x) on an empty row appends two nulls and then replaces index 1
			// with x. Lower columns stay null until they are written.
			while (vector.size() < columnNo)
			{
				vector.addElement(null);
			}
			vector.setElementAt(val, columnNo - 1);
		}
		
		public virtual object  @get(int rowNo, int columnNo)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 32, "get(" + rowNo + ", " + columnNo 
					+ ")");
			}
			// Nothing is padded here, so a row or column beyond what put has created makes
			// elementAt throw instead of returning null.
			Vector vector = (Vector) this.m_rows.elementAt(rowNo - 1);
			return vector.elementAt(columnNo - 1);
		}
		
		public virtual void  remove(int rowNo)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 32, "remove(" + rowNo + ")");
			}
			// Removing a row shifts every later row down by one, so their row numbers change.
			this.m_rows.removeElementAt(rowNo - 1);
		}
		
		public virtual void  remove(int rowNo, int columnNo)
		{
			this.m_rows.removeElementAt(rowNo - 1);
		}
		
		public virtual void  clear()
		{
		}
		
		public virtual void  close()
		{
		}
		
		public virtual int getLength()
		{
			return 0;
		}
		
		[JavaFlags(8)]
		static OracleResultSetCacheImpl()
		{
			// ObjectImpl's class constructor is forced to run first. Any failure while the
			// defaults are set is rethrown as an ExceptionInInitializerError.
			RuntimeHelpers.RunClassConstructor(typeof(ObjectImpl).TypeHandle);
			try
			{
				DEFAULT_WIDTH = 5;
				DEFAULT_SIZE = 5;
			}
			catch (System.Exception ex)
			{
				ExceptionInInitializerError.checkAndThrowException(ThrowableWrapper.wrapThrowable(ex));
			}
		}
		
		[JavaFlags(4227072)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone()
		{
			// ObjectImpl.clone runs first and its result is discarded. The copy returned is the
			// shallow one from base.MemberwiseClone.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
