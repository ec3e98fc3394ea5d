/*
 * Defines two immutable values that describe an XML schema. XMLSchema is a three-field record made
 * of an element map, a root name and a target namespace. XMLType is a closed set of seven scalar
 * kinds, each held as a shared instance. Each type has a nested traverser that walks a value by
 * field index or by variant name, and a nested Constr builder that rebuilds the value through the
 * schema runtime's untyped constructor calls. An XMLSchema builder must receive elems, root and
 * targetNamespace in that order, then done(), then dispose(); an XMLType builder takes one variant
 * name, then done(), then dispose().
 */
using System; // String, Object
using ocean.common; // Err
using schema.runtime.accessors.constructors; // UntypedConstr, SimpleConstr, StructConstr, VariantConstr
using schema.runtime.accessors.traversers; // SchemaTraverser, StructTraverser, VariantTraverser
using schema.runtime.datatypes; // ImmObject
using schema.runtime.err; // SchemaException
using schema.runtime.types; // Schema
using com.ms.vjsharp.cor; // JavaFlags, JavaInterfaces, JavaThrownExceptions, InnerAttribute
using com.ms.vjsharp.lang; // StringImpl, ObjectImpl
using StringBuffer = java.lang.StringBuffer;

namespace genrap.fileformatold.types.xml {
    /// <summary>
    /// Immutable record. Create and every setter check all three fields for null, and the fields
    /// are never reassigned afterwards; only the hash cache changes after construction.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class XMLSchema : ImmObject {
        /// <summary>
        /// Runtime schema descriptor for this type, built once from its CLR type.
        /// </summary>
        public static readonly Schema SCHEMA = new Schema(typeof(XMLSchema));
        public const String TYPE_NAME = "XMLSchema";
        /// <summary>
        /// Seed for GetHashCode, and the value stored instead when the mixed hash comes out as
        /// zero.
        /// </summary>
        private const int TYPE_HASH = 2111856760;
        /// <summary>
        /// Cached hash code. 0 means it has not been computed yet, so GetHashCode never stores 0.
        /// </summary>
        private int hash;
        private readonly XSDElemMap elems;
        private readonly String root;
        private readonly String targetNamespace;
        /// <summary>
        /// Private, so instances are made only through create or a setter, and both reject null
        /// fields before calling here.
        /// </summary>
        private XMLSchema(XSDElemMap elems, String root, String targetNamespace) {
            hash = 0;
            this.elems = elems;
            this.root = root;
            this.targetNamespace = targetNamespace;
        }
        /// <summary>
        /// SchemaException.ensure throws when any argument is null, so every XMLSchema built here
        /// has all three fields set.
        /// </summary>
        public static XMLSchema create(XSDElemMap elems, String root, String targetNamespace) {
            SchemaException.ensure(elems != null);
            SchemaException.ensure(root != null);
            SchemaException.ensure(targetNamespace != null);
            return new XMLSchema(elems, root, targetNamespace);
        }
        public virtual XSDElemMap getElems() {
            return elems;
        }
        public virtual String getRoot() {
            return root;
        }
        public virtual String getTargetNamespace() {
            return targetNamespace;
        }
        /// <summary>
        /// Copies the other two fields into a new instance and leaves the receiver unchanged. The
        /// new instance starts with hash 0 and computes its own hash on demand.
        /// </summary>
        public virtual XMLSchema setElems(XSDElemMap elems) {
            SchemaException.ensure(elems != null);
            return new XMLSchema(elems, root, targetNamespace);
        }
        public virtual XMLSchema setRoot(String root) {
            SchemaException.ensure(root != null);
            return new XMLSchema(elems, root, targetNamespace);
        }
        public virtual XMLSchema setTargetNamespace(String targetNamespace) {
            SchemaException.ensure(targetNamespace != null);
            return new XMLSchema(elems, root, targetNamespace);
        }
        /// <summary>
        /// Only another XMLSchema can be equal. A subclass instance also passes the is-check and is
        /// then compared field by field.
        /// </summary>
        public override bool Equals(Object obj) {
            return obj is XMLSchema && eq((XMLSchema) obj);
        }
        /// <summary>
        /// Checks identity first, then compares the three fields in declaration order. The
        /// &amp;&amp; chain stops at the first mismatch.
        /// </summary>
        public virtual bool eq(XMLSchema obj) {
            if (obj == null) {
                return false;
            }
            if ((object) this == (object) obj) {
                return true;
            }
            return eqElems(this, obj) && eqRoot(this, obj) && eqTargetNamespace(this, obj);
        }
        /// <summary>
        /// Two null maps count as equal, and null never equals non-null; otherwise the result comes
        /// from XSDElemMap.eq.
        /// </summary>
        private static bool eqElems(XMLSchema o1, XMLSchema o2) {
            XSDElemMap left = o1.getElems();
            XSDElemMap right = o2.getElems();
            if (left == null) {
                return right == null;
            } else {
                return right != null && left.eq(right);
            }
        }
        /// <summary>
        /// Uses the same null rule as eqElems, but compares string content with StringImpl.equals
        /// rather than by reference.
        /// </summary>
        private static bool eqRoot(XMLSchema o1, XMLSchema o2) {
            String left = o1.getRoot();
            String right = o2.getRoot();
            if (left == null) {
                return right == null;
            } else {
                return right != null && StringImpl.equals(left, right);
            }
        }
        private static bool eqTargetNamespace(XMLSchema o1, XMLSchema o2) {
            String left = o1.getTargetNamespace();
            String right = o2.getTargetNamespace();
            if (left == null) {
                return right == null;
            } else {
                return right != null && StringImpl.equals(left, right);
            }
        }
        /// <summary>
        /// Produces text such as {elems=..., root=a, targetNamespace=b}. The element map is
        /// appended as an object, so its own ToString supplies that part.
        /// </summary>
        public override String ToString() {
            StringBuffer buffer = new StringBuffer();
            buffer.append("{");
            buffer.append("elems=");
            buffer.append((object) getElems());
            buffer.append(", ");
            buffer.append("root=");
            buffer.append(getRoot());
            buffer.append(", ");
            buffer.append("targetNamespace=");
            buffer.append(getTargetNamespace());
            buffer.append("}");
            return buffer.ToString();
        }
        /// <summary>
        /// Computed on the first call and cached in hash. Each field's hash plus its own offset is
        /// XORed into TYPE_HASH, so equal fields give equal hashes, which matches eq. If the result
        /// is 0, TYPE_HASH is stored instead, so 0 keeps meaning "not yet computed".
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int result = TYPE_HASH;
                // elems cannot be null here, because create and setElems reject null.
                result = result ^ (elems.GetHashCode() + -1608699020);
                result = result ^ (StringImpl.hashCode(root) + -605692366);
                result = result ^ (StringImpl.hashCode(targetNamespace) + -1278843014);
                hash = result != 0 ? result : TYPE_HASH;
            }
            return hash;
        }
        /// <summary>
        /// Wraps a struct traverser whose field indexes 0, 1 and 2 map to elems, root and
        /// targetNamespace.
        /// </summary>
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new XMLSchema.FieldTraverser(this));
        }
        [JavaFlags(25)]
        public static XMLSchema.Constr constructor() {
            return new XMLSchema.Constr();
        }
        [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(41)]
        public class Constr {
            private int next;
            private bool isDone;
            /// <summary>
            /// Holds at most one pending sub-builder at a time: the one for field next-1. It is
            /// cleared once its value has been taken.
            /// </summary>
            private XSDElemMap.Constr elemsConstrOrNull;
            private SimpleConstr rootConstrOrNull;
            private SimpleConstr targetNamespaceConstrOrNull;
            /// <summary>
            /// Holds the finished field values. disposePrevious fills them and dispose reads them.
            /// </summary>
            private XSDElemMap elemsVal;
            private String rootVal;
            private String targetNamespaceVal;
            [JavaFlags(2)]
            public Constr() {
                next = 0;
                isDone = false;
                elemsConstrOrNull = null;
                rootConstrOrNull = null;
                targetNamespaceConstrOrNull = null;
            }
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new XMLSchema.Constr.FieldConstr(this));
            }
            /// <summary>
            /// Requires done() to have run first. create then checks each collected value for null
            /// once more.
            /// </summary>
            public virtual XMLSchema dispose() {
                SchemaException.ensure(isDone);
                return XMLSchema.create(elemsVal, rootVal, targetNamespaceVal);
            }
            [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override String ToString() {
                return ObjectImpl.jloToString(this);
            }

            /// <summary>
            /// Struct view of the owning Constr. It keeps no state of its own and writes all
            /// progress into owner.
            /// </summary>
            [JavaFlags(32), InnerAttribute, JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            public class FieldConstr : StructConstr {
                [JavaFlags(32770), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private XMLSchema.Constr owner;

                /// <summary>
                /// Finalizes the field started by the last nextFieldConstr call, which is field
                /// next-1. With next 0 there is nothing to finalize (case -1). With next 2, for
                /// example, it disposes the root builder, stores the string in rootVal and clears
                /// the builder. Any index above 2 throws.
                /// </summary>
                private void disposePrevious() {
                    int previous = owner.next - 1;
                    switch (previous) {
                        case -1: {
                            break;
                        }
                        case 0: {
                            // Throws if no builder is pending for this field, for instance when it
                            // was already finalized.
                            SchemaException.ensure(owner.elemsConstrOrNull != null);
                            owner.elemsVal = owner.elemsConstrOrNull.dispose();
                            owner.elemsConstrOrNull = null;
                            break;
                        }
                        case 1: {
                            SchemaException.ensure(owner.rootConstrOrNull != null);
                            // Root and targetNamespace are built as simple values and converted
                            // with asString.
                            owner.rootVal = owner.rootConstrOrNull.dispose().asString();
                            owner.rootConstrOrNull = null;
                            break;
                        }
                        case 2: {
                            SchemaException.ensure(owner.targetNamespaceConstrOrNull != null);
                            owner.targetNamespaceVal = owner.targetNamespaceConstrOrNull.dispose().asString();
                            owner.targetNamespaceConstrOrNull = null;
                            break;
                        }
                        default: {
                            throw SchemaException.err();
                        }
                    }
                }
                /// <summary>
                /// Finalizes the previous field, then hands out a sub-builder for field next and
                /// advances next. Calls one, two and three start elems, root and targetNamespace as
                /// next goes 0→1→2→3. A fourth call first disposes targetNamespace, then reaches
                /// index 3 and throws.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    // Increments next and switches on its old value, so the returned builder
                    // belongs to the index before the increment.
                    switch ((owner.next += 1) - 1) {
                        case 0: {
                            // The sub-builder is kept in owner so disposePrevious can take its
                            // value later; the caller receives only the untyped view.
                            return (owner.elemsConstrOrNull = XSDElemMap.constructor()).asUntyped();
                        }
                        case 1: {
                            return new UntypedConstr(owner.rootConstrOrNull = SimpleConstr.create());
                        }
                        case 2: {
                            return new UntypedConstr(owner.targetNamespaceConstrOrNull = SimpleConstr.create());
                        }
                    }
                    throw SchemaException.err();
                }
                /// <summary>
                /// Finalizes the pending field and moves next forward, then throws
                /// SchemaException.err() in every case.
                /// </summary>
                public virtual void skipNextOptField() {
                    this.disposePrevious();
                    owner.next += 1;
                    throw SchemaException.err();
                }
                /// <summary>
                /// Throws unconditionally. FieldTraverser.isDefault reports no field as defaulted.
                /// </summary>
                public virtual void skipNextDefField() {
                    throw SchemaException.err();
                }
                /// <summary>
                /// Can run only once, and only after all three fields have been started (next ==
                /// 3). It finalizes targetNamespace, the last pending field, and marks the builder
                /// complete so dispose can run.
                /// </summary>
                public virtual void done() {
                    // isDone ^ true is a logical not, so a second done() fails here.
                    SchemaException.ensure((owner.isDone ^ true));
                    SchemaException.ensure(owner.next == 3);
                    this.disposePrevious();
                    owner.isDone = true;
                }
                public FieldConstr(XMLSchema.Constr owner) {
                    this.owner = owner;
                    if (owner == null) {
                        ObjectImpl.getClass(owner);
                    }
                }
                [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual Object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                [JavaFlags(4227073)]
                public override String ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        /// <summary>
        /// Read-only struct view over one XMLSchema that reads fields through the owner's getters.
        /// </summary>
        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;"), JavaFlags(32), InnerAttribute]
        public class FieldTraverser : StructTraverser {
            [JavaFlags(32770), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private XMLSchema owner;

            /// <summary>
            /// Index 0 reuses the element map's own traverser. Indexes 1 and 2 wrap the strings as
            /// simple string values. Any other index throws instead of returning null.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0: {
                        return owner.getElems().traverser();
                    }
                    case 1: {
                        return new SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(owner.getRoot()));
                    }
                    case 2: {
                        return new SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(owner.getTargetNamespace()));
                    }
                }
                throw SchemaException.err();
            }
            /// <summary>
            /// Reports every index as non-default, including indexes outside 0..2.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                return false;
            }
            public FieldTraverser(XMLSchema owner) {
                this.owner = owner;
                if (owner == null) {
                    ObjectImpl.getClass(owner);
                }
            }
            [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override String ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }

    /// <summary>
    /// Closed set of seven scalar kinds. variant holds a code from 0 to 6. The constructor is
    /// private, so only the seven shared constants exist.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class XMLType : ImmObject {
        public static readonly Schema SCHEMA = new Schema(typeof(XMLType));
        public const String TYPE_NAME = "XMLType";
        private const int TYPE_HASH = -1226800175;
        /// <summary>
        /// One shared instance per kind. The create methods return these, so equal kinds are also
        /// the same reference.
        /// </summary>
        private static readonly XMLType CONST_STRING = new XMLType(0);
        private static readonly XMLType CONST_DATE = new XMLType(1);
        private static readonly XMLType CONST_TIME = new XMLType(2);
        private static readonly XMLType CONST_DATETIME = new XMLType(3);
        private static readonly XMLType CONST_DECIMAL = new XMLType(4);
        private static readonly XMLType CONST_BOOLEAN = new XMLType(5);
        private static readonly XMLType CONST_INTEGER = new XMLType(6);
        /// <summary>
        /// Kind code: 0 string, 1 date, 2 time, 3 dateTime, 4 decimal, 5 boolean, 6 integer. The
        /// is-methods and ToString use the same codes.
        /// </summary>
        private readonly int variant;
        private XMLType(int variant) {
            this.variant = variant;
        }
        public static XMLType createString() {
            return CONST_STRING;
        }
        public static XMLType createDate() {
            return CONST_DATE;
        }
        public static XMLType createTime() {
            return CONST_TIME;
        }
        public static XMLType createDateTime() {
            return CONST_DATETIME;
        }
        public static XMLType createDecimal() {
            return CONST_DECIMAL;
        }
        public static XMLType createBoolean() {
            return CONST_BOOLEAN;
        }
        public static XMLType createInteger() {
            return CONST_INTEGER;
        }
        /// <summary>
        /// Tests the kinds in order 0 to 6 and does nothing on a match. A variant outside 0..6
        /// raises Err.errM(this).
        /// </summary>
        public virtual void match() {
            if (isString()) {
            } else if (isDate()) {
            } else if (isTime()) {
            } else if (isDateTime()) {
            } else if (isDecimal()) {
            } else if (isBoolean()) {
            } else if (isInteger()) {
            } else {
                throw Err.errM(this);
            }
        }
        public virtual bool isString() {
            return variant == 0;
        }
        public virtual bool isDate() {
            return variant == 1;
        }
        public virtual bool isTime() {
            return variant == 2;
        }
        public virtual bool isDateTime() {
            return variant == 3;
        }
        public virtual bool isDecimal() {
            return variant == 4;
        }
        public virtual bool isBoolean() {
            return variant == 5;
        }
        public virtual bool isInteger() {
            return variant == 6;
        }
        /// <summary>
        /// Returns the same name the builder accepts for this kind, so ToString output can be
        /// passed back to untypedVariantConstr.
        /// </summary>
        public override String ToString() {
            if (isString()) {
                return "string";
            } else if (isDate()) {
                return "date";
            } else if (isTime()) {
                return "time";
            } else if (isDateTime()) {
                return "dateTime";
            } else if (isDecimal()) {
                return "decimal";
            } else if (isBoolean()) {
                return "boolean";
            } else if (isInteger()) {
                return "integer";
            } else {
                throw SchemaException.err();
            }
        }
        /// <summary>
        /// Compares kind codes only. Because the instances are shared, this agrees with reference
        /// equality for values from the create methods.
        /// </summary>
        public virtual bool eq(XMLType obj) {
            if (obj == null) {
                return false;
            }
            return variant == obj.variant;
        }
        public override bool Equals(Object obj) {
            return obj is XMLType && eq((XMLType) obj);
        }
        /// <summary>
        /// Because + binds tighter than ^, this computes (variant*(variant-79)+1601) ^ TYPE_HASH.
        /// Before the XOR, string (0) gives 1601, date (1) gives -78+1601 = 1523, and integer (6)
        /// gives -438+1601 = 1163. Codes 0 to 6 all give distinct values, so each kind hashes
        /// differently.
        /// </summary>
        public override int GetHashCode() {
            return variant * (variant - 79) + 1601 ^ TYPE_HASH;
        }
        /// <summary>
        /// Wraps a variant traverser that reports the kind's name and no payload.
        /// </summary>
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new XMLType.ChoiceTraverser(this));
        }
        [JavaFlags(25)]
        public static XMLType.Constr constructor() {
            return new XMLType.Constr();
        }
        [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Builds a kind chosen by name. untypedVariantConstr sets chosen, done turns it into the
        /// shared instance, and dispose returns that instance.
        /// </summary>
        [JavaFlags(41)]
        public class Constr {
            /// <summary>
            /// -1 until a variant name is accepted, then 0 to 6.
            /// </summary>
            private int chosen;
            private XMLType resultOrNull;
            [JavaFlags(2)]
            public Constr() {
                chosen = -1;
                resultOrNull = null;
            }
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new XMLType.Constr.ChoiceConstr(this));
            }
            /// <summary>
            /// Requires done() to have run. Repeated calls return the same shared instance.
            /// </summary>
            public virtual XMLType dispose() {
                SchemaException.ensure(resultOrNull != null);
                return resultOrNull;
            }
            [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override String ToString() {
                return ObjectImpl.jloToString(this);
            }

            /// <summary>
            /// Variant view of the owning Constr. All choices are written into owner.
            /// </summary>
            [JavaFlags(32), InnerAttribute, JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            public class ChoiceConstr : VariantConstr {
                [JavaFlags(32770), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private XMLType.Constr owner;

                /// <summary>
                /// Always throws. The kinds are plain codes with no payload to build.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(String variantName) {
                    throw SchemaException.err();
                }
                /// <summary>
                /// Accepts one name per builder; a second call fails the chosen == -1 check. Names
                /// are case-sensitive and must match the ToString spellings, so "dateTime" sets 3.
                /// Any other name throws and leaves chosen at -1.
                /// </summary>
                public virtual void untypedVariantConstr(String variantName) {
                    SchemaException.ensure(owner.chosen == -1);
                    if (StringImpl.equals(variantName, "string")) {
                        owner.chosen = 0;
                    } else {
                        if (StringImpl.equals(variantName, "date")) {
                            owner.chosen = 1;
                        } else if (StringImpl.equals(variantName, "time")) {
                            owner.chosen = 2;
                        } else if (StringImpl.equals(variantName, "dateTime")) {
                            owner.chosen = 3;
                        } else if (StringImpl.equals(variantName, "decimal")) {
                            owner.chosen = 4;
                        } else if (StringImpl.equals(variantName, "boolean")) {
                            owner.chosen = 5;
                        } else if (StringImpl.equals(variantName, "integer")) {
                            owner.chosen = 6;
                        } else {
                            throw SchemaException.err();
                        }
                    }
                }
                /// <summary>
                /// Runs once, because resultOrNull must still be null, and maps chosen to the
                /// shared instance. If no name was accepted, chosen is still -1 and the default
                /// branch throws.
                /// </summary>
                public virtual void done() {
                    SchemaException.ensure(owner.resultOrNull == null);
                    switch (owner.chosen) {
                        case 0: {
                            owner.resultOrNull = XMLType.createString();
                            break;
                        }
                        case 1: {
                            owner.resultOrNull = XMLType.createDate();
                            break;
                        }
                        case 2: {
                            owner.resultOrNull = XMLType.createTime();
                            break;
                        }
                        case 3: {
                            owner.resultOrNull = XMLType.createDateTime();
                            break;
                        }
                        case 4: {
                            owner.resultOrNull = XMLType.createDecimal();
                            break;
                        }
                        case 5: {
                            owner.resultOrNull = XMLType.createBoolean();
                            break;
                        }
                        case 6: {
                            owner.resultOrNull = XMLType.createInteger();
                            break;
                        }
                        default: {
                            throw SchemaException.err();
                        }
                    }
                }
                public ChoiceConstr(XMLType.Constr owner) {
                    this.owner = owner;
                    if (owner == null) {
                        ObjectImpl.getClass(owner);
                    }
                }
                [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual Object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                [JavaFlags(4227073)]
                public override String ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        /// <summary>
        /// Read-only variant view over one XMLType.
        /// </summary>
        [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;"), JavaFlags(32), InnerAttribute]
        public class ChoiceTraverser : VariantTraverser {
            [JavaFlags(32770), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private XMLType owner;

            /// <summary>
            /// Returns null for every kind, since no kind carries a payload value.
            /// </summary>
            public virtual SchemaTraverser tryGetValue() {
                return null;
            }
            /// <summary>
            /// Returns the same names as ToString, which untypedVariantConstr also accepts, so a
            /// traversed value can be rebuilt through the builder.
            /// </summary>
            public virtual String getVariantName() {
                if (owner.isString()) {
                    return "string";
                } else if (owner.isDate()) {
                    return "date";
                } else if (owner.isTime()) {
                    return "time";
                } else if (owner.isDateTime()) {
                    return "dateTime";
                } else if (owner.isDecimal()) {
                    return "decimal";
                } else if (owner.isBoolean()) {
                    return "boolean";
                } else if (owner.isInteger()) {
                    return "integer";
                } else {
                    throw SchemaException.err();
                }
            }
            public ChoiceTraverser(XMLType owner) {
                this.owner = owner;
                if (owner == null) {
                    ObjectImpl.getClass(owner);
                }
            }
            [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override String ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
