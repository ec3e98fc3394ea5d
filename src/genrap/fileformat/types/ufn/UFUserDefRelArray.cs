/*
 * Wraps an ObjectArray as an immutable sequence of UFUserDefRel values. Every mutator returns a
 * new wrapper and leaves the receiver unchanged, and add, put and insert reject null elements.
 * Building from a schema stream runs through constructor(), asUntyped() and ElementConstr, which
 * appends each finished element into the shared Constr state; dispose() is valid only after
 * done(). Reading runs the other way through traverser(), whose ElementTraverser hands out each
 * element's own traverser in index order.
 */
using System;
using schema.runtime.@internal.datatypes;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.ufn
{
    public class UFUserDefRelArray : ImmObject
    {
        /// <summary>
        /// Starting value for every Constr, which grows it one add at a time.
        /// </summary>
        public static readonly UFUserDefRelArray EMPTY = new UFUserDefRelArray(ObjectArray.ZERO);
        public static readonly Schema SCHEMA = new Schema(typeof(UFUserDefRelArray));
        public const String TYPE_NAME = "UFUserDefRelArray";
        /// <summary>
        /// Backing store, never changed in place: each mutator wraps the new ObjectArray that the
        /// matching ObjectArray call returns.
        /// </summary>
        private readonly ObjectArray arr;
        private UFUserDefRelArray(ObjectArray arr)
        {
            this.arr = arr;
        }

        public UFUserDefRelArray()
            : this(ObjectArray.ZERO)
        {
        }

        public virtual bool eq(UFUserDefRelArray obj)
        {
            // Equality and hashing both defer to the backing array, so two wrappers with equal
            // contents compare equal and hash alike.
            return arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj)
        {
            return obj is UFUserDefRelArray && eq((UFUserDefRelArray)obj);
        }

        public virtual int size()
        {
            return arr.size();
        }

        public virtual UFUserDefRelArray add(UFUserDefRel elem)
        {
            SchemaException.ensure(elem != null);
            return new UFUserDefRelArray(arr.add(elem));
        }
        
        public virtual UFUserDefRelArray put(int i, UFUserDefRel elem)
        {
            SchemaException.ensure(elem != null);
            return new UFUserDefRelArray(arr.put(i, elem));
        }

        public virtual UFUserDefRelArray insert(int pos, UFUserDefRel elem)
        {
            SchemaException.ensure(elem != null);
            return new UFUserDefRelArray(arr.insert(pos, elem));
        }

        public virtual UFUserDefRelArray remove(int index)
        {
            return new UFUserDefRelArray(arr.remove(index));
        }

        public virtual UFUserDefRelArray move(int oldpos, int newpos)
        {
            return new UFUserDefRelArray(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time through add, so each step allocates a new wrapper:
        /// joining a 3-element array builds three intermediate instances and returns the last,
        /// while joining EMPTY returns this itself.
        /// </summary>
        public virtual UFUserDefRelArray concat(UFUserDefRelArray obj)
        {
            UFUserDefRelArray result = this;
            for (int i = 0; i < obj.size(); i++)
            {
                result = result.add(obj.get(i));
            }
            return result;
        }

        public virtual UFUserDefRel get(int ix)
        {
            // The cast holds as long as elements enter only through add, put or insert, which
            // accept only UFUserDefRel.
            object result = arr.get(ix);
            return (UFUserDefRel)result;
        }

        public virtual int find(UFUserDefRel elem)
        {
            return arr.find(elem);
        }

        public override String ToString()
        {
            java.lang.StringBuffer result = new java.lang.StringBuffer();
            result.append("[");
            for (int i = 0; i < size(); i++)
            {
                result.append((object)get(i));
                // The separator goes only between elements, so two elements print as "[a, b]" and
                // an empty array as "[]".
                if (i < size() - 1)
                {
                    result.append(", ");
                }
            }
            result.append("]");
            return result.ToString();
        }

        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new ElementTraverser(this));
        }

        public static Constr constructor()
        {
            return new Constr();
        }
        
        public class Constr
        {
            /// <summary>
            /// Array built so far, replaced by a new instance each time an element is committed.
            /// </summary>
            private UFUserDefRelArray constructed;
            private bool isDone;
            public Constr()
            {
                constructed = UFUserDefRelArray.EMPTY;
                isDone = false;
            }

            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                return new schema.runtime.accessors.constructors.UntypedConstr(new ElementConstr(this));
            }

            public virtual UFUserDefRelArray dispose()
            {
                // Rejects a call made before done(), so a partly built array is never returned.
                SchemaException.ensure(isDone);
                return constructed;
            }

            public class ElementConstr : schema.runtime.accessors.constructors.ArrayConstr
            {
                /// <summary>
                /// Constructor of the element currently being filled; null until the first
                /// nextElemConstr call.
                /// </summary>
                private UFUserDefRel.Constr nextOrNull;
                private UFUserDefRelArray.Constr owner;

                /// <summary>
                /// An element is committed lazily, when the next element is requested or done() is
                /// called, because until then the caller may still be writing into its constructor.
                /// </summary>
                private void disposePrevious()
                {
                    if (nextOrNull != null)
                    {
                        owner.constructed = owner.constructed.add(nextOrNull.dispose());
                    }
                }

                public virtual schema.runtime.accessors.constructors.UntypedConstr nextElemConstr()
                {
                    disposePrevious();
                    nextOrNull = UFUserDefRel.constructor();
                    return nextOrNull.asUntyped();
                }

                public virtual void done()
                {
                    // A second done() would run disposePrevious again and append the last element
                    // twice, so it is refused.
                    SchemaException.ensure(!owner.isDone);
                    disposePrevious();
                    owner.isDone = true;
                }

                public ElementConstr(UFUserDefRelArray.Constr owner)
                {
                    this.owner = owner;
                    nextOrNull = null;
                }
            }
        }

        public class ElementTraverser : schema.runtime.accessors.traversers.ArrayTraverser
        {
            /// <summary>
            /// Position of the next element to hand out; next() advances it before reading index -
            /// 1.
            /// </summary>
            private int index;
            private UFUserDefRelArray array;

            public virtual schema.runtime.accessors.traversers.SchemaTraverser next() 
            {
                SchemaException.ensure(hasNext());
                index++;
                return array.get(index - 1).traverser();
            }

            public virtual bool hasNext() 
            {
                return index < array.size();
            }

            public ElementTraverser(UFUserDefRelArray array)
            {
                this.array = array;
                index = 0;
            }
        }
    }
}
