/*
 * Describes one dialog parameter as an immutable pair of a DataType and a text label. create and
 * the two setters check their arguments for null and return new instances, so neither field is
 * ever null. Equality goes through Equals and eq to one comparer per field. GetHashCode computes a
 * combined value once and caches it.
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
                    public class DialogParam : schema.runtime.datatypes.ImmObject
                    {
                        #region constructed type optimization
                        /// <summary>
                        /// Seed for GetHashCode, and the value stored when the mixed hash is zero.
                        /// </summary>
                        const int TYPE_HASH = 1677189125;
                        #endregion
                        /// <summary>
                        /// Cached hash, where zero means not yet computed. It is the only field
                        /// written after construction.
                        /// </summary>
                        int hash;
                        readonly genrap.odl.intf.types.datatypes.DataType type;
                        readonly System.String label;
                        /// <summary>
                        /// Private, so every instance passes through create or a setter and their
                        /// null checks.
                        /// </summary>
                        DialogParam(genrap.odl.intf.types.datatypes.DataType type, System.String label)
                        {
                            this.hash = 0;
                            this.type = type;
                            this.label = label;
                        }

                        /// <summary>
                        /// Rejects a null type or label. An empty label passes the check.
                        /// </summary>
                        public static genrap.odl.intf.types.query.DialogParam create(genrap.odl.intf.types.datatypes.DataType type, System.String label)
                        {
                            schema.runtime.err.SchemaException.ensure(type != null);
                            schema.runtime.err.SchemaException.ensure(label != null);
                            return new genrap.odl.intf.types.query.DialogParam(type, label);
                        }

                        public virtual genrap.odl.intf.types.datatypes.DataType getType()
                        {
                            return this.type;
                        }

                        public virtual System.String getLabel()
                        {
                            return this.label;
                        }

                        /// <summary>
                        /// Returns a copy with the new type and the same label. This object is
                        /// unchanged.
                        /// </summary>
                        public virtual genrap.odl.intf.types.query.DialogParam setType(genrap.odl.intf.types.datatypes.DataType type)
                        {
                            schema.runtime.err.SchemaException.ensure(type != null);
                            return new genrap.odl.intf.types.query.DialogParam(type, this.label);
                        }

                        /// <summary>
                        /// Returns a copy with the new label and the same type. This object is
                        /// unchanged.
                        /// </summary>
                        public virtual genrap.odl.intf.types.query.DialogParam setLabel(System.String label)
                        {
                            schema.runtime.err.SchemaException.ensure(label != null);
                            return new genrap.odl.intf.types.query.DialogParam(this.type, label);
                        }

                        public override bool Equals(object obj)
                        {
                            return (obj is genrap.odl.intf.types.query.DialogParam) && this.eq((genrap.odl.intf.types.query.DialogParam) obj);
                        }

                        /// <summary>
                        /// A null argument gives false and the same reference gives true. Otherwise
                        /// the type and the label must both match, and the type is checked first.
                        /// </summary>
                        public virtual bool eq(genrap.odl.intf.types.query.DialogParam obj)
                        {
                            if (obj == null)
                            {
                                return false;
                            }

                            if ((System.Object) this == (System.Object) obj)
                            {
                                return true;
                            }

                            return DialogParam.eqType(this, obj) && DialogParam.eqLabel(this, obj);
                        }

                        /// <summary>
                        /// Two nulls are equal and one null is unequal. Two non-null types are
                        /// compared with DataType.eq.
                        /// </summary>
                        static bool eqType(genrap.odl.intf.types.query.DialogParam o1, genrap.odl.intf.types.query.DialogParam o2)
                        {
                            genrap.odl.intf.types.datatypes.DataType f1 = o1.getType();
                            genrap.odl.intf.types.datatypes.DataType f2 = o2.getType();
                            return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
                        }

                        /// <summary>
                        /// The == here is the C# string operator, which compares text rather than
                        /// references. So labels built separately with the same characters still
                        /// match.
                        /// </summary>
                        static bool eqLabel(genrap.odl.intf.types.query.DialogParam o1, genrap.odl.intf.types.query.DialogParam o2)
                        {
                            System.String f1 = o1.getLabel();
                            System.String f2 = o2.getLabel();
                            return f1 == null ? f2 == null : f2 != null && f1 == f2;
                        }

                        /// <summary>
                        /// Produces {type=T, label=L}. The label is appended as it is, with no
                        /// quotes.
                        /// </summary>
                        public override System.String ToString()
                        {
                            java.lang.StringBuffer s = new java.lang.StringBuffer();
                            s.append("{");
                            s.append("type=");
                            s.append((System.Object) this.getType());
                            s.append(", ");
                            s.append("label=");
                            s.append(this.getLabel());
                            s.append("}");
                            return s.ToString();
                        }

                        /// <summary>
                        /// Mixes TYPE_HASH with the type's hash and with StringImpl.hashCode of the
                        /// label, each offset by a constant of its own. The type offset is the same
                        /// constant DataItem uses for its type field. Both calls rely on the
                        /// non-null guarantee from create and the setters.
                        /// </summary>
                        public override int GetHashCode()
                        {
                            if (this.hash == 0)
                            {
                                int hash = TYPE_HASH;
                                hash ^= this.type.GetHashCode() + -605623158;
                                hash ^= StringImpl.hashCode(this.label) + -1602565212;
                                // A zero result is stored as TYPE_HASH, so a zero in the cache
                                // always means not yet computed.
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
