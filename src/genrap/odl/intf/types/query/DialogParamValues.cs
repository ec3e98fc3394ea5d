/*
 * Wraps an ObjectArray as an immutable list of non-null strings that holds dialog parameter
 * values. Each change method returns a new DialogParamValues around the array returned by the
 * matching ObjectArray call. add, put and insert reject a null string first. Reading goes through
 * get, size and find, and equality and hashing defer entirely to the backing array.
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
                    public class DialogParamValues : schema.runtime.datatypes.ImmObject
                    {
                        /// <summary>
                        /// Shared empty list, built on ObjectArray.ZERO like the public
                        /// constructor.
                        /// </summary>
                        public readonly static genrap.odl.intf.types.query.DialogParamValues EMPTY = new genrap.odl.intf.types.query.DialogParamValues();
                        /// <summary>
                        /// Backing array. It is readonly, so a given wrapper always refers to the
                        /// same array.
                        /// </summary>
                        readonly schema.runtime.@internal.datatypes.ObjectArray arr;
                        DialogParamValues(schema.runtime.@internal.datatypes.ObjectArray arr)
                        {
                            this.arr = arr;
                        }

                        /// <summary>
                        /// Starts from ObjectArray.ZERO, so every new empty list begins from that
                        /// one shared array.
                        /// </summary>
                        public DialogParamValues() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
                        {
                        }

                        /// <summary>
                        /// Has no null or identity shortcut of its own. The result is whatever
                        /// ObjectArray.Equals gives for the two backing arrays.
                        /// </summary>
                        public virtual bool eq(genrap.odl.intf.types.query.DialogParamValues obj)
                        {
                            return arr.Equals(obj.arr);
                        }

                        public override bool Equals(object obj)
                        {
                            return (obj is genrap.odl.intf.types.query.DialogParamValues) && this.eq((genrap.odl.intf.types.query.DialogParamValues) obj);
                        }

                        public virtual System.Int32 size()
                        {
                            return arr.size();
                        }

                        /// <summary>
                        /// Null strings are refused, so the list holds only non-null elements. put
                        /// and insert below apply the same rule.
                        /// </summary>
                        public virtual genrap.odl.intf.types.query.DialogParamValues add(System.String elem)
                        {
                            schema.runtime.err.SchemaException.ensure(elem != null);
                            return new genrap.odl.intf.types.query.DialogParamValues(arr.add(elem));
                        }

                        public virtual genrap.odl.intf.types.query.DialogParamValues put(System.Int32 i, System.String elem)
                        {
                            schema.runtime.err.SchemaException.ensure(elem != null);
                            return new genrap.odl.intf.types.query.DialogParamValues(arr.put(i, elem));
                        }

                        public virtual genrap.odl.intf.types.query.DialogParamValues insert(System.Int32 pos, System.String elem)
                        {
                            schema.runtime.err.SchemaException.ensure(elem != null);
                            return new genrap.odl.intf.types.query.DialogParamValues(arr.insert(pos, elem));
                        }

                        /// <summary>
                        /// remove and move take no element, so they need no null check. Index
                        /// handling is left to ObjectArray.
                        /// </summary>
                        public virtual genrap.odl.intf.types.query.DialogParamValues remove(System.Int32 index)
                        {
                            return new genrap.odl.intf.types.query.DialogParamValues(arr.remove(index));
                        }

                        public virtual genrap.odl.intf.types.query.DialogParamValues move(System.Int32 oldpos, System.Int32 newpos)
                        {
                            return new genrap.odl.intf.types.query.DialogParamValues(arr.move(oldpos, newpos));
                        }

                        /// <summary>
                        /// Appends the elements of obj one at a time through add, building a new
                        /// wrapper for each. For example, [a] concat [b, c] goes to [a, b] and then
                        /// to [a, b, c]. An empty obj returns this same instance.
                        /// </summary>
                        public virtual genrap.odl.intf.types.query.DialogParamValues concat(genrap.odl.intf.types.query.DialogParamValues obj)
                        {
                            genrap.odl.intf.types.query.DialogParamValues result = this;
                            for (System.Int32 i = 0; i < obj.size(); ++i)
                                result = result.add(obj.get(i));
                            return result;
                        }

                        /// <summary>
                        /// Converts the stored element back to a string through
                        /// VerifierFix.genCastToString.
                        /// </summary>
                        public virtual System.String get(System.Int32 ix)
                        {
                            return VerifierFix.genCastToString(arr.get(ix));
                        }

                        /// <summary>
                        /// Looks up the string in the backing array. How a match is decided and
                        /// what a miss returns depend on ObjectArray.find.
                        /// </summary>
                        public virtual System.Int32 find(System.String elem)
                        {
                            return arr.find(elem);
                        }

                        /// <summary>
                        /// Prints the elements inside brackets, separated by a comma and a space,
                        /// as in [x, y]. An empty list prints [].
                        /// </summary>
                        public override System.String ToString()
                        {
                            java.lang.StringBuffer s = new java.lang.StringBuffer();
                            s.append("[");
                            for (int i = 0; i < this.size(); ++i)
                            {
                                s.append(this.get(i));
                                if (i < this.size() - 1)
                                    s.append(", ");
                            }

                            s.append("]");
                            return s.ToString();
                        }

                        /// <summary>
                        /// Not cached, unlike the record types. Each call asks the backing array
                        /// again.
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
