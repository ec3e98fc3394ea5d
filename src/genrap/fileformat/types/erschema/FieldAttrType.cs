/*
 * An immutable value that pairs a DataType with a boolean optional flag, with hooks that let the
 * schema runtime read it and rebuild it one field at a time. create rejects a null type through
 * SchemaException.ensure, and the two "set" methods return a new instance instead of changing this
 * one. Equality compares both fields, and the hash is computed once and then cached. The nested
 * Constr collects the type at index 0 and the flag at index 1 through its FieldsConstr view, and
 * builds the value only after done. FieldsTraverser serves the same two indices for reading.
 */
namespace genrap.fileformat.types.erschema {
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.accessors.types;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.types;
    using genrap.fileformat.types.datatypes;
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FieldAttrType : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Schema describing this type to the runtime.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(FieldAttrType));
        public const string TYPE_NAME = "FieldAttrType";
        /// <summary>
        /// Seed for GetHashCode, and also the value stored when the mixed hash comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 1015158725;
        /// <summary>
        /// Cached hash. Zero means it has not been computed yet, which is why GetHashCode never
        /// stores zero. This is the only field that changes after construction.
        /// </summary>
        private int hash;
        /// <summary>
        /// Non-null in every instance, because create and setType check it and setOptional reuses
        /// an existing one. GetHashCode depends on this.
        /// </summary>
        private readonly genrap.fileformat.types.datatypes.DataType type;
        private readonly bool optional;
        /// <summary>
        /// Private, so every instance comes through create or a setter. The hash starts at zero so
        /// that GetHashCode computes it on first use.
        /// </summary>
        private FieldAttrType(genrap.fileformat.types.datatypes.DataType type, bool optional) {
            hash = 0;
            this.type = type;
            this.optional = optional;
        }
        /// <summary>
        /// Fails with a SchemaException from ensure when type is null. The optional flag may take
        /// either value.
        /// </summary>
        public static FieldAttrType create(genrap.fileformat.types.datatypes.DataType type, bool optional) {
            int a;
            if (type == null) {
                a = 0;
            } else {
                a = 1;
            }
            schema.runtime.err.SchemaException.ensure(a != 0);
            schema.runtime.err.SchemaException.ensure(true);
            return new FieldAttrType(type, optional);
        }
        public virtual genrap.fileformat.types.datatypes.DataType getType() {
            return type;
        }
        public virtual bool getOptional() {
            return optional;
        }
        /// <summary>
        /// Copy-on-write: returns a new instance with the given type and the current flag, leaving
        /// this one unchanged. A null type is rejected just as create rejects it.
        /// </summary>
        public virtual FieldAttrType setType(genrap.fileformat.types.datatypes.DataType type) {
            int a;
            if (type == null) {
                a = 0;
            } else {
                a = 1;
            }
            schema.runtime.err.SchemaException.ensure(a != 0);
            return new FieldAttrType(type, optional);
        }
        /// <summary>
        /// Returns a new instance with the current type and the given flag. The new object starts
        /// with no cached hash.
        /// </summary>
        public virtual FieldAttrType setOptional(bool optional) {
            schema.runtime.err.SchemaException.ensure(true);
            return new FieldAttrType(type, optional);
        }
        /// <summary>
        /// Equal only to another FieldAttrType whose fields match under eq. Null or any other type
        /// gives false.
        /// </summary>
        public override bool Equals(object obj) {
            int a;
            if (!(obj is FieldAttrType) || !eq((FieldAttrType)obj)) {
                a = 0;
            } else {
                a = 1;
            }
            return a != 0;
        }
        /// <summary>
        /// Null gives false, and the same reference gives true without comparing fields. Otherwise
        /// both eqType and eqOptional must hold.
        /// </summary>
        public virtual bool eq(FieldAttrType obj) {
            if (obj == null) {
                return false;
            }
            if ((object)this == (object)obj) {
                return true;
            }
            int a;
            if (!eqType(this, obj) || !eqOptional(this, obj)) {
                a = 0;
            } else {
                a = 1;
            }
            return a != 0;
        }
        /// <summary>
        /// Compares types with DataType.eq rather than Equals. Two nulls count as equal and a
        /// single null as unequal.
        /// </summary>
        private static bool eqType(FieldAttrType o1, FieldAttrType o2) {
            genrap.fileformat.types.datatypes.DataType a;
            genrap.fileformat.types.datatypes.DataType b;
            a = o1.getType();
            b = o2.getType();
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
        private static bool eqOptional(FieldAttrType o1, FieldAttrType o2) {
            bool a;
            bool b;
            a = o1.getOptional();
            b = o2.getOptional();
            return (a == b ? 1 : 0) != 0;
        }
        /// <summary>
        /// Produces text such as {type=..., optional=false}, where the type appears in its own
        /// string form.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer a;
            a = new java.lang.StringBuffer();
            a.append("{");
            a.append("type=");
            a.append((object)getType());
            a.append(", ");
            a.append("optional=");
            a.append(getOptional());
            a.append("}");
            return a.ToString();
        }
        /// <summary>
        /// Computed only on the first call: start from TYPE_HASH, xor in the type's hash plus a
        /// constant, then xor in one of two constants picked by the flag. If the result is 0,
        /// TYPE_HASH is stored instead, so the cache never holds its own "unset" marker and later
        /// calls return at once.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int a;
                a = TYPE_HASH;
                a ^= type.GetHashCode() + -605623158;
                a ^= !optional ? 1578401615 : -1578401616;
                hash = a != 0 ? a : TYPE_HASH;
            }
            return hash;
        }
        /// <summary>
        /// Read view for the schema runtime, backed by a FieldsTraverser over this instance.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            return new schema.runtime.accessors.traversers.SchemaTraverser((schema.runtime.accessors.traversers.StructTraverser)new FieldAttrType.FieldsTraverser(this));
        }
        /// <summary>
        /// Returns a fresh builder, which must receive the type and then the flag before dispose
        /// can build a value.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static FieldAttrType.Constr constructor() {
            return new FieldAttrType.Constr();
        }
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        /// <summary>
        /// Mutable builder that collects the two fields in order. next is the index of the next
        /// field to start. Each ...ConstrOrNull holds the sub-builder of the field in progress
        /// until that builder is disposed into the matching ...Val field.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            private int next;
            private bool isDone;
            /// <summary>
            /// Sub-builder for the type while that field is open. It is reset to null once its
            /// result has been moved into typeVal.
            /// </summary>
            private genrap.fileformat.types.datatypes.DataType.Constr typeConstrOrNull;
            private schema.runtime.accessors.constructors.SimpleConstr optionalConstrOrNull;
            /// <summary>
            /// Finished field values, filled in by FieldsConstr.disposePrevious and read by
            /// dispose.
            /// </summary>
            private genrap.fileformat.types.datatypes.DataType typeVal;
            private bool optionalVal;
    [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() {
                next = 0;
                isDone = false;
                typeConstrOrNull = null;
                optionalConstrOrNull = null;
            }
            /// <summary>
            /// Each call wraps a new FieldsConstr, but all of them point at this same Constr, so
            /// progress made through any view changes this builder's state.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new schema.runtime.accessors.constructors.UntypedConstr((schema.runtime.accessors.constructors.StructConstr)new FieldAttrType.Constr.FieldsConstr(this));
            }
            /// <summary>
            /// Valid only after done has run. It builds through create, so the null check on the
            /// type applies again here.
            /// </summary>
            public virtual FieldAttrType dispose() {
                schema.runtime.err.SchemaException.ensure(isDone);
                return FieldAttrType.create(typeVal, optionalVal);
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
            /// Field-by-field driver. Each nextFieldConstr call first finishes the field opened
            /// before it and then opens the next one.
            /// </summary>
            [com.ms.vjsharp.cor.InnerAttribute]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            public class FieldsConstr : schema.runtime.accessors.constructors.StructConstr {
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private FieldAttrType.Constr owner;
                /// <summary>
                /// Finishes the field opened by the last nextFieldConstr, chosen by next - 1. With
                /// next at 0 nothing is open (case -1). At 1 the type builder is disposed into
                /// typeVal, and at 2 the flag builder is disposed into optionalVal. Any other value
                /// throws.
                /// </summary>
                private void disposePrevious() {
                    int a;
                    a = owner.next - 1;
                    switch (a) {
                    case -1:
                        break;
                    case 0:
                        int b;
                        if (owner.typeConstrOrNull == null) {
                            b = 0;
                        } else {
                            b = 1;
                        }
                        // ensure fails if no type builder is pending for this index.
                        schema.runtime.err.SchemaException.ensure(b != 0);
                        owner.typeVal = owner.typeConstrOrNull.dispose();
                        owner.typeConstrOrNull = null;
                        break;
                    case 1:
                        int c;
                        if ((object)owner.optionalConstrOrNull == null) {
                            c = 0;
                        } else {
                            c = 1;
                        }
                        schema.runtime.err.SchemaException.ensure(c != 0);
                        // The flag arrives as a generic simple value and is read back with asBool.
                        owner.optionalVal = owner.optionalConstrOrNull.dispose().asBool();
                        owner.optionalConstrOrNull = null;
                        break;
                    default:
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
                /// <summary>
                /// First finishes the previous field, then returns the builder for index next and
                /// advances next. The first call gives the DataType builder, the second a
                /// SimpleConstr for the flag, and a third throws. So the caller must finish writing
                /// one field before asking for the next.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
                    FieldAttrType.Constr.FieldsConstr h;
                    h = this;
                    h.disposePrevious();
                    int a;
                    // Post-increment: a keeps the old index, and that old index picks the field
                    // below.
                    owner.next = (a = owner.next) + 1;
                    int b;
                    b = a;
                    switch (b) {
                    case 0:
                        owner.typeConstrOrNull = genrap.fileformat.types.datatypes.DataType.constructor();
                        return owner.typeConstrOrNull.asUntyped();
                    case 1:
                        owner.optionalConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                        return new schema.runtime.accessors.constructors.UntypedConstr(owner.optionalConstrOrNull);
                    default:
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
                /// <summary>
                /// Finishes the open field and moves next past the following index, then throws a
                /// SchemaException in every case.
                /// </summary>
                public virtual void skipNextOptField() {
                    FieldAttrType.Constr.FieldsConstr h;
                    h = this;
                    h.disposePrevious();
                    owner.next = owner.next + 1;
                    throw schema.runtime.err.SchemaException.err();
                }
                /// <summary>
                /// Always throws. This matches FieldsTraverser.isDefault, which reports no field as
                /// default.
                /// </summary>
                public virtual void skipNextDefField() {
                    throw schema.runtime.err.SchemaException.err();
                }
                /// <summary>
                /// Closes the build. It fails if done has already run or if next is not exactly 2,
                /// then finishes the flag field so that dispose can run.
                /// </summary>
                public virtual void done() {
                    bool j;
                    j = true;
                    FieldAttrType.Constr.FieldsConstr c;
                    c = this;
                    // isDone XOR true holds only while isDone is false, so a second call to done
                    // fails here.
                    schema.runtime.err.SchemaException.ensure(owner.isDone ^ j);
                    schema.runtime.err.SchemaException.ensure((owner.next == 2 ? 1 : 0) != 0);
                    c.disposePrevious();
                    owner.isDone = true;
                }
                public FieldsConstr(FieldAttrType.Constr a) {
                    owner = a;
                    if (a == null) {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(a);
                    }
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
            }
        }
        /// <summary>
        /// Read-side counterpart of FieldsConstr, serving the same two indices from an existing
        /// instance.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        public class FieldsTraverser : schema.runtime.accessors.traversers.StructTraverser {
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private FieldAttrType owner;
            /// <summary>
            /// Index 0 passes on to the type's own traverser, and index 1 wraps the flag as a
            /// boolean simple value. Any other index throws a SchemaException.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
                int a;
                a = fieldIndex;
                switch (a) {
                case 0:
                    return owner.getType().traverser();
                case 1:
                    return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(owner.getOptional()));
                default:
                    throw schema.runtime.err.SchemaException.err();
                }
            }
            /// <summary>
            /// Reports false for every index, including indexes outside 0 and 1.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                return false;
            }
            public FieldsTraverser(FieldAttrType a) {
                owner = a;
                if (a == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(a);
                }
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
        }
    }
}
