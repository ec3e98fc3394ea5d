/*
 * Defines two immutable clipboard records on a schema runtime: ContentClipboard pairs a
 * ClipboardDataContextOld with an RSContent, and ContentClipboardExt pairs a ClipboardDataContext
 * and an RSContent with optional ReportProperties, a boolean cutPar and an optional title.
 * Instances come from create, which rejects null required fields, and the setX methods return new
 * instances instead of changing the receiver. Each type has a nested Constr whose FieldConstr
 * fills fields one at a time in a fixed index order. Each also has a FieldTraverser that reads
 * fields back by the same indices, so field order must match across create, Constr and
 * FieldTraverser. Equality compares fields one by one, and the hash is computed on first use and
 * cached.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using genrap.fileformat.types.document;

namespace genrap.fileformat.types.clipboard {
    /// <summary>
    /// Immutable pair of a required context and a required content; every instance passes through
    /// create or a setter that checks non-null, so both fields are non-null for its whole life.
    /// </summary>
    public class ContentClipboard : ImmObject {

        /// <summary>
        /// Runtime schema descriptor built from this type.
        /// </summary>
        public static readonly Schema SCHEMA = new Schema(typeof(ContentClipboard));
        public const System.String TYPE_NAME = "ContentClipboard";
        /// <summary>
        /// Seed for GetHashCode and the replacement value when the mixed hash comes out as zero.
        /// </summary>
        private const System.Int32 TYPE_HASH = -324270787;
        /// <summary>
        /// Cached hash; 0 means not yet computed, which is why GetHashCode never stores 0 here.
        /// </summary>
        private System.Int32 hash;
        private readonly ClipboardDataContextOld context;
        private readonly RSContent content;

        /// <summary>
        /// Performs no checks itself; the public entry points create, setContext and setContent
        /// validate arguments before calling it, and the hash cache always starts empty.
        /// </summary>
        private ContentClipboard(ClipboardDataContextOld context, RSContent content) {
            this.hash = 0;
            this.context = context;
            this.content = content;
        }

        /// <summary>
        /// Only public way to build a fresh instance; a null argument fails SchemaException.ensure
        /// before any object is made.
        /// </summary>
        public static ContentClipboard create(ClipboardDataContextOld context, RSContent content) {
            SchemaException.ensure(context != null);
            SchemaException.ensure(content != null);
            return new ContentClipboard(context, content);
        }

        public virtual ClipboardDataContextOld getContext() {
            return this.context;
        }

        public virtual RSContent getContent() {
            return this.content;
        }

        /// <summary>
        /// Returns a new instance with the given context and the current content; the receiver and
        /// its cached hash are untouched, and the copy recomputes its hash on demand.
        /// </summary>
        public virtual ContentClipboard setContext(ClipboardDataContextOld context) {
            SchemaException.ensure(context != null);
            return new ContentClipboard(context, this.content);
        }

        /// <summary>
        /// Same copy-with-one-change pattern as setContext, keeping the current context.
        /// </summary>
        public virtual ContentClipboard setContent(RSContent content) {
            SchemaException.ensure(content != null);
            return new ContentClipboard(this.context, content);
        }

        /// <summary>
        /// Delegates to eq only when obj is a ContentClipboard, so any other type or null gives
        /// false.
        /// </summary>
        public override bool Equals(System.Object obj) {
            return ((obj is ContentClipboard) && this.eq((ContentClipboard)obj));
        }

        /// <summary>
        /// Null gives false and the same reference gives true without comparing fields; otherwise
        /// both fields must be equal by their own eq, context first.
        /// </summary>
        public virtual bool eq(ContentClipboard obj) {
            if (obj == null) {
                return false;
            }
            if (ReferenceEquals(this, obj)) {
                return true;
            }

            return ContentClipboard.eqContext(this, obj) && ContentClipboard.eqContent(this, obj);
        }

        /// <summary>
        /// Handles null on either side even though create guarantees non-null: both null counts as
        /// equal, exactly one null as unequal.
        /// </summary>
        private static bool eqContext(ContentClipboard o1, ContentClipboard o2) {
            ClipboardDataContextOld v1 = o1.getContext();
            ClipboardDataContextOld v2 = o2.getContext();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        private static bool eqContent(ContentClipboard o1, ContentClipboard o2) {
            RSContent v1 = o1.getContent();
            RSContent v2 = o2.getContent();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        /// <summary>
        /// Produces text such as {context=X, content=Y}, where X and Y are whatever the field
        /// objects append as.
        /// </summary>
        public override System.String ToString() {
            java.lang.StringBuffer b = new java.lang.StringBuffer();
            b.append("{");
            b.append("context=");
            b.append((System.Object)this.getContext());
            b.append(", ");
            b.append("content=");
            b.append((System.Object)this.getContent());
            b.append("}");
            return b.ToString();
        }

        /// <summary>
        /// Lazily mixes the seed with each field's hash plus a per-field constant. Equal instances
        /// must hash equally, so this depends on each field type's GetHashCode agreeing with its
        /// eq. Concurrent first calls may each compute the value, but they compute the same number.
        /// </summary>
        public override System.Int32 GetHashCode() {
            if (this.hash == 0) {
                System.Int32 h = TYPE_HASH;
                h = h ^ (this.context.GetHashCode() + -1452140961);
                h = h ^ (this.content.GetHashCode() + -1452141271);
                // If the XOR result happens to be 0, TYPE_HASH is stored instead, so a later call
                // does not mistake the cached value for not computed and recompute it.
                this.hash = h == 0 ? TYPE_HASH : h;
            }
            return this.hash;
        }

        /// <summary>
        /// Wraps a FieldTraverser so schema code can walk the fields by index: 0 is context, 1 is
        /// content.
        /// </summary>
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new ContentClipboard.FieldTraverser(this));
        }

        /// <summary>
        /// Returns a fresh field-by-field builder; each Constr builds at most one finished state.
        /// </summary>
        public static ContentClipboard.Constr constructor() {
            return new ContentClipboard.Constr();
        }

        public virtual System.Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Mutable builder for ContentClipboard. A FieldConstr from asUntyped drives it through
        /// fields 0 and 1 in order, then done, and dispose turns the collected values into an
        /// instance.
        /// </summary>
        public class Constr {

            /// <summary>
            /// Index of the next field to start; after starting field k it is k+1, so the field
            /// being built is always next-1.
            /// </summary>
            private System.Int32 next;
            private System.Boolean isDone;
            /// <summary>
            /// Sub-builders for the field in progress; each is set when its field starts and
            /// cleared once disposePrevious extracts its value.
            /// </summary>
            private ClipboardDataContextOld.Constr contextConstrOrNull;
            private RSContent.Constr contentConstrOrNull;

            /// <summary>
            /// Finished field values, filled by disposePrevious and read only by dispose.
            /// </summary>
            private ClipboardDataContextOld contextVal;
            private RSContent contentVal;

            public Constr() {
                this.next = 0;
                this.isDone = false;
                this.contextConstrOrNull = null;
                this.contentConstrOrNull = null;
            }

            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new ContentClipboard.Constr.FieldConstr(this));
            }

            /// <summary>
            /// Allowed only after done has run; create then re-checks that both values are
            /// non-null. Repeated calls each build a new equal instance from the same stored
            /// values.
            /// </summary>
            public virtual ContentClipboard dispose() {
                SchemaException.ensure(this.isDone);
                return ContentClipboard.create(this.contextVal, this.contentVal);
            }

            public virtual System.Object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override System.String ToString() {
                return ObjectImpl.jloToString(this);
            }

            /// <summary>
            /// Adapter that exposes the owner builder through the StructConstr protocol; all state
            /// lives in the owner, so several FieldConstr objects over one owner share progress.
            /// </summary>
            public class FieldConstr : StructConstr {

                [EditorBrowsableAttribute(EditorBrowsableState.Never)]
                private ContentClipboard.Constr owner;

                /// <summary>
                /// Finishes whichever field was started last (index next-1): it disposes that
                /// field's sub-builder into the matching value slot and clears the sub-builder. A
                /// missing sub-builder for a required field fails ensure.
                /// </summary>
                private void disposePrevious() {
                    switch (this.owner.next - 1) {
                        // next is 0, so no field has been started yet and there is nothing to
                        // finish.
                        case -1: {
                                break;
                            }
                        case 0: {
                                SchemaException.ensure(this.owner.contextConstrOrNull != null);
                                this.owner.contextVal = this.owner.contextConstrOrNull.dispose();
                                this.owner.contextConstrOrNull = null;
                                break;
                            }
                        case 1: {
                                SchemaException.ensure(this.owner.contentConstrOrNull != null);
                                this.owner.contentVal = this.owner.contentConstrOrNull.dispose();
                                this.owner.contentConstrOrNull = null;
                                break;
                            }
                        // next-1 is past the last field, which happens only if next was advanced
                        // beyond 2.
                        default: {
                                throw SchemaException.err();
                            }
                    }
                }

                /// <summary>
                /// Finishes the previous field, then starts field next and advances it. For
                /// example, the first call starts the context builder (next 0 to 1), the second
                /// disposes it into contextVal and starts content (next 1 to 2), and a third call
                /// throws.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    switch (this.owner.next++) {
                        case 0: {
                                this.owner.contextConstrOrNull = ClipboardDataContextOld.constructor();
                                return this.owner.contextConstrOrNull.asUntyped();
                            }
                        case 1: {
                                this.owner.contentConstrOrNull = RSContent.constructor();
                                return this.owner.contentConstrOrNull.asUntyped();
                            }
                        default: {
                                throw SchemaException.err();
                            }
                    }
                }

                /// <summary>
                /// Both fields are required, so after finishing the previous field the switch
                /// reaches only default and the call throws.
                /// </summary>
                public virtual void skipNextOptField() {
                    this.disposePrevious();
                    switch (this.owner.next++) {
                        default: {
                                throw SchemaException.err();
                            }
                    }
                }

                /// <summary>
                /// No field has a default value, so skipping to a default always fails.
                /// </summary>
                public virtual void skipNextDefField() {
                    throw SchemaException.err();
                }

                /// <summary>
                /// Requires that done has not run and that both fields have been started (next ==
                /// 2). It then finishes content, the last field, and marks the builder ready for
                /// dispose.
                /// </summary>
                public virtual void done() {
                    SchemaException.ensure(!this.owner.isDone);
                    SchemaException.ensure(this.owner.next == 2);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }

                public FieldConstr(ContentClipboard.Constr owner) {
                    this.owner = owner;
                    if (owner == null) {
                        ObjectImpl.getClass(owner);
                    }
                }

                public virtual System.Object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                public override System.String ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        /// <summary>
        /// Read-side counterpart of FieldConstr: it maps the same field indices to traversers over
        /// the target's current values.
        /// </summary>
        public class FieldTraverser : StructTraverser {

            [EditorBrowsableAttribute(EditorBrowsableState.Never)]
            private ContentClipboard target;

            /// <summary>
            /// Index 0 gives the context's traverser and 1 the content's; any other index throws.
            /// Neither branch checks for null, which relies on create having enforced non-null
            /// fields.
            /// </summary>
            public virtual SchemaTraverser tryGetField(System.Int32 fieldIndex) {
                switch (fieldIndex) {
                    case 0: {
                            return this.target.getContext().traverser();
                        }
                    case 1: {
                            return this.target.getContent().traverser();
                        }
                    default: {
                            throw SchemaException.err();
                        }
                }
            }

            /// <summary>
            /// No field has a default value, so every index reports false.
            /// </summary>
            public virtual System.Boolean isDefault(System.Int32 fieldIndex) {
                return false;
            }

            public FieldTraverser(ContentClipboard target) {
                this.target = target;
                if (target == null) {
                    ObjectImpl.getClass(target);
                }
            }

            public virtual System.Object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override System.String ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }

    /// <summary>
    /// Immutable record with required context and content, optional properties and title (null when
    /// absent) and a boolean cutPar; the same create, setter, builder and traverser pattern applies
    /// with five fields indexed 0 to 4.
    /// </summary>
    public class ContentClipboardExt : ImmObject {

        public static readonly Schema SCHEMA = new Schema(typeof(ContentClipboardExt));
        public const System.String TYPE_NAME = "ContentClipboardExt";
        private const System.Int32 TYPE_HASH = -969496668;
        private System.Int32 hash;
        /// <summary>
        /// Holds ClipboardDataContext, while ContentClipboard holds ClipboardDataContextOld.
        /// </summary>
        private readonly ClipboardDataContext context;
        private readonly RSContent content;
        /// <summary>
        /// May be null; read through tryGetProperties, whose name signals the possible null.
        /// </summary>
        private readonly ReportProperties properties;
        private readonly System.Boolean cutPar;
        /// <summary>
        /// May be null; read through tryGetTitle.
        /// </summary>
        private readonly System.String title;

        private ContentClipboardExt(ClipboardDataContext context, RSContent content, ReportProperties properties, System.Boolean cutPar, System.String title) {
            this.hash = 0;
            this.context = context;
            this.content = content;
            this.properties = properties;
            this.cutPar = cutPar;
            this.title = title;
        }

        /// <summary>
        /// Only context and content are checked; propertiesOrNull and titleOrNull may be null and
        /// are stored as given.
        /// </summary>
        public static ContentClipboardExt create(ClipboardDataContext context, RSContent content, ReportProperties propertiesOrNull, System.Boolean cutPar, System.String titleOrNull) {
            SchemaException.ensure(context != null);
            SchemaException.ensure(content != null);
            SchemaException.ensure(true);
            return new ContentClipboardExt(context, content, propertiesOrNull, cutPar, titleOrNull);
        }

        public virtual ClipboardDataContext getContext() {
            return this.context;
        }

        public virtual RSContent getContent() {
            return this.content;
        }

        public virtual ReportProperties tryGetProperties() {
            return this.properties;
        }

        public virtual System.Boolean getCutPar() {
            return this.cutPar;
        }

        public virtual System.String tryGetTitle() {
            return this.title;
        }

        public virtual ContentClipboardExt setContext(ClipboardDataContext context) {
            SchemaException.ensure(context != null);
            return new ContentClipboardExt(context, this.content, this.properties, this.cutPar, this.title);
        }

        public virtual ContentClipboardExt setContent(RSContent content) {
            SchemaException.ensure(content != null);
            return new ContentClipboardExt(this.context, content, this.properties, this.cutPar, this.title);
        }

        /// <summary>
        /// Null is accepted and clears the properties in the returned copy.
        /// </summary>
        public virtual ContentClipboardExt setProperties(ReportProperties propertiesOrNull) {
            return new ContentClipboardExt(this.context, this.content, propertiesOrNull, this.cutPar, this.title);
        }

        public virtual ContentClipboardExt setCutPar(System.Boolean cutPar) {
            SchemaException.ensure(true);
            return new ContentClipboardExt(this.context, this.content, this.properties, cutPar, this.title);
        }

        /// <summary>
        /// Null is accepted and clears the title in the returned copy.
        /// </summary>
        public virtual ContentClipboardExt setTitle(System.String titleOrNull) {
            return new ContentClipboardExt(this.context, this.content, this.properties, this.cutPar, titleOrNull);
        }

        public override bool Equals(System.Object obj) {
            return ((obj is ContentClipboardExt) && this.eq((ContentClipboardExt)obj));
        }

        /// <summary>
        /// Compares fields in index order and stops at the first mismatch; null and same-reference
        /// cases are settled before any field is read.
        /// </summary>
        public virtual bool eq(ContentClipboardExt obj) {
            if (obj == null) {
                return false;
            }
            if (ReferenceEquals(this, obj)) {
                return true;
            }

            return ContentClipboardExt.eqContext(this, obj) && ContentClipboardExt.eqContent(this, obj) && ContentClipboardExt.eqProperties(this, obj) && ContentClipboardExt.eqCutPar(this, obj) && ContentClipboardExt.eqTitle(this, obj);
        }

        private static bool eqContext(ContentClipboardExt o1, ContentClipboardExt o2) {
            ClipboardDataContext v1 = o1.getContext();
            ClipboardDataContext v2 = o2.getContext();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        private static bool eqContent(ContentClipboardExt o1, ContentClipboardExt o2) {
            RSContent v1 = o1.getContent();
            RSContent v2 = o2.getContent();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        /// <summary>
        /// Properties are optional, so both absent counts as equal and one absent as unequal;
        /// otherwise ReportProperties.eq decides.
        /// </summary>
        private static bool eqProperties(ContentClipboardExt o1, ContentClipboardExt o2) {
            ReportProperties v1 = o1.tryGetProperties();
            ReportProperties v2 = o2.tryGetProperties();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        private static bool eqCutPar(ContentClipboardExt o1, ContentClipboardExt o2) {
            System.Boolean v1 = o1.getCutPar();
            System.Boolean v2 = o2.getCutPar();
            return v1 == v2;
        }

        /// <summary>
        /// Titles compare by StringImpl.equals, and GetHashCode uses StringImpl.hashCode, which
        /// keeps equal titles hashing alike.
        /// </summary>
        private static bool eqTitle(ContentClipboardExt o1, ContentClipboardExt o2) {
            System.String v1 = o1.tryGetTitle();
            System.String v2 = o2.tryGetTitle();
            return v1 == null ? v2 == null : v2 != null && StringImpl.equals(v1, (System.Object)v2);
        }

        public override System.String ToString() {
            java.lang.StringBuffer b = new java.lang.StringBuffer();
            b.append("{");
            b.append("context=");
            b.append((System.Object)this.getContext());
            b.append(", ");
            b.append("content=");
            b.append((System.Object)this.getContent());
            b.append(", ");
            b.append("properties=");
            b.append((System.Object)this.tryGetProperties());
            b.append(", ");
            b.append("cutPar=");
            b.append(this.getCutPar());
            b.append(", ");
            b.append("title=");
            b.append(this.tryGetTitle());
            b.append("}");
            return b.ToString();
        }

        /// <summary>
        /// Same lazy XOR scheme as ContentClipboard, extended to five fields; the context and
        /// content constants match those in ContentClipboard, but the different TYPE_HASH seed
        /// separates the two types.
        /// </summary>
        public override System.Int32 GetHashCode() {
            if (this.hash == 0) {
                System.Int32 h = TYPE_HASH;
                h = h ^ (this.context.GetHashCode() + -1452140961);
                h = h ^ (this.content.GetHashCode() + -1452141271);
                // An absent properties value contributes only the constant, so with properties
                // null this step is h ^= 1274457731.
                h = h ^ (this.properties != null ? this.properties.GetHashCode() + 1274457731 : 1274457731);
                // The two truth values contribute two different constants, so flipping cutPar
                // always changes h.
                h = h ^ (!this.cutPar ? -1621409872 : 1621409871);
                // An absent title contributes only its constant, mirroring the properties rule
                // above.
                h = h ^ (this.title != null ? StringImpl.hashCode(this.title) + -1594921208 : -1594921208);
                // Replaces a zero result with TYPE_HASH so the cached value stays distinguishable
                // from not yet computed.
                this.hash = h == 0 ? TYPE_HASH : h;
            }
            return this.hash;
        }

        /// <summary>
        /// Field indices seen by the traverser: 0 context, 1 content, 2 properties, 3 cutPar, 4
        /// title.
        /// </summary>
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new ContentClipboardExt.FieldTraverser(this));
        }

        public static ContentClipboardExt.Constr constructor() {
            return new ContentClipboardExt.Constr();
        }

        public virtual System.Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Five-field builder: required fields 0, 1 and 3 must each be started with
        /// nextFieldConstr, while optional fields 2 and 4 may instead be skipped with
        /// skipNextOptField.
        /// </summary>
        public class Constr {

            private System.Int32 next;
            private System.Boolean isDone;
            private ClipboardDataContext.Constr contextConstrOrNull;
            private RSContent.Constr contentConstrOrNull;
            private ReportProperties.Constr propertiesConstrOrNull;
            /// <summary>
            /// cutPar and title are scalar values, so they use generic SimpleConstr builders rather
            /// than a typed Constr.
            /// </summary>
            private SimpleConstr cutParConstrOrNull;
            private SimpleConstr titleConstrOrNull;

            private ClipboardDataContext contextVal;
            private RSContent contentVal;
            private ReportProperties propertiesVal;
            /// <summary>
            /// Stays false until field 3 is finished; a boolean has no absent state.
            /// </summary>
            private System.Boolean cutParVal;
            private System.String titleVal;

            public Constr() {
                this.next = 0;
                this.isDone = false;
                this.contextConstrOrNull = null;
                this.contentConstrOrNull = null;
                this.propertiesConstrOrNull = null;
                this.cutParConstrOrNull = null;
                this.titleConstrOrNull = null;
            }

            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new ContentClipboardExt.Constr.FieldConstr(this));
            }

            /// <summary>
            /// Requires done; create then checks only context and content, so propertiesVal and
            /// titleVal may be null.
            /// </summary>
            public virtual ContentClipboardExt dispose() {
                SchemaException.ensure(this.isDone);
                return ContentClipboardExt.create(this.contextVal, this.contentVal, this.propertiesVal, this.cutParVal, this.titleVal);
            }

            public virtual System.Object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override System.String ToString() {
                return ObjectImpl.jloToString(this);
            }

            public class FieldConstr : StructConstr {

                [EditorBrowsableAttribute(EditorBrowsableState.Never)]
                private ContentClipboardExt.Constr owner;

                /// <summary>
                /// Finishes field next-1. Required fields 0, 1 and 3 must have a sub-builder, while
                /// optional fields 2 and 4 may lack one because skipNextOptField never creates a
                /// builder.
                /// </summary>
                private void disposePrevious() {
                    switch (this.owner.next - 1) {
                        case -1: {
                                break;
                            }
                        case 0: {
                                SchemaException.ensure(this.owner.contextConstrOrNull != null);
                                this.owner.contextVal = this.owner.contextConstrOrNull.dispose();
                                this.owner.contextConstrOrNull = null;
                                break;
                            }
                        case 1: {
                                SchemaException.ensure(this.owner.contentConstrOrNull != null);
                                this.owner.contentVal = this.owner.contentConstrOrNull.dispose();
                                this.owner.contentConstrOrNull = null;
                                break;
                            }
                        // A null builder here means properties was skipped; propertiesVal already
                        // holds the null set by skipNextOptField.
                        case 2: {
                                if (this.owner.propertiesConstrOrNull != null) {
                                    this.owner.propertiesVal = this.owner.propertiesConstrOrNull.dispose();
                                    this.owner.propertiesConstrOrNull = null;
                                }
                                break;
                            }
                        // Converts the scalar built by SimpleConstr to a bool with asBool.
                        case 3: {
                                SchemaException.ensure(this.owner.cutParConstrOrNull != null);
                                this.owner.cutParVal = this.owner.cutParConstrOrNull.dispose().asBool();
                                this.owner.cutParConstrOrNull = null;
                                break;
                            }
                        // Converts the built scalar with asString; when the field was skipped,
                        // titleVal keeps its null.
                        case 4: {
                                if (this.owner.titleConstrOrNull != null) {
                                    this.owner.titleVal = this.owner.titleConstrOrNull.dispose().asString();
                                    this.owner.titleConstrOrNull = null;
                                }
                                break;
                            }
                        default: {
                                throw SchemaException.err();
                            }
                    }
                }

                /// <summary>
                /// Finishes the previous field, then creates the builder for field next and
                /// advances it. For example, with next at 3 it stores the properties value, creates
                /// a SimpleConstr for cutPar, sets next to 4 and returns the untyped wrapper.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    switch (this.owner.next++) {
                        case 0: {
                                this.owner.contextConstrOrNull = ClipboardDataContext.constructor();
                                return this.owner.contextConstrOrNull.asUntyped();
                            }
                        case 1: {
                                this.owner.contentConstrOrNull = RSContent.constructor();
                                return this.owner.contentConstrOrNull.asUntyped();
                            }
                        case 2: {
                                this.owner.propertiesConstrOrNull = ReportProperties.constructor();
                                return this.owner.propertiesConstrOrNull.asUntyped();
                            }
                        // Scalar fields are wrapped directly in UntypedConstr instead of going
                        // through an asUntyped method.
                        case 3: {
                                this.owner.cutParConstrOrNull = SimpleConstr.create();
                                return new UntypedConstr(this.owner.cutParConstrOrNull);
                            }
                        case 4: {
                                this.owner.titleConstrOrNull = SimpleConstr.create();
                                return new UntypedConstr(this.owner.titleConstrOrNull);
                            }
                        default: {
                                throw SchemaException.err();
                            }
                    }
                }

                /// <summary>
                /// Valid only when the next field is properties (2) or title (4): it records null
                /// for that field and advances next. Any required field reaches default and throws.
                /// </summary>
                public virtual void skipNextOptField() {
                    this.disposePrevious();
                    switch (this.owner.next++) {
                        case 2: {
                                this.owner.propertiesVal = null;
                                break;
                            }
                        case 4: {
                                this.owner.titleVal = null;
                                break;
                            }
                        default: {
                                throw SchemaException.err();
                            }
                    }
                }

                public virtual void skipNextDefField() {
                    throw SchemaException.err();
                }

                /// <summary>
                /// All five fields must have been started or skipped (next == 5) before the last
                /// one is finished and the builder is marked done.
                /// </summary>
                public virtual void done() {
                    SchemaException.ensure(!this.owner.isDone);
                    SchemaException.ensure(this.owner.next == 5);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }

                public FieldConstr(ContentClipboardExt.Constr owner) {
                    this.owner = owner;
                    if (owner == null) {
                        ObjectImpl.getClass(owner);
                    }
                }

                public virtual System.Object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                public override System.String ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        public class FieldTraverser : StructTraverser {

            [EditorBrowsableAttribute(EditorBrowsableState.Never)]
            private ContentClipboardExt target;

            /// <summary>
            /// Follows the builder's field order. Optional fields return null when absent, and
            /// scalar fields are wrapped as SimpleVal values in a new traverser.
            /// </summary>
            public virtual SchemaTraverser tryGetField(System.Int32 fieldIndex) {
                switch (fieldIndex) {
                    case 0: {
                            return this.target.getContext().traverser();
                        }
                    case 1: {
                            return this.target.getContent().traverser();
                        }
                    // A missing properties value yields null, not an empty traverser, so callers
                    // must check for null at this index.
                    case 2: {
                            return this.target.tryGetProperties() == null ? null : this.target.tryGetProperties().traverser();
                        }
                    // cutPar is always present, so index 3 never returns null.
                    case 3: {
                            return new SchemaTraverser(SimpleVal.createBool(this.target.getCutPar()));
                        }
                    // Index 4 returns null when the title is absent; otherwise it returns the
                    // string wrapped as a SimpleVal.
                    case 4: {
                            return this.target.tryGetTitle() == null ? null : new SchemaTraverser(SimpleVal.createString(this.target.tryGetTitle()));
                        }
                    default: {
                            throw SchemaException.err();
                        }
                }
            }

            public virtual System.Boolean isDefault(System.Int32 fieldIndex) {
                return false;
            }

            public FieldTraverser(ContentClipboardExt target) {
                this.target = target;
                if (target == null) {
                    ObjectImpl.getClass(target);
                }
            }

            public virtual System.Object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override System.String ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
