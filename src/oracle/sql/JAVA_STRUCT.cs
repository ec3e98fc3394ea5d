/*
 * Converts a database object value into an instance of a Java class chosen per connection. Both
 * constructors hand their arguments to STRUCT and only add trace output. toJdbc first asks the
 * descriptor for a class using the connection's Java object type map. If that yields nothing, it
 * looks up the external class name and schema, loads the class through the connection, and records
 * it in the map. The overload that takes a map ignores it and follows the same path.
 */
using System;
using oracle.jdbc.driver;
using oracle.jdbc.dbaccess;

namespace oracle.sql
{

    /// <summary> ****************************************************************
    /// ALL Base Object classes userclass which implements SqlData interface should extend
    /// oracle.sql.JAVA_STRUCT class.
    /// 
    /// *****************************************************************
    /// </summary>
    public class JAVA_STRUCT : STRUCT
    {
        /// <summary> Generate a JAVA_STRUCT instance from the actual arguments
        /// 
        /// </summary>
        public JAVA_STRUCT(StructDescriptor type, java.sql.Connection conn, System.Object[] attributes) :
            base(type, conn, attributes)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "JAVA_STRUCT.JAVA_STRUCT( type=" + type + ", conn=" + conn + ", attributes=" + attributes + ")" + ": return -- after super() --");
            }
        }

        /// <summary> Generate a JAVA_STRUCT instance from the raw data
        /// 
        /// </summary>
        public JAVA_STRUCT(StructDescriptor type, sbyte[] elements, java.sql.Connection conn) :
            base(type, elements, conn)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "JAVA_STRUCT.JAVA_STRUCT( type=" + type + ", elements=" + elements + ", conn=" + conn + ")" + ": return -- after super() --");
            }
        }

        /// <summary> returns a Jdbc equivalent oracle.sql.Datum
        /// 
        /// </summary>
        public override System.Object toJdbc() /* throws java.sql.SQLException */
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "JAVA_STRUCT.toJdbc()");
            }
            System.Object retValue;

            java.util.Dictionary map = getInternalConnection().getJavaObjectTypeMap();
            System.String externalName, schemaName;
            java.lang.Class clas = null;

            // When the connection has no map, an empty table is created and set on the connection,
            // so later calls have a place to record resolved classes. In that case clas stays
            // null, so this call always goes on to the name lookup.
            if(map != null)
            {
                clas = m_descriptor.getClass(map);
            }
            else
            {
                java.util.Hashtable lcareTemp = new java.util.Hashtable(10);
                map = lcareTemp;
                getInternalConnection().setJavaObjectTypeMap(map);
            }

            // Reached when no map existed, or when the descriptor found no class in the existing
            // map.
            if(clas == null)
            {
                externalName = StructDescriptor.getJavaObjectClassName(getInternalConnection(), getDescriptor());
                schemaName = getDescriptor().getSchemaName();

                // A null or empty external name leaves nothing to load, so error code 1 goes to
                // DBError before any class loading is tried.
                if(externalName == null || externalName.Length == 0)
                {
                    if(OracleLog.TRACE)
                    {
                        OracleLog.print(this, 64, 4, "JAVA_STRUCT.toJdbc: Internal error, 'externalName' is either null or an empty string. An exception is thrown.");
                    }

                    DBError.throwSqlException(1);
                }

                try
                {
                    clas = getInternalConnection().classForNameAndSchema(externalName, schemaName);
                }
                catch(java.lang.ClassNotFoundException e)
                {
                    if(OracleLog.TRACE)
                    {
                        OracleLog.print(this, 64, 2, "JAVA_STRUCT.toJdbc: " + "The oracle.jdbc.driver.OracleConnection class was not found. " + "An exception is thrown. " + e.getMessage());
                    }

                    // A failed load becomes error code 49, which carries the original exception's
                    // message.
                    DBError.throwSqlException(49, "ClassNotFoundException: " + e.getMessage());
                }
                // The class is stored under this object's SQL type name in the map that was read
                // from or set on the connection.
                map.put(this.getSQLTypeName(), clas);
            }

            // Conversion uses this object's own getMap(), not the type map that was used to find
            // the class.
            retValue = this.toClass(clas, this.getMap());

            if(OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "JAVA_STRUCT.toJdbc: return");
            }

            return retValue;

        }

        /// <summary> returns a Jdbc equivalent oracle.sql.Datum
        /// 
        /// </summary>
        public override System.Object toJdbc(java.util.Dictionary map)
        {
            if(OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "JAVA_STRUCT.toJdbc( map=" + map + ") -- no return trace --");
            }

            // The map argument is never used; the class is always resolved through the
            // connection's map.
            return toJdbc();
        }
    }
}
