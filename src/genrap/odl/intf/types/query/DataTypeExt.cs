/*
 * Encodes the type of an expression result as a tagged union of six cases: integer (0), boolean
 * (1), decimal (2), string (3), datetime (4) carrying a DatePart, and error (5). The five cases
 * without data are shared singletons, while createDatetime builds a new instance around its
 * DatePart. Each isX method tests the tag, and asDatetime reads the payload after checking the
 * case. match, matchUnpack and ToString try the cases in the same fixed order and fail on an
 * unknown tag. Equality compares tag and payload, and the hash, derived from both, is cached after
 * its first computation.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
namespace genrap
{
    namespace odl
    {
        namespace intf
        {
            namespace types
            {
                namespace query
                {
										[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
                    public class DataTypeExt : schema.runtime.datatypes.ImmObject
                    {
                        #region constructed type optimization
                        /// <summary>
                        /// XORed into the hash of each payload-free case, and stored in place of a
                        /// zero hash.
                        /// </summary>
                        const int TYPE_HASH = -666452643;
                        #endregion
                        /// <summary>
                        /// Cached hash, where zero means not yet computed. It is the only field
                        /// written after construction.
                        /// </summary>
                        int hash;
                        /// <summary>
                        /// Singletons for the cases without a payload. Tag 4 has none because each
                        /// datetime carries its own DatePart.
                        /// </summary>
                        readonly static genrap.odl.intf.types.query.DataTypeExt CONST_INTEGER = new genrap.odl.intf.types.query.DataTypeExt(0);
                        readonly static genrap.odl.intf.types.query.DataTypeExt CONST_BOOLEAN = new genrap.odl.intf.types.query.DataTypeExt(1);
                        readonly static genrap.odl.intf.types.query.DataTypeExt CONST_DECIMAL = new genrap.odl.intf.types.query.DataTypeExt(2);
                        readonly static genrap.odl.intf.types.query.DataTypeExt CONST_STRING = new genrap.odl.intf.types.query.DataTypeExt(3);
                        readonly static genrap.odl.intf.types.query.DataTypeExt CONST_ERROR = new genrap.odl.intf.types.query.DataTypeExt(5);
                        /// <summary>
                        /// Case tag from 0 to 5. The numbers follow the order in which the isX
                        /// methods and ToString test them.
                        /// </summary>
                        readonly int variant;
                        /// <summary>
                        /// Null in every case except datetime, where it holds the DatePart.
                        /// </summary>
                        readonly System.Object value;
                        DataTypeExt(int variant)
                        {
                            this.hash = 0;
                            this.variant = variant;
                            this.value = null;
                        }

                        /// <summary>
                        /// Only createDatetime uses this constructor, so a null DatePart fails here
                        /// through ensure.
                        /// </summary>
                        DataTypeExt(int variant, System.Object value)
                        {
                            this.hash = 0;
                            schema.runtime.err.SchemaException.ensure(value != null);
                            this.variant = variant;
                            this.value = value;
                        }

                        public static genrap.odl.intf.types.query.DataTypeExt createInteger()
                        {
                            return CONST_INTEGER;
                        }

                        public static genrap.odl.intf.types.query.DataTypeExt createBoolean()
                        {
                            return CONST_BOOLEAN;
                        }

                        public static genrap.odl.intf.types.query.DataTypeExt createDecimal()
                        {
                            return CONST_DECIMAL;
                        }

                        public static genrap.odl.intf.types.query.DataTypeExt createString()
                        {
                            return CONST_STRING;
                        }

                        /// <summary>
                        /// Returns a new object on each call. Two results built from equal
                        /// DateParts are different references, but they compare equal through eq.
                        /// </summary>
                        public static genrap.odl.intf.types.query.DataTypeExt createDatetime(genrap.odl.intf.types.expr.DatePart value)
                        {
                            return new genrap.odl.intf.types.query.DataTypeExt(4, value);
                        }

                        public static genrap.odl.intf.types.query.DataTypeExt createError()
                        {
                            return CONST_ERROR;
                        }

                        public virtual bool isInteger()
                        {
                            return this.variant == 0;
                        }

                        public virtual bool isBoolean()
                        {
                            return this.variant == 1;
                        }

                        public virtual bool isDecimal()
                        {
                            return this.variant == 2;
                        }

                        public virtual bool isString()
                        {
                            return this.variant == 3;
                        }

                        public virtual bool isDatetime()
                        {
                            return this.variant == 4;
                        }

                        /// <summary>
                        /// Fails the ensure check for any case except datetime, then casts value
                        /// back to DatePart.
                        /// </summary>
                        public virtual genrap.odl.intf.types.expr.DatePart asDatetime()
                        {
                            schema.runtime.err.SchemaException.ensure(this.isDatetime());
                            return (genrap.odl.intf.types.expr.DatePart) this.value;
                        }

                        public virtual bool isError()
                        {
                            return this.variant == 5;
                        }

                        /// <summary>
                        /// Checks only that the tag is one of the six known cases. Any other tag
                        /// throws the error built by Err.errM.
                        /// </summary>
                        public virtual void match()
                        {
                            if (this.isInteger())
                                ;
                            else if (this.isBoolean())
                                ;
                            else if (this.isDecimal())
                                ;
                            else if (this.isString())
                                ;
                            else if (this.isDatetime())
                                ;
                            else if (this.isError())
                                ;
                            else
                            {
                                throw ocean.common.Err.errM(this);
                            }
                        }

                        /// <summary>
                        /// Like match, but for datetime it also calls asDatetime, which repeats the
                        /// case check and the cast. The DatePart it returns is dropped.
                        /// </summary>
                        public virtual void matchUnpack()
                        {
                            if (this.isInteger())
                                ;
                            else if (this.isBoolean())
                                ;
                            else if (this.isDecimal())
                                ;
                            else if (this.isString())
                                ;
                            else if (this.isDatetime())
                                this.asDatetime();
                            else if (this.isError())
                                ;
                            else
                            {
                                throw ocean.common.Err.errM(this);
                            }
                        }

                        /// <summary>
                        /// Returns the lower-case name of the case, or datetime(P), where P is the
                        /// DatePart's ToString. The last throw covers a tag outside 0 to 5.
                        /// </summary>
                        public override System.String ToString()
                        {
                            if (this.isInteger())
                            {
                                return "integer";
                            }

                            if (this.isBoolean())
                            {
                                return "boolean";
                            }

                            if (this.isDecimal())
                            {
                                return "decimal";
                            }

                            if (this.isString())
                            {
                                return "string";
                            }

                            if (this.isDatetime())
                            {
                                return (new java.lang.StringBuffer()).append("datetime(").append((System.Object) this.asDatetime()).append(")").ToString();
                            }

                            if (this.isError())
                            {
                                return "error";
                            }

                            throw schema.runtime.err.SchemaException.err();
                        }

                        /// <summary>
                        /// The same reference is equal. Otherwise the tags must match, and the
                        /// payloads must both be null or be Equals. For the singleton cases both
                        /// payloads are null, so matching tags are enough; for datetime the
                        /// DatePart's Equals decides.
                        /// </summary>
                        public virtual bool eq(genrap.odl.intf.types.query.DataTypeExt obj)
                        {
                            if (obj == null)
                            {
                                return false;
                            }

                            if ((System.Object) this == (System.Object) obj)
                            {
                                return true;
                            }

                            if (this.variant == obj.variant)
                            {
                                if (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value))
                                    return true;
                            }

                            return false;
                        }

                        /// <summary>
                        /// Narrows by runtime type before calling eq, so any object that is not a
                        /// DataTypeExt gives false.
                        /// </summary>
                        public override bool Equals(object obj)
                        {
                            return (obj is genrap.odl.intf.types.query.DataTypeExt) && this.eq((genrap.odl.intf.types.query.DataTypeExt) obj);
                        }

                        /// <summary>
                        /// The base value variant*(variant-79)+1601 separates the six tags: 1601,
                        /// 1523, 1447, 1373, 1301 and 1231 for tags 0 to 5. Payload-free cases then
                        /// XOR in TYPE_HASH. Datetime XORs in ObjectImpl.hashCode of its DatePart,
                        /// since a DatePart is not a String.
                        /// </summary>
                        public override int GetHashCode()
                        {
                            if (this.hash == 0)
                            {
                                int hash = this.variant * (this.variant - 79) + 1601;
                                if (this.value != null)
                                    hash ^= (this.value is System.String) ? StringImpl.hashCode((System.String) this.value) : ObjectImpl.hashCode(this.value);
                                else
                                    hash ^= DataTypeExt.TYPE_HASH;
                                // A zero result is stored as TYPE_HASH, so the cache test above
                                // never mistakes a computed hash for an empty one.
                                this.hash = (hash == 0) ? TYPE_HASH : hash;
                            }

                            return this.hash;
                        }

                        /// <summary>
                        /// Calls ObjectImpl.clone and does not keep its result, then returns a
                        /// shallow copy from base.MemberwiseClone that shares the payload and the
                        /// cached hash.
                        /// </summary>
                        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                        [JavaFlags(4227077)]
                        public virtual System.Object MemberwiseClone()
                        {
                            ObjectImpl.clone((System.Object) this);
                            return base.MemberwiseClone();
                        }
                    }
                }
            }
        }
    }
}
