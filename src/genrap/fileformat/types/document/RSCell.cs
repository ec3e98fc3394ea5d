/*
 * Defines an immutable table-cell record with five fields: vertical alignment, an optional margin,
 * background color, required content and background style. Instances are built either directly
 * through create, which rejects null for every field but margin, or step by step through Constr.
 * Constr's FieldConstr walks field indices 0 to 4 in order, and each field is either built by its
 * own child builder or filled by a skip. FieldTraverser reads the same indices back out, reporting
 * an absent margin as null and telling which fields equal their defaults. Setters return new
 * instances, and GetHashCode caches its result in the one mutable field.
 */
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using schema.runtime.types;
using java.lang;
using schema.runtime.datatypes;
using genrap.fileformat.types.@base;

namespace genrap.fileformat.types.document {
    /// <summary>
    /// Every setter returns a fresh RSCell and all field values are readonly, so only the cached
    /// hash ever changes after construction.
    /// </summary>
    public class RSCell : ImmObject {
        public static readonly Schema SCHEMA = new Schema(typeof(RSCell));
        public const string TYPE_NAME = "RSCell";

        /// <summary>
        /// Seed for GetHashCode, and also the value stored when the mixed hash comes out as zero.
        /// </summary>
        private const int TYPE_HASH = -1868628157;
        
        /// <summary>
        /// Cached hash; zero means not yet computed, which is why GetHashCode never stores zero.
        /// </summary>
        private int hash;
        private readonly RSVAlign vAlign;
        private readonly RSMargin margin;
        private readonly genrap.fileformat.types.@base.Color bgColor;
        private readonly RSContent content;
        private readonly BackgroundStyle backgroundStyle;
        /// <summary>
        /// These defaults are used when skipNextDefField skips fields 0, 2 and 4, and
        /// FieldTraverser.isDefault compares against them.
        /// </summary>
        private static readonly RSVAlign DEFAULT_VALIGN_VALUE = RSVAlign.createTop();
        private static readonly genrap.fileformat.types.@base.Color DEFAULT_BGCOLOR_VALUE = genrap.fileformat.types.@base.Color.createTransparent();
        private static readonly BackgroundStyle DEFAULT_BACKGROUNDSTYLE_VALUE = BackgroundStyle.createSolidFill(genrap.fileformat.types.@base.Color.createTransparent());


        /// <summary>
        /// Mutable builder driven through FieldConstr. Fields must be visited in index order 0 to
        /// 4, each either built or skipped, and done must be called before dispose.
        /// </summary>
        public class Constr {
            public Constr() {
                // next is the index of the field that the following nextFieldConstr or skip call
                // handles, running from 0 up to 5 once all fields are handled.
                next = 0;
                isDone = false;
                vAlignConstrOrNull = null;
                marginConstrOrNull = null;
                bgColorConstrOrNull = null;
                contentConstrOrNull = null;
                backgroundStyleConstrOrNull = null;
            }

            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new FieldConstr(this));
            }

            /// <summary>
            /// Only valid after done. The gathered values then pass through create, so a null in
            /// any required slot is still rejected there.
            /// </summary>
            public virtual RSCell dispose() {
                SchemaException.ensure(isDone);
                return RSCell.create(vAlignVal, marginVal, bgColorVal, contentVal, backgroundStyleVal);
            }

            public class FieldConstr : StructConstr {
                public FieldConstr(Constr owner) {
                    this.owner = owner;
                }

                private Constr owner;

                /// <summary>
                /// Finishes the field handed out by the last call. Because each call increments
                /// next after choosing its case, the pending field is next - 1, and -1 means
                /// nothing was started yet. A skipped field left its ConstrOrNull null, so this
                /// does nothing and keeps the value the skip set.
                /// </summary>
                private void disposePrevious() {
                    switch ((owner.next - 1)) {
                    case -1:
                        break;
                    case 0:
                        if ((owner.vAlignConstrOrNull != null)) {
                            owner.vAlignVal = owner.vAlignConstrOrNull.dispose();
                            owner.vAlignConstrOrNull = null;
                        }
                        break;
                    case 1:
                        if ((owner.marginConstrOrNull != null)) {
                            owner.marginVal = owner.marginConstrOrNull.dispose();
                            owner.marginConstrOrNull = null;
                        }
                        break;
                    case 2:
                        if ((owner.bgColorConstrOrNull != null)) {
                            owner.bgColorVal = owner.bgColorConstrOrNull.dispose();
                            owner.bgColorConstrOrNull = null;
                        }
                        break;
                    case 3:
                        // Content has no case in either skip method, so reaching index 3 without a
                        // child builder is an error.
                        SchemaException.ensure((owner.contentConstrOrNull != null));
                        owner.contentVal = owner.contentConstrOrNull.dispose();
                        owner.contentConstrOrNull = null;
                        break;
                    case 4:
                        if ((owner.backgroundStyleConstrOrNull != null)) {
                            owner.backgroundStyleVal = owner.backgroundStyleConstrOrNull.dispose();
                            owner.backgroundStyleConstrOrNull = null;
                        }
                        break;
                    default: 
                        throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Hands out a child builder for field next and advances next. Example: after
                /// vAlign was built at 0, a call with next == 1 first disposes that builder into
                /// vAlignVal, then returns a new RSMargin builder and leaves next at 2.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr() { FieldConstr self;
                    self = this;
                    self.disposePrevious();
                    switch ((owner.next++)) {
                    case 0:
                        owner.vAlignConstrOrNull = RSVAlign.constructor();
                        return owner.vAlignConstrOrNull.asUntyped();
                    case 1:
                        owner.marginConstrOrNull = RSMargin.constructor();
                        return owner.marginConstrOrNull.asUntyped();
                    case 2:
                        owner.bgColorConstrOrNull = genrap.fileformat.types.@base.Color.constructor();
                        return owner.bgColorConstrOrNull.asUntyped();
                    case 3:
                        owner.contentConstrOrNull = RSContent.constructor();
                        return owner.contentConstrOrNull.asUntyped();
                    case 4:
                        owner.backgroundStyleConstrOrNull = BackgroundStyle.constructor();
                        return owner.backgroundStyleConstrOrNull.asUntyped();
                    default: 
                        throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Only margin, at index 1, may be skipped as absent; it then stays null in the
                /// built cell.
                /// </summary>
                public virtual void skipNextOptField() { FieldConstr self;
                    self = this;
                    self.disposePrevious();
                    switch ((owner.next++)) {
                    case 1:
                        owner.marginVal = null;
                        break;
                    default: 
                        throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Fills field 0, 2 or 4 with its default; any other index fails, including margin
                /// and content.
                /// </summary>
                public virtual void skipNextDefField() { FieldConstr self;
                    self = this;
                    self.disposePrevious();
                    switch ((owner.next++)) {
                    case 0:
                        owner.vAlignVal = DEFAULT_VALIGN_VALUE;
                        break;
                    case 2:
                        owner.bgColorVal = DEFAULT_BGCOLOR_VALUE;
                        break;
                    case 4:
                        owner.backgroundStyleVal = DEFAULT_BACKGROUNDSTYLE_VALUE;
                        break;
                    default: 
                        throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Requires that done was not already called and that all five fields were handled
                /// (next == 5), then finalizes field 4.
                /// </summary>
                public virtual void done() { bool val;
                    val = true; FieldConstr self;
                    self = this;
                    SchemaException.ensure((owner.isDone == !val));
                    SchemaException.ensure((owner.next == 5 ? 1 : 0) != 0);
                    self.disposePrevious();
                    owner.isDone = true;
                }
            }

            private int next;
            private bool isDone;
            private RSVAlign.Constr vAlignConstrOrNull;
            private RSVAlign vAlignVal;
            private RSMargin.Constr marginConstrOrNull;
            private RSMargin marginVal;
            private genrap.fileformat.types.@base.Color.Constr bgColorConstrOrNull;
            private genrap.fileformat.types.@base.Color bgColorVal;
            private RSContent.Constr contentConstrOrNull;
            private RSContent contentVal;
            private BackgroundStyle.Constr backgroundStyleConstrOrNull;
            private BackgroundStyle backgroundStyleVal;
        }

        /// <summary>
        /// Exposes the cell's fields by index for schema traversal, in the same 0-to-4 order that
        /// FieldConstr uses.
        /// </summary>
        public class FieldTraverser : StructTraverser {
            public FieldTraverser(RSCell a) {
                this.cell = a;
            }

            /// <summary>
            /// Returns a traverser for the field, or null when margin is absent; indices outside 0
            /// to 4 fail.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex) { int val;
                val = fieldIndex;
                switch ((val)) {
                case 0:
                    return cell.getVAlign().traverser();
                case 1:
                    if ((cell.tryGetMargin() == null)) {
                        return null;
                    }
                    return cell.tryGetMargin().traverser();
                case 2:
                    return cell.getBgColor().traverser();
                case 3:
                    return cell.getContent().traverser();
                case 4:
                    return cell.getBackgroundStyle().traverser();
                default: 
                    throw SchemaException.err();
                }
            }

            /// <summary>
            /// True when field 0, 2 or 4 equals its default by eq. Margin and content have no
            /// default, so they and any other index give false.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) { int val;
                val = fieldIndex;
                switch ((val)) {
                case 0:
                    return (object)RSCell.DEFAULT_VALIGN_VALUE == null ? (object)cell.getVAlign() == null : ((object)cell.getVAlign() != null && RSCell.DEFAULT_VALIGN_VALUE.eq(cell.getVAlign()));
                case 2:
                    return (object)RSCell.DEFAULT_BGCOLOR_VALUE == null ? (object)cell.getBgColor() == null : ((object)cell.getBgColor() != null && RSCell.DEFAULT_BGCOLOR_VALUE.eq(cell.getBgColor()));
                case 4:
                    return (object)RSCell.DEFAULT_BACKGROUNDSTYLE_VALUE == null ? (object)cell.getBackgroundStyle() == null : ((object)cell.getBackgroundStyle() != null && RSCell.DEFAULT_BACKGROUNDSTYLE_VALUE.eq(cell.getBackgroundStyle()));
                default: 
                    return false;
                }
            }

            private RSCell cell;
        }

        private RSCell(RSVAlign vAlign, RSMargin margin, genrap.fileformat.types.@base.Color bgColor, RSContent content, BackgroundStyle backgroundStyle) {
            hash = 0;
            this.vAlign = vAlign;
            this.margin = margin;
            this.bgColor = bgColor;
            this.content = content;
            this.backgroundStyle = backgroundStyle;
        }

        /// <summary>
        /// Margin is the only argument allowed to be null.
        /// </summary>
        public static RSCell create(RSVAlign vAlign, RSMargin marginOrNull, genrap.fileformat.types.@base.Color bgColor, RSContent content, BackgroundStyle backgroundStyle) {
            SchemaException.ensure((vAlign != null));
            SchemaException.ensure((bgColor != null));
            SchemaException.ensure((content != null));
            SchemaException.ensure((backgroundStyle != null));
            return new RSCell(vAlign, marginOrNull, bgColor, content, backgroundStyle);
        }

        public virtual RSVAlign getVAlign() {
            return vAlign;
        }

        public virtual RSMargin tryGetMargin() {
            return margin;
        }

        public virtual genrap.fileformat.types.@base.Color getBgColor() {
            return bgColor;
        }

        public virtual RSContent getContent() {
            return content;
        }

        public virtual BackgroundStyle getBackgroundStyle() {
            return backgroundStyle;
        }

        /// <summary>
        /// Each setter copies the other four fields into a new instance, leaving this one
        /// unchanged; all but setMargin reject null.
        /// </summary>
        public virtual RSCell setVAlign(RSVAlign vAlign) {
            SchemaException.ensure((vAlign != null));
            return new RSCell(vAlign, margin, bgColor, content, backgroundStyle);
        }

        public virtual RSCell setMargin(RSMargin marginOrNull) {
            return new RSCell(vAlign, marginOrNull, bgColor, content, backgroundStyle);
        }

        public virtual RSCell setBgColor(genrap.fileformat.types.@base.Color bgColor) {
            SchemaException.ensure((bgColor != null));
            return new RSCell(vAlign, margin, bgColor, content, backgroundStyle);
        }

        public virtual RSCell setContent(RSContent content) {
            SchemaException.ensure((content != null));
            return new RSCell(vAlign, margin, bgColor, content, backgroundStyle);
        }

        public virtual RSCell setBackgroundStyle(BackgroundStyle backgroundStyle) {
            SchemaException.ensure((backgroundStyle != null));
            return new RSCell(vAlign, margin, bgColor, content, backgroundStyle);
        }

        public override bool Equals(object obj) {
            return (obj is RSCell) && eq(((RSCell)obj));
        }

        /// <summary>
        /// A shared reference short-circuits to true; otherwise all five fields must match, and two
        /// absent margins count as equal.
        /// </summary>
        public virtual bool eq(RSCell obj) {
            if ((obj == null)) {
                return false;
            }
            if ((object)this == (object)obj) {
                return true;
            }
            return ((eqVAlign(this, obj) && eqMargin(this, obj) && eqBgColor(this, obj) && eqContent(this, obj) && eqBackgroundStyle(this, obj)) ? true : false);
        }

        /// <summary>
        /// Each field comparison treats two nulls as equal and a null against a non-null as
        /// unequal, then falls back to the field's own eq.
        /// </summary>
        private static bool eqVAlign(RSCell o1, RSCell o2) { RSVAlign val;
            val = o1.getVAlign(); RSVAlign val0;
            val0 = o2.getVAlign();
            return ((val == null ? val0 == null : (val0 != null && val.eq(val0))) ? true : false);
        }

        private static bool eqMargin(RSCell o1, RSCell o2) { RSMargin val;
            val = o1.tryGetMargin(); RSMargin val0;
            val0 = o2.tryGetMargin();
            return ((val == null ? val0 == null : (val0 != null && val.eq(val0))) ? true : false);
        }

        private static bool eqBgColor(RSCell o1, RSCell o2) { genrap.fileformat.types.@base.Color val;
            val = o1.getBgColor(); genrap.fileformat.types.@base.Color val0;
            val0 = o2.getBgColor();
            return ((val == null ? val0 == null : (val0 != null && val.eq(val0))) ? true : false);
        }

        private static bool eqContent(RSCell o1, RSCell o2) { RSContent val;
            val = o1.getContent(); RSContent val0;
            val0 = o2.getContent();
            return ((val == null ? val0 == null : (val0 != null && val.eq(val0))) ? true : false);
        }

        private static bool eqBackgroundStyle(RSCell o1, RSCell o2) { BackgroundStyle val;
            val = o1.getBackgroundStyle(); BackgroundStyle val0;
            val0 = o2.getBackgroundStyle();
            return ((val == null ? val0 == null : (val0 != null && val.eq(val0))) ? true : false);
        }

        /// <summary>
        /// Renders as {vAlign=..., margin=..., bgColor=..., content=..., backgroundStyle=...} in
        /// field index order.
        /// </summary>
        public override string ToString() { StringBuffer sb;
            sb = new StringBuffer();
            sb.append("{");
            sb.append("vAlign=");
            sb.append((object)getVAlign());
            sb.append(", ");
            sb.append("margin=");
            sb.append((object)tryGetMargin());
            sb.append(", ");
            sb.append("bgColor=");
            sb.append((object)getBgColor());
            sb.append(", ");
            sb.append("content=");
            sb.append((object)getContent());
            sb.append(", ");
            sb.append("backgroundStyle=");
            sb.append((object)getBackgroundStyle());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Computed once, then cached. Each field's hash is offset by its own constant before being
        /// XORed in, and an absent margin contributes its constant alone. If the result is 0,
        /// TYPE_HASH is stored instead so the zero check still means not computed. Every field but
        /// margin is dereferenced, which relies on create and the setters having rejected nulls.
        /// </summary>
        public override int GetHashCode() {
            if ((hash == 0)) { int val;
                val = TYPE_HASH;
                val = (val ^ (int)(vAlign.GetHashCode() + 2117126527));
                val = (val ^ (int)(((margin == null ? 1889193726 : (margin.GetHashCode() + 1889193726)))));
                val = (val ^ (int)(bgColor.GetHashCode() + 1686435534));
                val = (val ^ (int)(content.GetHashCode() + -1452141271));
                val = (val ^ (int)(backgroundStyle.GetHashCode() + 881006035));
                hash = ((val == 0 ? TYPE_HASH : val));
            }
            return hash;
        }

        /// <summary>
        /// Wraps a FieldTraverser over this cell.
        /// </summary>
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new FieldTraverser(this));
        }

        public static Constr constructor() {
            return new Constr();
        }
    }
}
