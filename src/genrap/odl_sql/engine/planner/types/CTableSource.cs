/*
 * Represents a table source as a tagged union with four cases: a DbTable (tag 0), a subcore string
 * (1), a DbFunction (2) and an AggrExt integer (3). The payload sits in one Object slot next to
 * the tag. Callers build instances through the create and mk factories, test the case with an is
 * method, then read the payload with the matching as method. Each as method fails through
 * SchemaException.ensure on the wrong case. Apart from the lazily cached hash, fields are
 * readonly, so equality and hashing depend only on tag and payload.
 */
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using java.lang;
using Boolean = System.Boolean;
namespace genrap.odl_sql.engine.planner.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class CTableSource : ImmObject
    {
        private const int TYPE_HASH = 1985539398;
        /// <summary>
        /// Cached hash code. 0 means not yet computed, which is why GetHashCode never stores 0
        /// here.
        /// </summary>
        private int hash;
        /// <summary>
        /// Case tag: 0 DbTable, 1 subcore string, 2 DbFunction, 3 AggrExt integer. The is methods
        /// test it, and eq compares it before the payload.
        /// </summary>
        private readonly int variant;
        private readonly System.Object value;
        
        /// <summary>
        /// Private, so the factories below are the only way in, and they pass only tags 0 to 3.
        /// </summary>
        private CTableSource(int variant, System.Object value)
        {
            this.hash = 0;
            // Every case carries a payload, so null is rejected here. Later code casts and
            // dereferences value without its own null checks.
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static CTableSource createDbTable(DbTable value)
        {
            return new CTableSource(0, value);
        }

        public static CTableSource createSubcore(System.String value)
        {
            return new CTableSource(1, value);
        }

        public static CTableSource createFunction(DbFunction value)
        {
            return new CTableSource(2, value);
        }

        public static CTableSource createAggrExt(System.Int32 value)
        {
            // The int is boxed in java.lang.Integer so it fits the Object slot. eq then compares
            // it by numeric value through Integer.Equals, and asAggrExt unboxes it again with
            // intValue.
            return new CTableSource(3, new Integer(value));
        }

        /// <summary>
        /// Convenience factory: builds the DbTable from its parts through DbTable.create, then
        /// wraps it as case 0.
        /// </summary>
        public static CTableSource mkDbTable(EntityKind entityKind, System.String tableAlias, DbTableKind kind, Columns marks, System.Boolean singular, System.Boolean domainTable)
        {
            return createDbTable(DbTable.create(entityKind, tableAlias, kind, marks, singular, domainTable));
        }

        /// <summary>
        /// Builds a DbFunction from a FunctionRef, alias, arguments and marks, then wraps it as
        /// case 2.
        /// </summary>
        public static CTableSource mkFunction(genrap.odl.intf.types.expr.FunctionRef func, System.String functionAlias, CExprs args, Columns marks)
        {
            return createFunction(DbFunction.create(func, functionAlias, args, marks));
        }

        public virtual System.Boolean isDbTable()
        {
            return this.variant == 0;
        }
        
        /// <summary>
        /// Throws through SchemaException.ensure when called on another case, so callers test
        /// isDbTable first.
        /// </summary>
        public virtual DbTable asDbTable()
        {
            schema.runtime.err.SchemaException.ensure(this.isDbTable());
            return (DbTable)this.value;
        }
        
        public virtual System.Boolean isSubcore()
        {
            return this.variant == 1;
        }
        
        public virtual System.String asSubcore()
        {
            schema.runtime.err.SchemaException.ensure(this.isSubcore());
            return (System.String)this.value;
        }
        
        public virtual System.Boolean isFunction()
        {
            return this.variant == 2;
        }
        
        public virtual DbFunction asFunction()
        {
            schema.runtime.err.SchemaException.ensure(this.isFunction());
            return (DbFunction)this.value;
        }
        
        public virtual System.Boolean isAggrExt()
        {
            return this.variant == 3;
        }
        
        public virtual System.Int32 asAggrExt()
        {
            schema.runtime.err.SchemaException.ensure(this.isAggrExt());
            return ((Integer)this.value).intValue();
        }
        
        /// <summary>
        /// Only checks that the tag is one of the four known cases. Every branch is empty, so the
        /// sole effect is the Err.errM throw for any other tag.
        /// </summary>
        public virtual void  match()
        {
            if (this.isDbTable())
            {
            }
            else if (this.isSubcore())
            {
            }
            else if (this.isFunction())
            {
            }
            else if (this.isAggrExt())
            {
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }
        
        /// <summary>
        /// Like match, but each branch also calls that case's as accessor, which checks the tag
        /// again and casts the payload.
        /// </summary>
        public virtual void  matchUnpack()
        {
            if (this.isDbTable())
            {
                this.asDbTable();
            }
            else if (this.isSubcore())
            {
                this.asSubcore();
            }
            else if (this.isFunction())
            {
                this.asFunction();
            }
            else if (this.isAggrExt())
            {
                this.asAggrExt();
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }
        
        /// <summary>
        /// Renders the case name with its payload in parentheses; for example, createSubcore("x")
        /// prints as subcore(x). An unknown tag throws SchemaException.err.
        /// </summary>
        public override System.String ToString()
        {
            if (this.isDbTable())
                return new StringBuffer().append("dbTable(").append(this.asDbTable()).append(")").ToString();
            if (this.isSubcore())
                return new StringBuffer().append("subcore(").append(this.asSubcore()).append(")").ToString();
            if (this.isFunction())
                return new StringBuffer().append("function(").append(this.asFunction()).append(")").ToString();
            if (this.isAggrExt())
                return new StringBuffer().append("aggrExt(").append(this.asAggrExt()).append(")").ToString();
            throw schema.runtime.err.SchemaException.err();
        }
        
        public virtual System.Boolean eq(CTableSource obj)
        {
            if (obj == null)
                return false;
            if ((System.Object) this == (System.Object) obj)
                return true;
            // Equal only when both tag and payload match. For example, two createAggrExt(5)
            // results are equal because their boxed Integers compare by value, even though they
            // are different objects.
            if ((this.variant == obj.variant) && ((this.value == null)?obj.value == null:this.value.Equals(obj.value)))
            {
                return true;
            }
            return false;
        }
        
        public override System.Boolean Equals(System.Object obj)
        {
            return obj is CTableSource && this.eq((CTableSource)obj);
        }

        public override System.Int32 GetHashCode()
        {
            // The hash is computed once and cached. A result of 0 is replaced by TYPE_HASH so this
            // check still works on later calls.
            if (this.hash == 0)
            {
                // Seeds the hash from the tag alone: variant 0 gives 0*(-79)+1601 = 1601, 1 gives
                // 1523, 2 gives 1447, and 3 gives 1373.
                System.Int32 h_ = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    // A string payload is hashed with the J# runtime string hash rather than
                    // System.String.GetHashCode. Other payloads use their own GetHashCode, and the
                    // result is XORed into the tag seed.
                    h_ ^= (this.value is System.String)?com.ms.vjsharp.lang.StringImpl.hashCode((System.String)this.value):this.value.GetHashCode();
                }
                else
                {
                    h_ ^= TYPE_HASH;
                }
                this.hash = (h_ != 0)?h_:TYPE_HASH;
            }
            return this.hash;
        }
    }
}
