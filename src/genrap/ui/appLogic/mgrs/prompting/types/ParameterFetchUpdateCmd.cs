/*
 * Bundles the five inputs of one parameter fetch update into a single immutable value: argument
 * values, schema, data limit, parameter prompts and privilege option. create rejects a null for
 * any of the five before building. Each setX repeats that check for its own field and returns a
 * copy with only that field replaced, so instances built through these methods have all five
 * fields set. eq compares the fields one by one, and GetHashCode folds their hashes into a cached
 * value. As a result, two commands with the same contents compare equal and hash alike.
 */
#pragma warning disable 109
#pragma warning disable 649
#pragma warning disable 169
namespace genrap.ui.appLogic.mgrs.prompting.types
{
    using ocean = global::ocean;
    using schema = global::schema;
    
    
    [global::com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
    public class ParameterFetchUpdateCmd : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Seed of the hash, and the value used when the folded hash comes out zero.
        /// </summary>
        private const int TYPE_HASH = 1699706368;
        
        /// <summary>
        /// Cached hash; zero means not yet computed, and a computed hash is never stored as zero.
        /// </summary>
        private int hash;
        
        private readonly ParamValues args;
        
        private readonly genrap.odl.intf.types.erschema.ODDLSchema schema;
        
        private readonly genrap.odl.intf.types.query.DataLimit limit;
        
        private readonly genrap.reportschema.document.ParameterPrompts prompts;
        
        private readonly genrap.odl.intf.types.erschema.SchemaPrivilegesOption priv;
        
        /// <summary>
        /// Private, so outside code obtains instances through create or a setter, and each of these
        /// checks its arguments first.
        /// </summary>
        private ParameterFetchUpdateCmd(ParamValues args, genrap.odl.intf.types.erschema.ODDLSchema schema, genrap.odl.intf.types.query.DataLimit limit, genrap.reportschema.document.ParameterPrompts prompts, genrap.odl.intf.types.erschema.SchemaPrivilegesOption priv)
        {
            this.hash = 0;
            this.args = args;
            this.schema = schema;
            this.limit = limit;
            this.prompts = prompts;
            this.priv = priv;
        }
        
        /// <summary>
        /// Each ensure fails through SchemaException when its argument is null, checked in the
        /// order args, schema, limit, prompts, priv. Nothing is built unless all five pass.
        /// </summary>
        public static ParameterFetchUpdateCmd create(ParamValues args, genrap.odl.intf.types.erschema.ODDLSchema schema, genrap.odl.intf.types.query.DataLimit limit, genrap.reportschema.document.ParameterPrompts prompts, genrap.odl.intf.types.erschema.SchemaPrivilegesOption priv)
        {
            global::schema.runtime.err.SchemaException.ensure((!(((args == null)))));
            global::schema.runtime.err.SchemaException.ensure((!(((schema == null)))));
            global::schema.runtime.err.SchemaException.ensure((!(((limit == null)))));
            global::schema.runtime.err.SchemaException.ensure((!(((prompts == null)))));
            global::schema.runtime.err.SchemaException.ensure((!(((priv == null)))));
            return new ParameterFetchUpdateCmd(args, schema, limit, prompts, priv);
        }
        
        public virtual ParamValues getArgs()
        {
            return this.args;
        }
        
        public virtual genrap.odl.intf.types.erschema.ODDLSchema getSchema()
        {
            return this.schema;
        }
        
        public virtual genrap.odl.intf.types.query.DataLimit getLimit()
        {
            return this.limit;
        }
        
        public virtual genrap.reportschema.document.ParameterPrompts getPrompts()
        {
            return this.prompts;
        }
        
        public virtual genrap.odl.intf.types.erschema.SchemaPrivilegesOption getPriv()
        {
            return this.priv;
        }
        
        /// <summary>
        /// Keeps the other four fields from this instance and leaves this instance unchanged; the
        /// other four setters follow the same pattern for their own field.
        /// </summary>
        public virtual ParameterFetchUpdateCmd setArgs(ParamValues args)
        {
            global::schema.runtime.err.SchemaException.ensure(!(((args == null))));
            return new ParameterFetchUpdateCmd(args, this.schema, this.limit, this.prompts, this.priv);
        }
        
        public virtual ParameterFetchUpdateCmd setSchema(genrap.odl.intf.types.erschema.ODDLSchema schema)
        {
            global::schema.runtime.err.SchemaException.ensure(!(((schema == null))));
            return new ParameterFetchUpdateCmd(this.args, schema, this.limit, this.prompts, this.priv);
        }
        
        public virtual ParameterFetchUpdateCmd setLimit(genrap.odl.intf.types.query.DataLimit limit)
        {
            global::schema.runtime.err.SchemaException.ensure(!(((limit == null))));
            return new ParameterFetchUpdateCmd(this.args, this.schema, limit, this.prompts, this.priv);
        }
        
        public virtual ParameterFetchUpdateCmd setPrompts(genrap.reportschema.document.ParameterPrompts prompts)
        {
            global::schema.runtime.err.SchemaException.ensure(!(((prompts == null))));
            return new ParameterFetchUpdateCmd(this.args, this.schema, this.limit, prompts, this.priv);
        }
        
        public virtual ParameterFetchUpdateCmd setPriv(genrap.odl.intf.types.erschema.SchemaPrivilegesOption priv)
        {
            global::schema.runtime.err.SchemaException.ensure(!(((priv == null))));
            return new ParameterFetchUpdateCmd(this.args, this.schema, this.limit, this.prompts, priv);
        }
        
        public override bool Equals(object obj)
        {
            return (obj is ParameterFetchUpdateCmd) && this.eq((ParameterFetchUpdateCmd)obj);
        }
        
        /// <summary>
        /// Returns early for a null argument or the same reference, then compares fields in
        /// declaration order and stops at the first difference.
        /// </summary>
        public virtual bool eq(ParameterFetchUpdateCmd obj)
        {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            return eqArgs(this, obj) && eqSchema(this, obj) && eqLimit(this, obj) && eqPrompts(this, obj) && eqPriv(this, obj);
        }
        
        /// <summary>
        /// Two nulls count as equal, a single null as different, and otherwise the field's own eq
        /// decides; the four helpers below do the same for schema, limit, prompts and priv.
        /// </summary>
        private static bool eqArgs(ParameterFetchUpdateCmd o1, ParameterFetchUpdateCmd o2)
        {
            ParamValues t1 = o1.getArgs();
            ParamValues t2 = o2.getArgs();
            return t1 == null ? t2 == null : (t2 == null ? false : t1.eq(t2));
        }
        
        private static bool eqSchema(ParameterFetchUpdateCmd o1, ParameterFetchUpdateCmd o2)
        {
            genrap.odl.intf.types.erschema.ODDLSchema t1 = o1.getSchema();
            genrap.odl.intf.types.erschema.ODDLSchema t2 = o2.getSchema();
            return t1 == null ? t2 == null : (t2 == null ? false : t1.eq(t2));
        }
        
        private static bool eqLimit(ParameterFetchUpdateCmd o1, ParameterFetchUpdateCmd o2)
        {
            genrap.odl.intf.types.query.DataLimit t1 = o1.getLimit();
            genrap.odl.intf.types.query.DataLimit t2 = o2.getLimit();
            return t1 == null ? t2 == null : (t2 == null ? false : t1.eq(t2));
        }
        
        private static bool eqPrompts(ParameterFetchUpdateCmd o1, ParameterFetchUpdateCmd o2)
        {
            genrap.reportschema.document.ParameterPrompts t1 = o1.getPrompts();
            genrap.reportschema.document.ParameterPrompts t2 = o2.getPrompts();
            return t1 == null ? t2 == null : (t2 == null ? false : t1.eq(t2));
        }
        
        private static bool eqPriv(ParameterFetchUpdateCmd o1, ParameterFetchUpdateCmd o2)
        {
            genrap.odl.intf.types.erschema.SchemaPrivilegesOption t1 = o1.getPriv();
            genrap.odl.intf.types.erschema.SchemaPrivilegesOption t2 = o2.getPriv();
            return t1 == null ? t2 == null : (t2 == null ? false : t1.eq(t2));
        }
        
        /// <summary>
        /// Prints the fields as name=value pairs in the form {args=..., schema=..., limit=...,
        /// prompts=..., priv=...}, each value in its own string form.
        /// </summary>
        public override string ToString()
        {
            global::java.lang.StringBuffer sb = new global::java.lang.StringBuffer();
            sb.append("{");
            sb.append("args=");
            sb.append(getArgs());
            sb.append(", ");
            sb.append("schema=");
            sb.append(getSchema());
            sb.append(", ");
            sb.append("limit=");
            sb.append(getLimit());
            sb.append(", ");
            sb.append("prompts=");
            sb.append(getPrompts());
            sb.append(", ");
            sb.append("priv=");
            sb.append(getPriv());
            sb.append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// Starts from TYPE_HASH and XORs in each field's hash plus a constant of its own. Fields
        /// are dereferenced without null checks, which relies on the non-null rule kept by create
        /// and the setters.
        /// </summary>
        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                int h = TYPE_HASH;
                h ^= (this.args.GetHashCode()) + -606196179;
                h ^= (this.schema.GetHashCode()) + 2062515953;
                h ^= (this.limit.GetHashCode()) + -1602316181;
                h ^= (this.prompts.GetHashCode()) + 1582085183;
                h ^= (this.priv.GetHashCode()) + -605749249;
                // Zero is mapped to TYPE_HASH so that the cache test above doesn't send every call
                // back through the computation.
                this.hash = ((h == 0) ? TYPE_HASH : h);
            }
            return this.hash;
        }
        
        /// <summary>
        /// Calls ObjectImpl.clone on this, then returns the runtime's shallow copy. The copy shares
        /// the five field objects and carries over the cached hash.
        /// </summary>
        [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
#pragma warning restore 109
#pragma warning restore 649
#pragma warning restore 169
