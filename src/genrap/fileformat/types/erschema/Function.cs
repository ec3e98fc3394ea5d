/*
 * An immutable value made of a FunctionParams and a ReturnType, both required, with hooks that let
 * the schema runtime read it and rebuild it one field at a time. create and both setters reject
 * null through SchemaException.ensure. The setters return a new instance, so an existing Function
 * never changes apart from its cached hash. Equality uses each part's eq, and the hash is computed
 * lazily. Both fields are structured values, so the nested Constr hands out their own builders in
 * order (params at index 0, return type at index 1) and turns them into values as it moves on.
 * FieldsTraverser passes reads on to each part's traverser.
 */
namespace genrap.fileformat.types.erschema {
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.types;
    using genrap.fileformat.types.erschema;
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Function : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Schema describing this type to the runtime.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(Function));
        public const string TYPE_NAME = "Function";
        /// <summary>
        /// Starting value for GetHashCode, and also the fallback stored when the mix comes out as
        /// zero.
        /// </summary>
        private const int TYPE_HASH = 1445582840;
        /// <summary>
        /// Zero means "not yet computed". It is the only field written after construction.
        /// </summary>
        private int hash;
        /// <summary>
        /// Both parts are non-null in every instance, because every path into the constructor goes
        /// through create or a checked setter. GetHashCode calls into both without a null test.
        /// </summary>
        private readonly FunctionParams @params;
        private readonly ReturnType returnType;
        /// <summary>
        /// Private, so all instances come through the checked factory and setters.
        /// </summary>
        private Function(FunctionParams @params, ReturnType returnType) {
            hash = 0;
            this.@params = @params;
            this.returnType = returnType;
        }
        /// <summary>
        /// Checks params first and then returnType. Either one being null makes ensure throw a
        /// SchemaException before anything is built.
        /// </summary>
        public static Function create(FunctionParams @params, ReturnType returnType) {
            int a;
            if (@params == null) {
                a = 0;
            } else {
                a = 1;
            }
            schema.runtime.err.SchemaException.ensure(a != 0);
            int b;
            if (returnType == null) {
                b = 0;
            } else {
                b = 1;
            }
            schema.runtime.err.SchemaException.ensure(b != 0);
            return new Function(@params, returnType);
        }
        public virtual FunctionParams getParams() {
            return @params;
        }
        public virtual ReturnType getReturnType() {
            return returnType;
        }
        /// <summary>
        /// Returns a new Function with the given params and this one's return type. The receiver is
        /// left as it was, and null is rejected.
        /// </summary>
        public virtual Function setParams(FunctionParams @params) {
            int a;
            if (@params == null) {
                a = 0;
            } else {
                a = 1;
            }
            schema.runtime.err.SchemaException.ensure(a != 0);
            return new Function(@params, returnType);
        }
        /// <summary>
        /// Returns a new Function with this one's params and the given return type, under the same
        /// null rule as create.
        /// </summary>
        public virtual Function setReturnType(ReturnType returnType) {
            int a;
            if (returnType == null) {
                a = 0;
            } else {
                a = 1;
            }
            schema.runtime.err.SchemaException.ensure(a != 0);
            return new Function(@params, returnType);
        }
        /// <summary>
        /// True only for another Function that passes eq. For null or a different type, the is test
        /// fails first.
        /// </summary>
        public override bool Equals(object obj) {
            int a;
            if (!(obj is Function) || !eq((Function)obj)) {
                a = 0;
            } else {
                a = 1;
            }
            return a != 0;
        }
        /// <summary>
        /// Returns early on null (false) and on the same reference (true). Otherwise both parts
        /// must match, with the params compared first.
        /// </summary>
        public virtual bool eq(Function obj) {
            if (obj == null) {
                return false;
            }
            if ((object)this == (object)obj) {
                return true;
            }
            int a;
            if (!eqParams(this, obj) || !eqReturnType(this, obj)) {
                a = 0;
            } else {
                a = 1;
            }
            return a != 0;
        }
        /// <summary>
        /// Compares params with FunctionParams.eq. Two nulls count as equal and a single null as
        /// unequal.
        /// </summary>
        private static bool eqParams(Function o1, Function o2) {
            FunctionParams a;
            FunctionParams b;
            a = o1.getParams();
            b = o2.getParams();
            int c;
            if (a == null) {
                if (b != null) {
                    c = 0;
                } else {
                    c = 1;
                }
            } else if (b == null || !a.eq(b)) {
                c = 0;
            } else {
                c = 1;
            }
            return c != 0;
        }
        /// <summary>
        /// Same rule as eqParams, applied to the return types through ReturnType.eq.
        /// </summary>
        private static bool eqReturnType(Function o1, Function o2) {
            ReturnType a;
            ReturnType b;
            a = o1.getReturnType();
            b = o2.getReturnType();
            int c;
            if (a == null) {
                if (b != null) {
                    c = 0;
                } else {
                    c = 1;
                }
            } else if (b == null || !a.eq(b)) {
                c = 0;
            } else {
                c = 1;
            }
            return c != 0;
        }
        /// <summary>
        /// Produces {params=..., returnType=...}, where each part appears in its own string form.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer a;
            a = new java.lang.StringBuffer();
            a.append("{");
            a.append("params=");
            a.append((object)getParams());
            a.append(", ");
            a.append("returnType=");
            a.append((object)getReturnType());
            a.append("}");
            return a.ToString();
        }
        /// <summary>
        /// On the first call, starts from TYPE_HASH and xors in each part's hash, each offset by
        /// its own constant. Later calls return the cached value.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int a;
                a = TYPE_HASH;
                a ^= @params.GetHashCode() + 1975075542;
                a ^= returnType.GetHashCode() + -757249574;
                // A mix of exactly 0 would look uncomputed, so TYPE_HASH is cached in its place.
                // This keeps later calls from hashing the parts again.
                hash = a != 0 ? a : TYPE_HASH;
            }
            return hash;
        }
        /// <summary>
        /// Wraps a FieldsTraverser bound to this instance.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            return new schema.runtime.accessors.traversers.SchemaTraverser((schema.runtime.accessors.traversers.StructTraverser)new Function.FieldsTraverser(this));
        }
        /// <summary>
        /// Returns a fresh builder with no field started. Feed it params and then the return type,
        /// call done, and then call dispose.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static Function.Constr constructor() {
            return new Function.Constr();
        }
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        /// <summary>
        /// Mutable builder. next counts the fields started so far. Each ...ConstrOrNull holds the
        /// open sub-builder for its field, and each ...Val holds the finished value once the next
        /// step has closed that field.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            private int next;
            private bool isDone;
            /// <summary>
            /// At most one of these is non-null at a time: a field's builder is cleared as it is
            /// disposed, before the next field's builder is created.
            /// </summary>
            private FunctionParams.Constr paramsConstrOrNull;
            private ReturnType.Constr returnTypeConstrOrNull;
            /// <summary>
            /// Written only by FieldsConstr.disposePrevious and read by dispose.
            /// </summary>
            private FunctionParams paramsVal;
            private ReturnType returnTypeVal;
    [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() {
                next = 0;
                isDone = false;
                paramsConstrOrNull = null;
                returnTypeConstrOrNull = null;
            }
            /// <summary>
            /// A new view object on each call, sharing this builder's state through its owner
            /// field.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new schema.runtime.accessors.constructors.UntypedConstr((schema.runtime.accessors.constructors.StructConstr)new Function.Constr.FieldsConstr(this));
            }
            /// <summary>
            /// Requires done to have run first. Building through create re-checks that both parts
            /// are non-null.
            /// </summary>
            public virtual Function dispose() {
                schema.runtime.err.SchemaException.ensure(isDone);
                return Function.create(paramsVal, returnTypeVal);
            }
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            /// <summary>
            /// Drives the build one field at a time. Every step first closes whatever field the
            /// previous step opened.
            /// </summary>
            [com.ms.vjsharp.cor.InnerAttribute]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            public class FieldsConstr : schema.runtime.accessors.constructors.StructConstr {
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private Function.Constr owner;
                /// <summary>
                /// Uses next - 1 to find the open field. -1 means none has been started. 0 disposes
                /// the params builder into paramsVal, and 1 disposes the return type builder into
                /// returnTypeVal. For example, after two nextFieldConstr calls next is 2, so this
                /// closes the return type. Any other count throws.
                /// </summary>
                private void disposePrevious() {
                    int a;
                    a = owner.next - 1;
                    switch (a) {
                    case -1:
                        break;
                    case 0:
                        int b;
                        if (owner.paramsConstrOrNull == null) {
                            b = 0;
                        } else {
                            b = 1;
                        }
                        // Fails if the params builder is no longer pending for this index.
                        schema.runtime.err.SchemaException.ensure(b != 0);
                        // The nested builder's dispose produces the finished FunctionParams.
                        // Clearing the reference afterward marks the field as closed.
                        owner.paramsVal = owner.paramsConstrOrNull.dispose();
                        owner.paramsConstrOrNull = null;
                        break;
                    case 1:
                        int c;
                        if (owner.returnTypeConstrOrNull == null) {
                            c = 0;
                        } else {
                            c = 1;
                        }
                        schema.runtime.err.SchemaException.ensure(c != 0);
                        owner.returnTypeVal = owner.returnTypeConstrOrNull.dispose();
                        owner.returnTypeConstrOrNull = null;
                        break;
                    default:
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
                /// <summary>
                /// Closes the previous field, then opens the field at the old value of next and
                /// advances the counter. Index 0 returns a FunctionParams builder, index 1 a
                /// ReturnType builder, and a third call throws.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
                    Function.Constr.FieldsConstr h;
                    h = this;
                    h.disposePrevious();
                    int a;
                    // Advances next before the switch. b then holds the index that was current on
                    // entry.
                    owner.next = (a = owner.next) + 1;
                    int b;
                    b = a;
                    switch (b) {
                    case 0:
                        owner.paramsConstrOrNull = FunctionParams.constructor();
                        return owner.paramsConstrOrNull.asUntyped();
                    case 1:
                        // Like params, the return type is a structured value, so it gets its own
                        // typed builder, exposed in untyped form.
                        owner.returnTypeConstrOrNull = ReturnType.constructor();
                        return owner.returnTypeConstrOrNull.asUntyped();
                    default:
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
                /// <summary>
                /// Closes the open field and moves next on, then always throws a SchemaException.
                /// </summary>
                public virtual void skipNextOptField() {
                    Function.Constr.FieldsConstr h;
                    h = this;
                    h.disposePrevious();
                    owner.next = owner.next + 1;
                    throw schema.runtime.err.SchemaException.err();
                }
                /// <summary>
                /// Always throws. FieldsTraverser.isDefault likewise reports no default fields.
                /// </summary>
                public virtual void skipNextDefField() {
                    throw schema.runtime.err.SchemaException.err();
                }
                /// <summary>
                /// Requires that done has not run yet and that exactly two fields have been
                /// started. It then closes the return type field and sets isDone, which makes
                /// dispose valid.
                /// </summary>
                public virtual void done() {
                    bool j;
                    j = true;
                    Function.Constr.FieldsConstr c;
                    c = this;
                    schema.runtime.err.SchemaException.ensure(owner.isDone ^ j);
                    // With a count other than 2, ensure fails before any further disposing is
                    // done.
                    schema.runtime.err.SchemaException.ensure((owner.next == 2 ? 1 : 0) != 0);
                    c.disposePrevious();
                    owner.isDone = true;
                }
                public FieldsConstr(Function.Constr a) {
                    owner = a;
                    if (a == null) {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(a);
                    }
                }
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                public virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }
        /// <summary>
        /// Read-side view with the same index layout as FieldsConstr.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        public class FieldsTraverser : schema.runtime.accessors.traversers.StructTraverser {
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private Function owner;
            /// <summary>
            /// Index 0 yields the params' traverser and index 1 the return type's traverser, each
            /// built by that value itself. Any other index throws a SchemaException.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
                int a;
                a = fieldIndex;
                switch (a) {
                case 0:
                    return owner.getParams().traverser();
                case 1:
                    return owner.getReturnType().traverser();
                default:
                    throw schema.runtime.err.SchemaException.err();
                }
            }
            /// <summary>
            /// Reports false for every index.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                return false;
            }
            public FieldsTraverser(Function a) {
                owner = a;
                if (a == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(a);
                }
            }
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
}
