/*
 * Describes an immutable data item made of a DataType, an isList flag and an EntityRefOption
 * detail type. Objects are built only through create and the three setters, and each returns a new
 * instance. Every path checks type and detailType for null, so GetHashCode can call their hash
 * methods without guarding. Equality runs from Equals to eq and then to one static comparer per
 * field. The hash is computed on the first request and cached.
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
                    public class DataItem : schema.runtime.datatypes.ImmObject
                    {
                        #region constructed type optimization
                        /// <summary>
                        /// Seed for GetHashCode, and the value stored when the mixed hash is zero.
                        /// </summary>
                        const int TYPE_HASH = 1853382141;
                        #endregion
                        /// <summary>
                        /// Cached hash, where zero means not yet computed. It is the only field
                        /// written after construction.
                        /// </summary>
                        int hash;
                        readonly genrap.odl.intf.types.datatypes.DataType type;
                        readonly System.Boolean isList;
                        readonly genrap.odl.intf.types.query.EntityRefOption detailType;
                        /// <summary>
                        /// Private, so every instance passes through create or a setter and their
                        /// checks.
                        /// </summary>
                        DataItem(genrap.odl.intf.types.datatypes.DataType type, System.Boolean isList, genrap.odl.intf.types.query.EntityRefOption detailType)
                        {
                            this.hash = 0;
                            this.type = type;
                            this.isList = isList;
                            this.detailType = detailType;
                        }

                        /// <summary>
                        /// Rejects a null type or detailType through SchemaException.ensure. isList
                        /// is a value type with no null state, so its check is the constant true
                        /// and always passes.
                        /// </summary>
                        public static genrap.odl.intf.types.query.DataItem create(genrap.odl.intf.types.datatypes.DataType type, System.Boolean isList, genrap.odl.intf.types.query.EntityRefOption detailType)
                        {
                            schema.runtime.err.SchemaException.ensure(type != null);
                            schema.runtime.err.SchemaException.ensure(true);
                            schema.runtime.err.SchemaException.ensure(detailType != null);
                            return new genrap.odl.intf.types.query.DataItem(type, isList, detailType);
                        }

                        public virtual genrap.odl.intf.types.datatypes.DataType getType()
                        {
                            return this.type;
                        }

                        public virtual System.Boolean getIsList()
                        {
                            return this.isList;
                        }

                        public virtual genrap.odl.intf.types.query.EntityRefOption getDetailType()
                        {
                            return this.detailType;
                        }

                        /// <summary>
                        /// Builds a copy with the new type and the current flag and detailType.
                        /// This instance is unchanged.
                        /// </summary>
                        public virtual genrap.odl.intf.types.query.DataItem setType(genrap.odl.intf.types.datatypes.DataType type)
                        {
                            schema.runtime.err.SchemaException.ensure(type != null);
                            return new genrap.odl.intf.types.query.DataItem(type, this.isList, this.detailType);
                        }

                        /// <summary>
                        /// Only the flag changes. type and detailType are carried over, so their
                        /// non-null guarantee still holds.
                        /// </summary>
                        public virtual genrap.odl.intf.types.query.DataItem setIsList(System.Boolean isList)
                        {
                            schema.runtime.err.SchemaException.ensure(true);
                            return new genrap.odl.intf.types.query.DataItem(this.type, isList, this.detailType);
                        }

                        /// <summary>
                        /// Builds a copy with the new detailType after the null check, keeping type
                        /// and isList.
                        /// </summary>
                        public virtual genrap.odl.intf.types.query.DataItem setDetailType(genrap.odl.intf.types.query.EntityRefOption detailType)
                        {
                            schema.runtime.err.SchemaException.ensure(detailType != null);
                            return new genrap.odl.intf.types.query.DataItem(this.type, this.isList, detailType);
                        }

                        public override bool Equals(object obj)
                        {
                            return (obj is genrap.odl.intf.types.query.DataItem) && this.eq((genrap.odl.intf.types.query.DataItem) obj);
                        }

                        /// <summary>
                        /// A null argument gives false and the same reference gives true. Otherwise
                        /// type, isList and detailType must all match, checked in that order, and
                        /// the first mismatch ends the test.
                        /// </summary>
                        public virtual bool eq(genrap.odl.intf.types.query.DataItem obj)
                        {
                            if (obj == null)
                            {
                                return false;
                            }

                            if ((System.Object) this == (System.Object) obj)
                            {
                                return true;
                            }

                            return DataItem.eqType(this, obj) && DataItem.eqIsList(this, obj) && DataItem.eqDetailType(this, obj);
                        }

                        /// <summary>
                        /// Two nulls are equal and one null is unequal. Two non-null types are
                        /// compared with DataType.eq.
                        /// </summary>
                        static bool eqType(genrap.odl.intf.types.query.DataItem o1, genrap.odl.intf.types.query.DataItem o2)
                        {
                            genrap.odl.intf.types.datatypes.DataType f1 = o1.getType();
                            genrap.odl.intf.types.datatypes.DataType f2 = o2.getType();
                            return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
                        }

                        /// <summary>
                        /// Compares the flags by value. A Boolean has no null case to handle.
                        /// </summary>
                        static bool eqIsList(genrap.odl.intf.types.query.DataItem o1, genrap.odl.intf.types.query.DataItem o2)
                        {
                            System.Boolean f1 = o1.getIsList();
                            System.Boolean f2 = o2.getIsList();
                            return f1 == f2;
                        }

                        /// <summary>
                        /// Same null rules as eqType, using EntityRefOption.eq for two non-null
                        /// values.
                        /// </summary>
                        static bool eqDetailType(genrap.odl.intf.types.query.DataItem o1, genrap.odl.intf.types.query.DataItem o2)
                        {
                            genrap.odl.intf.types.query.EntityRefOption f1 = o1.getDetailType();
                            genrap.odl.intf.types.query.EntityRefOption f2 = o2.getDetailType();
                            return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
                        }

                        /// <summary>
                        /// Formats the item as {type=T, isList=true, detailType=D}. The flag is
                        /// appended as a boolean, and the other two fields through their ToString.
                        /// </summary>
                        public override System.String ToString()
                        {
                            java.lang.StringBuffer s = new java.lang.StringBuffer();
                            s.append("{");
                            s.append("type=");
                            s.append((System.Object) this.getType());
                            s.append(", ");
                            s.append("isList=");
                            s.append(this.getIsList());
                            s.append(", ");
                            s.append("detailType=");
                            s.append((System.Object) this.getDetailType());
                            s.append("}");
                            return s.ToString();
                        }

                        /// <summary>
                        /// On the first call, starts from TYPE_HASH and XORs in each field's
                        /// contribution, each offset by a constant of its own. The result is cached
                        /// so later calls return it directly.
                        /// </summary>
                        public override int GetHashCode()
                        {
                            if (this.hash == 0)
                            {
                                int hash = TYPE_HASH;
                                hash ^= this.type.GetHashCode() + -605623158;
                                // The flag adds one of two fixed constants instead of a hash. The
                                // false constant is the bitwise complement of the true one:
                                // ~1790170680 = -1790170681.
                                hash ^= this.isList ? 1790170680 : -1790170681;
                                hash ^= this.detailType.GetHashCode() + 1164225659;
                                // A zero result is stored as TYPE_HASH, so a zero in the cache
                                // always means not yet computed.
                                this.hash = (hash == 0) ? TYPE_HASH : hash;
                            }

                            return this.hash;
                        }

                        /// <summary>
                        /// Calls ObjectImpl.clone and does not keep its result. It then returns a
                        /// shallow copy from base.MemberwiseClone that shares the field references
                        /// and the cached hash.
                        /// </summary>
                        [JavaFlags(4227077)]
                        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
