/*
 * Holds an ordered list of XSDKey elements on top of an ObjectArray. Each modifying call returns a
 * new XSDKeys built from the array operation's result and leaves this one's field unchanged.
 * Elements passed to add, put and insert must be non-null. The nested Constr builds a list step by
 * step: ElemConstr hands out one XSDKey constructor per element, and each pending element is
 * disposed and appended when the next one is requested or when done is called. Constr.dispose then
 * returns the finished list, and Traver walks the list in index order, returning each element's
 * own traverser.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformatold.types.xml;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;
using java.lang;
using Object = System.Object;

namespace genrap.fileformatold.types.xml
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class XSDKeys : ImmObject
    {
        /// <summary>
        /// Shared empty list that every Constr starts from.
        /// </summary>
        public static readonly XSDKeys EMPTY = new XSDKeys(ObjectArray.ZERO);
        
        public static readonly Schema SCHEMA = new Schema(typeof(XSDKeys));
        
        public const string TYPE_NAME = "XSDKeys";
        
        /// <summary>
        /// Backing storage; readonly, so a given XSDKeys always refers to the same array object.
        /// </summary>
        private readonly ObjectArray arr;
        
        private XSDKeys(ObjectArray arr)
        {
            this.arr = arr;
        }
        
        public XSDKeys()
            : this(ObjectArray.ZERO)
        {
        }
        
        /// <summary>
        /// Compares only the backing arrays, so equality, like GetHashCode, follows arr.
        /// </summary>
        public virtual bool eq(XSDKeys obj)
        {
            return arr.Equals(obj.arr);
        }
        
        /// <summary>
        /// A null or non-XSDKeys argument fails the type test and gives false without reaching eq.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return obj is XSDKeys&&eq((XSDKeys) obj);
        }
        
        public virtual int size()
        {
            return arr.size();
        }
        
        /// <summary>
        /// Rejects null before touching the array; the result wraps whatever arr.add returns, and
        /// this instance keeps its own arr.
        /// </summary>
        public virtual XSDKeys add(XSDKey elem)
        {
            SchemaException.ensure(elem != null);
            return new XSDKeys(arr.add(elem));
        }
        
        public virtual XSDKeys put(int i, XSDKey elem)
        {
            SchemaException.ensure(elem != null);
            return new XSDKeys(arr.put(i, elem));
        }
        
        public virtual XSDKeys insert(int pos, XSDKey elem)
        {
            SchemaException.ensure(elem != null);
            return new XSDKeys(arr.insert(pos, elem));
        }
        
        public virtual XSDKeys remove(int index)
        {
            return new XSDKeys(arr.remove(index));
        }
        
        public virtual XSDKeys move(int oldpos, int newpos)
        {
            return new XSDKeys(arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Appends obj's elements one at a time in index order through add, so each one passes
        /// add's null check; for example [a, b] concat [c] gives [a, b, c]. When obj is empty the
        /// loop never runs and this same instance is returned.
        /// </summary>
        public virtual XSDKeys concat(XSDKeys obj)
        {
            var res = this;
            for (var i = 0; i < obj.size(); i++)
            {
                res = res.add(obj.get(i));
            }
            return res;
        }
        
        public virtual XSDKey get(int ix)
        {
            return (XSDKey) arr.get(ix);
        }
        
        public virtual int find(XSDKey elem)
        {
            return arr.find(elem);
        }
        
        /// <summary>
        /// Produces a bracketed, comma-separated text such as [k1, k2]; the separator is skipped
        /// after the last element, and an empty list prints as [].
        /// </summary>
        public override string ToString()
        {
            var buf = new StringBuffer();
            buf.append("[");
            for (var i = 0; i < size(); i++)
            {
                buf.append(get(i));
                if (i < size() - 1)
                {
                    buf.append(", ");
                }
            }
            buf.append("]");
            return buf.ToString();
        }
        
        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }
        
        /// <summary>
        /// Wraps a Traver positioned before the first element of this list.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new Traver(this));
        }
        
        [JavaFlags(25)]
        public static Constr constructor()
        {
            return new Constr();
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Builds an XSDKeys in steps: the list in constructed grows only as element constructors
        /// are disposed, and isDone keeps dispose from running before done.
        /// </summary>
        [JavaFlags(41)]
        public class Constr
        {
            private XSDKeys constructed;
            private bool isDone;
            
            [JavaFlags(2)]
            public Constr()
            {
                constructed = EMPTY;
                isDone = false;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new ElemConstr(this));
            }
            
            /// <summary>
            /// Fails the ensure check unless ElemConstr.done has run, then returns the accumulated
            /// list.
            /// </summary>
            public virtual XSDKeys dispose()
            {
                SchemaException.ensure(isDone);
                return constructed;
            }
            
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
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

            [JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
            [InnerAttribute]
            [JavaFlags(32)]
            public class ElemConstr: ArrayConstr
            {
                /// <summary>
                /// Element constructor handed out most recently and not yet disposed; null until
                /// the first nextElemConstr call.
                /// </summary>
                private XSDKey.Constr nextOrNull;
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private XSDKeys.Constr owner;
                
                /// <summary>
                /// Disposes the pending element constructor and appends its value to the owner's
                /// list; does nothing before the first element. The field is not cleared here,
                /// because nextElemConstr replaces it right after and done can run only once.
                /// </summary>
                private void disposePrevious()
                {
                    if (nextOrNull != null)
                    {
                        owner.constructed = owner.constructed.add(nextOrNull.dispose());
                    }
                }
                
                /// <summary>
                /// Finishes the previous element first, so each element constructor must be
                /// completely filled before the next one is requested. With three elements, the
                /// first two are appended here and the third only in done.
                /// </summary>
                public virtual UntypedConstr nextElemConstr()
                {
                    var self = this;
                    self.disposePrevious();
                    nextOrNull = XSDKey.constructor();
                    return nextOrNull.asUntyped();
                }
                
                /// <summary>
                /// invert is true, so the check requires owner.isDone to be false, and a second
                /// done fails. The last pending element is then appended before the owner is marked
                /// done.
                /// </summary>
                public virtual void done()
                {
                    var invert = true;
                    var self = this;
                    SchemaException.ensure(owner.isDone ^ invert);
                    self.disposePrevious();
                    owner.isDone = true;
                }
                
                public
                ElemConstr(XSDKeys.Constr owner)
                {
                    this.owner = owner;
                    object val = owner;
                    if (owner == null)
                    {
                        ObjectImpl.getClass(val);
                    }
                    nextOrNull = null;
                }
                
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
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

        [JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
        [InnerAttribute]
        [JavaFlags(32)]
        public class Traver: ArrayTraverser
        {
            /// <summary>
            /// Index of the element that the next call to next returns; starts at 0.
            /// </summary>
            private int position;
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private XSDKeys keys;
            
            /// <summary>
            /// Checks hasNext, advances position, then returns the traverser of the element just
            /// passed. With two elements the calls yield element 0, then element 1, after which
            /// hasNext is false.
            /// </summary>
            public virtual SchemaTraverser next()
            {
                SchemaException.ensure(hasNext());
                position++;
                return keys.get(position - 1).traverser();
            }
            
            public virtual bool hasNext()
            {
                return position < keys.size();
            }
            
            public
            Traver(XSDKeys keys)
            {
                this.keys = keys;
                object th = keys;
                if (keys == null)
                {
                    ObjectImpl.getClass(th);
                }
                position = 0;
            }
            
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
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
