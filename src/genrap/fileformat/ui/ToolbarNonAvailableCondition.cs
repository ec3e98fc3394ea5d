/*
 * Represents a value with one required string field, key, which is fixed once an instance exists;
 * setKey returns a new instance instead of editing this one. Constr and its nested StructBuilder
 * assemble a value field by field through the schema runtime's struct constructor interface.
 * FieldsTraverser exposes the key back as field 0. Builder state is a counter of started fields,
 * the pending key constructor and the finished key string; done must come after the key field and
 * before dispose. The hash is computed lazily and cached.
 */
using com.ms.vjsharp.cor;

namespace genrap.fileformat.ui
{
    using SimpleConstr = schema.runtime.accessors.constructors.SimpleConstr;
    using StructConstr = schema.runtime.accessors.constructors.StructConstr;
    using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
    using StructTraverser = schema.runtime.accessors.traversers.StructTraverser;
    using SimpleVal = schema.runtime.accessors.types.SimpleVal;
    using StringBuffer = java.lang.StringBuffer;
    using StringImpl = com.ms.vjsharp.lang.StringImpl;
    using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
    using SchemaException = schema.runtime.err.SchemaException;
    using ImmObject = schema.runtime.datatypes.ImmObject;
    using Schema = schema.runtime.types.Schema;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ToolbarNonAvailableCondition : ImmObject
    {
        
        /// <summary>
        /// Never null: create and setKey both reject null before calling the private constructor,
        /// the only one.
        /// </summary>
        private readonly string key;
        
        public static readonly Schema SCHEMA;
        public const string TYPE_NAME = "ToolbarNonAvailableCondition";
        /// <summary>
        /// The same value seeds GetHashCode as a literal and replaces a zero result there.
        /// </summary>
        private const int TYPE_HASH = 229156196;
        
        /// <summary>
        /// Cached hash; 0 means not yet computed, which is why GetHashCode never stores 0.
        /// </summary>
        private int hash;
        
        private ToolbarNonAvailableCondition(string key)
        {
            this.hash = 0;
            this.key = key;
        }
        
        /// <summary>
        /// Factory for outside callers; a null key fails through SchemaException.ensure instead of
        /// yielding an instance without a key.
        /// </summary>
        public static ToolbarNonAvailableCondition create(string key)
        {
            SchemaException.ensure(key != null);
            return new ToolbarNonAvailableCondition(key);
        }
        
        public virtual string getKey()
        {
            return this.key;
        }
        
        /// <summary>
        /// Leaves this instance untouched and returns a fresh one with hash 0, so its hash is
        /// computed anew on first use.
        /// </summary>
        public virtual ToolbarNonAvailableCondition setKey(string key)
        {
            SchemaException.ensure(key != null);
            return new ToolbarNonAvailableCondition(key);
        }
        
        /// <summary>
        /// A key of abc prints as "{key=abc}".
        /// </summary>
        public override string ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("key=");
            buf.append(this.getKey());
            buf.append("}");
            return buf.ToString();
        }
        
        public override bool Equals(object obj)
        {
            return obj is ToolbarNonAvailableCondition && this.eq(((ToolbarNonAvailableCondition) (obj)));
        }
        
        /// <summary>
        /// Null gives false and the same reference gives true without comparison; otherwise only
        /// the key decides.
        /// </summary>
        public virtual bool eq(ToolbarNonAvailableCondition obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return genrap.fileformat.ui.ToolbarNonAvailableCondition.eqKey(this, obj);
        }
        
        /// <summary>
        /// Handles a null on either side, then compares the two key strings with StringImpl.equals.
        /// </summary>
        private static bool eqKey(ToolbarNonAvailableCondition o1, ToolbarNonAvailableCondition o2)
        {
            string val = o1.getKey();
            string val2 = o2.getKey();
            return val == null?val2 == null:(val2 != null && StringImpl.equals(val, val2));
        }
        
        /// <summary>
        /// Equal keys give equal hashes, in line with eq, because the key is the only input mixed
        /// in.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int h;
                h = 229156196;
                // The key's hash plus a constant is computed in int arithmetic, which wraps on
                // overflow in an unchecked context, and then XORed into the seed.
                h ^= ((int) (StringImpl.hashCode(this.key) + 1227380495));
                // A zero result is swapped for the seed, so the cache ends up non-zero and the
                // work is not repeated on later calls.
                this.hash = h == 0?229156196:h;
            }
            return this.hash;
        }
        
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new ToolbarNonAvailableCondition.FieldsTraverser(this));
        }
        
        [JavaFlags(25)]
        public static ToolbarNonAvailableCondition.Constr constructor()
        {
            return new ToolbarNonAvailableCondition.Constr();
        }
        
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Gathers the key while StructBuilder is driven: nextFieldConstr once for the key, then
        /// the caller fills the returned constructor, then done; dispose then builds the instance.
        /// </summary>
        [JavaFlags(41)]
        public class Constr
        {
            
            /// <summary>
            /// Number of fields started; the key is field 0, so done expects exactly 1.
            /// </summary>
            private int next;
            
            private bool isDone;
            
            /// <summary>
            /// Key constructor handed out and not yet read back, or null.
            /// </summary>
            private SimpleConstr keyConstrOrNull;
            
            private string keyVal;
            
            [JavaFlags(2)]
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.keyConstrOrNull = null;
            }
            
            public virtual UntypedConstr asUntyped()
            {
                return new schema.runtime.accessors.constructors.UntypedConstr(new ToolbarNonAvailableCondition.Constr.StructBuilder(this));
            }
            
            /// <summary>
            /// Builds a new instance on every call after done; create's null check applies to
            /// keyVal here.
            /// </summary>
            public virtual ToolbarNonAvailableCondition dispose()
            {
                SchemaException.ensure(this.isDone);
                return ToolbarNonAvailableCondition.create(this.keyVal);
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
            /// Writes straight into its owner's fields, so builders made by repeated asUntyped
            /// calls on one Constr advance the same counter.
            /// </summary>
            [JavaFlags(32)]
            [InnerAttribute()]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            public class StructBuilder : StructConstr
            {
                
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private ToolbarNonAvailableCondition.Constr owner;
                
                /// <summary>
                /// Turns the field started last, at index next - 1, into its value. At -1 nothing
                /// has started yet; at 0 the key constructor is disposed, its value is read as a
                /// string and the pending reference is cleared. Any higher index fails.
                /// </summary>
                private void disposePrevious()
                {
                    switch (this.owner.next - 1)
                    {
                        
                        case -1: 
                            
                            break;
                        
                        case 0: 
                            
                            SchemaException.ensure(this.owner.keyConstrOrNull != null);
                            this.owner.keyVal = this.owner.keyConstrOrNull.dispose().asString();
                            this.owner.keyConstrOrNull = null;
                            break;
                        
                        default: 
                            
                            throw SchemaException.err();
                        
                    }
                }
                
                public virtual UntypedConstr nextFieldConstr()
                {
                    StructBuilder t_this = this;
                    t_this.disposePrevious();
                    // next is read, then incremented: the first call sees 0, creates the key
                    // constructor and leaves next at 1. A second call first stores the key through
                    // disposePrevious, then sees 1 and fails, because no field 1 exists.
                    switch (this.owner.next++)
                    {
                        
                        case 0: 
                            
                            this.owner.keyConstrOrNull = SimpleConstr.create();
                            return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.keyConstrOrNull);
                        
                        default: 
                            
                            throw SchemaException.err();
                        
                    }
                }
                
                /// <summary>
                /// The only field is required, so there is no optional field to skip; each call
                /// flushes the previous field, increments next and then fails.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    StructBuilder t_this = this;
                    t_this.disposePrevious();
                    switch (this.owner.next++)
                    {
                        
                        default: 
                            
                            throw SchemaException.err();
                        
                    }
                }
                
                /// <summary>
                /// No field declares a default, so this always fails.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    throw SchemaException.err();
                }
                
                public virtual void done()
                {
                    bool t_true = true;
                    StructBuilder t_this = this;
                    // Same as !isDone: done may run only once.
                    SchemaException.ensure(this.owner.isDone ^ t_true);
                    // Requires the key field to have been started; calling done directly after
                    // construction fails here, before any key value is read.
                    SchemaException.ensure(this.owner.next == 1);
                    t_this.disposePrevious();
                    this.owner.isDone = true;
                }
                
                /// <summary>
                /// A null owner makes GetType throw NullReferenceException, so construction fails
                /// instead of leaving a builder without an owner.
                /// </summary>
                public StructBuilder(ToolbarNonAvailableCondition.Constr a)
                {
                    this.owner = a;
                    if (a == null)
                    {
                        a.GetType();
                    }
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
        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        public class FieldsTraverser : StructTraverser
        {
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private ToolbarNonAvailableCondition source;
            
            /// <summary>
            /// Index 0 is the key, returned wrapped as a string value; any other index fails.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    
                    case 0: 
                        
                        return new schema.runtime.accessors.traversers.SchemaTraverser(SimpleVal.createString(this.source.getKey()));
                    
                    default: 
                        
                        throw SchemaException.err();
                    
                }
            }
            
            /// <summary>
            /// Always false, since key has no default value.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }
            
            public FieldsTraverser(ToolbarNonAvailableCondition a)
            {
                this.source = a;
                if (a == null)
                {
                    a.GetType();
                }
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
        static ToolbarNonAvailableCondition()
        {
            {
                SCHEMA = new Schema("schema/genrap/fileformat/ui/ToolbarNonAvailableCondition");
                {
                    // The definition declares key as a required string, which is why the builder
                    // treats field 0 as mandatory and has nothing to skip.
                    SCHEMA.init("ToolbarNonAvailableCondition {key string required;};");
                }
            }
        }
    }
}
