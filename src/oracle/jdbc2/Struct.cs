/*
 * Declares structured-value interfaces: Struct for an object value's type name and attributes,
 * SQLData for a user class that reads and writes itself through SQLInput and SQLOutput, and Ref,
 * Clob, Blob and Array for reference, large-object and collection values. Every method is declared
 * to throw SQLException. Types declared in this namespace take precedence over the using
 * directive, so Array here names the interface below, not System.Array.
 */
namespace oracle.jdbc2 {
    using System;
    using com.ms.vjsharp.cor;

    /// <summary>
    /// getAttributes comes with and without a Dictionary argument, and getArray and getResultSet on
    /// Array follow the same pattern.
    /// </summary>
    [JavaInterface]
    public interface Struct {

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	System.String getSQLTypeName();

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	object[] getAttributes();

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	object[] getAttributes(java.util.Dictionary param1);
    }

    /// <summary>
    /// No writer takes an attribute name, and neither do the readers, so values are matched by
    /// position: a SQLData class's writeSQL and readSQL have to handle attributes in the same order
    /// and count.
    /// </summary>
    [JavaInterface]
    public interface SQLOutput {

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void writeString(System.String param1);

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void writeBoolean(bool param1);

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void writeByte(sbyte param1);

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void writeShort(short param1);

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void writeInt(int param1);

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void writeLong(long param1);

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void writeFloat(float param1);

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void writeDouble(double param1);

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void writeBigDecimal(java.math.BigDecimal param1);

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void writeBytes(sbyte[] param1);

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void writeDate(java.sql.Date param1);

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void writeTime(java.sql.Time param1);

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void writeTimestamp(java.sql.Timestamp param1);

	/// <summary>
	/// The two InputStream writers share a parameter type, so the method chosen, not the stream,
	/// says whether the bytes are written as ASCII or as binary.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void writeCharacterStream(java.io.Reader param1);

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void writeAsciiStream(java.io.InputStream param1);

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void writeBinaryStream(java.io.InputStream param1);

	/// <summary>
	/// Takes a SQLData, while SQLInput.readObject returns a plain object, so a reader has to cast
	/// the result to use it as one.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void writeObject(SQLData param1);

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void writeRef(Ref param1);

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void writeBlob(Blob param1);

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void writeClob(Clob param1);

	/// <summary>
	/// This writer has no readStruct counterpart in SQLInput.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void writeStruct(Struct param1);

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void writeArray(Array param1);
    }

    /// <summary>
    /// Reads mirror the writes of SQLOutput one for one, apart from readObject's return type, the
    /// missing readStruct and the added wasNull.
    /// </summary>
    [JavaInterface]
    public interface SQLInput {

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	System.String readString();

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	bool readBoolean();

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	sbyte readByte();

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	short readShort();

   	[JavaThrownExceptions("1;java/sql/SQLException;")]
   	int readInt();

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	long readLong();

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	float readFloat();

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	double readDouble();
		
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	java.math.BigDecimal readBigDecimal();

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	sbyte[] readBytes();

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	java.sql.Date readDate();

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	java.sql.Time readTime();

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	java.sql.Timestamp readTimestamp();

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	java.io.Reader readCharacterStream();

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	java.io.InputStream readAsciiStream();

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	java.io.InputStream readBinaryStream();

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	object readObject();

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	Ref readRef();

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	Blob readBlob();

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	Clob readClob();

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	Array readArray();

	/// <summary>
	/// Readers such as readInt return primitives that cannot hold null, so wasNull, called after a
	/// read, is how a caller tells a NULL from a zero or false.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	bool wasNull();
    }
    /// <summary>
    /// A user class implements these three methods; readSQL takes a SQLInput plus a string, and
    /// writeSQL takes a SQLOutput.
    /// </summary>
    [JavaInterface]
    public interface SQLData {

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	System.String getSQLTypeName();

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void readSQL(SQLInput param1, System.String param2);

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void writeSQL(SQLOutput param1);
    }

    [JavaInterface]
    public interface Ref {

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	System.String getBaseTypeName();
    }

    /// <summary>
    /// Offsets are long while getSubString takes an int count, so one call can return at most an
    /// int's range of characters from a longer value.
    /// </summary>
    [JavaInterface]
    public interface Clob {

    	[JavaThrownExceptions("1;java/sql/SQLException;")]
    	long length();

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	System.String getSubString(long param1, int param2);

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	java.io.Reader getCharacterStream();
		
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	java.io.InputStream getAsciiStream();

	/// <summary>
	/// The search pattern may be a string or another Clob, and both overloads take a long starting
	/// offset.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	long position(System.String param1, long param2);

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	long position(Clob param1, long param2);
    }

    /// <summary>
    /// Like Clob, Blob searches by a byte array or by another Blob from a long offset, but it reads
    /// only as a binary stream.
    /// </summary>
    [JavaInterface]
    public interface Blob {

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	long length();

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	java.io.InputStream getBinaryStream();

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	long position(sbyte[] param1, long param2);

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	long position(Blob param1, long param2);
    }

    /// <summary>
    /// getArray and getResultSet each come in four shapes: plain, with a Dictionary, with a long
    /// start and an int count, and with all three arguments.
    /// </summary>
    [JavaInterface]
    public interface Array {

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	System.String getBaseTypeName();

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	int getBaseType();

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	object getArray();

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	object getArray(java.util.Dictionary param1);

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	object getArray(long param1, int param2);

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	object getArray(long param1, int param2, java.util.Dictionary param3);

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	java.sql.ResultSet getResultSet();

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	java.sql.ResultSet getResultSet(java.util.Dictionary param1);

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	java.sql.ResultSet getResultSet(long param1, int param2);

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	java.sql.ResultSet getResultSet(long param1, int param2, java.util.Dictionary param3);
    }
}
