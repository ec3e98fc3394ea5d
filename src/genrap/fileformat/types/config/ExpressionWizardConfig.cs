/*
 * Holds four integer settings (width, height, vsplit and hsplit) as an immutable value: every
 * setter returns a new instance instead of changing this one. An instance is built either directly
 * through create or field by field through the nested Constr. Its FieldConstr walks the fields in
 * the fixed order width, height, vsplit, hsplit, and must have handed out all four before done and
 * dispose succeed. FieldTraverser reads the fields back by index in that same order, so the two
 * index mappings must stay aligned. Equality compares all four fields, and the hash code is
 * computed once and cached.
 */
namespace genrap.fileformat.types.config {
    //////////////////////////////////////////////////////////////////////
    /// schema ExpressionWizardConfig ////////////////////////////////////
    //////////////////////////////////////////////////////////////////////
    using System.ComponentModel;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using java.lang;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.accessors.types;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.types;

    public class ExpressionWizardConfig : ImmObject {
        public static readonly Schema SCHEMA = new Schema(typeof(ExpressionWizardConfig));
        public const string TYPE_NAME = "ExpressionWizardConfig";
        private const int TYPE_HASH = 674834277;
        /// <summary>
        /// Cache for GetHashCode, where zero means not yet computed. For that reason GetHashCode
        /// never stores zero.
        /// </summary>
        private int hash;
        /// <summary>
        /// Each of the four values is stored exactly as given, and the type places no range on any
        /// of them.
        /// </summary>
        private readonly int width;
        private readonly int height;
        private readonly int vsplit;
        private readonly int hsplit;

        /// <summary>
        /// The hash cache starts at zero, so every new instance, including each one a setter
        /// returns, computes its own hash on first use.
        /// </summary>
        private ExpressionWizardConfig(int width, int height, int vsplit, int hsplit) {
            this.hash = 0;
            this.width = width;
            this.height = height;
            this.vsplit = vsplit;
            this.hsplit = hsplit;
        }

        /// <summary>
        /// Builds an instance from the four values in field order and accepts any int for each of
        /// them, for example create(800, 600, 200, 300).
        /// </summary>
        public static ExpressionWizardConfig create(int width, int height, int vsplit, int hsplit) {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            return new ExpressionWizardConfig(width, height, vsplit, hsplit);
        }

        public virtual int getWidth() {
            return this.width;
        }

        public virtual int getHeight() {
            return this.height;
        }

        public virtual int getVsplit() {
            return this.vsplit;
        }

        public virtual int getHsplit() {
            return this.hsplit;
        }

        /// <summary>
        /// Returns a copy with only width replaced while the receiver keeps its old value, so
        /// callers must use the returned object. The other three setters follow the same pattern.
        /// </summary>
        public virtual ExpressionWizardConfig setWidth(int width) {
            SchemaException.ensure(true);
            return new ExpressionWizardConfig(width, this.height, this.vsplit, this.hsplit);
        }

        public virtual ExpressionWizardConfig setHeight(int height) {
            SchemaException.ensure(true);
            return new ExpressionWizardConfig(this.width, height, this.vsplit, this.hsplit);
        }

        public virtual ExpressionWizardConfig setVsplit(int vsplit) {
            SchemaException.ensure(true);
            return new ExpressionWizardConfig(this.width, this.height, vsplit, this.hsplit);
        }

        public virtual ExpressionWizardConfig setHsplit(int hsplit) {
            SchemaException.ensure(true);
            return new ExpressionWizardConfig(this.width, this.height, this.vsplit, hsplit);
        }

        /// <summary>
        /// A null, or an object of any other type, fails the is test and yields false. Otherwise
        /// the comparison is passed to eq.
        /// </summary>
        public override bool Equals(object obj) {
            return obj is ExpressionWizardConfig && this.eq((ExpressionWizardConfig)obj);
        }

        /// <summary>
        /// A reference to the same instance short-circuits to true. Otherwise all four fields must
        /// match; they are compared in declaration order, and the check stops at the first
        /// mismatch.
        /// </summary>
        public virtual bool eq(ExpressionWizardConfig obj) {
            if (obj == null) return false;
            if ((object)this == (object)obj) return true;
            return ExpressionWizardConfig.eqWidth(this, obj) && ExpressionWizardConfig.eqHeight(this, obj) && ExpressionWizardConfig.eqVsplit(this, obj) && ExpressionWizardConfig.eqHsplit(this, obj);
        }

        private static bool eqWidth(ExpressionWizardConfig o1, ExpressionWizardConfig o2) {
            int int1 = o1.getWidth();
            int int2 = o2.getWidth();
            return int1 == int2;
        }

        private static bool eqHeight(ExpressionWizardConfig o1, ExpressionWizardConfig o2) {
            int int1 = o1.getHeight();
            int int2 = o2.getHeight();
            return int1 == int2;
        }

        private static bool eqVsplit(ExpressionWizardConfig o1, ExpressionWizardConfig o2) {
            int int1 = o1.getVsplit();
            int int2 = o2.getVsplit();
            return int1 == int2;
        }

        private static bool eqHsplit(ExpressionWizardConfig o1, ExpressionWizardConfig o2) {
            int int1 = o1.getHsplit();
            int int2 = o2.getHsplit();
            return int1 == int2;
        }

        /// <summary>
        /// For create(800, 600, 200, 300) the result is {width=800, height=600, vsplit=200,
        /// hsplit=300}.
        /// </summary>
        public override string ToString() {
            StringBuffer stringBuffer = new StringBuffer();
            stringBuffer.append("{");
            stringBuffer.append("width=");
            stringBuffer.append(this.getWidth());
            stringBuffer.append(", ");
            stringBuffer.append("height=");
            stringBuffer.append(this.getHeight());
            stringBuffer.append(", ");
            stringBuffer.append("vsplit=");
            stringBuffer.append(this.getVsplit());
            stringBuffer.append(", ");
            stringBuffer.append("hsplit=");
            stringBuffer.append(this.getHsplit());
            stringBuffer.append("}");
            return stringBuffer.ToString();
        }

        /// <summary>
        /// XORs TYPE_HASH with each field after adding that field's own constant to it. The result
        /// depends only on the four fields, so instances that compare equal get equal hashes.
        /// </summary>
        public override int GetHashCode() {
            // The computation runs only while the cache is still zero, and later calls return the
            // stored value.
            if (this.hash == 0) {
                int num = ExpressionWizardConfig.TYPE_HASH;
                num ^= this.width + -1592165770;
                num ^= this.height + 1749473911;
                num ^= this.vsplit + -2131542604;
                num ^= this.hsplit + 1762616578;
                // A mix that happens to come out as zero would look like an empty cache and be
                // recomputed on every call. It is therefore replaced by TYPE_HASH.
                this.hash = num != 0 ? num : ExpressionWizardConfig.TYPE_HASH;
            }
            return this.hash;
        }

        /// <summary>
        /// Exposes the fields to schema-level readers through FieldTraverser, which serves them by
        /// index.
        /// </summary>
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new ExpressionWizardConfig.FieldTraverser(this));
        }

        [JavaFlags(25)]
        public static ExpressionWizardConfig.Constr constructor() {
            return new ExpressionWizardConfig.Constr();
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Collects the four fields one at a time. next is the index of the field to hand out next.
        /// Each field's SimpleConstr waits in its OrNull slot until the following step disposes it
        /// into the matching Val field. isDone records that done has run.
        /// </summary>
        [JavaFlags(41)]
        public class Constr {
            private int next;
            private bool isDone;
            private SimpleConstr widthConstrOrNull;
            private SimpleConstr heightConstrOrNull;
            private SimpleConstr vsplitConstrOrNull;
            private SimpleConstr hsplitConstrOrNull;
            private int widthVal;
            private int heightVal;
            private int vsplitVal;
            private int hsplitVal;

            [JavaFlags(2)]
            public Constr() {
                // Starts at field index 0 with nothing pending. The Val fields hold int's default
                // of 0 until their fields are disposed.
                this.next = 0;
                this.isDone = false;
                this.widthConstrOrNull = null;
                this.heightConstrOrNull = null;
                this.vsplitConstrOrNull = null;
                this.hsplitConstrOrNull = null;
            }

            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new ExpressionWizardConfig.Constr.FieldConstr(this));
            }

            /// <summary>
            /// Fails unless done has completed, which means all four Val fields were filled. The
            /// object is then built through create.
            /// </summary>
            public virtual ExpressionWizardConfig dispose() {
                SchemaException.ensure(this.isDone);
                return ExpressionWizardConfig.create(this.widthVal, this.heightVal, this.vsplitVal, this.hsplitVal);
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }

            /// <summary>
            /// Drives the owner Constr's field sequence. It keeps no progress of its own, so all
            /// state lives in the owner.
            /// </summary>
            [InnerAttribute]
            [JavaFlags(32)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            public class FieldConstr : StructConstr {
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private ExpressionWizardConfig.Constr owner;

                public FieldConstr(ExpressionWizardConfig.Constr owner) {
                    this.owner = owner;
                    if (owner == null) ObjectImpl.getClass(owner);
                }

                /// <summary>
                /// Finalizes the field handed out by the last nextFieldConstr call, found as next -
                /// 1. When next is 0, nothing has been handed out yet and the -1 case does nothing.
                /// Otherwise that field's pending SimpleConstr must exist; its value is read with
                /// asInt into the matching Val field and the slot is cleared. An index above 3
                /// raises a schema error.
                /// </summary>
                private void disposePrevious() {
                    switch (this.owner.next - 1) {
                        case -1:
                            break;
                        case 0:
                            SchemaException.ensure(null != this.owner.widthConstrOrNull);
                            this.owner.widthVal = this.owner.widthConstrOrNull.dispose().asInt();
                            this.owner.widthConstrOrNull = null;
                            break;
                        case 1:
                            SchemaException.ensure(null != this.owner.heightConstrOrNull);
                            this.owner.heightVal = this.owner.heightConstrOrNull.dispose().asInt();
                            this.owner.heightConstrOrNull = null;
                            break;
                        case 2:
                            SchemaException.ensure(null != this.owner.vsplitConstrOrNull);
                            this.owner.vsplitVal = this.owner.vsplitConstrOrNull.dispose().asInt();
                            this.owner.vsplitConstrOrNull = null;
                            break;
                        case 3:
                            SchemaException.ensure(null != this.owner.hsplitConstrOrNull);
                            this.owner.hsplitVal = this.owner.hsplitConstrOrNull.dispose().asInt();
                            this.owner.hsplitConstrOrNull = null;
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// On the first call next is 0, so disposePrevious does nothing, next becomes 1,
                /// and the width constructor is returned. The second call stores width into
                /// widthVal, sets next to 2 and returns height. A fifth call disposes hsplit but
                /// then reaches the default case and throws, because ci is 4.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr() {
                    ExpressionWizardConfig.Constr.FieldConstr self = this;
                    self.disposePrevious();
                    int ci;
                    // ci keeps the index before the increment and selects the field to open. next
                    // already points past it, ready for the following disposePrevious.
                    this.owner.next = (ci = this.owner.next) + 1;
                    switch (ci) {
                        case 0:
                            self.owner.widthConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(self.owner.widthConstrOrNull);
                        case 1:
                            self.owner.heightConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(self.owner.heightConstrOrNull);
                        case 2:
                            self.owner.vsplitConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(self.owner.vsplitConstrOrNull);
                        case 3:
                            self.owner.hsplitConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(self.owner.hsplitConstrOrNull);
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Disposes the previous field and advances next, then ends in a schema error on
                /// every call.
                /// </summary>
                public virtual void skipNextOptField() {
                    ExpressionWizardConfig.Constr.FieldConstr self = this;
                    self.disposePrevious();
                    int ci;
                    this.owner.next = (ci = this.owner.next) + 1;
                    throw SchemaException.err();
                }

                /// <summary>
                /// Every call raises a schema error.
                /// </summary>
                public virtual void skipNextDefField() {
                    throw SchemaException.err();
                }

                /// <summary>
                /// Requires that done has not run before: isDone XOR true is true only while isDone
                /// is false. It also requires exactly four fields to have been handed out, with
                /// next equal to 4. It then disposes hsplit, the last pending field, and marks the
                /// owner done so that dispose can succeed.
                /// </summary>
                public virtual void done() {
                    bool c = true;
                    ExpressionWizardConfig.Constr.FieldConstr self = this;
                    SchemaException.ensure(this.owner.isDone ^ c);
                    SchemaException.ensure(4 == this.owner.next);
                    self.disposePrevious();
                    this.owner.isDone = true;
                }

                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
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

        /// <summary>
        /// Reads an existing instance back by field index, wrapping each int as a SimpleVal.
        /// </summary>
        [InnerAttribute]
        [JavaFlags(32)]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        public class FieldTraverser : StructTraverser {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private ExpressionWizardConfig owner;

            public FieldTraverser(ExpressionWizardConfig owner) {
                this.owner = owner;
                if (owner == null) ObjectImpl.getClass(owner);
            }

            /// <summary>
            /// Indices 0 to 3 map to width, height, vsplit and hsplit, the same order FieldConstr
            /// builds in. Any other index raises a schema error.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0:
                        return new SchemaTraverser(SimpleVal.createInt(this.owner.getWidth()));
                    case 1:
                        return new SchemaTraverser(SimpleVal.createInt(this.owner.getHeight()));
                    case 2:
                        return new SchemaTraverser(SimpleVal.createInt(this.owner.getVsplit()));
                    case 3:
                        return new SchemaTraverser(SimpleVal.createInt(this.owner.getHsplit()));
                    default:
                        throw SchemaException.err();
                }
            }

            /// <summary>
            /// No field is ever reported as holding a default value, whatever index is passed.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                return false;
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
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
