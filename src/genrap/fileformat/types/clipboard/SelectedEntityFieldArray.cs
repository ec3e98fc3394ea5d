/*
 * Wraps an ObjectArray of SelectedEntityField elements in an ImmObject. The editing methods (add,
 * put, insert, remove, move, concat) never reassign the readonly arr field. Instead each returns a
 * new wrapper around whatever array the matching ObjectArray call returns. The nested Constr
 * builds an instance step by step: asUntyped hands out an ElementsConstr, each nextElemConstr call
 * finishes the previous element and appends it, done finishes the last one, and only then may
 * dispose return the array. ElementsTraverser walks the elements in index order and yields each
 * element's own traverser.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformat.types.clipboard;
using java.lang;
using ocean.common;
using schema.runtime.@internal.datatypes;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.clipboard
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SelectedEntityFieldArray : ImmObject
    {
        /// <summary>
        /// Shared empty instance over ObjectArray.ZERO; every Constr starts its constructed array
        /// from it.
        /// </summary>
        public static readonly SelectedEntityFieldArray EMPTY = new SelectedEntityFieldArray();
        public static readonly Schema SCHEMA = new Schema(typeof(SelectedEntityFieldArray));
        public const string TYPE_NAME = "SelectedEntityFieldArray";

        private readonly ObjectArray arr;

        private SelectedEntityFieldArray(ObjectArray arr)
        {
            this.arr = arr;
        }

        public SelectedEntityFieldArray()
            : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Compares only the wrapped arrays with ObjectArray.Equals. obj must not be null, because
        /// obj.arr is read directly and a null argument raises NullReferenceException; Equals below
        /// screens out null and other types with its is test first.
        /// </summary>
        public virtual bool eq(SelectedEntityFieldArray obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            int result;
            if (!(obj is SelectedEntityFieldArray) || !this.eq((SelectedEntityFieldArray)obj))
            {
                result = 0;
            }
            else
            {
                result = 1;
            }

            return result != 0;
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        /// <summary>
        /// Null elements are rejected through SchemaException.ensure before the array is touched.
        /// put and insert apply the same check, while remove and move pass their indices straight
        /// to ObjectArray, which decides what an out-of-range index does.
        /// </summary>
        public virtual SelectedEntityFieldArray add(SelectedEntityField elem)
        {
            int notNull;
            if (elem == null)
            {
                notNull = 0;
            }
            else
            {
                notNull = 1;
            }

            SchemaException.ensure(notNull != 0);
            return new SelectedEntityFieldArray(this.arr.add(elem));
        }

        public virtual SelectedEntityFieldArray put(int i, SelectedEntityField elem)
        {
            int notNull;
            if (elem == null)
            {
                notNull = 0;
            }
            else
            {
                notNull = 1;
            }

            SchemaException.ensure(notNull != 0);
            return new SelectedEntityFieldArray(this.arr.put(i, elem));
        }

        public virtual SelectedEntityFieldArray insert(int pos, SelectedEntityField elem)
        {
            int notNull;
            if (elem == null)
            {
                notNull = 0;
            }
            else
            {
                notNull = 1;
            }

            SchemaException.ensure(notNull != 0);
            return new SelectedEntityFieldArray(this.arr.insert(pos, elem));
        }

        public virtual SelectedEntityFieldArray remove(int index)
        {
            return new SelectedEntityFieldArray(this.arr.remove(index));
        }

        public virtual SelectedEntityFieldArray move(int oldpos, int newpos)
        {
            return new SelectedEntityFieldArray(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one by one through add, so each one passes the null check again.
        /// For example [a, b] concat [c] gives [a, b, c], and an empty obj returns this same
        /// instance.
        /// </summary>
        public virtual SelectedEntityFieldArray concat(SelectedEntityFieldArray obj)
        {
            SelectedEntityFieldArray result = this;
            for (int i = 0; i < obj.size(); i++)
            {
                result = result.add(obj.get(i));
            }

            return result;
        }

        public virtual SelectedEntityField get(int ix)
        {
            return (SelectedEntityField)(object)this.arr.get(ix);
        }

        public virtual int find(SelectedEntityField elem)
        {
            return this.arr.find(elem);
        }

        /// <summary>
        /// Separators go only between neighbours: two elements render as "[x, y]" using each
        /// element's own string form, and an empty array renders as "[]".
        /// </summary>
        public override string ToString()
        {
            StringBuffer buffer = new StringBuffer();
            buffer.append("[");
            for (int i = 0; i < this.size(); i++)
            {
                buffer.append((object)this.get(i));
                if (i < this.size() - 1)
                {
                    buffer.append(", ");
                }
            }

            buffer.append("]");
            return buffer.ToString();
        }

        /// <summary>
        /// Delegates to the wrapped array so hash codes agree with eq, which also looks only at
        /// arr.
        /// </summary>
        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new SelectedEntityFieldArray.ElementsTraverser(this));
        }

        public static SelectedEntityFieldArray.Constr constructor()
        {
            return new SelectedEntityFieldArray.Constr();
        }

        public virtual new object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Collects finished elements in constructed. isDone is set only by ElementsConstr.done,
        /// and dispose refuses to return a result before that.
        /// </summary>
        public class Constr
        {
            private SelectedEntityFieldArray constructed;

            private bool isDone;

            public Constr()
            {
                this.constructed = SelectedEntityFieldArray.EMPTY;
                this.isDone = false;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new SelectedEntityFieldArray.Constr.ElementsConstr(this));
            }

            public virtual SelectedEntityFieldArray dispose()
            {
                SchemaException.ensure(this.isDone);
                return this.constructed;
            }

            public virtual new object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            /// <summary>
            /// Array-level builder handed out by asUntyped. nextOrNull holds the element
            /// constructor currently being filled; it stays null until the first nextElemConstr
            /// call, so an empty array is built by calling done straight away.
            /// </summary>
            [JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;"), InnerAttribute()]
            public class ElementsConstr : ArrayConstr
            {
                private SelectedEntityField.Constr nextOrNull;

                [EditorBrowsable(EditorBrowsableState.Never)]
                private SelectedEntityFieldArray.Constr owner;

                private void disposePrevious()
                {
                    if (this.nextOrNull != null)
                    {
                        this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
                    }
                }

                /// <summary>
                /// The previous element must be disposed before nextOrNull is overwritten, or its
                /// value would be lost. Trace for three elements: call one creates c1, call two
                /// appends c1's result and creates c2, call three appends c2's result, and done
                /// appends c3's, leaving three elements.
                /// </summary>
                public virtual UntypedConstr nextElemConstr()
                {
                    SelectedEntityFieldArray.Constr.ElementsConstr self = this;
                    self.disposePrevious();
                    this.nextOrNull = SelectedEntityField.constructor();
                    return this.nextOrNull.asUntyped();
                }

                /// <summary>
                /// isDone ^ true holds only while isDone is false, so a second done call fails. The
                /// last pending element is appended before isDone is set, so dispose sees the full
                /// array.
                /// </summary>
                public virtual void done()
                {
                    bool toggle = true;
                    SelectedEntityFieldArray.Constr.ElementsConstr self = this;
                    SchemaException.ensure(this.owner.isDone ^ toggle);
                    self.disposePrevious();
                    this.owner.isDone = true;
                }

                public ElementsConstr(SelectedEntityFieldArray.Constr owner)
                {
                    this.owner = owner;
                    if (owner == null)
                    {
                        ObjectImpl.getClass(owner);
                    }

                    this.nextOrNull = null;
                }

                public virtual new object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        [JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;"), InnerAttribute()]
        public class ElementsTraverser : ArrayTraverser
        {
            /// <summary>
            /// Counts the elements already handed out; starts at 0.
            /// </summary>
            private int position;

            [EditorBrowsable(EditorBrowsableState.Never)]
            private SelectedEntityFieldArray array;

            /// <summary>
            /// hasNext is checked first, so a call past the end raises a schema error instead of
            /// reaching get. With two elements, the first call moves position from 0 to 1 and
            /// returns element 0's traverser. The second moves it to 2 and returns element 1's,
            /// after which hasNext is false.
            /// </summary>
            public virtual SchemaTraverser next()
            {
                SchemaException.ensure(this.hasNext());
                this.position++;
                return this.array.get(this.position - 1).traverser();
            }

            public virtual bool hasNext()
            {
                return this.position < this.array.size();
            }

            public ElementsTraverser(SelectedEntityFieldArray array)
            {
                this.array = array;
                if (array == null)
                {
                    ObjectImpl.getClass(array);
                }

                this.position = 0;
            }

            public virtual new object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
