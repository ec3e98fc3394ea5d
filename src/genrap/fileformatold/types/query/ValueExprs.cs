/*
 * Immutable list of ValueExpr values backed by an ObjectArray, where every edit returns a new
 * ValueExprs and leaves the receiver unchanged. add, put and insert refuse null elements through
 * SchemaException.ensure, while remove, move, get and find pass indexes and values straight to the
 * array. Equality and hashing are delegated to the array. ElemTraverser walks the elements in
 * order for the schema runtime, handing out each element's own traverser. Constr with ElemConstr
 * works the other way, appending one finished ValueExpr per nextElemConstr call until done.
 */
namespace genrap.fileformatold.types.query
{
    using System.ComponentModel;
    using com.ms.vjsharp.cor;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ValueExprs : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared empty list. The builder starts from it, and the public constructor produces an
        /// equivalent empty list over the same ZERO array.
        /// </summary>
        public static readonly ValueExprs EMPTY = new ValueExprs(schema.runtime.@internal.datatypes.ObjectArray.ZERO);

        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(ValueExprs));

        public const string TYPE_NAME = "ValueExprs";

        /// <summary>
        /// Never reassigned after construction. Every edit builds a new ValueExprs around the array
        /// returned by the matching ObjectArray operation.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

        private ValueExprs(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }

        public ValueExprs()
            : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Compares the two lists by delegating to ObjectArray.Equals on their backing arrays.
        /// </summary>
        public virtual bool eq(ValueExprs obj)
        {
            return this.arr.Equals((object)obj.arr);
        }

        public override bool Equals(object obj)
        {
            int x;

            if (!(obj is ValueExprs) || !this.eq((ValueExprs)obj))
            {
                x = 0;
            }
            else
            {
                x = 1;
            }

            return x != 0;
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        /// <summary>
        /// Returns a new list one element longer with elem at the end. For example, [a].add(b)
        /// gives [a, b], and [a] itself stays as it was.
        /// </summary>
        public virtual ValueExprs @add(ValueExpr elem)
        {
            int x;

            if (elem == null)
            {
                x = 0;
            }
            else
            {
                x = 1;
            }

            schema.runtime.err.SchemaException.ensure(x != 0);

            return new ValueExprs(this.arr.@add((object)elem));
        }

        /// <summary>
        /// Replaces the element at i in a new list. Index checking is left to ObjectArray.put.
        /// </summary>
        public virtual ValueExprs put(int i, ValueExpr elem)
        {
            int x;

            if (elem == null)
            {
                x = 0;
            }
            else
            {
                x = 1;
            }

            schema.runtime.err.SchemaException.ensure(x != 0);
            return new ValueExprs(this.arr.put(i, (object)elem));
        }

        /// <summary>
        /// Inserts elem at pos in a new list, shifting later elements as ObjectArray.insert does.
        /// </summary>
        public virtual ValueExprs insert(int pos, ValueExpr elem)
        {
            int x;

            if (elem == null)
            {
                x = 0;
            }
            else
            {
                x = 1;
            }

            schema.runtime.err.SchemaException.ensure(x != 0);
            return new ValueExprs(this.arr.insert(pos, (object)elem));
        }

        /// <summary>
        /// Takes no element, so there is no null check. Index handling, including out-of-range
        /// values, is left to ObjectArray.remove.
        /// </summary>
        public virtual ValueExprs @remove(int index)
        {
            return new ValueExprs(this.arr.@remove(index));
        }

        /// <summary>
        /// Returns a new list with the element at oldpos moved to newpos, as arranged by
        /// ObjectArray.move.
        /// </summary>
        public virtual ValueExprs move(int oldpos, int newpos)
        {
            return new ValueExprs(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time through add, creating an intermediate list per
        /// element. For an empty obj the receiver itself is returned. a.concat(a) also works,
        /// because obj.size() is read from the unchanged original.
        /// </summary>
        public virtual ValueExprs concat(ValueExprs obj)
        {
            ValueExprs valueExprs = this;

            for (int i = 0; i < obj.size(); ++i)
            {
                valueExprs = valueExprs.@add(obj.@get(i));
            }

            return valueExprs;
        }

        public virtual ValueExpr @get(int ix)
        {
            return (ValueExpr)this.arr.@get(ix);
        }

        public virtual int find(ValueExpr elem)
        {
            return this.arr.find((object)elem);
        }

        /// <summary>
        /// Joins the element strings with ", " inside brackets, for example [x, y]. An empty list
        /// prints [].
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
            stringBuffer.append("[");

            for (int i = 0; i < this.size(); ++i)
            {
                stringBuffer.append((object)this.@get(i));

                if (i < this.size() - 1)
                {
                    stringBuffer.append(", ");
                }
            }

            stringBuffer.append("]");
            return stringBuffer.ToString();
        }

        /// <summary>
        /// Delegates to the backing array, the same source that Equals uses.
        /// </summary>
        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }

        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            return new schema.runtime.accessors.traversers.SchemaTraverser((schema.runtime.accessors.traversers.ArrayTraverser)new ValueExprs.ElemTraverser(this));
        }

        [JavaFlags(25)]
        public static ValueExprs.Constr constructor()
        {
            return new ValueExprs.Constr();
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Forward-only cursor over the owner's elements, starting at index 0. Each traverser()
        /// call creates a new one.
        /// </summary>
        [JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
        [InnerAttribute]
        [JavaFlags(32)]
        public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser
        {
            private int index;
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private ValueExprs owner;

            /// <summary>
            /// Checks hasNext first, then advances and returns the traverser of the element just
            /// passed. For a two-element list, calls yield elements 0 and 1, and a third call fails
            /// the check.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser next()
            {
                schema.runtime.err.SchemaException.ensure(this.hasNext());
                ++this.index;
                return this.owner.@get(this.index - 1).traverser();
            }

            public virtual bool hasNext()
            {
                return (this.index < this.owner.size() ? 1 : 0) != 0;
            }

            public ElemTraverser(ValueExprs owner)
            {
                this.owner = owner;

                if (owner == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(null);
                }

                this.index = 0;
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Mutable builder: constructed grows by one element for each finished sub-builder, and
        /// isDone gates dispose.
        /// </summary>
        [JavaFlags(41)]
        public class Constr
        {
            private ValueExprs constructed;
            private bool isDone;

            [JavaFlags(2)]
            public Constr()
            {
                this.constructed = ValueExprs.EMPTY;
                this.isDone = false;
            }

            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                return new schema.runtime.accessors.constructors.UntypedConstr((schema.runtime.accessors.constructors.ArrayConstr)new ValueExprs.Constr.ElemConstr(this));
            }

            /// <summary>
            /// Valid only after done. Returns the accumulated list, which is EMPTY when done was
            /// called without any nextElemConstr.
            /// </summary>
            public virtual ValueExprs dispose()
            {
                schema.runtime.err.SchemaException.ensure(this.isDone);
                return this.constructed;
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            [JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
            [JavaFlags(32)]
            [InnerAttribute]
            public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr
            {
                /// <summary>
                /// Sub-builder for the element currently being filled. It is null until the first
                /// nextElemConstr call.
                /// </summary>
                private ValueExpr.Constr nextOrNull;
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private ValueExprs.Constr owner;

                /// <summary>
                /// Appends the pending element's result, if there is one. nextOrNull is not reset
                /// here; the next nextElemConstr replaces it.
                /// </summary>
                private void disposePrevious()
                {
                    if (this.nextOrNull != null)
                    {
                        this.owner.constructed = this.owner.constructed.@add(this.nextOrNull.dispose());
                    }
                }

                /// <summary>
                /// The previous element is finished before a new sub-builder is created, so
                /// elements enter constructed in the order they were started.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextElemConstr()
                {
                    ValueExprs.Constr.ElemConstr elemConstr = this;
                    elemConstr.disposePrevious();
                    this.nextOrNull = ValueExpr.constructor();
                    return this.nextOrNull.asUntyped();
                }

                /// <summary>
                /// isDone XOR true fails on a second call. The last pending element is appended
                /// before the list is marked complete.
                /// </summary>
                public virtual void done()
                {
                    bool x = true;
                    ValueExprs.Constr.ElemConstr elemConstr = this;
                    schema.runtime.err.SchemaException.ensure(this.owner.isDone ^ x);
                    elemConstr.disposePrevious();
                    this.owner.isDone = true;
                }

                public ElemConstr(ValueExprs.Constr owner)
                {
                    this.owner = owner;

                    if (owner == null)
                    {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(null);
                    }

                    this.nextOrNull = null;
                }

                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public virtual object MemberwiseClone()
                {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }
    }
}
