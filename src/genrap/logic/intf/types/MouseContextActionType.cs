/*
 * Represents one context-menu action as an immutable tagged value. An integer variant from 0 to 29
 * picks the action, and variants 8, 10 and 22 also carry a payload object (FunctionAction,
 * GroupByContextAction, ChartSelection). Payload-free actions are shared singletons created once
 * in static fields and returned by the create* factories, while the three payload factories
 * allocate a new instance on every call. The is* predicates compare the variant tag, and the as*
 * accessors check that tag before casting the payload. ToString, match and matchUnpack walk the
 * same chain of is* tests in variant order. Equality and hashing depend only on the variant and
 * payload, and the hash is computed on first use and cached.
 */
using System;
using vjsharp = com.ms.vjsharp;

namespace genrap.logic.intf.types
{
    using lang = com.ms.vjsharp.lang;
    /// <summary>
    /// The three payload factories build a new object on every call, so two equal actions may be
    /// different references; compare them with eq or Equals. Apart from the cached hash, no field
    /// changes after construction.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class MouseContextActionType : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Mixed into the hash of payload-free variants. It is also stored as the hash whenever the
        /// computed value comes out as zero, because zero in hash means the hash has not been
        /// computed yet.
        /// </summary>
        private const int TYPE_HASH = -1411291238;
        /// <summary>
        /// Cached hash code, where 0 marks it as not computed; GetHashCode fills it on its first
        /// call. This is the only field written after construction.
        /// </summary>
        private int hash;
        /// <summary>
        /// Variant tag, 0 to 29 across the factories in this class. Each is* method tests for
        /// exactly one of these values, so the numbering must stay in step between the factories,
        /// the predicates, ToString and the hash.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Payload for variants 8, 10 and 22, and null for every other variant; eq and GetHashCode
        /// branch on that null.
        /// </summary>
        private readonly object value;
        /// <summary>
        /// Used only for the payload-free singletons below, and leaves value null.
        /// </summary>
        private MouseContextActionType(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        /// <summary>
        /// Used by the payload factories. The value must be non-null, which is checked through
        /// SchemaException.ensure before the tag and payload are stored.
        /// </summary>
        private MouseContextActionType(int variant, System.Object value)
        {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        /// <summary>
        /// Each payload-free action is one static instance, so repeated calls to its factory return
        /// the same reference, and eq for two such results ends at its reference check.
        /// </summary>
        private static readonly MouseContextActionType CONST_COPY = new MouseContextActionType(0);

        public static MouseContextActionType createCopy()
        {
            return CONST_COPY;
        }
        private static readonly MouseContextActionType CONST_PASTE = new MouseContextActionType(1);

        public static MouseContextActionType createPaste()
        {
            return CONST_PASTE;
        }
        private static readonly MouseContextActionType CONST_PASTESPECIAL = new MouseContextActionType(2);

        public static MouseContextActionType createPasteSpecial()
        {
            return CONST_PASTESPECIAL;
        }
        private static readonly MouseContextActionType CONST_CUT = new MouseContextActionType(3);

        public static MouseContextActionType createCut()
        {
            return CONST_CUT;
        }
        private static readonly MouseContextActionType CONST_FONTSTYLE = new MouseContextActionType(4);

        public static MouseContextActionType createFontStyle()
        {
            return CONST_FONTSTYLE;
        }
        private static readonly MouseContextActionType CONST_FILTER = new MouseContextActionType(5);

        public static MouseContextActionType createFilter()
        {
            return CONST_FILTER;
        }
        private static readonly MouseContextActionType CONST_FILTERFOREXP = new MouseContextActionType(6);

        public static MouseContextActionType createFilterForExp()
        {
            return CONST_FILTERFOREXP;
        }
        private static readonly MouseContextActionType CONST_SORTORDER = new MouseContextActionType(7);

        public static MouseContextActionType createSortOrder()
        {
            return CONST_SORTORDER;
        }

        /// <summary>
        /// Allocates a new variant-8 instance on each call, unlike the singleton factories; a null
        /// value fails the check in the two-argument constructor.
        /// </summary>
        public static MouseContextActionType createFunctions(FunctionAction value)
        {
            return new MouseContextActionType(8, value);
        }
        private static readonly MouseContextActionType CONST_FORMATEXPR = new MouseContextActionType(9);

        public static MouseContextActionType createFormatExpr()
        {
            return CONST_FORMATEXPR;
        }

        /// <summary>
        /// Variant 10, wrapping a GroupByContextAction. Like createFunctions, it allocates a new
        /// instance per call, and the constructor check rejects null.
        /// </summary>
        public static MouseContextActionType createGroupBy(GroupByContextAction value)
        {
            return new MouseContextActionType(10, value);
        }
        private static readonly MouseContextActionType CONST_CHANGETABLEGRIDMARGIN = new MouseContextActionType(11);

        public static MouseContextActionType createChangeTableGridMargin()
        {
            return CONST_CHANGETABLEGRIDMARGIN;
        }
        private static readonly MouseContextActionType CONST_EXPAND = new MouseContextActionType(12);

        public static MouseContextActionType createExpand()
        {
            return CONST_EXPAND;
        }
        private static readonly MouseContextActionType CONST_IMAGERESIZE = new MouseContextActionType(13);

        public static MouseContextActionType createImageResize()
        {
            return CONST_IMAGERESIZE;
        }
        private static readonly MouseContextActionType CONST_EXPANDINNER = new MouseContextActionType(14);

        public static MouseContextActionType createExpandInner()
        {
            return CONST_EXPANDINNER;
        }
        private static readonly MouseContextActionType CONST_SPLITCELL = new MouseContextActionType(15);

        public static MouseContextActionType createSplitCell()
        {
            return CONST_SPLITCELL;
        }
        private static readonly MouseContextActionType CONST_MERGECELLS = new MouseContextActionType(16);

        public static MouseContextActionType createMergeCells()
        {
            return CONST_MERGECELLS;
        }
        private static readonly MouseContextActionType CONST_ADDUFNEXPR = new MouseContextActionType(17);

        public static MouseContextActionType createAddUFNExpr()
        {
            return CONST_ADDUFNEXPR;
        }
        private static readonly MouseContextActionType CONST_EDITCHARTTYPE = new MouseContextActionType(18);

        public static MouseContextActionType createEditChartType()
        {
            return CONST_EDITCHARTTYPE;
        }
        private static readonly MouseContextActionType CONST_EDITCHARTDATA = new MouseContextActionType(19);

        public static MouseContextActionType createEditChartData()
        {
            return CONST_EDITCHARTDATA;
        }
        private static readonly MouseContextActionType CONST_EDITCHARTFORMATTING = new MouseContextActionType(20);

        public static MouseContextActionType createEditChartFormatting()
        {
            return CONST_EDITCHARTFORMATTING;
        }
        private static readonly MouseContextActionType CONST_DELCHARTELEM = new MouseContextActionType(21);

        public static MouseContextActionType createDelChartElem()
        {
            return CONST_DELCHARTELEM;
        }

        /// <summary>
        /// Variant 22, wrapping a ChartSelection. Like the other payload factories, it allocates
        /// per call and rejects null.
        /// </summary>
        public static MouseContextActionType createChartSelection(ChartSelection value)
        {
            return new MouseContextActionType(22, value);
        }
        private static readonly MouseContextActionType CONST_CHANGEGRIDINTOCHART = new MouseContextActionType(23);

        public static MouseContextActionType createChangeGridIntoChart()
        {
            return CONST_CHANGEGRIDINTOCHART;
        }
        private static readonly MouseContextActionType CONST_CHANGECHARTINTOGRID = new MouseContextActionType(24);

        public static MouseContextActionType createChangeChartIntoGrid()
        {
            return CONST_CHANGECHARTINTOGRID;
        }
        private static readonly MouseContextActionType CONST_CHANGEBORDERS = new MouseContextActionType(25);

        public static MouseContextActionType createChangeBorders()
        {
            return CONST_CHANGEBORDERS;
        }
        private static readonly MouseContextActionType CONST_EDITANCHOR = new MouseContextActionType(26);

        public static MouseContextActionType createEditAnchor()
        {
            return CONST_EDITANCHOR;
        }
        private static readonly MouseContextActionType CONST_EDITCHARTCONDSEL = new MouseContextActionType(27);

        public static MouseContextActionType createEditChartCondSel()
        {
            return CONST_EDITCHARTCONDSEL;
        }
        private static readonly MouseContextActionType CONST_EDITBARCODE = new MouseContextActionType(28);

        public static MouseContextActionType createEditBarcode()
        {
            return CONST_EDITBARCODE;
        }
        private static readonly MouseContextActionType CONST_CHANGEBARCODEINTOEXPR = new MouseContextActionType(29);

        public static MouseContextActionType createChangeBarcodeIntoExpr()
        {
            return CONST_CHANGEBARCODEINTOEXPR;
        }

        /// <summary>
        /// The is* predicates compare the tag only, so for payload variants they say nothing about
        /// the payload itself. For any instance built by the factories above, exactly one of them
        /// returns true.
        /// </summary>
        public virtual System.Boolean isCopy()
        {
            return this.variant == 0;
        }

        public virtual System.Boolean isPaste()
        {
            return this.variant == 1;
        }

        public virtual System.Boolean isPasteSpecial()
        {
            return this.variant == 2;
        }

        public virtual System.Boolean isCut()
        {
            return this.variant == 3;
        }

        public virtual System.Boolean isFontStyle()
        {
            return this.variant == 4;
        }

        public virtual System.Boolean isFilter()
        {
            return this.variant == 5;
        }

        public virtual System.Boolean isFilterForExp()
        {
            return this.variant == 6;
        }

        public virtual System.Boolean isSortOrder()
        {
            return this.variant == 7;
        }

        public virtual System.Boolean isFunctions()
        {
            return this.variant == 8;
        }

        /// <summary>
        /// Checks the tag through SchemaException.ensure before the cast. Calling it on any variant
        /// other than 8 therefore fails at the check, instead of returning null or another
        /// variant's payload.
        /// </summary>
        public virtual FunctionAction asFunctions()
        {
            schema.runtime.err.SchemaException.ensure(this.isFunctions());
            return ((FunctionAction)this.value);
        }

        public virtual System.Boolean isFormatExpr()
        {
            return this.variant == 9;
        }

        public virtual System.Boolean isGroupBy()
        {
            return this.variant == 10;
        }

        /// <summary>
        /// Same guard-then-cast pattern as asFunctions, for variant 10.
        /// </summary>
        public virtual GroupByContextAction asGroupBy()
        {
            schema.runtime.err.SchemaException.ensure(this.isGroupBy());
            return ((GroupByContextAction)this.value);
        }

        public virtual System.Boolean isChangeTableGridMargin()
        {
            return this.variant == 11;
        }

        public virtual System.Boolean isExpand()
        {
            return this.variant == 12;
        }

        public virtual System.Boolean isImageResize()
        {
            return this.variant == 13;
        }

        public virtual System.Boolean isExpandInner()
        {
            return this.variant == 14;
        }

        public virtual System.Boolean isSplitCell()
        {
            return this.variant == 15;
        }

        public virtual System.Boolean isMergeCells()
        {
            return this.variant == 16;
        }

        public virtual System.Boolean isAddUFNExpr()
        {
            return this.variant == 17;
        }

        public virtual System.Boolean isEditChartType()
        {
            return this.variant == 18;
        }

        public virtual System.Boolean isEditChartData()
        {
            return this.variant == 19;
        }

        public virtual System.Boolean isEditChartFormatting()
        {
            return this.variant == 20;
        }

        public virtual System.Boolean isDelChartElem()
        {
            return this.variant == 21;
        }

        public virtual System.Boolean isChartSelection()
        {
            return this.variant == 22;
        }

        /// <summary>
        /// Same guard-then-cast pattern as asFunctions, for variant 22.
        /// </summary>
        public virtual ChartSelection asChartSelection()
        {
            schema.runtime.err.SchemaException.ensure(this.isChartSelection());
            return ((ChartSelection)this.value);
        }

        public virtual System.Boolean isChangeGridIntoChart()
        {
            return this.variant == 23;
        }

        public virtual System.Boolean isChangeChartIntoGrid()
        {
            return this.variant == 24;
        }

        public virtual System.Boolean isChangeBorders()
        {
            return this.variant == 25;
        }

        public virtual System.Boolean isEditAnchor()
        {
            return this.variant == 26;
        }

        public virtual System.Boolean isEditChartCondSel()
        {
            return this.variant == 27;
        }

        public virtual System.Boolean isEditBarcode()
        {
            return this.variant == 28;
        }

        public virtual System.Boolean isChangeBarcodeIntoExpr()
        {
            return this.variant == 29;
        }
        /// <summary>
        /// Tests the variants in the same order as the factories, with an empty branch for each.
        /// The final else is reached only for a tag outside 0 to 29, and it throws the error that
        /// ocean.common.Err.errM builds from this instance.
        /// </summary>
        public virtual void match()
        {
            if (this.isCopy())
            {
            }
            else if (this.isPaste())
            {
            }
            else if (this.isPasteSpecial())
            {
            }
            else if (this.isCut())
            {
            }
            else if (this.isFontStyle())
            {
            }
            else if (this.isFilter())
            {
            }
            else if (this.isFilterForExp())
            {
            }
            else if (this.isSortOrder())
            {
            }
            else if (this.isFunctions())
            {
            }
            else if (this.isFormatExpr())
            {
            }
            else if (this.isGroupBy())
            {
            }
            else if (this.isChangeTableGridMargin())
            {
            }
            else if (this.isExpand())
            {
            }
            else if (this.isImageResize())
            {
            }
            else if (this.isExpandInner())
            {
            }
            else if (this.isSplitCell())
            {
            }
            else if (this.isMergeCells())
            {
            }
            else if (this.isAddUFNExpr())
            {
            }
            else if (this.isEditChartType())
            {
            }
            else if (this.isEditChartData())
            {
            }
            else if (this.isEditChartFormatting())
            {
            }
            else if (this.isDelChartElem())
            {
            }
            else if (this.isChartSelection())
            {
            }
            else if (this.isChangeGridIntoChart())
            {
            }
            else if (this.isChangeChartIntoGrid())
            {
            }
            else if (this.isChangeBorders())
            {
            }
            else if (this.isEditAnchor())
            {
            }
            else if (this.isEditChartCondSel())
            {
            }
            else if (this.isEditBarcode())
            {
            }
            else if (this.isChangeBarcodeIntoExpr())
            {
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }
        /// <summary>
        /// Follows the same chain as match. For the three payload variants it calls the matching
        /// as* accessor, so the tag check inside that accessor runs in those branches.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isCopy())
            {
            }
            else if (this.isPaste())
            {
            }
            else if (this.isPasteSpecial())
            {
            }
            else if (this.isCut())
            {
            }
            else if (this.isFontStyle())
            {
            }
            else if (this.isFilter())
            {
            }
            else if (this.isFilterForExp())
            {
            }
            else if (this.isSortOrder())
            {
            }
            else if (this.isFunctions())
            {
                // The tag check inside asFunctions cannot fail here, because isFunctions just
                // matched.
                this.asFunctions();
            }
            else if (this.isFormatExpr())
            {
            }
            else if (this.isGroupBy())
            {
                this.asGroupBy();
            }
            else if (this.isChangeTableGridMargin())
            {
            }
            else if (this.isExpand())
            {
            }
            else if (this.isImageResize())
            {
            }
            else if (this.isExpandInner())
            {
            }
            else if (this.isSplitCell())
            {
            }
            else if (this.isMergeCells())
            {
            }
            else if (this.isAddUFNExpr())
            {
            }
            else if (this.isEditChartType())
            {
            }
            else if (this.isEditChartData())
            {
            }
            else if (this.isEditChartFormatting())
            {
            }
            else if (this.isDelChartElem())
            {
            }
            else if (this.isChartSelection())
            {
                this.asChartSelection();
            }
            else if (this.isChangeGridIntoChart())
            {
            }
            else if (this.isChangeChartIntoGrid())
            {
            }
            else if (this.isChangeBorders())
            {
            }
            else if (this.isEditAnchor())
            {
            }
            else if (this.isEditChartCondSel())
            {
            }
            else if (this.isEditBarcode())
            {
            }
            else if (this.isChangeBarcodeIntoExpr())
            {
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }
        /// <summary>
        /// Payload-free variants map to a fixed camelCase name. Payload variants render as
        /// name(payload), appending the payload's own string form. For example, createGroupBy(g)
        /// yields "groupBy(" followed by g's string and then ")".
        /// </summary>
        public override System.String ToString()
        {
            if (this.isCopy())
            {
                return "copy";
            }
            else if (this.isPaste())
            {
                return "paste";
            }
            else if (this.isPasteSpecial())
            {
                return "pasteSpecial";
            }
            else if (this.isCut())
            {
                return "cut";
            }
            else if (this.isFontStyle())
            {
                return "fontStyle";
            }
            else if (this.isFilter())
            {
                return "filter";
            }
            else if (this.isFilterForExp())
            {
                return "filterForExp";
            }
            else if (this.isSortOrder())
            {
                return "sortOrder";
            }
            else if (this.isFunctions())
            {
                // The isFunctions test above has already matched, so the check inside asFunctions
                // passes here.
                return new System.Text.StringBuilder().Append("functions(").Append(this.asFunctions()).Append(")").ToString();
            }
            else if (this.isFormatExpr())
            {
                return "formatExpr";
            }
            else if (this.isGroupBy())
            {
                return new System.Text.StringBuilder().Append("groupBy(").Append(this.asGroupBy()).Append(")").ToString();
            }
            else if (this.isChangeTableGridMargin())
            {
                return "changeTableGridMargin";
            }
            else if (this.isExpand())
            {
                return "expand";
            }
            else if (this.isImageResize())
            {
                return "imageResize";
            }
            else if (this.isExpandInner())
            {
                return "expandInner";
            }
            else if (this.isSplitCell())
            {
                return "splitCell";
            }
            else if (this.isMergeCells())
            {
                return "mergeCells";
            }
            else if (this.isAddUFNExpr())
            {
                return "addUFNExpr";
            }
            else if (this.isEditChartType())
            {
                return "editChartType";
            }
            else if (this.isEditChartData())
            {
                return "editChartData";
            }
            else if (this.isEditChartFormatting())
            {
                return "editChartFormatting";
            }
            else if (this.isDelChartElem())
            {
                return "delChartElem";
            }
            else if (this.isChartSelection())
            {
                return new System.Text.StringBuilder().Append("chartSelection(").Append(this.asChartSelection()).Append(")").ToString();
            }
            else if (this.isChangeGridIntoChart())
            {
                return "changeGridIntoChart";
            }
            else if (this.isChangeChartIntoGrid())
            {
                return "changeChartIntoGrid";
            }
            else if (this.isChangeBorders())
            {
                return "changeBorders";
            }
            else if (this.isEditAnchor())
            {
                return "editAnchor";
            }
            else if (this.isEditChartCondSel())
            {
                return "editChartCondSel";
            }
            else if (this.isEditBarcode())
            {
                return "editBarcode";
            }
            else if (this.isChangeBarcodeIntoExpr())
            {
                return "changeBarcodeIntoExpr";
            }
            else
            {
                // A tag outside 0 to 29 throws SchemaException.err() here, which is a different
                // error path from the Err.errM used by match.
                throw schema.runtime.err.SchemaException.err();
            }
        }

        /// <summary>
        /// Returns false for null and true for the same reference. Otherwise it returns true only
        /// when the tags match and the payloads are either both null or equal by their Equals. Two
        /// separate createFunctions(f) results with the same f are therefore equal, while a copy
        /// and a paste never are.
        /// </summary>
        public virtual System.Boolean eq(MouseContextActionType obj)
        {
            if (obj == null)
            {
                return false;
            }
            else if (this == obj)
            {
                return true;
            }
            else if ((this.variant == obj.variant && ((this.value == null ? obj.value == null : this.value.Equals(obj.value)))))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The is test rejects null and other types before the cast, so eq is only called with a
        /// non-null argument of this type.
        /// </summary>
        public override System.Boolean Equals(System.Object obj)
        {
            return obj is MouseContextActionType && this.eq(((MouseContextActionType)obj));
        }

        /// <summary>
        /// Computes the hash once and caches it in hash. The seed is variant * (variant - 79) +
        /// 1601, which is then XORed with the payload hash if there is a payload, or with TYPE_HASH
        /// otherwise.
        /// </summary>
        public override System.Int32 GetHashCode()
        {
            if (this.hash == 0)
            {
                // For example, variant 8 gives 8 * -71 + 1601 = 1033, variant 0 (copy) gives 1601,
                // and variant 29 gives 29 * -50 + 1601 = 151.
                System.Int32 h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    // String payloads are hashed through StringImpl.hashCode, and any other
                    // payload through ObjectImpl.hashCode.
                    h ^= this.value is string ? lang.StringImpl.hashCode((string)this.value) : lang.ObjectImpl.hashCode(this.value);
                }
                else
                {
                    h ^= MouseContextActionType.TYPE_HASH;
                }
                // Zero is reserved as the not-yet-computed marker, so a computed zero is stored as
                // TYPE_HASH; otherwise the hash would be recomputed on every call.
                this.hash = h == 0 ? MouseContextActionType.TYPE_HASH : h;
            }
            return this.hash;
        }
        #region Support for cloning

        /// <summary>
        /// Returns a shallow copy made by base.MemberwiseClone, so the clone has the same tag and
        /// cached hash and shares the payload reference.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            MouseContextActionType clone = (MouseContextActionType)base.MemberwiseClone();

            lang.ObjectImpl.clone(this);

            return clone;
        }
        #endregion
    }
}
