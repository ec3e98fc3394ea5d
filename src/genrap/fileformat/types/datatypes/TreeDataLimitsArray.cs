/*
 * Holds an immutable list of TreeDataLimits values backed by an ObjectArray, where add, put,
 * insert, remove and move each return a new instance wrapping the ObjectArray that the matching
 * call returns. Constr builds a list step by step: asUntyped hands out an ElemsConstr that shares
 * Constr's constructed and isDone fields. Each nextElemConstr call first appends the previously
 * started element builder's result, then starts a new TreeDataLimits.Constr, and done appends the
 * last one and unlocks dispose. ElemsTraverser walks the elements by index and returns each
 * element's own traverser.
 */
using System;
using java.lang;
using java.util;

namespace genrap.fileformat.types.datatypes
{
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.types;
    using System.ComponentModel;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TreeDataLimitsArray : ImmObject
    {
        public static readonly TreeDataLimitsArray EMPTY = new TreeDataLimitsArray();
        public static readonly Schema SCHEMA = new Schema(typeof(TreeDataLimitsArray));
        public const string TYPE_NAME = "TreeDataLimitsArray";
        private readonly ObjectArray arr;

        private TreeDataLimitsArray(ObjectArray arr)
        {
            this.arr = arr;
        }

        public TreeDataLimitsArray()
            : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Equality is decided by ObjectArray.Equals on the two backing arrays, so element order
        /// matters; Equals below reaches this only for a non-null TreeDataLimitsArray.
        /// </summary>
        public virtual bool eq(TreeDataLimitsArray obj)
        {
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            return obj is TreeDataLimitsArray && this.eq((TreeDataLimitsArray)obj);
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        /// <summary>
        /// Null elements are rejected before anything is copied, so an element stored through add,
        /// put or insert is never null; ElemsTraverser.next depends on this when it calls
        /// traverser() on each element.
        /// </summary>
        public virtual TreeDataLimitsArray add(TreeDataLimits elem)
        {
            SchemaException.ensure(elem != null);
            return new TreeDataLimitsArray(this.arr.add(elem));
        }

        public virtual TreeDataLimitsArray put(int i, TreeDataLimits elem)
        {
            SchemaException.ensure(elem != null);
            return new TreeDataLimitsArray(this.arr.put(i, elem));
        }

        public virtual TreeDataLimitsArray insert(int pos, TreeDataLimits elem)
        {
            SchemaException.ensure(elem != null);
            return new TreeDataLimitsArray(this.arr.insert(pos, elem));
        }

        public virtual TreeDataLimitsArray remove(int index)
        {
            // Index bounds are not checked here, so out-of-range handling is whatever
            // ObjectArray.remove does.
            return new TreeDataLimitsArray(this.arr.remove(index));
        }

        public virtual TreeDataLimitsArray move(int oldpos,
            int newpos)
        {
            return new TreeDataLimitsArray(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time in order, building a new instance per step: for [a]
        /// concat [b, c], the first pass gives [a, b] and the second gives [a, b, c]. An empty obj
        /// returns this same instance.
        /// </summary>
        public virtual TreeDataLimitsArray concat(TreeDataLimitsArray obj)
        {
            TreeDataLimitsArray dsc = this;
            for (int k = 0; k < obj.size(); k++)
            {
                dsc = dsc.add(obj.get(k));
            }
            return dsc;
        }

        public virtual TreeDataLimits get(int ix)
        {
            return (TreeDataLimits)this.arr.get(ix);
        }

        public virtual int find(TreeDataLimits elem)
        {
            return this.arr.find(elem);
        }

        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("[");
            for (int i = 0; i < this.size(); i++)
            {
                // Each element is rendered through its own ToString, which prints the dictionary
                // form "[key = value, ...]".
                sb.append(this.get(i));
                if (i < this.size() - 1)
                {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }

        /// <summary>
        /// Delegates to the backing array, so this stays consistent with eq, which also compares
        /// only the ObjectArray values.
        /// </summary>
        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new TreeDataLimitsArray.ElemsTraverser(this));
        }

        [JavaFlags(25)]
        public static TreeDataLimitsArray.Constr constructor()
        {
            return new TreeDataLimitsArray.Constr();
        }


        [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }


        /// <summary>
        /// Mutable builder whose result starts as EMPTY and only grows through ElemsConstr. The
        /// isDone flag separates the building phase from the phase where dispose may read the
        /// result.
        /// </summary>
        [JavaFlags(41)]
        public class Constr
        {
            private TreeDataLimitsArray constructed;
            private bool isDone;

            [JavaFlags(2)]
            public Constr()
            {
                this.constructed = TreeDataLimitsArray.EMPTY;
                this.isDone = false;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new TreeDataLimitsArray.Constr.ElemsConstr(this));
            }

            /// <summary>
            /// Fails unless ElemsConstr.done has already run, so a partly built list is never
            /// handed out.
            /// </summary>
            public virtual TreeDataLimitsArray dispose()
            {
                SchemaException.ensure(this.isDone);
                return this.constructed;
            }

            
            [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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

            [InnerAttribute]
            [JavaFlags(32)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
            public class ElemsConstr : ArrayConstr
            {
                /// <summary>
                /// The element builder currently being filled. It stays null until the first
                /// nextElemConstr call, so the first call appends nothing.
                /// </summary>
                private TreeDataLimits.Constr nextOrNull;
                
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private TreeDataLimitsArray.Constr owner;

                /// <summary>
                /// Appends the result of the pending element builder. That builder's own dispose
                /// requires it to be finished, so each element must be completed before the next
                /// one is requested or done is called.
                /// </summary>
                private void disposePrevious()
                {
                    if (this.nextOrNull != null)
                    {
                        this.owner.constructed =
                          this.owner.constructed.add(
                          this.nextOrNull.dispose());
                    }
                }

                /// <summary>
                /// The earlier element is appended before a fresh builder replaces it, which keeps
                /// elements in request order. For example, calling next, next and then done appends
                /// the first element during the second next and the second element during done.
                /// </summary>
                public virtual UntypedConstr nextElemConstr()
                {
                    TreeDataLimitsArray.Constr.ElemsConstr self = this;
                    self.disposePrevious();
                    self.nextOrNull = TreeDataLimits.constructor();
                    return self.nextOrNull.asUntyped();
                }

                /// <summary>
                /// The check ensure(isDone ^ true) passes only while isDone is false, so a second
                /// done call fails instead of appending the last element twice.
                /// </summary>
                public virtual void done()
                {
                    bool t = true;
                    TreeDataLimitsArray.Constr.ElemsConstr self = this;
                    SchemaException.
                        ensure(self.owner.isDone ^ t);
                    self.disposePrevious();
                    self.owner.isDone = t;
                }

                public ElemsConstr(TreeDataLimitsArray.Constr owner)
                {
                    this.owner = owner;
                    if (owner == null)
                        ObjectImpl.getClass(owner);
                    this.nextOrNull = null;
                }

                [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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

        [InnerAttribute]
        [JavaFlags(32)]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
        public class ElemsTraverser : ArrayTraverser
        {
            /// <summary>
            /// Index of the next element to return; it runs from 0 up to size().
            /// </summary>
            private int position;

            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private TreeDataLimitsArray array;

            /// <summary>
            /// Checks hasNext first, then advances and returns the traverser of the element that
            /// was current. For a list of size 2, the first call moves position from 0 to 1 and
            /// returns element 0's traverser, and a third call fails the check.
            /// </summary>
            public virtual SchemaTraverser next()
            {
                SchemaException.ensure(this.hasNext());
                this.position++;
                return array.get(this.position - 1).traverser();
            }

            public virtual bool hasNext()
            {
                return this.position < array.size();
            }

            public ElemsTraverser(TreeDataLimitsArray array)
            {
                this.array = array;
                if (array == null)
                    ObjectImpl.getClass(array);
                
                this.position = 0;
            }
            
            [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
