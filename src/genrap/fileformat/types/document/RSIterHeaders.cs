/*
 * RSIterHeaders is an immutable, validated pair of a normal header/footer and a page
 * header/footer, and neither may be null. It is built either at once through create or step by
 * step through Constr. Constr's untyped FieldsConstr hands out one nested constructor per field,
 * in order. It turns each nested constructor into its finished value when the next one is
 * requested or when done is called. Setters return new instances rather than changing this one.
 * FieldsTraverser exposes the two fields by index in the same order the constructor fills them.
 */
using java.lang;
namespace genrap.fileformat.types.document {
using System;
using schema.runtime.types;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using ocean.common;
using java.util;
using java.net;
using java.io;

public class RSIterHeaders : ImmObject {
    public static readonly Schema SCHEMA = Schemas.INSTANCE.DOCUMENT;

    public class Constr
    {
        /// <summary>
        /// Counts the field constructors handed out so far: 0 before any, 2 once both normal and
        /// page have been started.
        /// </summary>
        private int next = 0;
        private bool isDone = false;
        /// <summary>
        /// Holds the in-progress constructor for field 0 until disposePrevious converts it into
        /// normalVal and clears it.
        /// </summary>
        private RSHeaderFooter.Constr normalConstrOrNull = null;
        private RSPageHeaderFooter.Constr pageConstrOrNull = null;
        private RSHeaderFooter normalVal;
        private RSPageHeaderFooter pageVal;

        public virtual UntypedConstr asUntyped() {
            return new UntypedConstr(new Constr.FieldsConstr(this));
        }
        /// <summary>
        /// Valid only after done, which has already disposed the page constructor. create then
        /// re-checks that both values are non-null.
        /// </summary>
        public virtual RSIterHeaders dispose() {
            SchemaException.ensure(this.isDone);
            return RSIterHeaders.create(this.normalVal, this.pageVal);
        }

        private class FieldsConstr : StructConstr
        {
            private RSIterHeaders.Constr owner;

            /// <summary>
            /// Finishes the field opened by the latest nextFieldConstr, which is index next-1. For
            /// example, after the second nextFieldConstr call next is 2, so case 1 disposes the
            /// page constructor into pageVal. When next is 0, nothing has been opened.
            /// </summary>
            private void disposePrevious() {
                switch (this.owner.next - 1) {
                    case -1:
                        break;
                    case 0:
                        SchemaException.ensure(this.owner.normalConstrOrNull != null);
                        this.owner.normalVal = this.owner.normalConstrOrNull.dispose();
                        this.owner.normalConstrOrNull = null;
                        break;
                    case 1:
                        SchemaException.ensure(this.owner.pageConstrOrNull != null);
                        this.owner.pageVal = this.owner.pageConstrOrNull.dispose();
                        this.owner.pageConstrOrNull = null;
                        break;
                    default: throw SchemaException.err();
                }
            }
            public virtual UntypedConstr nextFieldConstr() {
                this.disposePrevious();
                // The post-increment means the switch sees the index of the field being opened
                // now, while next already points past it.
                switch (this.owner.next++) {
                    case 0:
                        this.owner.normalConstrOrNull = RSHeaderFooter.constructor();
                        return this.owner.normalConstrOrNull.asUntyped();
                    case 1:
                        this.owner.pageConstrOrNull = RSPageHeaderFooter.constructor();
                        return this.owner.pageConstrOrNull.asUntyped();
                    default: throw SchemaException.err();
                }
            }
            /// <summary>
            /// Both fields are required, so no index is an optional field and every call ends in
            /// the default throw.
            /// </summary>
            public virtual void skipNextOptField() {
                this.disposePrevious();
                switch (this.owner.next++) {
                    default: throw SchemaException.err();
                }
            }
            /// <summary>
            /// Neither field has a default value, so there is nothing to skip.
            /// </summary>
            public virtual void skipNextDefField() {
                throw SchemaException.err();
            }
            /// <summary>
            /// Both field constructors must have been handed out. Field 1 is disposed only here, so
            /// the owner's dispose gets a page value only after done.
            /// </summary>
            public virtual void done() {
                SchemaException.ensure(!this.owner.isDone);
                SchemaException.ensure(this.owner.next == 2);
                this.disposePrevious();
                this.owner.isDone = true;
            }
            public FieldsConstr(/*friend*/Constr a) {
                this.owner = a;
            }
        }
    }



    public const System.String TYPE_NAME = "RSIterHeaders";
    private const int TYPE_HASH = 1593097293;
    private int hash;
    private readonly RSHeaderFooter normal;
    private readonly RSPageHeaderFooter page;

    /// <summary>
    /// A hash of 0 means "not yet computed"; GetHashCode fills it in on first use.
    /// </summary>
    private RSIterHeaders(RSHeaderFooter normal,
                          RSPageHeaderFooter page) {
        this.hash = 0;
        this.normal = normal;
        this.page = page;
    }
    public static RSIterHeaders create(/*SchemaNotNull*/RSHeaderFooter normal,
                                       /*SchemaNotNull*/RSPageHeaderFooter page) {
        SchemaException.ensure(normal != null);
        SchemaException.ensure(page != null);
        return new RSIterHeaders(normal, page);
    }
    ///*SchemaNotNull*/
    public virtual RSHeaderFooter getNormal() {
        return this.normal;
    }
    ///*SchemaNotNull*/
    public virtual RSPageHeaderFooter getPage() {
        return this.page;
    }
    public virtual RSIterHeaders setNormal(/*SchemaNotNull*/RSHeaderFooter normal) {
        SchemaException.ensure(normal != null);
        return new RSIterHeaders(normal, this.page);
    }
    public virtual RSIterHeaders setPage(/*SchemaNotNull*/RSPageHeaderFooter page) {
        SchemaException.ensure(page != null);
        return new RSIterHeaders(this.normal, page);
    }

    public override bool Equals(System.Object obj) {
        // The type test also rejects null, so eq receives only RSIterHeaders instances through
        // this path.
        return obj is RSIterHeaders && this.eq((RSIterHeaders)obj);
    }
    public virtual bool eq(RSIterHeaders obj) {
        if (obj == null) return false;
        // Identity shortcut, taken before the field-by-field comparison.
        if (this == obj) return true;
        return RSIterHeaders.eqNormal(this, obj) &&
               RSIterHeaders.eqPage(this, obj);
    }
    private static bool eqNormal(RSIterHeaders o1, RSIterHeaders o2) {
        RSHeaderFooter fld1 = o1.getNormal();
        RSHeaderFooter fld2 = o2.getNormal();
        // Every constructor call follows a non-null check, so fields are set on all instances; the
        // null branch still keeps the comparison defined for null.
        return fld1 == null ? fld2 == null
                            : fld2 != null && fld1.eq(fld2);
    }
    private static bool eqPage(RSIterHeaders o1, RSIterHeaders o2) {
        RSPageHeaderFooter fld1 = o1.getPage();
        RSPageHeaderFooter fld2 = o2.getPage();
        return fld1 == null ? fld2 == null
                            : fld2 != null && fld1.eq(fld2);
    }

    public override System.String ToString() {
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        buf.append("{");
        buf.append("normal=");
        buf.append(this.getNormal());
        buf.append(", ");
        buf.append("page=");
        buf.append(this.getPage());
        buf.append("}");
        return buf.ToString();
    }
    public override int GetHashCode() {
        // Computed lazily and cached. A computed value of 0 is replaced by TYPE_HASH so that 0
        // keeps meaning "uncomputed".
        if (this.hash == 0) {
            int hash = RSIterHeaders.TYPE_HASH;
            hash ^= normal.GetHashCode() + 1930757687;
            hash ^= page.GetHashCode() + -605765665;
            this.hash = hash == 0 ? RSIterHeaders.TYPE_HASH : hash;
        }
        return this.hash;
    }

    public virtual SchemaTraverser traverser() {
        return new SchemaTraverser(new FieldsTraverser(this));
    }

    public static RSIterHeaders.Constr constructor() {
        return new RSIterHeaders.Constr();
    }




    private class FieldsTraverser : StructTraverser
    {
        private RSIterHeaders value;

        public virtual SchemaTraverser tryGetField(int fieldIndex) {
            switch (fieldIndex) {
                // Index 0 is normal and 1 is page, matching the order FieldsConstr opens them.
                case 0: return this.value.getNormal().traverser();
                case 1: return this.value.getPage().traverser();
                default: throw SchemaException.err();
            }
        }
        public virtual bool isDefault(int fieldIndex) {
            // No field has a default, so every index reports false.
            return false;
        }
        public FieldsTraverser(/*friend*/RSIterHeaders a) {
            this.value = a;
        }
}    
}
}
