/*
 * Holds an ordered list of ToolbarElem values that is never edited in place: add, put, insert,
 * remove and move each wrap the ObjectArray returned by the underlying operation in a new
 * ToolbarElems. The receiver's own field is left as it was. Constr and its nested ArrayBuilder
 * build a list one element at a time through the schema runtime's untyped constructor interface.
 * ElemsTraverser walks a finished list and hands out each element's own traverser. A build must
 * run in order: asUntyped, then nextElemConstr once per element, then done, and only then dispose.
 */
using System;
using com.ms.vjsharp.cor;

namespace genrap.fileformat.ui
{
    using ArrayConstr = schema.runtime.accessors.constructors.ArrayConstr;
    using ArrayTraverser = schema.runtime.accessors.traversers.ArrayTraverser;
    using StringBuffer = java.lang.StringBuffer;
    using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
    using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;
    using SchemaException = schema.runtime.err.SchemaException;
    using ImmObject = schema.runtime.datatypes.ImmObject;
    using Schema = schema.runtime.types.Schema;
    using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ToolbarElems : ImmObject
    {
        
        /// <summary>
        /// Shared empty list that every Constr starts from; it is assigned in the static
        /// constructor, which runs before any static member is read.
        /// </summary>
        public static readonly ToolbarElems EMPTY;
        public static readonly Schema SCHEMA;
        public const string TYPE_NAME = "ToolbarElems";
        
        /// <summary>
        /// Readonly, so an instance keeps the same array reference for life, and every edit
        /// produces a new ToolbarElems instead.
        /// </summary>
        private readonly ObjectArray arr;
        
        private ToolbarElems(ObjectArray arr)
        {
            this.arr = arr;
        }
        
        public ToolbarElems() : 
                this(ObjectArray.ZERO)
        {
        }
        
        /// <summary>
        /// Reads obj.arr directly, so obj must not be null; Equals guarantees that through its type
        /// test before calling here.
        /// </summary>
        public virtual bool eq(ToolbarElems obj)
        {
            return this.arr.Equals(obj.arr);
        }
        
        public override bool Equals(object obj)
        {
            return obj is ToolbarElems && this.eq(((ToolbarElems) (obj)));
        }
        
        public virtual int size()
        {
            return this.arr.size();
        }
        
        /// <summary>
        /// Rejects null through SchemaException.ensure before touching the array; put and insert do
        /// the same, so none of these three lets a null element in.
        /// </summary>
        public virtual ToolbarElems add(ToolbarElem elem)
        {
            SchemaException.ensure(elem != null);
            return new ToolbarElems(this.arr.add(elem));
        }
        
        public virtual ToolbarElems put(int i, ToolbarElem elem)
        {
            SchemaException.ensure(elem != null);
            return new ToolbarElems(this.arr.put(i, elem));
        }
        
        public virtual ToolbarElems insert(int pos, ToolbarElem elem)
        {
            SchemaException.ensure(elem != null);
            return new ToolbarElems(this.arr.insert(pos, elem));
        }
        
        public virtual ToolbarElems remove(int index)
        {
            return new ToolbarElems(this.arr.remove(index));
        }
        
        public virtual ToolbarElems move(int oldpos, int newpos)
        {
            return new ToolbarElems(this.arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Appends obj's elements one at a time through add, so each is null-checked again; for [a,
        /// b].concat([c]) the loop runs once and returns [a, b, c]. When obj is empty the loop
        /// never runs and this same instance comes back, not a copy.
        /// </summary>
        public virtual ToolbarElems concat(ToolbarElems obj)
        {
            ToolbarElems res = this;
            for (int i = 0; i < obj.size(); i++)
            {
                res = res.add(obj.get(i));
            }
            return res;
        }
        
        /// <summary>
        /// The cast holds because elements enter only through methods typed to ToolbarElem, and
        /// Constr also appends through add.
        /// </summary>
        public virtual ToolbarElem get(int ix)
        {
            return ((ToolbarElem) (this.arr.get(ix)));
        }
        
        public virtual int find(ToolbarElem elem)
        {
            return this.arr.find(elem);
        }
        
        /// <summary>
        /// Puts ", " between elements but not after the last one, at index size() - 1, so two
        /// elements print as "[x, y]" and an empty list as "[]".
        /// </summary>
        public override string ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("[");
            for (int i = 0; i < this.size(); i++)
            {
                buf.append(((object) (this.get(i))));
                if (i < (this.size() - 1))
                {
                    buf.append((", "));
                }
            }
            buf.append("]");
            return buf.ToString();
        }
        
        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }
        
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new ToolbarElems.ElemsTraverser(this));
        }
        
        [JavaFlags(25)]
        public static ToolbarElems.Constr constructor()
        {
            return new ToolbarElems.Constr();
        }
        
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Accumulates a ToolbarElems while the schema runtime feeds it elements; ArrayBuilder
        /// writes constructed and isDone directly, and dispose hands out the result only after
        /// done.
        /// </summary>
        [JavaFlags(41)]
        public class Constr
        {
            
            /// <summary>
            /// Replaced by a list one element longer each time the builder finishes an element.
            /// </summary>
            private ToolbarElems constructed;
            
            private bool isDone;
            
            [JavaFlags(2)]
            public Constr()
            {
                this.constructed = ToolbarElems.EMPTY;
                this.isDone = false;
            }
            
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                return new schema.runtime.accessors.constructors.UntypedConstr(new ToolbarElems.Constr.ArrayBuilder(this));
            }
            
            /// <summary>
            /// Fails through SchemaException.ensure unless done has run; later calls return the
            /// same accumulated instance.
            /// </summary>
            public virtual ToolbarElems dispose()
            {
                SchemaException.ensure(this.isDone);
                return this.constructed;
            }
            
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
            
            /// <summary>
            /// Keeps at most one element constructor open. An element is appended to the owner's
            /// list only when the next one is requested or done runs, so the caller must finish
            /// filling an element before moving on.
            /// </summary>
            [JavaFlags(32)]
            [InnerAttribute()]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
            public class ArrayBuilder : ArrayConstr
            {
                
                private ToolbarElem.Constr nextOrNull;
                
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private ToolbarElems.Constr owner;
                
                private void disposePrevious()
                {
                    if (this.nextOrNull != null)
                    {
                        this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
                    }
                }
                
                /// <summary>
                /// Flushes the previous element first, so elements land in request order. With
                /// three calls followed by done, the first element is appended on the second call,
                /// the second on the third, and the third by done.
                /// </summary>
                public virtual UntypedConstr nextElemConstr()
                {
                    ArrayBuilder t_this = this;
                    t_this.disposePrevious();
                    this.nextOrNull = ToolbarElem.constructor();
                    return this.nextOrNull.asUntyped();
                }
                
                public virtual void done()
                {
                    bool t_true = true;
                    ArrayBuilder t_this = this;
                    // isDone ^ true equals !isDone, so a second call to done fails here before
                    // anything is appended.
                    SchemaException.ensure(this.owner.isDone ^ t_true);
                    t_this.disposePrevious();
                    this.owner.isDone = true;
                }
                
                /// <summary>
                /// With a null argument the GetType call throws NullReferenceException, so
                /// construction fails instead of producing a builder with no owner.
                /// </summary>
                public ArrayBuilder(Constr a)
                {
                    this.owner = a;
                    if (a == null)
                    {
                        a.GetType();
                    }
                    this.nextOrNull = null;
                }
                
                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
        
        /// <summary>
        /// Walks a ToolbarElems from index 0 upward; traverser() creates a fresh instance for each
        /// walk.
        /// </summary>
        [JavaFlags(32)]
        [InnerAttribute()]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
        public class ElemsTraverser : ArrayTraverser
        {
            
            private int position;
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private ToolbarElems source;
            
            /// <summary>
            /// Checks hasNext first, so a call past the end fails through SchemaException.ensure
            /// instead of reading out of range. position is advanced before the lookup, hence the -
            /// 1; for a two-element list, calls return elements 0 and 1, and a third call fails.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser next()
            {
                SchemaException.ensure(this.hasNext());
                this.position++;
                return this.source.get(this.position - 1).traverser();
            }
            
            public virtual bool hasNext()
            {
                return this.position < this.source.size();
            }
            
            public ElemsTraverser(ToolbarElems a)
            {
                this.source = a;
                if (a == null)
                {
                    a.GetType();
                }
                this.position = 0;
            }
            
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
        static ToolbarElems()
        {
            {
                EMPTY = new ToolbarElems();
                SCHEMA = new Schema("schema/genrap/fileformat/ui/ToolbarElems");
                {
                    // The definition text names ToolbarElem as the element type, matching what
                    // add, put, insert and get accept.
                    SCHEMA.init("ToolbarElems {ToolbarElem};");
                }
            }
        }
    }
}
