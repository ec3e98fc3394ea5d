/*
 * Holds one collection value in up to three forms that are filled in lazily: a packed
 * oracle.sql.ARRAY, an array of Datum values, and a cache of application objects made through an
 * ORADataFactory or CustomDatumFactory. Reads fill an empty datum slot from the packed form or
 * from the object at that index, and fill an empty object slot from the datum. Every write clears
 * the slot in the other form and sets pickledCorrect to false. toDatum() rebuilds the packed form
 * only when that flag is false, so changes reach the packed value only after toDatum() runs.
 */
using System;
using System.Text;

namespace oracle.jpub.runtime {
    /// <summary>
    /// Each index has an object slot in elements and a datum slot in datums. A null slot is filled
    /// on demand from the other one, and each element write clears the other slot, so the two never
    /// disagree.
    /// </summary>
    public class MutableArray {
        /// <summary>
        /// Number of elements. It is -1 while the packed form has not been unpacked, and stays -1
        /// for the null collection, which is what length() then returns.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal int length_;

        /// <summary>
        /// Cache of application objects, one per index. getObjectElement() fills null slots from
        /// the datums. When the whole array is null, no object has been cached yet, and
        /// getLazyArray() allocates it.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal object[] elements;

        /// <summary>
        /// Datum form, one per index. getDatumElement() fills null slots from elements. The whole
        /// array is null until it is unpacked from pickled or created by a setter.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal oracle.sql.Datum[] datums;

        /// <summary>
        /// Packed value as last built by toDatum() or passed to a constructor. It is current only
        /// while pickledCorrect is true.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal oracle.sql.ARRAY pickled;

        /// <summary>
        /// False after any change that the packed form does not yet include. toDatum() repacks only
        /// when this is false.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal bool pickledCorrect;

        /// <summary>
        /// Type code that picks the element array class in getOracleArray(long, int). It also
        /// decides whether elements pass through the factory, come back as Java objects, or come
        /// back as datums.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal int sqlType;

        /// <summary>
        /// Factory used for object elements when old_factory is null. Each constructor sets only
        /// one of the two factory fields.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal oracle.sql.ORADataFactory factory;

        /// <summary>
        /// Factory set by the constructors that take a CustomDatumFactory. When it is non-null,
        /// object elements are created through it instead of through factory.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal oracle.sql.CustomDatumFactory old_factory;

        /// <summary>
        /// Starts from the packed array only: length_ of -1 means "not known yet", so the elements
        /// and datums are unpacked on first use. pickledCorrect is true because nothing has been
        /// changed yet.
        /// </summary>
        public MutableArray(int sqlType, oracle.sql.ARRAY array, oracle.sql.ORADataFactory factory) {
            // The trace message is built only when OracleLog.TRACE is set, so the string work is
            // skipped otherwise.
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                MutableArray mutableArray1 = this;
                oracle.jdbc.driver.OracleLog.print(mutableArray1, 2048, 2, 32, (new StringBuilder()).Append("MutableArray (sqlType = ").Append(sqlType).Append(", struct = ").Append(array).Append(", factory = ").Append(factory).Append(")").ToString());
            }
            // -1 is the "not loaded" marker that length(), sliceLength(), getLazyArray() and
            // getDatumArray() test before unpacking.
            this.length_ = -1;
            // No unpacked forms yet. getLazyOracleArray() fills datums from pickled the first time
            // they are needed.
            this.elements = null;
            this.datums = null;
            this.pickled = array;
            this.pickledCorrect = true;
            this.sqlType = sqlType;
            this.factory = factory;
        }

        /// <summary>
        /// setDatumArray() sets the remaining state. The packed form stays null until toDatum()
        /// rebuilds it.
        /// </summary>
        public MutableArray(int sqlType, oracle.sql.Datum[] datums, oracle.sql.ORADataFactory factory) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                MutableArray mutableArray1 = this;
                oracle.jdbc.driver.OracleLog.print(mutableArray1, 2048, 2, 32, (new StringBuilder()).Append("MutableArray (sqlType =").Append(sqlType).Append(", datum = ").Append(datums).Append(", factory = ").Append(factory).Append(")").ToString());
            }
            this.sqlType = sqlType;
            this.factory = factory;
            // setDatumArray() clones the datums, so the caller can change its array afterwards
            // without affecting this value.
            this.setDatumArray(datums);
        }

        /// <summary>
        /// setObjectArray() takes a shallow copy of objects. Each datum is made from its object
        /// only when it is first needed, for example by toDatum().
        /// </summary>
        public MutableArray(int sqlType, object[] objects, oracle.sql.ORADataFactory factory) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                MutableArray mutableArray1 = this;
                oracle.jdbc.driver.OracleLog.print(mutableArray1, 2048, 2, 32, (new StringBuilder()).Append("MutableArray (sqlType = ").Append(sqlType).Append(", object = ").Append(objects).Append(", factory = ").Append(factory).Append(")").ToString());
            }
            this.sqlType = sqlType;
            this.factory = factory;
            this.setObjectArray(objects);
        }

        /// <summary>
        /// Each double becomes a java.lang.Double element. A null array gives the null collection,
        /// with length -1.
        /// </summary>
        public MutableArray(int sqlType, double[] values, oracle.sql.ORADataFactory factory) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                MutableArray mutableArray1 = this;
                oracle.jdbc.driver.OracleLog.print(mutableArray1, 2048, 2, 32, (new StringBuilder()).Append("MutableArray (sqlType = ").Append(sqlType).Append(", double = ").Append(values).Append(", factory = ").Append(factory).Append(")").ToString());
            }
            this.sqlType = sqlType;
            this.factory = factory;
            this.setArray(values);
        }

        /// <summary>
        /// Each int becomes a java.lang.Integer element, which is what getArray() unboxes for code
        /// 4.
        /// </summary>
        public MutableArray(int sqlType, int[] values, oracle.sql.ORADataFactory factory) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                MutableArray mutableArray1 = this;
                oracle.jdbc.driver.OracleLog.print(mutableArray1, 2048, 2, 32, (new StringBuilder()).Append("MutableArray (sqlType = ").Append(sqlType).Append(", int = ").Append(values).Append(", factory = ").Append(factory).Append(")").ToString());
            }
            this.sqlType = sqlType;
            this.factory = factory;
            this.setArray(values);
        }

        /// <summary>
        /// Each float becomes a java.lang.Float element, which getArray() unboxes for code 7.
        /// </summary>
        public MutableArray(int sqlType, float[] values, oracle.sql.ORADataFactory factory) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                MutableArray mutableArray1 = this;
                oracle.jdbc.driver.OracleLog.print(mutableArray1, 2048, 2, 32, (new StringBuilder()).Append("MutableArray (sqlType = ").Append(sqlType).Append(", float = ").Append(values).Append(", factory = ").Append(factory).Append(")").ToString());
            }
            this.sqlType = sqlType;
            this.factory = factory;
            this.setArray(values);
        }

        /// <summary>
        /// Each short is widened and stored as java.lang.Integer, so getArray() can unbox it for
        /// code 5.
        /// </summary>
        public MutableArray(int sqlType, short[] values, oracle.sql.ORADataFactory factory) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                MutableArray mutableArray1 = this;
                oracle.jdbc.driver.OracleLog.print(mutableArray1, 2048, 2, 32, (new StringBuilder()).Append("MutableArray (sqlType = ").Append(sqlType).Append(", short = ").Append(values).Append(", factory =").Append(factory).Append(")").ToString());
            }
            this.sqlType = sqlType;
            this.factory = factory;
            this.setArray(values);
        }

        /// <summary>
        /// This constructor and the ones below match the ones above, but use old_factory instead of
        /// factory. Wherever both are checked, a non-null old_factory wins.
        /// </summary>
        public MutableArray(oracle.sql.ARRAY array, int sqlType, oracle.sql.CustomDatumFactory factory) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                MutableArray mutableArray1 = this;
                oracle.jdbc.driver.OracleLog.print(mutableArray1, 2048, 2, 32, (new StringBuilder()).Append("MutableArray (array = ").Append(array).Append(", sqlType = ").Append(sqlType).Append(", factory = ").Append(factory).Append(")").ToString());
            }
            this.length_ = -1;
            this.elements = null;
            this.datums = null;
            this.pickled = array;
            this.pickledCorrect = true;
            this.sqlType = sqlType;
            // Only old_factory is set here, and factory stays null, so the reads that make object
            // elements go through old_factory.
            this.old_factory = factory;
        }

        public MutableArray(oracle.sql.Datum[] datums, int sqlType, oracle.sql.CustomDatumFactory factory) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                MutableArray mutableArray1 = this;
                oracle.jdbc.driver.OracleLog.print(mutableArray1, 2048, 2, 32, (new StringBuilder()).Append("MutableArray (datum = ").Append(datums).Append(", sqlType = ").Append(sqlType).Append(", factory =").Append(factory).Append(")").ToString());
            }
            this.sqlType = sqlType;
            this.old_factory = factory;
            this.setDatumArray(datums);
        }

        public MutableArray(object[] objects, int sqlType, oracle.sql.CustomDatumFactory factory) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                MutableArray mutableArray1 = this;
                oracle.jdbc.driver.OracleLog.print(mutableArray1, 2048, 2, 32, (new StringBuilder()).Append("MutableArray (object = ").Append(objects).Append(", sqlType = ").Append(sqlType).Append(", factory = ").Append(factory).Append(")").ToString());
            }
            this.sqlType = sqlType;
            this.old_factory = factory;
            this.setObjectArray(objects);
        }

        public MutableArray(double[] values, int sqlType, oracle.sql.CustomDatumFactory factory) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                MutableArray mutableArray1 = this;
                oracle.jdbc.driver.OracleLog.print(mutableArray1, 2048, 2, 32, (new StringBuilder()).Append("MutableArray (double = ").Append(values).Append(", sqlType = ").Append(sqlType).Append(", factory = ").Append(factory).Append(")").ToString());
            }
            this.sqlType = sqlType;
            this.old_factory = factory;
            this.setArray(values);
        }

        public MutableArray(int[] values, int sqlType, oracle.sql.CustomDatumFactory factory) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                MutableArray mutableArray1 = this;
                oracle.jdbc.driver.OracleLog.print(mutableArray1, 2048, 2, 32, (new StringBuilder()).Append("MutableArray (int = ").Append(values).Append(", sqlType = ").Append(sqlType).Append(", factory = ").Append(factory).Append(")").ToString());
            }
            this.sqlType = sqlType;
            this.old_factory = factory;
            this.setArray(values);
        }

        public MutableArray(float[] values, int sqlType, oracle.sql.CustomDatumFactory factory) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                MutableArray mutableArray1 = this;
                oracle.jdbc.driver.OracleLog.print(mutableArray1, 2048, 2, 32, (new StringBuilder()).Append("MutableArray (float = ").Append(values).Append(", sqlType = ").Append(sqlType).Append(", factory = ").Append(factory).Append(")").ToString());
            }
            this.sqlType = sqlType;
            this.old_factory = factory;
            this.setArray(values);
        }

        public MutableArray(short[] values, int sqlType, oracle.sql.CustomDatumFactory factory) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                MutableArray mutableArray1 = this;
                oracle.jdbc.driver.OracleLog.print(mutableArray1, 2048, 2, 32, (new StringBuilder()).Append("MutableArray (short = ").Append(values).Append(", sqlType =").Append(sqlType).Append(", factory = ").Append(factory).Append(")").ToString());
            }
            this.sqlType = sqlType;
            this.old_factory = factory;
            this.setArray(values);
        }

        /// <summary>
        /// Returns the packed collection, rebuilding it first if anything has changed. While
        /// nothing has changed, the same ARRAY is returned and connection and typeName are not
        /// used. Example: after setArray(new int[]{1, 2}), the first call converts the two Integer
        /// elements to datums and builds an ARRAY, and a second call returns that same ARRAY.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.sql.Datum toDatum(java.sql.Connection connection, string typeName) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                MutableArray mutableArray = this;
                oracle.jdbc.driver.OracleLog.print(mutableArray, 2048, 2, 32, (new StringBuilder()).Append("MutableArray.toDatum( connection = ").Append(connection).Append(")").ToString());
            }
            // Every element is converted to a datum before the descriptor is looked up by
            // typeName. A conversion failure therefore leaves the old pickled value and the stale
            // flag in place.
            if (!this.pickledCorrect) {
                MutableArray mutableArray1 = this;
                // getDatumArray() converts each pending object using this connection and returns a
                // new array. The converted datums are also kept in datums for later reads.
                oracle.sql.Datum[] datumArray = this.getDatumArray(connection);
                // The descriptor is looked up by typeName on this connection. Within this class,
                // pickled is rebuilt only here.
                oracle.sql.ARRAY array = new oracle.sql.ARRAY(oracle.sql.ArrayDescriptor.createDescriptor(typeName, connection), connection, (object) datumArray);
                mutableArray1.pickled = array;
                this.pickledCorrect = true;
            }
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                MutableArray mutableArray2 = this;
                oracle.jdbc.driver.OracleLog.print(mutableArray2, 2048, 2, 32, (new StringBuilder()).Append("MutableArray.toDatum:return ").Append(this.pickled).ToString());
            }
            return this.pickled;
        }

        /// <summary>
        /// Casts the connection and forwards to the java.sql.Connection overload; the obsolete
        /// overload below does the same.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.sql.Datum toDatum(oracle.jdbc.OracleConnection connection, string typeName) {
            return this.toDatum((java.sql.Connection) connection, typeName);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        [System.Obsolete]
        public virtual oracle.sql.Datum toDatum(oracle.jdbc.driver.OracleConnection connection, string typeName) {
            return this.toDatum((java.sql.Connection) connection, typeName);
        }

        /// <summary>
        /// Asks for up to int.MaxValue elements. sliceLength() clips this to what is left, so this
        /// means "from the start to the end".
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual object[] getOracleArray() {
            return this.getOracleArray(0L, 2147483647);
        }

        /// <summary>
        /// Allocates an array whose class matches sqlType, then fills it through the overload
        /// below. Example: with 5 elements, index 3, count 10 and code 2, sliceLength gives 2, so a
        /// NUMBER[2] receives elements 3 and 4.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual object[] getOracleArray(long index, int count) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                MutableArray mutableArray = this;
                oracle.jdbc.driver.OracleLog.print(mutableArray, 2048, 2, 32, (new StringBuilder()).Append("MutableArray.getOracleArray (index = ").Append(index).Append(", count = ").Append(count).Append(")").ToString());
            }
            // A negative index passes through sliceLength() as a negative length, and this returns
            // null instead of throwing.
            int num = this.sliceLength(index, count);
            // A null collection has length -1, so even index 0 gives a negative length here, and
            // the result is null.
            if (num < 0)
                return (object[]) null;
            object[] objArray;
            // Object-type codes get an array typed by the factory in use. The other listed codes
            // get the matching oracle.sql class. Any code not listed throws before any element is
            // read.
            switch (this.sqlType) {
                case 2004:
                    objArray = (object[]) new oracle.sql.BLOB[num];
                    break;
                case 2005:
                    objArray = (object[]) new oracle.sql.CLOB[num];
                    break;
                case 2006:
                case 2002:
                case 2003:
                case 2007:
                case 0:
                    // Object types are typed by whichever factory is in use, so the array can hold
                    // what that factory's create() returns.
                    if (this.old_factory == null)
                        objArray = (object[]) new oracle.sql.ORAData[num];
                    else
                        objArray = (object[]) new oracle.sql.CustomDatum[num];
                    break;
                case 3:
                case 2:
                case 8:
                case 6:
                case 4:
                case 5:
                case 7:
                    objArray = (object[]) new oracle.sql.NUMBER[num];
                    break;
                case 1:
                case 12:
                    objArray = (object[]) new oracle.sql.CHAR[num];
                    break;
                case -13:
                    objArray = (object[]) new oracle.sql.BFILE[num];
                    break;
                case -2:
                    objArray = (object[]) new oracle.sql.RAW[num];
                    break;
                case 91:
                    objArray = (object[]) new oracle.sql.DATE[num];
                    break;
                default:
                    // The type code is checked only in this method. getOracleArray(long, object[])
                    // accepts any code and treats unlisted codes as plain datums.
                    throw new java.sql.SQLException((new StringBuilder()).Append("Unexpected OracleTypes type code: ").Append(this.sqlType).ToString());
            }
            // The typed array is passed on as object[]. Because of array covariance, each later
            // store must match its real element class, or the store throws
            // ArrayTypeMismatchException.
            return this.getOracleArray(index, objArray);
        }

        /// <summary>
        /// Fills the caller's array in place and returns it. Returns null when array is null or
        /// does not exactly fit the remaining elements.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual object[] getOracleArray(long index, object[] array) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                MutableArray mutableArray = this;
                oracle.jdbc.driver.OracleLog.print(mutableArray, 2048, 2, 32, (new StringBuilder()).Append("MutableArray.getOracleArray (index = ").Append(index).Append(", object = ").Append(array).Append(")").ToString());
            }
            if (array == null)
                return (object[]) null;
            int num = this.sliceLength(index, array.Length);
            int i;
            // The array must fit exactly. Example: with 5 elements, index 3 and an array of length
            // 4, sliceLength gives min(2, 4) = 2, which is not 4, so null is returned and nothing
            // is written.
            if (num != array.Length)
                return (object[]) null;
            // For these types, each datum is passed through the factory with sqlType. All other
            // types hand back the datum itself.
            if (this.sqlType == 2002 || this.sqlType == 2007 || this.sqlType == 2003 ||
                this.sqlType == 2006 || this.sqlType == 0) {
                if (this.old_factory == null) {
                    for (i = 0; i < num; ++i) {
                        // A null connection is passed, so any element that still has to be
                        // converted from an object is converted without a connection.
                        array[i] = this.factory.create(this.getDatumElement((long) (i + (int) index), (java.sql.Connection) null),
                            this.sqlType);
                    }
                } else {
                    for (i = 0; i < num; ++i) {
                        array[i] = this.old_factory.create(this.getDatumElement((long) (i + (int) index), (java.sql.Connection) null),
                            this.sqlType);
                    }
                }
            } else {
                // Reading through getDatumElement() also stores any newly converted datum in
                // datums, so later reads and toDatum() reuse it.
                for (i = 0; i < num; ++i) {
                    array[i] = this.getDatumElement((long) (i + (int) index), (java.sql.Connection) null);
                }
            }
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                MutableArray mutableArray = this;
                oracle.jdbc.driver.OracleLog.print(mutableArray, 2048, 2, 32, (new StringBuilder()).Append("MutableArray.getOracleArray:return ").Append(array).ToString());
            }
            return array;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual object[] getOracleArray(object[] array) {
            return this.getOracleArray(0L, array);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual object[] getObjectArray() {
            return this.getObjectArray(0L, 2147483647);
        }

        /// <summary>
        /// count elements from index as Java objects (count past the end is cut to what is
        /// there); a negative index gives null, as in getOracleArray.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual object[] getObjectArray(long index, int count) {
            // Unlike getOracleArray(long, int), this does no type-code check. A plain object[] of
            // the clipped length is filled by the overload below.
            int num = this.sliceLength(index, count);
            if (num < 0)
                return (object[]) null;
            return this.getObjectArray(index, new object[num]);
        }

        /// <summary>
        /// Converts elements to Java objects only for the scalar codes listed below. Every other
        /// code defers to getOracleArray(), so object types come back through the factory and codes
        /// such as 2004 or -13 come back as datums.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual object[] getObjectArray(long index, object[] array) {
            if (array == null)
                return (object[]) null;
            int num = this.sliceLength(index, array.Length);
            int i;
            // Same exact-fit rule as getOracleArray(long, object[]): an array longer than what
            // remains, or an index past the end, gives null.
            if (num != array.Length)
                return (object[]) null;
            // These codes are turned into Java objects one element at a time. The list includes
            // -2, which getOracleArray(long, int) maps to RAW.
            if (this.sqlType == 1 || this.sqlType == 12 || (this.sqlType == 91 || this.sqlType == 3) ||
                (this.sqlType == 2 || this.sqlType == 8 || (this.sqlType == 6 || this.sqlType == 4)) ||
                (this.sqlType == 5 || this.sqlType == 7 || this.sqlType == -2)) {
                for (i = 0; i < num; ++i) {
                    // getObjectElement() converts through the factory and caches the result, so
                    // repeated reads of an index return the same object.
                    array[i] = this.getObjectElement((long) (i + (int) index));
                }
                return array;
            }
            // For the remaining codes, getOracleArray() fills the same caller array and checks the
            // fit again.
            return this.getOracleArray(index, array);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual object[] getObjectArray(object[] array) {
            return this.getObjectArray(0L, array);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual object getArray() {
            return this.getArray(0L, 2147483647);
        }

        /// <summary>
        /// Returns a primitive array for codes 4, 5, 6, 8 and 7, unboxing each cached or converted
        /// object. Other codes return the object[] from getObjectArray(). Example: code 6 with
        /// elements Double(1.5) and Double(2.5) and index 0 gives double[]{1.5, 2.5}.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual object getArray(long index, int count) {
            int num1 = this.sliceLength(index, count);
            // index is cast to int once here. The primitive loops read positions num2 through num2
            // + num1 - 1.
            int num2 = (int) index;
            int i;
            if (num1 < 0)
                return (object) null;
            switch (this.sqlType) {
                case 4:
                    int[] numArray = new int[num1];
                    for (i = 0; i < num1; ++i) {
                        // Each element must come back as java.lang.Integer, or the cast throws
                        // InvalidCastException.
                        numArray[i] = ((java.lang.Integer)this.getObjectElement((long)(i + num2))).intValue();
                    }
                    return (object)numArray;
                case 5:
                    short[] numArray1 = new short[num1];
                    for (i = 0; i < num1; ++i) {
                        // Short elements are stored boxed as Integer (see setArray(short[])), so
                        // they are unboxed as Integer and narrowed.
                        numArray1[i] = (short)((java.lang.Integer)this.getObjectElement((long)(i + num2))).intValue();
                    }
                    return (object)numArray1;
                case 6:
                case 8:
                    double[] numArray2 = new double[num1];
                    for (i = 0; i < num1; ++i) {
                        // Codes 6 and 8 both read java.lang.Double elements into a double[].
                        numArray2[i] = ((java.lang.Double)this.getObjectElement((long)(i + num2))).doubleValue();
                    }
                    return (object)numArray2;
                case 7:
                    float[] numArray3 = new float[num1];
                    for (i = 0; i < num1; ++i) {
                        numArray3[i] = ((java.lang.Float)this.getObjectElement((long)(i + num2))).floatValue();
                    }
                    return (object)numArray3;
                default:
                    // The original count is passed on, and getObjectArray() clips it again against
                    // the length.
                    return this.getObjectArray(index, count);
            }
        }

        /// <summary>
        /// Without any factory, the input must really be a Datum[]: the cast throws for a plain
        /// object[]. With a factory, the values are taken as application objects.
        /// </summary>
        public virtual void setOracleArray(object[] array) {
            if (this.factory == null && this.old_factory == null) {
                this.setDatumArray((oracle.sql.Datum[])array);
            } else {
                this.setObjectArray(array);
            }
        }

        /// <summary>
        /// Writes array into place starting at index. It picks datum slots or object slots by the
        /// same factory test as the overload above and clips like setObjectArray(object[], long).
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setOracleArray(object[] array, long index) {
            if (this.factory == null && this.old_factory == null) {
                this.setDatumArray((oracle.sql.Datum[])array, index);
            } else {
                this.setObjectArray(array, index);
            }
        }

        /// <summary>
        /// Replaces the whole array with a shallow copy of the given elements. Later changes to the
        /// caller's array are not seen. A null array becomes the null collection, not an empty one.
        /// </summary>
        public virtual void setObjectArray(object[] array) {
            if (array == null) {
                this.setNullArray();
            } else {
                // setArrayGeneric() must run first: it sets length_ and a fresh, all-null datum
                // slot array, so every datum is rebuilt from the new elements.
                this.setArrayGeneric(array.Length);
                this.elements = new object[this.length_];
                for (int i = 0; i < this.length_; ++i) {
                    this.elements[i] = array[i];
                }
            }
        }

        /// <summary>
        /// Overwrites elements in place from index up to the end of this array. Values that would
        /// land past the end are dropped, a negative index writes nothing, and a null array changes
        /// nothing, unlike the whole-array setter. Example: with 5 elements, index 3 and an array
        /// of 4, array[0] and array[1] go to slots 3 and 4.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setObjectArray(object[] array, long index) {
            if (array == null)
                return;
            int num = this.sliceLength(index, array.Length);
            int n = (int) index;
            for (int i = 0; i < num; ++i) {
                // setObjectElement() clears the datum slot and marks the packed form stale for
                // each index it writes.
                this.setObjectElement(array[i], (long) n++);
            }
        }

        /// <summary>
        /// Each value is boxed into an application object. The datums are built lazily when the
        /// array is read or repacked.
        /// </summary>
        public virtual void setArray(double[] array) {
            if (array == null) {
                this.setNullArray();
            } else {
                this.setArrayGeneric(array.Length);
                this.elements = new object[this.length_];
                for (int i = 0; i < this.length_; ++i) {
                    this.elements[i] = (object) new java.lang.Double(array[i]);
                }
            }
        }

        /// <summary>
        /// Boxes each value and writes it in place, with the same clipping and the same no-op for
        /// null as setObjectArray(object[], long). The int, float and short overloads below work
        /// the same way.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setArray(double[] array, long index) {
            if (array == null)
                return;
            int num = this.sliceLength(index, array.Length);
            int n = (int) index;
            for (int i = 0; i < num; ++i) {
                this.setObjectElement((object) new java.lang.Double(array[i]), (long) n++);
            }
        }

        /// <summary>
        /// Same shape as setArray(double[]), but each value is boxed as java.lang.Integer.
        /// </summary>
        public virtual void setArray(int[] array) {
            if (array == null) {
                this.setNullArray();
            } else {
                this.setArrayGeneric(array.Length);
                this.elements = new object[this.length_];
                for (int i = 0; i < this.length_; ++i) {
                    this.elements[i] = (object) new java.lang.Integer(array[i]);
                }
            }
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setArray(int[] array, long index) {
            if (array == null)
                return;
            int num = this.sliceLength(index, array.Length);
            int n = (int) index;
            for (int i = 0; i < num; ++i) {
                this.setObjectElement((object) new java.lang.Integer(array[i]), (long) n++);
            }
        }

        public virtual void setArray(float[] array) {
            if (array == null) {
                this.setNullArray();
            } else {
                this.setArrayGeneric(array.Length);
                this.elements = new object[this.length_];
                for (int i = 0; i < this.length_; ++i) {
                    this.elements[i] = (object) new java.lang.Float(array[i]);
                }
            }
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setArray(float[] array, long index) {
            if (array == null)
                return;
            int num = this.sliceLength(index, array.Length);
            int n = (int) index;
            for (int i = 0; i < num; ++i) {
                this.setObjectElement((object) new java.lang.Float(array[i]), (long) n++);
            }
        }

        /// <summary>
        /// Shorts are boxed as Integer, not Short, because getArray() reads them back as Integer.
        /// </summary>
        public virtual void setArray(short[] array) {
            if (array == null) {
                this.setNullArray();
            } else {
                this.setArrayGeneric(array.Length);
                this.elements = new object[this.length_];
                for (int i = 0; i < this.length_; ++i) {
                    // Widening to int keeps the exact value, so getArray() can narrow it back to
                    // short without loss.
                    this.elements[i] = (object) new java.lang.Integer((int) array[i]);
                }
            }
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setArray(short[] array, long index) {
            if (array == null)
                return;
            int num = this.sliceLength(index, array.Length);
            int n = (int) index;
            for (int i = 0; i < num; ++i) {
                this.setObjectElement((object) new java.lang.Integer((int) array[i]), (long) n++);
            }
        }

        /// <summary>
        /// Returns the cached object at n. If there is none, it converts the datum at n through
        /// whichever factory is set and caches the result. n is not range-checked here: an index
        /// outside 0 to length - 1 throws IndexOutOfRangeException from the array access.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual object getObjectElement(long n) {
            // getLazyArray() unpacks the datums first if the length is not known yet.
            object obj = this.getLazyArray()[(int) n];
            if (obj == null) {
                if (this.old_factory == null) {
                    oracle.sql.Datum datum = this.getLazyOracleArray()[(int) n];
                    obj = Util.convertToObject(datum, this.sqlType, this.factory);
                    this.elements[(int) n] = obj;
                    // A mutable result may be changed by the caller after this returns. Its datum
                    // is dropped, so the datum is rebuilt from the object, and the array repacked,
                    // on the next toDatum().
                    if (Util.isMutable(datum, this.factory)) {
                        this.resetOracleElement(n);
                    }
                } else {
                    oracle.sql.Datum datum = this.getLazyOracleArray()[(int) n];
                    obj = Util.convertToObject(datum, this.sqlType, this.old_factory);
                    this.elements[(int) n] = obj;
                    if (Util.isMutable(datum, this.old_factory)) {
                        this.resetOracleElement(n);
                    }
                }
            }
            return obj;
        }

        /// <summary>
        /// With no factory, returns the datum itself. If that datum is mutable, the packed form is
        /// marked stale, because the caller may change the datum in place; the datum stays in its
        /// slot, so toDatum() repacks with those changes. With a factory, the object element is
        /// returned instead.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual object getOracleElement(long n) {
            if (this.factory == null && this.old_factory == null) {
                oracle.sql.Datum datumElement = this.getDatumElement(n, (java.sql.Connection) null);
                if (Util.isMutable(datumElement, this.factory)) {
                    this.pickledCorrect = false;
                }
                return (object) datumElement;
            }
            return this.getObjectElement(n);
        }

        /// <summary>
        /// Stores element at n and clears the datum at n, so the next toDatum() converts element
        /// again.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setObjectElement(object element, long n) {
            MutableArray mutableArray = this;
            oracle.jdbc.driver.OracleLog.print(mutableArray, 2048, 2, 64, (new StringBuilder()).Append("MutableArray.setObjectElement( element = ").Append(element).Append(",  n = ").Append(n).Append(")").ToString());
            // For a null element, the datums are unpacked before the slot is reset. A later unpack
            // clears the datums only where an element is non-null. Without this step, the old
            // packed value would come back for a slot set to null.
            if (element == null) {
                this.getLazyOracleArray();
            }
            this.resetOracleElement(n);
            // getLazyArray() allocates the object cache if needed. n must lie inside the current
            // length, or the store throws.
            this.getLazyArray()[(int) n] = element;
        }

        /// <summary>
        /// With no factory, element must be a Datum, or the cast throws InvalidCastException.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setOracleElement(object element, long n) {
            if (this.factory == null && this.old_factory == null) {
                this.setDatumElement((oracle.sql.Datum)element, n);
            } else {
                this.setObjectElement(element, n);
            }
        }

        /// <summary>
        /// These three read from the packed array and need pickled to be non-null. After any set*
        /// call that replaces the whole array, pickled stays null until toDatum() runs.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual string getBaseTypeName() {
            return this.pickled.getBaseTypeName();
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int getBaseType() {
            return this.pickled.getBaseType();
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.sql.ArrayDescriptor getDescriptor() {
            return this.pickled.getDescriptor();
        }

        /// <summary>
        /// Returns a new array with every datum filled in, converting pending objects with
        /// connection. Returns null for the null collection, where datums stays null.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal virtual oracle.sql.Datum[] getDatumArray(java.sql.Connection connection) {
            if (this.length_ < 0)
                this.getLazyOracleArray();
            if (this.datums == null)
                return (oracle.sql.Datum[]) null;
            oracle.sql.Datum[] datumArray = new oracle.sql.Datum[this.length_];
            for (int n = 0; n < this.length_; ++n) {
                datumArray[n] = this.getDatumElement((long) n, connection);
            }
            return datumArray;
        }

        /// <summary>
        /// Replaces everything with a shallow clone of array: the Datum references are shared, but
        /// later changes to the array itself are not seen. The object cache and the packed form are
        /// dropped.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal virtual void setDatumArray(oracle.sql.Datum[] array) {
            if (array == null) {
                this.setNullArray();
            } else {
                this.length_ = array.Length;
                this.elements = (object[]) null;
                this.datums = (oracle.sql.Datum[])array.Clone();
                this.pickled = (oracle.sql.ARRAY) null;
                this.pickledCorrect = false;
            }
        }

        /// <summary>
        /// Writes datums in place from index, clipped like setObjectArray(object[], long). A null
        /// array changes nothing.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal virtual void setDatumArray(oracle.sql.Datum[] array, long index) {
            if (array == null) {
                return;
            }
            int num = this.sliceLength(index, array.Length);
            int n = (int) index;
            for (int i = 0; i < num; ++i) {
                this.setDatumElement(array[i], (long) n++);
            }
        }

        /// <summary>
        /// Returns the datum at n. When the datum slot is empty, it converts the object at n using
        /// connection and stores the result; the stored datum is what toDatum() packs.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal virtual oracle.sql.Datum getDatumElement(long n, java.sql.Connection connection) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                MutableArray mutableArray = this;
                oracle.jdbc.driver.OracleLog.print(mutableArray, 2048, 2, 64, (new StringBuilder()).Append("MutableArray.getDatumElement( n = ").Append(n).Append(", connection = ").Append(connection).Append(")").ToString());
            }
            oracle.sql.Datum datum = this.getLazyOracleArray()[(int) n];
            if (datum == null) {
                object obj = this.getLazyArray()[(int) n];
                datum = Util.convertToOracle(obj, connection);
                // Stored, so the conversion runs once per index until the slot is cleared again.
                this.datums[(int)n] = datum;
            }
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                MutableArray mutableArray = this;
                oracle.jdbc.driver.OracleLog.print(mutableArray, 2048, 2, 64, (new StringBuilder()).Append("MutableArray.getDatumElement:return ").Append(datum).ToString());
            }
            return datum;
        }

        [com.ms.vjsharp.cor.JavaFlags(0)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        internal virtual void setDatumElement(oracle.sql.Datum datum, long n) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                MutableArray mutableArray = this;
                oracle.jdbc.driver.OracleLog.print(mutableArray, 2048, 2, 64, (new StringBuilder()).Append("MutableArray.setDatumElement( datum = ").Append(datum).Append(", n = ").Append(n).Append(")").ToString());
            }
            // The object cache at n is cleared first, so a later getObjectElement() converts this
            // new datum instead of returning the old object.
            this.resetElement(n);
            // getLazyOracleArray() unpacks first if needed, so the other packed elements are kept
            // around the new one.
            this.getLazyOracleArray()[(int) n] = datum;
            this.pickledCorrect = false;
        }

        /// <summary>
        /// Clears the cached object at n. With no object cache yet, there is nothing to clear.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        internal virtual void resetElement(long n) {
            if (this.elements != null) {
                this.elements[(int) n] = (object) null;
            }
        }

        /// <summary>
        /// Marks the value as the null collection. A length of -1 with no packed form means
        /// getLazyOracleArray() leaves datums null, length() returns -1, and ranged reads return
        /// null. pickledCorrect is false, so toDatum() takes its rebuild path.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal virtual void setNullArray() {
            this.length_ = -1;
            this.elements = (object[]) null;
            this.datums = (oracle.sql.Datum[]) null;
            this.pickled = (oracle.sql.ARRAY) null;
            this.pickledCorrect = false;
        }

        /// <summary>
        /// Sets the new length, an all-null datum array and no packed form. elements is left as it
        /// is; each caller shown replaces it right after.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal virtual void setArrayGeneric(int length) {
            this.length_ = length;
            this.datums = new oracle.sql.Datum[length];
            this.pickled = (oracle.sql.ARRAY) null;
            this.pickledCorrect = false;
        }

        /// <summary>
        /// Unpacks the packed form first when the length is unknown. A result of -1 after that
        /// means the null collection.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int length() {
            if (this.length_ < 0)
                this.getLazyOracleArray();
            return this.length_;
        }

        /// <summary>
        /// Gives how many elements a read or write of count elements from index can reach. For an
        /// index of 0 or more this is min(length - index, count); a negative index is returned as
        /// is, so any negative result means nothing fits. Example: with length 5, index 2 and count
        /// 10 give 3, while index 6 gives -1.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int sliceLength(long index, int count) {
            if (this.length_ < 0)
                this.getLazyOracleArray();
            if (index < 0L)
                return (int) index;
            // (int) index keeps only the low 32 bits, so index must fit in an int.
            return Math.Min(this.length_ - (int) index, count);
        }

        /// <summary>
        /// Drops the datum at n, so it is rebuilt from the object, and marks the packed form stale.
        /// If datums is still null, there is no slot to clear yet; a later unpack in
        /// getLazyOracleArray() clears the slot wherever an object is set.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal virtual void resetOracleElement(long n) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                MutableArray mutableArray = this;
                oracle.jdbc.driver.OracleLog.print(mutableArray, 2048, 2, 64, (new StringBuilder()).Append("MutableArray.resetOracleElement( n = ").Append(n).Append(")").ToString());
            }
            if (this.datums != null) {
                this.datums[(int)n] = (oracle.sql.Datum) null;
            }
            this.pickledCorrect = false;
        }

        /// <summary>
        /// Returns the object cache, sized to length_, creating it on first use.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal virtual object[] getLazyArray() {
            // The length has to be known before the object cache can be sized, so the datums are
            // unpacked first if needed.
            if (this.length_ == -1) {
                this.getLazyOracleArray();
            }
            if (this.elements == null) {
                this.elements = new object[this.length_];
            }
            return this.elements;
        }

        /// <summary>
        /// Makes sure datums exists and returns it. It unpacks pickled the first time, or allocates
        /// empty slots when only the length is known. It returns null for the null collection.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal virtual oracle.sql.Datum[] getLazyOracleArray() {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                MutableArray mutableArray = this;
                oracle.jdbc.driver.OracleLog.print(mutableArray, 2048, 2, 64, "MutableArray.getLazyOracleArray()");
            }
            if (this.datums == null) {
                if (this.pickled != null) {
                    // The unpacked datums match pickled, and their count fixes length_, so the
                    // flag starts true before the object check below.
                    this.datums = this.pickled.getOracleArray();
                    this.length_ = datums.Length;
                    this.pickledCorrect = true;
                    // Objects set before unpacking take precedence: their datum slots are cleared,
                    // so the datums are rebuilt from those objects, and the packed form is marked
                    // stale.
                    if (this.elements != null) {
                        for (int i = 0; i < length_; ++i) {
                            if (elements[i] != null) {
                                datums[i] = null;
                                pickledCorrect = false;
                            }
                        }
                    }
                } else if (this.length_ >= 0) {
                    // Only the length is known here, so every slot starts empty and
                    // getDatumElement() fills it from elements.
                    this.datums = new oracle.sql.Datum[this.length_];
                }
            }
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                MutableArray mutableArray = this;
                oracle.jdbc.driver.OracleLog.print(mutableArray, 2048, 2, 64, (new StringBuilder()).Append("MutableArray.getLazyOracleArray:return ").Append(this.datums).ToString());
            }
            return this.datums;
        }

        /// <summary>
        /// Returns the string built by ObjectImpl.jloToString for this object.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227072)]
        public override string ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }

        /// <summary>
        /// Calls ObjectImpl.clone(this), then returns the shallow copy from
        /// object.MemberwiseClone(). The copy therefore shares the elements and datums arrays and
        /// the pickled object with this instance, and an in-place change through one is seen by the
        /// other.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
