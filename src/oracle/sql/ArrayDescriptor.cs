/*
 * Describes a named SQL collection type, either a VARRAY or a nested table, and converts its
 * values between the forms an oracle.sql.ARRAY can hold: a Datum array, a plain Java array, a
 * pickled byte image, or a server-side locator. Descriptors are created once per connection
 * through createDescriptor and then reused from the connection's descriptor cache. Every
 * conversion reads the element type and collection kind from m_pickler, which is cast to
 * OracleTypeCOLLECTION. The internal to* methods try the ARRAY's cached forms in a fixed order and
 * fall back to unlinearizing the byte image, which can fill a cached form or set a locator.
 * Locator-backed arrays are read by running SQL on m_conn.
 */
using System;
using System.Collections.Generic;
using com.ms.vjsharp.lang;
using oracle.jdbc.driver;
using oracle.jdbc.@internal;
using oracle.jdbc.dbaccess;
using oracle.jdbc.oracore;
using OracleTypes = oracle.jdbc.driver.OracleTypes;

namespace oracle.sql
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
    public partial class ArrayDescriptor : oracle.sql.TypeDescriptor, java.io.Serializable
    {
        /// <summary>
        /// Kind value returned by getArrayType for a VARRAY; getMaxLength reports a bound only when
        /// the kind equals this value.
        /// </summary>
        public const int TYPE_VARRAY = 3;

        /// <summary>
        /// Kind value returned by getArrayType for a nested table; getMaxLength reports 0 for this
        /// kind.
        /// </summary>
        public const int TYPE_NESTED_TABLE = 2;

        /// <summary>
        /// Cache style constant; getCacheStyle never returns this value.
        /// </summary>
        public const int CACHE_NONE = 0;

        /// <summary>
        /// Cache style returned by getCacheStyle when the array auto-indexes and its access
        /// direction is 2 or 3.
        /// </summary>
        public const int CACHE_ALL = 1;

        /// <summary>
        /// Default cache style returned by getCacheStyle for every other array.
        /// </summary>
        public const int CACHE_LAST = 2;

        /// <summary>
        /// Serialization version id; writeObject and readObject write and read nothing for this
        /// class.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(24)]
        internal const long serialVersionUID = 3838105394346513809L;

        /// <summary>
        /// Returns the descriptor for the collection type called name, reusing one cached on the
        /// connection when present. A null or empty name, or a null connection, raises error 60
        /// before any lookup. The cache key is the name produced by SQLName, not the raw argument.
        /// For that reason two spellings that SQLName resolves to the same name share one
        /// descriptor, and a miss builds one and stores it under that key.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public static oracle.sql.ArrayDescriptor createDescriptor(string name, java.sql.Connection conn)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(null, 64, 16, "ArrayDescriptor.createDescriptor( name=" + name + " conn=" + conn + ")");
            }
            // StringImpl.length is checked only after the null test, so a null name never reaches
            // it.
            if (name == null || com.ms.vjsharp.lang.StringImpl.length(name) == 0 || conn == null)
            {
                if (OracleLog.TRACE)
                {
                    OracleLog.print(null, 64, 2, "ArrayDescriptor.createDescriptor: Invalid argument, 'name' should not be an empty string and 'conn' should not be null. An exception is thrown.");
                }
                DBError.check_error(60, "Invalid arguments");
            }
            // SQLName gets the connection as well as the text, and its getName result, not the
            // caller's string, is used as the cache key below.
            oracle.sql.SQLName sqlName = new oracle.sql.SQLName(name, ((oracle.jdbc.OracleConnection)conn));
            oracle.sql.SQLName sqlNameObj = sqlName;
            string fullName = sqlNameObj.getName();
            // The connection cache stores descriptors of several kinds by name, so the entry is
            // cast to ArrayDescriptor; the cast fails if another descriptor type was stored under
            // the same name.
            oracle.sql.ArrayDescriptor retDesc = (oracle.sql.ArrayDescriptor)((oracle.jdbc.OracleConnection)conn).getDescriptor(fullName);
            // On a cache miss the new descriptor is stored under fullName, so later calls with an
            // equivalent name return this same instance.
            if (retDesc == null)
            {
                oracle.sql.ArrayDescriptor desc = new oracle.sql.ArrayDescriptor(sqlNameObj, conn);
                retDesc = desc;
                ((oracle.jdbc.OracleConnection)conn).putDescriptor(fullName, retDesc);
            }
            if (OracleLog.TRACE)
            {
                OracleLog.print(null, 64, 16, "ArrayDescriptor.createDescriptor: return");
            }
            return retDesc;
        }

        /// <summary>
        /// Builds the descriptor from a type name; the base constructor resolves the name, and
        /// initPickler then sets up the m_pickler that every conversion method relies on.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public ArrayDescriptor(string name, java.sql.Connection conn)
            : base(name, conn)
        {
            oracle.sql.ArrayDescriptor thisArrayDescriptor = this;
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.ArrayDescriptor( name=" + name + ", connection=" + conn + ")" + " -- after super() --");
            }
            // Must run after the base constructor; without it, m_pickler would not be prepared for
            // the OracleTypeCOLLECTION casts used by getBaseType, getArrayType and the converters.
            thisArrayDescriptor.initPickler();
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.ArrayDescriptor: return");
            }
        }

        /// <summary>
        /// Same as the string-name constructor, but takes an already-built SQLName;
        /// createDescriptor uses this one on a cache miss.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public ArrayDescriptor(oracle.sql.SQLName sqlName, java.sql.Connection conn)
            : base(sqlName, conn)
        {
            oracle.sql.ArrayDescriptor thisArrayDescriptor = this;
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.ArrayDescriptor( sqlName=" + sqlName + ", connection=" + conn + ") -- after super() --");
            }
            thisArrayDescriptor.initPickler();
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.ArrayDescriptor: return");
            }
        }

        /// <summary>
        /// Builds the descriptor from a name and a collection type that is already known, so
        /// initPickler is not called here; the supplied type is handed to the base constructor
        /// instead.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public ArrayDescriptor(oracle.sql.SQLName sqlName, oracle.jdbc.oracore.OracleTypeCOLLECTION type, java.sql.Connection conn)
            : base(sqlName, type, conn)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.ArrayDescriptor( sqlName=" + sqlName + ", type=" + type + ", connection=" + conn + ") -- after super() -- : return");
            }
        }

        /// <summary>
        /// Builds the descriptor from a collection type alone and, like the three-argument form,
        /// skips initPickler.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public ArrayDescriptor(oracle.jdbc.oracore.OracleTypeCOLLECTION type, java.sql.Connection conn)
            : base(type, conn)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.ArrayDescriptor( type=" + type + ", connection=" + conn + ") -- after super() -- : return");
            }
        }

        /// <summary>
        /// Returns the type code of the collection's element type, read from the
        /// OracleTypeCOLLECTION held in m_pickler. getBaseName, descType, toJavaArray and
        /// makeJavaArray callers use this code to decide how elements are named and converted.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int getBaseType()
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.getBaseType()");
            }
            int eleTypeCode = ((oracle.jdbc.oracore.OracleTypeCOLLECTION)m_pickler).getElementType().getTypeCode();
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.getBaseType: return: " + eleTypeCode);
            }
            return eleTypeCode;
        }

        /// <summary>
        /// Maps the element type code from getBaseType to the SQL type name of the element.
        /// Built-in types get a fixed name. REF elements get "REF " plus the referenced type's full
        /// name, and named element types get their own full name. Codes not listed yield null.
        /// descType uses this name both for printing and for creating nested descriptors.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual string getBaseName()
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.getBaseName()");
            }
            string eleName;
            oracle.jdbc.oracore.OracleNamedType type;
            // getBaseType is evaluated once here; the case labels are the element type codes it
            // can return.
            switch (getBaseType())
            {
                case 1:
                    {
                        eleName = "CHAR";
                        break;
                    }

                case 3:
                    {
                        eleName = "DECIMAL";
                        break;
                    }

                case 6:
                    {
                        eleName = "FLOAT";
                        break;
                    }

                case 8:
                    {
                        eleName = "DOUBLE";
                        break;
                    }

                case 12:
                    {
                        eleName = "VARCHAR";
                        break;
                    }

                case 2:
                    {
                        eleName = "NUMBER";
                        break;
                    }

                case -2:
                    {
                        eleName = "RAW";
                        break;
                    }

                case 2004:
                    {
                        eleName = "BLOB";
                        break;
                    }

                case 2005:
                    {
                        eleName = "CLOB";
                        break;
                    }

                // For a REF element the element type is cast to OracleTypeREF to get the full name
                // of the referenced type; for example, a REF to a type named EMP_T gives "REF "
                // followed by that type's full name.
                case 2006:
                    {
                        type = (oracle.jdbc.oracore.OracleNamedType)((oracle.jdbc.oracore.OracleTypeCOLLECTION)m_pickler).getElementType();
                        eleName = "REF " + ((oracle.jdbc.oracore.OracleTypeREF)type).getFullName();
                        break;
                    }

                case -13:
                    {
                        eleName = "BFILE";
                        break;
                    }

                // These four codes are named element types; descType treats 2002 and 2008 as
                // structs, 2003 as a nested array and 2007 as opaque, and all four use the
                // element's own full name.
                case 2002:
                case 2003:
                case 2007:
                case 2008:
                    {
                        type = (oracle.jdbc.oracore.OracleNamedType)((oracle.jdbc.oracore.OracleTypeCOLLECTION)m_pickler).getElementType();
                        eleName = type.getFullName();
                        break;
                    }

                case 91:
                    {
                        eleName = "DATE";
                        break;
                    }

                // An element code not listed above returns null; descType would then append the
                // text "null" for such an element.
                default:
                    {
                        eleName = null;
                        break;
                    }
            }
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.getBaseName: return: " + eleName);
            }
            return eleName;
        }

        /// <summary>
        /// Exposes the collection type held in m_pickler; the cast fails if m_pickler is not an
        /// OracleTypeCOLLECTION.
        /// </summary>
        public virtual oracle.jdbc.oracore.OracleTypeCOLLECTION getOracleTypeCOLLECTION()
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.OracleTypeCOLLECTION() -- no return trace --");
            }
            return (oracle.jdbc.oracore.OracleTypeCOLLECTION)m_pickler;
        }

        /// <summary>
        /// Returns the collection kind from the collection type's user code, to be compared with
        /// TYPE_VARRAY or TYPE_NESTED_TABLE.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int getArrayType()
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.getArrayType()");
            }
            int arrayType = ((oracle.jdbc.oracore.OracleTypeCOLLECTION)m_pickler).getUserCode();
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.getArrayType: return: " + arrayType);
            }
            return arrayType;
        }

        /// <summary>
        /// Returns the declared maximum element count for a VARRAY, and 0 for any other collection
        /// kind.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual long getMaxLength()
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.getMaxLength()");
            }
            // getMaxLength on the collection type is consulted only for VARRAYs; for example, a
            // nested table returns 0 even if the collection type holds some other value.
            long maxLen = (getArrayType() != oracle.sql.ArrayDescriptor.TYPE_VARRAY) ? 0 : ((oracle.jdbc.oracore.OracleTypeCOLLECTION)m_pickler).getMaxLength();
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.getMaxLength: return: " + maxLen);
            }
            return maxLen;
        }

        /// <summary>
        /// Returns a readable tree of this type and its element types, starting at indentation
        /// level 0 with an empty buffer.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual string descType()
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.descType()");
            }
            java.lang.StringBuffer strBuf = new java.lang.StringBuffer();
            string retVal = descType(strBuf, 0);
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.descType: return: " + retVal);
            }
            return retVal;
        }

        /// <summary>
        /// Appends this type's name at the given depth, then the element type one level deeper, and
        /// returns the whole buffer as text. Struct, array and opaque elements are described by
        /// their own descriptors, which recurse further. For an array of NUMBER named NUM_LIST at
        /// level 0, the output is "NUM_LIST\n  NUMBER\n". The return value is the full buffer,
        /// including text appended by earlier callers.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal virtual string descType(java.lang.StringBuffer strBuf, int level)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.descType( strBuf=" + strBuf + ", level=" + level + ")");
            }
            string prefix = "";
            // Builds two spaces per level; for level 2 the prefix is four spaces, and prefix2 for
            // the element line is six.
            for (int i = 0; i < level; i++)
            {
                prefix = com.ms.vjsharp.lang.StringImpl.valueOf((object)prefix) + "  ";
            }
            string prefix2 = com.ms.vjsharp.lang.StringImpl.valueOf((object)prefix) + "  ";
            strBuf.append(prefix);
            strBuf.append(getTypeName());
            strBuf.append("\n");
            int eleType = getBaseType();
            // Struct elements are described by a StructDescriptor looked up by name on the same
            // connection, one level deeper.
            if (eleType == 2002 || eleType == 2008)
            {
                oracle.sql.StructDescriptor eleSTdesc = oracle.sql.StructDescriptor.createDescriptor(getBaseName(), m_conn);
                eleSTdesc.descType(strBuf, level + 1);
            }
            else if (eleType == 2003)
            {
                // An array of arrays recurses through createDescriptor, which reuses cached
                // descriptors for the inner type.
                oracle.sql.ArrayDescriptor eleARdesc = oracle.sql.ArrayDescriptor.createDescriptor(getBaseName(), m_conn);
                eleARdesc.descType(strBuf, level + 1);
            }
            else if (eleType == 2007)
            {
                // Opaque elements get their description from an OpaqueDescriptor.
                oracle.sql.OpaqueDescriptor eleOPdesc = oracle.sql.OpaqueDescriptor.createDescriptor(getBaseName(), m_conn);
                eleOPdesc.descType(strBuf, level + 1);
            }
            else
            {
                // Scalar elements are printed on one line, indented one step past the type name.
                strBuf.append(prefix2);
                strBuf.append(getBaseName());
                strBuf.append("\n");
            }
            string retVal = strBuf.ToString();
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.descType: return: " + retVal);
            }
            return retVal;
        }

        /// <summary>
        /// Returns the element count of array, computing it once and storing it in m_numElems,
        /// where -1 means not yet known. Sources are tried in order: the Datum array, the Java
        /// array, the locator, and then the byte image. A locator count costs a SQL query, and an
        /// image is unlinearized, which may fill the count or a locator. If none of these is
        /// present, the array is in an inconsistent state and an error is raised.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        internal virtual int toLength(oracle.sql.ARRAY array)
        {
            oracle.sql.ArrayDescriptor thisArrayDescriptor = this;
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toLength( array=" + array + ")");
            }
            // -1 marks an unknown count; any other value, including 0, is returned as cached
            // without touching the data.
            if (array.m_numElems == -1)
            {
                if (array.m_datumArray != null)
                {
                    // A Datum array, when present, is trusted as the complete element list.
                    array.m_numElems = array.m_datumArray.Length;
                }
                else if (array.m_objArray != null)
                {
                    // m_objArray is typed as object, so each primitive array type must be tested
                    // separately to read its Length. An array of another type leaves m_numElems at
                    // -1 and returns -1.
                    if (array.m_objArray is object[])
                    {
                        array.m_numElems = ((object[])array.m_objArray).Length;
                    }
                    else if (array.m_objArray is int[])
                    {
                        array.m_numElems = ((int[])array.m_objArray).Length;
                    }
                    else if (array.m_objArray is long[])
                    {
                        array.m_numElems = ((long[])array.m_objArray).Length;
                    }
                    else if (array.m_objArray is float[])
                    {
                        array.m_numElems = ((float[])array.m_objArray).Length;
                    }
                    else if (array.m_objArray is double[])
                    {
                        array.m_numElems = ((double[])array.m_objArray).Length;
                    }
                    else if (array.m_objArray is bool[])
                    {
                        array.m_numElems = ((bool[])array.m_objArray).Length;
                    }
                    else if (array.m_objArray is sbyte[])
                    {
                        array.m_numElems = ((sbyte[])array.m_objArray).Length;
                    }
                    else if (array.m_objArray is short[])
                    {
                        array.m_numElems = ((short[])array.m_objArray).Length;
                    }
                    else if (array.m_objArray is char[])
                    {
                        array.m_numElems = ((char[])array.m_objArray).Length;
                    }
                }
                else if (array.m_locator != null)
                {
                    // A locator has no local elements, so the count is obtained by a count(*)
                    // query through toLengthFromLocator.
                    array.m_numElems = thisArrayDescriptor.toLengthFromLocator(array.m_locator);
                }
                else if (array.shareBytes() != null)
                {
                    // Unlinearizing the image from m_imgOffset into array is expected to set
                    // m_numElems, or to leave a locator when the image references server-side
                    // storage.
                    m_pickler.unlinearize(array.shareBytes(), array.m_imgOffset, array, 0, null);
                    // If unlinearizing produced neither a count nor a locator, there is no way to
                    // size the array and an error is raised.
                    if (array.m_numElems == -1)
                    {
                        if (array.m_locator != null)
                        {
                            array.m_numElems = thisArrayDescriptor.toLengthFromLocator(array.m_locator);
                        }
                        else
                        {
                            if (OracleLog.TRACE)
                            {
                                OracleLog.print(this, 64, 2, "ArrayDescriptor.toLength: Unable to get array length. An exception is thrown.");
                            }
                            DBError.throwSqlException(1, "Unable to get array length");
                        }
                    }
                }
                else
                {
                    if (OracleLog.TRACE)
                    {
                        OracleLog.print(this, 64, 4, "ArrayDescriptor.toLength: Array is in inconsistent status. An exception is thrown.");
                    }
                    // Reached only when the ARRAY holds no Datum array, Java array, locator or
                    // bytes.
                    DBError.check_error(1, "Array is in inconsistent status");
                }
            }
            int retVal = array.m_numElems;
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toLength: return: " + retVal);
            }
            return retVal;
        }

        /// <summary>
        /// Returns the pickled image of s, building it from a cached form when s has no bytes yet.
        /// When keepLocalCopy is false, any bytes or Datum array created here are dropped from s
        /// afterwards, so s does not keep the extra copy. When bytes exist but describe only part
        /// of a larger buffer, that part is copied into a new array, which becomes the image of s.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal virtual sbyte[] toBytes(oracle.sql.ARRAY s, bool keepLocalCopy)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toBytes( s=" + s + ", keepLocalCopy=" + keepLocalCopy + ")");
            }
            // shareBytes returns the stored image itself, not a copy, so the bytes returned on
            // this path belong to s.
            sbyte[] retVal = s.shareBytes();
            if (retVal == null)
            {
                // linearize is assumed to build the image from the Datum array or the locator;
                // when keepLocalCopy is false, setShareBytes(null) then discards the bytes
                // linearize left on s.
                if (s.m_datumArray != null
                    || s.m_locator != null)
                {
                    retVal = m_pickler.linearize(s);
                    if (!keepLocalCopy)
                    {
                        s.setShareBytes(null);
                    }
                }
                else if (s.m_objArray != null)
                {
                    // A Java array is first converted to Datums for the whole collection (begin 1,
                    // count -1) because linearize works from m_datumArray.
                    s.m_datumArray = toOracleArray(s.m_objArray, 1, -1);
                    retVal = m_pickler.linearize(s);
                    if (!keepLocalCopy)
                    {
                        // The temporary Datum array and bytes are cleared so s returns to holding
                        // only its Java array.
                        s.m_datumArray = null;
                        s.setShareBytes(null);
                    }
                }
                else
                {
                    if (OracleLog.TRACE)
                    {
                        OracleLog.print(this, 64, 4, "ArrayDescriptor.toBytes: Array is in inconsistent status. An exception is thrown.");
                    }
                    // No source form exists, so there is nothing to pickle and an error is raised.
                    DBError.throwSqlException(1, "Array is in inconsistent status");
                }
            }
            else
            {
                // An image length of 0 means the stored bytes are returned unchanged.
                if (s.m_imgLength != 0)
                {
                    // The image is a slice of a larger buffer. For example, with a 20-byte buffer,
                    // offset 4 and length 10, bytes 4 to 13 are copied into a new 10-byte array,
                    // which replaces the image of s.
                    if (s.m_imgOffset != 0 || s.m_imgLength != retVal.Length)
                    {
                        // m_imgLength is a long and is narrowed to int for the allocation and the
                        // copy.
                        sbyte[] newImg = new sbyte[(int)s.m_imgLength];
                        java.lang.System.arraycopy(retVal, (int)s.m_imgOffset, newImg, 0, (int)s.m_imgLength);
                        s.setImage(newImg, 0, 0);
                        if (OracleLog.TRACE)
                        {
                            OracleLog.print(this, 64, 16, "ArrayDescriptor.toBytes: return");
                        }
                        return newImg;
                    }
                }
            }
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toBytes: return");
            }
            return retVal;
        }

        /// <summary>
        /// Returns count Datums starting at the 1-based position beginIdx, with -1 meaning all the
        /// rest. An existing Datum array is sliced. Otherwise the Java array is converted, the
        /// locator is queried, or the image is unlinearized for just that range. With
        /// keepLocalCopy, the result is also stored on s and a clone is returned, so the caller can
        /// change the array without changing s.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal virtual oracle.sql.Datum[] toOracleArray(oracle.sql.ARRAY s, long beginIdx, int count, bool keepLocalCopy)
        {
            oracle.sql.ArrayDescriptor thisArrayDescriptor = this;
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toOracleArray( s=" + s + ", beginIdx=" + beginIdx + ", count=" + count + ", keepLocalCopy=" + keepLocalCopy + ")");
            }
            // The cached Datum array is read first; the slicing in the else branch applies only
            // when it exists.
            oracle.sql.Datum[] result = s.m_datumArray;
            if (result == null)
            {
                if (s.m_objArray != null)
                {
                    // Conversion from the Java array already honours beginIdx and count, so no
                    // further slicing is needed.
                    result = toOracleArray(s.m_objArray, beginIdx, count);
                }
                else if (s.m_locator != null)
                {
                    // For a locator the range is fetched from the server, with no type map.
                    result = toOracleArrayFromLocator(s.m_locator, beginIdx, count, null);
                }
                else if (s.shareBytes() != null)
                {
                    // Mode 1 and the range are passed so unlinearize fills m_datumArray with just
                    // the requested elements or leaves a locator.
                    m_pickler.unlinearize(s.shareBytes(), s.m_imgOffset, s, beginIdx, count, 1, null);
                    // A locator produced by unlinearizing means the elements live on the server
                    // and must be fetched by query.
                    if (s.m_locator != null)
                    {
                        result = thisArrayDescriptor.toOracleArrayFromLocator(s.m_locator, beginIdx, count, null);
                    }
                    else
                    {
                        result = s.m_datumArray;
                    }
                    // The Datum array left by unlinearize is cleared when no local copy is wanted;
                    // the result variable keeps the reference.
                    if (!keepLocalCopy)
                    {
                        s.m_datumArray = null;
                    }
                }
                else
                {
                    if (OracleLog.TRACE)
                    {
                        OracleLog.print(this, 64, 4, "ArrayDescriptor.toOracleArray: Array is in inconsistent status. An exception is thrown.");
                    }
                    DBError.throwSqlException(1);
                }
            }
            else
            {
                // A start past the end yields an empty array; a start equal to Length + 1 also
                // gives cnt 0 in the next step.
                if (beginIdx > result.Length)
                {
                    if (OracleLog.TRACE)
                    {
                        OracleLog.print(this, 64, 16, "ArrayDescriptor.toOracleArray: return");
                    }
                    return new oracle.sql.Datum[0];
                }
                // Elements remaining from beginIdx are Length - beginIdx + 1. For example, with 5
                // elements and beginIdx 2, 4 remain; count -1 takes all 4, and count 3 takes
                // min(4, 3) = 3.
                int cnt = (int)((count != -1) ? java.lang.Math.min(result.Length - beginIdx + 1, count) : (result.Length - beginIdx + 1));
                result = new oracle.sql.Datum[cnt];
                java.lang.System.arraycopy(s.m_datumArray, (int)beginIdx - 1, result, 0, cnt);
            }
            oracle.sql.Datum[] retArray;
            // With keepLocalCopy, s keeps the result while the caller gets a shallow clone, so
            // replacing entries in the returned array does not affect s.
            if (keepLocalCopy)
            {
                s.m_datumArray = result;
                // Clone copies references only; the Datum objects themselves are shared.
                retArray = (oracle.sql.Datum[])result.Clone();
            }
            else
            {
                retArray = result;
            }
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toOracleArray: return");
            }
            return retArray;
        }

        /// <summary>
        /// Returns elements as Java objects, starting at 1-based beginIdx with count -1 meaning all
        /// the rest, and uses map for struct elements. A cached Java array is sliced into an array
        /// created by makeJavaArray for the element type. Otherwise the Datum array, locator or
        /// image is converted. saveLocalCopy then decides whether a clone of the result is kept in
        /// m_objArray; struct results are never kept.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        internal virtual object[] toJavaArray(oracle.sql.ARRAY s, long beginIdx, int count, java.util.Dictionary map, bool saveLocalCopy)
        {
            oracle.sql.ArrayDescriptor thisArrayDescriptor = this;
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toJavaArray( s=" + s + ", beginIdx=" + beginIdx + ", count=" + count + ", map=" + map + ", saveLocalCopy=" + saveLocalCopy + ")");
            }
            object[] retArray = null;
            if (s.m_objArray != null)
            {
                // The cached array must be an object[] for this cast; the clone is replaced by the
                // sized array below.
                retArray = (object[])((object[])s.m_objArray).Clone();
                int lastBeginIdx = retArray.Length;
                // Elements available from beginIdx are Length - beginIdx + 1. For example, with 6
                // objects, beginIdx 3 and count 10, min(4, 10) gives 4 elements copied from index
                // 2.
                int endIdx = (int)((count != -1) ? java.lang.Math.min(lastBeginIdx - beginIdx + 1, count) : (lastBeginIdx - beginIdx + 1));
                // A start at or past the end leaves no elements to copy, so the empty case returns
                // before the copy.
                if (endIdx <= 0)
                {
                    retArray = makeJavaArray(endIdx, getBaseType());
                    if (OracleLog.TRACE)
                    {
                        OracleLog.print(this, 64, 16, "ArrayDescriptor.toJavaArray: return");
                    }
                    return retArray;
                }
                retArray = makeJavaArray(endIdx, getBaseType());
                java.lang.System.arraycopy(s.m_objArray, (int)beginIdx - 1, retArray, 0, endIdx);
            }
            else
            {
                // The private toJavaArray overload converts each Datum with toJdbc, passing the
                // type map only to STRUCT elements.
                if (s.m_datumArray != null)
                {
                    retArray = (object[])toJavaArray(s.m_datumArray, beginIdx, count, map);
                }
                else if (s.m_locator != null)
                {
                    retArray = (object[])thisArrayDescriptor.toArrayFromLocator(s.m_locator, beginIdx, count, map);
                }
                else if (s.shareBytes() != null)
                {
                    // Mode 2 asks unlinearize for Java objects for the range, which it stores in
                    // m_objArray unless it leaves a locator.
                    m_pickler.unlinearize(s.shareBytes(), s.m_imgOffset, s, beginIdx, count, 2, map);
                    if (s.m_locator != null)
                    {
                        retArray = (object[])thisArrayDescriptor.toArrayFromLocator(s.m_locator, beginIdx, count, map);
                    }
                    else
                    {
                        retArray = (object[])s.m_objArray;
                    }
                }
                else
                {
                    if (OracleLog.TRACE)
                    {
                        OracleLog.print(this, 64, 4, "ArrayDescriptor.toJavaArray: Array is in inconsistent status. An exception is thrown.");
                    }
                    DBError.throwSqlException(1);
                }
                // STRUCT and JAVA_STRUCT results are not cached, because their conversion depends
                // on the type map, which may differ on the next call. Every other result is cached
                // as a clone so later changes by the caller do not reach s.
                if (saveLocalCopy == true
                    && getBaseType() != OracleTypes.STRUCT
                    && getBaseType() != OracleTypes.JAVA_STRUCT
                    && retArray != null)
                {
                    s.m_objArray = retArray.Clone();
                }
                else
                {
                    s.m_objArray = null;
                }
            }
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toJavaArray: return");
            }
            return retArray;
        }

        /// <summary>
        /// Fetches a range of elements held behind a locator as Datums. The total length is found
        /// first with a count query. If the range is empty, no element query is run. Otherwise an
        /// element result set is opened and column 2 of each row is copied in order, and the result
        /// set is closed afterwards.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        private oracle.sql.Datum[] toOracleArrayFromLocator(sbyte[] locator_bytes, long beginIdx, int count, java.util.Dictionary map)
        {
            oracle.sql.ArrayDescriptor thisArrayDescriptor = this;
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toOracleArrayFromLocator( locator_bytes=" + locator_bytes + ", beginIdx=" + beginIdx + ", count=" + count + ", map=" + map + ")");
            }
            // This issues a separate SQL round trip before the element query.
            int array_length = thisArrayDescriptor.toLengthFromLocator(locator_bytes);
            int lastBeginIdx = array_length;
            // Same range arithmetic as the other converters; for example, 10 elements, beginIdx 8
            // and count -1 give 3.
            int endIdx = (int)((count != -1) ? java.lang.Math.min(lastBeginIdx - beginIdx + 1, count) : (lastBeginIdx - beginIdx + 1));
            oracle.sql.Datum[] retArray = null;
            if (endIdx <= 0)
            {
                retArray = new oracle.sql.Datum[0];
            }
            else
            {
                retArray = new oracle.sql.Datum[endIdx];
                // The result set is created for the same range, so it should return at most endIdx
                // rows.
                oracle.jdbc.OracleResultSet arrayData = (oracle.jdbc.OracleResultSet)toResultSetFromLocator(locator_bytes, beginIdx, count, map);
                int j = 0;
                while (arrayData.next())
                {
                    // Column 2 holds the element value; it is read as the driver's native Datum
                    // form.
                    retArray[j] = arrayData.getOracleObject(2);
                    j++;
                }
                arrayData.close();
            }
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toOracleArrayFromLocator: return");
            }
            return retArray;
        }

        /// <summary>
        /// Same as toOracleArrayFromLocator, but each element is converted to a Java object with
        /// the type map, and the result array is created by makeJavaArray for the element type.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        private object[] toArrayFromLocator(sbyte[] locator_bytes, long beginIdx, int count, java.util.Dictionary map)
        {
            oracle.sql.ArrayDescriptor thisArrayDescriptor = this;
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toArrayFromLocator( locator_bytes=" + locator_bytes + ", beginIdx=" + beginIdx + ", count=" + count + ", map=" + map + ")");
            }
            int array_length = thisArrayDescriptor.toLengthFromLocator(locator_bytes);
            int lastBeginIdx = array_length;
            int endIdx = (int)((count != -1) ? java.lang.Math.min(lastBeginIdx - beginIdx + 1, count) : (lastBeginIdx - beginIdx + 1));
            object[] retArray = null;
            if (endIdx <= 0)
            {
                retArray = makeJavaArray(0, getBaseType());
            }
            else
            {
                retArray = makeJavaArray(endIdx, getBaseType());
                oracle.jdbc.OracleResultSet arrayData = (oracle.jdbc.OracleResultSet)toResultSetFromLocator(locator_bytes, beginIdx, count, map);
                int j = 0;
                while (arrayData.next())
                {
                    // getObject with map lets struct elements be mapped to custom classes.
                    retArray[j] = arrayData.getObject(2, map);
                    j++;
                }
                arrayData.close();
            }
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toArrayFromLocator: return");
            }
            return retArray;
        }

        /// <summary>
        /// Returns a result set over a range of the array's elements, choosing the source in this
        /// order: Datum array, locator, Java array, image. An inline image is read in place by
        /// toResultSetFromImage. A non-inline image is unlinearized to obtain its locator. If
        /// nothing yields a result set, an error is raised. keepLocalCopy is not used.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.sql.ResultSet toResultSet(oracle.sql.ARRAY array, long beginIdx, int count, java.util.Dictionary map, bool keepLocalCopy)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toResultSet( array=" + array + ", index=" + beginIdx + ", count=" + count + ", map=" + map + ", saveLocalCopy=" + keepLocalCopy + ")");
            }
            java.sql.ResultSet result = null;
            // The Datum array path does not apply beginIdx and count itself; it passes them on to
            // ArrayDataResultSet.
            if (array.m_datumArray != null)
            {
                result = toResultSet(array.m_datumArray, beginIdx, count, map);
            }
            else if (array.m_locator != null)
            {
                result = toResultSetFromLocator(array.m_locator, beginIdx, count, map);
            }
            else if (array.m_objArray != null)
            {
                // The Java array is first converted for the requested range, so the result set
                // then spans that whole slice from position 1.
                result = toResultSet(toOracleArray(array.m_objArray, beginIdx, count), 1, -1, map);
            }
            else if (array.shareBytes() != null)
            {
                // An inline image holds the elements in the bytes themselves, so they can be read
                // without a query.
                if (((oracle.jdbc.oracore.OracleTypeCOLLECTION)m_pickler).isInlineImage(array.shareBytes(), (int)array.m_imgOffset))
                {
                    result = toResultSetFromImage(array, beginIdx, count, map);
                }
                else
                {
                    // When the image is not inline, unlinearizing is expected to set a locator,
                    // which is then queried.
                    m_pickler.unlinearize(array.shareBytes(), array.m_imgOffset, array, 1, null);
                    if (array.m_locator != null)
                    {
                        result = toResultSetFromLocator(array.m_locator, beginIdx, count, map);
                    }
                    else
                    {
                        if (OracleLog.TRACE)
                        {
                            OracleLog.print(this, 64, 4, "ArrayDescriptor.toResultSet: Array is in inconsistent status. An exception is thrown.");
                        }
                        DBError.throwSqlException(1);
                    }
                }
            }
            // This catches the case where the ARRAY held no source form at all, because no branch
            // above raised an error for it.
            if (result == null)
            {
                if (OracleLog.TRACE)
                {
                    OracleLog.print(this, 64, 2, "ArrayDescriptor.toResultSet: Unable to create array ResultSet. An exception is thrown.");
                }
                DBError.check_error(1, "Unable to create array ResultSet");
            }
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toResultSet: return");
            }
            return result;
        }

        /// <summary>
        /// Wraps a Datum array in an ArrayDataResultSet on this connection, starting at beginIdx.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.sql.ResultSet toResultSet(oracle.sql.Datum[] data, long beginIdx, int count, java.util.Dictionary map)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toResultSet( data=" + data + ", index=" + beginIdx + ", count=" + count + ", map=" + map + ")");
            }
            java.sql.ResultSet retVal;
            // count -1 is replaced by data.Length, so with 5 elements and beginIdx 1 the result
            // set is given a count of 5.
            switch (count)
            {
                case -1:
                    {
                        retVal = new oracle.jdbc.driver.ArrayDataResultSet(((oracle.jdbc.driver.OracleConnection)m_conn), data, beginIdx, data.Length, map);
                        break;
                    }

                default:
                    {
                        retVal = new oracle.jdbc.driver.ArrayDataResultSet(((oracle.jdbc.driver.OracleConnection)m_conn), data, beginIdx, count, map);
                        break;
                    }
            }
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toResultSet: return");
            }
            return retVal;
        }

        /// <summary>
        /// Returns a result set that reads elements of the locator-backed array from the server. It
        /// passes this descriptor so the result set knows the collection type.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.sql.ResultSet toResultSetFromLocator(sbyte[] locator, long beginIdx, int count, java.util.Dictionary map)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toResultSetFromLocator( locator=" + locator + ", index=" + beginIdx + ", count=" + count + ", map=" + map + ")");
            }
            // m_conn must be the driver's OracleConnection class for this cast.
            java.sql.ResultSet retVal = new oracle.jdbc.driver.ArrayLocatorResultSet(((oracle.jdbc.driver.OracleConnection)m_conn), this, locator, beginIdx, count, map);
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toResultSetFromLocator: return");
            }
            return retVal;
        }

        /// <summary>
        /// Returns a result set that reads elements straight from the ARRAY's pickled image, used
        /// when the image is inline.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.sql.ResultSet toResultSetFromImage(oracle.sql.ARRAY array, long beginIdx, int count, java.util.Dictionary map)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toResultSetFromImage( array=" + array + ", index=" + beginIdx + ", count=" + count + ", map=" + map + ")");
            }
            java.sql.ResultSet retVal = new oracle.jdbc.driver.ArrayDataResultSet(((oracle.jdbc.driver.OracleConnection)m_conn), array, beginIdx, count, map);
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toResultSetFromImage: return");
            }
            return retVal;
        }

        /// <summary>
        /// Counts the elements behind a locator with a SQL query. The locator is wrapped in a
        /// temporary ARRAY of this type and bound as the only parameter of SELECT count(*) FROM
        /// TABLE(CAST(? AS type)). The first column of the single row is the length. The result set
        /// and statement are closed before returning.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        private int toLengthFromLocator(sbyte[] locator_bytes)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toLengthFromLocator( locator_bytes=" + locator_bytes + ")");
            }
            // The temporary ARRAY is created with no elements and then given the locator, so
            // binding sends only the locator.
            oracle.sql.ARRAY arrayOut = new oracle.sql.ARRAY(this, ((java.sql.Connection)m_conn), (object)null);
            oracle.sql.ARRAY arrayOutObj = arrayOut;
            arrayOutObj.setLocator(locator_bytes);
            int arrayLen = 0;
            // getName supplies the collection type for the CAST, so the statement is tied to this
            // descriptor's type.
            oracle.jdbc.OraclePreparedStatement tmp_pstmt = (oracle.jdbc.OraclePreparedStatement)m_conn.prepareStatement("SELECT count(*) FROM TABLE( CAST(? AS " + getName() + ") )");
            // The locator-only ARRAY is bound as parameter 1.
            tmp_pstmt.setArray(1, arrayOutObj);
            oracle.jdbc.OracleResultSet tmp_rset = (oracle.jdbc.OracleResultSet)tmp_pstmt.executeQuery();
            // An aggregate count returns one row; no row is treated as failure to reach the
            // storage table.
            if (tmp_rset.next())
            {
                arrayLen = tmp_rset.getInt(1);
            }
            else
            {
                if (OracleLog.TRACE)
                {
                    OracleLog.print(this, 64, 4, "ArrayDescriptor.toLengthFromLocator: Fail to access array storage table. An exception is thrown.");
                }
                DBError.check_error(1, "Fail to access array storage table");
            }
            // The result set and statement are closed only on this path, after the length is read.
            tmp_rset.close();
            tmp_pstmt.close();
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toLengthFromLocator: return: " + arrayLen);
            }
            return arrayLen;
        }

        /// <summary>
        /// Converts a Java array or collection of elements into Datums through the element type's
        /// toDatumArray. beginIdx and count pick the range, with count -1 meaning all the rest. A
        /// null elements argument returns null.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        internal virtual oracle.sql.Datum[] toOracleArray(object elements, long beginIdx, int count)
        {
            oracle.sql.ArrayDescriptor thisArrayDescriptor = this;
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toOracle( elements=" + elements + ", beginIdx=" + beginIdx + ", count=" + count + ")");
            }
            Datum[] result = null;
            if (elements != null)
            {
                // The element type from m_pickler decides how each Java value is turned into a
                // Datum.
                oracle.jdbc.oracore.OracleType resolveType = thisArrayDescriptor.getElementType();
                result = resolveType.toDatumArray(elements, (oracle.jdbc.driver.OracleConnection)m_conn, beginIdx, count);
            }
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toOracle: return");
            }
            return result;
        }

        /// <summary>
        /// Converts a Datum range to Java objects in an array created by makeJavaArray for the
        /// element type. STRUCT elements receive the type map, and other elements use toJdbc
        /// without it. Null Datums become null entries.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        private object toJavaArray(oracle.sql.Datum[] elements, long beginIdx, int count, java.util.Dictionary map)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toJavaArray( elements=" + elements + ", beginIdx=" + beginIdx + ", count=" + count + ", map=" + map + ")");
            }
            // For example, 4 elements with beginIdx 6 gives -1, which is raised to 0 below, so an
            // empty array is returned.
            int endIdx = (int)(((count != -1)) ? java.lang.Math.min(elements.Length - beginIdx + 1, count) : (elements.Length - beginIdx + 1));
            if (endIdx < 0)
            {
                endIdx = 0;
            }
            object[] retVal = makeJavaArray(endIdx, getBaseType());
            // Only STRUCT elements take the type map; JAVA_STRUCT and all other types use plain
            // toJdbc.
            if (getBaseType() == OracleTypes.STRUCT)
            {
                for (int i = 0; i < endIdx; i++)
                {
                    // beginIdx is 1-based, so the first copied Datum is at index beginIdx - 1.
                    STRUCT dat = (STRUCT)elements[(int)beginIdx + i - 1];
                    retVal[i] = (dat == null) ? null : dat.toJdbc(map);
                }
            }
            else
            {
                for (int i = 0; i < endIdx; i++)
                {
                    Datum dat = elements[(int)beginIdx + i - 1];
                    retVal[i] = (dat == null) ? null : dat.toJdbc();
                }
            }
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toJavaArray: return");
            }
            return retVal;
        }

        /// <summary>
        /// Returns a range of a NUMBER or FLOAT collection as a primitive array, with arrayType
        /// choosing the primitive type. Other element types raise error 23. A cached Java array is
        /// sliced only if it already has the requested primitive type. Otherwise the Datum array,
        /// locator or image is converted. When keepLocalCopy is false, m_objArray is cleared
        /// afterwards.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal virtual object toNumericArray(oracle.sql.ARRAY array, long beginIdx, int count, int arrayType, bool keepLocalCopy)
        {
            oracle.sql.ArrayDescriptor thisArrayDescriptor = this;
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toNumericArray( array=" + array + ", beginIdx=" + beginIdx + ", count=" + count + ", type=" + arrayType + ", saveLocalCopy=" + keepLocalCopy + ")");
            }
            // getElementType is read twice, once for each permitted numeric type.
            if (!(thisArrayDescriptor.getElementType() is oracle.jdbc.oracore.OracleTypeNUMBER)
                && !(thisArrayDescriptor.getElementType() is oracle.jdbc.oracore.OracleTypeFLOAT))
            {
                if (OracleLog.TRACE)
                {
                    OracleLog.print(this, 64, 4, "ArrayDescriptor.toNumericArray(ARRAY, long, int, int, boolean): Unsupported feature. An exception is thrown.");
                }
                DBError.throwSqlException(23);
            }
            object retVal = null;
            // In this branch, a cached array of a different primitive type matches no case, and
            // null is returned.
            if (array.m_objArray != null)
            {
                int len;
                switch (arrayType)
                {
                    // Each case slices the cached array with the same 1-based arithmetic; for
                    // example, 5 ints, beginIdx 2 and count 2 give min(4, 2) = 2 ints copied from
                    // index 1.
                    case 4:
                        {   // TO_INT_ARRAY
                            if (array.m_objArray is int[])
                            {
                                len = ((int[])array.m_objArray).Length;
                                // Starts past the end return an empty array of the requested type
                                // before any copying.
                                if (beginIdx > len)
                                {
                                    return new int[0];
                                }
                                // The long result of min is narrowed to int for the allocation and
                                // the copy.
                                len = (int)((count != -1) ? java.lang.Math.min(len - beginIdx + 1, count) : (len - beginIdx + 1));
                                int[] temp = new int[len];
                                java.lang.System.arraycopy(array.m_objArray, (int)beginIdx - 1, temp, 0, len);
                                retVal = temp;
                            }
                            // An arrayType value not listed here also leaves retVal null.
                            break;
                        }

                    case 5:
                        {   // TO_DOUBLE_ARRAY
                            if (array.m_objArray is double[])
                            {
                                len = ((double[])array.m_objArray).Length;
                                if (beginIdx > len)
                                {
                                    return new double[0];
                                }
                                len = (int)((count != -1) ? java.lang.Math.min(len - beginIdx + 1, count) : (len - beginIdx + 1));
                                double[] temp = new double[len];
                                java.lang.System.arraycopy(array.m_objArray, (int)beginIdx - 1, temp, 0, len);
                                retVal = temp;
                            }
                            break;
                        }

                    case 6:
                        {   // TO_FLOAT_ARRAY
                            if (array.m_objArray is float[])
                            {
                                len = ((float[])array.m_objArray).Length;
                                if (beginIdx > len)
                                {
                                    return new float[0];
                                }
                                len = (int)((count != -1) ? java.lang.Math.min(len - beginIdx + 1, count) : (len - beginIdx + 1));
                                float[] temp = new float[len];
                                java.lang.System.arraycopy(array.m_objArray, (int)beginIdx - 1, temp, 0, len);
                                retVal = temp;
                            }
                            break;
                        }

                    case 7:
                        {   // TO_LONG_ARRAY
                            if (array.m_objArray is long[])
                            {
                                len = ((long[])array.m_objArray).Length;
                                if (beginIdx > len)
                                {
                                    return new long[0];
                                }
                                len = (int)((count != -1) ? java.lang.Math.min(len - beginIdx + 1, count) : (len - beginIdx + 1));
                                long[] temp = new long[len];
                                java.lang.System.arraycopy(array.m_objArray, (int)beginIdx - 1, temp, 0, len);
                                retVal = temp;
                            }
                            break;
                        }

                    case 8:
                        {   // TO_SHORT_ARRAY
                            if (array.m_objArray is short[])
                            {
                                len = ((short[])array.m_objArray).Length;
                                if (beginIdx > len)
                                {
                                    return new short[0];
                                }
                                len = (int)((count != -1) ? java.lang.Math.min(len - beginIdx + 1, count) : (len - beginIdx + 1));
                                short[] temp = new short[len];
                                java.lang.System.arraycopy(array.m_objArray, (int)beginIdx - 1, temp, 0, len);
                                retVal = temp;
                            }
                            break;
                        }
                }
            }
            else
            {
                // The Datum array, when present, is converted with the overload that takes an
                // arrayType.
                if (array.m_datumArray != null)
                {
                    retVal = thisArrayDescriptor.toNumericArray(array.m_datumArray, beginIdx, count, arrayType);
                }
                else if (array.m_locator != null)
                {
                    retVal = thisArrayDescriptor.toNumericArrayFromLocator(array.m_locator, beginIdx, count, arrayType);
                }
                else if (array.shareBytes() != null)
                {
                    // arrayType is passed to unlinearize as its mode, so it can produce the
                    // primitive array directly in m_objArray or leave a locator.
                    m_pickler.unlinearize(array.shareBytes(), array.m_imgOffset, array, beginIdx, count, arrayType, null);
                    if (array.m_locator != null)
                    {
                        retVal = thisArrayDescriptor.toNumericArrayFromLocator(array.m_locator, beginIdx, count, arrayType);
                    }
                    else
                    {
                        retVal = array.m_objArray;
                    }
                }
                else
                {
                    if (OracleLog.TRACE)
                    {
                        OracleLog.print(this, 64, 4, "ArrayDescriptor.toNumericArray(ARRAY, long, int, int, boolean): Unsupported feature. An exception is thrown.");
                    }
                    DBError.throwSqlException(1);
                }

                // This discards the primitive array left on the ARRAY; retVal still refers to it.
                if (!keepLocalCopy)
                {
                    array.m_objArray = null;
                }
            }
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toNumericArray: return");
            }
            return retVal;
        }

        /// <summary>
        /// Reads the element type from the collection type in m_pickler; toOracleArray and
        /// toNumericArray decide how elements are converted from it.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        private oracle.jdbc.oracore.OracleType getElementType()
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.getElementType()");
            }
            oracle.jdbc.oracore.OracleType retVal = ((OracleTypeCOLLECTION)m_pickler).getElementType();
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.getElementType: return");
            }
            return retVal;
        }

        /// <summary>
        /// Always returns 2003, the same code descType and getBaseName use for array element types.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override int getTypeCode()
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.getTypeCode()");
            }
            int retVal = 2003;
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.getTypeCode: return: " + retVal);
            }
            return retVal;
        }

        /// <summary>
        /// Pickles a Datum array by wrapping it in a temporary ARRAY of this type and linearizing
        /// it. The trace marks this overload as deprecated.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual sbyte[] toBytes(oracle.sql.Datum[] attributes)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toBytes( attributes=" + attributes + ") -- DEPRECATED --, " + "-- no return trace --");
            }
            // The Datum array is passed as the element source of the temporary ARRAY.
            oracle.sql.ARRAY temp = new oracle.sql.ARRAY(this, ((java.sql.Connection)m_conn), (object)attributes);
            oracle.sql.ARRAY tempObj = temp;
            return m_pickler.linearize(tempObj);
        }

        /// <summary>
        /// Converts Java objects to Datums for the whole collection, then pickles them through the
        /// Datum[] overload.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual sbyte[] toBytes(object[] attributes)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toBytes( attributes=" + attributes + ")");
            }
            // toArray(object) returns null for a null argument, and that null is then passed to
            // the Datum overload.
            oracle.sql.Datum[] tmpDatums = toArray((object)attributes);
            sbyte[] ret = toBytes(tmpDatums);
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toBytes: return");
            }
            return ret;
        }

        /// <summary>
        /// Returns the element count of a pickled image by wrapping the bytes in a temporary ARRAY
        /// and calling toLength, which unlinearizes them.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int length(sbyte[] bytes)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.length( bytes=" + bytes + ")");
            }
            oracle.sql.ARRAY tmpArray = new oracle.sql.ARRAY(this, ((java.sql.Connection)m_conn), (object)bytes);
            oracle.sql.ARRAY outObj = tmpArray;
            int retVal = toLength(outObj);
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.length: return: " + retVal);
            }
            return retVal;
        }

        /// <summary>
        /// Unpickles a full image into Datums; a null image returns null.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.sql.Datum[] toArray(sbyte[] bytes)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toArray( bytes=" + bytes + ")");
            }
            oracle.sql.Datum[] ret = null;
            // The temporary ARRAY wraps the bytes, and toOracleArray reads all elements (1, -1)
            // without keeping a copy on it.
            if (bytes != null)
            {
                oracle.sql.ARRAY tmpArray = new oracle.sql.ARRAY(this, ((java.sql.Connection)m_conn), (object)bytes);
                oracle.sql.ARRAY outObj = tmpArray;
                // keepLocalCopy false means the temporary ARRAY does not keep the Datum array,
                // since it is discarded anyway.
                ret = toOracleArray(outObj, 1, -1, false);
            }
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toArray: return");
            }
            return ret;
        }

        /// <summary>
        /// Converts a Java array or collection to Datums for the whole collection; a null argument
        /// returns null.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.sql.Datum[] toArray(object attributes)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toArray( attributes=" + attributes + ")");
            }
            oracle.sql.Datum[] ret = toOracleArray(attributes, 1, -1);
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toArray: return");
            }
            return ret;
        }

        /// <summary>
        /// Returns a result set over all elements of a pickled image, or null for a null image.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.sql.ResultSet toResultSet(sbyte[] bytes, java.util.Dictionary map)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toResultSet( bytes=" + bytes + ", map=" + map + ")");
            }
            java.sql.ResultSet ret = null;
            if (bytes != null)
            {
                // With a null target, unlinearize returns a new ARRAY built from the bytes, which
                // is then read by the ARRAY overload.
                oracle.sql.ARRAY tmpArray = (oracle.sql.ARRAY)m_pickler.unlinearize(bytes, 0, null, 1, null);
                ret = toResultSet(tmpArray, 1, -1, map, false);
            }
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toResultSet: return");
            }
            return ret;
        }

        /// <summary>
        /// Same as the two-argument form, but limited to the range that begins at the 1-based
        /// beginIdx and spans count elements, where -1 means all the rest.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.sql.ResultSet toResultSet(sbyte[] bytes, long beginIdx, int count, java.util.Dictionary map)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toResultSet( bytes=" + bytes + ", index=" + beginIdx + ", count=" + count + ", map=" + map + ")");
            }
            java.sql.ResultSet ret = null;
            if (bytes != null)
            {
                oracle.sql.ARRAY tmpArray = (oracle.sql.ARRAY)m_pickler.unlinearize(bytes, 0, null, 1, null);
                ret = toResultSet(tmpArray, beginIdx, count, map, false);
            }
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.toResultSet: return");
            }
            return ret;
        }

        /// <summary>
        /// Chooses how much of an array's elements to cache. CACHE_ALL is returned only for an
        /// auto-indexing array whose access direction is 2 or 3. Any other array gets CACHE_LAST,
        /// and CACHE_NONE is never returned.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public static int getCacheStyle(oracle.sql.ARRAY array)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(null, 64, 16, "ArrayDescriptor.getCacheStyle( array=" + array + ")");
            }
            // CACHE_LAST is the default, and the checks below can only raise it to CACHE_ALL.
            int ret = CACHE_LAST;
            if (array.getAutoIndexing())
            {
                // getAccessDirection is called up to twice; it is not stored in a local variable.
                if (array.getAccessDirection() == 2 || array.getAccessDirection() == 3)
                {
                    ret = CACHE_ALL;
                }
            }
            if (OracleLog.TRACE)
            {
                OracleLog.print(null, 64, 16, "ArrayDescriptor.getCacheStyle: return: " + ret);
            }
            return ret;
        }

        /// <summary>
        /// Custom serialization hook whose body only traces, so no state of this class is written
        /// to the stream.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        private void writeObject(java.io.ObjectOutputStream output)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.writeObject( out=" + output + ") -- do nothing");
            }
        }

        /// <summary>
        /// Matching read hook that reads nothing from the stream.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;java/lang/ClassNotFoundException;")]
        private void readObject(java.io.ObjectInputStream ins)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 64, 16, "ArrayDescriptor.readObject( in=" + ins + ") -- do nothing");
            }
        }
    }
}
