using System;
using com.ms.vjsharp.cor;

namespace genrap.fileformat.ui
{
    using ArrayConstr = schema.runtime.accessors.constructors.ArrayConstr;
    using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
    using ArrayTraverser = schema.runtime.accessors.traversers.ArrayTraverser;
    using StringBuffer = java.lang.StringBuffer;
    using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;
    using SchemaException = schema.runtime.err.SchemaException;
    using ImmObject = schema.runtime.datatypes.ImmObject;
    using Schema = schema.runtime.types.Schema;
    using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
    
    /// <summary>
    /// Immutable ordered list of ToolbarView values; every edit returns a new
    /// instance.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ToolbarsView : ImmObject
    {
        
        /// <summary>
        /// Shared empty list, created in the static constructor; builders start from it.
        /// </summary>
        public static readonly ToolbarsView EMPTY;
        public static readonly Schema SCHEMA;
        public const string TYPE_NAME = "ToolbarsView";
        
        private readonly ObjectArray arr;
        
        private ToolbarsView(ObjectArray arr)
        {
            this.arr = arr;
        }
        
        public ToolbarsView() : 
                this(ObjectArray.ZERO)
        {
        }
        
        public virtual bool eq(ToolbarsView obj)
        {
            // Equality is delegated to the backing array, so element order matters; a null
            // argument is not guarded here.
            return this.arr.Equals(obj.arr);
        }
        
        public override bool Equals(object obj)
        {
            return obj is ToolbarsView && this.eq(((ToolbarsView) (obj)));
        }
        
        public virtual int size()
        {
            return this.arr.size();
        }
        
        /// <summary>
        /// Null elements are rejected so the list never holds null and get() never returns one.
        /// </summary>
        public virtual ToolbarsView add(ToolbarView elem)
        {
            SchemaException.ensure(elem != null);
            return new ToolbarsView(this.arr.add(elem));
        }
        
        /// <summary>
        /// Replaces the element at index i; index range checking is left to the backing array.
        /// </summary>
        public virtual ToolbarsView put(int i, ToolbarView elem)
        {
            SchemaException.ensure(elem != null);
            return new ToolbarsView(this.arr.put(i, elem));
        }
        
        public virtual ToolbarsView insert(int pos, ToolbarView elem)
        {
            SchemaException.ensure(elem != null);
            return new ToolbarsView(this.arr.insert(pos, elem));
        }
        
        public virtual ToolbarsView remove(int index)
        {
            return new ToolbarsView(this.arr.remove(index));
        }
        
        /// <summary>
        /// Moves one element from oldpos to newpos, shifting the others; the count stays the same.
        /// </summary>
        public virtual ToolbarsView move(int oldpos, int newpos)
        {
            return new ToolbarsView(this.arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Appends the elements of obj one by one; an empty obj returns this same instance.
        /// </summary>
        public virtual ToolbarsView concat(ToolbarsView obj)
        {
            ToolbarsView res = this;
            for (int i = 0; i < obj.size(); i++)
            {
                res = res.add(obj.get(i));
            }
            return res;
        }
        
        public virtual ToolbarView get(int ix)
        {
            return ((ToolbarView) (this.arr.get(ix)));
        }
        
        /// <summary>
        /// Lookup uses ObjectArray.find, so the match rule is whatever it applies.
        /// </summary>
        public virtual int find(ToolbarView elem)
        {
            return this.arr.find(elem);
        }
        
        /// <summary>
        /// Produces the form "[a, b]"; an empty list gives "[]".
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
            // Hash comes from the backing array so it agrees with Equals.
            return this.arr.GetHashCode();
        }
        
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new ToolbarsView.ConditionsTraverser(this));
        }
        
        [JavaFlags(25)]
        public static ToolbarsView.Constr constructor()
        {
            return new ToolbarsView.Constr();
        }
        
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Step-by-step builder used when reading; dispose() needs done() to have been called
        /// first.
        /// </summary>
        [JavaFlags(41)]
        public class Constr
        {
            
            private ToolbarsView constructed;
            
            private bool isDone;
            
            [JavaFlags(2)]
            public Constr()
            {
                // Elements are appended to the immutable shared empty list, which is never
                // changed.
                this.constructed = ToolbarsView.EMPTY;
                this.isDone = false;
            }
            
            public virtual UntypedConstr asUntyped()
            {
                return new schema.runtime.accessors.constructors.UntypedConstr(new ToolbarsView.Constr.ArrayBuilder(this));
            }
            
            public virtual ToolbarsView dispose()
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
            
            [JavaFlags(32)]
            [InnerAttribute()]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
            public class ArrayBuilder : ArrayConstr
            {
                
                /// <summary>
                /// Builder of the condition now being filled, or null before the first one; it is
                /// flushed when the next condition starts or when done() runs.
                /// </summary>
                private ToolbarView.Constr nextOrNull;
                
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private ToolbarsView.Constr owner;
                
                /// <summary>
                /// Appends the pending condition; its dispose() throws if its key was never
                /// completed.
                /// </summary>
                private void disposePrevious()
                {
                    if (this.nextOrNull != null)
                    {
                        this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
                    }
                }
                
                public virtual UntypedConstr nextElemConstr()
                {
                    ArrayBuilder t_this = this;
                    // The previous condition must be flushed before a new builder replaces it,
                    // otherwise it would be lost.
                    t_this.disposePrevious();
                    this.nextOrNull = ToolbarView.constructor();
                    return this.nextOrNull.asUntyped();
                }
                
                public virtual void done()
                {
                    bool t_true = true;
                    ArrayBuilder t_this = this;
                    // done() may run only once; a second call throws.
                    SchemaException.ensure(this.owner.isDone ^ t_true);
                    // Flushes the last condition; with no elements the result is the empty list.
                    t_this.disposePrevious();
                    this.owner.isDone = true;
                }
                
                public ArrayBuilder(ToolbarsView.Constr a)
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
        
        [JavaFlags(32)]
        [InnerAttribute()]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
        public class ConditionsTraverser : ArrayTraverser
        {
            
            /// <summary>
            /// Index of the next condition to return; it starts at 0.
            /// </summary>
            private int position;
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private ToolbarsView source;
            
            public virtual schema.runtime.accessors.traversers.SchemaTraverser next()
            {
                // Calling next() past the end throws instead of indexing out of range.
                SchemaException.ensure(this.hasNext());
                this.position++;
                return this.source.get(this.position - 1).traverser();
            }
            
            public virtual bool hasNext()
            {
                return this.position < this.source.size();
            }
            
            public ConditionsTraverser(ToolbarsView a)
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
        static ToolbarsView()
        {
            {
                EMPTY = new ToolbarsView();
                SCHEMA = new Schema("schema/genrap/fileformat/ui/ToolbarsView");
                {
                    // Schema text: a list of ToolbarView values.
                    SCHEMA.init("ToolbarsView {ToolbarView};");
                }
            }
        }
    }
}
