/*
 * Represents a database REF type. It accepts REF values and turns pickled reference bytes back
 * into REF objects or raw byte arrays. unpickle80rec locates the reference bytes for each record
 * format and hands them to toObject. toObject wraps them in a REF using the struct descriptor from
 * createStructDescriptor, which is created once and cached in m_descriptor.
 */
namespace oracle.jdbc.oracore {
    using System;

    using oracle.jdbc.dbaccess;
    using oracle.jdbc.driver;
    using oracle.sql;

    using OracleConnection = oracle.jdbc.@internal.OracleConnection;


    [Serializable]
 public class OracleTypeREF : OracleNamedType, java.io.Serializable
 {
   internal const long serialVersionUID = 3186448715463064573L;

 
    
    protected internal  OracleTypeREF()
    {
    }

    public OracleTypeREF(string sql_name, OracleConnection conn)
        : base(sql_name,conn)
    {
    }
   

    public OracleTypeREF(OracleTypeADT parent, int idx, OracleConnection conn)
        : base(parent,idx,conn)
    {
    }
  
 
    /// <summary>
    /// Null maps to null and a REF passes through. Any other object is reported through error 59,
    /// with null returned if that call comes back.
    /// </summary>
    public override Datum toDatum(Object value, OracleConnection conn)
    {
        REF settable=null;

        if (value != null) {
            if (value is REF) 
                settable = (REF) value;
            else 
                DBError.check_error(59,value);          
        }
        
        return  settable;
    }

   
    public override  int getTypeCode()
            
    {
            return  OracleTypes.REF;
    }
    
   
    protected internal override Object unpickle80rec(UnpickleContext ctx, int format, int originalFormat, java.util.Dictionary emem_map )
    {
        switch (format) 
        {
            // Disembed the key, and reload the object
        case 1:
            // Format 1 stores the reference out of line: after the null check, reading moves to
            // the offset recorded for this element.
            if (ctx.is_null(null_offset))
                return null;
        
            ctx.skip_to(ctx.m_ldsOffsets[lds_offset]);
            
            // Data is a short-form OID.
            if (originalFormat == 9)
		{
		    ctx.skip_bytes(4);
		    return null;
		}
	  
            // The markAndSkip and reset calls bracket the read of the pointer bytes, so keep them
            // paired.
            ctx.markAndSkip();
            sbyte[] hdsbytes = ctx.read_ptrBytes();
            ctx.reset();
            
            return  toObject(hdsbytes, originalFormat,null);

            // Data is raw pickled REF
        case 2:
        case 3:
            // Only format 2 carries a leading indicator byte; an indicator of 0x03 has its low bit
            // set, so its bytes are skipped and null is returned. Format 3 has no indicator.
            if (format == 2)
                {
                    int indicator = ctx.read_byte();
                    if ((indicator&1) == 0x01)
                        {
                            ctx.skip_ptrBytes();
                            return null;
                        }
                }
	    
            // Data is a short-form OID.
            if (originalFormat == 9)
                {
                    ctx.skip_ptrBytes();
                    return null;
                }
	  
            return toObject(ctx.read_ptrBytes(), originalFormat,null);
  
        default:
            DBError.throwSqlException(1,"format="+format);
            return null;
        }
    }
    
   
    protected internal override Object toObject(sbyte[] hdsbytes,
                                      int format,
                                      java.util.Dictionary UNUSED )
    {
        // Formats 1 and 2 produce a REF, format 3 returns the bytes themselves, and any other
        // format goes to error 59. Null or empty bytes give null first.
        if (hdsbytes == null || hdsbytes.Length == 0)
            return null;
        
        if (format == 1 ||
            format == 2)
            {                
                StructDescriptor desc = createStructDescriptor();
                REF result = new REF(desc,(java.sql.Connection)m_conn,hdsbytes);
                return  result;
        }
        
        if (format == 3)
            return hdsbytes;
        
        DBError.check_error(59, (object)hdsbytes);
        return null;
    }
    
   
           internal virtual  StructDescriptor createStructDescriptor()
    {
        // The descriptor is built once per instance and reused. A type with no name and no full
        // name gets an ADT built from its parent and position in that parent.
        if (m_descriptor == null)
            {
               
                if (!m_hasName && getFullName(false) == null)
                    {
                        OracleTypeADT parent = new OracleTypeADT(getParent(), getOrder(), (java.sql.Connection)m_conn);
                        m_descriptor = new StructDescriptor(parent, (java.sql.Connection)m_conn);
                    }
                else
                    m_descriptor = StructDescriptor.createDescriptor(m_fullName, m_conn);            
        }

        return (StructDescriptor) m_descriptor;
    }

    #region Serialization
    private void writeObject(java.io.ObjectOutputStream stream)
    {
        if(OracleLog.TRACE)
            OracleLog.print(this,16,256,32,"OracleTypeREF.writeObject()");
    }

    private void readObject(java.io.ObjectInputStream stream)
    {
        if(OracleLog.TRACE)
            OracleLog.print(this,16,256,32,"OracleTypeREF.readObject()");
    }

    #endregion
    
 } // End of Class OracleTypeREF

}
