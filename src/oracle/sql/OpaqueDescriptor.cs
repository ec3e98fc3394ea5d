using System;
using DBError = oracle.jdbc.dbaccess.DBError;
using OracleLog = oracle.jdbc.driver.OracleLog;
using OracleTypeADT = oracle.jdbc.oracore.OracleTypeADT;
using OracleTypeOPAQUE = oracle.jdbc.oracore.OracleTypeOPAQUE;
using OracleConnection = oracle.jdbc.OracleConnection;
using OracleTypes = oracle.jdbc.OracleTypes;
using Connection = java.sql.Connection;
using Dictionary = java.util.Dictionary;

namespace oracle.sql
{
  /**
   * Logically represents an object of the OPAQUE datatype. OpaqueDescriptor
   * is a value holder of the OPAQUE datatype.
   * Implements Serializable; serialization and deserialization write and read nothing.
   */
  public class OpaqueDescriptor : TypeDescriptor, java.io.Serializable
  {
    /** used to activate debugging messages
     */
    internal const bool DEBUG = false;

    // Serial version UID for this class
    internal const long serialVersionUID = 1013921343538311063L;

    // Trace module and levels passed to the driver log
    private const int TRACE_MODULE = 64;
    private const int TRACE_LOW = 16;
    private const int TRACE_EXCEPTION = 2;

    // Error code reported for invalid arguments
    private const int SIGNATURE_CHECK = 60;

    // Return mode passed to the pickler when unlinearizing
    private const int RETURN_REF_ARRAY = 1;

    /// <summary>
    /// Formats a boolean as lowercase "true" or "false" for trace and descType output, rather than
    /// .NET's "True" or "False".
    /// </summary>
    private static string JavaBoolean(bool value)
    {
      return value ? "true" : "false";
    }

    /**
     * Create a type descriptor for type "typename" (is it already qualified).
     * Descriptors are cached on the connection by their qualified name.
     */
    public static OpaqueDescriptor createDescriptor(string name, Connection conn)
    {
      if (OracleLog.TRACE)
        OracleLog.print(null, TRACE_MODULE, TRACE_LOW,
                        "OpaqueDescriptor.createDescriptor( name=" +
                        name + ", conn=" + conn + ")");

      if (name == null || name.Length == 0 || conn == null)
      {
        if (OracleLog.TRACE)
          OracleLog.print(null, TRACE_MODULE, TRACE_EXCEPTION,
                          "OpaqueDescriptor.createDescriptor: " +
                          "Invalid argument, 'name' shouldn't be null nor an " +
                          "empty string and 'conn' should not be null as well. " +
                          "An exception is thrown.");
        // Reports the invalid-argument error through the driver's error helper. Nothing after this
        // point should be reached with a null or empty name or a null connection.
        DBError.check_error(SIGNATURE_CHECK, "Invalid arguments");
      }

      SQLName sql = new SQLName(name, (OracleConnection)conn);

      string name_u = sql.getName();

      // The cache key is the name as normalized by SQLName, so differently written forms of one
      // type share a single descriptor per connection.
      OpaqueDescriptor opdsc = (OpaqueDescriptor)((OracleConnection)conn).getDescriptor(name_u);

      if (opdsc != null)
      {
        if (OracleLog.TRACE)
          OracleLog.print(null, TRACE_MODULE, TRACE_LOW,
                          "OpaqueDescriptor.createDescriptor: return");
        return opdsc;
      }
      else
      {
        // Check then put is not atomic. Two threads missing the cache together each build a
        // descriptor, and the later put replaces the earlier one in the cache.
        opdsc = new OpaqueDescriptor(sql, conn);
        ((OracleConnection)conn).putDescriptor(name_u, opdsc);
        if (OracleLog.TRACE)
          OracleLog.print(null, TRACE_MODULE, TRACE_LOW,
                          "OpaqueDescriptor.createDescriptor: return");
        return opdsc;
      }
    }

    /**
     * Constructor. Creates a descriptor from a type name.
     */
    public OpaqueDescriptor(string name, Connection conn)
      : base(name, conn)
    {
      if (OracleLog.TRACE)
        OracleLog.print(this, TRACE_MODULE, TRACE_LOW,
                        "OpaqueDescriptor.OpaqueDescriptor( name=" + name +
                        ", connection=" + conn + ") " +
                        "-- after super() --");

      // Builds the pickler from the named type. The conversions and trait getters all read
      // m_pickler, so it must be ready before the descriptor is used.
      initPickler();

      if (OracleLog.TRACE)
        OracleLog.print(this, TRACE_MODULE, TRACE_LOW,
                        "OpaqueDescriptor.OpaqueDescriptor: return");
    }

    /**
     * Constructor. Creates a descriptor from a parsed type name.
     */
    public OpaqueDescriptor(SQLName name, Connection conn)
      : base(name, conn)
    {
      if (OracleLog.TRACE)
        OracleLog.print(this, TRACE_MODULE, TRACE_LOW,
                        "OpaqueDescriptor.OpaqueDescriptor( name=" + name +
                        ", connection=" + conn + ") " +
                        "-- after super() --");

      initPickler();

      if (OracleLog.TRACE)
        OracleLog.print(this, TRACE_MODULE, TRACE_LOW,
                        "OpaqueDescriptor.OpaqueDescriptor: return");
    }

    /**
     * Constructor. Creates a descriptor from a parsed type name and its type.
     */
    public OpaqueDescriptor(SQLName name, OracleTypeOPAQUE phytype,
                            Connection conn)
      : base(name, phytype, conn)
    {
      if (OracleLog.TRACE)
        OracleLog.print(this, TRACE_MODULE, TRACE_LOW,
                        "OpaqueDescriptor.OpaqueDescriptor( name=" + name +
                        ", type=" + phytype + ", connection=" + conn + ")" +
                        " -- after super() -- return");
    }

    /**
     * Constructor. Creates a descriptor from a type.
     */
    public OpaqueDescriptor(OracleTypeADT phytype, Connection conn)
      : base(phytype, conn)
    {
      if (OracleLog.TRACE)
        OracleLog.print(this, TRACE_MODULE, TRACE_LOW,
                        "OpaqueDescriptor.OpaqueDescriptor( type=" + phytype +
                        ", connection=" + conn + ")" +
                        ": return -- after super() --");
    }

    /**
     * Returns the bytes of the object, linearizing it if needed.
     */
    internal virtual sbyte[] toBytes(OPAQUE obj, bool keepLocalCopy)
    {
      if (OracleLog.TRACE)
        OracleLog.print(this, TRACE_MODULE, TRACE_LOW,
                        "OpaqueDescriptor.toBytes( obj=" + obj +
                        ", keepLocalCopy=" + JavaBoolean(keepLocalCopy) + ")");

      sbyte[] inb = null;

      // Bytes already held by the object are returned as is, without relinearizing, and
      // keepLocalCopy has no effect on this path.
      if (obj.shareBytes() != null)     // I have bytes
        inb = obj.shareBytes();
      else
      {
        try
        {
          inb = m_pickler.linearize(obj);
        }
        finally
        {
          // Runs even when linearize throws. With keepLocalCopy false, the object's shared bytes
          // are cleared, so the returned array is the only reference the caller keeps.
          if (!keepLocalCopy)
            obj.setShareBytes(null);
        }
      }

      if (OracleLog.TRACE)
        OracleLog.print(this, TRACE_MODULE, TRACE_LOW,
                        "OpaqueDescriptor.toBytes: return");

      return inb;
    }

    /**
     * Returns the value of the object, unlinearizing its bytes if needed.
     */
    internal virtual sbyte[] toValue(OPAQUE obj, bool keepLocalCopy)
    {
      if (OracleLog.TRACE)
        OracleLog.print(this, TRACE_MODULE, TRACE_LOW,
                        "OpaqueDescriptor.toValue( obj=" + obj +
                        ", keepLocalCopy=" + JavaBoolean(keepLocalCopy) + ")");
      sbyte[] invalue = null;
      // A value already on the object wins over its bytes. The pickler runs only when m_value is
      // null, and it unlinearizes from offset 0 of the shared bytes.
      if (obj.m_value != null)      // I do have a value
        invalue = obj.m_value;
      else
      {
        // Pickle into the value.
        try
        {
          // Unlinearize fills obj.m_value as a side effect rather than returning it, so the value
          // must be read back from the object before the finally block can clear it.
          m_pickler.unlinearize(obj.shareBytes(), 0, obj,
                                RETURN_REF_ARRAY, null);
          invalue = obj.m_value;
        }
        finally
        {
          // Runs even when unlinearize throws. With keepLocalCopy false, the value is handed to
          // the caller and dropped from the object, so the next call unlinearizes again.
          if (keepLocalCopy == false)
            obj.m_value = null;
        }
      }

      if (OracleLog.TRACE)
        OracleLog.print(this, TRACE_MODULE, TRACE_LOW,
                        "OpaqueDescriptor.toValue: return");

      return invalue;
    }

    /**
     *  Returns type code
     */
    public override int getTypeCode()
    {
      if (OracleLog.TRACE)
        OracleLog.print(this, TRACE_MODULE, TRACE_LOW,
                        "OpaqueDescriptor.getTypeCode(): return: " +
                        OracleTypes.OPAQUE);

      return OracleTypes.OPAQUE;
    }

    /**
     * Return maxLength if known by the type. For unbounded-sized type, return 0.
     */
    public virtual long getMaxLength()
    {
      // An unbounded type reports 0 instead of the pickler's stored maximum, so 0 means "no fixed
      // limit" to callers, not a zero-length type.
      long l = (hasUnboundedSize()) ? 0 : ((OracleTypeOPAQUE)m_pickler).getMaxLength();
      if (OracleLog.TRACE)
        OracleLog.print(this, TRACE_MODULE, TRACE_LOW,
                        "OpaqueDescriptor.getMaxLength(): return: " + l);
      return l;
    }

    // OPAQUE specific methods

    /**
     * @return true if library for opaque type is trusted
     */
    public virtual bool isTrustedLibrary()
    {
      if (OracleLog.TRACE)
        OracleLog.print(this, TRACE_MODULE, TRACE_LOW,
                        "OpaqueDescriptor.isTrustedLibrary() -- no return trace --");

      // This and the following trait getters assume m_pickler is an OracleTypeOPAQUE. Any other
      // pickler type makes the cast throw.
      return ((OracleTypeOPAQUE)m_pickler).isTrustedLibrary();
    }

    /**
     * @return true if library for opaque type is modeled in C
     */
    public virtual bool isModeledInC()
    {
      if (OracleLog.TRACE)
        OracleLog.print(this, TRACE_MODULE, TRACE_LOW,
                        "OpaqueDescriptor.isModeledInC() -- no return trace --");

      return ((OracleTypeOPAQUE)m_pickler).isModeledInC();
    }

    /**
     * @return true if size of opaque object is not fixed & known in advance
     */
    public virtual bool hasUnboundedSize()
    {
      if (OracleLog.TRACE)
        OracleLog.print(this, TRACE_MODULE, TRACE_LOW,
                        "OpaqueDescriptor.hasUnboundedSize() -- no return trace --");

      return ((OracleTypeOPAQUE)m_pickler).isUnboundedSized();
    }

    /**
     * @return true if size of opaque object is fixed & known in advance
     */
    public virtual bool hasFixedSize()
    {
      if (OracleLog.TRACE)
        OracleLog.print(this, TRACE_MODULE, TRACE_LOW,
                        "OpaqueDescriptor.hasFixedSize() -- no return trace --");

      return ((OracleTypeOPAQUE)m_pickler).isFixedSized();
    }

    /**
     *  Returns a string representation of TypeDescriptor
     *  calls the method descType(StringBuffer, int);
     */
    public virtual string descType()
    {
      if (OracleLog.TRACE)
        OracleLog.print(this, TRACE_MODULE, TRACE_LOW,
                        "OpaqueDescriptor.descType()");

      java.lang.StringBuffer strBuf = new java.lang.StringBuffer();
      string Result = descType(strBuf, 0);

      if (OracleLog.TRACE)
        OracleLog.print(this, TRACE_MODULE, TRACE_LOW,
                        "OpaqueDescriptor.descType: return: " + Result);

      return Result;
    }

    internal virtual string descType(java.lang.StringBuffer strBuf, int level)
    {
      if (OracleLog.TRACE)
        OracleLog.print(this, TRACE_MODULE, TRACE_LOW,
                        "OpaqueDescriptor.descType( strBuf=" + strBuf + ", " +
                        "level=" + level + ")");

      string indent = "";

      // Two spaces per nesting level. For example, level 2 gives a four-space indent before the
      // type name.
      for (int j = 0; j < level; j++)
        indent += "  ";

      strBuf.append(indent);
      strBuf.append(getTypeName());
      strBuf.append(" maxLen=" + getMaxLength() +
                    " isTrusted=" + JavaBoolean(isTrustedLibrary()) +
                    " hasUnboundedSize=" + JavaBoolean(hasUnboundedSize()) +
                    " hasFixedSize=" + JavaBoolean(hasFixedSize()));
      strBuf.append("\n");

      // Returns the whole buffer, not just the line appended here, so a caller passing a shared
      // buffer gets every earlier line as well.
      string Result = strBuf.ToString();
      if (OracleLog.TRACE)
        OracleLog.print(this, TRACE_MODULE, TRACE_LOW,
                        "OpaqueDescriptor.descType: return: " + Result);

      return Result;
    }

    /**
     * @return the java class from the specified dictionary.
     * The SQL user defined type maps to a java Class object.
     * The specified dictionary maps from sql type name to java Class.
     * @param the specified type to Java Class mapping
     */
    public virtual java.lang.Class getClass(Dictionary map)
    {
      if (OracleLog.TRACE)
        OracleLog.print(this, TRACE_MODULE, TRACE_LOW,
                        "OpaqueDescriptor.getClass( map=" + map + ")");

      // Do the exact match name = name
      string name = getName();
      // Lookups run from the most specific match to the least, and the first non-null hit stops
      // the search. A null return means no form of the name is in the map.
      java.lang.Class find = (java.lang.Class)map.get(name);

      // retrieve the name qualifier
      string sname = getSchemaName();
      string tname = getTypeName();

      // do the name = user.name' match
      if (find == null && m_conn.getUserName().Equals(sname))
        find = (java.lang.Class)map.get(tname);

      // Do the name = "name"
      if (SQLName.s_parseAllFormat)
      {
        // do the name = user.name' match
        if (find == null && m_conn.getUserName().Equals(sname))
          find = (java.lang.Class)map.get("\"" + tname + "\"");

        // Exact match. name = "user.name" (this is the full specified name)
        if (find == null)
          find = (java.lang.Class)map.get("\"" + sname + "\"" + "." + "\"" + tname + "\"");

        // Do the name = user."name"
        if (find == null)
          find = (java.lang.Class)map.get("\"" + sname + "\"" + "." + tname);

        // Do the name = user."name" match
        if (find == null)
          find = (java.lang.Class)map.get(sname + "." + "\"" + tname + "\"");
      }

      if (OracleLog.TRACE)
        OracleLog.print(this, TRACE_MODULE, TRACE_LOW,
                        "OpaqueDescriptor.getClass: return: " + find);

      return find;
    }

    /// <summary>
    /// Serializes no fields of its own. A deserialized descriptor therefore carries none of this
    /// class's state, which includes the connection and pickler it had before.
    /// </summary>
    private void writeObject(java.io.ObjectOutputStream @out)
    {
      if (OracleLog.TRACE)
        OracleLog.print(this, TRACE_MODULE, TRACE_LOW,
                        "OpaqueDescriptor.writeObject( out=" + @out +
                        ") -- this does nothing --");
    }

    private void readObject(java.io.ObjectInputStream @in)
    {
      if (OracleLog.TRACE)
        OracleLog.print(this, TRACE_MODULE, TRACE_LOW,
                        "OpaqueDescriptor.readObject( in=" + @in +
                        ") -- this does nothing --");
    }
  } // End of class
}
