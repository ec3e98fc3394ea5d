/*
 * Holds an immutable pair of a required string prefix and an int ix. It offers the same create and
 * setter, equality, hash, builder and traverser machinery as HeaderFooter. Its Constr is filled by
 * two nextFieldConstr calls: the first returns a SimpleConstr for the prefix, the second one for
 * ix. Each is read as a string or an int by disposePrevious when the next step or done runs, and
 * dispose then calls create. Neither field has a default or can be skipped, so both skip methods
 * throw; StructTraverserImpl exposes the fields as simple values at indexes 0 and 1.
 */
namespace genrap.fileformat.types.document {
    
    
    /// <summary>
    /// <p>Java class &quot;IdentGenSeed.java&quot; generated from Schema.</p>
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class IdentGenSeed : schema.runtime.datatypes.ImmObject {
        
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(IdentGenSeed));
        
        public const System.String TYPE_NAME = "IdentGenSeed";
        
        /// <summary>
        /// Starting value for GetHashCode, and the value stored when the mixed hash comes out as
        /// zero.
        /// </summary>
        private const System.Int32 TYPE_HASH = -506403343;
        
        /// <summary>
        /// Lazily computed hash; zero means it has not been computed yet.
        /// </summary>
        private System.Int32 hash;
        
        /// <summary>
        /// Never null, because create and setPrefix both reject null.
        /// </summary>
        private readonly System.String prefix;
        
        /// <summary>
        /// Any int is allowed, including zero and negative values; no range check is made.
        /// </summary>
        private readonly System.Int32 ix;
        
        private IdentGenSeed(System.String prefix, System.Int32 ix) {
            this.hash = 0;
            this.prefix = prefix;
            this.ix = ix;
        }
        
        /// <summary>
        /// <p>Java method &quot;create&quot; generated from Schema.</p>
        /// </summary>
        public static IdentGenSeed create(System.String prefix, System.Int32 ix) {
            // Only prefix is checked. The ensure(true) for ix always passes, since an int cannot
            // be null.
            schema.runtime.err.SchemaException.ensure(!(((prefix == null))));
            schema.runtime.err.SchemaException.ensure(true);
            return new IdentGenSeed(prefix, ix);
        }
        
        /// <summary>
        /// <p>Java method &quot;getPrefix&quot; generated from Schema.</p>
        /// </summary>
        public virtual System.String getPrefix() {
            return this.prefix;
        }
        
        /// <summary>
        /// <p>Java method &quot;getIx&quot; generated from Schema.</p>
        /// </summary>
        public virtual System.Int32 getIx() {
            return this.ix;
        }
        
        /// <summary>
        /// <p>Java method &quot;setPrefix&quot; generated from Schema.</p>
        /// </summary>
        public virtual IdentGenSeed setPrefix(System.String prefix) {
            // Returns a copy with the new prefix and the same ix, leaving this object unchanged.
            schema.runtime.err.SchemaException.ensure(!(((prefix == null))));
            return new IdentGenSeed(prefix, this.ix);
        }
        
        /// <summary>
        /// <p>Java method &quot;setIx&quot; generated from Schema.</p>
        /// </summary>
        public virtual IdentGenSeed setIx(System.Int32 ix) {
            // Accepts any int and returns a copy that shares this prefix string.
            schema.runtime.err.SchemaException.ensure(true);
            return new IdentGenSeed(this.prefix, ix);
        }
        
        /// <summary>
        /// <p>Java method &quot;equals&quot; generated from Schema.</p>
        /// </summary>
        public override System.Boolean Equals(System.Object obj) {
            // Any argument that is not an IdentGenSeed, including null, gives false before eq is
            // called.
            return ((obj is IdentGenSeed) 
                        && this.eq(((IdentGenSeed)(obj))));
        }
        
        /// <summary>
        /// <p>Java method &quot;eq&quot; generated from Schema.</p>
        /// </summary>
        public virtual System.Boolean eq(IdentGenSeed obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            // Compares the prefix first, using string Equals, which compares ordinal content. Then
            // ix is compared by value, and only when the prefixes match.
            return (IdentGenSeed.eqPrefix(this, obj) 
                        && IdentGenSeed.eqIx(this, obj));
        }
        
        /// <summary>
        /// <p>Java method &quot;eqPrefix&quot; generated from Schema.</p>
        /// </summary>
        private static System.Boolean eqPrefix(IdentGenSeed o1, IdentGenSeed o2) {
            System.String v1 = o1.getPrefix();
            System.String v2 = o2.getPrefix();
            // Null-tolerant, but built instances never hold a null prefix, so string Equals
            // decides.
            return ((((v1 == null) 
                        && (v2 == null)) 
                        || ((v1 != null) 
                        && ((v2 != null) 
                        && v1.Equals(((System.Object)(v2)))))));
        }
        
        /// <summary>
        /// <p>Java method &quot;eqIx&quot; generated from Schema.</p>
        /// </summary>
        private static System.Boolean eqIx(IdentGenSeed o1, IdentGenSeed o2) {
            System.Int32 v1 = o1.getIx();
            System.Int32 v2 = o2.getIx();
            return (v1 == v2);
        }
        
        /// <summary>
        /// <p>Java method &quot;toString&quot; generated from Schema.</p>
        /// </summary>
        public override System.String ToString() {
            // Example: prefix "id" and ix 3 give {prefix=id, ix=3}.
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("prefix=");
            sb.append(this.getPrefix());
            sb.append(", ");
            sb.append("ix=");
            sb.append(this.getIx());
            sb.append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// <p>Java method &quot;hashCode&quot; generated from Schema.</p>
        /// </summary>
        public override System.Int32 GetHashCode() {
            // Computes the hash once and caches it. It starts from TYPE_HASH and XORs in
            // StringImpl.hashCode of the prefix, then ix, each plus a fixed constant.
            if ((this.hash == 0)) {
                System.Int32 h = IdentGenSeed.TYPE_HASH;
                h = (h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.prefix) + 1990392802));
                h = (h ^ (this.ix + -1345880449));
                // A zero result is replaced with TYPE_HASH so the "not computed" marker is never
                // cached.
                this.hash = ((h != 0) ? h : IdentGenSeed.TYPE_HASH);
            }
            return this.hash;
        }
        
        /// <summary>
        /// <p>Java method &quot;traverser&quot; generated from Schema.</p>
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            // Each call wraps a fresh StructTraverserImpl around this instance.
            return new schema.runtime.accessors.traversers.SchemaTraverser(new StructTraverserImpl(this));
        }
        
        /// <summary>
        /// <p>Java method &quot;constructor&quot; generated from Schema.</p>
        /// </summary>
        /// <returns><p>   a new data constructor- all fields are initially unset,
        ///   i.e. in a state just before setting first writable field  </p></returns>
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static Constr constructor() {
            // Returns an empty builder. Both fields must be supplied through nextFieldConstr,
            // since neither skip method is allowed for this type.
            return new Constr();
        }
        
        /// <summary>
        /// <p>Shallow copy equivalent to Java method &quot;clone&quot; generated from Schema.</p>
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual new System.Object MemberwiseClone() {
            // Shallow copy from base MemberwiseClone that shares the prefix string and keeps the
            // cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// <p>Java class &quot;IdentGenSeed.Constr&quot; generated from Schema.</p>
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            
            /// <summary>
            /// Index of the next field: 0 is the prefix, 1 is ix, and 2 means both have been
            /// started.
            /// </summary>
            private System.Int32 next;
            
            /// <summary>
            /// Set only by done; dispose needs it true, and done refuses to run twice.
            /// </summary>
            private System.Boolean isDone;
            
            /// <summary>
            /// SimpleConstr handed out for the prefix, kept until the next step disposes it into
            /// prefixVal. It is null before it is handed out and after it is disposed.
            /// </summary>
            private schema.runtime.accessors.constructors.SimpleConstr prefixConstrOrNull;
            
            private schema.runtime.accessors.constructors.SimpleConstr ixConstrOrNull;
            
            /// <summary>
            /// Values read from the simple builders. Until disposed, prefixVal is null and ixVal is
            /// 0, and create rejects a null prefix.
            /// </summary>
            private System.String prefixVal;
            
            private System.Int32 ixVal;
            
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() {
                this.next = 0;
                this.isDone = false;
                this.prefixConstrOrNull = null;
                this.ixConstrOrNull = null;
            }
            
            /// <summary>
            /// <p>Java method &quot;asUntyped&quot; generated from Schema.</p>
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                // Each call wraps a new StructConstrImpl, but all of them share this Constr's
                // state.
                return new schema.runtime.accessors.constructors.UntypedConstr(new StructConstrImpl(this));
            }
            
            /// <summary>
            /// <p>Java method &quot;dispose&quot; generated from Schema.</p>
            /// </summary>
            public virtual IdentGenSeed dispose() {
                // Refuses to build before done, then passes the collected prefix and ix to create,
                // which checks the prefix for null.
                schema.runtime.err.SchemaException.ensure(this.isDone);
                return IdentGenSeed.create(this.prefixVal, this.ixVal);
            }
            
            /// <summary>
            /// <p>Shallow copy equivalent to Java method &quot;clone&quot; generated from Schema.</p>
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual new System.Object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            /// <summary>
            /// <p>Java method &quot;toString&quot; generated from Schema.</p>
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            
            /// <summary>
            /// <p>Java class &quot;IdentGenSeed.java&quot; generated from Schema.</p>
            /// </summary>
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.InnerAttribute()]
            public class StructConstrImpl : schema.runtime.accessors.constructors.StructConstr {
                
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private Constr owner;
                
                /// <summary>
                /// next - 1 is the field last started. Because there are no defaults, a pending
                /// builder must exist here whenever a field was started. Its value is read as a
                /// string for index 0 or as an int for index 1, and the builder is then cleared.
                /// </summary>
                private void disposePrevious() {
                    switch ((this.owner.next - 1)) {
                        case -1:
                            break;
                        case 0:
                            schema.runtime.err.SchemaException.ensure(!((this.owner.prefixConstrOrNull == null)));
                            this.owner.prefixVal = this.owner.prefixConstrOrNull.dispose().asString();
                            this.owner.prefixConstrOrNull = null;
                            break;
                        case 1:
                            schema.runtime.err.SchemaException.ensure(!((this.owner.ixConstrOrNull == null)));
                            this.owner.ixVal = this.owner.ixConstrOrNull.dispose().asInt();
                            this.owner.ixConstrOrNull = null;
                            break;
                        default:
                            // Reached when the index is 2 or more, that is, after a step beyond
                            // the two fields.
                            throw schema.runtime.err.SchemaException.err();
                    }
                }
                
                /// <summary>
                /// <p>Java method &quot;nextFieldConstr&quot; generated from Schema.</p>
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
                    // Example: on the first call next is 0, so there is nothing to dispose, the
                    // prefix SimpleConstr is returned and next becomes 1. The second call reads
                    // that builder into prefixVal with asString, returns the ix builder and sets
                    // next to 2.
                    this.disposePrevious();
                    switch (this.owner.next++) {
                        case 0:
                            this.owner.prefixConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                            return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.prefixConstrOrNull);
                        case 1:
                            this.owner.ixConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                            return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.ixConstrOrNull);
                        default:
                            // A third call lands here, with next already advanced to 3.
                            throw schema.runtime.err.SchemaException.err();
                    }
                }
                
                /// <summary>
                /// <p>Java method &quot;skipNextOptField&quot; generated from Schema.</p>
                /// </summary>
                public virtual void skipNextOptField() {
                    // Neither field is optional, so this throws for every index, after disposing
                    // the previous field and advancing next.
                    this.disposePrevious();
                    switch (this.owner.next++) {
                        case 0:
                        case 1:
                            throw schema.runtime.err.SchemaException.err();
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                }
                
                /// <summary>
                /// <p>Java method &quot;skipNextDefField&quot; generated from Schema.</p>
                /// </summary>
                public virtual void skipNextDefField() {
                    // No field has a default value, so this throws at once without touching next
                    // or any pending builder.
                    throw schema.runtime.err.SchemaException.err();
                }
                
                /// <summary>
                /// <p>Java method &quot;done&quot; generated from Schema.</p>
                /// </summary>
                public virtual void done() {
                    // Requires that done has not run yet and that both fields have been started.
                    // Example: after two nextFieldConstr calls next is 2, so disposePrevious reads
                    // the ix builder with asInt before isDone is set.
                    schema.runtime.err.SchemaException.ensure((this.owner.isDone ^ true));
                    schema.runtime.err.SchemaException.ensure((this.owner.next == 2));
                    this.disposePrevious();
                    this.owner.isDone = true;
                }
                
                public StructConstrImpl(Constr owner) {
                    this.owner = owner;
                    if ((owner == null)) {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                    }
                }
                
                /// <summary>
                /// <p>Shallow copy equivalent to Java method &quot;clone&quot; generated from Schema.</p>
                /// </summary>
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual new System.Object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                
                /// <summary>
                /// <p>Java method &quot;toString&quot; generated from Schema.</p>
                /// </summary>
                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override System.String ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }
        
        /// <summary>
        /// <p>Java class &quot;IdentGenSeed.java&quot; generated from Schema.</p>
        /// </summary>
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class StructTraverserImpl : schema.runtime.accessors.traversers.StructTraverser {
            
            /// <summary>
            /// The IdentGenSeed being read, through its getters on each call.
            /// </summary>
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private IdentGenSeed data;
            
            /// <summary>
            /// <p>Java method &quot;tryGetField&quot; generated from Schema.</p>
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(System.Int32 fieldIndex) {
                // Each call wraps the field in a new simple value: index 0 as a string, index 1 as
                // an int. Any other index throws.
                switch (fieldIndex) {
                    case 0:
                        return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.data.getPrefix()));
                    case 1:
                        return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createInt(this.data.getIx()));
                    default:
                        throw schema.runtime.err.SchemaException.err();
                }
            }
            
            /// <summary>
            /// <p>Java method &quot;isDefault&quot; generated from Schema.</p>
            /// </summary>
            public virtual System.Boolean isDefault(System.Int32 fieldIndex) {
                // Returns false for every index, including invalid ones, since no field has a
                // default.
                return false;
            }
            
            public StructTraverserImpl(IdentGenSeed data) {
                this.data = data;
                if ((data == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(data);
                }
            }
            
            /// <summary>
            /// <p>Shallow copy equivalent to Java method &quot;clone&quot; generated from Schema.</p>
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual new System.Object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            /// <summary>
            /// <p>Java method &quot;toString&quot; generated from Schema.</p>
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
}
