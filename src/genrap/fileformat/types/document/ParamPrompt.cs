/*
 * Holds an immutable parameter prompt with seven fields: a name, a required flag, an optional
 * description and label, two ParamPromptCondition values and a ParamPromptType. Instances come
 * either from create, which rejects null for the five mandatory references, or from the Constr
 * builder, which receives field values one at a time in a fixed order and hands them to create
 * when disposed. The set methods never modify an instance; each returns a new copy with one field
 * replaced. FieldsTraverser exposes the same seven fields by index 0 to 6, in the order Constr
 * consumes them, so reading and building share one field layout.
 */
namespace genrap.fileformat.types.document {
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.accessors.types;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.types;
    using System;
    using System.ComponentModel;
    
    [JavaInterfaces(new System.String[] {
            "1;schema/runtime/datatypes/ImmObject;"})]
    public class ParamPrompt : ImmObject {
        public static readonly Schema SCHEMA = new Schema(typeof(ParamPrompt));
        
        public const System.String TYPE_NAME = "ParamPrompt";
        
        // Seed for GetHashCode, also used as the cached value when the mixed result comes out as
        // zero.
        private const int TYPE_HASH = -1893947343;
        
        // Lazily computed hash cache; zero means not yet computed, so GetHashCode makes sure a
        // computed value is never stored as zero.
        private int hash;
        
        private readonly System.String name;
        
        private readonly bool required;
        
        private readonly System.String description;
        
        private readonly System.String label;
        
        private readonly ParamPromptCondition displayCondition;
        
        private readonly ParamPromptCondition readOnly;
        
        private readonly ParamPromptType paramType;

        // Performs no validation; every public path (create and the set methods) checks its
        // arguments before reaching here.
        private ParamPrompt(System.String name, bool required, System.String description, System.String label, ParamPromptCondition displayCondition, ParamPromptCondition readOnly, ParamPromptType paramType) {
            this.hash = 0;
            this.name = name;
            this.required = required;
            this.description = description;
            this.label = label;
            this.displayCondition = displayCondition;
            this.readOnly = readOnly;
            this.paramType = paramType;
        }
        
        // Only description and label may be null, marked by their OrNull parameter names; a null
        // name, displayCondition, readOnly or paramType makes the matching ensure check fail
        // before any instance is built.
        public static ParamPrompt create(System.String name, bool required, System.String descriptionOrNull, System.String labelOrNull, ParamPromptCondition displayCondition, ParamPromptCondition readOnly, ParamPromptType paramType) {
            // opt: if name is null then fail
            SchemaException.ensure((System.Object)name != (System.Object)null);
            // required is a bool value and cannot be null, so its check is a constant true.
            SchemaException.ensure(true);
            // opt: if displayCondition is null then fail
            SchemaException.ensure((System.Object)displayCondition != (System.Object)null);
            // opt: if readOnly is null then fail
            SchemaException.ensure((System.Object)readOnly != (System.Object)null);
            // opt: if paramType is null then fail
            SchemaException.ensure((System.Object)paramType != (System.Object)null);
            return new ParamPrompt(name, required, descriptionOrNull, labelOrNull, displayCondition, readOnly, paramType);
        }

        virtual public System.String getName() {
            return this.name;
        }

        virtual public bool getRequired() {
            return this.required;
        }

        // Returns null when the prompt has no description, which is why the accessor carries the
        // try prefix.
        virtual public System.String tryGetDescription() {
            return this.description;
        }

        // Returns null when no label was given.
        virtual public System.String tryGetLabel() {
            return this.label;
        }

        virtual public ParamPromptCondition getDisplayCondition() {
            return this.displayCondition;
        }

        virtual public ParamPromptCondition getReadOnly() {
            return this.readOnly;
        }

        virtual public ParamPromptType getParamType() {
            return this.paramType;
        }

        // Builds a new prompt with only the name replaced and the other six fields taken from this
        // instance; the receiver is left unchanged.
        virtual public ParamPrompt setName(System.String name) {
            // opt: ensure name != null;
            SchemaException.ensure((System.Object)name != (System.Object)null);
            return new ParamPrompt(name, this.required, this.description, this.label, this.displayCondition, this.readOnly, this.paramType);
        }

        // The bool argument has nothing to reject, so the check passes and a copy with the new
        // flag is returned.
        virtual public ParamPrompt setRequired(bool required) {
            SchemaException.ensure(true);
            return new ParamPrompt(this.name, required, this.description, this.label, this.displayCondition, this.readOnly, this.paramType);
        }

        // No check here: passing null produces a copy with no description.
        virtual public ParamPrompt setDescription(System.String descriptionOrNull) {
            return new ParamPrompt(this.name, this.required, descriptionOrNull, this.label, this.displayCondition, this.readOnly, this.paramType);
        }

        // Passing null produces a copy with no label.
        virtual public ParamPrompt setLabel(System.String labelOrNull) {
            return new ParamPrompt(this.name, this.required, this.description, labelOrNull, this.displayCondition, this.readOnly, this.paramType);
        }

        // Rejects null like create does, so a copy can never lose its display condition.
        virtual public ParamPrompt setDisplayCondition(ParamPromptCondition displayCondition) {
            // opt: ensure displayCondition != null;
            SchemaException.ensure((System.Object)displayCondition != (System.Object)null);
            return new ParamPrompt(this.name, this.required, this.description, this.label, displayCondition, this.readOnly, this.paramType);
        }

        virtual public ParamPrompt setReadOnly(ParamPromptCondition readOnly) {
            // opt: ensure readOnly != null;
            SchemaException.ensure((System.Object)readOnly != (System.Object)null);
            return new ParamPrompt(this.name, this.required, this.description, this.label, this.displayCondition, readOnly, this.paramType);
        }

        virtual public ParamPrompt setParamType(ParamPromptType paramType) {
            // opt: ensure paramType != null;
            SchemaException.ensure((System.Object)paramType != (System.Object)null);
            return new ParamPrompt(this.name, this.required, this.description, this.label, this.displayCondition, this.readOnly, paramType);
        }

        // The type test also handles null, since a null obj is not a ParamPrompt and the result is
        // false.
        public override bool Equals(System.Object obj) {
            return obj is ParamPrompt && this.eq((ParamPrompt)obj);
        }

        // Structural equality: a reference match returns true at once, otherwise the seven field
        // comparisons run in declaration order and stop at the first mismatch.
        virtual public bool eq(ParamPrompt obj) {
            if ((System.Object)obj == (System.Object)null) return false;
            // opt: if obj is this then true
            if (((System.Object)this) == (System.Object)obj) return true;
            return eqName(this, obj) && eqRequired(this, obj) && eqDescription(this, obj) && eqLabel(this, obj) && eqDisplayCondition(this, obj) && eqReadOnly(this, obj) && eqParamType(this, obj);
        }

        // Null-aware comparison: two nulls are equal, a null and a non-null are not, and two
        // strings are compared by value with Equals.
        private static bool eqName(ParamPrompt o1, ParamPrompt o2) {
            System.String fname = o1.getName();
            System.String oname = o2.getName();
            if ((System.Object)fname == (System.Object)null) {
                return (System.Object)oname == (System.Object)null;
            }
            else {
                return ((System.Object)oname != (System.Object)null && fname.Equals((System.Object)oname));
            }
        }

        // Both values are bools, so == compares their values.
        private static bool eqRequired(ParamPrompt o1, ParamPrompt o2) {
            System.Boolean frequired = o1.getRequired();
            System.Boolean orequired = o2.getRequired();
            return frequired == orequired;
        }

        // Same null handling as eqName, which matters here because description may really be null.
        private static bool eqDescription(ParamPrompt o1, ParamPrompt o2) {
            System.String fdescriptionOrNull = o1.tryGetDescription();
            System.String odescriptionOrNull = o2.tryGetDescription();
            if ((System.Object)fdescriptionOrNull == (System.Object)null) {
                return (System.Object)odescriptionOrNull == (System.Object)null;
            }
            else {
                return ((System.Object)odescriptionOrNull != (System.Object)null && fdescriptionOrNull.Equals((System.Object)odescriptionOrNull));
            }
        }

        // Same null handling as eqDescription, for the optional label.
        private static bool eqLabel(ParamPrompt o1, ParamPrompt o2) {
            System.String flabelOrNull = o1.tryGetLabel();
            System.String olabelOrNull = o2.tryGetLabel();
            if ((System.Object)flabelOrNull == (System.Object)null) {
                return (System.Object)olabelOrNull == (System.Object)null;
            }
            else {
                return ((System.Object)olabelOrNull != (System.Object)null && flabelOrNull.Equals((System.Object)olabelOrNull));
            }
        }

        // Nested conditions are compared structurally through their own eq rather than by
        // reference.
        private static bool eqDisplayCondition(ParamPrompt o1, ParamPrompt o2) {
            ParamPromptCondition fdisplayCondition = o1.getDisplayCondition();
            ParamPromptCondition odisplayCondition = o2.getDisplayCondition();
            if ((System.Object)fdisplayCondition == (System.Object)null) {
                return (System.Object)odisplayCondition == (System.Object)null;
            }
            else {
                return ((System.Object)odisplayCondition != (System.Object)null && fdisplayCondition.eq(odisplayCondition));
            }
        }

        private static bool eqReadOnly(ParamPrompt o1, ParamPrompt o2) {
            ParamPromptCondition freadOnly = o1.getReadOnly();
            ParamPromptCondition oreadOnly = o2.getReadOnly();
            if ((System.Object)freadOnly == (System.Object)null) {
                return (System.Object)oreadOnly == (System.Object)null;
            }
            else {
                return ((System.Object)oreadOnly != (System.Object)null && freadOnly.eq(oreadOnly));
            }
        }

        // The param type is compared structurally through its eq, like the two conditions.
        private static bool eqParamType(ParamPrompt o1, ParamPrompt o2) {
            ParamPromptType fparamType = o1.getParamType();
            ParamPromptType oparamType = o2.getParamType();
            if ((System.Object)fparamType == (System.Object)null) {
                return (System.Object)oparamType == (System.Object)null;
            }
            else {
                return ((System.Object)oparamType != (System.Object)null && fparamType.eq(oparamType));
            }
        }

        // Produces a brace-wrapped list of name=value pairs in field order, e.g. {name=port,
        // required=false, description=..., label=..., displayCondition=..., readOnly=...,
        // paramType=...}, with the nested objects rendered by their own ToString.
        public override System.String ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("name=");
            buf.append(this.getName());
            buf.append(", ");
            buf.append("required=");
            buf.append(this.getRequired());
            buf.append(", ");
            buf.append("description=");
            buf.append(this.tryGetDescription());
            buf.append(", ");
            buf.append("label=");
            buf.append(this.tryGetLabel());
            buf.append(", ");
            buf.append("displayCondition=");
            buf.append((System.Object)this.getDisplayCondition());
            buf.append(", ");
            buf.append("readOnly=");
            buf.append((System.Object)this.getReadOnly());
            buf.append(", ");
            buf.append("paramType=");
            buf.append((System.Object)this.getParamType());
            buf.append("}");
            return buf.ToString();
        }

        // Computed once and cached. Each field is XOR-mixed into the seed after adding a per-field
        // constant, so the same value in different fields shifts the hash differently. An absent
        // description or label contributes just its constant.
        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = TYPE_HASH;
                h ^= StringImpl.hashCode(this.name) + -605825061;
                // The flag contributes one of two fixed constants, one for true and one for false.
                h ^= (System.Boolean)this.required ? (-1892523793) : 1892523792;
                h ^= this.description != null ? StringImpl.hashCode(this.description) + 2066779308 : 2066779308;
                h ^= this.label != null ? StringImpl.hashCode(this.label) + -1602565212 : -1602565212;
                h ^= this.displayCondition.GetHashCode() + 576197577;
                h ^= this.readOnly.GetHashCode() + 1927899058;
                h ^= this.paramType.GetHashCode() + -1577287145;
                // A zero result is replaced by TYPE_HASH, because a stored zero would look
                // uncomputed and force recomputation on every call.
                this.hash = (h != 0 ? h : TYPE_HASH);
            }
            return this.hash;
        }

        // Wraps a field-by-field view of this instance for generic schema traversal.
        virtual public SchemaTraverser traverser() {
            return new SchemaTraverser(new ParamPrompt.FieldsTraverser(this));
        }

        [JavaFlags(25)]
        public static ParamPrompt.Constr constructor() {
            return new ParamPrompt.Constr();
        }

        [JavaThrownExceptions(new System.String[] {
                "1;java/lang/CloneNotSupportedException;"})]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(41)]
        public class Constr {
            /// <summary>
            /// After field k has been started or skipped, next equals k+1, so the field still
            /// awaiting finalization is next-1.
            /// </summary>
            private int next;
            private bool isDone;
            private SimpleConstr nameConstrOrNull;
            private SimpleConstr requiredConstrOrNull;
            private SimpleConstr descriptionConstrOrNull;
            private SimpleConstr labelConstrOrNull;
            private ParamPromptCondition.Constr displayConditionConstrOrNull;
            private ParamPromptCondition.Constr readOnlyConstrOrNull;
            private ParamPromptType.Constr paramTypeConstrOrNull;
            private System.String nameVal;
            private bool requiredVal;
            private System.String descriptionVal;
            private System.String labelVal;
            private ParamPromptCondition displayConditionVal;
            private ParamPromptCondition readOnlyVal;
            private ParamPromptType paramTypeVal;

            [JavaFlags(2)]
            public Constr() {
                this.next = 0;
                this.isDone = false;
                this.nameConstrOrNull = null;
                this.requiredConstrOrNull = null;
                this.descriptionConstrOrNull = null;
                this.labelConstrOrNull = null;
                this.displayConditionConstrOrNull = null;
                this.readOnlyConstrOrNull = null;
                this.paramTypeConstrOrNull = null;
            }

            virtual public UntypedConstr asUntyped() {
                // The returned untyped wrapper works on this builder's own state through
                // FieldsConstr, so progress made through it is visible to dispose.
                return new UntypedConstr(new ParamPrompt.Constr.FieldsConstr(this));
            }

            /// <summary>
            /// Fails unless done has run; create then checks the collected values again, so a
            /// required field that was never filled cannot produce an instance.
            /// </summary>
            virtual public ParamPrompt dispose() {
                SchemaException.ensure(this.isDone);
                return ParamPrompt.create(this.nameVal, this.requiredVal, this.descriptionVal, this.labelVal, this.displayConditionVal, this.readOnlyVal, this.paramTypeVal);
            }

            [JavaThrownExceptions(new System.String[] {
                    "1;java/lang/CloneNotSupportedException;"})]
            [JavaFlags(4227077)]
            public virtual System.Object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override System.String ToString() {
                return ObjectImpl.jloToString(this);
            }

            [JavaInterfaces(new System.String[] {
                    "1;schema/runtime/accessors/constructors/StructConstr;"})]
            [InnerAttribute()]
            [JavaFlags(32)]
            public class FieldsConstr : StructConstr {
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private Constr owner;

                // Finalizes the field at index next-1 by disposing its sub-builder into the
                // matching Val field and clearing the sub-builder. Index -1 means nothing has been
                // started yet. For example, after nextFieldConstr starts field 2, next is 3, and
                // the following call lands in case 2 and stores the description string.
                private void disposePrevious() {
                    switch (this.owner.next - 1) {
                        case -1:
                            break;

                        case 0:
                            // Required fields must have a sub-builder because they cannot be
                            // skipped; a missing one fails the ensure.
                            SchemaException.ensure((System.Object)this.owner.nameConstrOrNull != (System.Object)null);
                            this.owner.nameVal = this.owner.nameConstrOrNull.dispose().asString();
                            // Cleared so the finished sub-builder is released once its value has
                            // been taken.
                            this.owner.nameConstrOrNull = null;
                            break;

                        case 1:
                            SchemaException.ensure((System.Object)this.owner.requiredConstrOrNull != (System.Object)null);
                            this.owner.requiredVal = this.owner.requiredConstrOrNull.dispose().asBool();
                            this.owner.requiredConstrOrNull = null;
                            break;

                        case 2:
                            // Optional field: the sub-builder is null when skipNextOptField
                            // skipped index 2, and that method has already set descriptionVal to
                            // null, so there is nothing to finalize.
                            if ((System.Object)this.owner.descriptionConstrOrNull != (System.Object)null) {
                                this.owner.descriptionVal = this.owner.descriptionConstrOrNull.dispose().asString();
                                this.owner.descriptionConstrOrNull = null;
                            }
                            break;

                        case 3:
                            // Same skip handling as description, for the optional label at index
                            // 3.
                            if ((System.Object)this.owner.labelConstrOrNull != (System.Object)null) {
                                this.owner.labelVal = this.owner.labelConstrOrNull.dispose().asString();
                                this.owner.labelConstrOrNull = null;
                            }
                            break;

                        // Indices 4 to 6 hold nested builders whose dispose returns the typed
                        // value directly, with no conversion from a simple value.
                        case 4:
                            SchemaException.ensure((System.Object)this.owner.displayConditionConstrOrNull != (System.Object)null);
                            this.owner.displayConditionVal = this.owner.displayConditionConstrOrNull.dispose();
                            this.owner.displayConditionConstrOrNull = null;
                            break;

                        case 5:
                            SchemaException.ensure((System.Object)this.owner.readOnlyConstrOrNull != (System.Object)null);
                            this.owner.readOnlyVal = this.owner.readOnlyConstrOrNull.dispose();
                            this.owner.readOnlyConstrOrNull = null;
                            break;

                        case 6:
                            SchemaException.ensure((System.Object)this.owner.paramTypeConstrOrNull != (System.Object)null);
                            this.owner.paramTypeVal = this.owner.paramTypeConstrOrNull.dispose();
                            this.owner.paramTypeConstrOrNull = null;
                            break;

                        // Any index beyond the seven fields is a protocol error.
                        default:
                            throw SchemaException.err();
                    }
                }

                // Finalizes the previous field, then creates the sub-builder for index next and
                // post-increments next. Indices 0 to 3 use scalar SimpleConstr builders, while 4
                // to 6 use the nested types' own builders exposed as untyped. An index of 7 or
                // more reaches the throw.
                virtual public UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    switch (this.owner.next++) {
                        case 0:
                            this.owner.nameConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.owner.nameConstrOrNull);
                        case 1:
                            this.owner.requiredConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.owner.requiredConstrOrNull);
                        case 2:
                            this.owner.descriptionConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.owner.descriptionConstrOrNull);
                        case 3:
                            this.owner.labelConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.owner.labelConstrOrNull);
                        case 4:
                            this.owner.displayConditionConstrOrNull = ParamPromptCondition.constructor();
                            return this.owner.displayConditionConstrOrNull.asUntyped();
                        case 5:
                            this.owner.readOnlyConstrOrNull = ParamPromptCondition.constructor();
                            return this.owner.readOnlyConstrOrNull.asUntyped();
                        case 6:
                            this.owner.paramTypeConstrOrNull = ParamPromptType.constructor();
                            return this.owner.paramTypeConstrOrNull.asUntyped();
                    }
                    throw SchemaException.err();
                }

                // Only description (index 2) and label (index 3) may be skipped; any other index
                // throws. A skip leaves the sub-builder null, which tells disposePrevious to leave
                // the field as null.
                virtual public void skipNextOptField() {
                    this.disposePrevious();
                    switch (this.owner.next++) {
                        case 2:
                            this.owner.descriptionVal = null;
                            break;

                        case 3:
                            this.owner.labelVal = null;
                            break;

                        default:
                            throw SchemaException.err();
                    }
                }

                // No field in this type has a default value, so skipping by default is never
                // allowed; this matches isDefault returning false.
                virtual public void skipNextDefField() {
                    throw SchemaException.err();
                }

                // Completes construction after all seven fields: it fails if already done or if
                // next is not 7. Seven nextFieldConstr calls, or five plus two optional skips,
                // leave next at 7. It then finalizes field 6 through disposePrevious and marks the
                // builder done so dispose may proceed.
                virtual public void done() {
                    // opt: if owner.isDone then fail
                    SchemaException.ensure(!this.owner.isDone);
                    // opt: if owner.next != 7 then fail
                    SchemaException.ensure(this.owner.next == 7);
                    // The last field, paramType, is only finalized here, because no later advance
                    // call would dispose it.
                    this.disposePrevious();
                    this.owner.isDone = true;
                }

                // Keeps a reference to the owning builder, whose fields this view reads and
                // writes.
                public FieldsConstr(Constr a) {
                    this.owner = a; {
                        if (a == null)
                            ObjectImpl.getClass(a);
                    }
                }

                [JavaThrownExceptions(new System.String[] {
                        "1;java/lang/CloneNotSupportedException;"})]
                [JavaFlags(4227077)]
                public virtual System.Object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override System.String ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        [InnerAttribute()]
        [JavaInterfaces(new System.String[] {
                "1;schema/runtime/accessors/traversers/StructTraverser;"})]
        [JavaFlags(32)]
        public class FieldsTraverser : StructTraverser {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private ParamPrompt owner;

            // Maps each index to a traverser over that field, using the same numbering as Constr.
            // An absent description or label yields null, the read-side counterpart of
            // skipNextOptField, while an index outside 0 to 6 throws.
            virtual public SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0:
                        return new SchemaTraverser(SimpleVal.createString(this.owner.getName()));
                    case 1:
                        return new SchemaTraverser(SimpleVal.createBool(this.owner.getRequired()));
                    case 2:
                        if (this.owner.tryGetDescription() == null)
                            return null;
                        return new SchemaTraverser(SimpleVal.createString(this.owner.tryGetDescription()));
                    case 3:
                        if (this.owner.tryGetLabel() == null)
                            return null;
                        return new SchemaTraverser(SimpleVal.createString(this.owner.tryGetLabel()));
                    case 4:
                        // Nested fields are traversed through their own traverser instead of being
                        // wrapped as simple values.
                        return this.owner.getDisplayCondition().traverser();
                    case 5:
                        return this.owner.getReadOnly().traverser();
                    case 6:
                        return this.owner.getParamType().traverser();
                }
                throw SchemaException.err();
            }

            // No field of this type has a default, so every index reports false.
            virtual public bool isDefault(int fieldIndex) {
                return false;
            }

            // Holds the prompt whose fields tryGetField reads.
            public FieldsTraverser(ParamPrompt a) {
                this.owner = a; {
                    if (a == null)
                        ObjectImpl.getClass(a);
                }
            }

            [JavaThrownExceptions(new System.String[] {
                    "1;java/lang/CloneNotSupportedException;"})]
            [JavaFlags(4227077)]
            public virtual System.Object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override System.String ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
