/*
 * Represents a row limit as a small tagged union. Variant 0 means fetch all rows; variant 1 means
 * a row limit, with its count boxed as a java.lang.Integer in value. The fetch-all case is one
 * shared instance, while each createRowLimit call builds a new object. Callers test the case with
 * isFetchAll or isRowLimit and read the count with asRowLimit, which refuses the wrong case.
 * match, matchUnpack and ToString walk the same cases in the same order and fail on an unknown
 * variant. Equality and hashing combine the variant with the boxed value.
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
                    public class DataLimit : schema.runtime.datatypes.ImmObject
                    {
                        #region constructed type optimization
                        /// <summary>
                        /// XORed into the hash of a variant that has no payload, and stored in
                        /// place of a zero hash.
                        /// </summary>
                        const int TYPE_HASH = 1622722065;
                        #endregion
                        int hash;
                        /// <summary>
                        /// Shared fetch-all instance. It is built with the one-argument
                        /// constructor, so its value is null.
                        /// </summary>
                        readonly static genrap.odl.intf.types.query.DataLimit CONST_FETCHALL = new genrap.odl.intf.types.query.DataLimit(0);
                        /// <summary>
                        /// Case tag: 0 for fetch all, 1 for row limit. This class creates only
                        /// these two.
                        /// </summary>
                        readonly int variant;
                        /// <summary>
                        /// Payload: null for fetch all, a java.lang.Integer for row limit.
                        /// </summary>
                        readonly System.Object value;
                        DataLimit(int variant)
                        {
                            this.hash = 0;
                            this.variant = variant;
                            this.value = null;
                        }

                        /// <summary>
                        /// Used for cases that carry a payload. A null value is rejected, so value
                        /// is null only in the fetch-all case.
                        /// </summary>
                        DataLimit(int variant, System.Object value)
                        {
                            this.hash = 0;
                            schema.runtime.err.SchemaException.ensure(value != null);
                            this.variant = variant;
                            this.value = value;
                        }

                        public static genrap.odl.intf.types.query.DataLimit createFetchAll()
                        {
                            return CONST_FETCHALL;
                        }

                        /// <summary>
                        /// Boxes the count. For example, createRowLimit(50) gives variant 1 holding
                        /// Integer 50, printed as rowLimit(50). Any int is accepted, zero and
                        /// negatives included.
                        /// </summary>
                        public static genrap.odl.intf.types.query.DataLimit createRowLimit(System.Int32 value)
                        {
                            return new genrap.odl.intf.types.query.DataLimit(1, new java.lang.Integer(value));
                        }

                        public virtual bool isFetchAll()
                        {
                            return this.variant == 0;
                        }

                        public virtual bool isRowLimit()
                        {
                            return this.variant == 1;
                        }

                        /// <summary>
                        /// Fails the ensure check when called on fetch all. Otherwise it unboxes
                        /// the stored Integer.
                        /// </summary>
                        public virtual System.Int32 asRowLimit()
                        {
                            schema.runtime.err.SchemaException.ensure(this.isRowLimit());
                            return ((java.lang.Integer) this.value).intValue();
                        }

                        /// <summary>
                        /// Checks only that the variant is a known case and does nothing else. An
                        /// unknown variant throws the error built by Err.errM.
                        /// </summary>
                        public virtual void match()
                        {
                            if (this.isFetchAll())
                                ;
                            else if (this.isRowLimit())
                                ;
                            else
                            {
                                throw ocean.common.Err.errM(this);
                            }
                        }

                        /// <summary>
                        /// Like match, but for a row limit it also calls asRowLimit, which repeats
                        /// the case check and unboxes the count. The count it returns is dropped.
                        /// </summary>
                        public virtual void matchUnpack()
                        {
                            if (this.isFetchAll())
                                ;
                            else if (this.isRowLimit())
                                this.asRowLimit();
                            else
                            {
                                throw ocean.common.Err.errM(this);
                            }
                        }

                        /// <summary>
                        /// Returns fetchAll or rowLimit(n). The final throw is reached only for a
                        /// variant other than 0 or 1.
                        /// </summary>
                        public override System.String ToString()
                        {
                            if (this.isFetchAll())
                            {
                                return "fetchAll";
                            }

                            if (this.isRowLimit())
                            {
                                return (new java.lang.StringBuffer()).append("rowLimit(").append(this.asRowLimit()).append(")").ToString();
                            }

                            throw schema.runtime.err.SchemaException.err();
                        }

                        /// <summary>
                        /// The same reference is equal. Otherwise the variants must match, and the
                        /// payloads must both be null or be Equals. So two separately built
                        /// rowLimit(10) objects are equal.
                        /// </summary>
                        public virtual bool eq(genrap.odl.intf.types.query.DataLimit obj)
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

                        public override bool Equals(object obj)
                        {
                            return (obj is genrap.odl.intf.types.query.DataLimit) && this.eq((genrap.odl.intf.types.query.DataLimit) obj);
                        }

                        /// <summary>
                        /// The base value variant*(variant-79)+1601 gives 1601 for fetch all and
                        /// 1*(-78)+1601 = 1523 for a row limit. Fetch all then XORs in TYPE_HASH. A
                        /// row limit XORs in the Integer's hash through ObjectImpl.hashCode,
                        /// because the String branch applies only to string payloads.
                        /// </summary>
                        public override int GetHashCode()
                        {
                            if (this.hash == 0)
                            {
                                int hash = this.variant * (this.variant - 79) + 1601;
                                if (this.value != null)
                                    hash ^= (this.value is System.String) ? StringImpl.hashCode((System.String) this.value) : ObjectImpl.hashCode(this.value);
                                else
                                    hash ^= DataLimit.TYPE_HASH;
                                // Zero marks an empty cache, so a zero result is stored as
                                // TYPE_HASH.
                                this.hash = (hash == 0) ? TYPE_HASH : hash;
                            }

                            return this.hash;
                        }

                        /// <summary>
                        /// Calls ObjectImpl.clone and does not keep its result, then returns a
                        /// shallow copy from base.MemberwiseClone.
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
