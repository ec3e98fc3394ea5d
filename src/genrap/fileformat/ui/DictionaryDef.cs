/*
 * Defines an immutable record with a name and a Labels value, plus schema plumbing to traverse it
 * and to build it field by field. Instances come from create, the setters, or a Constr builder,
 * and each path rejects null fields through SchemaException.ensure. Traversal goes through
 * StructTraverserImpl, which exposes field 0 (name) and field 1 (labels). Construction goes
 * through Constr and its StructConstrImpl, which must be driven in a fixed order: request field 0,
 * then field 1, then call done, and only then call dispose on the Constr.
 */
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.ui {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DictionaryDef : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Schema descriptor built from this class's runtime type.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(DictionaryDef));
        public const string TYPE_NAME = "DictionaryDef";
        private const int TYPE_HASH = 168360815;
        /// <summary>
        /// Lazily computed hash cache, where 0 means "not yet computed"; see GetHashCode.
        /// </summary>
        private int hash;
        private readonly string name;
        private readonly Labels labels;
        /// <summary>
        /// Performs no null checks; callers go through create or the setters, which enforce
        /// non-null fields.
        /// </summary>
        private DictionaryDef(string name, Labels labels) {
            this.hash = 0;
            this.name = name;
            this.labels = labels;
        }
        public static DictionaryDef create(string name, Labels labels) {
            SchemaException.ensure(name != null);
            SchemaException.ensure(labels != null);
            return new DictionaryDef(name, labels);
        }
        public virtual string getName() {
            return this.name;
        }
        public virtual Labels getLabels() {
            return this.labels;
        }
        /// <summary>
        /// Returns a new instance with the name replaced and the labels kept, leaving this object
        /// unchanged.
        /// </summary>
        public virtual DictionaryDef setName(string name) {
            SchemaException.ensure(name != null);
            return new DictionaryDef(name, this.labels);
        }
        /// <summary>
        /// Returns a new instance with the labels replaced and the name kept, leaving this object
        /// unchanged.
        /// </summary>
        public virtual DictionaryDef setLabels(Labels labels) {
            SchemaException.ensure(labels != null);
            return new DictionaryDef(this.name, labels);
        }
        public override bool Equals(object obj) {
            return obj is DictionaryDef && eq((DictionaryDef)obj);
        }
        /// <summary>
        /// A reference match short-circuits, and otherwise the name and labels are compared field
        /// by field.
        /// </summary>
        public virtual bool eq(DictionaryDef obj) {
            if (obj == null) {
                return false;
            }
            else if (this == obj) {
                return true;
            }
            else {
                return eqName(this, obj) && eqLabels(this, obj);
            }
        }
        private static bool eqName(DictionaryDef o1, DictionaryDef o2) {
            string s1 = o1.getName(), s2 = o2.getName();
            // Treats two null names as equal and a null against a non-null as unequal; otherwise
            // compares the string contents.
            return s1 == null ? s2 == null : s2 != null && StringImpl.equals(s1, (object)s2);
        }
        private static bool eqLabels(DictionaryDef o1, DictionaryDef o2) {
            Labels s1 = o1.getLabels(), s2 = o2.getLabels();
            // Uses the same null rules as eqName and delegates the comparison to Labels.eq.
            return s1 == null ? s2 == null : s2 != null && s1.eq(s2);
        }
        /// <summary>
        /// Produces text of the form {name=abc, labels=...}, where the labels part is the Labels
        /// object's own string form.
        /// </summary>
        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("name=");
            sb.append(this.getName());
            sb.append(", ");
            sb.append("labels=");
            sb.append((object)this.getLabels());
            sb.append("}");
            return sb.ToString();
        }
        /// <summary>
        /// The result is computed once and cached in hash. Because 0 marks "not computed", a mix
        /// that comes out to 0 is replaced by TYPE_HASH so the cache still sticks.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int var = DictionaryDef.TYPE_HASH;
                // XORs the name's string hash, offset by a constant, into the type seed; the
                // labels hash is then mixed in the same way.
                var ^= StringImpl.hashCode(this.name) + -605825061;
                var ^= this.labels.GetHashCode() + 1860086095;
                this.hash = var != 0 ? var : DictionaryDef.TYPE_HASH;
            }
            return this.hash;
        }
        /// <summary>
        /// Wraps a StructTraverserImpl bound to this instance, so each call yields a fresh
        /// traverser over the same data.
        /// </summary>
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser((StructTraverser)new StructTraverserImpl(this));
        }
        [JavaFlags(0x19)]
        public static Constr constructor() {
            return new Constr();
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(0x408005)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [JavaFlags(0x29)]
        public class Constr {
            private int next;
            private bool isDone;
            private SimpleConstr nameConstrOrNull;
            private Labels.Constr labelsConstrOrNull;
            private string nameVal;
            private Labels labelsVal;
            [JavaFlags(0x2)]
            public Constr() {
                this.next = 0;
                this.isDone = false;
                this.nameConstrOrNull = null;
                this.labelsConstrOrNull = null;
            }
            /// <summary>
            /// Each call creates a new StructConstrImpl, but all of them read and write this
            /// Constr's fields, so they share progress.
            /// </summary>
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr((StructConstr)new StructConstrImpl(this));
            }
            /// <summary>
            /// Fails unless done has run; create then checks again that both collected values are
            /// non-null.
            /// </summary>
            public virtual DictionaryDef dispose() {
                SchemaException.ensure(this.isDone);
                return DictionaryDef.create(this.nameVal, this.labelsVal);
            }
            [JavaFlags(0x408005)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(0x408001)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
            [JavaFlags(0x20)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [InnerAttribute()]
            public class StructConstrImpl : StructConstr {
                [JavaFlags(0x8002)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private Constr outer;
                /// <summary>
                /// Finishes the child constructor handed out most recently (index next - 1) and
                /// stores its value. When next is 0, nothing has been handed out yet, so the -1
                /// case does nothing.
                /// </summary>
                private void disposePrevious() {
                    switch (this.outer.next - 1) {
                        case -1: {
                            break;
                        }
                        case 0: {
                            SchemaException.ensure(this.outer.nameConstrOrNull != null);
                            // The name field is built as a simple value and read back as a string.
                            this.outer.nameVal = this.outer.nameConstrOrNull.dispose().asString();
                            this.outer.nameConstrOrNull = null;
                            break;
                        }
                        case 1: {
                            SchemaException.ensure(this.outer.labelsConstrOrNull != null);
                            this.outer.labelsVal = this.outer.labelsConstrOrNull.dispose();
                            this.outer.labelsConstrOrNull = null;
                            break;
                        }
                        default: {
                            throw SchemaException.err();
                        }
                    }
                }
                /// <summary>
                /// Finalizes the previous field, then hands out the child constructor for field
                /// next and advances it. For example, the first call (next 0) returns a name
                /// constructor and leaves next at 1; the second call stores nameVal, returns a
                /// Labels constructor, and leaves next at 2; a third call throws.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    switch (this.outer.next++) {
                        case 0: {
                            this.outer.nameConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.outer.nameConstrOrNull);
                        }
                        case 1: {
                            this.outer.labelsConstrOrNull = Labels.constructor();
                            return this.outer.labelsConstrOrNull.asUntyped();
                        }
                        default: {
                            throw SchemaException.err();
                        }
                    }
                }
                /// <summary>
                /// Every call finalizes the previous field and increments next, then throws in all
                /// cases.
                /// </summary>
                public virtual void skipNextOptField() {
                    this.disposePrevious();
                    switch (this.outer.next++) {
                        default: {
                            throw SchemaException.err();
                        }
                    }
                }
                /// <summary>
                /// Every call throws.
                /// </summary>
                public virtual void skipNextDefField() {
                    throw SchemaException.err();
                }
                /// <summary>
                /// Requires both fields to have been handed out (next == 2) and done not to have
                /// run before. It finalizes the labels constructor into labelsVal before marking
                /// the builder finished, which is what lets dispose succeed.
                /// </summary>
                public virtual void done() {
                    SchemaException.ensure(!this.outer.isDone);
                    SchemaException.ensure(this.outer.next == 2);
                    this.disposePrevious();
                    this.outer.isDone = true;
                }
                public StructConstrImpl(Constr outer) {
                    this.outer = outer;
                    if (outer == null) {
                        ObjectImpl.getClass(outer);
                    }
                }
                [JavaFlags(0x408005)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                [JavaFlags(0x408001)]
                public override string ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
        }
        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [JavaFlags(0x20)]
        [InnerAttribute()]
        public class StructTraverserImpl : StructTraverser {
            [JavaFlags(0x8002)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private DictionaryDef outer;
            /// <summary>
            /// Index 0 yields the name wrapped as a string value, index 1 delegates to the labels'
            /// own traverser, and any other index throws.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0: {
                        return new SchemaTraverser(SimpleVal.createString(this.outer.getName()));
                    }
                    case 1: {
                        return this.outer.getLabels().traverser();
                    }
                    default: {
                        throw SchemaException.err();
                    }
                }
            }
            /// <summary>
            /// Always returns false for every index.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                return false;
            }
            public StructTraverserImpl(DictionaryDef outer) {
                this.outer = outer;
                if (outer == null) {
                    ObjectImpl.getClass(outer);
                }
            }
            [JavaFlags(0x408005)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(0x408001)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
