/*
 * Wraps a database object-type value, either built from attribute values or from a raw byte image,
 * and converts it between those forms and mapped application classes. Both constructors bind the
 * value to a connection whose physical link must be sharable with the StructDescriptor's internal
 * connection, then store that descriptor in m_descriptor. Every later conversion (getAttributes,
 * getOracleAttributes, toBytes, toClass) goes through m_descriptor, passing this instance and the
 * m_enableLocalCache flag so the descriptor can work from whichever form the value holds. The
 * static toSTRUCT goes the other way, turning STRUCT, ORAData, CustomDatum or SQLData objects into
 * a STRUCT. Instance methods that read or replace shared state are synchronized on the instance;
 * trace messages are built only while OracleLog.TRACE is set.
 */
using System;
using System.Runtime.CompilerServices;

using oracle.jdbc.driver;
using oracle.jdbc.dbaccess;

using oracle.jdbc;
using oracle.jdbc2;

namespace oracle.sql
{
    /// <summary>
    /// The state lives in m_descriptor, m_datumArray, m_objArray, the image offset and length, and
    /// the local-cache flag; the connection and byte image are kept by DatumWithConnection.
    /// </summary>
    public class STRUCT : DatumWithConnection, oracle.jdbc2.Struct
    {
        /// <summary>
        /// Builds a value from application-side attribute values; attributes are converted at once
        /// by the descriptor, so conversion errors surface here rather than on first read.
        /// </summary>
        public STRUCT(StructDescriptor type, java.sql.Connection conn, System.Object[] attributes)
        {
            // Local caching starts off; only setAutoBuffering turns it on, and the flag is handed
            // to every descriptor conversion.
            m_enableLocalCache = false;
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                java.lang.StringBuffer stringbuffer = new java.lang.StringBuffer("STRUCT.STRUCT( type=");
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, stringbuffer.append((System.Object)type).append(", conn=").append((System.Object)conn).append(", attributes=").append((System.Object)attributes).append(")").ToString());
            }
            // Both arguments are checked before use, because the sharing test below dereferences
            // type and unwraps conn.
            DatumWithConnection.assertNotNull(conn);
            DatumWithConnection.assertNotNull((TypeDescriptor)type);
            // The descriptor may have been created on another connection; it is accepted only if
            // its internal connection agrees that the physical connection inside conn can share
            // it, otherwise construction fails with an SQLException.
            if (!type.getInternalConnection()
                    .isDescriptorSharable(oracle.jdbc.driver.OracleConnection.physicalConnectionWithin(conn)))
            {
                java.sql.SQLException sqlexception = new java.sql.SQLException("Cannot construct STRUCT instance, invalid connection");
                throw sqlexception;
            }
            // The descriptor is rebound to conn before it is stored, so later conversions through
            // m_descriptor use this value's connection.
            type.setConnection(conn);
            setPhysicalConnectionOf(conn);
            m_descriptor = type;
            // Attribute values cannot be supplied for a type the descriptor reports as
            // non-instantiable, so this constructor rejects it after the connection is already
            // bound.
            if (!m_descriptor.isInstantiable())
            {
                if (oracle.jdbc.driver.OracleLog.TRACE)
                {
                    oracle.jdbc.driver.OracleLog.print(this, 64, 2, "STRUCT.STRUCT: Cannot construct STRUCT instance for a non-instantiable object type. An exception is thrown.");
                }
                java.sql.SQLException sqlexception1 = new java.sql.SQLException("Cannot construct STRUCT instance for a non-instantiable object type");
                throw sqlexception1;
            }
            // The descriptor turns the Object array into Datum values; with two attributes, a
            // two-element Object array yields a two-element Datum array.
            if (attributes != null)
            {
                m_datumArray = m_descriptor.toArray(attributes);
            }
            else
            {
                // A null attributes argument is stored as an empty Datum array, so m_datumArray is
                // never null after this constructor.
                m_datumArray = new Datum[0];
            }
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "STRUCT.STRUCT: return");
            }
        }

        /// <summary>
        /// Builds a value from its byte image; the base constructor keeps the bytes, and the
        /// attributes are not unpacked here.
        /// </summary>
        public STRUCT(StructDescriptor type, sbyte[] elements, java.sql.Connection conn)
            : base(elements)
        {
            m_enableLocalCache = false;
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                java.lang.StringBuffer stringbuffer = new java.lang.StringBuffer("STRUCT.STRUCT( type=");
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, stringbuffer.append((System.Object)type).append(", elements=").append((System.Object)elements).append(", conn=").append((System.Object)conn).append(") -- after super() --").ToString());
            }
            // The same null and sharing checks as the attribute constructor run, but only after
            // base(elements) has already taken the bytes.
            DatumWithConnection.assertNotNull(conn);
            DatumWithConnection.assertNotNull((TypeDescriptor)type);
            if (!type.getInternalConnection().isDescriptorSharable(oracle.jdbc.driver.OracleConnection.physicalConnectionWithin(conn)))
            {
                java.sql.SQLException sqlexception = new java.sql.SQLException("Cannot construct STRUCT instance, invalid connection");
                throw sqlexception;
            }
            type.setConnection(conn);
            m_descriptor = type;
            setPhysicalConnectionOf(conn);
            // Left null rather than empty, so on this path the attribute values exist only in the
            // byte image held by the base class; no instantiability test runs here.
            m_datumArray = null;
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "STRUCT.STRUCT: return");
            }
        }

        /// <summary>
        /// Synchronized instance methods lock on this STRUCT, so readers of m_descriptor do not
        /// interleave with setDescriptor or the other setters.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual System.String getSQLTypeName()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "STRUCT.getSQLTypeName()");
            }
            // The type name comes from the descriptor, so it changes if setDescriptor replaces the
            // descriptor.
            System.String typeName = m_descriptor.getName();
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                java.lang.StringBuffer stringbuffer = new java.lang.StringBuffer("STRUCT.getSQLTypeName: return: ");
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, stringbuffer.append(typeName).ToString());
            }
            return typeName;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual System.Object[] getAttributes()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "STRUCT.getAttributes()");
            }
            // Uses the connection's type map; when getMap returns null because the lookup failed,
            // the descriptor receives a null map.
            System.Object[] attributes = getAttributes(getMap());
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "STRUCT.getAttributes: return");
            }
            return attributes;
        }

        /// <summary>
        /// Converts the value to application objects, with map choosing custom classes for nested
        /// object types; the work is done by the descriptor.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual System.Object[] getAttributes(java.util.Dictionary map)
        {
            System.Object[] attributes;
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                java.lang.StringBuffer stringbuffer = new java.lang.StringBuffer("STRUCT.getAttributes( map=");
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, stringbuffer.append((System.Object)map).append(")").ToString());
            }
            // The descriptor receives this instance so it can read either m_datumArray or the byte
            // image, plus the caching flag.
            attributes = m_descriptor.toArray(this, map, m_enableLocalCache);
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "STRUCT.getAttributes: return");
            }
            return attributes;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual StructDescriptor getDescriptor()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                java.lang.StringBuffer stringbuffer = new java.lang.StringBuffer("STRUCT.getDescriptor(): return: ");
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, stringbuffer.append((System.Object)m_descriptor).ToString());
            }
            return m_descriptor;
        }

        /// <summary>
        /// No null check: a null desc is stored and any later call that goes through m_descriptor
        /// will fail.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void setDescriptor(StructDescriptor desc)
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                java.lang.StringBuffer stringbuffer = new java.lang.StringBuffer("STRUCT.setDescriptor( desc=");
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, stringbuffer.append((System.Object)desc).append("): return").ToString());
            }
            m_descriptor = desc;
        }

        /// <summary>
        /// Returns the attributes as Datum values rather than application objects, again delegating
        /// to the descriptor with the caching flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual Datum[] getOracleAttributes()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "STRUCT.getOracleAttributes()");
            }
            // Same delegation pattern as getAttributes but without a type map, since the result
            // stays in Datum form.
            Datum[] datum = m_descriptor.toOracleArray(this, m_enableLocalCache);
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "STRUCT.getOracleAttributes: return");
            }
            return datum;
        }

        /// <summary>
        /// Not synchronized; it reads only the connection's type map and does not touch this
        /// instance's fields.
        /// </summary>
        public virtual java.util.Dictionary getMap()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "STRUCT.getMap()");
            }
            java.util.Dictionary typeMap = null;
            try
            {
                // An SQLException from the connection is swallowed and traced, and null is
                // returned, so callers such as toJdbc and toClass treat a failed lookup the same
                // as having no map.
                typeMap = getInternalConnection().getTypeMap();
            }
            catch (java.sql.SQLException sqlexception)
            {
                if (oracle.jdbc.driver.OracleLog.TRACE)
                {
                    java.lang.StringBuffer stringbuffer = new java.lang.StringBuffer("STRUCT.getMap: Internal error. ");
                    oracle.jdbc.driver.OracleLog.print(this, 64, 4, stringbuffer.append(sqlexception.getMessage()).ToString());
                }
            }
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "STRUCT.getMap: return");
            }
            return typeMap;
        }

        /// <summary>
        /// Produces the byte image from the descriptor, which may pack it from m_datumArray when
        /// the value was built from attributes.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual sbyte[] toBytes()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "STRUCT.toBytes()");
            }
            sbyte[] bytes = m_descriptor.toBytes(this, m_enableLocalCache);
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "STRUCT.toBytes: return");
            }
            return bytes;
        }

        /// <summary>
        /// Replaces the Datum form of the attributes; null becomes an empty array, keeping
        /// m_datumArray non-null after this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void setDatumArray(Datum[] darray)
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                java.lang.StringBuffer stringbuffer = new java.lang.StringBuffer("STRUCT.setDatumArray( darray=");
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, stringbuffer.append((System.Object)darray).append(") -- no return trace --").ToString());
            }
            m_datumArray = (darray == null) ? new Datum[0] : darray;
        }

        /// <summary>
        /// m_objArray is only written in this class; null is stored as an empty array.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void setObjArray(System.Object[] oarray)
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                java.lang.StringBuffer stringbuffer = new java.lang.StringBuffer("STRUCT.setObjArray( oarray=");
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, stringbuffer.append((System.Object)oarray).append(")").ToString());
            }
            m_objArray = (oarray == null) ? new System.Object[0] : oarray;
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "STRUCT.setObjArray: return");
            }
        }

        /// <summary>
        /// Static converter that does not need an existing STRUCT; a null obj returns null without
        /// any error.
        /// </summary>
        public static STRUCT toSTRUCT(System.Object obj, oracle.jdbc.OracleConnection conn)
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                java.lang.StringBuffer stringbuffer = new java.lang.StringBuffer("STRUCT.toSTRUCT( obj=");
                oracle.jdbc.driver.OracleLog.print(null, 64, 16, stringbuffer.append(obj).append(", conn=").append((System.Object)conn).append(")").ToString());
            }
            STRUCT result = null;
            if (obj != null)
            {
                // An existing STRUCT is returned as the same instance, not a copy, and conn is not
                // applied to it.
                if (obj is STRUCT)
                {
                    result = (STRUCT) obj;
                }
                else if (obj is ORAData)
                {
                    // ORAData is tested before CustomDatum, so an object implementing both goes
                    // through this branch; a toDatum result that is not a STRUCT fails the cast.
                    result = (STRUCT) ((ORAData) obj).toDatum(conn);
                }
                else if (obj is CustomDatum)
                {
                    // CustomDatum takes the driver connection type, so conn is cast through object
                    // and fails if it is not that class.
                    result = (STRUCT) ((CustomDatum) obj).toDatum((oracle.jdbc.driver.OracleConnection) (System.Object) conn);
                }
                else if (obj is oracle.jdbc2.SQLData)
                {
                    // For SQLData a descriptor is looked up by the object's SQL type name on conn,
                    // the object writes its fields into an SQLOutput from that descriptor, and the
                    // STRUCT is taken back from that output.
                    oracle.jdbc2.SQLData sqldata = (oracle.jdbc2.SQLData) obj;
                    StructDescriptor structdescriptor = StructDescriptor.createDescriptor(sqldata.getSQLTypeName(), conn);
                    oracle.jdbc2.SQLOutput sqloutput = structdescriptor.toJdbc2SQLOutput();
                    sqldata.writeSQL(sqloutput);
                    // The cast assumes the descriptor's SQLOutput is an OracleSQLOutput.
                    result = ((OracleSQLOutput) sqloutput).getSTRUCT();
                }
                else
                {
                    if (oracle.jdbc.driver.OracleLog.TRACE)
                    {
                        oracle.jdbc.driver.OracleLog.print(null, 64, 2, "STRUCT.toSTRUCT: Conversion error. 'obj' should be an instance of  STRUCT or ORAData or CustomDatum or SQLData. An exception is thrown.");
                    }
                    // Any other type is reported through DBError with code 59 and the object; if
                    // that call returns, result stays null.
                    DBError.check_error(59, obj);
                }
            }
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(null, 64, 16, "STRUCT.toSTRUCT: return");
            }
            return result;
        }

        /// <summary>
        /// Uses the connection's type map, so the result is a mapped class instance when the type
        /// is mapped and this STRUCT otherwise.
        /// </summary>
        public override System.Object toJdbc()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "STRUCT.toJdbc()");
            }
            java.util.Dictionary map = getMap();
            System.Object obj = toJdbc(map);
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "STRUCT.toJdbc: return");
            }
            return obj;
        }

        /// <summary>
        /// Returns this unless map is non-null and the descriptor finds a class for the type in it.
        /// </summary>
        public virtual System.Object toJdbc(java.util.Dictionary map)
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                java.lang.StringBuffer stringbuffer = new java.lang.StringBuffer("STRUCT.toJdbc( map=");
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, stringbuffer.append((System.Object)map).append(")").ToString());
            }
            System.Object result = this;
            if (map != null)
            {
                // The class lookup is the descriptor's, keyed by its type; an unmapped type leaves
                // result as this.
                java.lang.Class mappedClass = m_descriptor.getClass(map);
                if (mappedClass != null)
                {
                    result = toClass(mappedClass, map);
                }
            }
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "STRUCT.toJdbc: return");
            }
            return result;
        }

        /// <summary>
        /// Same as toClass(clazz, map) with the connection's type map, which may be null if the
        /// lookup failed.
        /// </summary>
        public virtual System.Object toClass(java.lang.Class clazz)
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                java.lang.StringBuffer stringbuffer = new java.lang.StringBuffer("STRUCT.toClass( clazz=");
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, stringbuffer.append((System.Object)clazz).append(")").ToString());
            }
            System.Object result = toClass(clazz, getMap());
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "STRUCT.toClass: return");
            }
            return result;
        }

        /// <summary>
        /// Not synchronized, although it reads m_descriptor.
        /// </summary>
        public virtual System.Object toClass(java.lang.Class clazz, java.util.Dictionary map)
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                java.lang.StringBuffer stringbuffer = new java.lang.StringBuffer("STRUCT.toClass( clazz=");
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, stringbuffer.append((System.Object)clazz).append(", map=").append((System.Object)map).append(")").ToString());
            }
            System.Object result = null;
            try
            {
                // A null class, or either STRUCT itself or the Struct interface, needs no
                // conversion, so the value is returned as is.
                if (clazz == null || (System.Object)clazz == (System.Object)getStructClass() || (System.Object)clazz == (System.Object)getStructInterfaceClass())
                {
                    result = this;
                }
                else
                {
                    // Requires clazz to have an accessible no-argument constructor; failures are
                    // caught below and rethrown as SQLExceptions.
                    System.Object instance = clazz.newInstance();
                    // The order matters: a class that is both SQLData and a factory is read
                    // through readSQL, and ORADataFactory wins over CustomDatumFactory.
                    if (instance is oracle.jdbc2.SQLData)
                    {
                        ((oracle.jdbc2.SQLData) instance).readSQL(m_descriptor.toJdbc2SQLInput(this, map), m_descriptor.getName());
                        result = instance;
                    }
                    else if (instance is ORADataFactory)
                    {
                        ORADataFactory oradatafactory = (ORADataFactory) instance;
                        // The factory receives this STRUCT and the fixed code 2002 and returns
                        // whatever object it creates, which need not be of type clazz.
                        result = oradatafactory.create(this, 2002);
                    }
                    else if (instance is CustomDatumFactory)
                    {
                        CustomDatumFactory customdatumfactory = (CustomDatumFactory) instance;
                        result = customdatumfactory.create(this, 2002);
                    }
                    else
                    {
                        if (oracle.jdbc.driver.OracleLog.TRACE)
                        {
                            oracle.jdbc.driver.OracleLog.print(this, 64, 2, "STRUCT.toClass: Fail to convert. An exception is thrown.");
                        }
                        // A class that is neither SQLData nor a factory is rejected with error 49
                        // and the type name.
                        DBError.throwSqlException(49, (System.Object)m_descriptor.getName());
                    }
                }
            }
            catch (java.lang.InstantiationException instantiationexception)
            {
                if (oracle.jdbc.driver.OracleLog.TRACE)
                {
                    java.lang.StringBuffer stringbuffer1 = new java.lang.StringBuffer("STRUCT.toClass: Instantiation exception caught and thrown.");
                    oracle.jdbc.driver.OracleLog.print(this, 64, 2, stringbuffer1.append(instantiationexception.getMessage()).ToString());
                }
                // The instantiation failure is rethrown as error 49 with the original message
                // prefixed, so callers see only SQLExceptions.
                java.lang.StringBuffer stringbuffer2 = new java.lang.StringBuffer("InstantiationException: ");
                DBError.throwSqlException(49, (System.Object)stringbuffer2.append(instantiationexception.getMessage()).ToString());
            }
            catch (java.lang.IllegalAccessException illegalaccessexception)
            {
                if (oracle.jdbc.driver.OracleLog.TRACE)
                {
                    java.lang.StringBuffer stringbuffer3 = new java.lang.StringBuffer("STRUCT.toClass: IllegalAccess exception caught and thrown.");
                    oracle.jdbc.driver.OracleLog.print(this, 64, 2, stringbuffer3.append(illegalaccessexception.getMessage()).ToString());
                }
                // Access failures are rethrown the same way as instantiation failures, with a
                // different prefix.
                java.lang.StringBuffer stringbuffer4 = new java.lang.StringBuffer("IllegalAccessException: ");
                DBError.throwSqlException(49, (System.Object)stringbuffer4.append(illegalaccessexception.getMessage()).ToString());
            }
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "STRUCT.toClass: return");
            }
            return result;
        }

        /// <summary>
        /// Returns false for every class, including STRUCT and Struct.
        /// </summary>
        public override bool isConvertibleTo(java.lang.Class jClass)
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                java.lang.StringBuffer stringbuffer = new java.lang.StringBuffer("STRUCT.isConvertibleTo( jClass=");
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, stringbuffer.append((System.Object)jClass).append("): return : false (allways)").ToString());
            }
            return false;
        }

        /// <summary>
        /// Returns a plain Object array whose slots are all null; arraySize 3 gives three nulls and
        /// 0 gives an empty array.
        /// </summary>
        public override System.Object makeJdbcArray(int arraySize)
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                java.lang.StringBuffer stringbuffer = new java.lang.StringBuffer("STRUCT.makeJdbcArray( arraySize=");
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, stringbuffer.append(arraySize).append("): return").ToString());
            }
            // A negative size is refused explicitly, before the array is allocated.
            if (arraySize < 0)
            {
                throw new java.lang.NegativeArraySizeException();
            }
            return new System.Object[arraySize];
        }

        /// <summary>
        /// Turns on local caching; the flag takes effect on the next descriptor conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void setAutoBuffering(bool enable)
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                java.lang.StringBuffer stringbuffer = new java.lang.StringBuffer("STRUCT.setAutoBuffering( enable=");
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, stringbuffer.append(enable).append("): return").ToString());
            }
            m_enableLocalCache = enable;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual bool getAutoBuffering()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                java.lang.StringBuffer stringbuffer = new java.lang.StringBuffer("STRUCT.getAutoBuffering(): return: ");
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, stringbuffer.append(m_enableLocalCache).ToString());
            }
            return m_enableLocalCache;
        }

        /// <summary>
        /// Points the value at a slice of a shared byte buffer; the bytes are handed to
        /// setShareBytes, and offset and length mark where this value sits.
        /// </summary>
        public virtual void setImage(sbyte[] image, long offset, long length)
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                java.lang.StringBuffer stringbuffer = new java.lang.StringBuffer("STRUCT.setImage( image=");
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, stringbuffer.append((System.Object)image).append(", offset=").append(offset).append(", length=").append(length).append(")").ToString());
            }
            // The buffer is handed over before the bounds are recorded; offset and length are not
            // checked against the buffer size here.
            setShareBytes(image);
            m_imgOffset = offset;
            m_imgLength = length;
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "STRUCT.setImage: return");
            }
        }

        /// <summary>
        /// Changes only the length and keeps the offset, for when the end of the image becomes
        /// known after setImage.
        /// </summary>
        public virtual void setImageLength(long length)
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                java.lang.StringBuffer stringbuffer = new java.lang.StringBuffer("STRUCT.setImageLength( length=");
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, stringbuffer.append(length).append("): return").ToString());
            }
            m_imgLength = length;
        }

        public virtual long getImageOffset()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                java.lang.StringBuffer stringbuffer = new java.lang.StringBuffer("STRUCT.getImageOffset(): return: ");
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, stringbuffer.append(m_imgOffset).ToString());
            }
            return m_imgOffset;
        }

        public virtual long getImageLength()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                java.lang.StringBuffer stringbuffer = new java.lang.StringBuffer("STRUCT.getImageLength(): return: ");
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, stringbuffer.append(m_imgLength).ToString());
            }
            return m_imgLength;
        }

        /// <summary>
        /// Looks up a CustomDatumFactory registered under this value's SQL type name; classname is
        /// used only in the error text.
        /// </summary>
        public virtual CustomDatumFactory getFactory(java.util.Hashtable map, System.String classname)
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                java.lang.StringBuffer stringbuffer = new java.lang.StringBuffer("STRUCT.getFactory( map=");
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, stringbuffer.append((System.Object)map).append(", classname=").append(classname).append(")").ToString());
            }
            System.String typeName = getSQLTypeName();
            // The key is the full name from getSQLTypeName, so a map keyed by a different spelling
            // of the name finds nothing.
            System.Object factory = map.get(typeName);
            // For type name EMP_T and classname Emp the message reads: Unable to convert a "EMP_T"
            // to a "Emp" or a subclass of "Emp".
            if (factory == null)
            {
                if (oracle.jdbc.driver.OracleLog.TRACE)
                {
                    oracle.jdbc.driver.OracleLog.print(this, 64, 2, "STRUCT.getFactory: An exception is thrown.");
                }
                java.lang.StringBuffer stringbuffer1 = new java.lang.StringBuffer("Unable to convert a \"");
                java.sql.SQLException sqlexception = new java.sql.SQLException(stringbuffer1.append(typeName).append("\" to a \"").append(classname).append("\" or a subclass of \"").append(classname).append("\"").ToString());
                throw sqlexception;
            }
            // An entry of another type fails this cast rather than producing an SQLException.
            CustomDatumFactory customdatumfactory = (CustomDatumFactory) factory;
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "STRUCT.getFactory: return");
            }
            return customdatumfactory;
        }

        /// <summary>
        /// Same lookup and error message as getFactory, but the entry is cast to ORADataFactory.
        /// </summary>
        public virtual ORADataFactory getORADataFactory(java.util.Hashtable map, System.String classname)
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                java.lang.StringBuffer stringbuffer = new java.lang.StringBuffer("STRUCT.getORADataFactory( map=");
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, stringbuffer.append((System.Object)map).append(", classname=").append(classname).append(")").ToString());
            }
            System.String typeName = getSQLTypeName();
            System.Object factory = map.get(typeName);
            if (factory == null)
            {
                if (oracle.jdbc.driver.OracleLog.TRACE)
                {
                    oracle.jdbc.driver.OracleLog.print(this, 64, 2, "STRUCT.getORADataFactory: An exception is thrown.");
                }
                java.lang.StringBuffer stringbuffer1 = new java.lang.StringBuffer("Unable to convert a \"");
                java.sql.SQLException sqlexception = new java.sql.SQLException(stringbuffer1.append(typeName).append("\" to a \"").append(classname).append("\" or a subclass of \"").append(classname).append("\"").ToString());
                throw sqlexception;
            }
            ORADataFactory oradatafactory = (ORADataFactory) factory;
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "STRUCT.getORADataFactory: return");
            }
            return oradatafactory;
        }

        /// <summary>
        /// Builds a one-line description of name, length and each attribute; an SQLException on the
        /// way replaces the whole result with a fixed message.
        /// </summary>
        public virtual System.String debugString()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "STRUCT.debugString()");
            }
            java.io.StringWriter stringwriter = new java.io.StringWriter();
            System.String s;
            try
            {
                StructDescriptor structdescriptor = getDescriptor();
                java.lang.StringBuffer stringbuffer1 = new java.lang.StringBuffer("name = ");
                stringwriter.write(stringbuffer1.append(structdescriptor.getName()).ToString());
                // The loop bound is the descriptor's attribute count, so with length 2 the output
                // ends with " attribute[0] = ... attribute[1] = ...".
                int length = structdescriptor.getLength();
                java.lang.StringBuffer stringbuffer2 = new java.lang.StringBuffer(" length = ");
                stringwriter.write(stringbuffer2.append(length).ToString());
                // Attributes are converted through the connection's type map, so nested values
                // appear as mapped objects when mapped.
                System.Object[] attributes = getAttributes();
                for (int i = 0; i < length; i++)
                {
                    java.lang.StringBuffer stringbuffer3 = new java.lang.StringBuffer(" attribute[");
                    stringwriter.write(stringbuffer3.append(i).append("] = ").append(attributes[i]).ToString());
                }
                s = stringwriter.ToString();
            }
            catch (java.sql.SQLException)
            {
                if (oracle.jdbc.driver.OracleLog.TRACE)
                {
                    oracle.jdbc.driver.OracleLog.print(this, 64, 2, "STRUCT.debugString: StructDescriptor missing or bad formatted.");
                }
                // Partial output already written is discarded in this case.
                s = "StructDescriptor missing or bad";
            }
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                java.lang.StringBuffer stringbuffer = new java.lang.StringBuffer("STRUCT.debugString: return: ");
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, stringbuffer.append(s).ToString());
            }
            return s;
        }

        /// <summary>
        /// The hierarchy test belongs to the descriptor; the result follows whatever descriptor is
        /// current.
        /// </summary>
        public virtual bool isInHierarchyOf(System.String checkThisName)
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                java.lang.StringBuffer stringbuffer = new java.lang.StringBuffer("STRUCT.isInHierarchyOf( checkThisName=");
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, stringbuffer.append(checkThisName).append(")").ToString());
            }
            bool inHierarchy = getDescriptor().isInHierarchyOf(checkThisName);
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                java.lang.StringBuffer stringbuffer1 = new java.lang.StringBuffer("STRUCT.isInHierarchyOf: return: ");
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, stringbuffer1.append(inHierarchy).ToString());
            }
            return inHierarchy;
        }

        public override java.sql.Connection getJavaSqlConnection()
        {
            return base.getJavaSqlConnection();
        }

        public override oracle.jdbc.driver.OracleConnection getConnection()
        {
            return base.getConnection();
        }

        /// <summary>
        /// Loads the STRUCT class by name on first use and caches it in a static field for the
        /// class identity test in toClass.
        /// </summary>
        private static java.lang.Class getStructClass()
        {
            if (structClass == null)
            {
                structClass = loadClass("oracle.sql.STRUCT");
            }
            return structClass;
        }

        /// <summary>
        /// Caches the Struct interface class the same way; both caches are filled without locking.
        /// </summary>
        private static java.lang.Class getStructInterfaceClass()
        {
            if (structInterfaceClass == null)
            {
                structInterfaceClass = loadClass("oracle.jdbc2.Struct");
            }
            return structInterfaceClass;
        }

        /// <summary>
        /// A missing class becomes NoClassDefFoundError with the same message, so callers do not
        /// have to handle a checked exception.
        /// </summary>
        internal static java.lang.Class loadClass(System.String className)
        {
            try
            {
                return java.lang.Class.forName(className);
            }
            catch (java.lang.ClassNotFoundException classnotfoundexception)
            {
                throw new java.lang.NoClassDefFoundError(classnotfoundexception.getMessage());
            }
        }

        /// <summary>
        /// Drives every conversion; set by both constructors and by setDescriptor.
        /// </summary>
        internal StructDescriptor m_descriptor;
        /// <summary>
        /// Datum form of the attributes; null after the byte-image constructor, an array after the
        /// attribute constructor or setDatumArray.
        /// </summary>
        internal Datum[] m_datumArray;
        internal System.Object[] m_objArray;
        /// <summary>
        /// Passed to each descriptor conversion; false until setAutoBuffering(true).
        /// </summary>
        internal bool m_enableLocalCache;
        /// <summary>
        /// Position of this value's image inside the shared byte buffer given to setImage.
        /// </summary>
        internal long m_imgOffset;
        internal long m_imgLength;
        /// <summary>
        /// Lazy caches of the class objects compared in toClass; null until first needed.
        /// </summary>
        internal static java.lang.Class structClass;
        internal static java.lang.Class structInterfaceClass;
    }
}
