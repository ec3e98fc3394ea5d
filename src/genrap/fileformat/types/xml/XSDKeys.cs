/*
 * Holds an immutable ordered list of XSDKey values on top of ObjectArray, where every editing
 * method returns a new XSDKeys and leaves the receiver as it was. Equality and hashing are
 * delegated to the underlying array, so two lists are equal exactly as the arrays judge them.
 * ElemTraverser walks the elements in order for schema traversal. Constr with ElemConstr builds a
 * list by opening one XSDKey constructor per element and appending each finished key when the next
 * one is opened or when done is called.
 */
using System;
namespace genrap.fileformat.types.xml
{
    using System;
    using System.ComponentModel;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.datatypes;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.err;
    using schema.runtime.types;
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class XSDKeys : ImmObject
    {
        /// <summary>
        /// Shared empty list that builders start from; it can be shared because no method changes
        /// an instance.
        /// </summary>
        public static readonly XSDKeys EMPTY = new XSDKeys();
        public static readonly Schema SCHEMA = new Schema(typeof(XSDKeys));
        public const string TYPE_NAME = "XSDKeys";
        /// <summary>
        /// Backing storage; the elements are XSDKey values held as objects and cast back in get.
        /// </summary>
        private readonly ObjectArray arr;

        public XSDKeys() : 
                this(ObjectArray.ZERO)
        {
        }

        private XSDKeys(ObjectArray arr)
        {
            this.arr = arr;
        }
        
        /// <summary>
        /// Compares the backing arrays, so both order and element equality matter.
        /// </summary>
        public virtual bool eq(XSDKeys obj)
        {
            return this.arr.Equals((object)obj.arr);
        }

        public override bool Equals(object obj)
        {
            return (obj is XSDKeys && this.eq((XSDKeys)obj));
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        /// <summary>
        /// Rejects null with SchemaException.ensure, then appends at the end and wraps the new
        /// array; put and insert apply the same check before replacing or inserting at a position.
        /// </summary>
        public virtual XSDKeys add(XSDKey elem)
        {
            SchemaException.ensure(elem != null);
            return new XSDKeys(this.arr.add((object)elem));
        }

        public virtual XSDKeys put(int i, XSDKey elem)
        {
            SchemaException.ensure(elem != null);
            return new XSDKeys(this.arr.put(i, (object)elem));
        }

        public virtual XSDKeys insert(int pos, XSDKey elem)
        {
            SchemaException.ensure(elem != null);
            return new XSDKeys(this.arr.insert(pos, (object)elem));
        }
        
        /// <summary>
        /// Index handling for remove and move is left to ObjectArray.
        /// </summary>
        public virtual XSDKeys remove(int index)
        {
            return new XSDKeys(this.arr.remove(index));
        }
        
        public virtual XSDKeys move(int oldpos, int newpos)
        {
            return new XSDKeys(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time in their order; e.g. [a].concat([b, c]) builds [a,
        /// b] and then [a, b, c]. If obj is empty, this same instance is returned.
        /// </summary>
        public virtual XSDKeys concat(XSDKeys obj)
        {
            XSDKeys result = this;
            for (int i = 0; i < obj.size(); i++)
            {
                result = result.add(obj.get(i));
            }
            return result;
        }

        public virtual XSDKey get(int ix)
        {
            return (XSDKey)this.arr.get(ix);
        }

        public virtual int find(XSDKey elem)
        {
            return this.arr.find((object)elem);
        }

        /// <summary>
        /// Prints elements in order separated by ", " inside brackets, so an empty list gives []
        /// and a single key gives [{selector=..., fields=...}].
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            for (int i = 0; i < this.size(); i++)
            {
                sb.append((object)this.get(i));
                if (i < this.size() - 1)
                {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }

        /// <summary>
        /// Uses the array's hash, matching Equals, which also compares the arrays.
        /// </summary>
        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }
        
        /// <summary>
        /// Starts a fresh ElemTraverser at position 0 over this list.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new ElemTraverser(this));
        }
        
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static Constr constructor()
        {
            return new Constr();
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class ElemTraverser : ArrayTraverser
        {
            /// <summary>
            /// Index of the next element to hand out; it only moves forward, from 0 up to size.
            /// </summary>
            private int position;

            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private XSDKeys keys;
            
            /// <summary>
            /// Advances first and then reads at position - 1, so for a list of two, calls return
            /// elements 0 and 1, and a third call fails the hasNext check.
            /// </summary>
            public virtual SchemaTraverser next()
            {
                SchemaException.ensure(this.hasNext());
                this.position += 1;
                return ((XSDKey)this.keys.get(this.position - 1)).traverser();
            }

            public virtual bool hasNext()
            {
                return (this.position < this.keys.size());
            }
        public ElemTraverser(XSDKeys keys)
        {
    if (keys == null)
            {
                com.ms.vjsharp.lang.ObjectImpl.getClass(keys);
            }
    this.position = (int)0;
    this.keys = keys;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
        
        /// <summary>
        /// Builder that grows a list from EMPTY by appending finished keys; dispose is allowed only
        /// after ElemConstr.done.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr
        {
            private XSDKeys constructed;
            private bool isDone;
            
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr()
            {
                this.constructed = XSDKeys.EMPTY;
                this.isDone = false;
            }
            
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new ElemConstr(this));
            }

            /// <summary>
            /// Returns the accumulated list itself; if no element was opened before done, this is
            /// EMPTY.
            /// </summary>
            public virtual XSDKeys dispose()
            {
                SchemaException.ensure(this.isDone);
                return this.constructed;
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            
            /// <summary>
            /// Opens one XSDKey constructor at a time and appends its result to the outer builder
            /// once the next element starts or done is called.
            /// </summary>
            [com.ms.vjsharp.cor.InnerAttribute]
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            public class ElemConstr : ArrayConstr
            {
                /// <summary>
                /// Constructor of the element currently being filled, or null before the first; it
                /// is not cleared after being disposed.
                /// </summary>
                private XSDKey.Constr nextOrNull;

                [EditorBrowsable(EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private XSDKeys.Constr outer;
                
                /// <summary>
                /// Each pending key must have had its own done called before this runs, since
                /// XSDKey.Constr.dispose checks its isDone flag.
                /// </summary>
                private void disposePrevious()
                {
                    if (this.nextOrNull != null)
                    {
                        this.outer.constructed = this.outer.constructed
                            .add(this.nextOrNull.dispose());
                    }
                }

                /// <summary>
                /// Trace for two keys: the first call appends nothing and opens key 0, the second
                /// appends key 0 and opens key 1, and done then appends key 1.
                /// </summary>
                public virtual UntypedConstr nextElemConstr()
                {
                    XSDKeys.Constr.ElemConstr self = this;
                    self.disposePrevious();
                    this.nextOrNull = XSDKey.constructor();
                    return this.nextOrNull.asUntyped();
                }

                /// <summary>
                /// isDone XOR true is not isDone, so a second done is rejected; the last pending
                /// key is appended before the builder is marked complete.
                /// </summary>
                public virtual void done()
                {
                    bool flag = true;
                    XSDKeys.Constr.ElemConstr self = this;
                    SchemaException.ensure(this.outer.isDone ^ flag);
                    self.disposePrevious();
                    this.outer.isDone = true;
                }
        public ElemConstr(XSDKeys.Constr outer)
        {
    if (outer == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                }
    this.outer = outer;
    this.nextOrNull = null;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString()
                {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }
    }
}
