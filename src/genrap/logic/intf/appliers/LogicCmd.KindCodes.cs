/*
 * Implements a tagged union in which the integer variant field picks what kind of command a
 * LogicCmd is and value holds the payload for that kind. Each kind has an is-test that compares
 * variant with one of the private codes declared here. Most kinds also have an as-accessor: it
 * calls SchemaException.ensure on the matching test, then casts value to the payload type. Callers
 * are expected to call the test, or know the kind, before calling the accessor. The match method
 * checks the kinds one after another in a fixed order and throws through Err.errM when no test
 * matches.
 */
namespace genrap.logic.intf.appliers
{
public partial class LogicCmd : schema.runtime.datatypes.ImmObject
{
    /// <summary>
    /// The codes declared here run without gaps from 104 to 162, and each is used by exactly one
    /// is-test. A stored variant is read back only through these equality checks, so each code must
    /// stay unique: if two kinds shared a number, both tests would return true for one command, and
    /// match would always take the first of the two.
    /// </summary>
    private const int AddFolder = 104;
    private const int RenameFolder = 105;
    private const int RemoveFolders = 106;
    private const int MoveToFolder = 107;
    private const int UpdateFolderForUFExpr = 108;
    private const int RemoveUserDefRels = 109;
    private const int ModifyUserDefRel = 110;
    private const int PutUserDefEnt = 111;
    private const int PutUserDefEntExt = 112;
    /// <summary>
    /// Code 113 is tested by isEditEntFilter. The test and accessor names in this file do not
    /// always match the constant names, so look up a kind by its code, not by its name.
    /// </summary>
    private const int EditEntFilter = 113;
    private const int RemoveUserDefEnts = 114;
    private const int PutUserDefKeys = 115;
    private const int SetPrivileges = 116;
    private const int SetViewportWindow = 117;
    /// <summary>
    /// InitState (118) and InitUfs (119) are separate kinds with different payloads, an
    /// InitStateCmd and a UFSchema, so one command cannot carry both.
    /// </summary>
    private const int InitState = 118;
    private const int InitUfs = 119;
    private const int Close = 120;
    private const int ExpandOuter = 121;
    private const int ExpandInner = 122;
    private const int GroupByExprs = 123;
    private const int GroupByEntity = 124;
    private const int Ungroup = 125;
    private const int AddGroupItemByExpr = 126;
    private const int AddGroupItemByEntity = 127;
    private const int RemoveGroupItem = 128;
    private const int GroupByMultipleItems = 129;
    private const int ChangeBaseRefGroupByExpr = 130;
    private const int ChangePageSize = 131;
    private const int Find = 132;
    /// <summary>
    /// Code 133 marks a command whose payload asViewportCmd casts to the ViewportCmd type. For
    /// example, a command with variant 133 makes isViewportCmd return true and every other test
    /// here return false.
    /// </summary>
    private const int ViewportCmd = 133;
    /// <summary>
    /// ScrollLogY, IncPageNo and SetPageNo carry boxed numbers rather than command objects. Their
    /// accessors unbox these into primitive long and int values.
    /// </summary>
    private const int ScrollLogY = 134;
    private const int SetViewSize = 135;
    private const int IncPageNo = 136;
    private const int SetPageNo = 137;
    private const int SetZoom = 138;
    private const int ApplyTableGridCellMarginModify = 139;
    private const int ChangeTableGridColsWidth = 140;
    private const int ChangePageSetup = 141;
    private const int ChangeSimpleDataDict = 142;
    private const int ChangeGridIntoChart = 143;
    private const int ChangeChartIntoGrid = 144;
    private const int SetImageScale = 145;
    private const int AddExpression = 146;
    private const int SelectExpression = 147;
    private const int DoInsertPageNumberProc = 148;
    private const int SetVisualFlags = 149;
    private const int InsertConstDate = 150;
    private const int ResetRendering = 151;
    private const int ApplyRenderingStep = 152;
    private const int ChangeUfnProperties = 153;
    private const int ChangeRowHeight = 154;
    private const int ExpandAggregation = 155;
    private const int DetectGap = 156;
    private const int Stratification = 157;
    private const int StratificationDate = 158;
    private const int DetectDuplicate = 159;
    private const int BenfordAnalysis = 160;
    private const int InsertInitReport = 161;
    /// <summary>
    /// EditUnionEnt (162) is the highest code here. It is also the last kind match checks before
    /// falling through to its error branch.
    /// </summary>
    private const int EditUnionEnt = 162;

    /// <summary>
    /// Gets the relation payload of an add-user-defined-relation command. If isAddUserDefRel is
    /// false, ensure fails before the cast runs. asSetUserDefRel returns the same UFUserDefRel
    /// type, so code that receives only the payload cannot tell whether it came from an add or a
    /// modify command.
    /// </summary>
    public virtual genrap.ufn.intf.types.UFUserDefRel asAddUserDefRel(
    )
    {
        schema.runtime.err.SchemaException.ensure(this.isAddUserDefRel()
        );
        // The cast is checked by the runtime. If value holds some other type, the cast throws
        // InvalidCastException instead of returning null.
        return (genrap.ufn.intf.types.UFUserDefRel)this.value;
    }
    
    /// <summary>
    /// True only when variant is 104. No other test here checks that code.
    /// </summary>
    public virtual bool isNewFolder()
    {
        return this.variant == AddFolder;
    }
    
    /// <summary>
    /// Returns the NewFolderCmd payload of a code-104 command. Any other variant makes ensure fail,
    /// so the cast below is reached only for the matching kind.
    /// </summary>
    public virtual NewFolderCmd asNewFolder()
    {
        schema.runtime.err.SchemaException.ensure(this.isNewFolder()
        );
        return (NewFolderCmd)this.value;
    }
    
    public virtual bool isSetFolderName()
    {
        return this.variant == RenameFolder;
    }
    
    /// <summary>
    /// Returns the SetFolderNameCmd payload for code 105. The guard works the same way as in the
    /// other accessors: ensure on the kind test first, then the cast.
    /// </summary>
    public virtual SetFolderNameCmd asSetFolderName()
    {
        schema.runtime.err.SchemaException.ensure(this.isSetFolderName()
        );
        return (SetFolderNameCmd)this.value;
    }
    
    public virtual bool isRemoveFolders()
    {
        return this.variant == RemoveFolders;
    }
    
    /// <summary>
    /// The payload of a RemoveFolders command is one UFFolderArray. The name suggests it can hold
    /// several folders, but this method only checks the kind and casts; it does not look at the
    /// array's contents or length.
    /// </summary>
    public virtual genrap.ufn.intf.types.UFFolderArray asRemoveFolders(
    )
    {
        schema.runtime.err.SchemaException.ensure(this.isRemoveFolders()
        );
        return (genrap.ufn.intf.types.UFFolderArray)this.value;
    }
    
    public virtual bool isMoveToFolder()
    {
        return this.variant == MoveToFolder;
    }
    
    /// <summary>
    /// Returns the MoveToFolderCmd payload of a code-107 command.
    /// </summary>
    public virtual MoveToFolderCmd asMoveToFolder()
    {
        schema.runtime.err.SchemaException.ensure(this.isMoveToFolder()
        );
        return (MoveToFolderCmd)this.value;
    }
    
    public virtual bool isUpdateFolderForUFExpr()
    {
        return this.variant == UpdateFolderForUFExpr;
    }
    
    /// <summary>
    /// Returns the UpdateFolderForUFExprCmd payload of a code-108 command.
    /// </summary>
    public virtual UpdateFolderForUFExprCmd asUpdateFolderForUFExpr(
    )
    {
        schema.runtime.err.SchemaException.ensure(this.isUpdateFolderForUFExpr()
        );
        return (UpdateFolderForUFExprCmd)this.value;
    }
    
    public virtual bool isRemoveUserDefRels()
    {
        return this.variant == RemoveUserDefRels;
    }
    
    /// <summary>
    /// RemoveUserDefRels and RemoveUserDefEnts both carry a StringArray. Only variant (109 or 114)
    /// tells which kind of item the strings refer to, so callers must check the kind before they
    /// read the array.
    /// </summary>
    public virtual genrap.logic.intf.types.StringArray asRemoveUserDefRels(
    )
    {
        schema.runtime.err.SchemaException.ensure(this.isRemoveUserDefRels()
        );
        return (genrap.logic.intf.types.StringArray)this.value;
    }
    
    /// <summary>
    /// This test checks the ModifyUserDefRel code (110). The name isSetUserDefRel and the constant
    /// name do not match, but they refer to the same kind.
    /// </summary>
    public virtual bool isSetUserDefRel()
    {
        return this.variant == ModifyUserDefRel;
    }
    
    /// <summary>
    /// Returns the UFUserDefRel payload of a code-110 command. The payload type is the same one
    /// asAddUserDefRel returns.
    /// </summary>
    public virtual genrap.ufn.intf.types.UFUserDefRel asSetUserDefRel(
    )
    {
        schema.runtime.err.SchemaException.ensure(this.isSetUserDefRel()
        );
        return (genrap.ufn.intf.types.UFUserDefRel)this.value;
    }
    
    public virtual bool isPutUserDefEnt()
    {
        return this.variant == PutUserDefEnt;
    }
    
    /// <summary>
    /// Returns the UFUserDefEnt payload of a code-111 command.
    /// </summary>
    public virtual genrap.ufn.intf.types.UFUserDefEnt asPutUserDefEnt(
    )
    {
        schema.runtime.err.SchemaException.ensure(this.isPutUserDefEnt()
        );
        return (genrap.ufn.intf.types.UFUserDefEnt)this.value;
    }
    
    public virtual bool isPutUserDefEntExt()
    {
        return this.variant == PutUserDefEntExt;
    }
    
    /// <summary>
    /// PutUserDefEntExt (112) is a separate kind from PutUserDefEnt (111) and carries its own
    /// payload type, so a code-111 command fails this accessor's ensure.
    /// </summary>
    public virtual PutUserDefEntExt asPutUserDefEntExt()
    {
        schema.runtime.err.SchemaException.ensure(this.isPutUserDefEntExt()
        );
        return (PutUserDefEntExt)this.value;
    }
    
    public virtual bool isEditEntFilter()
    {
        return this.variant == EditEntFilter;
    }
    
    /// <summary>
    /// Returns the EditFilterEnt payload for the EditEntFilter code (113).
    /// </summary>
    public virtual EditFilterEnt asEditEntFilter()
    {
        schema.runtime.err.SchemaException.ensure(this.isEditEntFilter()
        );
        return (EditFilterEnt)this.value;
    }
    
    public virtual bool isRemoveUserDefEnts()
    {
        return this.variant == RemoveUserDefEnts;
    }
    
    /// <summary>
    /// Returns the StringArray payload of a code-114 command. The payload type is the same one
    /// asRemoveUserDefRels returns.
    /// </summary>
    public virtual genrap.logic.intf.types.StringArray asRemoveUserDefEnts(
    )
    {
        schema.runtime.err.SchemaException.ensure(this.isRemoveUserDefEnts()
        );
        return (genrap.logic.intf.types.StringArray)this.value;
    }
    
    public virtual bool isPutUserDefKeys()
    {
        return this.variant == PutUserDefKeys;
    }
    
    /// <summary>
    /// Returns the UFDefKey payload of a code-115 command. The accessor is named for keys in the
    /// plural, but the cast is to the single UFDefKey type.
    /// </summary>
    public virtual genrap.ufn.intf.types.UFDefKey asPutUserDefKeys(
    )
    {
        schema.runtime.err.SchemaException.ensure(this.isPutUserDefKeys()
        );
        return (genrap.ufn.intf.types.UFDefKey)this.value;
    }
    
    public virtual bool isSetPrivileges()
    {
        return this.variant == SetPrivileges;
    }
    
    /// <summary>
    /// Returns the SchemaPrivileges payload of a code-116 command.
    /// </summary>
    public virtual genrap.odl.intf.types.erschema.SchemaPrivileges asSetPrivileges(
    )
    {
        schema.runtime.err.SchemaException.ensure(this.isSetPrivileges()
        );
        return (genrap.odl.intf.types.erschema.SchemaPrivileges)this.value;
    }
    
    public virtual bool isSetViewportWindow()
    {
        return this.variant == SetViewportWindow;
    }
    
    /// <summary>
    /// Returns the ViewportWindow payload of a code-117 command.
    /// </summary>
    public virtual genrap.logic.intf.types.ViewportWindow asSetViewportWindow(
    )
    {
        schema.runtime.err.SchemaException.ensure(this.isSetViewportWindow()
        );
        return (genrap.logic.intf.types.ViewportWindow)this.value;
    }
    
    public virtual bool isInitState()
    {
        return this.variant == InitState;
    }
    
    /// <summary>
    /// Returns the InitStateCmd payload of a code-118 command.
    /// </summary>
    public virtual InitStateCmd asInitState()
    {
        schema.runtime.err.SchemaException.ensure(this.isInitState()
        );
        return (InitStateCmd)this.value;
    }
    
    public virtual bool isInitUfs()
    {
        return this.variant == InitUfs;
    }
    
    /// <summary>
    /// Returns the UFSchema payload of a code-119 command.
    /// </summary>
    public virtual genrap.ufn.intf.types.UFSchema asInitUfs()
    {
        schema.runtime.err.SchemaException.ensure(this.isInitUfs()
        );
        return (genrap.ufn.intf.types.UFSchema)this.value;
    }
    
    /// <summary>
    /// For Close (120), only the kind test is given here; no accessor here reads value for this
    /// kind.
    /// </summary>
    public virtual bool isClose()
    {
        return this.variant == Close;
    }
    
    /// <summary>
    /// From ExpandOuter (121) through RemoveGroupItem (128), only kind tests are given here. Code
    /// that handles these kinds works from the kind alone, because nothing here casts their value.
    /// </summary>
    public virtual bool isExpandOuter()
    {
        return this.variant == ExpandOuter;
    }
    
    public virtual bool isExpandInner()
    {
        return this.variant == ExpandInner;
    }
    
    /// <summary>
    /// GroupByExprs (123) and GroupByEntity (124) are separate kinds from GroupByMultipleItems
    /// (129), which does have a GroupByExpr accessor.
    /// </summary>
    public virtual bool isGroupByExprs()
    {
        return this.variant == GroupByExprs;
    }
    
    public virtual bool isGroupByEntity()
    {
        return this.variant == GroupByEntity;
    }
    
    public virtual bool isUngroup()
    {
        return this.variant == Ungroup;
    }
    
    public virtual bool isAddGroupItemByExpr()
    {
        return this.variant == AddGroupItemByExpr;
    }
    
    public virtual bool isAddGroupItemByEntity()
    {
        return this.variant == AddGroupItemByEntity;
    }
    
    public virtual bool isRemoveGroupItem()
    {
        return this.variant == RemoveGroupItem;
    }
    
    /// <summary>
    /// GroupByMultipleItems (129), ChangeBaseRefGroupByExpr (130) and DetectDuplicate (159) all
    /// carry a GroupByExpr. Their accessors differ only in which code ensure checks.
    /// </summary>
    public virtual bool isGroupByMultipleItems()
    {
        return this.variant == GroupByMultipleItems;
    }
    
    /// <summary>
    /// Returns the GroupByExpr payload only for code 129. If the same object holds code 130 or 159,
    /// ensure fails, even though the payload type would fit the cast.
    /// </summary>
    public virtual genrap.odl.intf.types.expr.GroupByExpr asGroupByMultipleItems(
    )
    {
        schema.runtime.err.SchemaException.ensure(this.isGroupByMultipleItems()
        );
        return (genrap.odl.intf.types.expr.GroupByExpr)this.value;
    }
    
    public virtual bool isChangeBaseRefGroupByExpr()
    {
        return this.variant == ChangeBaseRefGroupByExpr;
    }
    
    /// <summary>
    /// Returns the GroupByExpr payload only for code 130.
    /// </summary>
    public virtual genrap.odl.intf.types.expr.GroupByExpr asChangeBaseRefGroupByExpr(
    )
    {
        schema.runtime.err.SchemaException.ensure(this.isChangeBaseRefGroupByExpr()
        );
        return (genrap.odl.intf.types.expr.GroupByExpr)this.value;
    }
    
    public virtual bool isChangePageSize()
    {
        return this.variant == ChangePageSize;
    }
    
    /// <summary>
    /// Returns the PageDim payload of a code-131 command.
    /// </summary>
    public virtual genrap.reportschema.document.PageDim asChangePageSize(
    )
    {
        schema.runtime.err.SchemaException.ensure(this.isChangePageSize()
        );
        return (genrap.reportschema.document.PageDim)this.value;
    }
    
    public virtual bool isFind()
    {
        return this.variant == Find;
    }
    
    /// <summary>
    /// Returns the SearchParams payload of a Find command (132).
    /// </summary>
    public virtual genrap.logic.intf.types.SearchParams asFind()
    {
        schema.runtime.err.SchemaException.ensure(this.isFind()
        );
        return (genrap.logic.intf.types.SearchParams)this.value;
    }
    
    public virtual bool isViewportCmd()
    {
        return this.variant == ViewportCmd;
    }
    
    /// <summary>
    /// Returns the ViewportCmd payload of a code-133 command.
    /// </summary>
    public virtual ViewportCmd asViewportCmd()
    {
        schema.runtime.err.SchemaException.ensure(this.isViewportCmd()
        );
        return (ViewportCmd)this.value;
    }
    
    public virtual bool isScrollLogY()
    {
        return this.variant == ScrollLogY;
    }
    
    /// <summary>
    /// Reads the number of a ScrollLogY command (134) as a primitive long.
    /// </summary>
    public virtual long asScrollLogY()
    {
        schema.runtime.err.SchemaException.ensure(this.isScrollLogY()
        );
        // value holds a boxed java.lang.Long, which is cast and then unboxed through longValue. A
        // payload stored as another numeric box, such as an Integer, makes the cast throw and is
        // not widened.
        return ((java.lang.Long)this.value).longValue();
    }
    
    public virtual bool isSetViewSize()
    {
        return this.variant == SetViewSize;
    }
    
    /// <summary>
    /// Returns the SetViewSizeAppCmd payload of a code-135 command.
    /// </summary>
    public virtual SetViewSizeAppCmd asSetViewSize()
    {
        schema.runtime.err.SchemaException.ensure(this.isSetViewSize()
        );
        return (SetViewSizeAppCmd)this.value;
    }
    
    public virtual bool isIncPageNo()
    {
        return this.variant == IncPageNo;
    }
    
    /// <summary>
    /// Reads the number of an IncPageNo command (136) as an int. For example, a command with
    /// variant 136 and a boxed Integer of 2 in value returns 2 here, while asSetPageNo on the same
    /// object fails its ensure.
    /// </summary>
    public virtual int asIncPageNo()
    {
        schema.runtime.err.SchemaException.ensure(this.isIncPageNo()
        );
        // value must hold a java.lang.Integer. A Long payload fails this cast, which is the same
        // rule asScrollLogY keeps the other way round.
        return ((java.lang.Integer)this.value).intValue();
    }
    
    public virtual bool isSetPageNo()
    {
        return this.variant == SetPageNo;
    }
    
    /// <summary>
    /// Reads the number of a SetPageNo command (137). It is unboxed the same way as in asIncPageNo;
    /// only the code ensure checks differs.
    /// </summary>
    public virtual int asSetPageNo()
    {
        schema.runtime.err.SchemaException.ensure(this.isSetPageNo()
        );
        return ((java.lang.Integer)this.value).intValue();
    }
    
    public virtual bool isSetZoom()
    {
        return this.variant == SetZoom;
    }
    
    /// <summary>
    /// Returns the Zoom payload of a code-138 command.
    /// </summary>
    public virtual Zoom asSetZoom()
    {
        schema.runtime.err.SchemaException.ensure(this.isSetZoom()
        );
        return (Zoom)this.value;
    }
    
    public virtual bool isApplyTableGridCellMarginModify(
    )
    {
        return this.variant == ApplyTableGridCellMarginModify;
    }
    
    /// <summary>
    /// Returns the MarginModify payload of an ApplyTableGridCellMarginModify command (139).
    /// </summary>
    public virtual genrap.logic.intf.types.MarginModify asApplyTableGridCellMarginModify(
    )
    {
        schema.runtime.err.SchemaException.ensure(this.isApplyTableGridCellMarginModify()
        );
        return (genrap.logic.intf.types.MarginModify)this.value;
    }
    
    public virtual bool isChangeTableGridColsWidth()
    {
        return this.variant == ChangeTableGridColsWidth;
    }
    
    /// <summary>
    /// Returns the RSColsWidth payload of a code-140 command.
    /// </summary>
    public virtual genrap.reportschema.document.RSColsWidth asChangeTableGridColsWidth(
    )
    {
        schema.runtime.err.SchemaException.ensure(this.isChangeTableGridColsWidth()
        );
        return (genrap.reportschema.document.RSColsWidth)this.value;
    }
    
    public virtual bool isChangePageSetup()
    {
        return this.variant == ChangePageSetup;
    }
    
    /// <summary>
    /// Returns the PageSetup payload of a code-141 command.
    /// </summary>
    public virtual genrap.logic.intf.types.PageSetup asChangePageSetup(
    )
    {
        schema.runtime.err.SchemaException.ensure(this.isChangePageSetup()
        );
        return (genrap.logic.intf.types.PageSetup)this.value;
    }
    
    public virtual bool isChangeSimpleDataDict()
    {
        return this.variant == ChangeSimpleDataDict;
    }
    
    /// <summary>
    /// Returns the SimpleDataDict payload of a code-142 command.
    /// </summary>
    public virtual genrap.reportschema.SimpleDataDict asChangeSimpleDataDict(
    )
    {
        schema.runtime.err.SchemaException.ensure(this.isChangeSimpleDataDict()
        );
        return (genrap.reportschema.SimpleDataDict)this.value;
    }
    
    public virtual bool isChangeGridIntoChart()
    {
        return this.variant == ChangeGridIntoChart;
    }
    
    /// <summary>
    /// Returns the ChangeGridIntoChart payload of a code-143 command.
    /// </summary>
    public virtual ChangeGridIntoChart asChangeGridIntoChart(
    )
    {
        schema.runtime.err.SchemaException.ensure(this.isChangeGridIntoChart()
        );
        return (ChangeGridIntoChart)this.value;
    }
    
    /// <summary>
    /// ChangeChartIntoGrid (144) has only its kind test here, unlike ChangeGridIntoChart (143),
    /// which has an accessor.
    /// </summary>
    public virtual bool isChangeChartIntoGrid()
    {
        return this.variant == ChangeChartIntoGrid;
    }
    
    public virtual bool isSetImageScale()
    {
        return this.variant == SetImageScale;
    }
    
    /// <summary>
    /// Returns the ImageScale payload of a code-145 command.
    /// </summary>
    public virtual genrap.logic.intf.types.ImageScale asSetImageScale(
    )
    {
        schema.runtime.err.SchemaException.ensure(this.isSetImageScale()
        );
        return (genrap.logic.intf.types.ImageScale)this.value;
    }
    
    public virtual bool isAddExpression()
    {
        return this.variant == AddExpression;
    }
    
    /// <summary>
    /// Returns the AddExpressionCmd payload of a code-146 command.
    /// </summary>
    public virtual AddExpressionCmd asAddExpression()
    {
        schema.runtime.err.SchemaException.ensure(this.isAddExpression()
        );
        return (AddExpressionCmd)this.value;
    }
    
    public virtual bool isSelectExpression()
    {
        return this.variant == SelectExpression;
    }
    
    /// <summary>
    /// Returns the payload of a SelectExpression command (147) as a string.
    /// </summary>
    public virtual string asSelectExpression()
    {
        schema.runtime.err.SchemaException.ensure(this.isSelectExpression()
        );
        // The payload is cast directly to string. If value holds null, the cast returns null
        // instead of throwing, so callers may get null here.
        return (string)this.value;
    }
    
    public virtual bool isDoInsertPageNumberProc()
    {
        return this.variant == DoInsertPageNumberProc;
    }
    
    /// <summary>
    /// Returns the DoInsertPageNumberProcCmd payload of a code-148 command.
    /// </summary>
    public virtual DoInsertPageNumberProcCmd asDoInsertPageNumberProc(
    )
    {
        schema.runtime.err.SchemaException.ensure(this.isDoInsertPageNumberProc()
        );
        return (DoInsertPageNumberProcCmd)this.value;
    }
    
    public virtual bool isSetVisualFlags()
    {
        return this.variant == SetVisualFlags;
    }
    
    /// <summary>
    /// Returns the VisualFlags payload of a code-149 command. Its type comes from the config
    /// namespace, not the logic types.
    /// </summary>
    public virtual genrap.config.VisualFlags asSetVisualFlags()
    {
        schema.runtime.err.SchemaException.ensure(this.isSetVisualFlags()
        );
        return (genrap.config.VisualFlags)this.value;
    }
    
    public virtual bool isInsertConstDate()
    {
        return this.variant == InsertConstDate;
    }
    
    /// <summary>
    /// Returns the InsertConstDateCmd payload of a code-150 command.
    /// </summary>
    public virtual InsertConstDateCmd asInsertConstDate()
    {
        schema.runtime.err.SchemaException.ensure(this.isInsertConstDate()
        );
        return (InsertConstDateCmd)this.value;
    }
    
    /// <summary>
    /// ResetRendering (151) has only its kind test here. ApplyRenderingStep (152) carries a
    /// RenderingStep.
    /// </summary>
    public virtual bool isResetRendering()
    {
        return this.variant == ResetRendering;
    }
    
    public virtual bool isApplyRenderingStep()
    {
        return this.variant == ApplyRenderingStep;
    }
    
    /// <summary>
    /// Returns the RenderingStep payload of a code-152 command.
    /// </summary>
    public virtual genrap.logic.intf.types.RenderingStep asApplyRenderingStep(
    )
    {
        schema.runtime.err.SchemaException.ensure(this.isApplyRenderingStep()
        );
        return (genrap.logic.intf.types.RenderingStep)this.value;
    }
    
    public virtual bool isChangeUfnProperties()
    {
        return this.variant == ChangeUfnProperties;
    }
    
    /// <summary>
    /// Returns the UFPropertyArray payload of a code-153 command.
    /// </summary>
    public virtual genrap.ufn.intf.types.UFPropertyArray asChangeUfnProperties(
    )
    {
        schema.runtime.err.SchemaException.ensure(this.isChangeUfnProperties()
        );
        return (genrap.ufn.intf.types.UFPropertyArray)this.value;
    }
    
    public virtual bool isChangeRowHeight()
    {
        return this.variant == ChangeRowHeight;
    }
    
    /// <summary>
    /// Returns the RSRowsHeight payload of a code-154 command.
    /// </summary>
    public virtual genrap.reportschema.document.RSRowsHeight asChangeRowHeight(
    )
    {
        schema.runtime.err.SchemaException.ensure(this.isChangeRowHeight()
        );
        return (genrap.reportschema.document.RSRowsHeight)this.value;
    }
    
    /// <summary>
    /// ExpandAggregation (155) has only its kind test here; no accessor here reads value for this
    /// kind.
    /// </summary>
    public virtual bool isExpandAggregation()
    {
        return this.variant == ExpandAggregation;
    }
    
    public virtual bool isDetectGap()
    {
        return this.variant == DetectGap;
    }
    
    /// <summary>
    /// Returns the DetectGapCmd payload of a code-156 command.
    /// </summary>
    public virtual DetectGapCmd asDetectGap()
    {
        schema.runtime.err.SchemaException.ensure(this.isDetectGap()
        );
        return (DetectGapCmd)this.value;
    }
    
    public virtual bool isStratification()
    {
        return this.variant == Stratification;
    }
    
    /// <summary>
    /// Stratification (157) and StratificationDate (158) are separate kinds with separate payload
    /// types, StratificationCmd and StratificationDateCmd.
    /// </summary>
    public virtual StratificationCmd asStratification()
    {
        schema.runtime.err.SchemaException.ensure(this.isStratification()
        );
        return (StratificationCmd)this.value;
    }
    
    public virtual bool isStratificationDate()
    {
        return this.variant == StratificationDate;
    }
    
    /// <summary>
    /// Returns the StratificationDateCmd payload of a code-158 command.
    /// </summary>
    public virtual StratificationDateCmd asStratificationDate(
    )
    {
        schema.runtime.err.SchemaException.ensure(this.isStratificationDate()
        );
        return (StratificationDateCmd)this.value;
    }
    
    public virtual bool isDetectDuplicate()
    {
        return this.variant == DetectDuplicate;
    }
    
    /// <summary>
    /// Returns the GroupByExpr payload only for DetectDuplicate (159). It shares the payload type
    /// of codes 129 and 130 but checks its own code.
    /// </summary>
    public virtual genrap.odl.intf.types.expr.GroupByExpr asDetectDuplicate(
    )
    {
        schema.runtime.err.SchemaException.ensure(this.isDetectDuplicate()
        );
        return (genrap.odl.intf.types.expr.GroupByExpr)this.value;
    }
    
    public virtual bool isBenfordAnalysis()
    {
        return this.variant == BenfordAnalysis;
    }
    
    /// <summary>
    /// Returns the BenfordAnalysisCmd payload of a code-160 command.
    /// </summary>
    public virtual BenfordAnalysisCmd asBenfordAnalysis()
    {
        schema.runtime.err.SchemaException.ensure(this.isBenfordAnalysis()
        );
        return (BenfordAnalysisCmd)this.value;
    }
    
    public virtual bool isInsertInitReport()
    {
        return this.variant == InsertInitReport;
    }
    
    /// <summary>
    /// Returns the InsertInitReportCmd payload of a code-161 command.
    /// </summary>
    public virtual InsertInitReportCmd asInsertInitReport()
    {
        schema.runtime.err.SchemaException.ensure(this.isInsertInitReport()
        );
        return (InsertInitReportCmd)this.value;
    }
    
    public virtual bool isEditUnionEnt()
    {
        return this.variant == EditUnionEnt;
    }
    
    /// <summary>
    /// Returns the EditUnionEnt payload of a code-162 command, the last kind declared here.
    /// </summary>
    public virtual EditUnionEnt asEditUnionEnt()
    {
        schema.runtime.err.SchemaException.ensure(this.isEditUnionEnt()
        );
        return (EditUnionEnt)this.value;
    }
    
    /// <summary>
    /// Checks the kind tests one by one, and every matching branch is empty. Calling match
    /// therefore has no effect on a command of any kind it lists, and it throws for any other kind.
    /// A new kind must get its own branch before the final else, or match throws for it.
    /// </summary>
    public virtual void match()
    {
        // The chain stops at the first test that returns true. Each test compares variant with a
        // different code, so in this file at most one branch can match.
        if (this.isResetState())
        {
        }
        else if (this.isStartAutoScroll())
        {
        }
        else if (this.isStopAutoScroll())
        {
        }
        else if (this.isSetAutoScrollLocation())
        {
        }
        else if (this.isProcessMouse())
        {
        }
        else if (this.isContextMenuClosed())
        {
        }
        else if (this.isProcessKey())
        {
        }
        else if (this.isSelectAll())
        {
        }
        else if (this.isModifyFont())
        {
        }
        else if (this.isModifyBorder())
        {
        }
        else if (this.isModifyBackgroundStyle())
        {
        }
        else if (this.isExternalDrag())
        {
        }
        else if (this.isExternalDragStop())
        {
        }
        else if (this.isExternalDragCancel())
        {
        }
        else if (this.isMouseDraggedCancel())
        {
        }
        else if (this.isMouseDroppedOutside())
        {
        }
        else if (this.isToggleShowSpecialSigns())
        {
        }
        else if (this.isToggleShowTableLines())
        {
        }
        else if (this.isToggleShowAllVariables())
        {
        }
        else if (this.isChangeTextAlign())
        {
        }
        else if (this.isChangeHAlign())
        {
        }
        else if (this.isChangeVAlign())
        {
        }
        else if (this.isChangeParDirection())
        {
        }
        else if (this.isChangeMargins())
        {
        }
        else if (this.isChangeHTabSettings())
        {
        }
        else if (this.isChangeParSettings())
        {
        }
        else if (this.isInsertHTabPos())
        {
        }
        else if (this.isRemoveHTabPos())
        {
        }
        else if (this.isChangeBorderLine())
        {
        }
        else if (this.isToggleBorder())
        {
        }
        else if (this.isSetDocMargin())
        {
        }
        else if (this.isChangeHeaderFooterStyle())
        {
        }
        else if (this.isChangeSpecialHeaders())
        {
        }
        else if (this.isUndo())
        {
        }
        else if (this.isRedo())
        {
        }
        else if (this.isCreateTable())
        {
        }
        else if (this.isCreateChart())
        {
        }
        else if (this.isEditChart())
        {
        }
        else if (this.isChangeChartElemStyle())
        {
        }
        else if (this.isDeleteChartElem())
        {
        }
        else if (this.isInsertAnchor())
        {
        }
        else if (this.isEditAnchor())
        {
        }
        else if (this.isInsertBarcode())
        {
        }
        else if (this.isEditBarcode())
        {
        }
        else if (this.isChangeBarcodeIntoExpr())
        {
        }
        else if (this.isInsertRow())
        {
        }
        else if (this.isInsertCol())
        {
        }
        else if (this.isSplitCell())
        {
        }
        else if (this.isMergeCells())
        {
        }
        else if (this.isInsertDetailsRow())
        {
        }
        else if (this.isShowHeader())
        {
        }
        else if (this.isShowFooter())
        {
        }
        else if (this.isSetData())
        {
        }
        else if (this.isToggleShowFormulas())
        {
        }
        else if (this.isChangeExpression())
        {
        }
        else if (this.isChangeExpressionFormat())
        {
        }
        else if (this.isCreateRptLink())
        {
        }
        else if (this.isModifyRptLing())
        {
        }
        else if (this.isSelectRptLink())
        {
        }
        else if (this.isRemoveRptLink())
        {
        }
        else if (this.isCreateCondSel())
        {
        }
        else if (this.isSelectCondSel())
        {
        }
        else if (this.isRemoveCondSel())
        {
        }
        else if (this.isMoveUpCondSel())
        {
        }
        else if (this.isMoveDownCondSel())
        {
        }
        else if (this.isChangeCondSel())
        {
        }
        else if (this.isGotoCondSel())
        {
        }
        else if (this.isSetODDLParams())
        {
        }
        else if (this.isRemoveOddlParams())
        {
        }
        else if (this.isAddArgsToUpdate())
        {
        }
        else if (this.isRemoveArgsToUpdate())
        {
        }
        else if (this.isUpdateArgsAndPromptingSettings())
        {
        }
        else if (this.isChangeBaseRefOrderExpr())
        {
        }
        else if (this.isDefaultSort())
        {
        }
        else if (this.isChangeBaseRefFilterExpr())
        {
        }
        else if (this.isInsertImage())
        {
        }
        else if (this.isToogleBreakGridRows())
        {
        }
        else if (this.isShowHideLastPageFooter())
        {
        }
        else if (this.isShowHideFirstPageHeader())
        {
        }
        else if (this.isRemovePageFooter())
        {
        }
        else if (this.isRemovePageHeader())
        {
        }
        else if (this.isRemoveFooter())
        {
        }
        else if (this.isRemoveHeader())
        {
        }
        else if (this.isShowPageFooter())
        {
        }
        else if (this.isShowPageHeader())
        {
        }
        else if (this.isSetGridHeadersFooters())
        {
        }
        else if (this.isToggleEditHeaderFooter())
        {
        }
        else if (this.isCut())
        {
        }
        else if (this.isPaste())
        {
        }
        else if (this.isProcessDelete())
        {
        }
        else if (this.isProcessBackspace())
        {
        }
        else if (this.isProcessCaretMove())
        {
        }
        else if (this.isProcessParElem())
        {
        }
        else if (this.isAddExpr())
        {
        }
        else if (this.isReplaceGridWithExpr())
        {
        }
        else if (this.isSetUFName())
        {
        }
        else if (this.isAutoSetUFNames())
        {
        }
        else if (this.isSetServerOption())
        {
        }
        else if (this.isSetUFNames())
        {
        }
        else if (this.isRemoveUFName())
        {
        }
        else if (this.isSetUFExpr())
        {
        }
        else if (this.isRemoveUFExprs())
        {
        }
        else if (this.isAddUFExprs())
        {
        }
        else if (this.isAddUserDefRel())
        {
        }
        else if (this.isNewFolder())
        {
        }
        else if (this.isSetFolderName())
        {
        }
        else if (this.isRemoveFolders())
        {
        }
        else if (this.isMoveToFolder())
        {
        }
        else if (this.isUpdateFolderForUFExpr())
        {
        }
        else if (this.isRemoveUserDefRels())
        {
        }
        else if (this.isSetUserDefRel())
        {
        }
        else if (this.isPutUserDefEnt())
        {
        }
        else if (this.isPutUserDefEntExt())
        {
        }
        else if (this.isEditEntFilter())
        {
        }
        else if (this.isRemoveUserDefEnts())
        {
        }
        else if (this.isPutUserDefKeys())
        {
        }
        else if (this.isSetPrivileges())
        {
        }
        else if (this.isSetViewportWindow())
        {
        }
        else if (this.isInitState())
        {
        }
        else if (this.isInitUfs())
        {
        }
        else if (this.isClose())
        {
        }
        else if (this.isExpandOuter())
        {
        }
        else if (this.isExpandInner())
        {
        }
        else if (this.isGroupByExprs())
        {
        }
        else if (this.isGroupByEntity())
        {
        }
        else if (this.isUngroup())
        {
        }
        else if (this.isAddGroupItemByExpr())
        {
        }
        else if (this.isAddGroupItemByEntity())
        {
        }
        else if (this.isRemoveGroupItem())
        {
        }
        else if (this.isGroupByMultipleItems())
        {
        }
        else if (this.isChangeBaseRefGroupByExpr())
        {
        }
        else if (this.isChangePageSize())
        {
        }
        else if (this.isFind())
        {
        }
        else if (this.isViewportCmd())
        {
        }
        else if (this.isScrollLogY())
        {
        }
        else if (this.isSetViewSize())
        {
        }
        else if (this.isIncPageNo())
        {
        }
        else if (this.isSetPageNo())
        {
        }
        else if (this.isSetZoom())
        {
        }
        else if (this.isApplyTableGridCellMarginModify())
        {
        }
        else if (this.isChangeTableGridColsWidth())
        {
        }
        else if (this.isChangePageSetup())
        {
        }
        else if (this.isChangeSimpleDataDict())
        {
        }
        else if (this.isChangeGridIntoChart())
        {
        }
        else if (this.isChangeChartIntoGrid())
        {
        }
        else if (this.isSetImageScale())
        {
        }
        else if (this.isAddExpression())
        {
        }
        else if (this.isSelectExpression())
        {
        }
        else if (this.isDoInsertPageNumberProc())
        {
        }
        else if (this.isSetVisualFlags())
        {
        }
        else if (this.isInsertConstDate())
        {
        }
        else if (this.isResetRendering())
        {
        }
        else if (this.isApplyRenderingStep())
        {
        }
        else if (this.isChangeUfnProperties())
        {
        }
        else if (this.isChangeRowHeight())
        {
        }
        else if (this.isExpandAggregation())
        {
        }
        else if (this.isDetectGap())
        {
        }
        else if (this.isStratification())
        {
        }
        else if (this.isStratificationDate())
        {
        }
        else if (this.isDetectDuplicate())
        {
        }
        else if (this.isBenfordAnalysis())
        {
        }
        else if (this.isInsertInitReport())
        {
        }
        else if (this.isEditUnionEnt())
        {
        }
        else
        {
            // Reached only when every test above is false, for example for a variant of 163 or 0.
            // The exception comes from Err.errM and is built from this command.
            throw ocean.common.Err.errM(this);
        }
    }
}
}
