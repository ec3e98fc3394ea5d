/*
 * Collects the attribute values of one structured database object in order and packs them into a
 * STRUCT. The constructor sizes an attribute array from the descriptor's length. Each write method
 * stores one value in the next slot and advances a shared cursor, so callers must write attributes
 * in the descriptor's order. getSTRUCT then builds the STRUCT from the descriptor, the connection
 * and that array. Primitives are boxed into java.lang wrappers, stream writers read their whole
 * input into a string, and nested SQLData objects are first turned into their own STRUCT through a
 * fresh output of this kind.
 */
using System;

namespace oracle.sql
{
   /// <summary>
   /// Implements the jdbc2 SQLOutput contract by buffering values in memory. No write sends
   /// anything itself; only writeObject(SQLData) passes the connection on, to look up a nested
   /// type's descriptor.
   /// </summary>
   public class OracleSQLOutput : oracle.jdbc2.SQLOutput
   {
	   /// <summary>
	   /// Supplies the slot count at construction and is handed unchanged to the STRUCT built by
	   /// getSTRUCT.
	   /// </summary>
	   private StructDescriptor descriptor;
	
	   /// <summary>
	   /// Holds one slot per attribute. Slots that are never written stay null and are passed along
	   /// as null.
	   /// </summary>
	   private Object[] attributes;
	
	   /// <summary>
	   /// Zero-based position of the next slot to fill. Every write except writeURL advances it by
	   /// exactly one, so after three writes it is 3 and the next value lands in attributes[3].
	   /// </summary>
	   private int index;
	
	   /// <summary>
	   /// Used by getSTRUCT and by writeObject(SQLData) to resolve the descriptor of a nested type.
	   /// </summary>
	   private oracle.jdbc.OracleConnection conn;
	   public OracleSQLOutput(StructDescriptor descriptor, oracle.jdbc.OracleConnection conn) /*throws SQLException*/
	   {
		
		// The trace message is only built when TRACE is set, so the string concatenation costs
		// nothing when tracing is off.
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleSQLOutput.OracleSQLOutput( descriptor=").append(descriptor).append(", conn=").append(conn).append(")").ToString());
		
		this.descriptor = descriptor;
		
		// The array length is fixed here. Writing more values than getLength reported runs index
		// past the end, and the array bounds check throws without storing the value.
		attributes = new Object[descriptor.getLength()];
		
		
		this.conn = conn;

		// Writes start at the first attribute slot.
		this.index = 0;
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, "OracleSQLOutput.OracleSQLOutput: return");
	   }
	
	   /// <summary>
	   /// Can be called at any point; it uses the array as filled so far. The index is not reset,
	   /// so later writes keep filling the same array after the last written slot.
	   /// </summary>
	   public virtual STRUCT getSTRUCT() /*throws SQLException*/
	   {
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, "OracleSQLOutput.getSTRUCT() -- no return trace --");
		
		// The STRUCT receives this object's attributes array reference together with the
		// descriptor and connection.
		STRUCT ret_val = new STRUCT(descriptor, conn, attributes);
		
		return ret_val;
	   }
	
      virtual public void writeString(String x) /*throws SQLException*/
	   {
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleSQLOutput.writeString( x=").append(x).append(") -- no return trace --").ToString());
		
		// The string is stored as given, and a null string still takes its slot.
		attributes[index++] = x;
	   }
	
	   public virtual void writeBoolean(bool x) /*throws SQLException*/
	   {
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleSQLOutput.writeBoolean( x=").append(x).append(") -- no return trace --").ToString());
		
		// The bool is boxed into a java.lang.Boolean, since the slots hold objects.
		attributes[index++] = new java.lang.Boolean(x);
	   }
	
      virtual public void writeByte(sbyte x) /*throws SQLException*/
	   {
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleSQLOutput.writeByte( x=").append((int) x).append(") -- no return trace --").ToString());
		
		// The byte is widened into an Integer, so -5 is stored as Integer -5 and the slot never
		// holds a byte-sized wrapper.
		attributes[index++] = new java.lang.Integer(x);
	   }
	
      virtual public void writeShort(short x) /*throws SQLException*/
	   {
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleSQLOutput.writeShort( x=").append((int) x).append(") -- no return trace --").ToString());
		
		// A short is widened to an Integer in the same way as writeByte.
		attributes[index++] = new java.lang.Integer(x);
	   }
	
	   public virtual void writeInt(int x) /*throws SQLException*/
	   {
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleSQLOutput.writeInt( x=").append(x).append(") -- no return trace --").ToString());
		
		attributes[index++] = new java.lang.Integer(x);
	   }
	
      virtual public void writeLong(long x) /*throws SQLException*/
	   {
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleSQLOutput.writeLong( x=").append(x).append(") -- no return trace --").ToString());
		
		attributes[index++] = new java.lang.Long(x);
	   }
	
	   public virtual void writeFloat(float x) /*throws SQLException*/
	   {
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleSQLOutput.writeFloat( x=").append(x).append(") -- no return trace --").ToString());
		
		attributes[index++] = new java.lang.Float(x);
	   }
	
      virtual public void writeDouble(double x) /*throws SQLException*/
	   {
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleSQLOutput.writeDouble( x=").append(x).append(") -- no return trace --").ToString());
		
		attributes[index++] = new java.lang.Double(x);
	   }
	
      virtual public void writeBigDecimal(java.math.BigDecimal x) /*throws SQLException*/
	   {
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleSQLOutput.writeBigDecimal( x=").append((object) x).append(") -- no return trace --").ToString());
		
		// The decimal is stored as is, with no change to its scale or precision.
		attributes[index++] = x;
	   }
	
	   public virtual void writeBytes(sbyte[] x) /*throws SQLException*/
	   {
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleSQLOutput.writeBytes( x=").append((object) x).append(") -- no return trace --").ToString());
		
		attributes[index++] = x;
	   }
	
	   public virtual void writeDate(java.sql.Date x) /*throws SQLException*/
	   {
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleSQLOutput.writeDate( x=").append((object) x).append(") -- no return trace --").ToString());
		
		attributes[index++] = x;
	   }
	
	   public virtual void writeTime(java.sql.Time x) /*throws SQLException*/
	   {
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleSQLOutput.writeTime( x=").append((object) x).append(") -- no return trace --").ToString());
		
		attributes[index++] = x;
	   }
	
	   public virtual void writeTimestamp(java.sql.Timestamp x) /*throws SQLException*/
	   {
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleSQLOutput.writeTimestamp( x=").append((object) x).append(") -- no return trace --").ToString());
		
		attributes[index++] = x;
	   }
	
      virtual public void writeCharacterStream(java.io.Reader x) /*throws SQLException*/
	   {
		
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleSQLOutput.writeCharacterStream( x=").append((object) x).append(")").ToString());
		
		// Accumulates the whole character stream so it can be stored as a single string attribute.
		java.lang.StringBuffer c_buff = new java.lang.StringBuffer();
		int BUFF_SIZE = 100;
		char[] buffer = new char[BUFF_SIZE];
		
		int nread = 0;
		
		try
		{
		  // Each read fills at most 100 chars and returns the count, or -1 at end of stream. A
		  // 250-char reader takes reads of 100, 100 and 50, then a fourth read that returns -1.
		  while((nread = x.read(buffer)) != -1)
		  {
		    c_buff.append(buffer, 0, nread);
		  }
		}
		catch (java.io.IOException ex)
		{
		  if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 2, new java.lang.StringBuffer("OracleSQLOutput.writeCharacterStream: an IO exception has been caught while reading in 'x'. The exception is thrown.").append(ex.getMessage()).ToString());
		
				
          // The IOException is handed to check_error. If that call returns, the text read so far
          // is still stored below.
          oracle.jdbc.dbaccess.DBError.check_error(ex);
		}
		
		// An empty reader yields an empty string rather than null, and it still consumes a slot.
		String char_string = c_buff.ToString();
		
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 64, new java.lang.StringBuffer("OracleSQLOutput.writeCharacterStream: Here is what will be written: ").append(char_string).ToString());
		
		attributes[index++] = char_string;
		
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, "OracleSQLOutput.writeCharacterStream: return");
	   }
	
      virtual public void writeAsciiStream(java.io.InputStream x) /*throws SQLException*/
	   {
		
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleSQLOutput.writeAsciiStream( x=").append((object) x).append(")").ToString());
		
		// Same chunked accumulation as writeCharacterStream, but over bytes that are turned into
		// chars.
		java.lang.StringBuffer c_buff = new java.lang.StringBuffer();
		int BUFF_SIZE = 100;
		sbyte[] buffer = new sbyte[BUFF_SIZE];
		char[] char_buff = new char[BUFF_SIZE];
		
		int nread = 0;
		
		try
		{
		  // The char buffer is reused on every round, and only its first nread entries are
		  // appended.
		  while((nread = x.read(buffer)) != -1)
		  {
		    // Each byte is cast to char on its own, with no charset decoding. 0x41 becomes 'A',
		    // while a negative sbyte such as -1 becomes U+FFFF and -128 becomes U+FF80.
		    for(int i=0; i<nread; i++)
		       char_buff[i] = (char) buffer[i];
		       
		    c_buff.append(char_buff, 0, nread);
		  }
		}
		catch (java.io.IOException ex)
		{
		  if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 2, new java.lang.StringBuffer("OracleSQLOutput.writeAsciiStream: an IO exception has been caught while reading in 'x'. The exception is thrown.").append(ex.getMessage()).ToString());
		
				
          oracle.jdbc.dbaccess.DBError.check_error(ex);
		}
		
		String char_string = c_buff.ToString();
		
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 64, new java.lang.StringBuffer("OracleSQLOutput.writeAsciiStream: Here is what will be written: ").append(char_string).ToString());
		
		attributes[index++] = char_string;
		
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, "OracleSQLOutput.writeAsciiStream: return");
	   }
	
      virtual public void writeBinaryStream(java.io.InputStream x) /*throws SQLException*/
	   {
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleSQLOutput.writeBinaryStream( x=").append((object) x).append(") -- no return trace --").ToString());
		
		// Binary data takes the same byte-to-char path, so the slot holds a string rather than an
		// sbyte array.
		writeAsciiStream(x);
	   }
	
      /// <summary>
      /// Converts an SQLData value into a nested STRUCT, then stores it through writeStruct. It
      /// uses one slot of this output no matter how many attributes the nested object has.
      /// </summary>
      virtual public void writeObject(oracle.jdbc2.SQLData x) /*throws SQLException*/
	   {
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleSQLOutput.writeObject( x=").append((object) x).append(")").ToString());
		
		STRUCT	@struct	= null;
		
		if(x != null)
		{
			// The nested descriptor is resolved from the SQL type name that x reports, using this
			// output's connection.
			StructDescriptor	desc	= StructDescriptor.createDescriptor(x.getSQLTypeName(), conn);
			
			oracle.jdbc2.SQLOutput	output_data = desc.toJdbc2SQLOutput();
			
			// x writes its own attributes into the nested output in its own order. A further
			// nested SQLData recurses through this same method on that output.
			x.writeSQL(output_data);
			// The cast requires toJdbc2SQLOutput to return an OracleSQLOutput; any other
			// implementation raises an InvalidCastException here.
			@struct = ((OracleSQLOutput)output_data).getSTRUCT();
		}
		
		// A null x still takes a slot, and null is stored through writeStruct.
		writeStruct(@struct);
		
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, "OracleSQLOutput.writeObject: return");
	   }
	
      /// <summary>
      /// Entry point for untyped values, chosen by overload resolution when the argument's
      /// compile-time type is Object.
      /// </summary>
      virtual public void writeObject(Object x) /*throws SQLException*/
	   {
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleSQLOutput.writeObject( x=").append(x).append(")").ToString());
		
		// Only SQLData instances go through the nested conversion. Everything else, including
		// null, is stored unchanged.
		if(	x 	!= 	null	&&
			x	is	oracle.jdbc2.SQLData
			)
			writeObject((oracle.jdbc2.SQLData) x);
		else
			attributes[index++] = x;
		
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, "OracleSQLOutput.writeObject: return");
	   }
	
      /// <summary>
      /// This jdbc2 Ref overload and the oracle.sql REF overload below both store the value
      /// unchanged. Which one runs depends on the argument's compile-time type.
      /// </summary>
      virtual public void writeRef(oracle.jdbc2.Ref x) /*throws SQLException*/
	   {
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleSQLOutput.writeRef( x=").append((object) x).append(") -- no return trace --").ToString());
		attributes[index++] = x;
	   }
	
      virtual public void writeBlob(oracle.jdbc2.Blob x) /*throws SQLException*/
	   {
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleSQLOutput.writeBlob( x=").append((object) x).append(") -- no return trace --").ToString());
		
		attributes[index++] = x;
	   }
	
      virtual public void writeClob(oracle.jdbc2.Clob x) /*throws SQLException*/
	   {
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleSQLOutput.writeClob( x=").append((object) x).append(") -- no return trace --").ToString());
		
		attributes[index++] = x;
	   }
      /// <summary>
      /// Stores the jdbc2 Struct reference as is. writeObject(SQLData) also lands here with the
      /// STRUCT it built.
      /// </summary>
      public virtual void writeStruct(oracle.jdbc2.Struct x) /*throws SQLException*/
	   {
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleSQLOutput.writeStruct( x=").append((object) x).append(") -- no return trace --").ToString());
		
		attributes[index++] = x;
	   }
	
      virtual public void writeArray(oracle.jdbc2.Array x) /*throws SQLException*/
	   {
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleSQLOutput.writeArray( x=").append((object) x).append(") -- no return trace --").ToString());
		
		attributes[index++] = x;
	   }
	
      /// <summary>
      /// Any Datum is stored as given, without conversion to a wrapper type.
      /// </summary>
      public virtual void writeOracleObject(Datum w) /*throws SQLException*/
	   {
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleSQLOutput.writeOracleObject( x=").append((object) w).append(") -- no return trace --").ToString());
		
		attributes[index++] = w;
	   }
      
      public virtual void writeRef(oracle.sql.REF x) /*throws SQLException*/
	   {
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleSQLOutput.writeRef( x=").append((object) x).append(") -- no return trace --").ToString());
		
		attributes[index++] = x;
	   }
	
      public virtual void writeBlob(oracle.sql.BLOB x) /*throws SQLException*/
	   {
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleSQLOutput.writeBlob( x=").append((object) x).append(") -- no return trace --").ToString());
		
		attributes[index++] = x;
	   }
	
      public virtual void writeBfile(oracle.sql.BFILE x) /*throws SQLException*/
	   {
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleSQLOutput.writeBfile( x=").append((object) x).append(") -- no return trace --").ToString());
		
		attributes[index++] = x;
	   }
	
      public virtual void writeClob(oracle.sql.CLOB x) /*throws SQLException*/
	   {
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleSQLOutput.writeClob( x=").append((object) x).append(") -- no return trace --").ToString());
		
		attributes[index++] = x;
	   }
      public virtual void writeStruct(oracle.sql.STRUCT x) /*throws SQLException*/
	   {
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleSQLOutput.writeStruct( x=").append((object) x).append(") -- no return trace --").ToString());
		
		attributes[index++] = x;
	   }
	
      public virtual void writeArray(oracle.sql.ARRAY x) /*throws SQLException*/
	   {
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleSQLOutput.writeArray( x=").append((object) x).append(") -- no return trace --").ToString());
		
		attributes[index++] = x;
	   }
	
      public virtual void writeNUMBER(oracle.sql.NUMBER x) /*throws SQLException*/
	   {
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleSQLOutput.writeNUMBER( x=").append((object) x).append(") -- no return trace --").ToString());
		
		attributes[index++] = x;
	   }
      public virtual void writeCHAR(CHAR x) /*throws SQLException*/
	   {
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleSQLOutput.writeCHAR( x=").append((object) x).append(") -- no return trace --").ToString());
		
		attributes[index++] = x;
	   }
      public virtual void writeDATE(DATE x) /*throws SQLException*/
	   {
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleSQLOutput.writeDATE( x=").append((object) x).append(") -- no return trace --").ToString());
		
		attributes[index++] = x;
	   }
      public virtual void writeRAW(RAW x) /*throws SQLException*/
	   {
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleSQLOutput.writeRAW( x=").append((object) x).append(") -- no return trace --").ToString());
		
		attributes[index++] = x;
	   }
      public virtual void writeROWID(ROWID x) /*throws SQLException*/
	   {
		if (oracle.jdbc.driver.OracleLog.TRACE)
			oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleSQLOutput.writeROWID( x=").append((object) x).append(") -- no return trace --").ToString());
		
		attributes[index++] = x;
	   }
      
      virtual public void writeURL(java.net.URL x) /*throws SQLException*/
      {
       	// Throws before touching the array, so index does not advance and the next write fills the
       	// same slot.
       	oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
      }
	
		/// <summary>
		/// Delegates to the runtime helper to produce the Java-style object string.
		/// </summary>
		public override System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString((object)this);
        }
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
        {
            // The helper runs first. The attribute declares CloneNotSupportedException as a
            // Java-thrown exception, so if the helper throws, no copy is made.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // The copy is shallow, so it shares the descriptor, the connection and the attributes
            // array, while index is copied by value. Writes through either object fill the same
            // array.
            return base.MemberwiseClone();
        }
   }
}
