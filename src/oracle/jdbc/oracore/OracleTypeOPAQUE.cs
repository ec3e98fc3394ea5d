/*
 * Represents a database OPAQUE type. It reads the type's flag word and maximum length from a type
 * descriptor stream, and converts values between OPAQUE objects and their pickled byte images.
 * toDatum and the unpickle paths build each new OPAQUE from a descriptor made by
 * createOpaqueDescriptor and the stored m_conn. pickle81 writes an image header followed by the
 * raw bytes. unlinearize hands images to unpickle81, which reads them back through
 * unpickle81datum, either into a new OPAQUE or into a caller-supplied container. The flag bits
 * read by parseTDSrec drive the four is... predicates.
 */
namespace oracle.jdbc.oracore {
    using System;

    using oracle.sql;
    using oracle.jdbc.driver;
    using oracle.jdbc.dbaccess;

    using OracleConnection = oracle.jdbc.@internal.OracleConnection;


    [Serializable]
 public class OracleTypeOPAQUE : OracleTypeADT, java.io.Serializable
 {
          /// <summary>
          /// Single-bit masks over m_flag, one per predicate at the end of the class; several can
          /// be set at once.
          /// </summary>
          internal const long KOLOFLLB = 1L << 0;

          internal const long KOLOFLCL = 1L << 1;

          internal const long KOLOFLUB = 1L << 2;

          internal const long KOLOFLFX = 1L << 3;

          /// <summary>
          /// Filled by parseTDSrec and read only by the bit-testing predicates.
          /// </summary>
          internal long m_flag;

          /// <summary>
          /// The second long read by parseTDSrec, returned unchanged by getMaxLength.
          /// </summary>
          internal long m_maxLen;

          public OracleTypeOPAQUE(String sql_name, OracleConnection conn)
            : base(sql_name,(java.sql.Connection)conn)
        {
            if (OracleLog.TRACE)
                OracleLog.print(this,16,2,32,"OracleTypeOPAQUE (+sql_name = "+sql_name+", conn = " +conn+")");
        }
        

        public OracleTypeOPAQUE(OracleTypeADT parent, int idx, OracleConnection conn)
            : base(parent,idx,(java.sql.Connection)conn)
        {
            if (OracleLog.TRACE)
                OracleLog.print(this,16,2,32,"OracleTypeOPAQUE (parent = "+parent+", idx = "+idx+", conn = "+conn+")");
        }
        

        public override  Datum toDatum(Object value, OracleConnection conn)
        {
            if(OracleLog.TRACE)
                OracleLog.print(this,16,32,32,"OracleTypeOPAQUE.toDatum(value = "+value+", conn = "+conn+")");
            // Null maps to null. An OPAQUE passes through as is, and any other object is wrapped
            // in a new OPAQUE that uses the type's stored m_conn rather than the conn argument.
            if (value != null)
            {
                if (value is OPAQUE)
                    return  (OPAQUE)value;
                else
                {
                    OpaqueDescriptor desc = createOpaqueDescriptor();
                    OPAQUE  settable = new OPAQUE(desc,(java.sql.Connection)m_conn,value);
                    return  settable;
                }
            }
            else
                return null;
        }


        public override  int getTypeCode()
        {
            return OracleTypes.OPAQUE;
        }


        /// <summary>
        /// Neither overload ever reports hierarchy membership for an opaque type, whatever the
        /// argument.
        /// </summary>
        public override  bool isInHierarchyOf(OracleType other)
        {
            return false;
        }

        public override  bool isInHierarchyOf(StructDescriptor other)
        {
            return false;
        }

        public override   bool isObjectType()
        {
            return false;
        }
        

        public override   void parseTDSrec(StreamInfo stream)
        {
            if(OracleLog.TRACE)
                OracleLog.print(this,16,4,32,"OracleTypeOPAQUE.parseTDSrec(offset = "+stream+") m_fullName = "+m_fullName);
            // The five leading bytes are skipped, and the flag long must be read before the
            // max-length long, because both come from one sequential stream.
            stream.skipBytes(5);
            m_flag = stream.readLong();
            m_maxLen = stream.readLong();
        }

        public override  Datum unlinearize(sbyte[] pickled_bytes, long offset, Datum container, int style, java.util.Dictionary emem_map )
        {
            if (OracleLog.TRACE)
                OracleLog.print(this,16,16,64,"OracleTypeADT.unlinearize(pickled_bytes = "+pickled_bytes+", m_fullName = "+m_fullName+")");

            // Only images whose first byte has the 0x80 bit set are decoded, and any other image
            // yields null. For example, a first byte of 0x84 masks to 0x80, so it is decoded.
            if (pickled_bytes == null)
                return null;

           
            if (((pickled_bytes[0] & 0x80) > 0))
            {
                PickleContext thisCtx = new PickleContext(pickled_bytes,offset);
                // The container is cast to OPAQUE, so any non-OPAQUE container makes the cast
                // throw.
                return unpickle81(thisCtx, (OPAQUE)container, style, emem_map);
            }            


            
            return null;
        }


        public override  sbyte[] linearize(Datum value)
        {
            if(OracleLog.TRACE)
                OracleLog.print(this,16,8,32,"OracleTypeADT.lindarize("+value+") "+m_fullName);
            return pickle81(value);
        }

        
        protected internal override int pickle81(PickleContext ctx, Datum value)
        {
            if (OracleLog.TRACE)
                OracleLog.print(this,16,8,64,"OracleTypeOPAQUE.pickle81(ctx = "+ctx+", datum = "+value+") m_fullName = "+m_fullName+")");

            OPAQUE opq = (OPAQUE)value;
            sbyte[] raw = opq.getBytesValue();
            int returnValue = 0;

            // write image header
            // number of bytes begin marshaled
            // ptrByte -> handle & its length
            // ( ptr, 0x2, total_length) 
            returnValue  = ctx.writeOpaqueImageHeader_pctx(raw.Length);


            // write data value 
            returnValue += ctx.write_data_pctx(raw);

            return returnValue;

        }

        internal virtual OPAQUE unpickle81(PickleContext ctx, OPAQUE container, int style, java.util.Dictionary emem_map )
        {
            if (OracleLog.TRACE)
                OracleLog.print(this,16,2,64,"unpickle81( context = "+ctx+", container = "+container+", style = "+style+", ememMap = "+emem_map+")");

            return unpickle81datum(ctx, container);
        }

        protected internal override Object unpickle81rec(PickleContext ctx, int format, java.util.Dictionary emem_map )
        {
            // The leading byte is both the null marker and the start of a length, so after a
            // non-null check the rest of that length is skipped before the body is read.
            int flag = ctx.readByte_pctx();
            OPAQUE opq;
            
            if(PickleContext.isElementNull_pctx((sbyte)flag))
                return null;

            ctx.skipRestOfLength_pctx((sbyte)flag);
            switch (format)
            {
              
            // Formats 1 and 2 decode a full image into a new OPAQUE, format 3 wraps the raw data
            // value, and format 9 consumes the value and yields null. Any other format raises
            // error 1.
            case 1:
            case 2:
                return unpickle81datum(ctx, null);
                
            case 3:
                	opq = new OPAQUE(createOpaqueDescriptor(),ctx.readDataValue_pctx(),(java.sql.Connection)m_conn);
                return opq;
                
            case 9:
                ctx.skipDataValue_pctx();
                return null;
                
            default:
              DBError.throwSqlException(1);
            return null;
            }
        }


       private OPAQUE unpickle81datum(PickleContext ctx, OPAQUE container)
        {
            if (OracleLog.TRACE)
                OracleLog.print(this,16,2,64,"unpickle81datum( context = "+ctx+", container = "+container+")");
                /*
                    The Total expecting length of leaf element for OPAQUE is
                        [total blen(4 bytes)] + [handle type(1 byte)] + [2 byte]
                  so FDO skip 2 byte after reading total byte length for leaf element.
                  */
                ctx.skip_bytes(2);
            
                // The stored length counts the two bytes skipped above, so they are subtracted. A
                // stored length of 10 gives 8 payload bytes.
                long len = ctx.readLength_pctx(true) - 2;
                if (OracleLog.TRACE)
                    OracleLog.print(this,16,2,64,"unpickle81datum: byte[] length = "+len);

                // With no container a new OPAQUE is built. Otherwise the caller's container is
                // overwritten and returned, so no new object is allocated.
                if (container == null)
                {
                	OPAQUE opq = new OPAQUE(createOpaqueDescriptor(),(java.sql.Connection)m_conn,(object)ctx.readBytes_pctx((int)len));
                    return opq;
                }

                container.setValue(ctx.readBytes_pctx((int)len));
                return container;
        }
        
        internal virtual OpaqueDescriptor createOpaqueDescriptor()
        {
            // An unnamed type gets a descriptor built directly from this type object, and a named
            // type is looked up by m_fullName.
            if (!m_hasName)
            {
            OpaqueDescriptor desc = new OpaqueDescriptor(this,(java.sql.Connection)m_conn);
        	return desc;
            }
        else
        	return OpaqueDescriptor.createDescriptor(m_fullName, m_conn);        
        }

        public virtual  long getMaxLength()
        {
            return m_maxLen;
        }

        public virtual  bool isTrustedLibrary()
        {
            return (((m_flag & KOLOFLLB) != 0) ? true : false);
        }

        public virtual  bool isModeledInC()
        {
            return (((m_flag & KOLOFLCL) != 0) ? true : false);
        }

        public virtual  bool isUnboundedSized()
        {
            return (((m_flag & KOLOFLUB) != 0) ? true : false);
        }

        public virtual  bool isFixedSized()
        {
            return (((m_flag & KOLOFLFX) != 0) ? true : false);
        }

    
        #region Serialization
        private void writeObject(java.io.ObjectOutputStream stream)
        {
            if(OracleLog.TRACE)
                OracleLog.print(this,16,S_HAS_METADATA,32,"OracleTypeOPAQUE.writeObject()");
        }

        private void readObject(java.io.ObjectInputStream stream)
        {
            if(OracleLog.TRACE)
                OracleLog.print(this,16,S_HAS_METADATA,32,"OracleTypeOPAQUE.readObject()");
        }
        #endregion

        /// <summary>
        /// Replaces the connection used for every descriptor and OPAQUE created afterwards.
        /// </summary>
        public override  void setConnection(OracleConnection conn)
        {
            m_conn = conn;
        }
  
   
        
        #region CLASS_DEFINED_VARIABLES
        internal const long serialVersionUID = -7279638692691669378L;
        #endregion CLASS_DEFINED_VARIABLES
    }//END OracleTypeOPAQUE CLASS

}
