/*
 * Stores one menu or toolbar command as a variant tag plus an optional payload. Factories build
 * instances, is-methods test the tag, as-methods check the tag and then cast the payload, and
 * match, matchUnpack and ToString walk the variants in tag order. Variants without a payload are
 * shared instances created at type initialisation, while each payload factory call allocates a new
 * object and rejects a null payload. Equality compares tag and payload, and GetHashCode computes
 * the hash lazily and caches it in the only field that is not readonly.
 */
namespace genrap.config.ui.types
{
    using System;

    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;

    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    /// <summary>
    /// Immutable tagged union naming a menu or toolbar command; most variants carry the command group's
    /// own action, a few (showAbout, showHelp, register, ...) stand alone.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ActionType : ImmObject
    {
        /// <summary>
        /// Mixed into the hash of every payload-free variant, and stored in place of a computed
        /// hash of 0, because 0 in the hash field means "not yet computed".
        /// </summary>
        private const int TYPE_HASH = -449621328;

        /// <summary>
        /// Tags 0 to 38, one per variant. Every is-method compares only this number, so the tags
        /// must stay distinct. The tag also feeds the GetHashCode formula, so renumbering a variant
        /// changes its hash.
        /// </summary>
        private const int VARIANT_SHOWABOUT = 0;
        private const int VARIANT_ADVANCED = 1;
        private const int VARIANT_ADVANCEDFORMAT = 2;
        private const int VARIANT_ANALYSIS = 3;
        private const int VARIANT_ANCHOR = 4;
        private const int VARIANT_BACKGROUNDSTYLE = 5;
        private const int VARIANT_BARCODE = 6;
        private const int VARIANT_BORDERS = 7;
        private const int VARIANT_CELLALIGNMENT = 8;
        private const int VARIANT_CHART = 9;
        private const int VARIANT_COLUMN = 10;
        private const int VARIANT_CONDSEL = 11;
        private const int VARIANT_CONFIG = 12;
        private const int VARIANT_DATALIMIT = 13;
        private const int VARIANT_DOC = 14;
        private const int VARIANT_EXPRESSION = 15;
        private const int VARIANT_EXTERNALLINK = 16;
        private const int VARIANT_FORMAT = 17;
        private const int VARIANT_GROUPBY = 18;
        private const int VARIANT_SHOWHELP = 19;
        private const int VARIANT_IMAGE = 20;
        private const int VARIANT_ITERMANIP = 21;
        private const int VARIANT_KEYS = 22;
        private const int VARIANT_LOGIC = 23;
        private const int VARIANT_MARGIN = 24;
        private const int VARIANT_METADATAEDITOR = 25;
        private const int VARIANT_ODDLPARAMS = 26;
        private const int VARIANT_PRIVILEGES = 27;
        private const int VARIANT_REGISTER = 28;
        private const int VARIANT_REPOSITORY = 29;
        private const int VARIANT_ROW = 30;
        private const int VARIANT_SHOWSEARCHDIALOG = 31;
        private const int VARIANT_SORT = 32;
        private const int VARIANT_STYLE = 33;
        private const int VARIANT_TABLE = 34;
        private const int VARIANT_USERQUERIES = 35;
        private const int VARIANT_VIEWPORT = 36;
        private const int VARIANT_UFS = 37;
        private const int VARIANT_SHOWTOOLBOX = 38;

        /// <summary>
        /// The five payload-free variants each get one instance at type initialisation. Their
        /// factories hand out these objects, so repeated calls return the same reference.
        /// </summary>
        private static readonly ActionType CONST_SHOWABOUT = new ActionType(ActionType.VARIANT_SHOWABOUT);
        private static readonly ActionType CONST_SHOWHELP = new ActionType(ActionType.VARIANT_SHOWHELP);
        private static readonly ActionType CONST_REGISTER = new ActionType(ActionType.VARIANT_REGISTER);
        private static readonly ActionType CONST_SHOWSEARCHDIALOG = new ActionType(ActionType.VARIANT_SHOWSEARCHDIALOG);
        private static readonly ActionType CONST_SHOWTOOLBOX = new ActionType(ActionType.VARIANT_SHOWTOOLBOX);

        /// <summary>
        /// No allocation happens here. Two results of createShowAbout are the same object, so eq
        /// returns true at its reference check.
        /// </summary>
        public static ActionType createShowAbout()
        {
            return CONST_SHOWABOUT;
        }

        /// <summary>
        /// Each payload factory allocates a new instance, tagged with the constant that matches its
        /// parameter type. This pairing is what lets the matching as-method cast safely. A null
        /// value fails the check in the two-argument constructor.
        /// </summary>
        public static ActionType createAdvanced(AdvancedAction value)
        {
            return new ActionType(ActionType.VARIANT_ADVANCED, value);
        }

        public static ActionType createAdvancedFormat(AdvancedFormatAction value)
        {
            return new ActionType(ActionType.VARIANT_ADVANCEDFORMAT, value);
        }

        public static ActionType createAnalysis(AnalysisAction value)
        {
            return new ActionType(ActionType.VARIANT_ANALYSIS, value);
        }

        public static ActionType createAnchor(AnchorAction value)
        {
            return new ActionType(ActionType.VARIANT_ANCHOR, value);
        }

        public static ActionType createBackgroundStyle(BackgroundStyleAction value)
        {
            return new ActionType(ActionType.VARIANT_BACKGROUNDSTYLE, value);
        }

        public static ActionType createBarcode(BarcodeAction value)
        {
            return new ActionType(ActionType.VARIANT_BARCODE, value);
        }

        public static ActionType createBorders(BordersAction value)
        {
            return new ActionType(ActionType.VARIANT_BORDERS, value);
        }

        public static ActionType createCellAlignment(CellAlignmentAction value)
        {
            return new ActionType(ActionType.VARIANT_CELLALIGNMENT, value);
        }

        public static ActionType createChart(ChartAction value)
        {
            return new ActionType(ActionType.VARIANT_CHART, value);
        }

        public static ActionType createColumn(ColumnAction value)
        {
            return new ActionType(ActionType.VARIANT_COLUMN, value);
        }

        public static ActionType createCondSel(CondSelAction value)
        {
            return new ActionType(ActionType.VARIANT_CONDSEL, value);
        }

        public static ActionType createConfig(ConfigAction value)
        {
            return new ActionType(ActionType.VARIANT_CONFIG, value);
        }

        public static ActionType createDataLimit(DataLimitAction value)
        {
            return new ActionType(ActionType.VARIANT_DATALIMIT, value);
        }

        public static ActionType createDoc(DocAction value)
        {
            return new ActionType(ActionType.VARIANT_DOC, value);
        }

        public static ActionType createExpression(ExpressionAction value)
        {
            return new ActionType(ActionType.VARIANT_EXPRESSION, value);
        }

        public static ActionType createExternalLink(ExternalLinkAction value)
        {
            return new ActionType(ActionType.VARIANT_EXTERNALLINK, value);
        }

        public static ActionType createFormat(FormatAction value)
        {
            return new ActionType(ActionType.VARIANT_FORMAT, value);
        }

        public static ActionType createGroupBy(GroupByAction value)
        {
            return new ActionType(ActionType.VARIANT_GROUPBY, value);
        }

        /// <summary>
        /// showHelp has tag 19, between groupBy and image. match, matchUnpack and ToString
        /// therefore test it at that point in their chains.
        /// </summary>
        public static ActionType createShowHelp()
        {
            return CONST_SHOWHELP;
        }

        public static ActionType createImage(ImageAction value)
        {
            return new ActionType(ActionType.VARIANT_IMAGE, value);
        }

        public static ActionType createIterManip(IterManipAction value)
        {
            return new ActionType(ActionType.VARIANT_ITERMANIP, value);
        }

        public static ActionType createKeys(KeysAction value)
        {
            return new ActionType(ActionType.VARIANT_KEYS, value);
        }

        public static ActionType createLogic(LogicAction value)
        {
            return new ActionType(ActionType.VARIANT_LOGIC, value);
        }

        public static ActionType createMargin(MarginAction value)
        {
            return new ActionType(ActionType.VARIANT_MARGIN, value);
        }

        public static ActionType createMetadataEditor(MetadataEditorAction value)
        {
            return new ActionType(ActionType.VARIANT_METADATAEDITOR, value);
        }

        public static ActionType createOddlParams(OddlParamsAction value)
        {
            return new ActionType(ActionType.VARIANT_ODDLPARAMS, value);
        }

        public static ActionType createPrivileges(PrivilegesAction value)
        {
            return new ActionType(ActionType.VARIANT_PRIVILEGES, value);
        }

        /// <summary>
        /// Payload-free like showAbout: it returns the cached register instance, and there is no
        /// asRegister.
        /// </summary>
        public static ActionType createRegister()
        {
            return CONST_REGISTER;
        }

        public static ActionType createRepository(RepositoryAction value)
        {
            return new ActionType(ActionType.VARIANT_REPOSITORY, value);
        }

        public static ActionType createRow(RowAction value)
        {
            return new ActionType(ActionType.VARIANT_ROW, value);
        }

        /// <summary>
        /// Returns the cached instance; callers can compare results by reference or with eq.
        /// </summary>
        public static ActionType createShowSearchDialog()
        {
            return CONST_SHOWSEARCHDIALOG;
        }

        public static ActionType createSort(SortAction value)
        {
            return new ActionType(ActionType.VARIANT_SORT, value);
        }

        public static ActionType createStyle(StyleAction value)
        {
            return new ActionType(ActionType.VARIANT_STYLE, value);
        }

        public static ActionType createTable(TableAction value)
        {
            return new ActionType(ActionType.VARIANT_TABLE, value);
        }

        public static ActionType createUserQueries(UserQueriesAction value)
        {
            return new ActionType(ActionType.VARIANT_USERQUERIES, value);
        }

        public static ActionType createViewport(ViewportAction value)
        {
            return new ActionType(ActionType.VARIANT_VIEWPORT, value);
        }

        public static ActionType createUFS(UFSAction value)
        {
            return new ActionType(ActionType.VARIANT_UFS, value);
        }

        /// <summary>
        /// Last of the payload-free factories; tag 38 is also the last test in each dispatch chain.
        /// </summary>
        public static ActionType createShowToolbox()
        {
            return CONST_SHOWTOOLBOX;
        }

        /// <summary>
        /// Starts at 0, meaning "not yet computed". GetHashCode fills it in on first call and
        /// returns the stored value afterwards. It is the one field that changes after
        /// construction.
        /// </summary>
        private int hash;
        /// <summary>
        /// Chosen by the factory and never changed. It decides which is-method returns true and
        /// which as-method may read value.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Null only for the variants without a payload; the as methods cast it to the type chosen
        /// by variant.
        /// </summary>
        private readonly Object value;

        /// <summary>
        /// Used only for the five cached payload-free instances, so value stays null and the hash
        /// starts uncomputed.
        /// </summary>
        private ActionType(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Used by every payload factory. Because a null payload is refused here, value == null can
        /// mark the payload-free variants, and both eq and GetHashCode rely on that.
        /// </summary>
        private ActionType(int variant, Object value)
        {
            this.hash = 0;
            // The check runs before variant and value are assigned. A failed check therefore never
            // yields an instance holding a null payload.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        /// <summary>
        /// Each is-method compares only the tag, and exactly one of them returns true for any
        /// instance.
        /// </summary>
        public virtual bool isShowAbout()
        {
            return this.variant == VARIANT_SHOWABOUT;
        }

        public virtual bool isAdvanced()
        {
            return this.variant == VARIANT_ADVANCED;
        }

        /// <summary>
        /// Each as-method first checks its is-method, then casts the payload. For example,
        /// createChart(x).asChart() returns x, while createChart(x).asTable() fails at the ensure
        /// check and never reaches the cast.
        /// </summary>
        public virtual AdvancedAction asAdvanced()
        {
            SchemaException.ensure(this.isAdvanced());
            // The cast cannot fail once the check has passed: the constructors are private, and
            // the only factory that sets this tag supplies an AdvancedAction.
            return (AdvancedAction)this.value;
        }

        public virtual bool isAdvancedFormat()
        {
            return this.variant == VARIANT_ADVANCEDFORMAT;
        }

        public virtual AdvancedFormatAction asAdvancedFormat()
        {
            SchemaException.ensure(this.isAdvancedFormat());
            return (AdvancedFormatAction)this.value;
        }

        public virtual bool isAnalysis()
        {
            return this.variant == VARIANT_ANALYSIS;
        }

        public virtual AnalysisAction asAnalysis()
        {
            SchemaException.ensure(this.isAnalysis());
            return (AnalysisAction)this.value;
        }

        public virtual bool isAnchor()
        {
            return this.variant == VARIANT_ANCHOR;
        }

        public virtual AnchorAction asAnchor()
        {
            SchemaException.ensure(this.isAnchor());
            return (AnchorAction)this.value;
        }

        public virtual bool isBackgroundStyle()
        {
            return this.variant == VARIANT_BACKGROUNDSTYLE;
        }

        public virtual BackgroundStyleAction asBackgroundStyle()
        {
            SchemaException.ensure(this.isBackgroundStyle());
            return (BackgroundStyleAction)this.value;
        }

        public virtual bool isBarcode()
        {
            return this.variant == VARIANT_BARCODE;
        }

        public virtual BarcodeAction asBarcode()
        {
            SchemaException.ensure(this.isBarcode());
            return (BarcodeAction)this.value;
        }

        public virtual bool isBorders()
        {
            return this.variant == VARIANT_BORDERS;
        }

        public virtual BordersAction asBorders()
        {
            SchemaException.ensure(this.isBorders());
            return (BordersAction)this.value;
        }

        public virtual bool isCellAlignment()
        {
            return this.variant == VARIANT_CELLALIGNMENT;
        }

        public virtual CellAlignmentAction asCellAlignment()
        {
            SchemaException.ensure(this.isCellAlignment());
            return (CellAlignmentAction)this.value;
        }

        public virtual bool isChart()
        {
            return this.variant == VARIANT_CHART;
        }

        public virtual ChartAction asChart()
        {
            SchemaException.ensure(this.isChart());
            return (ChartAction)this.value;
        }

        public virtual bool isColumn()
        {
            return this.variant == VARIANT_COLUMN;
        }

        public virtual ColumnAction asColumn()
        {
            SchemaException.ensure(this.isColumn());
            return (ColumnAction)this.value;
        }

        public virtual bool isCondSel()
        {
            return this.variant == VARIANT_CONDSEL;
        }

        public virtual CondSelAction asCondSel()
        {
            SchemaException.ensure(this.isCondSel());
            return (CondSelAction)this.value;
        }

        public virtual bool isConfig()
        {
            return this.variant == VARIANT_CONFIG;
        }

        public virtual ConfigAction asConfig()
        {
            SchemaException.ensure(this.isConfig());
            return (ConfigAction)this.value;
        }

        public virtual bool isDataLimit()
        {
            return this.variant == VARIANT_DATALIMIT;
        }

        public virtual DataLimitAction asDataLimit()
        {
            SchemaException.ensure(this.isDataLimit());
            return (DataLimitAction)this.value;
        }

        public virtual bool isDoc()
        {
            return this.variant == VARIANT_DOC;
        }

        public virtual DocAction asDoc()
        {
            SchemaException.ensure(this.isDoc());
            return (DocAction)this.value;
        }

        public virtual bool isExpression()
        {
            return this.variant == VARIANT_EXPRESSION;
        }

        public virtual ExpressionAction asExpression()
        {
            SchemaException.ensure(this.isExpression());
            return (ExpressionAction)this.value;
        }

        public virtual bool isExternalLink()
        {
            return this.variant == VARIANT_EXTERNALLINK;
        }

        public virtual ExternalLinkAction asExternalLink()
        {
            SchemaException.ensure(this.isExternalLink());
            return (ExternalLinkAction)this.value;
        }

        public virtual bool isFormat()
        {
            return this.variant == VARIANT_FORMAT;
        }

        public virtual FormatAction asFormat()
        {
            SchemaException.ensure(this.isFormat());
            return (FormatAction)this.value;
        }

        public virtual bool isGroupBy()
        {
            return this.variant == VARIANT_GROUPBY;
        }

        public virtual GroupByAction asGroupBy()
        {
            SchemaException.ensure(this.isGroupBy());
            return (GroupByAction)this.value;
        }

        /// <summary>
        /// showHelp carries no payload, so it has only this test and no as-method.
        /// </summary>
        public virtual bool isShowHelp()
        {
            return this.variant == VARIANT_SHOWHELP;
        }

        public virtual bool isImage()
        {
            return this.variant == VARIANT_IMAGE;
        }

        public virtual ImageAction asImage()
        {
            SchemaException.ensure(this.isImage());
            return (ImageAction)this.value;
        }

        public virtual bool isIterManip()
        {
            return this.variant == VARIANT_ITERMANIP;
        }

        public virtual IterManipAction asIterManip()
        {
            SchemaException.ensure(this.isIterManip());
            return (IterManipAction)this.value;
        }

        public virtual bool isKeys()
        {
            return this.variant == VARIANT_KEYS;
        }

        public virtual KeysAction asKeys()
        {
            SchemaException.ensure(this.isKeys());
            return (KeysAction)this.value;
        }

        public virtual bool isLogic()
        {
            return this.variant == VARIANT_LOGIC;
        }

        public virtual LogicAction asLogic()
        {
            SchemaException.ensure(this.isLogic());
            return (LogicAction)this.value;
        }

        public virtual bool isMargin()
        {
            return this.variant == VARIANT_MARGIN;
        }

        public virtual MarginAction asMargin()
        {
            SchemaException.ensure(this.isMargin());
            return (MarginAction)this.value;
        }

        public virtual bool isMetadataEditor()
        {
            return this.variant == VARIANT_METADATAEDITOR;
        }

        public virtual MetadataEditorAction asMetadataEditor()
        {
            SchemaException.ensure(this.isMetadataEditor());
            return (MetadataEditorAction)this.value;
        }

        public virtual bool isOddlParams()
        {
            return this.variant == VARIANT_ODDLPARAMS;
        }

        public virtual OddlParamsAction asOddlParams()
        {
            SchemaException.ensure(this.isOddlParams());
            return (OddlParamsAction)this.value;
        }

        public virtual bool isPrivileges()
        {
            return this.variant == VARIANT_PRIVILEGES;
        }

        public virtual PrivilegesAction asPrivileges()
        {
            SchemaException.ensure(this.isPrivileges());
            return (PrivilegesAction)this.value;
        }

        /// <summary>
        /// Payload-free; like showAbout, showHelp, showSearchDialog and showToolbox it has no
        /// as-method.
        /// </summary>
        public virtual bool isRegister()
        {
            return this.variant == VARIANT_REGISTER;
        }

        public virtual bool isRepository()
        {
            return this.variant == VARIANT_REPOSITORY;
        }

        public virtual RepositoryAction asRepository()
        {
            SchemaException.ensure(this.isRepository());
            return (RepositoryAction)this.value;
        }

        public virtual bool isRow()
        {
            return this.variant == VARIANT_ROW;
        }

        public virtual RowAction asRow()
        {
            SchemaException.ensure(this.isRow());
            return (RowAction)this.value;
        }

        /// <summary>
        /// Payload-free; ToString renders it as the bare name with no parentheses.
        /// </summary>
        public virtual bool isShowSearchDialog()
        {
            return this.variant == VARIANT_SHOWSEARCHDIALOG;
        }

        public virtual bool isSort()
        {
            return this.variant == VARIANT_SORT;
        }

        public virtual SortAction asSort()
        {
            SchemaException.ensure(this.isSort());
            return (SortAction)this.value;
        }

        public virtual bool isStyle()
        {
            return this.variant == VARIANT_STYLE;
        }

        public virtual StyleAction asStyle()
        {
            SchemaException.ensure(this.isStyle());
            return (StyleAction)this.value;
        }

        public virtual bool isTable()
        {
            return this.variant == VARIANT_TABLE;
        }

        public virtual TableAction asTable()
        {
            SchemaException.ensure(this.isTable());
            return (TableAction)this.value;
        }

        public virtual bool isUserQueries()
        {
            return this.variant == VARIANT_USERQUERIES;
        }

        public virtual UserQueriesAction asUserQueries()
        {
            SchemaException.ensure(this.isUserQueries());
            return (UserQueriesAction)this.value;
        }

        public virtual bool isViewport()
        {
            return this.variant == VARIANT_VIEWPORT;
        }

        public virtual ViewportAction asViewport()
        {
            SchemaException.ensure(this.isViewport());
            return (ViewportAction)this.value;
        }

        public virtual bool isUFS()
        {
            return this.variant == VARIANT_UFS;
        }

        /// <summary>
        /// Last payload accessor. A new variant needs its own tag, factory, is-method and, if it
        /// carries a payload, an as-method. It also needs a branch in match, matchUnpack and
        /// ToString, placed before each of their final throws.
        /// </summary>
        public virtual UFSAction asUFS()
        {
            SchemaException.ensure(this.isUFS());
            return (UFSAction)this.value;
        }

        /// <summary>
        /// Last tag tested; every instance built by the factories satisfies one of the 39 tests
        /// before this point or this one.
        /// </summary>
        public virtual bool isShowToolbox()
        {
            return this.variant == VARIANT_SHOWTOOLBOX;
        }

        /// <summary>
        /// Tests the variants in tag order and returns at the first one that holds. Every factory
        /// sets one of the 39 tags, so one test always succeeds for instances built here.
        /// </summary>
        public virtual void match()
        {
            if (this.isShowAbout())
            {
                return;
            }
            if (this.isAdvanced())
            {
                return;
            }
            if (this.isAdvancedFormat())
            {
                return;
            }
            if (this.isAnalysis())
            {
                return;
            }
            if (this.isAnchor())
            {
                return;
            }
            if (this.isBackgroundStyle())
            {
                return;
            }
            if (this.isBarcode())
            {
                return;
            }
            if (this.isBorders())
            {
                return;
            }
            if (this.isCellAlignment())
            {
                return;
            }
            if (this.isChart())
            {
                return;
            }
            if (this.isColumn())
            {
                return;
            }
            if (this.isCondSel())
            {
                return;
            }
            if (this.isConfig())
            {
                return;
            }
            if (this.isDataLimit())
            {
                return;
            }
            if (this.isDoc())
            {
                return;
            }
            if (this.isExpression())
            {
                return;
            }
            if (this.isExternalLink())
            {
                return;
            }
            if (this.isFormat())
            {
                return;
            }
            if (this.isGroupBy())
            {
                return;
            }
            if (this.isShowHelp())
            {
                return;
            }
            if (this.isImage())
            {
                return;
            }
            if (this.isIterManip())
            {
                return;
            }
            if (this.isKeys())
            {
                return;
            }
            if (this.isLogic())
            {
                return;
            }
            if (this.isMargin())
            {
                return;
            }
            if (this.isMetadataEditor())
            {
                return;
            }
            if (this.isOddlParams())
            {
                return;
            }
            if (this.isPrivileges())
            {
                return;
            }
            if (this.isRegister())
            {
                return;
            }
            if (this.isRepository())
            {
                return;
            }
            if (this.isRow())
            {
                return;
            }
            if (this.isShowSearchDialog())
            {
                return;
            }
            if (this.isSort())
            {
                return;
            }
            if (this.isStyle())
            {
                return;
            }
            if (this.isTable())
            {
                return;
            }
            if (this.isUserQueries())
            {
                return;
            }
            if (this.isViewport())
            {
                return;
            }
            if (this.isUFS())
            {
                return;
            }
            if (this.isShowToolbox())
            {
                return;
            }
            // Reached only by a tag outside 0 to 38, which no constructor call in this class
            // produces. Err.errM builds the exception from this instance, and it is then thrown.
            throw Err.errM(this);
        }

        /// <summary>
        /// Uses the same tag-order chain as match, as one if/else-if ladder. Each payload branch
        /// calls its as-method and discards the result. That call repeats the tag check, which
        /// passes because its is-test just succeeded. The payload-free branches are empty.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isShowAbout())
            {
            }
            else if (this.isAdvanced())
            {
                this.asAdvanced();
            }
            else if (this.isAdvancedFormat())
            {
                this.asAdvancedFormat();
            }
            else if (this.isAnalysis())
            {
                this.asAnalysis();
            }
            else if (this.isAnchor())
            {
                this.asAnchor();
            }
            else if (this.isBackgroundStyle())
            {
                this.asBackgroundStyle();
            }
            else if (this.isBarcode())
            {
                this.asBarcode();
            }
            else if (this.isBorders())
            {
                this.asBorders();
            }
            else if (this.isCellAlignment())
            {
                this.asCellAlignment();
            }
            else if (this.isChart())
            {
                this.asChart();
            }
            else if (this.isColumn())
            {
                this.asColumn();
            }
            else if (this.isCondSel())
            {
                this.asCondSel();
            }
            else if (this.isConfig())
            {
                this.asConfig();
            }
            else if (this.isDataLimit())
            {
                this.asDataLimit();
            }
            else if (this.isDoc())
            {
                this.asDoc();
            }
            else if (this.isExpression())
            {
                this.asExpression();
            }
            else if (this.isExternalLink())
            {
                this.asExternalLink();
            }
            else if (this.isFormat())
            {
                this.asFormat();
            }
            else if (this.isGroupBy())
            {
                this.asGroupBy();
            }
            else if (this.isShowHelp())
            {
            }
            else if (this.isImage())
            {
                this.asImage();
            }
            else if (this.isIterManip())
            {
                this.asIterManip();
            }
            else if (this.isKeys())
            {
                this.asKeys();
            }
            else if (this.isLogic())
            {
                this.asLogic();
            }
            else if (this.isMargin())
            {
                this.asMargin();
            }
            else if (this.isMetadataEditor())
            {
                this.asMetadataEditor();
            }
            else if (this.isOddlParams())
            {
                this.asOddlParams();
            }
            else if (this.isPrivileges())
            {
                this.asPrivileges();
            }
            else if (this.isRegister())
            {
            }
            else if (this.isRepository())
            {
                this.asRepository();
            }
            else if (this.isRow())
            {
                this.asRow();
            }
            else if (this.isShowSearchDialog())
            {
            }
            else if (this.isSort())
            {
                this.asSort();
            }
            else if (this.isStyle())
            {
                this.asStyle();
            }
            else if (this.isTable())
            {
                this.asTable();
            }
            else if (this.isUserQueries())
            {
                this.asUserQueries();
            }
            else if (this.isViewport())
            {
                this.asViewport();
            }
            else if (this.isUFS())
            {
                this.asUFS();
            }
            else if (this.isShowToolbox())
            {
            }
            else
            {
                // Like the final throw in match, this is reachable only through a tag that none of
                // the factories set.
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Renders payload variants as the lower-camel name followed by the payload's string form
        /// in parentheses. For a chart variant whose payload prints as X, the result is "chart(X)".
        /// The five payload-free variants return their bare name.
        /// </summary>
        public override String ToString()
        {
            if (this.isShowAbout())
            {
                return "showAbout";
            }
            if (this.isAdvanced())
            {
                // Builds the result with java.lang.StringBuffer, appending the prefix, the payload
                // as an Object, and the closing parenthesis. The payload is never null here
                // because the constructor refused null.
                return new java.lang.StringBuffer().append("advanced(").append((Object)this.asAdvanced()).append(")").ToString();
            }
            if (this.isAdvancedFormat())
            {
                return new java.lang.StringBuffer().append("advancedFormat(").append((Object)this.asAdvancedFormat()).append(")").ToString();
            }
            if (this.isAnalysis())
            {
                return new java.lang.StringBuffer().append("analysis(").append((Object)this.asAnalysis()).append(")").ToString();
            }
            if (this.isAnchor())
            {
                return new java.lang.StringBuffer().append("anchor(").append((Object)this.asAnchor()).append(")").ToString();
            }
            if (this.isBackgroundStyle())
            {
                return new java.lang.StringBuffer().append("backgroundStyle(").append((Object)this.asBackgroundStyle()).append(")").ToString();
            }
            if (this.isBarcode())
            {
                return new java.lang.StringBuffer().append("barcode(").append((Object)this.asBarcode()).append(")").ToString();
            }
            if (this.isBorders())
            {
                return new java.lang.StringBuffer().append("borders(").append((Object)this.asBorders()).append(")").ToString();
            }
            if (this.isCellAlignment())
            {
                return new java.lang.StringBuffer().append("cellAlignment(").append((Object)this.asCellAlignment()).append(")").ToString();
            }
            if (this.isChart())
            {
                return new java.lang.StringBuffer().append("chart(").append((Object)this.asChart()).append(")").ToString();
            }
            if (this.isColumn())
            {
                return new java.lang.StringBuffer().append("column(").append((Object)this.asColumn()).append(")").ToString();
            }
            if (this.isCondSel())
            {
                return new java.lang.StringBuffer().append("condSel(").append((Object)this.asCondSel()).append(")").ToString();
            }
            if (this.isConfig())
            {
                return new java.lang.StringBuffer().append("config(").append((Object)this.asConfig()).append(")").ToString();
            }
            if (this.isDataLimit())
            {
                return new java.lang.StringBuffer().append("dataLimit(").append((Object)this.asDataLimit()).append(")").ToString();
            }
            if (this.isDoc())
            {
                return new java.lang.StringBuffer().append("doc(").append((Object)this.asDoc()).append(")").ToString();
            }
            if (this.isExpression())
            {
                return new java.lang.StringBuffer().append("expression(").append((Object)this.asExpression()).append(")").ToString();
            }
            if (this.isExternalLink())
            {
                return new java.lang.StringBuffer().append("externalLink(").append((Object)this.asExternalLink()).append(")").ToString();
            }
            if (this.isFormat())
            {
                return new java.lang.StringBuffer().append("format(").append((Object)this.asFormat()).append(")").ToString();
            }
            if (this.isGroupBy())
            {
                return new java.lang.StringBuffer().append("groupBy(").append((Object)this.asGroupBy()).append(")").ToString();
            }
            if (this.isShowHelp())
            {
                return "showHelp";
            }
            if (this.isImage())
            {
                return new java.lang.StringBuffer().append("image(").append((Object)this.asImage()).append(")").ToString();
            }
            if (this.isIterManip())
            {
                return new java.lang.StringBuffer().append("iterManip(").append((Object)this.asIterManip()).append(")").ToString();
            }
            if (this.isKeys())
            {
                return new java.lang.StringBuffer().append("keys(").append((Object)this.asKeys()).append(")").ToString();
            }
            if (this.isLogic())
            {
                return new java.lang.StringBuffer().append("logic(").append((Object)this.asLogic()).append(")").ToString();
            }
            if (this.isMargin())
            {
                return new java.lang.StringBuffer().append("margin(").append((Object)this.asMargin()).append(")").ToString();
            }
            if (this.isMetadataEditor())
            {
                return new java.lang.StringBuffer().append("metadataEditor(").append((Object)this.asMetadataEditor()).append(")").ToString();
            }
            if (this.isOddlParams())
            {
                return new java.lang.StringBuffer().append("oddlParams(").append((Object)this.asOddlParams()).append(")").ToString();
            }
            if (this.isPrivileges())
            {
                return new java.lang.StringBuffer().append("privileges(").append((Object)this.asPrivileges()).append(")").ToString();
            }
            if (this.isRegister())
            {
                return "register";
            }
            if (this.isRepository())
            {
                return new java.lang.StringBuffer().append("repository(").append((Object)this.asRepository()).append(")").ToString();
            }
            if (this.isRow())
            {
                return new java.lang.StringBuffer().append("row(").append((Object)this.asRow()).append(")").ToString();
            }
            if (this.isShowSearchDialog())
            {
                return "showSearchDialog";
            }
            if (this.isSort())
            {
                return new java.lang.StringBuffer().append("sort(").append((Object)this.asSort()).append(")").ToString();
            }
            if (this.isStyle())
            {
                return new java.lang.StringBuffer().append("style(").append((Object)this.asStyle()).append(")").ToString();
            }
            if (this.isTable())
            {
                return new java.lang.StringBuffer().append("table(").append((Object)this.asTable()).append(")").ToString();
            }
            if (this.isUserQueries())
            {
                return new java.lang.StringBuffer().append("userQueries(").append((Object)this.asUserQueries()).append(")").ToString();
            }
            if (this.isViewport())
            {
                return new java.lang.StringBuffer().append("viewport(").append((Object)this.asViewport()).append(")").ToString();
            }
            if (this.isUFS())
            {
                // The prefix lowers only the first letter of the variant name, so the UFS variant
                // renders as "uFS(...)".
                return new java.lang.StringBuffer().append("uFS(").append((Object)this.asUFS()).append(")").ToString();
            }
            if (this.isShowToolbox())
            {
                return "showToolbox";
            }
            // Unlike match and matchUnpack, the unknown-tag case here throws
            // SchemaException.err(). It is still reachable only through a tag no factory sets.
            throw SchemaException.err();
        }

        /// <summary>
        /// Returns false for null and true for the same reference. Otherwise the tags must match
        /// and the payloads must be both null or both non-null and equal. For example, two separate
        /// createChart calls with payloads that are Equals compare as equal.
        /// </summary>
        public virtual bool eq(ActionType obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // value == null holds only for payload-free variants, and their tags already match at
            // this point. So for them the result reduces to tag equality. For payload variants the
            // payloads' own Equals decides.
            return this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
        }

        /// <summary>
        /// The type test is false for null and for any other type, so both return false without
        /// reaching eq.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return obj is ActionType && this.eq((ActionType)obj);
        }

        /// <summary>
        /// Computes the hash once and caches it, using 0 as the uncomputed marker. Equal instances
        /// share a tag and equal payloads. Their hashes therefore agree as long as the payload's
        /// hash agrees with its Equals.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Tag part of the hash. For chart, tag 9 gives 9 × (9 − 79) + 1601 = −630 + 1601 =
                // 971. For showAbout, tag 0 gives 1601. No tag in 0 to 38 can overflow.
                int h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    // A string payload is hashed with StringImpl.hashCode and any other payload
                    // with ObjectImpl.hashCode. The result is XORed into the tag part.
                    h ^= !(this.value is String) ? ObjectImpl.hashCode(this.value) : StringImpl.hashCode((String)this.value);
                }
                else
                {
                    h ^= TYPE_HASH;
                }
                // A computed hash of 0 is replaced by TYPE_HASH. Without this, an instance whose
                // hash came out as 0 would recompute it on every call, because 0 means "not yet
                // computed".
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }

        /// <summary>
        /// Public and virtual, with the same name as object's protected MemberwiseClone, so calls
        /// made through an ActionType reference reach this method. The attributes describe it to J#
        /// callers as Java's clone, including the declared CloneNotSupportedException.
        /// </summary>
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            // Returns object's shallow copy. The copy shares the payload reference and carries the
            // same tag and the hash cached so far, so it compares equal to the original through
            // eq.
            return base.MemberwiseClone();
        }
    }
}
