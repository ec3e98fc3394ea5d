/*
 * Defines an immutable record of a name, an SPResultDef and an EntKind, with schema support to
 * read it field by field and to build it field by field. Values come from create or the copy-style
 * setters, each of which rejects null and returns a fresh instance. The traverser exposes the
 * three fields by index 0 to 2. Constr, through its StructConstr adapter, rebuilds an instance by
 * visiting the same indices in order, and only index 2 may be skipped, in which case it takes the
 * default kind from EntKind.createStProc. Equality and hashing cover all three fields, and the
 * hash is computed once and cached.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using genrap.fileformatold.types.erschema;

namespace genrap.fileformatold.types.ufn
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFUserDefEnt : ImmObject {
        public static readonly Schema SCHEMA = new Schema(typeof(UFUserDefEnt));
        public const string TYPE_NAME = "UFUserDefEnt";
        private const int TYPE_HASH = -3503166;
        /// <summary>
        /// Cached hash, where 0 means not yet computed; this is why GetHashCode replaces a computed
        /// 0 with TYPE_HASH.
        /// </summary>
        private int hash;
        private readonly string name;
        private readonly SPResultDef ent;
        private readonly EntKind entKind;
        /// <summary>
        /// The value the builder stores when field 2 is skipped, and the value isDefault compares
        /// against; it is shared by all instances.
        /// </summary>
        private static readonly EntKind DEFAULT_ENTKIND_VALUE = EntKind.createStProc();
        /// <summary>
        /// Private so that every instance passes through create or a setter, which check each
        /// argument for null first; the hash starts at 0 so it is computed on first use.
        /// </summary>
        private UFUserDefEnt(string name, SPResultDef ent, EntKind entKind) {
            this.hash = 0;
            this.name = name;
            this.ent = ent;
            this.entKind = entKind;
        }
        public static UFUserDefEnt create(string name, SPResultDef ent, EntKind entKind) {
            SchemaException.ensure(name != null);
            SchemaException.ensure(ent != null);
            SchemaException.ensure(entKind != null);
            return new UFUserDefEnt(name, ent, entKind);
        }

        public virtual string getName() {
            return name;
        }

        public virtual SPResultDef getEnt() {
            return ent;
        }

        public virtual EntKind getEntKind() {
            return entKind;
        }

        /// <summary>
        /// The setters leave this instance unchanged and return a copy with one field replaced; the
        /// copy starts with its own empty cache, so its hash is computed afresh.
        /// </summary>
        public virtual UFUserDefEnt setName(string name) {
            SchemaException.ensure(name != null);
            return new UFUserDefEnt(name, this.ent, this.entKind);
        }

        public virtual UFUserDefEnt setEnt(SPResultDef ent) {
            SchemaException.ensure(ent != null);
            return new UFUserDefEnt(this.name, ent, this.entKind);
        }

        public virtual UFUserDefEnt setEntKind(EntKind entKind) {
            SchemaException.ensure(entKind != null);
            return new UFUserDefEnt(this.name, this.ent, entKind);
        }

        public override bool Equals(object obj) {
            return obj is UFUserDefEnt && this.eq((UFUserDefEnt) obj);
        }

        /// <summary>
        /// Reference identity short-circuits. Otherwise all three fields must match: the name by
        /// string value, and ent and entKind by their own eq.
        /// </summary>
        public virtual bool eq(UFUserDefEnt obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return eqName(this, obj) && eqEnt(this, obj) && eqEntKind(this, obj);
        }

        private static bool eqName(UFUserDefEnt o1, UFUserDefEnt o2) {
            string a = o1.getName();
            string b = o2.getName();
            bool c;
            // Null equals only null. Because create and the setters reject null, both names are
            // present here and this reduces to a string comparison.
            if (a == null) {
                c = b == null;
            }
            else {
                c = b != null && StringImpl.equals(a, b);
            }
            return c;
        }

        private static bool eqEnt(UFUserDefEnt o1, UFUserDefEnt o2) {
            SPResultDef a = o1.getEnt();
            SPResultDef b = o2.getEnt();
            bool c;
            if (a == null) {
                c = b == null;
            }
            else {
                c = b != null && a.eq(b);
            }
            return c;
        }

        private static bool eqEntKind(UFUserDefEnt o1, UFUserDefEnt o2) {
            EntKind a = o1.getEntKind();
            EntKind b = o2.getEntKind();
            bool c;
            if (a == null) {
                c = b == null;
            }
            else {
                c = b != null && a.eq(b);
            }
            return c;
        }

        /// <summary>
        /// Renders as {name=X, ent=..., entKind=...}, with the nested values formatted by their own
        /// ToString.
        /// </summary>
        public override string ToString() {
            StringBuffer a = new StringBuffer();
            a.append("{");
            a.append("name=");
            a.append(this.getName());
            a.append(", ");
            a.append("ent=");
            a.append((object) this.getEnt());
            a.append(", ");
            a.append("entKind=");
            a.append((object) this.getEntKind());
            a.append("}");
            return a.ToString();
        }

        /// <summary>
        /// Folds each field's hash into TYPE_HASH. Because + binds tighter than ^, each step
        /// computes a ^ (fieldHash + constant). A result of exactly 0 is replaced by TYPE_HASH,
        /// which keeps 0 free to mean "not computed" and avoids recomputing on every call.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int a = TYPE_HASH;
                a = a ^ StringImpl.hashCode(this.name) + -605825061;
                a = a ^ this.ent.GetHashCode() + 1227375003;
                a = a ^ this.entKind.GetHashCode() + 298560463;
                this.hash = a != 0 ? a : TYPE_HASH;
            }
            return this.hash;
        }

        /// <summary>
        /// Returns a struct traverser bound to this instance; its field indices match the order
        /// Constr expects: 0 name, 1 ent, 2 entKind.
        /// </summary>
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new SchemaTraverserAnonymousInnerClass((UFUserDefEnt) this));
        }

        /// <summary>
        /// Starts a fresh builder; see Constr for the call order it requires.
        /// </summary>
        [JavaFlags(25)]
        public static UFUserDefEnt.Constr constructor() {
            return new UFUserDefEnt.Constr();
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(32)]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [Inner]
        public class SchemaTraverserAnonymousInnerClass : StructTraverser {
            [JavaFlags(32770)]
            private UFUserDefEnt this_0;
            /// <summary>
            /// Index 0 wraps the name as a simple string value, while indices 1 and 2 delegate to
            /// the nested types' own traversers; any other index throws a SchemaException.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0:
                        return new SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.this_0.getName()));
                    case 1:
                        return this.this_0.getEnt().traverser();
                    case 2:
                        return this.this_0.getEntKind().traverser();
                    default:
                        throw SchemaException.err();
                }
            }

            /// <summary>
            /// Only field 2 has a default. It reports true when entKind equals
            /// DEFAULT_ENTKIND_VALUE by eq; fields 0 and 1 are never reported as default.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                switch (fieldIndex) {
                    case 2:
                        return UFUserDefEnt.DEFAULT_ENTKIND_VALUE == null ? this.this_0.getEntKind() == null : this.this_0.getEntKind() != null && UFUserDefEnt.DEFAULT_ENTKIND_VALUE.eq(this.this_0.getEntKind());
                    default:
                        return false;
                }
            }

            public SchemaTraverserAnonymousInnerClass(UFUserDefEnt this_0) {
                this.this_0 = this_0;
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Builds an instance from a sequence of field steps. next counts the fields started, each
        /// field's sub-builder waits in its OrNull slot until the following step finishes it into
        /// the matching Val slot, and isDone gates dispose. Example: nextFieldConstr opens the name
        /// (next 1); nextFieldConstr finishes the name and opens ent (next 2); skipNextDefField
        /// finishes ent and stores the default kind (next 3); done then passes its next == 3 check,
        /// and dispose calls create.
        /// </summary>
        [JavaFlags(41)]
        public class Constr {
            private int next;
            private bool isDone;
            private SimpleConstr nameConstrOrNull;
            private SPResultDef.Constr entConstrOrNull;
            private EntKind.Constr entKindConstrOrNull;
            private string nameVal;
            private SPResultDef entVal;
            private EntKind entKindVal;
            [JavaFlags(2)]
            public Constr() {
                this.next = 0;
                this.isDone = false;
                this.nameConstrOrNull = null;
                this.entConstrOrNull = null;
                this.entKindConstrOrNull = null;
            }

            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new StructConstrAnonymousInnerClass((UFUserDefEnt.Constr) this));
            }

            /// <summary>
            /// Fails until done has run; create then checks again that all three values are
            /// non-null.
            /// </summary>
            public virtual UFUserDefEnt dispose() {
                SchemaException.ensure(this.isDone);
                return UFUserDefEnt.create(this.nameVal, this.entVal, this.entKindVal);
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }

            [JavaFlags(32)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [Inner]
            public class StructConstrAnonymousInnerClass : StructConstr {
                [JavaFlags(32770)]
                private UFUserDefEnt.Constr this_0;
                /// <summary>
                /// Finishes the field begun by the last step, found at index next - 1, where -1
                /// means nothing has started yet. Fields 0 and 1 cannot be skipped, so their
                /// sub-builders must exist. Field 2 may have no sub-builder, because
                /// skipNextDefField sets entKindVal directly. Clearing each slot after disposing
                /// keeps a later call from disposing it twice.
                /// </summary>
                private void disposePrevious() {
                    int a = this.this_0.next - 1;
                    switch (a) {
                        case -1:
                            return;
                        
                        case 0:
                            SchemaException.ensure(this.this_0.nameConstrOrNull != null);
                            // The sub-builder's dispose expects that builder to be complete, and
                            // the string is taken from the simple value it yields.
                            this.this_0.nameVal = this.this_0.nameConstrOrNull.dispose().asString();
                            this.this_0.nameConstrOrNull = null;
                            return;
                        
                        case 1:
                            SchemaException.ensure(this.this_0.entConstrOrNull != null);
                            this.this_0.entVal = this.this_0.entConstrOrNull.dispose();
                            this.this_0.entConstrOrNull = null;
                            return;
                        
                        case 2:
                            if (this.this_0.entKindConstrOrNull != null) {
                                this.this_0.entKindVal = this.this_0.entKindConstrOrNull.dispose();
                                this.this_0.entKindConstrOrNull = null;
                            }
                            return;
                        
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Finishes the previous field, then advances next before opening a sub-builder for
                /// the field at the old index. Index 3 or beyond throws, although next has already
                /// been incremented.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    int a = this.this_0.next;
                    this.this_0.next = a + 1;
                    switch (a) {
                        case 0:
                            this.this_0.nameConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.this_0.nameConstrOrNull);
                        
                        case 1:
                            this.this_0.entConstrOrNull = SPResultDef.constructor();
                            return this.this_0.entConstrOrNull.asUntyped();
                        
                        case 2:
                            this.this_0.entKindConstrOrNull = EntKind.constructor();
                            return this.this_0.entKindConstrOrNull.asUntyped();
                        
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// No field is optional, so every call throws after finishing the previous field.
                /// </summary>
                public virtual void skipNextOptField() {
                    this.disposePrevious();
                    int a = this.this_0.next;
                    this.this_0.next = a + 1;
                    switch (a) {
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Only field 2 may be skipped. It takes DEFAULT_ENTKIND_VALUE with no sub-builder,
                /// which is why disposePrevious accepts a null slot for that index.
                /// </summary>
                public virtual void skipNextDefField() {
                    this.disposePrevious();
                    int a = this.this_0.next;
                    this.this_0.next = a + 1;
                    switch (a) {
                        case 2:
                            this.this_0.entKindVal = UFUserDefEnt.DEFAULT_ENTKIND_VALUE;
                            return;
                        
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Allowed once, and only after all three fields were started or skipped (next ==
                /// 3). The final disposePrevious finishes field 2 if it was built rather than
                /// skipped.
                /// </summary>
                public virtual void done() {
                    SchemaException.ensure(!this.this_0.isDone);
                    SchemaException.ensure(this.this_0.next == 3);
                    this.disposePrevious();
                    this.this_0.isDone = true;
                }

                public StructConstrAnonymousInnerClass(UFUserDefEnt.Constr this_0) {
                    this.this_0 = this_0;
                }

                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

    }
}
