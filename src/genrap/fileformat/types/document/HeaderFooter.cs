/*
 * Holds an immutable pair of RSContent values, header and footer, and lets schema-driven code
 * build and walk it. Instances come from create or from the setters, which return a new object.
 * They can also come from the nested Constr, which is filled one field at a time through its
 * StructConstrImpl: each nextFieldConstr or skipNextDefField call handles field 0 (header) and
 * then field 1 (footer), after which done and dispose yield the finished object.
 * StructTraverserImpl reads the same two fields back by index, so indexes 0 and 1 must mean header
 * and footer in both places. Equality and the cached hash are both built from the two fields.
 */
namespace genrap.fileformat.types.document {
    
    
    /// <summary>
    /// <p>Java class &quot;HeaderFooter.java&quot; generated from Schema.</p>
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class HeaderFooter : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Schema descriptor for this type, built once from the type object and shared by every
        /// instance.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(HeaderFooter));
        
        public const System.String TYPE_NAME = "HeaderFooter";
        
        /// <summary>
        /// Starting value for GetHashCode, and also the value stored when the mixed hash comes out
        /// as zero.
        /// </summary>
        private const System.Int32 TYPE_HASH = 1793129128;
        
        /// <summary>
        /// Lazily computed hash. Zero means it has not been computed yet, which is why GetHashCode
        /// never stores zero.
        /// </summary>
        private System.Int32 hash;
        
        /// <summary>
        /// Never null, because the private constructor is reached only through create and the
        /// setters, and all of them reject null.
        /// </summary>
        private readonly RSContent header;
        
        private readonly RSContent footer;
        
        /// <summary>
        /// Value used for the header when the builder skips that field as a default: an RSContent
        /// whose modifiers, links and elems are all empty. isDefault compares fields against it
        /// with eq.
        /// </summary>
        private static readonly RSContent DEFAULT_HEADER_VALUE = RSContent.create(genrap.fileformat.types.document.RSContentModifierArray.EMPTY, genrap.fileformat.types.document.RSContentLinks.EMPTY, genrap.fileformat.types.document.RSContentElems.EMPTY);
        
        /// <summary>
        /// The footer's default, a separate instance built the same way as the header's.
        /// </summary>
        private static readonly RSContent DEFAULT_FOOTER_VALUE = RSContent.create(genrap.fileformat.types.document.RSContentModifierArray.EMPTY, genrap.fileformat.types.document.RSContentLinks.EMPTY, genrap.fileformat.types.document.RSContentElems.EMPTY);
        
        /// <summary>
        /// Private, so every instance passes through create or a setter, which do the null checks.
        /// The hash starts at 0 so it is computed on first use.
        /// </summary>
        private HeaderFooter(RSContent header, RSContent footer) {
            this.hash = 0;
            this.header = header;
            this.footer = footer;
        }
        
        /// <summary>
        /// <p>Java method &quot;create&quot; generated from Schema.</p>
        /// </summary>
        public static HeaderFooter create(
                    RSContent header, 
                    RSContent footer) {
            // Both fields are required: a null header or footer makes ensure fail before any
            // object is built.
            schema.runtime.err.SchemaException.ensure(!(((header == null))));
            schema.runtime.err.SchemaException.ensure(!(((footer == null))));
            return new HeaderFooter(header, footer);
        }
        
        /// <summary>
        /// <p>Java method &quot;getHeader&quot; generated from Schema.</p>
        /// </summary>
        public virtual RSContent getHeader() {
            return this.header;
        }
        
        /// <summary>
        /// <p>Java method &quot;getFooter&quot; generated from Schema.</p>
        /// </summary>
        public virtual RSContent getFooter() {
            return this.footer;
        }
        
        /// <summary>
        /// <p>Java method &quot;setHeader&quot; generated from Schema.</p>
        /// </summary>
        public virtual HeaderFooter setHeader(RSContent header) {
            // Leaves this object unchanged and returns a new one with only the header replaced.
            // The footer reference is shared, and the new object starts with an uncached hash.
            schema.runtime.err.SchemaException.ensure(!(((header == null))));
            return new HeaderFooter(header, this.footer);
        }
        
        /// <summary>
        /// <p>Java method &quot;setFooter&quot; generated from Schema.</p>
        /// </summary>
        public virtual HeaderFooter setFooter(RSContent footer) {
            // Same as setHeader, but only the footer is replaced and the header reference is
            // shared.
            schema.runtime.err.SchemaException.ensure(!(((footer == null))));
            return new HeaderFooter(this.header, footer);
        }
        
        /// <summary>
        /// <p>Java method &quot;equals&quot; generated from Schema.</p>
        /// </summary>
        public override System.Boolean Equals(System.Object obj) {
            // Any argument that is not a HeaderFooter, including null, gives false before eq is
            // called.
            return ((obj is HeaderFooter) 
                        && this.eq(((HeaderFooter)(obj))));
        }
        
        /// <summary>
        /// <p>Java method &quot;eq&quot; generated from Schema.</p>
        /// </summary>
        public virtual System.Boolean eq(HeaderFooter obj) {
            // Checks for null first and then for the same reference. Otherwise both fields must
            // match by RSContent.eq.
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            // Short-circuits, so the footers are compared only when the headers are equal.
            return (HeaderFooter.eqHeader(this, obj) 
                        && HeaderFooter.eqFooter(this, obj));
        }
        
        /// <summary>
        /// <p>Java method &quot;eqHeader&quot; generated from Schema.</p>
        /// </summary>
        private static System.Boolean eqHeader(HeaderFooter o1, HeaderFooter o2) {
            RSContent v1 = o1.getHeader();
            RSContent v2 = o2.getHeader();
            // Null-tolerant comparison: two nulls count as equal, a single null as unequal, and
            // otherwise RSContent.eq decides. Built instances never hold null, so the eq branch is
            // the one taken.
            return ((((v1 == null) 
                        && (v2 == null)) 
                        || ((v1 != null) 
                        && ((v2 != null) 
                        && v1.eq(v2)))));
        }
        
        /// <summary>
        /// <p>Java method &quot;eqFooter&quot; generated from Schema.</p>
        /// </summary>
        private static System.Boolean eqFooter(HeaderFooter o1, HeaderFooter o2) {
            RSContent v1 = o1.getFooter();
            RSContent v2 = o2.getFooter();
            // Same rule as eqHeader, applied to the footers.
            return ((((v1 == null) 
                        && (v2 == null)) 
                        || ((v1 != null) 
                        && ((v2 != null) 
                        && v1.eq(v2)))));
        }
        
        /// <summary>
        /// <p>Java method &quot;toString&quot; generated from Schema.</p>
        /// </summary>
        public override System.String ToString() {
            // Produces the form {header=..., footer=...}, where each part is the text the
            // StringBuffer appends for that RSContent.
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("header=");
            sb.append(this.getHeader());
            sb.append(", ");
            sb.append("footer=");
            sb.append(this.getFooter());
            sb.append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// <p>Java method &quot;hashCode&quot; generated from Schema.</p>
        /// </summary>
        public override System.Int32 GetHashCode() {
            // Computes the hash once and caches it. It starts from TYPE_HASH and XORs in each
            // field's GetHashCode plus a fixed constant, which relies on header and footer never
            // being null.
            if ((this.hash == 0)) {
                System.Int32 h = HeaderFooter.TYPE_HASH;
                h = (h ^ (this.header.GetHashCode() + 1749232605));
                h = (h ^ (this.footer.GetHashCode() + 1701641963));
                // A result of exactly zero is replaced with TYPE_HASH. This keeps the zero "not
                // computed" marker out of hash, so the computation is not repeated on every call.
                this.hash = ((h != 0) ? h : HeaderFooter.TYPE_HASH);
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
            // Returns an empty builder with next at 0. Fields must then be supplied in order
            // through asUntyped() with nextFieldConstr or skipNextDefField, followed by done and
            // then dispose.
            return new Constr();
        }
        
        /// <summary>
        /// <p>Shallow copy equivalent to Java method &quot;clone&quot; generated from Schema.</p>
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual new System.Object MemberwiseClone() {
            // The result of the runtime clone call is discarded. The copy returned comes from base
            // MemberwiseClone, a shallow copy that shares the header and footer objects and
            // carries over the cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// <p>Java class &quot;HeaderFooter.Constr&quot; generated from Schema.</p>
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            
            /// <summary>
            /// Index of the next field to supply: 0 is the header, 1 the footer, and 2 means both
            /// have been handled. Every nextFieldConstr and skip call increments it.
            /// </summary>
            private System.Int32 next;
            
            /// <summary>
            /// Set only by done. dispose refuses to build until it is true, and done refuses to run
            /// a second time.
            /// </summary>
            private System.Boolean isDone;
            
            /// <summary>
            /// Nested builder handed out for the header, kept until the next step disposes it into
            /// headerVal. It is null when no builder is pending or when the header was defaulted.
            /// </summary>
            private RSContent.Constr headerConstrOrNull;
            
            private RSContent.Constr footerConstrOrNull;
            
            /// <summary>
            /// Finished field values, each set either by disposing the nested builder or from the
            /// default, and passed to create by dispose.
            /// </summary>
            private RSContent headerVal;
            
            private RSContent footerVal;
            
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() {
                this.next = 0;
                this.isDone = false;
                this.headerConstrOrNull = null;
                this.footerConstrOrNull = null;
            }
            
            /// <summary>
            /// <p>Java method &quot;asUntyped&quot; generated from Schema.</p>
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                // Each call wraps a new StructConstrImpl, but all of them share this Constr's
                // state, so progress made through one is seen by the others.
                return new schema.runtime.accessors.constructors.UntypedConstr(new StructConstrImpl(this));
            }
            
            /// <summary>
            /// <p>Java method &quot;dispose&quot; generated from Schema.</p>
            /// </summary>
            public virtual HeaderFooter dispose() {
                // Refuses to build until done has run; create then rejects any null field value.
                schema.runtime.err.SchemaException.ensure(this.isDone);
                // Can be called again after done, building a new HeaderFooter from the same values
                // each time.
                return HeaderFooter.create(this.headerVal, this.footerVal);
            }
            
            /// <summary>
            /// <p>Shallow copy equivalent to Java method &quot;clone&quot; generated from Schema.</p>
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual new System.Object MemberwiseClone() {
                // Shallow copy: the copy shares any pending nested builders with this Constr and
                // starts with the current next and isDone values.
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
            /// <p>Java class &quot;HeaderFooter.java&quot; generated from Schema.</p>
            /// </summary>
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.InnerAttribute()]
            public class StructConstrImpl : schema.runtime.accessors.constructors.StructConstr {
                
                /// <summary>
                /// The Constr whose next, isDone, nested builders and values this adapter reads and
                /// writes. The adapter keeps no state of its own.
                /// </summary>
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private Constr owner;
                
                /// <summary>
                /// Finishes whatever field the previous step started. next - 1 is the index last
                /// handled: -1 before any field, 0 after the header, 1 after the footer. A pending
                /// nested builder is disposed into its value and cleared. If none is pending
                /// because the field was defaulted, the value already set is kept.
                /// </summary>
                private void disposePrevious() {
                    switch ((this.owner.next - 1)) {
                        case -1:
                            break;
                        case 0:
                            if ((this.owner.headerConstrOrNull != null)) {
                                this.owner.headerVal = this.owner.headerConstrOrNull.dispose();
                                this.owner.headerConstrOrNull = null;
                            }
                            break;
                        case 1:
                            if ((this.owner.footerConstrOrNull != null)) {
                                this.owner.footerVal = this.owner.footerConstrOrNull.dispose();
                                this.owner.footerConstrOrNull = null;
                            }
                            break;
                        default:
                            // Reached when the index is 2 or more, which happens once next has
                            // moved past 2 after an extra field step.
                            throw schema.runtime.err.SchemaException.err();
                    }
                }
                
                /// <summary>
                /// <p>Java method &quot;nextFieldConstr&quot; generated from Schema.</p>
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
                    // Closes the previous field first, then advances next and returns a fresh
                    // RSContent builder for the field at the old index. Example: on a new Constr
                    // next is 0, so disposePrevious does nothing, the header builder is returned
                    // and next becomes 1. The second call disposes that builder into headerVal,
                    // returns the footer builder and sets next to 2.
                    this.disposePrevious();
                    switch (this.owner.next++) {
                        case 0:
                            this.owner.headerConstrOrNull = RSContent.constructor();
                            return this.owner.headerConstrOrNull.asUntyped();
                        case 1:
                            this.owner.footerConstrOrNull = RSContent.constructor();
                            return this.owner.footerConstrOrNull.asUntyped();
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
                    // Stores the empty default instead of building the field and leaves no nested
                    // builder pending, so the next disposePrevious keeps the default.
                    this.disposePrevious();
                    switch (this.owner.next++) {
                        case 0:
                            this.owner.headerVal = HeaderFooter.DEFAULT_HEADER_VALUE;
                            break;
                        case 1:
                            this.owner.footerVal = HeaderFooter.DEFAULT_FOOTER_VALUE;
                            break;
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                }
                
                /// <summary>
                /// <p>Java method &quot;done&quot; generated from Schema.</p>
                /// </summary>
                public virtual void done() {
                    // Requires that done has not run yet and that exactly two fields have been
                    // handled. The last field's builder is disposed before isDone is set. Example:
                    // after two nextFieldConstr calls next is 2, so disposePrevious takes case 1
                    // and turns the footer builder into footerVal.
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
                    // Shallow copy: the copy points at the same owner Constr, so both advance the
                    // same state.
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
        /// <p>Java class &quot;HeaderFooter.java&quot; generated from Schema.</p>
        /// </summary>
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class StructTraverserImpl : schema.runtime.accessors.traversers.StructTraverser {
            
            /// <summary>
            /// The HeaderFooter being read; its fields are looked up through the getters on every
            /// call.
            /// </summary>
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private HeaderFooter data;
            
            /// <summary>
            /// <p>Java method &quot;tryGetField&quot; generated from Schema.</p>
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(System.Int32 fieldIndex) {
                // Index 0 gives the header's own traverser and 1 the footer's. Any other index
                // throws, so the valid range is 0 to 1, in the same order the builder uses.
                switch (fieldIndex) {
                    case 0:
                        return this.data.getHeader().traverser();
                    case 1:
                        return this.data.getFooter().traverser();
                    default:
                        throw schema.runtime.err.SchemaException.err();
                }
            }
            
            /// <summary>
            /// <p>Java method &quot;isDefault&quot; generated from Schema.</p>
            /// </summary>
            public virtual System.Boolean isDefault(System.Int32 fieldIndex) {
                // Reports whether a field equals its stored empty default by RSContent.eq. Unlike
                // tryGetField, an unknown index returns false instead of throwing.
                switch (fieldIndex) {
                    case 0:
                        return ((((HeaderFooter.DEFAULT_HEADER_VALUE == null) 
                                    && (this.data.getHeader() == null)) 
                                    || ((HeaderFooter.DEFAULT_HEADER_VALUE != null) 
                                    && ((this.data.getHeader() != null) 
                                    && HeaderFooter.DEFAULT_HEADER_VALUE.eq(this.data.getHeader())))));
                    case 1:
                        return ((((HeaderFooter.DEFAULT_FOOTER_VALUE == null) 
                                    && (this.data.getFooter() == null)) 
                                    || ((HeaderFooter.DEFAULT_FOOTER_VALUE != null) 
                                    && ((this.data.getFooter() != null) 
                                    && HeaderFooter.DEFAULT_FOOTER_VALUE.eq(this.data.getFooter())))));
                    default:
                        return false;
                }
            }
            
            public StructTraverserImpl(HeaderFooter data) {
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
