/*
 * Holds an integer ref and a required ValueExpr filter as a value object whose setters return new
 * instances instead of changing fields. Instances come either straight from create or from a step
 * builder. constructor() gives a Constr, and its asUntyped() hands a FieldConstr to a generic
 * builder. That builder fills field 0 (ref), then fills field 1 (filter) or skips it to take the
 * constant-true default, and calls done(). Constr.dispose() then calls create. FieldTraverser
 * reads the same two fields back by the same indexes, so the builder and the traverser must keep
 * that field order in step.
 */
using java.lang;
namespace genrap.fileformat.types.expr {

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class IterGroupExpr : schema.runtime.datatypes.ImmObject {
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(IterGroupExpr));
        public const string TYPE_NAME = "IterGroupExpr";
        private const int TYPE_HASH = 634494140;
        /// <summary>
        /// Cached result of GetHashCode. 0 means not yet computed, which is why GetHashCode never
        /// stores 0 as a real result.
        /// </summary>
        private int hash;
        private readonly int @ref;
        private readonly genrap.fileformat.types.expr.ValueExpr filter;
        /// <summary>
        /// Filter used when the builder skips field 1: a constant boolean built from the text
        /// "true". isDefault compares against it with eq, so any filter equal to it reports as
        /// default.
        /// </summary>
        private static readonly genrap.fileformat.types.expr.ValueExpr DEFAULT_FILTER_VALUE = genrap.fileformat.types.expr.ValueExpr.createConstVal(genrap.fileformat.types.datatypes.TypedValue.create("true", genrap.fileformat.types.datatypes.DataType.createBoolean()));

        private IterGroupExpr(int @ref, genrap.fileformat.types.expr.ValueExpr filter) {
            this.hash = 0;
            this.@ref = @ref;
            this.filter = filter;
        }

        /// <summary>
        /// Public factory; the filter must pass the non-null ensure. setFilter applies the same
        /// check and setRef reuses an existing filter, so every instance's filter has gone through
        /// this ensure.
        /// </summary>
        public static genrap.fileformat.types.expr.IterGroupExpr create(int @ref, genrap.fileformat.types.expr.ValueExpr filter) {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure((filter != null));
            return new genrap.fileformat.types.expr.IterGroupExpr(@ref, filter);
        }

        public virtual int getRef() {
            return this.@ref;
        }

        public virtual genrap.fileformat.types.expr.ValueExpr getFilter() {
            return this.filter;
        }

        /// <summary>
        /// Returns a new instance with the given ref and this instance's filter; the receiver keeps
        /// its values because both fields are readonly.
        /// </summary>
        public virtual genrap.fileformat.types.expr.IterGroupExpr setRef(int @ref) {
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.fileformat.types.expr.IterGroupExpr(@ref, this.filter);
        }

        public virtual genrap.fileformat.types.expr.IterGroupExpr setFilter(genrap.fileformat.types.expr.ValueExpr filter) {
            schema.runtime.err.SchemaException.ensure((filter != null));
            return new genrap.fileformat.types.expr.IterGroupExpr(this.@ref, filter);
        }

        /// <summary>
        /// Accepts only IterGroupExpr instances (subclasses included, via is) and leaves the field
        /// comparison to eq.
        /// </summary>
        public override bool Equals(object obj) {
            return ((obj is genrap.fileformat.types.expr.IterGroupExpr) && this.eq(((genrap.fileformat.types.expr.IterGroupExpr)(obj))));
        }

        /// <summary>
        /// A null argument is unequal and the same reference is equal at once. Otherwise the refs
        /// must match and the filters must agree under ValueExpr.eq.
        /// </summary>
        public virtual bool eq(genrap.fileformat.types.expr.IterGroupExpr obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return ((IterGroupExpr.eqRef(this, obj)
                        && IterGroupExpr.eqFilter(this, obj)));
        }

        private static bool eqRef(genrap.fileformat.types.expr.IterGroupExpr o1, genrap.fileformat.types.expr.IterGroupExpr o2) {
            return (o1.getRef() == o2.getRef());
        }

        /// <summary>
        /// Two null filters count as equal and a single null as unequal before eq is reached, so
        /// m1.eq never receives null from here.
        /// </summary>
        private static bool eqFilter(genrap.fileformat.types.expr.IterGroupExpr o1, genrap.fileformat.types.expr.IterGroupExpr o2) {
            genrap.fileformat.types.expr.ValueExpr m1 = o1.getFilter();
            genrap.fileformat.types.expr.ValueExpr m2 = o2.getFilter();
            return ((m1 == null)
                        ? (m2 == null)
                        : ((m2 != null)
                                    && m1.eq(m2)));
        }

        /// <summary>
        /// Example: ref 3 renders as {ref=3, filter=...}, where the filter part is the filter's own
        /// ToString text.
        /// </summary>
        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("ref=");
            sb.append(this.getRef());
            sb.append(", ");
            sb.append("filter=");
            sb.append(((object)(this.getFilter())));
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Computed once and cached: TYPE_HASH is XORed with ref plus one constant and with the
        /// filter's hash plus another. If the XOR comes out as 0, the type hash is stored instead,
        /// which keeps 0 free as the not-computed marker. Equal instances hash alike only as long
        /// as ValueExpr's GetHashCode agrees with its eq.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int i = IterGroupExpr.TYPE_HASH;
                i ^= (this.@ref + 1227387203);
                i ^= (this.filter.GetHashCode() + 1696011464);
                this.hash = ((i != 0)
                            ? i
                            : IterGroupExpr.TYPE_HASH);
            }
            return this.hash;
        }

        /// <summary>
        /// Exposes the fields to generic readers through FieldTraverser, with index 0 for ref and 1
        /// for filter.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new genrap.fileformat.types.expr.IterGroupExpr.FieldTraverser(this));
        }

        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static genrap.fileformat.types.expr.IterGroupExpr.Constr constructor() {
            return new genrap.fileformat.types.expr.IterGroupExpr.Constr();
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            /// <summary>
            /// Index of the next field to open. Once a field is opened, next is one past it, so
            /// disposePrevious works on next - 1.
            /// </summary>
            private int next;
            /// <summary>
            /// Set by done; dispose refuses to build before it is set.
            /// </summary>
            private bool isDone;
            /// <summary>
            /// Builders for the field currently open, or null when no such field is open or it has
            /// already been finished.
            /// </summary>
            private schema.runtime.accessors.constructors.SimpleConstr refConstrOrNull;
            private genrap.fileformat.types.expr.ValueExpr.Constr filterConstrOrNull;
            /// <summary>
            /// Finished field values, which dispose reads.
            /// </summary>
            private int refVal;
            private genrap.fileformat.types.expr.ValueExpr filterVal;

            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() {
                this.next = 0;
                this.isDone = false;
                this.refConstrOrNull = null;
                this.filterConstrOrNull = null;
            }

            /// <summary>
            /// Each call wraps a new FieldConstr, but all of them write into this one Constr's
            /// fields.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new schema.runtime.accessors.constructors.UntypedConstr(new genrap.fileformat.types.expr.IterGroupExpr.Constr.FieldConstr(this));
            }

            /// <summary>
            /// Valid only after done. The collected values go through create, so the filter faces
            /// create's non-null check again.
            /// </summary>
            public virtual genrap.fileformat.types.expr.IterGroupExpr dispose() {
                schema.runtime.err.SchemaException.ensure(this.isDone);
                return genrap.fileformat.types.expr.IterGroupExpr.create(this.refVal, this.filterVal);
            }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(((object)(this)));
            }

            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [com.ms.vjsharp.cor.InnerAttribute]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private genrap.fileformat.types.expr.IterGroupExpr.Constr owner;

                /// <summary>
                /// Finishes the field opened by the previous step, chosen by next - 1. A value of
                /// -1 means nothing has been opened yet; 0 turns the ref builder's result into an
                /// int; 1 takes the filter builder's result. The filter builder can be null here
                /// because skipNextDefField sets filterVal directly without opening one. Clearing
                /// the builder afterwards marks the field as finished.
                /// </summary>
                private void disposePrevious() {
                    switch ((this.owner.next - 1)) {
                        case -1:
                            break;
                        case 0:
                            schema.runtime.err.SchemaException.ensure((this.owner.refConstrOrNull != null));
                            this.owner.refVal = this.owner.refConstrOrNull.dispose().asInt();
                            this.owner.refConstrOrNull = null;
                            break;
                        case 1:
                            if ((this.owner.filterConstrOrNull != null)) {
                                this.owner.filterVal = this.owner.filterConstrOrNull.dispose();
                                this.owner.filterConstrOrNull = null;
                            }
                            break;
                        default:
                            throw schema.runtime.err.SchemaException.err();
                
                    }
                }

                /// <summary>
                /// Closes the previous field, then opens the next one in order. Trace: the first
                /// call sees next 0, opens a SimpleConstr for ref and leaves next at 1. The second
                /// call stores ref, opens a ValueExpr builder and leaves next at 2. A third call
                /// finishes the filter and then throws.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    switch ((this.owner.next++)) {
                        case 0:
                            this.owner.refConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                            return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.refConstrOrNull);
                        case 1:
                            this.owner.filterConstrOrNull = genrap.fileformat.types.expr.ValueExpr.constructor();
                            return this.owner.filterConstrOrNull.asUntyped();
                        default:
                            throw schema.runtime.err.SchemaException.err();
                
                    }
                }

                /// <summary>
                /// No field of this type is optional, so every call finishes the previous field,
                /// advances next and then throws.
                /// </summary>
                public virtual void skipNextOptField() {
                    this.disposePrevious();
                    switch ((this.owner.next++)) {
                        default:
                            throw schema.runtime.err.SchemaException.err();
                
                    }
                }

                /// <summary>
                /// Only field 1 has a default. Skipping it stores DEFAULT_FILTER_VALUE and opens no
                /// builder, which is why disposePrevious checks for null in that case. Skipping
                /// field 0 throws.
                /// </summary>
                public virtual void skipNextDefField() {
                    this.disposePrevious();
                    switch ((this.owner.next++)) {
                        case 1:
                            this.owner.filterVal = genrap.fileformat.types.expr.IterGroupExpr.DEFAULT_FILTER_VALUE;
                            break;
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    
                    }
                }

                /// <summary>
                /// Fails on a second call, and also unless both fields were opened or skipped (next
                /// is 2). It then finishes the last field before marking the builder complete.
                /// </summary>
                public virtual void done() {
                    bool b = true;
                    schema.runtime.err.SchemaException.ensure((this.owner.isDone ^ b));
                    schema.runtime.err.SchemaException.ensure((this.owner.next == 2));
                    this.disposePrevious();
                    this.owner.isDone = true;
                }

                public FieldConstr(genrap.fileformat.types.expr.IterGroupExpr.Constr owner) {
                    this.owner = owner;
                    if ((owner == null)) {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(((object)(owner)));
                    }
                }

                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                public virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(((object)(this)));
                }
            }
        }

        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private genrap.fileformat.types.expr.IterGroupExpr owner;

            /// <summary>
            /// Index 0 wraps ref as an int value; index 1 delegates to the filter's own traverser;
            /// any other index throws.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0:
                        return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createInt(this.owner.getRef()));
                    case 1:
                        return this.owner.getFilter().traverser();
                    default:
                        throw schema.runtime.err.SchemaException.err();
                }
            }

            /// <summary>
            /// Only the filter has a default, so field 0 and unknown indexes report false. Field 1
            /// counts as default when it equals DEFAULT_FILTER_VALUE under eq.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                switch (fieldIndex) {
                    case 1:
                        return ((genrap.fileformat.types.expr.IterGroupExpr.DEFAULT_FILTER_VALUE == null)
                                    ? (this.owner.getFilter() == null)
                                    : ((this.owner.getFilter() != null)
                                                && genrap.fileformat.types.expr.IterGroupExpr.DEFAULT_FILTER_VALUE.eq(this.owner.getFilter())));
                    default:
                        return false;
                }
            }

            public FieldTraverser(genrap.fileformat.types.expr.IterGroupExpr owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(((object)(owner)));
                }
            }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(((object)(this)));
            }
        }
    }
}
