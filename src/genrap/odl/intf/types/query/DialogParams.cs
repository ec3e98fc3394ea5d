/*
 * Keeps an ordered, immutable list of DialogParam objects on top of an ObjectArray. add, put and
 * insert check the element for null, and every change returns a new DialogParams around whatever
 * the ObjectArray operation returns. get casts stored elements back to DialogParam. concat builds
 * a longer list by repeated add. Equality and hashing pass straight through to the backing array.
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
                    public class DialogParams : schema.runtime.datatypes.ImmObject
                    {
                        /// <summary>
                        /// Shared empty list built on ObjectArray.ZERO.
                        /// </summary>
                        public readonly static genrap.odl.intf.types.query.DialogParams EMPTY = new genrap.odl.intf.types.query.DialogParams();
                        /// <summary>
                        /// Backing array. It is readonly, so a wrapper never points at a different
                        /// array after construction.
                        /// </summary>
                        readonly schema.runtime.@internal.datatypes.ObjectArray arr;
                        DialogParams(schema.runtime.@internal.datatypes.ObjectArray arr)
                        {
                            this.arr = arr;
                        }

                        /// <summary>
                        /// Public way to get an empty list. It shares ObjectArray.ZERO with EMPTY.
                        /// </summary>
                        public DialogParams() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
                        {
                        }

                        /// <summary>
                        /// Defers entirely to ObjectArray.Equals for the two backing arrays. No
                        /// null or identity shortcut is done here.
                        /// </summary>
                        public virtual bool eq(genrap.odl.intf.types.query.DialogParams obj)
                        {
                            return arr.Equals(obj.arr);
                        }

                        public override bool Equals(object obj)
                        {
                            return (obj is genrap.odl.intf.types.query.DialogParams) && this.eq((genrap.odl.intf.types.query.DialogParams) obj);
                        }

                        public virtual System.Int32 size()
                        {
                            return arr.size();
                        }

                        /// <summary>
                        /// A null DialogParam is refused before the array is touched. put and
                        /// insert use the same check.
                        /// </summary>
                        public virtual genrap.odl.intf.types.query.DialogParams add(genrap.odl.intf.types.query.DialogParam elem)
                        {
                            schema.runtime.err.SchemaException.ensure(elem != null);
                            return new genrap.odl.intf.types.query.DialogParams(arr.add(elem));
                        }

                        public virtual genrap.odl.intf.types.query.DialogParams put(System.Int32 i, genrap.odl.intf.types.query.DialogParam elem)
                        {
                            schema.runtime.err.SchemaException.ensure(elem != null);
                            return new genrap.odl.intf.types.query.DialogParams(arr.put(i, elem));
                        }

                        public virtual genrap.odl.intf.types.query.DialogParams insert(System.Int32 pos, genrap.odl.intf.types.query.DialogParam elem)
                        {
                            schema.runtime.err.SchemaException.ensure(elem != null);
                            return new genrap.odl.intf.types.query.DialogParams(arr.insert(pos, elem));
                        }

                        /// <summary>
                        /// Takes an index only, so no null check is needed. Range handling belongs
                        /// to ObjectArray.remove.
                        /// </summary>
                        public virtual genrap.odl.intf.types.query.DialogParams remove(System.Int32 index)
                        {
                            return new genrap.odl.intf.types.query.DialogParams(arr.remove(index));
                        }

                        public virtual genrap.odl.intf.types.query.DialogParams move(System.Int32 oldpos, System.Int32 newpos)
                        {
                            return new genrap.odl.intf.types.query.DialogParams(arr.move(oldpos, newpos));
                        }

                        /// <summary>
                        /// Folds the elements of obj into this list with add, one new wrapper per
                        /// element, so each element passes the null check again. For example, [p]
                        /// concat [q] gives [p, q]. If obj is empty, this instance itself is
                        /// returned.
                        /// </summary>
                        public virtual genrap.odl.intf.types.query.DialogParams concat(genrap.odl.intf.types.query.DialogParams obj)
                        {
                            genrap.odl.intf.types.query.DialogParams result = this;
                            for (System.Int32 i = 0; i < obj.size(); ++i)
                                result = result.add(obj.get(i));
                            return result;
                        }

                        /// <summary>
                        /// Elements enter only through add, put and insert, which take a
                        /// DialogParam, so the cast matches what was stored.
                        /// </summary>
                        public virtual genrap.odl.intf.types.query.DialogParam get(System.Int32 ix)
                        {
                            return (genrap.odl.intf.types.query.DialogParam) arr.get(ix);
                        }

                        /// <summary>
                        /// Looks up elem in the backing array. How a match is decided and what a
                        /// miss returns depend on ObjectArray.find.
                        /// </summary>
                        public virtual System.Int32 find(genrap.odl.intf.types.query.DialogParam elem)
                        {
                            return arr.find(elem);
                        }

                        /// <summary>
                        /// Each element prints through DialogParam.ToString, giving text such as
                        /// [{type=T, label=Name}, {type=U, label=Age}]. An empty list prints [].
                        /// </summary>
                        public override System.String ToString()
                        {
                            java.lang.StringBuffer s = new java.lang.StringBuffer();
                            s.append("[");
                            for (int i = 0; i < this.size(); ++i)
                            {
                                s.append((System.Object) this.get(i));
                                if (i < this.size() - 1)
                                    s.append(", ");
                            }

                            s.append("]");
                            return s.ToString();
                        }

                        /// <summary>
                        /// Computed fresh on each call from the backing array, with no cached
                        /// field.
                        /// </summary>
                        public override int GetHashCode()
                        {
                            return arr.GetHashCode();
                        }

                        /// <summary>
                        /// Calls ObjectImpl.clone and does not keep its result, then returns a
                        /// shallow copy that shares arr.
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
