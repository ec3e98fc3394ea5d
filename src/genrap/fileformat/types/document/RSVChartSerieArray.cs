/*
 * Holds an ordered list of RSVChartSerie values behind a readonly ObjectArray. Each edit method
 * wraps the ObjectArray returned by the matching ObjectArray operation in a new instance instead
 * of changing the receiver. traverser walks the elements in index order through ElementTraverser,
 * which hands out each element's own traverser. Constr builds an instance step by step. Its
 * ElementConstr opens one element constructor at a time and appends the finished element when the
 * next one is requested or when done is called. dispose may only be called after that.
 */
using genrap.fileformat.types.@base;
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace genrap.fileformat.types.document
{
    using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;
    using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;
    using JavaFlags = com.ms.vjsharp.cor.JavaFlags;
    using InnerAttribute = com.ms.vjsharp.cor.InnerAttribute;
    using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
    using SchemaException = schema.runtime.err.SchemaException;
    using ImmObject = schema.runtime.datatypes.ImmObject;
    using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;
    using StringBuffer = java.lang.StringBuffer;
    using Schema = schema.runtime.types.Schema;
    using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
    using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
    using ArrayTraverser = schema.runtime.accessors.traversers.ArrayTraverser;
    using ArrayConstr = schema.runtime.accessors.constructors.ArrayConstr;
    using SimpleConstr = schema.runtime.accessors.constructors.SimpleConstr;
    using StructConstr = schema.runtime.accessors.constructors.StructConstr;
    using StructTraverser = schema.runtime.accessors.traversers.StructTraverser;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSVChartSerieArray : ImmObject
    {
        /// <summary>
        /// Shared empty instance over ObjectArray.ZERO, and the starting value for every Constr.
        /// </summary>
        public static readonly RSVChartSerieArray EMPTY = new RSVChartSerieArray();

        public static readonly Schema SCHEMA = new Schema(typeof(RSVChartSerieArray));

        public const string TYPE_NAME = "RSVChartSerieArray";

        /// <summary>
        /// This is the only state, and it is readonly, so every edit has to return a new
        /// RSVChartSerieArray.
        /// </summary>
        private readonly ObjectArray arr;

        private RSVChartSerieArray(ObjectArray arr)
        {
            this.arr = arr;
        }

        public RSVChartSerieArray()
            : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Equality goes by the backing arrays, and a null argument throws here. Equals checks the
        /// type first, so it returns false for null instead.
        /// </summary>
        public virtual bool eq(RSVChartSerieArray obj)
        {
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            return obj is RSVChartSerieArray && this.eq((RSVChartSerieArray)obj);
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        /// <summary>
        /// SchemaException.ensure rejects null elements, and put and insert below apply the same
        /// rule.
        /// </summary>
        public virtual RSVChartSerieArray add(RSVChartSerie elem)
        {
            SchemaException.ensure(elem != null);
            return new RSVChartSerieArray(this.arr.add(elem));
        }

        public virtual RSVChartSerieArray put(int i, RSVChartSerie elem)
        {
            SchemaException.ensure(elem != null);
            return new RSVChartSerieArray(this.arr.put(i, elem));
        }

        public virtual RSVChartSerieArray insert(int pos, RSVChartSerie elem)
        {
            SchemaException.ensure(elem != null);
            return new RSVChartSerieArray(this.arr.insert(pos, elem));
        }

        public virtual RSVChartSerieArray remove(int index)
        {
            return new RSVChartSerieArray(this.arr.remove(index));
        }

        public virtual RSVChartSerieArray move(int oldpos, int newpos)
        {
            return new RSVChartSerieArray(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends the elements of obj one by one through add, creating one intermediate instance
        /// per element. If obj is empty, the loop does not run and this instance itself is
        /// returned.
        /// </summary>
        public virtual RSVChartSerieArray concat(RSVChartSerieArray obj)
        {
            RSVChartSerieArray a = this;

            for (int i = 0; i < obj.size(); i++)
            {
                a = a.add(obj.get(i));
            }
            return a;
        }

        public virtual RSVChartSerie get(int ix)
        {
            // The cast holds because add, put and insert only accept RSVChartSerie.
            return (RSVChartSerie)this.arr.get(ix);
        }

        public virtual int find(RSVChartSerie elem)
        {
            return this.arr.find(elem);
        }

        /// <summary>
        /// Puts the separator only between elements, so two elements give "[a, b]" and an empty
        /// array gives "[]".
        /// </summary>
        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("[");
            for (int i = 0; i < this.size() - 0; i++)
            {
                sb.append(this.get(i));
                if (i < this.size() - 1)
                {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            // Delegates to arr, just as eq does, which keeps hash codes consistent with Equals.
            return this.arr.GetHashCode();
        }

        [JavaFlags(25)]
        public static Constr constructor()
        {
            return new Constr();
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new ElementTraverser(this));
        }

        [JavaFlags(32)]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
        [InnerAttribute()]
        public class ElementTraverser : ArrayTraverser
        {
            /// <summary>
            /// Index of the next element to visit; it runs from 0 up to array.size().
            /// </summary>
            private int position;
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private RSVChartSerieArray array;

            /// <summary>
            /// ensure fails once the elements are used up. The position is advanced before the
            /// lookup, so position - 1 is the index being returned; with two elements the calls
            /// return indices 0 and 1, and a third call fails.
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

            public ElementTraverser(RSVChartSerieArray array)
            {
                this.array = array;
                if (array == null)
                {
                    ObjectImpl.getClass(array);
                }
                position = 0;
            }
        }

        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Accumulated result, replaced by a new instance each time a finished element is
            /// appended.
            /// </summary>
            private RSVChartSerieArray constructed;

            /// <summary>
            /// Set only by ElementConstr.done; it stops dispose from running early and done from
            /// running twice.
            /// </summary>
            private bool isDone;

            [JavaFlags(2)]
            public Constr()
            {
                this.constructed = RSVChartSerieArray.EMPTY;
                this.isDone = false;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new ElementConstr(this));
            }

            /// <summary>
            /// Fails unless done has been called, so a half-built list is never returned.
            /// </summary>
            public virtual RSVChartSerieArray dispose()
            {
                SchemaException.ensure(this.isDone);
                return this.constructed;
            }

            [JavaFlags(32)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
            [InnerAttribute()]
            public class ElementConstr : ArrayConstr
            {
                /// <summary>
                /// Constructor of the element currently being built; it is null until the first
                /// nextElemConstr call.
                /// </summary>
                private RSVChartSerie.Constr nextOrNull;

                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private Constr owner;

                /// <summary>
                /// Disposes the element constructor currently open and appends the result to the
                /// owner. Each element is therefore added only when the caller moves on or
                /// finishes.
                /// </summary>
                private void disposePrevious()
                {
                    if (this.nextOrNull != null)
                    {
                        this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
                    }
                }

                /// <summary>
                /// The previous element must be finalized before a new constructor replaces
                /// nextOrNull, otherwise it would be lost. For example, three calls followed by
                /// done append three elements in call order.
                /// </summary>
                public virtual UntypedConstr nextElemConstr()
                {
                    this.disposePrevious();
                    nextOrNull = RSVChartSerie.constructor();
                    return nextOrNull.asUntyped();
                }

                /// <summary>
                /// ensure blocks a second done on the same owner, and the last open element is
                /// appended before the owner is marked finished.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(!this.owner.isDone);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }

                public ElementConstr(RSVChartSerieArray.Constr owner)
                {
                    this.owner = owner;
                    if (owner == null)
                    {
                        ObjectImpl.getClass(owner);
                    }
                    this.nextOrNull = null;
                }
            }
        }
    }
}
