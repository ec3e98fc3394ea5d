/*
 * Keeps an immutable record of 61 boolean flags plus an InsertState and an UndoState, built by the
 * static create factory and altered by copy-on-write setters that each return a fresh instance.
 * The factory and all 63 setters build through one private constructor, so each must pass the 63
 * values in its parameter order, and eq, ToString and GetHashCode visit the fields in that same
 * order. Equality chains one helper per field through the virtual getters, handing the two state
 * objects to their own eq. GetHashCode folds every field into an XOR chain on first use and caches
 * the result.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.logic.intf.types {
    /// <summary>
    /// This attribute declares the ImmObject interface for the J# runtime. Instances never change
    /// after construction; every set method returns a new object.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ActionsEnabled : ImmObject {
        
        /// <summary>
        /// This constant seeds GetHashCode. It is also the fallback value when the XOR chain comes
        /// out as 0.
        /// </summary>
        private const int TYPE_HASH = 1928789924;
        
        /// <summary>
        /// This is the lazily computed hash cache. It is the only mutable field, and 0 marks it as
        /// not yet computed.
        /// </summary>
        private int hash;
         
        /// <summary>
        /// Fields are declared in the same order as the constructor parameters, and eq, ToString
        /// and GetHashCode walk them in this sequence too, so a reader can check any argument list
        /// against this block one line at a time. canGroupByExpr is position 1 of 63. Because all
        /// 63 are readonly, none can be assigned outside the constructor, and any change has to go
        /// through a setter that builds a new instance.
        /// </summary>
        private readonly bool canGroupByExpr;
        private readonly bool canGroupByEntity;
        private readonly bool canUngroup;
        private readonly bool canAddGroupItemByExpr;
        private readonly bool canAddGroupItemByEntity;
        private readonly bool canRemoveGroupItem;
        private readonly bool canShowGroupByDialog;
        private readonly bool canAddMultipleGroupItems;
        /// <summary>
        /// canCopy, canCut and canPaste are positions 9, 10 and 11. Nothing in this class ties one
        /// flag to another, so create and the setters accept any mix, for example canPaste true
        /// while canCopy and canCut are both false.
        /// </summary>
        private readonly bool canCopy;
        private readonly bool canCut;
        private readonly bool canPaste;
        private readonly bool canChangeColumnWidth;
        /// <summary>
        /// isGrid is position 13 and opens the grid run that ends with isGridPageFooter at 17. The
        /// class keeps no rule between isGrid and isChart: a record with both true, or with both
        /// false, is stored as given.
        /// </summary>
        private readonly bool isGrid;
        private readonly bool isGridHeader;
        private readonly bool isGridPageHeader;
        private readonly bool isGridFooter;
        private readonly bool isGridPageFooter;
        /// <summary>
        /// isChart is position 18, first of the eighteen chart values that end with
        /// isChartVGridWallVisible at 35. Nothing requires exactly one of isChartBar,
        /// isChartStackedBar, isChartPie and isChartLine to be true; all four, or none, are
        /// accepted alike.
        /// </summary>
        private readonly bool isChart;
        private readonly bool isChart3D;
        private readonly bool isChartBar;
        private readonly bool isChartStackedBar;
        private readonly bool isChartPie;
        private readonly bool isChartLine;
        private readonly bool isChartTitleVisible;
        private readonly bool isChartLegendVisible;
        private readonly bool isChartBackgroundVisible;
        private readonly bool isChartAxeXVisible;
        private readonly bool isChartAxeYVisible;
        private readonly bool isChartAxeXLabelsVisible;
        private readonly bool isChartAxeYLabelsVisible;
        private readonly bool isChartDataAreaVisible;
        private readonly bool isChartVGridVisible;
        private readonly bool isChartHGridVisible;
        private readonly bool isChartHGridWallVisible;
        private readonly bool isChartVGridWallVisible;
        /// <summary>
        /// isShowPageHeader and isShowPageFooter are positions 36 and 37. They are stored apart
        /// from isGridPageHeader and isGridPageFooter at 15 and 17, and no code here keeps the two
        /// pairs in step.
        /// </summary>
        private readonly bool isShowPageHeader;
        private readonly bool isShowPageFooter;
        /// <summary>
        /// isImage is position 38 and canShowDetailsRow 39. avoidBreakingGridRows at 40 and
        /// repositoryLinkActive at 41 are the two names without a can or is prefix; their getters,
        /// setters, eq helpers and ToString labels still follow the field name exactly.
        /// </summary>
        private readonly bool isImage;
        private readonly bool canShowDetailsRow;
        private readonly bool avoidBreakingGridRows;
        private readonly bool repositoryLinkActive;
        /// <summary>
        /// canAddAgrFuncGeneral and canAddAgrFuncMath are positions 42 and 43. One being false does
        /// not force the other, so a record may allow either kind alone.
        /// </summary>
        private readonly bool canAddAgrFuncGeneral;
        private readonly bool canAddAgrFuncMath;
        /// <summary>
        /// canFilter, canExprFilter, canSort and canDefaultSort are positions 44 to 47. The class
        /// does not make canExprFilter depend on canFilter, or canDefaultSort on canSort; each is
        /// set, compared and hashed on its own.
        /// </summary>
        private readonly bool canFilter;
        private readonly bool canExprFilter;
        private readonly bool canSort;
        private readonly bool canDefaultSort;
        /// <summary>
        /// canEditBarcode is position 48, the last of the 48 flags declared before insert. The
        /// first 48 ensure calls in create line up with positions 1 to 48, so a new check for one
        /// of these parameters belongs at the matching place in that run.
        /// </summary>
        private readonly bool canEditBarcode;
        /// <summary>
        /// This field must never be null. create and setInsert enforce that, and GetHashCode
        /// depends on it.
        /// </summary>
        private readonly InsertState insert;
        /// <summary>
        /// canSplit and canMerge are positions 50 and 51, between insert at 49 and undo at 52.
        /// Because insert and undo have types of their own, the compiler rejects an argument list
        /// that shifts either of them, which gives every argument list two fixed checkpoints.
        /// </summary>
        private readonly bool canSplit;
        private readonly bool canMerge;
        /// <summary>
        /// This field must never be null. create and setUndo enforce that, and GetHashCode depends
        /// on it.
        /// </summary>
        private readonly UndoState undo;
        /// <summary>
        /// canChangeBorders is position 53 and opens the final run of 11 flags that ends with
        /// isAnalysisEnabled at 63. These 11 come after undo in every argument list, in the hash
        /// chain and in the ToString output.
        /// </summary>
        private readonly bool canChangeBorders;
        private readonly bool canChangeBackgroundStyle;
        private readonly bool canChangeGridIntoChart;
        private readonly bool canAlignCell;
        private readonly bool canChangeRowHeight;
        private readonly bool canExpandAggregation;
        /// <summary>
        /// isDatetimeType and isNumberType are positions 59 and 60. No check compares them, so one
        /// record can hold both as true, or both as false.
        /// </summary>
        private readonly bool isDatetimeType;
        private readonly bool isNumberType;
        private readonly bool isFontAvailable;
        private readonly bool isFormatExpr;
        /// <summary>
        /// isAnalysisEnabled is position 63, the last field. A field added after it needs a
        /// constructor parameter and an assignment, plus a matching argument in create and in each
        /// of the 63 setter calls, on top of the equality, text and hash changes noted on eq.
        /// </summary>
        private readonly bool isAnalysisEnabled;
        
        /// <summary>
        /// This constructor stores every argument as given and validates nothing. Callers must
        /// check insert and undo first, as create and the setters do. The parameter order is shared
        /// by create and all 63 setter calls. Because nearly every argument is a bool, swapping two
        /// positions still compiles and silently moves values between fields.
        /// </summary>
        private ActionsEnabled(bool canGroupByExpr, bool canGroupByEntity, bool canUngroup, bool canAddGroupItemByExpr, bool canAddGroupItemByEntity, bool canRemoveGroupItem, bool canShowGroupByDialog, bool canAddMultipleGroupItems, bool canCopy, bool canCut, bool canPaste, bool canChangeColumnWidth, bool isGrid, bool isGridHeader, bool isGridPageHeader, bool isGridFooter, bool isGridPageFooter, bool isChart, bool isChart3D, bool isChartBar, bool isChartStackedBar, bool isChartPie, bool isChartLine, bool isChartTitleVisible, bool isChartLegendVisible, bool isChartBackgroundVisible, bool isChartAxeXVisible, bool isChartAxeYVisible, bool isChartAxeXLabelsVisible, bool isChartAxeYLabelsVisible, bool isChartDataAreaVisible, bool isChartVGridVisible, bool isChartHGridVisible, bool isChartHGridWallVisible, bool isChartVGridWallVisible, bool isShowPageHeader, bool isShowPageFooter, bool isImage, bool canShowDetailsRow, bool avoidBreakingGridRows, bool repositoryLinkActive, bool canAddAgrFuncGeneral, bool canAddAgrFuncMath, bool canFilter, bool canExprFilter, bool canSort, bool canDefaultSort, bool canEditBarcode, InsertState insert, bool canSplit, bool canMerge, UndoState undo, bool canChangeBorders, bool canChangeBackgroundStyle, bool canChangeGridIntoChart, bool canAlignCell, bool canChangeRowHeight, bool canExpandAggregation, bool isDatetimeType, bool isNumberType, bool isFontAvailable, bool isFormatExpr, bool isAnalysisEnabled) {
            
            // Each statement pairs a field with the parameter of the same name, so the order of
            // these 63 assignments has no effect; what matters is the order in which callers pass
            // their arguments. hash is not assigned here, so every new instance starts at the
            // default 0, which GetHashCode reads as not yet computed.
            this.canGroupByExpr = canGroupByExpr;
            this.canGroupByEntity = canGroupByEntity;
            this.canUngroup = canUngroup;
            this.canAddGroupItemByExpr = canAddGroupItemByExpr;
            this.canAddGroupItemByEntity = canAddGroupItemByEntity;
            this.canRemoveGroupItem = canRemoveGroupItem;
            this.canShowGroupByDialog = canShowGroupByDialog;
            this.canAddMultipleGroupItems = canAddMultipleGroupItems;
            this.canCopy = canCopy;
            this.canCut = canCut;
            this.canPaste = canPaste;
            this.canChangeColumnWidth = canChangeColumnWidth;
            this.isGrid = isGrid;
            this.isGridHeader = isGridHeader;
            this.isGridPageHeader = isGridPageHeader;
            this.isGridFooter = isGridFooter;
            this.isGridPageFooter = isGridPageFooter;
            this.isChart = isChart;
            this.isChart3D = isChart3D;
            this.isChartBar = isChartBar;
            this.isChartStackedBar = isChartStackedBar;
            this.isChartPie = isChartPie;
            this.isChartLine = isChartLine;
            this.isChartTitleVisible = isChartTitleVisible;
            this.isChartLegendVisible = isChartLegendVisible;
            this.isChartBackgroundVisible = isChartBackgroundVisible;
            this.isChartAxeXVisible = isChartAxeXVisible;
            this.isChartAxeYVisible = isChartAxeYVisible;
            this.isChartAxeXLabelsVisible = isChartAxeXLabelsVisible;
            this.isChartAxeYLabelsVisible = isChartAxeYLabelsVisible;
            this.isChartDataAreaVisible = isChartDataAreaVisible;
            this.isChartVGridVisible = isChartVGridVisible;
            this.isChartHGridVisible = isChartHGridVisible;
            this.isChartHGridWallVisible = isChartHGridWallVisible;
            this.isChartVGridWallVisible = isChartVGridWallVisible;
            this.isShowPageHeader = isShowPageHeader;
            this.isShowPageFooter = isShowPageFooter;
            this.isImage = isImage;
            this.canShowDetailsRow = canShowDetailsRow;
            this.avoidBreakingGridRows = avoidBreakingGridRows;
            this.repositoryLinkActive = repositoryLinkActive;
            this.canAddAgrFuncGeneral = canAddAgrFuncGeneral;
            this.canAddAgrFuncMath = canAddAgrFuncMath;
            this.canFilter = canFilter;
            this.canExprFilter = canExprFilter;
            this.canSort = canSort;
            this.canDefaultSort = canDefaultSort;
            this.canEditBarcode = canEditBarcode;
            // Every setter except setInsert passes this instance's insert back in at this
            // position, so a value that passed the check in create is carried forward unchanged
            // through any chain of flag setters and setUndo calls.
            this.insert = insert;
            this.canSplit = canSplit;
            this.canMerge = canMerge;
            // setUndo is the only setter that passes a new value at position 52; the other 62
            // setters forward the current undo, so every record derived from one create call keeps
            // that UndoState until setUndo replaces it.
            this.undo = undo;
            this.canChangeBorders = canChangeBorders;
            this.canChangeBackgroundStyle = canChangeBackgroundStyle;
            this.canChangeGridIntoChart = canChangeGridIntoChart;
            this.canAlignCell = canAlignCell;
            this.canChangeRowHeight = canChangeRowHeight;
            this.canExpandAggregation = canExpandAggregation;
            this.isDatetimeType = isDatetimeType;
            this.isNumberType = isNumberType;
            this.isFontAvailable = isFontAvailable;
            this.isFormatExpr = isFormatExpr;
            // isAnalysisEnabled is the 63rd and last assignment. A new field needs its own line
            // here as well as a parameter, or it stays at its default, false for a bool and null
            // for a reference, in every instance.
            this.isAnalysisEnabled = isAnalysisEnabled;
        }
        
        /// <summary>
        /// This is the public factory; the constructor is private. Only insert and undo are
        /// actually validated; every other line passes a constant true. Because every setter also
        /// builds through the constructor, the non-null rule for insert and undo holds for every
        /// instance, and GetHashCode depends on it.
        /// </summary>
        public static ActionsEnabled create(bool canGroupByExpr, bool canGroupByEntity, bool canUngroup, bool canAddGroupItemByExpr, bool canAddGroupItemByEntity, bool canRemoveGroupItem, bool canShowGroupByDialog, bool canAddMultipleGroupItems, bool canCopy, bool canCut, bool canPaste, bool canChangeColumnWidth, bool isGrid, bool isGridHeader, bool isGridPageHeader, bool isGridFooter, bool isGridPageFooter, bool isChart, bool isChart3D, bool isChartBar, bool isChartStackedBar, bool isChartPie, bool isChartLine, bool isChartTitleVisible, bool isChartLegendVisible, bool isChartBackgroundVisible, bool isChartAxeXVisible, bool isChartAxeYVisible, bool isChartAxeXLabelsVisible, bool isChartAxeYLabelsVisible, bool isChartDataAreaVisible, bool isChartVGridVisible, bool isChartHGridVisible, bool isChartHGridWallVisible, bool isChartVGridWallVisible, bool isShowPageHeader, bool isShowPageFooter, bool isImage, bool canShowDetailsRow, bool avoidBreakingGridRows, bool repositoryLinkActive, bool canAddAgrFuncGeneral, bool canAddAgrFuncMath, bool canFilter, bool canExprFilter, bool canSort, bool canDefaultSort, bool canEditBarcode, InsertState insert, bool canSplit, bool canMerge, UndoState undo, bool canChangeBorders, bool canChangeBackgroundStyle, bool canChangeGridIntoChart, bool canAlignCell, bool canChangeRowHeight, bool canExpandAggregation, bool isDatetimeType, bool isNumberType, bool isFontAvailable, bool isFormatExpr, bool isAnalysisEnabled) {
            
            // One ensure call stands for each parameter, in parameter order: these 48 lines cover
            // canGroupByExpr through canEditBarcode, the insert check is the 49th, two more cover
            // canSplit and canMerge, the undo check is the 52nd, and the last 11 cover
            // canChangeBorders through isAnalysisEnabled. A bool has no null or out-of-range
            // value, so there is nothing to test on those parameters.
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            // This 48th call corresponds to canEditBarcode, the parameter just before insert.
            // Keeping the count in step with the parameter list lets a new condition for a given
            // parameter be placed by its position.
            SchemaException.ensure(true);
            // A null insert is rejected here, before construction. GetHashCode dereferences insert
            // without a check.
            SchemaException.ensure(insert != null);
            // These two calls correspond to canSplit at 50 and canMerge at 51, the flags that sit
            // between insert and undo.
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            // A null undo is rejected here for the same reason as insert.
            SchemaException.ensure(undo != null);
            // The remaining 11 calls correspond to canChangeBorders at 53 through
            // isAnalysisEnabled at 63.
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            // This last call corresponds to isAnalysisEnabled. Both real checks come before the
            // constructor call, so no object is built until insert and undo have been tested; when
            // both are null, the insert check is the one evaluated first.
            SchemaException.ensure(true);

            // The argument order must match the constructor's parameter list exactly. A swapped
            // pair of bools is not a compile error.
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }
        
        /// <summary>
        /// Plain accessor. The eq helpers read fields through these virtual getters, so an override
        /// in a subclass changes equality, whereas GetHashCode reads the fields directly.
        /// </summary>
        public virtual bool getCanGroupByExpr() {
            // The field is readonly, so repeated calls on one instance return the same value.
            return canGroupByExpr;
        }
        
        public virtual bool getCanGroupByEntity() {
            return canGroupByEntity;
        }
        
        public virtual bool getCanUngroup() {
            return canUngroup;
        }
        
        public virtual bool getCanAddGroupItemByExpr() {
            return canAddGroupItemByExpr;
        }
        
        public virtual bool getCanAddGroupItemByEntity() {
            return canAddGroupItemByEntity;
        }
        
        public virtual bool getCanRemoveGroupItem() {
            return canRemoveGroupItem;
        }
        
        public virtual bool getCanShowGroupByDialog() {
            return canShowGroupByDialog;
        }
        
        public virtual bool getCanAddMultipleGroupItems() {
            return canAddMultipleGroupItems;
        }
        
        public virtual bool getCanCopy() {
            return canCopy;
        }
        
        public virtual bool getCanCut() {
            return canCut;
        }
        
        public virtual bool getCanPaste() {
            return canPaste;
        }
        
        public virtual bool getCanChangeColumnWidth() {
            return canChangeColumnWidth;
        }
        
        public virtual bool getIsGrid() {
            return isGrid;
        }
        
        public virtual bool getIsGridHeader() {
            return isGridHeader;
        }
        
        public virtual bool getIsGridPageHeader() {
            return isGridPageHeader;
        }
        
        public virtual bool getIsGridFooter() {
            return isGridFooter;
        }
        
        public virtual bool getIsGridPageFooter() {
            return isGridPageFooter;
        }
        
        public virtual bool getIsChart() {
            return isChart;
        }
        
        public virtual bool getIsChart3D() {
            return isChart3D;
        }
        
        public virtual bool getIsChartBar() {
            return isChartBar;
        }
        
        public virtual bool getIsChartStackedBar() {
            return isChartStackedBar;
        }
        
        public virtual bool getIsChartPie() {
            return isChartPie;
        }
        
        public virtual bool getIsChartLine() {
            return isChartLine;
        }
        
        public virtual bool getIsChartTitleVisible() {
            return isChartTitleVisible;
        }
        
        public virtual bool getIsChartLegendVisible() {
            return isChartLegendVisible;
        }
        
        public virtual bool getIsChartBackgroundVisible() {
            return isChartBackgroundVisible;
        }
        
        public virtual bool getIsChartAxeXVisible() {
            return isChartAxeXVisible;
        }
        
        public virtual bool getIsChartAxeYVisible() {
            return isChartAxeYVisible;
        }
        
        public virtual bool getIsChartAxeXLabelsVisible() {
            return isChartAxeXLabelsVisible;
        }
        
        public virtual bool getIsChartAxeYLabelsVisible() {
            return isChartAxeYLabelsVisible;
        }
        
        public virtual bool getIsChartDataAreaVisible() {
            return isChartDataAreaVisible;
        }
        
        public virtual bool getIsChartVGridVisible() {
            return isChartVGridVisible;
        }
        
        public virtual bool getIsChartHGridVisible() {
            return isChartHGridVisible;
        }
        
        public virtual bool getIsChartHGridWallVisible() {
            return isChartHGridWallVisible;
        }
        
        public virtual bool getIsChartVGridWallVisible() {
            return isChartVGridWallVisible;
        }
        
        public virtual bool getIsShowPageHeader() {
            return isShowPageHeader;
        }
        
        public virtual bool getIsShowPageFooter() {
            return isShowPageFooter;
        }
        
        public virtual bool getIsImage() {
            return isImage;
        }
        
        public virtual bool getCanShowDetailsRow() {
            return canShowDetailsRow;
        }
        
        public virtual bool getAvoidBreakingGridRows() {
            return avoidBreakingGridRows;
        }
        
        public virtual bool getRepositoryLinkActive() {
            return repositoryLinkActive;
        }
        
        public virtual bool getCanAddAgrFuncGeneral() {
            return canAddAgrFuncGeneral;
        }
        
        public virtual bool getCanAddAgrFuncMath() {
            return canAddAgrFuncMath;
        }
        
        public virtual bool getCanFilter() {
            return canFilter;
        }
        
        public virtual bool getCanExprFilter() {
            return canExprFilter;
        }
        
        public virtual bool getCanSort() {
            return canSort;
        }
        
        public virtual bool getCanDefaultSort() {
            return canDefaultSort;
        }
        
        public virtual bool getCanEditBarcode() {
            return canEditBarcode;
        }
        
        /// <summary>
        /// A record derived from this one through any setter other than setInsert returns this same
        /// InsertState, because the flag setters and setUndo forward the field unchanged.
        /// </summary>
        public virtual InsertState getInsert() {
            return insert;
        }
        
        public virtual bool getCanSplit() {
            return canSplit;
        }
        
        public virtual bool getCanMerge() {
            return canMerge;
        }
        
        /// <summary>
        /// setUndo is the only setter that gives a derived record a different UndoState; the other
        /// 62 setters pass this value along.
        /// </summary>
        public virtual UndoState getUndo() {
            return undo;
        }
        
        public virtual bool getCanChangeBorders() {
            return canChangeBorders;
        }
        
        public virtual bool getCanChangeBackgroundStyle() {
            return canChangeBackgroundStyle;
        }
        
        public virtual bool getCanChangeGridIntoChart() {
            return canChangeGridIntoChart;
        }
        
        public virtual bool getCanAlignCell() {
            return canAlignCell;
        }
        
        public virtual bool getCanChangeRowHeight() {
            return canChangeRowHeight;
        }
        
        public virtual bool getCanExpandAggregation() {
            return canExpandAggregation;
        }
        
        public virtual bool getIsDatetimeType() {
            return isDatetimeType;
        }
        
        public virtual bool getIsNumberType() {
            return isNumberType;
        }
        
        public virtual bool getIsFontAvailable() {
            return isFontAvailable;
        }
        
        public virtual bool getIsFormatExpr() {
            return isFormatExpr;
        }
        
        public virtual bool getIsAnalysisEnabled() {
            return isAnalysisEnabled;
        }

        /// <summary>
        /// This is a copy-on-write setter: it returns a new instance and leaves this one unchanged.
        /// The parameter shadows the field of the same name. In the constructor call below, that
        /// name therefore carries the new value, while every other name reads the current field.
        /// </summary>
        public virtual ActionsEnabled setCanGroupByExpr(bool canGroupByExpr) {
            // The constant true means this setter accepts either bool, including the one already
            // stored. A call such as setCanGroupByExpr(getCanGroupByExpr()) still builds a new
            // instance, which eq reports equal to this one while a reference comparison sees two
            // objects.
            SchemaException.ensure(true);
            
            // Only the position of canGroupByExpr takes the parameter; all the others copy fields
            // from this instance. The new object starts with hash 0 and computes its own hash
            // lazily.
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// canGroupByEntity is argument 2 of 63. The argument list below is character for character
        /// the same as in every other setter; which position takes the new value depends only on
        /// which field name the parameter shadows, so a copied setter works only if its parameter
        /// is named exactly like its field.
        /// </summary>
        public virtual ActionsEnabled setCanGroupByEntity(bool canGroupByEntity) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// canUngroup is argument 3. Calls chain: x.setCanGroupByExpr(true).setCanUngroup(false)
        /// builds two instances, the first carrying the new canGroupByExpr and the second copying
        /// that value forward while replacing canUngroup; x itself keeps both of its old values.
        /// </summary>
        public virtual ActionsEnabled setCanUngroup(bool canUngroup) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// canAddGroupItemByExpr is argument 4. If this parameter were renamed, the argument list
        /// would read this instance's canAddGroupItemByExpr field at position 4, the compiler would
        /// raise no error, and the method would return an unchanged copy.
        /// </summary>
        public virtual ActionsEnabled setCanAddGroupItemByExpr(bool canAddGroupItemByExpr) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// canAddGroupItemByEntity is argument 5. Setting k flags one call at a time allocates k
        /// instances of 63 fields each, while one create call with all 63 values allocates a single
        /// instance; changing five flags this way leaves four intermediate records behind.
        /// </summary>
        public virtual ActionsEnabled setCanAddGroupItemByEntity(bool canAddGroupItemByEntity) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// canRemoveGroupItem is argument 6. The returned instance computes its hash afresh, but
        /// that hash depends only on the field values and on the hashes of insert and undo, so when
        /// the new flag equals the old one it arrives at the same hash as this instance, as long as
        /// InsertState and UndoState hash stably.
        /// </summary>
        public virtual ActionsEnabled setCanRemoveGroupItem(bool canRemoveGroupItem) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// canShowGroupByDialog is argument 7. This instance is not touched, so code still holding
        /// the old reference keeps seeing the old value; only callers that store the returned
        /// object see the change.
        /// </summary>
        public virtual ActionsEnabled setCanShowGroupByDialog(bool canShowGroupByDialog) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// canAddMultipleGroupItems is argument 8, closing positions 1 to 8. Like every setter it
        /// is virtual, yet only a type nested inside ActionsEnabled could override it, because the
        /// one constructor is private and a derived class must be able to call a base constructor.
        /// </summary>
        public virtual ActionsEnabled setCanAddMultipleGroupItems(bool canAddMultipleGroupItems) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// canCopy is argument 9. No other flag is adjusted: setCanCopy(false) leaves canCut and
        /// canPaste, at 10 and 11, exactly as they were.
        /// </summary>
        public virtual ActionsEnabled setCanCopy(bool canCopy) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// canCut is argument 10. The value is stored as given; the class draws no link between cut
        /// and copy, so a record may allow cut while canCopy is false.
        /// </summary>
        public virtual ActionsEnabled setCanCut(bool canCut) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// canPaste is argument 11. It is compared by its own eq helper and hashed apart from
        /// canCopy and canCut, so toggling it alone yields a record that eq reports different from
        /// this one.
        /// </summary>
        public virtual ActionsEnabled setCanPaste(bool canPaste) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// canChangeColumnWidth is argument 12, the last before the grid flags at 13 to 17.
        /// canChangeRowHeight, the other sizing flag by name, is set separately at position 57.
        /// </summary>
        public virtual ActionsEnabled setCanChangeColumnWidth(bool canChangeColumnWidth) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// isGrid is argument 13. Turning it off leaves isGridHeader through isGridPageFooter, at
        /// 14 to 17, with their old values; they still count in eq, ToString and the hash, and
        /// isChart at 18 is not touched either.
        /// </summary>
        public virtual ActionsEnabled setIsGrid(bool isGrid) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// isGridHeader is argument 14. It is independent of isGrid, so a record can hold
        /// isGridHeader true while isGrid is false.
        /// </summary>
        public virtual ActionsEnabled setIsGridHeader(bool isGridHeader) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// isGridPageHeader is argument 15. isShowPageHeader at 36 is a separate field with its own
        /// setter, and this call leaves it unchanged.
        /// </summary>
        public virtual ActionsEnabled setIsGridPageHeader(bool isGridPageHeader) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// isGridFooter is argument 16, the footer counterpart by name of isGridHeader at 14; each
        /// has its own setter and neither follows the other.
        /// </summary>
        public virtual ActionsEnabled setIsGridFooter(bool isGridFooter) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// isGridPageFooter is argument 17, the last of the grid run; isShowPageFooter at 37 is not
        /// changed by this call.
        /// </summary>
        public virtual ActionsEnabled setIsGridPageFooter(bool isGridPageFooter) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// isChart is argument 18. Switching it leaves the chart type and visibility flags at 19 to
        /// 35 as they were, and isGrid keeps its value, so turning isChart on does not turn isGrid
        /// off.
        /// </summary>
        public virtual ActionsEnabled setIsChart(bool isChart) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// isChart3D is argument 19. It is stored next to the chart type flags but set apart from
        /// them; no chart type is implied or cleared by it.
        /// </summary>
        public virtual ActionsEnabled setIsChart3D(bool isChart3D) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// isChartBar is argument 20. Setting it true does not clear isChartStackedBar, isChartPie
        /// or isChartLine; moving from one chart type to another takes one setter call per flag,
        /// each building its own instance.
        /// </summary>
        public virtual ActionsEnabled setIsChartBar(bool isChartBar) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// isChartStackedBar is argument 21 and is independent of isChartBar at 20; both may be
        /// true in one record.
        /// </summary>
        public virtual ActionsEnabled setIsChartStackedBar(bool isChartStackedBar) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// isChartPie is argument 22. The axis and grid flags at 27 to 35 keep their values when it
        /// is set, whatever chart type results.
        /// </summary>
        public virtual ActionsEnabled setIsChartPie(bool isChartPie) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// isChartLine is argument 23, the last of the four chart type flags; the visibility flags
        /// start at 24.
        /// </summary>
        public virtual ActionsEnabled setIsChartLine(bool isChartLine) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// isChartTitleVisible is argument 24, first of the twelve visibility flags that run to
        /// isChartVGridWallVisible at 35.
        /// </summary>
        public virtual ActionsEnabled setIsChartTitleVisible(bool isChartTitleVisible) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// isChartLegendVisible is argument 25. Flipping any single flag complements the XOR chain,
        /// so the new instance's hash always differs from this one's: a chain of r becomes ~r, and
        /// even when one side hits the zero fallback the other side is -1, not TYPE_HASH.
        /// </summary>
        public virtual ActionsEnabled setIsChartLegendVisible(bool isChartLegendVisible) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// isChartBackgroundVisible is argument 26; isChartDataAreaVisible at 31 is a separate flag
        /// and keeps its value here.
        /// </summary>
        public virtual ActionsEnabled setIsChartBackgroundVisible(bool isChartBackgroundVisible) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// isChartAxeXVisible is argument 27. Hiding the axis does not hide its labels:
        /// isChartAxeXLabelsVisible at 29 keeps its value and has its own setter.
        /// </summary>
        public virtual ActionsEnabled setIsChartAxeXVisible(bool isChartAxeXVisible) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// isChartAxeYVisible is argument 28; the Y labels flag at 30 is likewise left as it was.
        /// </summary>
        public virtual ActionsEnabled setIsChartAxeYVisible(bool isChartAxeYVisible) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// isChartAxeXLabelsVisible is argument 29. A record may hold the labels visible while the
        /// X axis flag at 27 is false; no check here rejects that combination.
        /// </summary>
        public virtual ActionsEnabled setIsChartAxeXLabelsVisible(bool isChartAxeXLabelsVisible) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// isChartAxeYLabelsVisible is argument 30, paired by name with isChartAxeYVisible at 28
        /// but not linked to it.
        /// </summary>
        public virtual ActionsEnabled setIsChartAxeYLabelsVisible(bool isChartAxeYLabelsVisible) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// isChartDataAreaVisible is argument 31. It sits between the label flags and the grid-line
        /// flags in every argument list, in the hash chain and in the ToString output.
        /// </summary>
        public virtual ActionsEnabled setIsChartDataAreaVisible(bool isChartDataAreaVisible) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// isChartVGridVisible is argument 32. Its wall flag isChartVGridWallVisible is at 35, not
        /// next to it, with the H pair at 33 and 34 in between, so the V values do not sit together
        /// in argument lists.
        /// </summary>
        public virtual ActionsEnabled setIsChartVGridVisible(bool isChartVGridVisible) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// isChartHGridVisible is argument 33, immediately followed by its wall flag at 34.
        /// </summary>
        public virtual ActionsEnabled setIsChartHGridVisible(bool isChartHGridVisible) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// isChartHGridWallVisible is argument 34. The wall flags run H before V, while the
        /// grid-line flags run V before H at 32 and 33; argument lists written by hand have to
        /// follow that mixed order.
        /// </summary>
        public virtual ActionsEnabled setIsChartHGridWallVisible(bool isChartHGridWallVisible) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// isChartVGridWallVisible is argument 35, the last chart value; the page header flag
        /// follows at 36.
        /// </summary>
        public virtual ActionsEnabled setIsChartVGridWallVisible(bool isChartVGridWallVisible) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// isShowPageHeader is argument 36. It is independent of isGridPageHeader at 15; setting
        /// one leaves the other unchanged.
        /// </summary>
        public virtual ActionsEnabled setIsShowPageHeader(bool isShowPageHeader) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// isShowPageFooter is argument 37, independent of isGridPageFooter at 17.
        /// </summary>
        public virtual ActionsEnabled setIsShowPageFooter(bool isShowPageFooter) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// isImage is argument 38. Setting it true leaves isGrid and isChart as they were, so a
        /// record may report grid, chart and image at once.
        /// </summary>
        public virtual ActionsEnabled setIsImage(bool isImage) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// canShowDetailsRow is argument 39. It is stored and compared like every other flag; the
        /// class attaches no condition on isGrid to it.
        /// </summary>
        public virtual ActionsEnabled setCanShowDetailsRow(bool canShowDetailsRow) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// avoidBreakingGridRows is argument 40. Its name lacks the can or is prefix, yet the
        /// setter, getter, eq helper and ToString label all follow the field name, as with the
        /// rest.
        /// </summary>
        public virtual ActionsEnabled setAvoidBreakingGridRows(bool avoidBreakingGridRows) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// repositoryLinkActive is argument 41, the second field named without a can or is prefix;
        /// its label in ToString is repositoryLinkActive=.
        /// </summary>
        public virtual ActionsEnabled setRepositoryLinkActive(bool repositoryLinkActive) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// canAddAgrFuncGeneral is argument 42; setting it does not change canAddAgrFuncMath at 43.
        /// </summary>
        public virtual ActionsEnabled setCanAddAgrFuncGeneral(bool canAddAgrFuncGeneral) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// canAddAgrFuncMath is argument 43; the two function flags may hold different values in
        /// one record.
        /// </summary>
        public virtual ActionsEnabled setCanAddAgrFuncMath(bool canAddAgrFuncMath) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// canFilter is argument 44. Turning it off leaves canExprFilter at 45 as it was, so a
        /// record can report expression filtering allowed while canFilter is false.
        /// </summary>
        public virtual ActionsEnabled setCanFilter(bool canFilter) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// canExprFilter is argument 45, set apart from canFilter at 44.
        /// </summary>
        public virtual ActionsEnabled setCanExprFilter(bool canExprFilter) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// canSort is argument 46. canDefaultSort at 47 is not cleared when canSort becomes false.
        /// </summary>
        public virtual ActionsEnabled setCanSort(bool canSort) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// canDefaultSort is argument 47, independent of canSort at 46.
        /// </summary>
        public virtual ActionsEnabled setCanDefaultSort(bool canDefaultSort) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// canEditBarcode is argument 48, the last bool before the insert slot at 49; the current
        /// insert is forwarded unchanged.
        /// </summary>
        public virtual ActionsEnabled setCanEditBarcode(bool canEditBarcode) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// Null is rejected as in create. Without this check, a null could enter through a setter
        /// and break GetHashCode.
        /// </summary>
        public virtual ActionsEnabled setInsert(InsertState insert) {
            // If the new InsertState is eq-equal to the current one, the result is eq-equal to
            // this record and, when InsertState hashes agree with its eq, hashes the same,
            // although it is a separate object.
            SchemaException.ensure(insert != null);
            
            // The new insert takes position 49 of the argument list; every other value is copied
            // from this instance.
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// canSplit is argument 50, the first position after insert. Both object fields are
        /// forwarded, so this setter cannot change insert or undo.
        /// </summary>
        public virtual ActionsEnabled setCanSplit(bool canSplit) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// canMerge is argument 51, just before undo at 52. canSplit and canMerge are independent,
        /// so a record may allow one and not the other.
        /// </summary>
        public virtual ActionsEnabled setCanMerge(bool canMerge) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// Null is rejected as in create, which keeps the non-null invariant that GetHashCode
        /// relies on.
        /// </summary>
        public virtual ActionsEnabled setUndo(UndoState undo) {
            // Passing the current value back, as in setUndo(getUndo()), builds a copy that eq
            // reports equal to this record; undo is the only field this setter can change.
            SchemaException.ensure(undo != null);
            
            // The new undo takes position 52 of the argument list; every other value is copied
            // from this instance.
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// canChangeBorders is argument 53, the first position after undo.
        /// </summary>
        public virtual ActionsEnabled setCanChangeBorders(bool canChangeBorders) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// canChangeBackgroundStyle is argument 54, independent of the border flag at 53.
        /// </summary>
        public virtual ActionsEnabled setCanChangeBackgroundStyle(bool canChangeBackgroundStyle) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// canChangeGridIntoChart is argument 55. The call changes only this flag: neither isGrid
        /// nor isChart is altered.
        /// </summary>
        public virtual ActionsEnabled setCanChangeGridIntoChart(bool canChangeGridIntoChart) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// canAlignCell is argument 56.
        /// </summary>
        public virtual ActionsEnabled setCanAlignCell(bool canAlignCell) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// canChangeRowHeight is argument 57; the column width flag at 12 is left alone.
        /// </summary>
        public virtual ActionsEnabled setCanChangeRowHeight(bool canChangeRowHeight) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// canExpandAggregation is argument 58.
        /// </summary>
        public virtual ActionsEnabled setCanExpandAggregation(bool canExpandAggregation) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// isDatetimeType is argument 59. Setting it true does not reset isNumberType at 60, so
        /// both can be true in one record.
        /// </summary>
        public virtual ActionsEnabled setIsDatetimeType(bool isDatetimeType) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// isNumberType is argument 60, independent of isDatetimeType at 59.
        /// </summary>
        public virtual ActionsEnabled setIsNumberType(bool isNumberType) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// isFontAvailable is argument 61.
        /// </summary>
        public virtual ActionsEnabled setIsFontAvailable(bool isFontAvailable) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// isFormatExpr is argument 62.
        /// </summary>
        public virtual ActionsEnabled setIsFormatExpr(bool isFormatExpr) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// isAnalysisEnabled is argument 63, the last in the list; a field appended after it would
        /// be passed after isAnalysisEnabled here and taken by the constructor as parameter 64.
        /// </summary>
        public virtual ActionsEnabled setIsAnalysisEnabled(bool isAnalysisEnabled) {
            SchemaException.ensure(true);
            
            return new ActionsEnabled(canGroupByExpr, canGroupByEntity, canUngroup, canAddGroupItemByExpr, canAddGroupItemByEntity, canRemoveGroupItem, canShowGroupByDialog, canAddMultipleGroupItems, canCopy, canCut, canPaste, canChangeColumnWidth, isGrid, isGridHeader, isGridPageHeader, isGridFooter, isGridPageFooter, isChart, isChart3D, isChartBar, isChartStackedBar, isChartPie, isChartLine, isChartTitleVisible, isChartLegendVisible, isChartBackgroundVisible, isChartAxeXVisible, isChartAxeYVisible, isChartAxeXLabelsVisible, isChartAxeYLabelsVisible, isChartDataAreaVisible, isChartVGridVisible, isChartHGridVisible, isChartHGridWallVisible, isChartVGridWallVisible, isShowPageHeader, isShowPageFooter, isImage, canShowDetailsRow, avoidBreakingGridRows, repositoryLinkActive, canAddAgrFuncGeneral, canAddAgrFuncMath, canFilter, canExprFilter, canSort, canDefaultSort, canEditBarcode, insert, canSplit, canMerge, undo, canChangeBorders, canChangeBackgroundStyle, canChangeGridIntoChart, canAlignCell, canChangeRowHeight, canExpandAggregation, isDatetimeType, isNumberType, isFontAvailable, isFormatExpr, isAnalysisEnabled);
        }

        /// <summary>
        /// Any non-ActionsEnabled object, including null, fails the is-test and yields false, so eq
        /// is only reached with a valid cast.
        /// </summary>
        public override bool Equals(Object obj) {
            // Hash-based collections such as Dictionary and HashSet pair this override with
            // GetHashCode, so records that eq reports equal have to hash alike; that holds while
            // the getters return the fields and InsertState and UndoState hash consistently with
            // their own eq.
            return obj is ActionsEnabled && eq((ActionsEnabled)obj) ? true : false;
        }

        /// <summary>
        /// This is typed equality. A null argument gives false. The same reference gives true
        /// without comparing 63 fields. Otherwise every field must match, and &amp;&amp; stops at
        /// the first mismatch. A field added to the class must also be added here, in GetHashCode
        /// and in ToString, or equal-looking records will compare or hash inconsistently.
        /// </summary>
        public virtual bool eq(ActionsEnabled obj) {
            // A null argument is answered before any getter call; without this test the first
            // helper would call a getter on a null reference.
            if (obj == null)
                return false;
            // Comparing a record with itself returns true at once. Otherwise the helpers run in
            // field order: records that differ only in canGroupByExpr cost one helper call, while
            // records that differ only in isAnalysisEnabled, or not at all, cost all 63.
            if (this == obj)
                return true;
            
            // The order of the checks does not affect the result, only how soon a mismatch is
            // found.
            return
                eqCanGroupByExpr(this, obj) && eqCanGroupByEntity(this, obj) && eqCanUngroup(this, obj) && eqCanAddGroupItemByExpr(this, obj) && eqCanAddGroupItemByEntity(this, obj) && eqCanRemoveGroupItem(this, obj) && eqCanShowGroupByDialog(this, obj) && eqCanAddMultipleGroupItems(this, obj) && eqCanCopy(this, obj) && eqCanCut(this, obj) && eqCanPaste(this, obj) && eqCanChangeColumnWidth(this, obj) && eqIsGrid(this, obj) && eqIsGridHeader(this, obj) && eqIsGridPageHeader(this, obj) && eqIsGridFooter(this, obj) && eqIsGridPageFooter(this, obj) && eqIsChart(this, obj) && eqIsChart3D(this, obj) && eqIsChartBar(this, obj) && eqIsChartStackedBar(this, obj) && eqIsChartPie(this, obj) && eqIsChartLine(this, obj) && eqIsChartTitleVisible(this, obj) && eqIsChartLegendVisible(this, obj) && eqIsChartBackgroundVisible(this, obj) && eqIsChartAxeXVisible(this, obj) && eqIsChartAxeYVisible(this, obj) && eqIsChartAxeXLabelsVisible(this, obj) && eqIsChartAxeYLabelsVisible(this, obj) && eqIsChartDataAreaVisible(this, obj) && eqIsChartVGridVisible(this, obj) && eqIsChartHGridVisible(this, obj) && eqIsChartHGridWallVisible(this, obj) && eqIsChartVGridWallVisible(this, obj) && eqIsShowPageHeader(this, obj) && eqIsShowPageFooter(this, obj) && eqIsImage(this, obj) && eqCanShowDetailsRow(this, obj) && eqAvoidBreakingGridRows(this, obj) && eqRepositoryLinkActive(this, obj) && eqCanAddAgrFuncGeneral(this, obj) && eqCanAddAgrFuncMath(this, obj) && eqCanFilter(this, obj) && eqCanExprFilter(this, obj) && eqCanSort(this, obj) && eqCanDefaultSort(this, obj) && eqCanEditBarcode(this, obj) && eqInsert(this, obj) && eqCanSplit(this, obj) && eqCanMerge(this, obj) && eqUndo(this, obj) && eqCanChangeBorders(this, obj) && eqCanChangeBackgroundStyle(this, obj) && eqCanChangeGridIntoChart(this, obj) && eqCanAlignCell(this, obj) && eqCanChangeRowHeight(this, obj) && eqCanExpandAggregation(this, obj) && eqIsDatetimeType(this, obj) && eqIsNumberType(this, obj) && eqIsFontAvailable(this, obj) && eqIsFormatExpr(this, obj) && eqIsAnalysisEnabled(this, obj)
                ? true : false;
        }
        
        /// <summary>
        /// This helper compares one flag. The others follow the same pattern, with a ternary that
        /// only restates ==.
        /// </summary>
        private static bool eqCanGroupByExpr(ActionsEnabled o1, ActionsEnabled o2) {
            // The helper is static and takes both records as arguments; eq passes this as o1, so
            // for a.eq(b) the values compared are a.getCanGroupByExpr() and b.getCanGroupByExpr().
            bool f1 = o1.getCanGroupByExpr();
            bool f2 = o2.getCanGroupByExpr();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqCanGroupByEntity(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getCanGroupByEntity();
            bool f2 = o2.getCanGroupByEntity();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqCanUngroup(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getCanUngroup();
            bool f2 = o2.getCanUngroup();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqCanAddGroupItemByExpr(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getCanAddGroupItemByExpr();
            bool f2 = o2.getCanAddGroupItemByExpr();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqCanAddGroupItemByEntity(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getCanAddGroupItemByEntity();
            bool f2 = o2.getCanAddGroupItemByEntity();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqCanRemoveGroupItem(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getCanRemoveGroupItem();
            bool f2 = o2.getCanRemoveGroupItem();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqCanShowGroupByDialog(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getCanShowGroupByDialog();
            bool f2 = o2.getCanShowGroupByDialog();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqCanAddMultipleGroupItems(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getCanAddMultipleGroupItems();
            bool f2 = o2.getCanAddMultipleGroupItems();
            return f1 == f2 ? true : false;
        }
        
        /// <summary>
        /// eqCanCopy is the 9th test in eq; two records that first differ at canCopy cost nine
        /// helper calls before eq returns false.
        /// </summary>
        private static bool eqCanCopy(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getCanCopy();
            bool f2 = o2.getCanCopy();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqCanCut(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getCanCut();
            bool f2 = o2.getCanCut();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqCanPaste(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getCanPaste();
            bool f2 = o2.getCanPaste();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqCanChangeColumnWidth(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getCanChangeColumnWidth();
            bool f2 = o2.getCanChangeColumnWidth();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqIsGrid(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getIsGrid();
            bool f2 = o2.getIsGrid();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqIsGridHeader(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getIsGridHeader();
            bool f2 = o2.getIsGridHeader();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqIsGridPageHeader(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getIsGridPageHeader();
            bool f2 = o2.getIsGridPageHeader();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqIsGridFooter(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getIsGridFooter();
            bool f2 = o2.getIsGridFooter();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqIsGridPageFooter(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getIsGridPageFooter();
            bool f2 = o2.getIsGridPageFooter();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqIsChart(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getIsChart();
            bool f2 = o2.getIsChart();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqIsChart3D(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getIsChart3D();
            bool f2 = o2.getIsChart3D();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqIsChartBar(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getIsChartBar();
            bool f2 = o2.getIsChartBar();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqIsChartStackedBar(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getIsChartStackedBar();
            bool f2 = o2.getIsChartStackedBar();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqIsChartPie(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getIsChartPie();
            bool f2 = o2.getIsChartPie();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqIsChartLine(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getIsChartLine();
            bool f2 = o2.getIsChartLine();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqIsChartTitleVisible(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getIsChartTitleVisible();
            bool f2 = o2.getIsChartTitleVisible();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqIsChartLegendVisible(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getIsChartLegendVisible();
            bool f2 = o2.getIsChartLegendVisible();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqIsChartBackgroundVisible(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getIsChartBackgroundVisible();
            bool f2 = o2.getIsChartBackgroundVisible();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqIsChartAxeXVisible(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getIsChartAxeXVisible();
            bool f2 = o2.getIsChartAxeXVisible();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqIsChartAxeYVisible(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getIsChartAxeYVisible();
            bool f2 = o2.getIsChartAxeYVisible();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqIsChartAxeXLabelsVisible(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getIsChartAxeXLabelsVisible();
            bool f2 = o2.getIsChartAxeXLabelsVisible();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqIsChartAxeYLabelsVisible(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getIsChartAxeYLabelsVisible();
            bool f2 = o2.getIsChartAxeYLabelsVisible();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqIsChartDataAreaVisible(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getIsChartDataAreaVisible();
            bool f2 = o2.getIsChartDataAreaVisible();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqIsChartVGridVisible(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getIsChartVGridVisible();
            bool f2 = o2.getIsChartVGridVisible();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqIsChartHGridVisible(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getIsChartHGridVisible();
            bool f2 = o2.getIsChartHGridVisible();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqIsChartHGridWallVisible(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getIsChartHGridWallVisible();
            bool f2 = o2.getIsChartHGridWallVisible();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqIsChartVGridWallVisible(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getIsChartVGridWallVisible();
            bool f2 = o2.getIsChartVGridWallVisible();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqIsShowPageHeader(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getIsShowPageHeader();
            bool f2 = o2.getIsShowPageHeader();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqIsShowPageFooter(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getIsShowPageFooter();
            bool f2 = o2.getIsShowPageFooter();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqIsImage(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getIsImage();
            bool f2 = o2.getIsImage();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqCanShowDetailsRow(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getCanShowDetailsRow();
            bool f2 = o2.getCanShowDetailsRow();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqAvoidBreakingGridRows(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getAvoidBreakingGridRows();
            bool f2 = o2.getAvoidBreakingGridRows();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqRepositoryLinkActive(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getRepositoryLinkActive();
            bool f2 = o2.getRepositoryLinkActive();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqCanAddAgrFuncGeneral(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getCanAddAgrFuncGeneral();
            bool f2 = o2.getCanAddAgrFuncGeneral();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqCanAddAgrFuncMath(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getCanAddAgrFuncMath();
            bool f2 = o2.getCanAddAgrFuncMath();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqCanFilter(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getCanFilter();
            bool f2 = o2.getCanFilter();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqCanExprFilter(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getCanExprFilter();
            bool f2 = o2.getCanExprFilter();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqCanSort(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getCanSort();
            bool f2 = o2.getCanSort();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqCanDefaultSort(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getCanDefaultSort();
            bool f2 = o2.getCanDefaultSort();
            return f1 == f2 ? true : false;
        }
        
        /// <summary>
        /// eqCanEditBarcode is the 48th test; eqInsert follows as the 49th, the first test that
        /// compares objects rather than flags.
        /// </summary>
        private static bool eqCanEditBarcode(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getCanEditBarcode();
            bool f2 = o2.getCanEditBarcode();
            return f1 == f2 ? true : false;
        }
        
        /// <summary>
        /// The null branches cannot be reached for instances built through create or setInsert,
        /// because both reject null. They keep eq total if that ever changes. Comparison goes
        /// through InsertState.eq, not reference identity.
        /// </summary>
        private static bool eqInsert(ActionsEnabled o1, ActionsEnabled o2) {
            InsertState f1 = o1.getInsert();
            InsertState f2 = o2.getInsert();
            // When f1 is not null, && tests f2 != null before calling f1.eq(f2), so InsertState.eq
            // is never handed null from here. For a.eq(b) the call is a's insert asked about b's
            // insert, so ActionsEnabled.eq is symmetric only as far as InsertState.eq is.
            return f1 == null ? f2 == null ? true : false : f2 != null && f1.eq(f2) ? true : false;
        }
        
        private static bool eqCanSplit(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getCanSplit();
            bool f2 = o2.getCanSplit();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqCanMerge(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getCanMerge();
            bool f2 = o2.getCanMerge();
            return f1 == f2 ? true : false;
        }
        
        /// <summary>
        /// Same shape as eqInsert. UndoState values are compared with eq, so two separately built
        /// but equal undo states make the records equal.
        /// </summary>
        private static bool eqUndo(ActionsEnabled o1, ActionsEnabled o2) {
            UndoState f1 = o1.getUndo();
            UndoState f2 = o2.getUndo();
            // The tests run in the same order as in eqInsert, with a's undo asked about b's undo.
            // Records holding distinct UndoState objects that eq reports equal hash alike only if
            // UndoState.GetHashCode agrees with that eq.
            return f1 == null ? f2 == null ? true : false : f2 != null && f1.eq(f2) ? true : false;
        }
        
        private static bool eqCanChangeBorders(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getCanChangeBorders();
            bool f2 = o2.getCanChangeBorders();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqCanChangeBackgroundStyle(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getCanChangeBackgroundStyle();
            bool f2 = o2.getCanChangeBackgroundStyle();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqCanChangeGridIntoChart(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getCanChangeGridIntoChart();
            bool f2 = o2.getCanChangeGridIntoChart();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqCanAlignCell(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getCanAlignCell();
            bool f2 = o2.getCanAlignCell();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqCanChangeRowHeight(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getCanChangeRowHeight();
            bool f2 = o2.getCanChangeRowHeight();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqCanExpandAggregation(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getCanExpandAggregation();
            bool f2 = o2.getCanExpandAggregation();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqIsDatetimeType(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getIsDatetimeType();
            bool f2 = o2.getIsDatetimeType();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqIsNumberType(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getIsNumberType();
            bool f2 = o2.getIsNumberType();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqIsFontAvailable(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getIsFontAvailable();
            bool f2 = o2.getIsFontAvailable();
            return f1 == f2 ? true : false;
        }
        
        private static bool eqIsFormatExpr(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getIsFormatExpr();
            bool f2 = o2.getIsFormatExpr();
            return f1 == f2 ? true : false;
        }
        
        /// <summary>
        /// eqIsAnalysisEnabled is the 63rd and last test; eq reaches it only when all 62 earlier
        /// fields match.
        /// </summary>
        private static bool eqIsAnalysisEnabled(ActionsEnabled o1, ActionsEnabled o2) {
            bool f1 = o1.getIsAnalysisEnabled();
            bool f2 = o2.getIsAnalysisEnabled();
            return f1 == f2 ? true : false;
        }
        
        /// <summary>
        /// The text is written in field-declaration order as name=value pairs, separated by ", "
        /// and wrapped in braces. The bools are passed to the boolean overload of append.
        /// </summary>
        public override String ToString() {
            // StringBuffer here is the java.lang class from the J# libraries, so its append
            // overloads follow Java: a bool is written as true or false in lower case.
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            // Output begins {canGroupByExpr=true, canGroupByEntity=false, and so on, and ends with
            // isAnalysisEnabled=false} for a record with those values, holding 63 pairs and 62
            // separators.
            sb.append("{");
            sb.append("canGroupByExpr=");
            // Values come through the getters rather than the fields, so an override of a getter
            // changes the text printed for that field.
            sb.append(getCanGroupByExpr());
            // Each separator is written after its pair, so a new field needs its label, value and
            // separator lines added together.
            sb.append(", ");
            sb.append("canGroupByEntity=");
            sb.append(getCanGroupByEntity());
            sb.append(", ");
            sb.append("canUngroup=");
            sb.append(getCanUngroup());
            sb.append(", ");
            sb.append("canAddGroupItemByExpr=");
            sb.append(getCanAddGroupItemByExpr());
            sb.append(", ");
            sb.append("canAddGroupItemByEntity=");
            sb.append(getCanAddGroupItemByEntity());
            sb.append(", ");
            sb.append("canRemoveGroupItem=");
            sb.append(getCanRemoveGroupItem());
            sb.append(", ");
            sb.append("canShowGroupByDialog=");
            sb.append(getCanShowGroupByDialog());
            sb.append(", ");
            sb.append("canAddMultipleGroupItems=");
            sb.append(getCanAddMultipleGroupItems());
            sb.append(", ");
            sb.append("canCopy=");
            sb.append(getCanCopy());
            sb.append(", ");
            sb.append("canCut=");
            sb.append(getCanCut());
            sb.append(", ");
            sb.append("canPaste=");
            sb.append(getCanPaste());
            sb.append(", ");
            // The labels are literal strings; renaming a field leaves its old label here until
            // this string is edited too.
            sb.append("canChangeColumnWidth=");
            sb.append(getCanChangeColumnWidth());
            sb.append(", ");
            sb.append("isGrid=");
            sb.append(getIsGrid());
            sb.append(", ");
            sb.append("isGridHeader=");
            sb.append(getIsGridHeader());
            sb.append(", ");
            sb.append("isGridPageHeader=");
            sb.append(getIsGridPageHeader());
            sb.append(", ");
            sb.append("isGridFooter=");
            sb.append(getIsGridFooter());
            sb.append(", ");
            sb.append("isGridPageFooter=");
            sb.append(getIsGridPageFooter());
            sb.append(", ");
            sb.append("isChart=");
            sb.append(getIsChart());
            sb.append(", ");
            sb.append("isChart3D=");
            sb.append(getIsChart3D());
            sb.append(", ");
            sb.append("isChartBar=");
            sb.append(getIsChartBar());
            sb.append(", ");
            sb.append("isChartStackedBar=");
            sb.append(getIsChartStackedBar());
            sb.append(", ");
            sb.append("isChartPie=");
            sb.append(getIsChartPie());
            sb.append(", ");
            sb.append("isChartLine=");
            sb.append(getIsChartLine());
            sb.append(", ");
            sb.append("isChartTitleVisible=");
            sb.append(getIsChartTitleVisible());
            sb.append(", ");
            sb.append("isChartLegendVisible=");
            sb.append(getIsChartLegendVisible());
            sb.append(", ");
            sb.append("isChartBackgroundVisible=");
            sb.append(getIsChartBackgroundVisible());
            sb.append(", ");
            sb.append("isChartAxeXVisible=");
            sb.append(getIsChartAxeXVisible());
            sb.append(", ");
            sb.append("isChartAxeYVisible=");
            sb.append(getIsChartAxeYVisible());
            sb.append(", ");
            sb.append("isChartAxeXLabelsVisible=");
            sb.append(getIsChartAxeXLabelsVisible());
            sb.append(", ");
            sb.append("isChartAxeYLabelsVisible=");
            sb.append(getIsChartAxeYLabelsVisible());
            sb.append(", ");
            sb.append("isChartDataAreaVisible=");
            sb.append(getIsChartDataAreaVisible());
            sb.append(", ");
            sb.append("isChartVGridVisible=");
            sb.append(getIsChartVGridVisible());
            sb.append(", ");
            sb.append("isChartHGridVisible=");
            sb.append(getIsChartHGridVisible());
            sb.append(", ");
            sb.append("isChartHGridWallVisible=");
            sb.append(getIsChartHGridWallVisible());
            sb.append(", ");
            sb.append("isChartVGridWallVisible=");
            sb.append(getIsChartVGridWallVisible());
            sb.append(", ");
            sb.append("isShowPageHeader=");
            sb.append(getIsShowPageHeader());
            sb.append(", ");
            sb.append("isShowPageFooter=");
            sb.append(getIsShowPageFooter());
            sb.append(", ");
            sb.append("isImage=");
            sb.append(getIsImage());
            sb.append(", ");
            sb.append("canShowDetailsRow=");
            sb.append(getCanShowDetailsRow());
            sb.append(", ");
            sb.append("avoidBreakingGridRows=");
            sb.append(getAvoidBreakingGridRows());
            sb.append(", ");
            sb.append("repositoryLinkActive=");
            sb.append(getRepositoryLinkActive());
            sb.append(", ");
            sb.append("canAddAgrFuncGeneral=");
            sb.append(getCanAddAgrFuncGeneral());
            sb.append(", ");
            sb.append("canAddAgrFuncMath=");
            sb.append(getCanAddAgrFuncMath());
            sb.append(", ");
            sb.append("canFilter=");
            sb.append(getCanFilter());
            sb.append(", ");
            sb.append("canExprFilter=");
            sb.append(getCanExprFilter());
            sb.append(", ");
            sb.append("canSort=");
            sb.append(getCanSort());
            sb.append(", ");
            sb.append("canDefaultSort=");
            sb.append(getCanDefaultSort());
            sb.append(", ");
            sb.append("canEditBarcode=");
            sb.append(getCanEditBarcode());
            sb.append(", ");
            // If getInsert ever returned null, Java's append(Object) would write the text null
            // here rather than throw.
            sb.append("insert=");
            // The cast to Object selects the object overload of append, so the text comes from
            // InsertState's own ToString.
            sb.append((Object)getInsert());
            sb.append(", ");
            sb.append("canSplit=");
            sb.append(getCanSplit());
            sb.append(", ");
            sb.append("canMerge=");
            sb.append(getCanMerge());
            sb.append(", ");
            // The undo text depends wholly on UndoState's ToString; this method adds only the
            // label and the separator.
            sb.append("undo=");
            // The cast to Object selects the object overload of append for UndoState.
            sb.append((Object)getUndo());
            sb.append(", ");
            sb.append("canChangeBorders=");
            sb.append(getCanChangeBorders());
            sb.append(", ");
            sb.append("canChangeBackgroundStyle=");
            sb.append(getCanChangeBackgroundStyle());
            sb.append(", ");
            sb.append("canChangeGridIntoChart=");
            sb.append(getCanChangeGridIntoChart());
            sb.append(", ");
            sb.append("canAlignCell=");
            sb.append(getCanAlignCell());
            sb.append(", ");
            sb.append("canChangeRowHeight=");
            sb.append(getCanChangeRowHeight());
            sb.append(", ");
            sb.append("canExpandAggregation=");
            sb.append(getCanExpandAggregation());
            sb.append(", ");
            sb.append("isDatetimeType=");
            sb.append(getIsDatetimeType());
            sb.append(", ");
            sb.append("isNumberType=");
            sb.append(getIsNumberType());
            sb.append(", ");
            sb.append("isFontAvailable=");
            sb.append(getIsFontAvailable());
            sb.append(", ");
            sb.append("isFormatExpr=");
            sb.append(getIsFormatExpr());
            sb.append(", ");
            sb.append("isAnalysisEnabled=");
            sb.append(getIsAnalysisEnabled());
            // The last pair is followed by the closing brace only, with no trailing separator.
            sb.append("}");
            // Nothing here is cached the way the hash is, so each ToString call builds a new
            // buffer and a new string.
            return sb.ToString();
        }

        /// <summary>
        /// The hash is computed once and cached in the mutable hash field. The value 0 means "not
        /// computed yet", so the cached value must never be 0. Line 1503 guarantees this.
        /// </summary>
        public override int GetHashCode() {
            // After one computation every later call on the same instance skips to the return, so
            // the 63 steps below run once per instance.
            if (hash == 0) {
                // TYPE_HASH seeds the chain, so the result is also mixed with a per-type constant.
                int result = TYPE_HASH;
                // Each flag's two constants are bitwise complements (-380837292 == ~380837291).
                // Toggling this one flag therefore complements every bit of the running result.
                result = result ^ (!canGroupByExpr ? -380837292 : 380837291);
                // XOR is commutative and associative, so the order of these steps does not affect
                // the result: moving a line changes nothing, while adding or removing a line
                // changes the hash of every instance.
                result = result ^ (!canGroupByEntity ? -903295514 : 903295513);
                result = result ^ (!canUngroup ? -507965159 : 507965158);
                result = result ^ (!canAddGroupItemByExpr ? -1459839358 : 1459839357);
                result = result ^ (!canAddGroupItemByEntity ? 1557804692 : -1557804693);
                result = result ^ (!canRemoveGroupItem ? 581600913 : -581600914);
                result = result ^ (!canShowGroupByDialog ? -97284994 : 97284993);
                result = result ^ (!canAddMultipleGroupItems ? 1558086509 : -1558086510);
                result = result ^ (!canCopy ? 1854399466 : -1854399467);
                result = result ^ (!canCut ? -1602748835 : 1602748834);
                result = result ^ (!canPaste ? 1640217100 : -1640217101);
                result = result ^ (!canChangeColumnWidth ? -1751616929 : 1751616928);
                // Two records that differ only in isGrid and hold the same insert and undo end
                // with complementary chains: after this step their running values are complements,
                // and every later step XORs both with the same term. For a final chain r on one
                // side the other is ~r, that is -r - 1; only the zero fallback below breaks that
                // pairing.
                result = result ^ (!isGrid ? -1790030049 : 1790030048);
                result = result ^ (!isGridHeader ? 189048946 : -189048947);
                result = result ^ (!isGridPageHeader ? 1269055747 : -1269055748);
                result = result ^ (!isGridFooter ? 236639588 : -236639589);
                result = result ^ (!isGridPageFooter ? 1316646389 : -1316646390);
                result = result ^ (!isChart ? 347642491 : -347642492);
                result = result ^ (!isChart3D ? -923015926 : 923015925);
                result = result ^ (!isChartBar ? 1451261968 : -1451261969);
                result = result ^ (!isChartStackedBar ? 1350926831 : -1350926832);
                result = result ^ (!isChartPie ? 1451248279 : -1451248280);
                result = result ^ (!isChartLine ? 2039142503 : -2039142504);
                result = result ^ (!isChartTitleVisible ? -923149983 : 923149982);
                result = result ^ (!isChartLegendVisible ? 1067307902 : -1067307903);
                result = result ^ (!isChartBackgroundVisible ? 509954495 : -509954496);
                result = result ^ (!isChartAxeXVisible ? -606136805 : 606136804);
                result = result ^ (!isChartAxeYVisible ? 1946020156 : -1946020157);
                result = result ^ (!isChartAxeXLabelsVisible ? -874747750 : 874747749);
                result = result ^ (!isChartAxeYLabelsVisible ? -369189125 : 369189124);
                result = result ^ (!isChartDataAreaVisible ? -2075833080 : 2075833079);
                result = result ^ (!isChartVGridVisible ? -1925732251 : 1925732250);
                result = result ^ (!isChartHGridVisible ? -118574185 : 118574184);
                result = result ^ (!isChartHGridWallVisible ? 391139265 : -391139266);
                result = result ^ (!isChartVGridWallVisible ? -1051316849 : 1051316848);
                result = result ^ (!isShowPageHeader ? -885396980 : 885396979);
                result = result ^ (!isShowPageFooter ? -837806338 : 837806337);
                result = result ^ (!isImage ? 341952766 : -341952767);
                result = result ^ (!canShowDetailsRow ? 173075530 : -173075531);
                result = result ^ (!avoidBreakingGridRows ? 418076120 : -418076121);
                result = result ^ (!repositoryLinkActive ? 207087653 : -207087654);
                result = result ^ (!canAddAgrFuncGeneral ? -1765545786 : 1765545785);
                result = result ^ (!canAddAgrFuncMath ? -170787416 : 170787415);
                result = result ^ (!canFilter ? -413765657 : 413765656);
                result = result ^ (!canExprFilter ? -1190320750 : 1190320749);
                result = result ^ (!canSort ? 1853922753 : -1853922754);
                result = result ^ (!canDefaultSort ? 332048672 : -332048673);
                // canEditBarcode is the 48th term; the insert term follows as the 49th, matching
                // the constructor order used everywhere else.
                result = result ^ (!canEditBarcode ? -1654403703 : 1654403702);
                // There is no null check here. The hash relies on insert being non-null, which
                // create and setInsert enforce before any instance exists. If that guard is
                // dropped, this line throws NullReferenceException. The hash also depends on
                // InsertState.GetHashCode agreeing with InsertState.eq, since eq decides equality
                // at line 1152.
                result = result ^ (insert.GetHashCode() + 1786711049);
                result = result ^ (!canSplit ? 1637006725 : -1637006726);
                result = result ^ (!canMerge ? 1642869863 : -1642869864);
                // Same rule as for insert: undo is guaranteed non-null only by the checks in
                // create and setUndo. Its hash must agree with UndoState.eq.
                result = result ^ (undo.GetHashCode() + -605604300);
                // The last 11 flag terms, like the 50 before undo, read the fields directly and
                // never call the getters.
                result = result ^ (!canChangeBorders ? -1142806360 : 1142806359);
                result = result ^ (!canChangeBackgroundStyle ? -1386289844 : 1386289843);
                result = result ^ (!canChangeGridIntoChart ? 215434679 : -215434680);
                result = result ^ (!canAlignCell ? 1710358168 : -1710358169);
                result = result ^ (!canChangeRowHeight ? 788558542 : -788558543);
                result = result ^ (!canExpandAggregation ? 793492663 : -793492664);
                result = result ^ (!isDatetimeType ? 1892125456 : -1892125457);
                result = result ^ (!isNumberType ? 948888514 : -948888515);
                result = result ^ (!isFontAvailable ? 1113485599 : -1113485600);
                result = result ^ (!isFormatExpr ? 233349977 : -233349978);
                // isAnalysisEnabled gives the 63rd and last term; the chain's final value is
                // complete after this step.
                result = result ^ (!isAnalysisEnabled ? -1262581484 : 1262581483);
                // When the XOR chain happens to cancel to 0, TYPE_HASH is stored instead. Storing
                // 0 would leave the cache looking empty, and the hash would be recomputed on every
                // call. Two threads that race here compute and store the same value, because all
                // inputs are readonly.
                hash = (result != 0) ? result : TYPE_HASH;
            }
            // The cached value is never 0 once the block above has run: a zero chain was replaced
            // by TYPE_HASH, so the value 1928789924 can come either from a chain that cancelled to
            // 0 or from one that produced it directly.
            return hash;
        }

        /// <summary>
        /// These attributes declare the Java-side signature, including the checked
        /// CloneNotSupportedException.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
        {
            // The runtime's clone hook runs before the shallow copy. The copy shares the insert
            // and undo references and carries over the cached hash, which stays valid because all
            // hashed fields are copied unchanged.
            ObjectImpl.clone(this);
            // This is a shallow copy; no field is duplicated deeply.
            return base.MemberwiseClone();
        }
    }
}
