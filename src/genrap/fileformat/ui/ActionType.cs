/*
 * Represents one user-interface action as a tagged union that is immutable apart from a cached
 * hash. An integer tag from 0 to 39 selects the variant. An object field carries the payload for
 * the 34 variants that have one, and the six payload-free variants are shared single instances.
 * Static create methods build values, paired is and as methods test the tag and cast the payload,
 * and eq, Equals, GetHashCode and ToString all work from that tag and payload. The nested Constr
 * builder lets generic schema code pick a variant by name, fill a nested builder, then call done
 * and dispose in that order. VariantTraverserForActionType reads a value back out as a variant
 * name plus a payload traverser.
 */
using genrap.fileformat.ui;
using ocean.common;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using System;
using System.ComponentModel;

namespace genrap.fileformat.ui
{
    /// <summary>
    /// Typ wariantowy opisujący akcję interfejsu użytkownika.
    /// </summary>
    public class ActionType : ImmObject
    {
        /// <summary>
        /// Schemat encji w języku Schema.
        /// </summary>
        public static readonly Schema SCHEMA = new Schema(typeof(ActionType));

        ///<summary>
        /// Pełna nazwa niniejszego typu w Schemie.
        /// </summary>
        public const string TYPE_NAME = "ActionType";

        /// <summary>
        /// GetHashCode XORs this into the hash of payload-free variants. It is also stored in place
        /// of any computed hash that comes out as 0, so the cache never holds 0 for a value it has
        /// already computed.
        /// </summary>
        private const int TYPE_HASH = -449621328;

        //
        // Immutable object representation
        //
        private int hash;
        /// <summary>
        /// Tag in the range 0 to 39, and the only thing that tells variants apart. Each create
        /// method, is method, builder name branch and done case must agree on the same number for a
        /// variant, or values built one way will not be recognised another way.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Payload of the tagged variant, held as object and cast back by the matching as method.
        /// It is null for the six payload-free tags 0, 19, 28, 31, 38 and 39, and the other
        /// constructor checks that it is not null.
        /// </summary>
        private readonly object value;

/// <summary>
///  Konstruktor prywatny do tworzenia obiektów bez wartości (enumeracji).
/// </summary>
/// <param name="variant">Wariant niniejszej wariantowości.</param>
        private ActionType(int variant)
        {
            // Zero marks the hash as not yet computed. GetHashCode fills it in on first use, and
            // that is the only later write to an instance.
            hash = 0;
            this.variant = variant;
            // A null payload is what eq and GetHashCode use to treat this instance as
            // payload-free.
            this.value = null;
        }
/// <summary>
///  Konstruktor prywatny do tworzenia obiektów z wartością.
/// </summary>
/// <param name="variant">Wariant niniejszej wariantowości.</param>
/// <param name="value">Obecna wartość dla wariantu.</param>
        private ActionType(int variant, object value)
        {
            hash = 0;
            // Every value-carrying creator funnels through here, so a call such as
            // createChart(null) reaches this check with a false condition instead of storing a
            // null payload that asChart would later hand out.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        //
        // Creators.
        //

/// <summary>
///  Tworzy obiekt pozbawiony wartości należący do wariantu <b>showAbout</b>.
/// </summary>
        public static ActionType createShowAbout()
        {
            // Returns the shared instance rather than allocating, so every showAbout value is the
            // same reference, and eq returns true at its reference test without comparing fields.
            return CONST_SHOWABOUT;
        }

        /// <summary>
        /// Static field initializers run in textual order, so this field is set during type
        /// initialization after SCHEMA. Tag 0 has no payload, so one instance can serve every
        /// caller.
        /// </summary>
        private static readonly ActionType CONST_SHOWABOUT = new ActionType(0);
/// <summary>
///  Tworzy obiekt dla wariantu <b>advanced</b>.
/// </summary>
/// <param name="value">Wartość nowego obiektu.</param>
        public static ActionType createAdvanced(AdvancedAction value)
        {
            // Wraps an AdvancedAction under tag 1. Each call allocates a new ActionType even for
            // an equal payload, so compare such values with Equals, not by reference. The builder
            // reaches this through the name "advanced" and case 1 of done.
            return new ActionType(1, value);
        }
/// <summary>
///  Tworzy obiekt dla wariantu <b>advancedFormat</b>.
/// </summary>
/// <param name="value">Wartość nowego obiektu.</param>
        public static ActionType createAdvancedFormat(AdvancedFormatAction value)
        {
            // Tag 2 for an AdvancedFormatAction. ToString renders it as advancedFormat(...) with
            // the payload's own text inside the parentheses.
            return new ActionType(2, value);
        }
/// <summary>
///  Tworzy obiekt dla wariantu <b>analysis</b>.
/// </summary>
/// <param name="value">Wartość nowego obiektu.</param>
        public static ActionType createAnalysis(AnalysisAction value)
        {
            // Tag 3 for an AnalysisAction. The payload is stored as object, and this typed
            // parameter is what lets the cast in asAnalysis succeed later.
            return new ActionType(3, value);
        }
/// <summary>
///  Tworzy obiekt dla wariantu <b>anchor</b>.
/// </summary>
/// <param name="value">Wartość nowego obiektu.</param>
        public static ActionType createAnchor(AnchorAction value)
        {
            // Tag 4 for an AnchorAction. GetHashCode for this tag starts from 4*(4-79)+1601 = 1301
            // and then XORs in the payload's hash code.
            return new ActionType(4, value);
        }
/// <summary>
///  Tworzy obiekt dla wariantu <b>backgroundStyle</b>.
/// </summary>
/// <param name="value">Wartość nowego obiektu.</param>
        public static ActionType createBackgroundStyle(BackgroundStyleAction value)
        {
            // Tag 5 for a BackgroundStyleAction. Two such values are equal under eq when their
            // payloads are equal by the payload's own Equals, even if they are different payload
            // objects.
            return new ActionType(5, value);
        }
/// <summary>
///  Tworzy obiekt dla wariantu <b>barcode</b>.
/// </summary>
/// <param name="value">Wartość nowego obiektu.</param>
        public static ActionType createBarcode(BarcodeAction value)
        {
            // Tag 6 for a BarcodeAction. For this tag the variant traverser hands out the
            // payload's own traverser, so schema walks descend into the barcode action.
            return new ActionType(6, value);
        }
/// <summary>
///  Tworzy obiekt dla wariantu <b>borders</b>.
/// </summary>
/// <param name="value">Wartość nowego obiektu.</param>
        public static ActionType createBorders(BordersAction value)
        {
            // Tag 7 for a BordersAction. typedVariantConstr accepts the name "borders" for this
            // tag, the same name getVariantName reports.
            return new ActionType(7, value);
        }
/// <summary>
///  Tworzy obiekt dla wariantu <b>cellAlignment</b>.
/// </summary>
/// <param name="value">Wartość nowego obiektu.</param>
        public static ActionType createCellAlignment(CellAlignmentAction value)
        {
            // Tag 8 for a CellAlignmentAction. The hash seed is 8*(8-79)+1601 = 1033 before the
            // payload hash is mixed in.
            return new ActionType(8, value);
        }
/// <summary>
///  Tworzy obiekt dla wariantu <b>chart</b>.
/// </summary>
/// <param name="value">Wartość nowego obiektu.</param>
        public static ActionType createChart(ChartAction value)
        {
            // Tag 9 for a ChartAction. On the builder path, done case 9 calls
            // chartConstr.dispose() and passes the finished chart action in here.
            return new ActionType(9, value);
        }
/// <summary>
///  Tworzy obiekt dla wariantu <b>column</b>.
/// </summary>
/// <param name="value">Wartość nowego obiektu.</param>
        public static ActionType createColumn(ColumnAction value)
        {
            // Tag 10 for a ColumnAction. A null argument reaches the payload check in the
            // two-argument constructor instead of producing a column value with no payload.
            return new ActionType(10, value);
        }
/// <summary>
///  Tworzy obiekt dla wariantu <b>condSel</b>.
/// </summary>
/// <param name="value">Wartość nowego obiektu.</param>
        public static ActionType createCondSel(CondSelAction value)
        {
            // Tag 11 for a CondSelAction. The builder and traverser use the name "condSel" in
            // exactly that casing, because names are compared with string Equals.
            return new ActionType(11, value);
        }
/// <summary>
///  Tworzy obiekt dla wariantu <b>config</b>.
/// </summary>
/// <param name="value">Wartość nowego obiektu.</param>
        public static ActionType createConfig(ConfigAction value)
        {
            // Tag 12 for a ConfigAction. The hash seed is 12*(12-79)+1601 = 797, and the payload
            // hash is then mixed in.
            return new ActionType(12, value);
        }
/// <summary>
///  Tworzy obiekt dla wariantu <b>dataLimit</b>.
/// </summary>
/// <param name="value">Wartość nowego obiektu.</param>
        public static ActionType createDataLimit(DataLimitAction value)
        {
            // Tag 13 for a DataLimitAction. asDataLimit checks this tag before casting, so reading
            // the payload through any other as method fails that method's check and never casts.
            return new ActionType(13, value);
        }
/// <summary>
///  Tworzy obiekt dla wariantu <b>doc</b>.
/// </summary>
/// <param name="value">Wartość nowego obiektu.</param>
        public static ActionType createDoc(DocAction value)
        {
            // Tag 14 for a DocAction. ToString yields doc(...) around the payload's text.
            return new ActionType(14, value);
        }
/// <summary>
///  Tworzy obiekt dla wariantu <b>expression</b>.
/// </summary>
/// <param name="value">Wartość nowego obiektu.</param>
        public static ActionType createExpression(ExpressionAction value)
        {
            // Tag 15 for an ExpressionAction. The hash seed is 15*(15-79)+1601 = 641.
            return new ActionType(15, value);
        }
/// <summary>
///  Tworzy obiekt dla wariantu <b>externalLink</b>.
/// </summary>
/// <param name="value">Wartość nowego obiektu.</param>
        public static ActionType createExternalLink(ExternalLinkAction value)
        {
            // Tag 16 for an ExternalLinkAction. The builder reaches it through the name
            // "externalLink" and done case 16.
            return new ActionType(16, value);
        }
/// <summary>
///  Tworzy obiekt dla wariantu <b>format</b>.
/// </summary>
/// <param name="value">Wartość nowego obiektu.</param>
        public static ActionType createFormat(FormatAction value)
        {
            // Tag 17 for a FormatAction, distinct from tag 2 (advancedFormat). The two are never
            // equal under eq, even with equal payloads, because eq compares tags first.
            return new ActionType(17, value);
        }
/// <summary>
///  Tworzy obiekt dla wariantu <b>groupBy</b>.
/// </summary>
/// <param name="value">Wartość nowego obiektu.</param>
        public static ActionType createGroupBy(GroupByAction value)
        {
            // Tag 18 for a GroupByAction, the last payload variant before the payload-free tag 19.
            return new ActionType(18, value);
        }
/// <summary>
///  Tworzy obiekt pozbawiony wartości należący do wariantu <b>showHelp</b>.
/// </summary>
        public static ActionType createShowHelp()
        {
            // Returns the shared showHelp instance. Tag 19 sits between groupBy and image, so tags
            // follow declaration order, not alphabetical order, and new variants cannot be slotted
            // in without renumbering every place that uses the numbers.
            return CONST_SHOWHELP;
        }

        /// <summary>
        /// Payload-free tag 19. Its hash is the seed 19*(19-79)+1601 = 461 XORed with TYPE_HASH.
        /// </summary>
        private static readonly ActionType CONST_SHOWHELP = new ActionType(19);
/// <summary>
///  Tworzy obiekt dla wariantu <b>image</b>.
/// </summary>
/// <param name="value">Wartość nowego obiektu.</param>
        public static ActionType createImage(ImageAction value)
        {
            // Tag 20 for an ImageAction, the first tag after the showHelp gap. The builder sets
            // chosen = 20 for the name "image" and skips 19, because showHelp is chosen through
            // untypedVariantConstr.
            return new ActionType(20, value);
        }
/// <summary>
///  Tworzy obiekt dla wariantu <b>iterManip</b>.
/// </summary>
/// <param name="value">Wartość nowego obiektu.</param>
        public static ActionType createIterManip(IterManipAction value)
        {
            // Tag 21 for an IterManipAction. ToString shows it as iterManip(...).
            return new ActionType(21, value);
        }
/// <summary>
///  Tworzy obiekt dla wariantu <b>keys</b>.
/// </summary>
/// <param name="value">Wartość nowego obiektu.</param>
        public static ActionType createKeys(KeysAction value)
        {
            // Tag 22 for a KeysAction. The hash seed is 22*(22-79)+1601 = 347.
            return new ActionType(22, value);
        }
/// <summary>
///  Tworzy obiekt dla wariantu <b>logic</b>.
/// </summary>
/// <param name="value">Wartość nowego obiektu.</param>
        public static ActionType createLogic(LogicAction value)
        {
            // Tag 23 for a LogicAction. The builder reaches it through the name "logic" and done
            // case 23.
            return new ActionType(23, value);
        }
/// <summary>
///  Tworzy obiekt dla wariantu <b>margin</b>.
/// </summary>
/// <param name="value">Wartość nowego obiektu.</param>
        public static ActionType createMargin(MarginAction value)
        {
            // Tag 24 for a MarginAction. As with every payload variant, the payload's GetHashCode
            // feeds the wrapper's hash, which is computed once and cached, so it reflects the
            // payload's hash at first use.
            return new ActionType(24, value);
        }
/// <summary>
///  Tworzy obiekt dla wariantu <b>metadataEditor</b>.
/// </summary>
/// <param name="value">Wartość nowego obiektu.</param>
        public static ActionType createMetadataEditor(MetadataEditorAction value)
        {
            // Tag 25 for a MetadataEditorAction. The builder name is "metadataEditor".
            return new ActionType(25, value);
        }
/// <summary>
///  Tworzy obiekt dla wariantu <b>oddlParams</b>.
/// </summary>
/// <param name="value">Wartość nowego obiektu.</param>
        public static ActionType createOddlParams(OddlParamsAction value)
        {
            // Tag 26 for an OddlParamsAction. The builder and traverser use the name "oddlParams"
            // for it.
            return new ActionType(26, value);
        }
/// <summary>
///  Tworzy obiekt dla wariantu <b>privileges</b>.
/// </summary>
/// <param name="value">Wartość nowego obiektu.</param>
        public static ActionType createPrivileges(PrivilegesAction value)
        {
            // Tag 27 for a PrivilegesAction. The hash seed is 27*(27-79)+1601 = 197.
            return new ActionType(27, value);
        }
/// <summary>
///  Tworzy obiekt pozbawiony wartości należący do wariantu <b>register</b>.
/// </summary>
        public static ActionType createRegister()
        {
            // Returns the shared register instance. Tag 28 has no payload, so there is no
            // asRegister method, and the variant traverser yields null for it.
            return CONST_REGISTER;
        }

        /// <summary>
        /// Payload-free tag 28. The hash seed 28*(28-79)+1601 = 173 is XORed with TYPE_HASH.
        /// </summary>
        private static readonly ActionType CONST_REGISTER = new ActionType(28);
/// <summary>
///  Tworzy obiekt dla wariantu <b>repository</b>.
/// </summary>
/// <param name="value">Wartość nowego obiektu.</param>
        public static ActionType createRepository(RepositoryAction value)
        {
            // Tag 29 for a RepositoryAction. The builder name is "repository" and the done case is
            // 29.
            return new ActionType(29, value);
        }
/// <summary>
///  Tworzy obiekt dla wariantu <b>row</b>.
/// </summary>
/// <param name="value">Wartość nowego obiektu.</param>
        public static ActionType createRow(RowAction value)
        {
            // Tag 30 for a RowAction, distinct from tag 10 (column). ToString shows it as
            // row(...).
            return new ActionType(30, value);
        }
/// <summary>
///  Tworzy obiekt pozbawiony wartości należący do wariantu <b>showSearchDialog</b>.
/// </summary>
        public static ActionType createShowSearchDialog()
        {
            // Returns the shared showSearchDialog instance, tag 31. The builder selects this
            // variant only through untypedVariantConstr, never through typedVariantConstr.
            return CONST_SHOWSEARCHDIALOG;
        }

        /// <summary>
        /// Payload-free tag 31. The hash seed is 31*(31-79)+1601 = 113.
        /// </summary>
        private static readonly ActionType CONST_SHOWSEARCHDIALOG = new ActionType(31);
/// <summary>
///  Tworzy obiekt dla wariantu <b>sort</b>.
/// </summary>
/// <param name="value">Wartość nowego obiektu.</param>
        public static ActionType createSort(SortAction value)
        {
            // Tag 32 for a SortAction. The builder name is "sort".
            return new ActionType(32, value);
        }
/// <summary>
///  Tworzy obiekt dla wariantu <b>style</b>.
/// </summary>
/// <param name="value">Wartość nowego obiektu.</param>
        public static ActionType createStyle(StyleAction value)
        {
            // Tag 33 for a StyleAction, separate from tag 5 (backgroundStyle). The builder names
            // are "style" and "backgroundStyle" respectively.
            return new ActionType(33, value);
        }
/// <summary>
///  Tworzy obiekt dla wariantu <b>table</b>.
/// </summary>
/// <param name="value">Wartość nowego obiektu.</param>
        public static ActionType createTable(TableAction value)
        {
            // Tag 34 for a TableAction. The hash seed is 34*(34-79)+1601 = 71.
            return new ActionType(34, value);
        }
/// <summary>
///  Tworzy obiekt dla wariantu <b>userQueries</b>.
/// </summary>
/// <param name="value">Wartość nowego obiektu.</param>
        public static ActionType createUserQueries(UserQueriesAction value)
        {
            // Tag 35 for a UserQueriesAction. The builder name is "userQueries".
            return new ActionType(35, value);
        }
/// <summary>
///  Tworzy obiekt dla wariantu <b>viewport</b>.
/// </summary>
/// <param name="value">Wartość nowego obiektu.</param>
        public static ActionType createViewport(ViewportAction value)
        {
            // Tag 36 for a ViewportAction. ToString shows it as viewport(...).
            return new ActionType(36, value);
        }
/// <summary>
///  Tworzy obiekt dla wariantu <b>UFS</b>.
/// </summary>
/// <param name="value">Wartość nowego obiektu.</param>
        public static ActionType createUFS(UFSAction value)
        {
            // Tag 37 for a UFSAction, the last payload variant. ToString, getVariantName and the
            // builder all keep the upper-case spelling "UFS", while the builder slot is spelled
            // uFSConstr.
            return new ActionType(37, value);
        }
/// <summary>
///  Tworzy obiekt pozbawiony wartości należący do wariantu <b>showToolbox</b>.
/// </summary>
        public static ActionType createShowToolbox()
        {
            // Returns the shared showToolbox instance, tag 38.
            return CONST_SHOWTOOLBOX;
        }

        /// <summary>
        /// Payload-free tag 38. The hash seed is 38*(38-79)+1601 = 43.
        /// </summary>
        private static readonly ActionType CONST_SHOWTOOLBOX = new ActionType(38);
/// <summary>
///  Tworzy obiekt pozbawiony wartości należący do wariantu <b>unknownVariant</b>.
/// </summary>
        public static ActionType createUnknownVariant()
        {
            // Returns the shared unknownVariant instance, tag 39, the highest tag. It is a real
            // variant the builder can choose by name, not a fallback for unrecognised names; the
            // builder rejects those with an error.
            return CONST_UNKNOWNVARIANT;
        }

        /// <summary>
        /// Payload-free tag 39. Its seed 39*(39-79)+1601 = 41 is the smallest of the 40 seeds,
        /// since the seed formula falls steadily from tag 0 to tag 39.
        /// </summary>
        private static readonly ActionType CONST_UNKNOWNVARIANT = new ActionType(39);

        //
        // Variant tests and accessors
        //

        public virtual bool isShowAbout()
        {
            // Each tag test compares the stored tag with one fixed number. The tests are virtual,
            // and match, matchUnpack, ToString and the traverser branch through them; eq and
            // GetHashCode read the fields directly instead.
            return variant == 0;
        }

        public virtual bool isAdvanced()
        {
            return variant == 1;
        }

        /// <summary>
        /// Checks the tag before the cast, so calling this on, say, a chart value fails at the
        /// check, not at the cast. The only method that stores a payload under tag 1 is
        /// createAdvanced, which takes an AdvancedAction.
        /// </summary>
        public virtual AdvancedAction asAdvanced()
        {
            SchemaException.ensure(isAdvanced());
            return (AdvancedAction) value;
        }

        public virtual bool isAdvancedFormat()
        {
            return variant == 2;
        }

        /// <summary>
        /// Same check-then-cast pattern for tag 2. The explicit reference cast returns the stored
        /// payload object itself, not a copy.
        /// </summary>
        public virtual AdvancedFormatAction asAdvancedFormat()
        {
            SchemaException.ensure(isAdvancedFormat());
            return (AdvancedFormatAction) value;
        }

        public virtual bool isAnalysis()
        {
            return variant == 3;
        }

        /// <summary>
        /// ToString, matchUnpack and the variant traverser read tag 3's payload through this
        /// method. Any other tag fails the check before the cast.
        /// </summary>
        public virtual AnalysisAction asAnalysis()
        {
            SchemaException.ensure(isAnalysis());
            return (AnalysisAction) value;
        }

        public virtual bool isAnchor()
        {
            return variant == 4;
        }

        /// <summary>
        /// Returns the payload stored by createAnchor. For example, createAnchor(a).asAnchor()
        /// gives back a.
        /// </summary>
        public virtual AnchorAction asAnchor()
        {
            SchemaException.ensure(isAnchor());
            return (AnchorAction) value;
        }

        public virtual bool isBackgroundStyle()
        {
            return variant == 5;
        }

        /// <summary>
        /// A separate accessor from asStyle: a backgroundStyle value (tag 5) fails the check in
        /// asStyle, which wants tag 33, and the reverse holds here.
        /// </summary>
        public virtual BackgroundStyleAction asBackgroundStyle()
        {
            SchemaException.ensure(isBackgroundStyle());
            return (BackgroundStyleAction) value;
        }

        public virtual bool isBarcode()
        {
            return variant == 6;
        }

        /// <summary>
        /// Tag 6 only. The variant traverser calls this and then asks the barcode action for its
        /// own traverser.
        /// </summary>
        public virtual BarcodeAction asBarcode()
        {
            SchemaException.ensure(isBarcode());
            return (BarcodeAction) value;
        }

        public virtual bool isBorders()
        {
            return variant == 7;
        }

        /// <summary>
        /// Tag 7 only. The payload was checked non-null when stored, so a successful call returns a
        /// non-null BordersAction.
        /// </summary>
        public virtual BordersAction asBorders()
        {
            SchemaException.ensure(isBorders());
            return (BordersAction) value;
        }

        public virtual bool isCellAlignment()
        {
            return variant == 8;
        }

        /// <summary>
        /// Tag 8 only. The cast targets the parameter type of createCellAlignment, the one creator
        /// that stores under this tag.
        /// </summary>
        public virtual CellAlignmentAction asCellAlignment()
        {
            SchemaException.ensure(isCellAlignment());
            return (CellAlignmentAction) value;
        }

        public virtual bool isChart()
        {
            return variant == 9;
        }

        /// <summary>
        /// For example, createChart(c).asChart() returns c, while createColumn(x).asChart() fails
        /// the tag check.
        /// </summary>
        public virtual ChartAction asChart()
        {
            SchemaException.ensure(isChart());
            return (ChartAction) value;
        }

        public virtual bool isColumn()
        {
            return variant == 10;
        }

        /// <summary>
        /// Tag 10 only. A row value (tag 30) fails this check.
        /// </summary>
        public virtual ColumnAction asColumn()
        {
            SchemaException.ensure(isColumn());
            return (ColumnAction) value;
        }

        public virtual bool isCondSel()
        {
            return variant == 11;
        }

        /// <summary>
        /// Tag 11 only. The builder path reaches this payload after done has called createCondSel.
        /// </summary>
        public virtual CondSelAction asCondSel()
        {
            SchemaException.ensure(isCondSel());
            return (CondSelAction) value;
        }

        public virtual bool isConfig()
        {
            return variant == 12;
        }

        /// <summary>
        /// Tag 12 only. It returns the ConfigAction passed to createConfig.
        /// </summary>
        public virtual ConfigAction asConfig()
        {
            SchemaException.ensure(isConfig());
            return (ConfigAction) value;
        }

        public virtual bool isDataLimit()
        {
            return variant == 13;
        }

        /// <summary>
        /// Tag 13 only. matchUnpack and ToString both go through this method rather than casting
        /// the field themselves.
        /// </summary>
        public virtual DataLimitAction asDataLimit()
        {
            SchemaException.ensure(isDataLimit());
            return (DataLimitAction) value;
        }

        public virtual bool isDoc()
        {
            return variant == 14;
        }

        /// <summary>
        /// Tag 14 only. It returns the DocAction stored by createDoc.
        /// </summary>
        public virtual DocAction asDoc()
        {
            SchemaException.ensure(isDoc());
            return (DocAction) value;
        }

        public virtual bool isExpression()
        {
            return variant == 15;
        }

        /// <summary>
        /// Tag 15 only. It returns the ExpressionAction stored by createExpression.
        /// </summary>
        public virtual ExpressionAction asExpression()
        {
            SchemaException.ensure(isExpression());
            return (ExpressionAction) value;
        }

        public virtual bool isExternalLink()
        {
            return variant == 16;
        }

        /// <summary>
        /// Tag 16 only. It returns the ExternalLinkAction stored by createExternalLink.
        /// </summary>
        public virtual ExternalLinkAction asExternalLink()
        {
            SchemaException.ensure(isExternalLink());
            return (ExternalLinkAction) value;
        }

        public virtual bool isFormat()
        {
            return variant == 17;
        }

        /// <summary>
        /// Tag 17 only. An advancedFormat value (tag 2) fails here even though both names end in
        /// "format".
        /// </summary>
        public virtual FormatAction asFormat()
        {
            SchemaException.ensure(isFormat());
            return (FormatAction) value;
        }

        public virtual bool isGroupBy()
        {
            return variant == 18;
        }

        /// <summary>
        /// Tag 18 only. It returns the GroupByAction stored by createGroupBy.
        /// </summary>
        public virtual GroupByAction asGroupBy()
        {
            SchemaException.ensure(isGroupBy());
            return (GroupByAction) value;
        }

        /// <summary>
        /// Tag 19 carries no payload, so there is no asShowHelp, and the value field stays null for
        /// this tag.
        /// </summary>
        public virtual bool isShowHelp()
        {
            return variant == 19;
        }

        public virtual bool isImage()
        {
            return variant == 20;
        }

        /// <summary>
        /// Tag 20 only. It returns the ImageAction stored by createImage.
        /// </summary>
        public virtual ImageAction asImage()
        {
            SchemaException.ensure(isImage());
            return (ImageAction) value;
        }

        public virtual bool isIterManip()
        {
            return variant == 21;
        }

        /// <summary>
        /// Tag 21 only. It returns the IterManipAction stored by createIterManip.
        /// </summary>
        public virtual IterManipAction asIterManip()
        {
            SchemaException.ensure(isIterManip());
            return (IterManipAction) value;
        }

        public virtual bool isKeys()
        {
            return variant == 22;
        }

        /// <summary>
        /// Tag 22 only. It returns the KeysAction stored by createKeys.
        /// </summary>
        public virtual KeysAction asKeys()
        {
            SchemaException.ensure(isKeys());
            return (KeysAction) value;
        }

        public virtual bool isLogic()
        {
            return variant == 23;
        }

        /// <summary>
        /// Tag 23 only. It returns the LogicAction stored by createLogic.
        /// </summary>
        public virtual LogicAction asLogic()
        {
            SchemaException.ensure(isLogic());
            return (LogicAction) value;
        }

        public virtual bool isMargin()
        {
            return variant == 24;
        }

        /// <summary>
        /// Tag 24 only. It returns the MarginAction stored by createMargin.
        /// </summary>
        public virtual MarginAction asMargin()
        {
            SchemaException.ensure(isMargin());
            return (MarginAction) value;
        }

        public virtual bool isMetadataEditor()
        {
            return variant == 25;
        }

        /// <summary>
        /// Tag 25 only. It returns the MetadataEditorAction stored by createMetadataEditor.
        /// </summary>
        public virtual MetadataEditorAction asMetadataEditor()
        {
            SchemaException.ensure(isMetadataEditor());
            return (MetadataEditorAction) value;
        }

        public virtual bool isOddlParams()
        {
            return variant == 26;
        }

        /// <summary>
        /// Tag 26 only. It returns the OddlParamsAction stored by createOddlParams.
        /// </summary>
        public virtual OddlParamsAction asOddlParams()
        {
            SchemaException.ensure(isOddlParams());
            return (OddlParamsAction) value;
        }

        public virtual bool isPrivileges()
        {
            return variant == 27;
        }

        /// <summary>
        /// Tag 27 only. It returns the PrivilegesAction stored by createPrivileges.
        /// </summary>
        public virtual PrivilegesAction asPrivileges()
        {
            SchemaException.ensure(isPrivileges());
            return (PrivilegesAction) value;
        }

        /// <summary>
        /// Tag 28 has no payload, so register has only this test and no accessor.
        /// </summary>
        public virtual bool isRegister()
        {
            return variant == 28;
        }

        public virtual bool isRepository()
        {
            return variant == 29;
        }

        /// <summary>
        /// Tag 29 only. It returns the RepositoryAction stored by createRepository.
        /// </summary>
        public virtual RepositoryAction asRepository()
        {
            SchemaException.ensure(isRepository());
            return (RepositoryAction) value;
        }

        public virtual bool isRow()
        {
            return variant == 30;
        }

        /// <summary>
        /// Tag 30 only. It returns the RowAction stored by createRow.
        /// </summary>
        public virtual RowAction asRow()
        {
            SchemaException.ensure(isRow());
            return (RowAction) value;
        }

        /// <summary>
        /// Tag 31 has no payload, so showSearchDialog has only this test.
        /// </summary>
        public virtual bool isShowSearchDialog()
        {
            return variant == 31;
        }

        public virtual bool isSort()
        {
            return variant == 32;
        }

        /// <summary>
        /// Tag 32 only. It returns the SortAction stored by createSort.
        /// </summary>
        public virtual SortAction asSort()
        {
            SchemaException.ensure(isSort());
            return (SortAction) value;
        }

        public virtual bool isStyle()
        {
            return variant == 33;
        }

        /// <summary>
        /// Tag 33 only. A backgroundStyle value fails here.
        /// </summary>
        public virtual StyleAction asStyle()
        {
            SchemaException.ensure(isStyle());
            return (StyleAction) value;
        }

        public virtual bool isTable()
        {
            return variant == 34;
        }

        /// <summary>
        /// Tag 34 only. It returns the TableAction stored by createTable.
        /// </summary>
        public virtual TableAction asTable()
        {
            SchemaException.ensure(isTable());
            return (TableAction) value;
        }

        public virtual bool isUserQueries()
        {
            return variant == 35;
        }

        /// <summary>
        /// Tag 35 only. It returns the UserQueriesAction stored by createUserQueries.
        /// </summary>
        public virtual UserQueriesAction asUserQueries()
        {
            SchemaException.ensure(isUserQueries());
            return (UserQueriesAction) value;
        }

        public virtual bool isViewport()
        {
            return variant == 36;
        }

        /// <summary>
        /// Tag 36 only. It returns the ViewportAction stored by createViewport.
        /// </summary>
        public virtual ViewportAction asViewport()
        {
            SchemaException.ensure(isViewport());
            return (ViewportAction) value;
        }

        public virtual bool isUFS()
        {
            return variant == 37;
        }

        /// <summary>
        /// Tag 37 only. It returns the UFSAction stored by createUFS.
        /// </summary>
        public virtual UFSAction asUFS()
        {
            SchemaException.ensure(isUFS());
            return (UFSAction) value;
        }

        /// <summary>
        /// Tag 38 has no payload, so showToolbox has only this test.
        /// </summary>
        public virtual bool isShowToolbox()
        {
            return variant == 38;
        }

        /// <summary>
        /// Tag 39 is the highest tag any creator stores, and it has no payload.
        /// </summary>
        public virtual bool isUnknownVariant()
        {
            return variant == 39;
        }

        //
        // Operations
        //

/// <summary>
///  Klasifikator/eliminator obiektów niniejszego typu.
/// </summary>
        public virtual void match()
        {
            // Tests the tags one by one in ascending order and does nothing for any of the 40
            // variants; each empty branch marks where per-variant handling would go. Because every
            // branch uses the virtual is methods, a tag outside 0 to 39 would fall through all of
            // them to the final error.
            if (isShowAbout())
            {
            }
            else
                if (isAdvanced())
                {
                }
                else
                    if (isAdvancedFormat())
                    {
                    }
                    else
                        if (isAnalysis())
                        {
                        }
                        else
                            if (isAnchor())
                            {
                            }
                            else
                                if (isBackgroundStyle())
                                {
                                }
                                else
                                    if (isBarcode())
                                    {
                                    }
                                    else
                                        if (isBorders())
                                        {
                                        }
                                        else
                                            if (isCellAlignment())
                                            {
                                            }
                                            else
                                                if (isChart())
                                                {
                                                }
                                                else
                                                    if (isColumn())
                                                    {
                                                    }
                                                    else
                                                        if (isCondSel())
                                                        {
                                                        }
                                                        else
                                                            if (isConfig())
                                                            {
                                                            }
                                                            else
                                                                if (isDataLimit())
                                                                {
                                                                }
                                                                else
                                                                    if (isDoc())
                                                                    {
                                                                    }
                                                                    else
                                                                        if (isExpression())
                                                                        {
                                                                        }
                                                                        else
                                                                            if (isExternalLink())
                                                                            {
                                                                            }
                                                                            else
                                                                                if (isFormat())
                                                                                {
                                                                                }
                                                                                else
                                                                                    if (isGroupBy())
                                                                                    {
                                                                                    }
                                                                                    else
                                                                                        if (isShowHelp())
                                                                                        {
                                                                                        }
                                                                                        else
                                                                                            if (isImage())
                                                                                            {
                                                                                            }
                                                                                            else
                                                                                                if (isIterManip())
                                                                                                {
                                                                                                }
                                                                                                else
                                                                                                    if (isKeys())
                                                                                                    {
                                                                                                    }
                                                                                                    else
                                                                                                        if (isLogic())
                                                                                                        {
                                                                                                        }
                                                                                                        else
                                                                                                            if (isMargin())
                                                                                                            {
                                                                                                            }
                                                                                                            else
                                                                                                                if (isMetadataEditor())
                                                                                                                {
                                                                                                                }
                                                                                                                else
                                                                                                                    if (isOddlParams())
                                                                                                                    {
                                                                                                                    }
                                                                                                                    else
                                                                                                                        if (isPrivileges())
                                                                                                                        {
                                                                                                                        }
                                                                                                                        else
                                                                                                                            if (isRegister())
                                                                                                                            {
                                                                                                                            }
                                                                                                                            else
                                                                                                                                if (isRepository())
                                                                                                                                {
                                                                                                                                }
                                                                                                                                else
                                                                                                                                    if (isRow())
                                                                                                                                    {
                                                                                                                                    }
                                                                                                                                    else
                                                                                                                                        if (isShowSearchDialog())
                                                                                                                                        {
                                                                                                                                        }
                                                                                                                                        else
                                                                                                                                            if (isSort())
                                                                                                                                            {
                                                                                                                                            }
                                                                                                                                            else
                                                                                                                                                if (isStyle())
                                                                                                                                                {
                                                                                                                                                }
                                                                                                                                                else
                                                                                                                                                    if (isTable())
                                                                                                                                                    {
                                                                                                                                                    }
                                                                                                                                                    else
                                                                                                                                                        if (isUserQueries())
                                                                                                                                                        {
                                                                                                                                                        }
                                                                                                                                                        else
                                                                                                                                                            if (isViewport())
                                                                                                                                                            {
                                                                                                                                                            }
                                                                                                                                                            else
                                                                                                                                                                if (isUFS())
                                                                                                                                                                {
                                                                                                                                                                }
                                                                                                                                                                else
                                                                                                                                                                    if (isShowToolbox())
                                                                                                                                                                    {
                                                                                                                                                                    }
                                                                                                                                                                    else
                                                                                                                                                                        if (isUnknownVariant())
                                                                                                                                                                        {
                                                                                                                                                                        }
                                                                                                                                                                        else
                                                                                                                                                                        {
                                                                                                                                                                            // Reached only when no tag test matched. The
                                                                                                                                                                            // creators shown store only tags 0 to 39, and this
                                                                                                                                                                            // path raises Err.errM for this value, not
                                                                                                                                                                            // SchemaException.err as ToString does.
                                                                                                                                                                            throw (Err.errM(this));
                                                                                                                                                                        }
        }

/// <summary>
///  Klasifikator/eliminator obiektów niniejszego typu z dekompozycją obiektu wariantowego.
/// </summary>
        public virtual void matchUnpack()
        {
            // Same ordered chain as match, but each payload branch also pulls the payload into a
            // typed local through its as method, which runs that method's tag check and cast.
            // Payload-free branches have nothing to unpack.
            if (isShowAbout())
            {
            }
            else
                if (isAdvanced())
                {
                    // For a value made by createAdvanced(a), the local advanced refers to the same
                    // a.
                    AdvancedAction advanced = asAdvanced();
                }
                else
                    if (isAdvancedFormat())
                    {
                        AdvancedFormatAction advancedFormat = asAdvancedFormat();
                    }
                    else
                        if (isAnalysis())
                        {
                            AnalysisAction analysis = asAnalysis();
                        }
                        else
                            if (isAnchor())
                            {
                                AnchorAction anchor = asAnchor();
                            }
                            else
                                if (isBackgroundStyle())
                                {
                                    BackgroundStyleAction backgroundStyle = asBackgroundStyle();
                                }
                                else
                                    if (isBarcode())
                                    {
                                        BarcodeAction barcode = asBarcode();
                                    }
                                    else
                                        if (isBorders())
                                        {
                                            BordersAction borders = asBorders();
                                        }
                                        else
                                            if (isCellAlignment())
                                            {
                                                // The local names mirror the schema variant names,
                                                // so a branch can be extended by using the local
                                                // directly.
                                                CellAlignmentAction cellAlignment = asCellAlignment();
                                            }
                                            else
                                                if (isChart())
                                                {
                                                    ChartAction chart = asChart();
                                                }
                                                else
                                                    if (isColumn())
                                                    {
                                                        ColumnAction column = asColumn();
                                                    }
                                                    else
                                                        if (isCondSel())
                                                        {
                                                            CondSelAction condSel = asCondSel();
                                                        }
                                                        else
                                                            if (isConfig())
                                                            {
                                                                ConfigAction config = asConfig();
                                                            }
                                                            else
                                                                if (isDataLimit())
                                                                {
                                                                    DataLimitAction dataLimit = asDataLimit();
                                                                }
                                                                else
                                                                    if (isDoc())
                                                                    {
                                                                        DocAction doc = asDoc();
                                                                    }
                                                                    else
                                                                        if (isExpression())
                                                                        {
                                                                            ExpressionAction expression = asExpression();
                                                                        }
                                                                        else
                                                                            if (isExternalLink())
                                                                            {
                                                                                ExternalLinkAction externalLink = asExternalLink();
                                                                            }
                                                                            else
                                                                                if (isFormat())
                                                                                {
                                                                                    FormatAction format = asFormat();
                                                                                }
                                                                                else
                                                                                    if (isGroupBy())
                                                                                    {
                                                                                        GroupByAction groupBy = asGroupBy();
                                                                                    }
                                                                                    else
                                                                                        if (isShowHelp())
                                                                                        {
                                                                                        }
                                                                                        else
                                                                                            if (isImage())
                                                                                            {
                                                                                                // Tag 20 is reached only after the showHelp branch
                                                                                                // for tag 19 above has failed.
                                                                                                ImageAction image = asImage();
                                                                                            }
                                                                                            else
                                                                                                if (isIterManip())
                                                                                                {
                                                                                                    IterManipAction iterManip = asIterManip();
                                                                                                }
                                                                                                else
                                                                                                    if (isKeys())
                                                                                                    {
                                                                                                        KeysAction keys = asKeys();
                                                                                                    }
                                                                                                    else
                                                                                                        if (isLogic())
                                                                                                        {
                                                                                                            LogicAction logic = asLogic();
                                                                                                        }
                                                                                                        else
                                                                                                            if (isMargin())
                                                                                                            {
                                                                                                                MarginAction margin = asMargin();
                                                                                                            }
                                                                                                            else
                                                                                                                if (isMetadataEditor())
                                                                                                                {
                                                                                                                    MetadataEditorAction metadataEditor = asMetadataEditor();
                                                                                                                }
                                                                                                                else
                                                                                                                    if (isOddlParams())
                                                                                                                    {
                                                                                                                        OddlParamsAction oddlParams = asOddlParams();
                                                                                                                    }
                                                                                                                    else
                                                                                                                        if (isPrivileges())
                                                                                                                        {
                                                                                                                            // Privileges is the last payload variant before the
                                                                                                                            // payload-free register branch.
                                                                                                                            PrivilegesAction privileges = asPrivileges();
                                                                                                                        }
                                                                                                                        else
                                                                                                                            if (isRegister())
                                                                                                                            {
                                                                                                                            }
                                                                                                                            else
                                                                                                                                if (isRepository())
                                                                                                                                {
                                                                                                                                    RepositoryAction repository = asRepository();
                                                                                                                                }
                                                                                                                                else
                                                                                                                                    if (isRow())
                                                                                                                                    {
                                                                                                                                        RowAction row = asRow();
                                                                                                                                    }
                                                                                                                                    else
                                                                                                                                        if (isShowSearchDialog())
                                                                                                                                        {
                                                                                                                                        }
                                                                                                                                        else
                                                                                                                                            if (isSort())
                                                                                                                                            {
                                                                                                                                                SortAction sort = asSort();
                                                                                                                                            }
                                                                                                                                            else
                                                                                                                                                if (isStyle())
                                                                                                                                                {
                                                                                                                                                    StyleAction style = asStyle();
                                                                                                                                                }
                                                                                                                                                else
                                                                                                                                                    if (isTable())
                                                                                                                                                    {
                                                                                                                                                        TableAction table = asTable();
                                                                                                                                                    }
                                                                                                                                                    else
                                                                                                                                                        if (isUserQueries())
                                                                                                                                                        {
                                                                                                                                                            UserQueriesAction userQueries = asUserQueries();
                                                                                                                                                        }
                                                                                                                                                        else
                                                                                                                                                            if (isViewport())
                                                                                                                                                            {
                                                                                                                                                                ViewportAction viewport = asViewport();
                                                                                                                                                            }
                                                                                                                                                            else
                                                                                                                                                                if (isUFS())
                                                                                                                                                                {
                                                                                                                                                                    // The local is named uFS, following the lower-cased
                                                                                                                                                                    // spelling of the builder slot.
                                                                                                                                                                    UFSAction uFS = asUFS();
                                                                                                                                                                }
                                                                                                                                                                else
                                                                                                                                                                    if (isShowToolbox())
                                                                                                                                                                    {
                                                                                                                                                                    }
                                                                                                                                                                    else
                                                                                                                                                                        if (isUnknownVariant())
                                                                                                                                                                        {
                                                                                                                                                                        }
                                                                                                                                                                        else
                                                                                                                                                                        {
                                                                                                                                                                            // Reached only when no tag matched; this raises the
                                                                                                                                                                            // same error as in match.
                                                                                                                                                                            throw (Err.errM(this));
                                                                                                                                                                        }
        }

        /// <summary>
        /// Builds text through the same ordered chain of tag tests. Payload-free variants give
        /// their bare name; the others give name(payload), where the payload text comes from the
        /// payload's own ToString through string concatenation.
        /// </summary>
        public override string ToString()
        {
            if (isShowAbout())
            {
                // For example, createShowAbout().ToString() is "showAbout", with no parentheses.
                return "showAbout";
            }
            else
                if (isAdvanced())
                {
                    // With an AdvancedAction whose ToString is "x", the result is "advanced(x)".
                    // The prefix is the same name getVariantName returns for tag 1.
                    return "advanced(" + asAdvanced() + ")";
                }
                else
                    if (isAdvancedFormat())
                    {
                        return "advancedFormat(" + asAdvancedFormat() + ")";
                    }
                    else
                        if (isAnalysis())
                        {
                            return "analysis(" + asAnalysis() + ")";
                        }
                        else
                            if (isAnchor())
                            {
                                return "anchor(" + asAnchor() + ")";
                            }
                            else
                                if (isBackgroundStyle())
                                {
                                    return "backgroundStyle(" + asBackgroundStyle() + ")";
                                }
                                else
                                    if (isBarcode())
                                    {
                                        return "barcode(" + asBarcode() + ")";
                                    }
                                    else
                                        if (isBorders())
                                        {
                                            return "borders(" + asBorders() + ")";
                                        }
                                        else
                                            if (isCellAlignment())
                                            {
                                                return "cellAlignment(" + asCellAlignment() + ")";
                                            }
                                            else
                                                if (isChart())
                                                {
                                                    return "chart(" + asChart() + ")";
                                                }
                                                else
                                                    if (isColumn())
                                                    {
                                                        return "column(" + asColumn() + ")";
                                                    }
                                                    else
                                                        if (isCondSel())
                                                        {
                                                            return "condSel(" + asCondSel() + ")";
                                                        }
                                                        else
                                                            if (isConfig())
                                                            {
                                                                return "config(" + asConfig() + ")";
                                                            }
                                                            else
                                                                if (isDataLimit())
                                                                {
                                                                    return "dataLimit(" + asDataLimit() + ")";
                                                                }
                                                                else
                                                                    if (isDoc())
                                                                    {
                                                                        return "doc(" + asDoc() + ")";
                                                                    }
                                                                    else
                                                                        if (isExpression())
                                                                        {
                                                                            return "expression(" + asExpression() + ")";
                                                                        }
                                                                        else
                                                                            if (isExternalLink())
                                                                            {
                                                                                return "externalLink(" + asExternalLink() + ")";
                                                                            }
                                                                            else
                                                                                if (isFormat())
                                                                                {
                                                                                    return "format(" + asFormat() + ")";
                                                                                }
                                                                                else
                                                                                    if (isGroupBy())
                                                                                    {
                                                                                        return "groupBy(" + asGroupBy() + ")";
                                                                                    }
                                                                                    else
                                                                                        if (isShowHelp())
                                                                                        {
                                                                                            // Payload-free, like showAbout: the result is just
                                                                                            // the name.
                                                                                            return "showHelp";
                                                                                        }
                                                                                        else
                                                                                            if (isImage())
                                                                                            {
                                                                                                return "image(" + asImage() + ")";
                                                                                            }
                                                                                            else
                                                                                                if (isIterManip())
                                                                                                {
                                                                                                    return "iterManip(" + asIterManip() + ")";
                                                                                                }
                                                                                                else
                                                                                                    if (isKeys())
                                                                                                    {
                                                                                                        return "keys(" + asKeys() + ")";
                                                                                                    }
                                                                                                    else
                                                                                                        if (isLogic())
                                                                                                        {
                                                                                                            return "logic(" + asLogic() + ")";
                                                                                                        }
                                                                                                        else
                                                                                                            if (isMargin())
                                                                                                            {
                                                                                                                return "margin(" + asMargin() + ")";
                                                                                                            }
                                                                                                            else
                                                                                                                if (isMetadataEditor())
                                                                                                                {
                                                                                                                    return "metadataEditor(" + asMetadataEditor() + ")";
                                                                                                                }
                                                                                                                else
                                                                                                                    if (isOddlParams())
                                                                                                                    {
                                                                                                                        return "oddlParams(" + asOddlParams() + ")";
                                                                                                                    }
                                                                                                                    else
                                                                                                                        if (isPrivileges())
                                                                                                                        {
                                                                                                                            return "privileges(" + asPrivileges() + ")";
                                                                                                                        }
                                                                                                                        else
                                                                                                                            if (isRegister())
                                                                                                                            {
                                                                                                                                // Payload-free tag 28 prints as the bare name
                                                                                                                                // "register".
                                                                                                                                return "register";
                                                                                                                            }
                                                                                                                            else
                                                                                                                                if (isRepository())
                                                                                                                                {
                                                                                                                                    return "repository(" + asRepository() + ")";
                                                                                                                                }
                                                                                                                                else
                                                                                                                                    if (isRow())
                                                                                                                                    {
                                                                                                                                        return "row(" + asRow() + ")";
                                                                                                                                    }
                                                                                                                                    else
                                                                                                                                        if (isShowSearchDialog())
                                                                                                                                        {
                                                                                                                                            return "showSearchDialog";
                                                                                                                                        }
                                                                                                                                        else
                                                                                                                                            if (isSort())
                                                                                                                                            {
                                                                                                                                                return "sort(" + asSort() + ")";
                                                                                                                                            }
                                                                                                                                            else
                                                                                                                                                if (isStyle())
                                                                                                                                                {
                                                                                                                                                    return "style(" + asStyle() + ")";
                                                                                                                                                }
                                                                                                                                                else
                                                                                                                                                    if (isTable())
                                                                                                                                                    {
                                                                                                                                                        return "table(" + asTable() + ")";
                                                                                                                                                    }
                                                                                                                                                    else
                                                                                                                                                        if (isUserQueries())
                                                                                                                                                        {
                                                                                                                                                            return "userQueries(" + asUserQueries() + ")";
                                                                                                                                                        }
                                                                                                                                                        else
                                                                                                                                                            if (isViewport())
                                                                                                                                                            {
                                                                                                                                                                return "viewport(" + asViewport() + ")";
                                                                                                                                                            }
                                                                                                                                                            else
                                                                                                                                                                if (isUFS())
                                                                                                                                                                {
                                                                                                                                                                    // UFS keeps its upper-case name here, giving for
                                                                                                                                                                    // example "UFS(x)" for a payload that prints as x.
                                                                                                                                                                    return "UFS(" + asUFS() + ")";
                                                                                                                                                                }
                                                                                                                                                                else
                                                                                                                                                                    if (isShowToolbox())
                                                                                                                                                                    {
                                                                                                                                                                        return "showToolbox";
                                                                                                                                                                    }
                                                                                                                                                                    else
                                                                                                                                                                        if (isUnknownVariant())
                                                                                                                                                                        {
                                                                                                                                                                            // The last tested tag; every value from the shown
                                                                                                                                                                            // creators returns at or before this point.
                                                                                                                                                                            return "unknownVariant";
                                                                                                                                                                        }
                                                                                                                                                                        else
                                                                                                                                                                        {
                                                                                                                                                                            // Reached only if no tag matched; this throws the
                                                                                                                                                                            // exception object built by SchemaException.err().
                                                                                                                                                                            throw (SchemaException.err());
                                                                                                                                                                        }
        }

/// <summary>
///  Porównanie wewnętrzne typu wariantowego.
/// </summary>
        public virtual bool eq(ActionType obj)
        {
            // Returns false for null and true for the same reference. Otherwise it needs equal
            // tags, then equal payloads: two null payloads match, null against non-null does not,
            // and two non-null payloads use the payload's Equals. For example, two separate
            // createSort(s) values are equal, while createSort(s) and createStyle(s) fail at the
            // tag test.
            return ((((obj != null) && ((this == obj) || ((variant == obj.variant) && ((value == null) ? (obj.value == null) 
                : ((obj.value != null) && value.Equals(obj.value))))))));
        }

        /// <summary>
        /// A null or non-ActionType argument gives false at the is test, so eq never receives null
        /// from this path.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is ActionType && eq((ActionType) obj);
        }

        /// <summary>
        /// Computes the hash once and caches it in the hash field, with 0 meaning not computed yet;
        /// equal values under eq give equal hashes as long as payload hashes agree with payload
        /// Equals.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // The seed v*(v-79)+1601 repeats only for tags v and w with v+w = 79, which cannot
                // happen within 0 to 39, so each tag gets its own seed. Tag 0 gives 1601, tag 1
                // gives 1523 and tag 39 gives 41.
                int result = variant*(variant - 79) + 1601;
                if (value != null) {
                    // Payload variants mix in the payload's hash, so equal payloads under equal
                    // tags produce equal hashes, matching eq.
                    result ^= value.GetHashCode();
                }
                else {
                    // Payload-free variants mix in TYPE_HASH instead; for example, showAbout
                    // hashes to 1601 XOR TYPE_HASH.
                    result ^= TYPE_HASH;
                }
                // A computed 0 would look like the not-yet-computed mark and be recomputed on
                // every call, so it is replaced by the non-zero TYPE_HASH.
                hash = ((result != 0) ? result : TYPE_HASH);
            }
            return hash;
        }

        public virtual SchemaTraverser traverser()
        {
            // Each call builds a new pair of traverser objects around this value; the inner one
            // reads the value through its tag tests and as methods.
            return (new SchemaTraverser(new VariantTraverserForActionType(this)));
        }

/// <summary>
///  Tworzy nowy konstruktor obiektów niniejszego typu.
/// </summary>
///  <returns>nowy konstruktor</returns>
        public static ActionType.Constr constructor()
        {
            // Each call returns a new, independent builder with no variant chosen yet (chosen is
            // -1).
            return (new ActionType.Constr());
        }

        /// <summary>
        ///  Newralgiczna część mechanizmu konstruowania obiektów niniejszego typu.
        /// </summary>
        public class Constr
        {
            //
            // Mutable object representation
            //
            private AdvancedAction.Constr advancedConstr = null;
            /// <summary>
            /// The builder has one nested-builder slot for each of the 34 payload variants. At most
            /// one slot is ever filled: the slot for the tag recorded in chosen, because a second
            /// variant choice fails its check.
            /// </summary>
            private AdvancedFormatAction.Constr advancedFormatConstr = null;
            private AnalysisAction.Constr analysisConstr = null;
            private AnchorAction.Constr anchorConstr = null;
            private BackgroundStyleAction.Constr backgroundStyleConstr = null;
            private BarcodeAction.Constr barcodeConstr = null;
            private BordersAction.Constr bordersConstr = null;
            private CellAlignmentAction.Constr cellAlignmentConstr = null;
            private ChartAction.Constr chartConstr = null;
            private ColumnAction.Constr columnConstr = null;
            private CondSelAction.Constr condSelConstr = null;
            private ConfigAction.Constr configConstr = null;
            private DataLimitAction.Constr dataLimitConstr = null;
            private DocAction.Constr docConstr = null;
            private ExpressionAction.Constr expressionConstr = null;
            private ExternalLinkAction.Constr externalLinkConstr = null;
            private FormatAction.Constr formatConstr = null;
            private GroupByAction.Constr groupByConstr = null;
            /// <summary>
            /// There is no slot between groupBy and image, because showHelp (tag 19) has no
            /// payload.
            /// </summary>
            private ImageAction.Constr imageConstr = null;
            private IterManipAction.Constr iterManipConstr = null;
            private KeysAction.Constr keysConstr = null;
            private LogicAction.Constr logicConstr = null;
            private MarginAction.Constr marginConstr = null;
            private MetadataEditorAction.Constr metadataEditorConstr = null;
            private OddlParamsAction.Constr oddlParamsConstr = null;
            private PrivilegesAction.Constr privilegesConstr = null;
            /// <summary>
            /// Register (tag 28) has no slot, so repository follows privileges directly.
            /// </summary>
            private RepositoryAction.Constr repositoryConstr = null;
            private RowAction.Constr rowConstr = null;
            /// <summary>
            /// ShowSearchDialog (tag 31) has no slot, so sort follows row.
            /// </summary>
            private SortAction.Constr sortConstr = null;
            private StyleAction.Constr styleConstr = null;
            private TableAction.Constr tableConstr = null;
            private UserQueriesAction.Constr userQueriesConstr = null;
            private ViewportAction.Constr viewportConstr = null;
            /// <summary>
            /// This is the last slot; showToolbox and unknownVariant after it need none.
            /// </summary>
            private UFSAction.Constr uFSConstr = null;
            /// <summary>
            /// -1 means no variant has been chosen. typedVariantConstr and untypedVariantConstr
            /// both require -1 and set a tag from 0 to 39, and done switches on that tag.
            /// </summary>
            private int chosen = -1;
            /// <summary>
            /// Set once by done. dispose requires it to be non-null, so done must run before
            /// dispose.
            /// </summary>
            private ActionType resultOrNull = null;
        
            /// <summary>
            ///  Publiczny constructor podobiektu <b>this</b>.
            /// </summary>
            public Constr()
            {
                // No chosen variant yet
            }

/// <summary>
///  Tworzy untypowy konstruktor logiczny dla tego typu.
/// </summary>
///  <returns>nowy konstruktor</returns>
            public virtual UntypedConstr asUntyped()
            {
                // Each call wraps this builder in a new VariantConstrForActionType that writes
                // into this builder's fields, so several wrappers from one builder share a single
                // choice and result.
                return (new UntypedConstr(new VariantConstrForActionType(this)));
            }

/// <summary>
///  Zwalnia zajmowane zasoby i zwraca skonstruowany obiekt typu <see cref="ActionType"/>.
/// </summary>
///  <returns>zwalniany obiekt</returns>
            public virtual ActionType dispose()
            {
                // Fails the check if done has not run. Nothing clears the result, so repeated
                // calls return the same ActionType instance.
                SchemaException.ensure(resultOrNull != null);
                return (resultOrNull);
            }

            /// <summary>
            ///  Klasa System.Object tworzona, by C# mógł opisać klasę wewnętrzną.
            /// </summary>
            public class VariantConstrForActionType 
                    : VariantConstr
            {   
                /// <summary>
                /// EditorBrowsableState.Never only hides the member from editor completion lists;
                /// it does not change access.
                /// </summary>
                [EditorBrowsable(EditorBrowsableState.Never)]
                private ActionType.Constr self;
                
                /// <summary>
                /// Chooses a payload variant by its exact, case-sensitive name, records its tag in
                /// chosen, creates that variant's own builder in the matching slot and returns that
                /// builder's untyped view for the caller to fill. Only the 34 payload names are
                /// accepted; payload-free names such as "showHelp" and unknown names reach the
                /// final error. A null name fails at the first Equals call with
                /// NullReferenceException.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(string variantName)
                {     
                    // Enforces a single choice: after this method or untypedVariantConstr has run
                    // once, chosen is no longer -1.
                    SchemaException.ensure(self.chosen == -1);
                    if (variantName.Equals("advanced"))
                    {
                        // The tag set here must match the one createAdvanced uses, because done
                        // maps chosen 1 back to createAdvanced.
                        self.chosen = 1;
                        self.advancedConstr = AdvancedAction.constructor();
                        // The returned view belongs to the nested AdvancedAction builder, so the
                        // caller fills the advanced action's own fields through it before calling
                        // done.
                        return (self.advancedConstr.asUntyped());
                    }
                    else
                        if (variantName.Equals("advancedFormat"))
                        {
                            self.chosen = 2;
                            self.advancedFormatConstr = AdvancedFormatAction.constructor();
                            return (self.advancedFormatConstr.asUntyped());
                        }
                        else
                            if (variantName.Equals("analysis"))
                            {
                                self.chosen = 3;
                                self.analysisConstr = AnalysisAction.constructor();
                                return (self.analysisConstr.asUntyped());
                            }
                            else
                                if (variantName.Equals("anchor"))
                                {
                                    self.chosen = 4;
                                    self.anchorConstr = AnchorAction.constructor();
                                    return (self.anchorConstr.asUntyped());
                                }
                                else
                                    if (variantName.Equals("backgroundStyle"))
                                    {
                                        self.chosen = 5;
                                        self.backgroundStyleConstr = BackgroundStyleAction.constructor();
                                        return (self.backgroundStyleConstr.asUntyped());
                                    }
                                    else
                                        if (variantName.Equals("barcode"))
                                        {
                                            self.chosen = 6;
                                            self.barcodeConstr = BarcodeAction.constructor();
                                            return (self.barcodeConstr.asUntyped());
                                        }
                                        else
                                            if (variantName.Equals("borders"))
                                            {
                                                self.chosen = 7;
                                                self.bordersConstr = BordersAction.constructor();
                                                return (self.bordersConstr.asUntyped());
                                            }
                                            else
                                                if (variantName.Equals("cellAlignment"))
                                                {
                                                    self.chosen = 8;
                                                    self.cellAlignmentConstr = CellAlignmentAction.constructor();
                                                    return (self.cellAlignmentConstr.asUntyped());
                                                }
                                                else
                                                    if (variantName.Equals("chart"))
                                                    {
                                                        // For example, typedVariantConstr("chart") leaves
                                                        // chosen = 9 and chartConstr set; done then calls
                                                        // chartConstr.dispose() and wraps the result with
                                                        // createChart.
                                                        self.chosen = 9;
                                                        self.chartConstr = ChartAction.constructor();
                                                        return (self.chartConstr.asUntyped());
                                                    }
                                                    else
                                                        if (variantName.Equals("column"))
                                                        {
                                                            self.chosen = 10;
                                                            self.columnConstr = ColumnAction.constructor();
                                                            return (self.columnConstr.asUntyped());
                                                        }
                                                        else
                                                            if (variantName.Equals("condSel"))
                                                            {
                                                                self.chosen = 11;
                                                                self.condSelConstr = CondSelAction.constructor();
                                                                return (self.condSelConstr.asUntyped());
                                                            }
                                                            else
                                                                if (variantName.Equals("config"))
                                                                {
                                                                    self.chosen = 12;
                                                                    self.configConstr = ConfigAction.constructor();
                                                                    return (self.configConstr.asUntyped());
                                                                }
                                                                else
                                                                    if (variantName.Equals("dataLimit"))
                                                                    {
                                                                        self.chosen = 13;
                                                                        self.dataLimitConstr = DataLimitAction.constructor();
                                                                        return (self.dataLimitConstr.asUntyped());
                                                                    }
                                                                    else
                                                                        if (variantName.Equals("doc"))
                                                                        {
                                                                            self.chosen = 14;
                                                                            self.docConstr = DocAction.constructor();
                                                                            return (self.docConstr.asUntyped());
                                                                        }
                                                                        else
                                                                            if (variantName.Equals("expression"))
                                                                            {
                                                                                self.chosen = 15;
                                                                                self.expressionConstr = ExpressionAction.constructor();
                                                                                return (self.expressionConstr.asUntyped());
                                                                            }
                                                                            else
                                                                                if (variantName.Equals("externalLink"))
                                                                                {
                                                                                    self.chosen = 16;
                                                                                    self.externalLinkConstr = ExternalLinkAction.constructor();
                                                                                    return (self.externalLinkConstr.asUntyped());
                                                                                }
                                                                                else
                                                                                    if (variantName.Equals("format"))
                                                                                    {
                                                                                        self.chosen = 17;
                                                                                        self.formatConstr = FormatAction.constructor();
                                                                                        return (self.formatConstr.asUntyped());
                                                                                    }
                                                                                    else
                                                                                        if (variantName.Equals("groupBy"))
                                                                                        {
                                                                                            self.chosen = 18;
                                                                                            self.groupByConstr = GroupByAction.constructor();
                                                                                            return (self.groupByConstr.asUntyped());
                                                                                        }
                                                                                        else
                                                                                            if (variantName.Equals("image"))
                                                                                            {
                                                                                                // The tag jumps from 18 to 20 here, because 19
                                                                                                // belongs to showHelp, which is chosen through
                                                                                                // untypedVariantConstr.
                                                                                                self.chosen = 20;
                                                                                                self.imageConstr = ImageAction.constructor();
                                                                                                return (self.imageConstr.asUntyped());
                                                                                            }
                                                                                            else
                                                                                                if (variantName.Equals("iterManip"))
                                                                                                {
                                                                                                    self.chosen = 21;
                                                                                                    self.iterManipConstr = IterManipAction.constructor();
                                                                                                    return (self.iterManipConstr.asUntyped());
                                                                                                }
                                                                                                else
                                                                                                    if (variantName.Equals("keys"))
                                                                                                    {
                                                                                                        self.chosen = 22;
                                                                                                        self.keysConstr = KeysAction.constructor();
                                                                                                        return (self.keysConstr.asUntyped());
                                                                                                    }
                                                                                                    else
                                                                                                        if (variantName.Equals("logic"))
                                                                                                        {
                                                                                                            self.chosen = 23;
                                                                                                            self.logicConstr = LogicAction.constructor();
                                                                                                            return (self.logicConstr.asUntyped());
                                                                                                        }
                                                                                                        else
                                                                                                            if (variantName.Equals("margin"))
                                                                                                            {
                                                                                                                self.chosen = 24;
                                                                                                                self.marginConstr = MarginAction.constructor();
                                                                                                                return (self.marginConstr.asUntyped());
                                                                                                            }
                                                                                                            else
                                                                                                                if (variantName.Equals("metadataEditor"))
                                                                                                                {
                                                                                                                    self.chosen = 25;
                                                                                                                    self.metadataEditorConstr = MetadataEditorAction.constructor();
                                                                                                                    return (self.metadataEditorConstr.asUntyped());
                                                                                                                }
                                                                                                                else
                                                                                                                    if (variantName.Equals("oddlParams"))
                                                                                                                    {
                                                                                                                        self.chosen = 26;
                                                                                                                        self.oddlParamsConstr = OddlParamsAction.constructor();
                                                                                                                        return (self.oddlParamsConstr.asUntyped());
                                                                                                                    }
                                                                                                                    else
                                                                                                                        if (variantName.Equals("privileges"))
                                                                                                                        {
                                                                                                                            self.chosen = 27;
                                                                                                                            self.privilegesConstr = PrivilegesAction.constructor();
                                                                                                                            return (self.privilegesConstr.asUntyped());
                                                                                                                        }
                                                                                                                        else
                                                                                                                            if (variantName.Equals("repository"))
                                                                                                                            {
                                                                                                                                // 28 is skipped here because register has no
                                                                                                                                // payload.
                                                                                                                                self.chosen = 29;
                                                                                                                                self.repositoryConstr = RepositoryAction.constructor();
                                                                                                                                return (self.repositoryConstr.asUntyped());
                                                                                                                            }
                                                                                                                            else
                                                                                                                                if (variantName.Equals("row"))
                                                                                                                                {
                                                                                                                                    self.chosen = 30;
                                                                                                                                    self.rowConstr = RowAction.constructor();
                                                                                                                                    return (self.rowConstr.asUntyped());
                                                                                                                                }
                                                                                                                                else
                                                                                                                                    if (variantName.Equals("sort"))
                                                                                                                                    {
                                                                                                                                        // The jump from 30 to 32 skips showSearchDialog, tag
                                                                                                                                        // 31.
                                                                                                                                        self.chosen = 32;
                                                                                                                                        self.sortConstr = SortAction.constructor();
                                                                                                                                        return (self.sortConstr.asUntyped());
                                                                                                                                    }
                                                                                                                                    else
                                                                                                                                        if (variantName.Equals("style"))
                                                                                                                                        {
                                                                                                                                            self.chosen = 33;
                                                                                                                                            self.styleConstr = StyleAction.constructor();
                                                                                                                                            return (self.styleConstr.asUntyped());
                                                                                                                                        }
                                                                                                                                        else
                                                                                                                                            if (variantName.Equals("table"))
                                                                                                                                            {
                                                                                                                                                self.chosen = 34;
                                                                                                                                                self.tableConstr = TableAction.constructor();
                                                                                                                                                return (self.tableConstr.asUntyped());
                                                                                                                                            }
                                                                                                                                            else
                                                                                                                                                if (variantName.Equals("userQueries"))
                                                                                                                                                {
                                                                                                                                                    self.chosen = 35;
                                                                                                                                                    self.userQueriesConstr = UserQueriesAction.constructor();
                                                                                                                                                    return (self.userQueriesConstr.asUntyped());
                                                                                                                                                }
                                                                                                                                                else
                                                                                                                                                    if (variantName.Equals("viewport"))
                                                                                                                                                    {
                                                                                                                                                        self.chosen = 36;
                                                                                                                                                        self.viewportConstr = ViewportAction.constructor();
                                                                                                                                                        return (self.viewportConstr.asUntyped());
                                                                                                                                                    }
                                                                                                                                                    else
                                                                                                                                                        if (variantName.Equals("UFS"))
                                                                                                                                                        {
                                                                                                                                                            // The name "UFS" is upper-case, unlike the slot name
                                                                                                                                                            // uFSConstr.
                                                                                                                                                            self.chosen = 37;
                                                                                                                                                            self.uFSConstr = UFSAction.constructor();
                                                                                                                                                            return (self.uFSConstr.asUntyped());
                                                                                                                                                        }
                                                                                                                                                        else
                                                                                                                                                        {
                                                                                                                                                            // Any other name ends here, including the six
                                                                                                                                                            // payload-free ones. chosen stays -1 because it is
                                                                                                                                                            // set only inside a matching branch.
                                                                                                                                                            throw (SchemaException.err());
                                                                                                                                                        }
                }

                /// <summary>
                /// Chooses one of the six payload-free variants by name and records only its tag.
                /// No nested builder is needed, because done fetches the shared instance for that
                /// tag. Payload variant names are rejected here, so a caller must send each name to
                /// the right one of the two methods.
                /// </summary>
                public virtual void untypedVariantConstr(string variantName)
                {
                    // Applies the same single-choice rule as typedVariantConstr.
                    SchemaException.ensure(self.chosen == -1);
                    if (variantName.Equals("showAbout"))
                    {
                        // Tag 0 leads done to createShowAbout, which returns the shared instance.
                        self.chosen = 0;
                    }
                    else
                        if (variantName.Equals("showHelp"))
                        {
                            self.chosen = 19;
                        }
                        else
                            if (variantName.Equals("register"))
                            {
                                self.chosen = 28;
                            }
                            else
                                if (variantName.Equals("showSearchDialog"))
                                {
                                    self.chosen = 31;
                                }
                                else
                                    if (variantName.Equals("showToolbox"))
                                    {
                                        self.chosen = 38;
                                    }
                                    else
                                        if (variantName.Equals("unknownVariant"))
                                        {
                                            // unknownVariant can be selected by name like any
                                            // other payload-free variant.
                                            self.chosen = 39;
                                        }
                                        else
                                        {
                                            // Unknown names and payload names end here with chosen
                                            // still -1.
                                            throw (SchemaException.err());
                                        }
                }
                
                /// <summary>
                /// Finishes the build by turning chosen into an ActionType through the matching
                /// create method. For payload variants it first calls dispose on the nested
                /// builder, so that builder must be able to return its value at this point.
                /// </summary>
                public virtual void done()
                {
                    // Guards against running done twice on the same builder.
                    SchemaException.ensure(self.resultOrNull == null);
                    // chosen is still -1 when no variant was picked, and that value falls to the
                    // default case.
                    switch (self.chosen)
                    {
                        case 0:
                            // Payload-free cases use no nested builder and store the shared
                            // instance.
                            self.resultOrNull = ActionType.createShowAbout();
                            break;

                        case 1:
                            // For example, after typedVariantConstr("advanced") and filling the
                            // nested builder, this case disposes it and wraps the AdvancedAction
                            // under tag 1.
                            self.resultOrNull = ActionType.createAdvanced(self.advancedConstr.dispose());
                            break;
                            
                        case 2:
                            self.resultOrNull = ActionType.createAdvancedFormat(self.advancedFormatConstr.dispose());
                            break;
                            
                        case 3:
                            self.resultOrNull = ActionType.createAnalysis(self.analysisConstr.dispose());
                            break;
                            
                        case 4:
                            self.resultOrNull = ActionType.createAnchor(self.anchorConstr.dispose());
                            break;
                            
                        case 5:
                            self.resultOrNull = ActionType.createBackgroundStyle(self.backgroundStyleConstr.dispose());
                            break;
                            
                        case 6:
                            self.resultOrNull = ActionType.createBarcode(self.barcodeConstr.dispose());
                            break;
                            
                        case 7:
                            self.resultOrNull = ActionType.createBorders(self.bordersConstr.dispose());
                            break;
                            
                        case 8:
                            self.resultOrNull = ActionType.createCellAlignment(self.cellAlignmentConstr.dispose());
                            break;
                            
                        case 9:
                            self.resultOrNull = ActionType.createChart(self.chartConstr.dispose());
                            break;
                            
                        case 10:
                            self.resultOrNull = ActionType.createColumn(self.columnConstr.dispose());
                            break;
                            
                        case 11:
                            self.resultOrNull = ActionType.createCondSel(self.condSelConstr.dispose());
                            break;
                            
                        case 12:
                            self.resultOrNull = ActionType.createConfig(self.configConstr.dispose());
                            break;
                            
                        case 13:
                            self.resultOrNull = ActionType.createDataLimit(self.dataLimitConstr.dispose());
                            break;
                            
                        case 14:
                            self.resultOrNull = ActionType.createDoc(self.docConstr.dispose());
                            break;
                            
                        case 15:
                            self.resultOrNull = ActionType.createExpression(self.expressionConstr.dispose());
                            break;
                            
                        case 16:
                            self.resultOrNull = ActionType.createExternalLink(self.externalLinkConstr.dispose());
                            break;
                            
                        case 17:
                            self.resultOrNull = ActionType.createFormat(self.formatConstr.dispose());
                            break;
                            
                        case 18:
                            self.resultOrNull = ActionType.createGroupBy(self.groupByConstr.dispose());
                            break;
                            
                        case 19:
                            // Tag 19 comes from untypedVariantConstr("showHelp"), so no slot is
                            // read here.
                            self.resultOrNull = ActionType.createShowHelp();
                            break;
                            
                        case 20:
                            self.resultOrNull = ActionType.createImage(self.imageConstr.dispose());
                            break;
                            
                        case 21:
                            self.resultOrNull = ActionType.createIterManip(self.iterManipConstr.dispose());
                            break;
                            
                        case 22:
                            self.resultOrNull = ActionType.createKeys(self.keysConstr.dispose());
                            break;
                            
                        case 23:
                            self.resultOrNull = ActionType.createLogic(self.logicConstr.dispose());
                            break;
                            
                        case 24:
                            self.resultOrNull = ActionType.createMargin(self.marginConstr.dispose());
                            break;
                            
                        case 25:
                            self.resultOrNull = ActionType.createMetadataEditor(self.metadataEditorConstr.dispose());
                            break;
                            
                        case 26:
                            self.resultOrNull = ActionType.createOddlParams(self.oddlParamsConstr.dispose());
                            break;
                            
                        case 27:
                            self.resultOrNull = ActionType.createPrivileges(self.privilegesConstr.dispose());
                            break;
                            
                        case 28:
                            // Tag 28 came from untypedVariantConstr("register").
                            self.resultOrNull = ActionType.createRegister();
                            break;
                            
                        case 29:
                            self.resultOrNull = ActionType.createRepository(self.repositoryConstr.dispose());
                            break;
                            
                        case 30:
                            self.resultOrNull = ActionType.createRow(self.rowConstr.dispose());
                            break;
                            
                        case 31:
                            // Tag 31 came from untypedVariantConstr("showSearchDialog").
                            self.resultOrNull = ActionType.createShowSearchDialog();
                            break;
                            
                        case 32:
                            self.resultOrNull = ActionType.createSort(self.sortConstr.dispose());
                            break;
                            
                        case 33:
                            self.resultOrNull = ActionType.createStyle(self.styleConstr.dispose());
                            break;
                            
                        case 34:
                            self.resultOrNull = ActionType.createTable(self.tableConstr.dispose());
                            break;
                            
                        case 35:
                            self.resultOrNull = ActionType.createUserQueries(self.userQueriesConstr.dispose());
                            break;
                            
                        case 36:
                            self.resultOrNull = ActionType.createViewport(self.viewportConstr.dispose());
                            break;
                            
                        case 37:
                            // Reads the uFSConstr slot filled by typedVariantConstr("UFS").
                            self.resultOrNull = ActionType.createUFS(self.uFSConstr.dispose());
                            break;
                            
                        case 38:
                            self.resultOrNull = ActionType.createShowToolbox();
                            break;
                            
                        case 39:
                            // Tag 39 came from untypedVariantConstr("unknownVariant").
                            self.resultOrNull = ActionType.createUnknownVariant();
                            break;
                            
                        default:
                            // Reached when no variant was chosen. resultOrNull stays null, so a
                            // later dispose fails its check too.
                            throw (SchemaException.err());
                    }
                }
            
                public VariantConstrForActionType(ActionType.Constr a) : base()
                {
                    // Keeps the outer builder, whose private fields this nested class reads and
                    // writes directly; C# lets nested classes access private members of their
                    // enclosing class.
                    self = a;
                }
            }
        }
        /// <summary>
        ///  Klasa System.Object tworzona, by C# mógł opisać klasę wewnętrzną.
        /// </summary>
        public class VariantTraverserForActionType : VariantTraverser
        {   
            /// <summary>
            /// The value being traversed, set at construction and only read after that.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            private ActionType self;
            
            /// <summary>
            /// Returns a traverser over the current variant's payload, or null for the six
            /// payload-free variants, so callers must check for null before descending. It branches
            /// in the same tag order as the other chains and delegates to each payload type's own
            /// traverser method.
            /// </summary>
            public virtual SchemaTraverser tryGetValue()
            {            
                if (self.isShowAbout())
                {
                    // showAbout has no payload, so there is nothing to descend into.
                    return (null);
                }
                else
                    if (self.isAdvanced())
                    {
                        // Delegates to the AdvancedAction's own traverser, so a schema walk of a
                        // tag 1 value continues into the advanced action's fields.
                        return (self.asAdvanced().traverser());
                    }
                    else
                        if (self.isAdvancedFormat())
                        {
                            return (self.asAdvancedFormat().traverser());
                        }
                        else
                            if (self.isAnalysis())
                            {
                                return (self.asAnalysis().traverser());
                            }
                            else
                                if (self.isAnchor())
                                {
                                    return (self.asAnchor().traverser());
                                }
                                else
                                    if (self.isBackgroundStyle())
                                    {
                                        return (self.asBackgroundStyle().traverser());
                                    }
                                    else
                                        if (self.isBarcode())
                                        {
                                            return (self.asBarcode().traverser());
                                        }
                                        else
                                            if (self.isBorders())
                                            {
                                                return (self.asBorders().traverser());
                                            }
                                            else
                                                if (self.isCellAlignment())
                                                {
                                                    return (self.asCellAlignment().traverser());
                                                }
                                                else
                                                    if (self.isChart())
                                                    {
                                                        return (self.asChart().traverser());
                                                    }
                                                    else
                                                        if (self.isColumn())
                                                        {
                                                            return (self.asColumn().traverser());
                                                        }
                                                        else
                                                            if (self.isCondSel())
                                                            {
                                                                return (self.asCondSel().traverser());
                                                            }
                                                            else
                                                                if (self.isConfig())
                                                                {
                                                                    return (self.asConfig().traverser());
                                                                }
                                                                else
                                                                    if (self.isDataLimit())
                                                                    {
                                                                        return (self.asDataLimit().traverser());
                                                                    }
                                                                    else
                                                                        if (self.isDoc())
                                                                        {
                                                                            return (self.asDoc().traverser());
                                                                        }
                                                                        else
                                                                            if (self.isExpression())
                                                                            {
                                                                                return (self.asExpression().traverser());
                                                                            }
                                                                            else
                                                                                if (self.isExternalLink())
                                                                                {
                                                                                    return (self.asExternalLink().traverser());
                                                                                }
                                                                                else
                                                                                    if (self.isFormat())
                                                                                    {
                                                                                        return (self.asFormat().traverser());
                                                                                    }
                                                                                    else
                                                                                        if (self.isGroupBy())
                                                                                        {
                                                                                            return (self.asGroupBy().traverser());
                                                                                        }
                                                                                        else
                                                                                            if (self.isShowHelp())
                                                                                            {
                                                                                                // showHelp is payload-free, so this returns null.
                                                                                                return (null);
                                                                                            }
                                                                                            else
                                                                                                if (self.isImage())
                                                                                                {
                                                                                                    return (self.asImage().traverser());
                                                                                                }
                                                                                                else
                                                                                                    if (self.isIterManip())
                                                                                                    {
                                                                                                        return (self.asIterManip().traverser());
                                                                                                    }
                                                                                                    else
                                                                                                        if (self.isKeys())
                                                                                                        {
                                                                                                            return (self.asKeys().traverser());
                                                                                                        }
                                                                                                        else
                                                                                                            if (self.isLogic())
                                                                                                            {
                                                                                                                return (self.asLogic().traverser());
                                                                                                            }
                                                                                                            else
                                                                                                                if (self.isMargin())
                                                                                                                {
                                                                                                                    return (self.asMargin().traverser());
                                                                                                                }
                                                                                                                else
                                                                                                                    if (self.isMetadataEditor())
                                                                                                                    {
                                                                                                                        return (self.asMetadataEditor().traverser());
                                                                                                                    }
                                                                                                                    else
                                                                                                                        if (self.isOddlParams())
                                                                                                                        {
                                                                                                                            return (self.asOddlParams().traverser());
                                                                                                                        }
                                                                                                                        else
                                                                                                                            if (self.isPrivileges())
                                                                                                                            {
                                                                                                                                return (self.asPrivileges().traverser());
                                                                                                                            }
                                                                                                                            else
                                                                                                                                if (self.isRegister())
                                                                                                                                {
                                                                                                                                    // register is payload-free, so this returns null.
                                                                                                                                    return (null);
                                                                                                                                }
                                                                                                                                else
                                                                                                                                    if (self.isRepository())
                                                                                                                                    {
                                                                                                                                        return (self.asRepository().traverser());
                                                                                                                                    }
                                                                                                                                    else
                                                                                                                                        if (self.isRow())
                                                                                                                                        {
                                                                                                                                            return (self.asRow().traverser());
                                                                                                                                        }
                                                                                                                                        else
                                                                                                                                            if (self.isShowSearchDialog())
                                                                                                                                            {
                                                                                                                                                // showSearchDialog is payload-free, so this returns
                                                                                                                                                // null.
                                                                                                                                                return (null);
                                                                                                                                            }
                                                                                                                                            else
                                                                                                                                                if (self.isSort())
                                                                                                                                                {
                                                                                                                                                    return (self.asSort().traverser());
                                                                                                                                                }
                                                                                                                                                else
                                                                                                                                                    if (self.isStyle())
                                                                                                                                                    {
                                                                                                                                                        return (self.asStyle().traverser());
                                                                                                                                                    }
                                                                                                                                                    else
                                                                                                                                                        if (self.isTable())
                                                                                                                                                        {
                                                                                                                                                            return (self.asTable().traverser());
                                                                                                                                                        }
                                                                                                                                                        else
                                                                                                                                                            if (self.isUserQueries())
                                                                                                                                                            {
                                                                                                                                                                return (self.asUserQueries().traverser());
                                                                                                                                                            }
                                                                                                                                                            else
                                                                                                                                                                if (self.isViewport())
                                                                                                                                                                {
                                                                                                                                                                    return (self.asViewport().traverser());
                                                                                                                                                                }
                                                                                                                                                                else
                                                                                                                                                                    if (self.isUFS())
                                                                                                                                                                    {
                                                                                                                                                                        // The UFS payload is reached through asUFS, which
                                                                                                                                                                        // checks tag 37 first.
                                                                                                                                                                        return (self.asUFS().traverser());
                                                                                                                                                                    }
                                                                                                                                                                    else
                                                                                                                                                                        if (self.isShowToolbox())
                                                                                                                                                                        {
                                                                                                                                                                            // showToolbox is payload-free, so this returns null.
                                                                                                                                                                            return (null);
                                                                                                                                                                        }
                                                                                                                                                                        else
                                                                                                                                                                            if (self.isUnknownVariant())
                                                                                                                                                                            {
                                                                                                                                                                                // unknownVariant is payload-free, so this returns
                                                                                                                                                                                // null.
                                                                                                                                                                                return (null);
                                                                                                                                                                            }
                                                                                                                                                                            else
                                                                                                                                                                            {
                                                                                                                                                                                // The shown creators store only tags 0 to 39, and
                                                                                                                                                                                // all of them are tested above.
                                                                                                                                                                                throw (SchemaException.err());  // cannot happen
                                                                                                                                                                            }
            }

            /// <summary>
            /// Returns the current variant's schema name. These are the same strings the builder
            /// accepts, so a name read here can go back to typedVariantConstr for a payload
            /// variant, or to untypedVariantConstr for a payload-free one, to choose the same tag.
            /// </summary>
            public virtual string getVariantName()
            {
                if (self.isShowAbout())
                {
                    return "showAbout";
                }
                else
                    if (self.isAdvanced())
                    {
                        // For example, a value from createAdvanced gives "advanced", and
                        // typedVariantConstr("advanced") sets chosen back to 1.
                        return "advanced";
                    }
                    else
                        if (self.isAdvancedFormat())
                        {
                            return "advancedFormat";
                        }
                        else
                            if (self.isAnalysis())
                            {
                                return "analysis";
                            }
                            else
                                if (self.isAnchor())
                                {
                                    return "anchor";
                                }
                                else
                                    if (self.isBackgroundStyle())
                                    {
                                        return "backgroundStyle";
                                    }
                                    else
                                        if (self.isBarcode())
                                        {
                                            return "barcode";
                                        }
                                        else
                                            if (self.isBorders())
                                            {
                                                return "borders";
                                            }
                                            else
                                                if (self.isCellAlignment())
                                                {
                                                    return "cellAlignment";
                                                }
                                                else
                                                    if (self.isChart())
                                                    {
                                                        return "chart";
                                                    }
                                                    else
                                                        if (self.isColumn())
                                                        {
                                                            return "column";
                                                        }
                                                        else
                                                            if (self.isCondSel())
                                                            {
                                                                return "condSel";
                                                            }
                                                            else
                                                                if (self.isConfig())
                                                                {
                                                                    return "config";
                                                                }
                                                                else
                                                                    if (self.isDataLimit())
                                                                    {
                                                                        return "dataLimit";
                                                                    }
                                                                    else
                                                                        if (self.isDoc())
                                                                        {
                                                                            return "doc";
                                                                        }
                                                                        else
                                                                            if (self.isExpression())
                                                                            {
                                                                                return "expression";
                                                                            }
                                                                            else
                                                                                if (self.isExternalLink())
                                                                                {
                                                                                    return "externalLink";
                                                                                }
                                                                                else
                                                                                    if (self.isFormat())
                                                                                    {
                                                                                        return "format";
                                                                                    }
                                                                                    else
                                                                                        if (self.isGroupBy())
                                                                                        {
                                                                                            return "groupBy";
                                                                                        }
                                                                                        else
                                                                                            if (self.isShowHelp())
                                                                                            {
                                                                                                // showHelp is a payload-free name, so on the builder
                                                                                                // side it belongs to untypedVariantConstr.
                                                                                                return "showHelp";
                                                                                            }
                                                                                            else
                                                                                                if (self.isImage())
                                                                                                {
                                                                                                    return "image";
                                                                                                }
                                                                                                else
                                                                                                    if (self.isIterManip())
                                                                                                    {
                                                                                                        return "iterManip";
                                                                                                    }
                                                                                                    else
                                                                                                        if (self.isKeys())
                                                                                                        {
                                                                                                            return "keys";
                                                                                                        }
                                                                                                        else
                                                                                                            if (self.isLogic())
                                                                                                            {
                                                                                                                return "logic";
                                                                                                            }
                                                                                                            else
                                                                                                                if (self.isMargin())
                                                                                                                {
                                                                                                                    return "margin";
                                                                                                                }
                                                                                                                else
                                                                                                                    if (self.isMetadataEditor())
                                                                                                                    {
                                                                                                                        return "metadataEditor";
                                                                                                                    }
                                                                                                                    else
                                                                                                                        if (self.isOddlParams())
                                                                                                                        {
                                                                                                                            return "oddlParams";
                                                                                                                        }
                                                                                                                        else
                                                                                                                            if (self.isPrivileges())
                                                                                                                            {
                                                                                                                                return "privileges";
                                                                                                                            }
                                                                                                                            else
                                                                                                                                if (self.isRegister())
                                                                                                                                {
                                                                                                                                    return "register";
                                                                                                                                }
                                                                                                                                else
                                                                                                                                    if (self.isRepository())
                                                                                                                                    {
                                                                                                                                        return "repository";
                                                                                                                                    }
                                                                                                                                    else
                                                                                                                                        if (self.isRow())
                                                                                                                                        {
                                                                                                                                            return "row";
                                                                                                                                        }
                                                                                                                                        else
                                                                                                                                            if (self.isShowSearchDialog())
                                                                                                                                            {
                                                                                                                                                return "showSearchDialog";
                                                                                                                                            }
                                                                                                                                            else
                                                                                                                                                if (self.isSort())
                                                                                                                                                {
                                                                                                                                                    return "sort";
                                                                                                                                                }
                                                                                                                                                else
                                                                                                                                                    if (self.isStyle())
                                                                                                                                                    {
                                                                                                                                                        return "style";
                                                                                                                                                    }
                                                                                                                                                    else
                                                                                                                                                        if (self.isTable())
                                                                                                                                                        {
                                                                                                                                                            return "table";
                                                                                                                                                        }
                                                                                                                                                        else
                                                                                                                                                            if (self.isUserQueries())
                                                                                                                                                            {
                                                                                                                                                                return "userQueries";
                                                                                                                                                            }
                                                                                                                                                            else
                                                                                                                                                                if (self.isViewport())
                                                                                                                                                                {
                                                                                                                                                                    return "viewport";
                                                                                                                                                                }
                                                                                                                                                                else
                                                                                                                                                                    if (self.isUFS())
                                                                                                                                                                    {
                                                                                                                                                                        // Upper-case UFS, exactly as typedVariantConstr
                                                                                                                                                                        // expects.
                                                                                                                                                                        return "UFS";
                                                                                                                                                                    }
                                                                                                                                                                    else
                                                                                                                                                                        if (self.isShowToolbox())
                                                                                                                                                                        {
                                                                                                                                                                            return "showToolbox";
                                                                                                                                                                        }
                                                                                                                                                                        else
                                                                                                                                                                            if (self.isUnknownVariant())
                                                                                                                                                                            {
                                                                                                                                                                                // unknownVariant is an ordinary name here, accepted
                                                                                                                                                                                // back by untypedVariantConstr.
                                                                                                                                                                                return "unknownVariant";
                                                                                                                                                                            }
                                                                                                                                                                            else
                                                                                                                                                                            {
                                                                                                                                                                                // Only when no tag matched; all 40 tags are tested
                                                                                                                                                                                // above.
                                                                                                                                                                                throw (SchemaException.err());  // cannot happen
                                                                                                                                                                            }
            }
           
            public VariantTraverserForActionType(ActionType a) : base()
            {
                // The traverser keeps a reference to the value, not a copy. ActionType's tag and
                // payload fields are read-only, so they cannot change underneath it.
                self = a;
            }
        }
    }
}
