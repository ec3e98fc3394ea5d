/*
 * Holds an ordered list of RSParElem values. Each edit (add, put, insert, remove, move, concat)
 * returns a new RSParElems that wraps the array returned by the matching ObjectArray operation.
 * Equality and hashing are taken from the wrapped array. Constr builds a list one element at a
 * time through ArrayConstrImpl, and dispose returns the list only after done has run.
 * ArrayTraverserImpl reads the list back by position and returns each element's own traverser.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;

namespace genrap.fileformat.types.document
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSParElems : ImmObject
    {
        /// <summary>
        /// Wraps ObjectArray.ZERO, the same start as the public constructor. Constr begins from
        /// this value.
        /// </summary>
        public static readonly RSParElems EMPTY = new RSParElems();
        public static readonly Schema SCHEMA = new Schema(typeof(RSParElems));
        public const string TYPE_NAME = "RSParElems";
        /// <summary>
        /// Only non-null RSParElem values reach this array through add, put and insert, which is
        /// what get's cast relies on.
        /// </summary>
        private readonly ObjectArray arr;

        private RSParElems(ObjectArray arr)
        {
            this.arr = arr;
        }

        public RSParElems()
            : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Throws NullReferenceException if obj is null. Equals avoids this with its type test,
        /// because null is never an RSParElems.
        /// </summary>
        public virtual bool eq(RSParElems obj)
        {
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            return obj is RSParElems && this.eq((RSParElems)obj);
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        public virtual RSParElems add(RSParElem elem)
        {
            // Rejects null so the list never holds a null element that get or the traverser would
            // later return.
            SchemaException.ensure(elem != null);
            return new RSParElems(this.arr.add(elem));
        }

        public virtual RSParElems put(int i, RSParElem elem)
        {
            SchemaException.ensure(elem != null);
            return new RSParElems(this.arr.put(i, elem));
        }

        public virtual RSParElems insert(int pos, RSParElem elem)
        {
            SchemaException.ensure(elem != null);
            return new RSParElems(this.arr.insert(pos, elem));
        }

        /// <summary>
        /// Unlike the element-taking methods, this has no check of its own, so index checks are
        /// left to ObjectArray.
        /// </summary>
        public virtual RSParElems remove(int index)
        {
            return new RSParElems(this.arr.remove(index));
        }

        public virtual RSParElems move(int oldpos, int newpos)
        {
            return new RSParElems(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time, and each add builds a new intermediate list. The
        /// loop reads obj's size, not result's, so a.concat(a) on a two-element list stops after
        /// two adds and gives four elements.
        /// </summary>
        public virtual RSParElems concat(RSParElems obj)
        {
            RSParElems result = this;
            for (int i = 0; i < obj.size(); i++)
            {
                result = result.add(obj.get(i));
            }
            return result;
        }

        public virtual RSParElem get(int ix)
        {
            return (RSParElem)this.arr.get(ix);
        }

        public virtual int find(RSParElem elem)
        {
            return this.arr.find(elem);
        }

        /// <summary>
        /// Two elements print as "[x, y]" with no separator after the last one. An empty list
        /// prints "[]".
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

        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }

        /// <summary>
        /// Each call returns a traverser that starts at position 0 and is independent of any other
        /// traverser over this list.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new RSParElems.ArrayTraverserImpl(this));
        }

        [JavaFlags(25)]
        public static RSParElems.Constr constructor()
        {
            return new RSParElems.Constr();
        }

        [JavaThrownExceptions(new string[]
		{
			"1;java/lang/CloneNotSupportedException;"
		}), JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Collects elements into constructed, starting from EMPTY. isDone records that
        /// ArrayConstrImpl.done has run, and dispose requires that.
        /// </summary>
        [JavaFlags(41)]
        public class Constr
        {
            private RSParElems constructed;
            private bool isDone;
            [JavaFlags(2)]
            public Constr()
            {
                this.constructed = RSParElems.EMPTY;
                this.isDone = false;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new RSParElems.Constr.ArrayConstrImpl(this));
            }

            /// <summary>
            /// Fails until done has run. After that it returns the same finished list on every
            /// call.
            /// </summary>
            public virtual RSParElems dispose()
            {
                SchemaException.ensure(this.isDone);
                return this.constructed;
            }

            [JavaThrownExceptions(new string[]
			{
				"1;java/lang/CloneNotSupportedException;"
			}), JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;"), InnerAttribute]
            public class ArrayConstrImpl : ArrayConstr
            {
                [JavaFlags(32770), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private RSParElems.Constr owner;
                /// <summary>
                /// Holds the element constructor that was handed out last and not yet folded into
                /// the owner. It is null before the first nextElemConstr call.
                /// </summary>
                private RSParElem.Constr nextOrNull;
                /// <summary>
                /// Appends the pending element to the owner's list. An element is only finished
                /// after its caller has filled it, so it is added when the next element is
                /// requested or when done runs, which keeps the input order.
                /// </summary>
                private void disposePrevious()
                {
                    if (this.nextOrNull != null)
                    {
                        this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
                    }
                }

                /// <summary>
                /// The previous element must be folded in before nextOrNull is replaced, or that
                /// element would be lost.
                /// </summary>
                public virtual UntypedConstr nextElemConstr()
                {
                    this.disposePrevious();
                    this.nextOrNull = RSParElem.constructor();
                    return this.nextOrNull.asUntyped();
                }

                /// <summary>
                /// Can run once per owner, because a second call fails the isDone check. The last
                /// pending element is folded in before the owner is marked done, so dispose sees
                /// every element.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(!this.owner.isDone);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }

                [JavaThrownExceptions(new string[]
				{
					"1;java/lang/CloneNotSupportedException;"
				}), JavaFlags(4227077)]
                public virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }

                public ArrayConstrImpl(RSParElems.Constr owner)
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

        [JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;"), InnerAttribute]
        public class ArrayTraverserImpl : ArrayTraverser
        {
            [JavaFlags(32770), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private RSParElems elems;
            /// <summary>
            /// Index of the next element that next will return. It runs from 0 to size.
            /// </summary>
            private int position;
            public virtual SchemaTraverser next()
            {
                // Calling past the end fails here instead of at get. With three elements, three
                // calls return the traversers of elements 0, 1 and 2, and then hasNext is false.
                SchemaException.ensure(this.hasNext());
                this.position++;
                return this.elems.get(this.position - 1).traverser();
            }

            public virtual bool hasNext()
            {
                return this.position < this.elems.size();
            }

            public ArrayTraverserImpl(RSParElems elems)
            {
                this.elems = elems;
                if (elems == null)
                {
                    ObjectImpl.getClass(elems);
                }
                this.position = 0;
            }

            [JavaThrownExceptions(new string[]
			{
				"1;java/lang/CloneNotSupportedException;"
			}), JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
