/*
 * Lets the user edit a filter expression in a modal dialog. A field tree sits on the left, and two
 * editable lists sit on the right: basic filters (a field, an operator and arguments) and extended
 * filters (free boolean query text). The static show builds the dialog around an
 * ExpressionDialogState and a value-retrieval queue, runs it as an OK/Cancel message box, then
 * disposes the queue. Row edits reach the state through setter and remove callbacks, and the add
 * button turns the tree selection into a new row in both the state and the matching list
 * component. On OK, every row is converted through FilterValidator, and a result is returned only
 * when the conversion succeeds and differs from the starting expression.
 */
using ocean.common;
using ocean.models;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.logic.intf.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.ctrls.exprcreator;
using genrap.ui.appLogic.ctrls.exprcreator.types;
using genrap.ui.framework;
using genrap.ui.lang;
using genrap.lang.helpers;
using genrap.odl.intf.types.expr;
using genrap.ui.framework.types;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.filter.types;
using java.lang;
using ArgType = genrap.ui.appLogic.filter.types.ArgType;
using UnitHelper = genrap.ui.appLogic.helpers.UnitHelper;

namespace genrap.ui.appLogic.filter {
  
  
  public class FilterExpresionDialog {
    
    
    /// <summary>
    /// Passed to createScrollPanel as the height of the scrolling area that holds both filter
    /// lists.
    /// </summary>
    private const int SCROLL_PANEL_HEIGHT = 295;
    
    
    /// <summary>
    /// Passed to createScrollPanel as the width of that same scrolling area.
    /// </summary>
    private const int SCROLL_PANEL_WIDTH = 530;
    
    
    private readonly CompsFactory cFactory;
    
    
    private readonly ParentComp pc;
    
    
    private readonly CompHandle mainHandle;
    
    
    /// <summary>
    /// Shared with the validator, the tree and every basic filter row built by FiltersCompFactory.
    /// </summary>
    private readonly FilterMgr.EntityLabelIntf labelFunc;
    
    
    private readonly FilterMgr.EntityIntf entityFunc;
    
    
    /// <summary>
    /// One action object drives both the tree's default action and the add button, so both are
    /// enabled and disabled together by the selection.
    /// </summary>
    private readonly Action buttonAction;
    
    
    /// <summary>
    /// Both list components are bound to models taken from state, so they must be built after state
    /// exists.
    /// </summary>
    private readonly FiltersComp basic;
    
    
    private readonly FiltersComp extended;
    
    
    private readonly FilterTreeComp tree;
    
    
    private readonly FilterValidator validator;
    
    
    /// <summary>
    /// Starts as the empty proc; the constructor replaces it with the tree's focus transfer, so the
    /// dialog opens with focus on the tree.
    /// </summary>
    private Proc initialFocusTransfer;
    
    
    /// <summary>
    /// Holds the current basic and extended filter lists and the filter count; the list components
    /// and every setter and remove proc read from or write to it.
    /// </summary>
    private readonly ExpressionDialogState state;
    
    
    private readonly ArgProc basicSetter;
    
    
    private readonly ArgProc extendedSetter;
    
    
    private readonly Dictionary dictionary;
    
    
    private readonly ExpressionCreatorIntf ecIntf;
    
    
    /// <summary>
    /// The tree's selection model, read by doButtonPress and, through AddEnabledFilter, by the
    /// button's enabled state.
    /// </summary>
    private readonly Model selectedM;
    
    
    /// <summary>
    /// Constant model holding Boolean.TRUE, given as the trailing model argument to each extended
    /// row's text box and to its expression creator.
    /// </summary>
    private static readonly Model TRUE_MODEL = new ocean.models.ConstModel(java.lang.Boolean.TRUE);
    
    
    private static readonly Proc EMPTY_PROC = genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC;
    
    
    /// <summary>
    /// Receives an edited extended row and writes it back into state by matching its id.
    /// </summary>
    public class ExtendedSetter : ArgProc
    {
      
      private FilterExpresionDialog owner;
      
      /// <summary>
      /// The list's put result is reassigned, so each replacement builds on the previous one. For
      /// example, with ids [a, b, c] and an incoming row with id b, only index 1 is replaced. If no
      /// id matches, the unchanged list is written back.
      /// </summary>
      public virtual void run(object o)
      {
        IdExtendedFilterM newM = ( (IdExtendedFilterM)(@o) );
        ExtendedFilters newFilters = owner.state.getExtendedFilters();
        for (int n = 0, size = newFilters.size(); n < size; n++) {
          if (newFilters.@get(n).getId().Equals(newM.getId())) {
            newFilters = newFilters.put(n,newM);
          }
        }
        owner.state.setExtendedFilters(newFilters);
      }
      
      public ExtendedSetter(FilterExpresionDialog owner) : 
        base()
      {
        this.owner = owner;
      }
    }
    
    public class BasicSetter : ArgProc
    {
      
      private FilterExpresionDialog owner;
      
      /// <summary>
      /// Same id-matching replacement as ExtendedSetter, applied to the basic filter list.
      /// </summary>
      public virtual void run(object o)
      {
        IdBasicFilterM newM = ( (IdBasicFilterM)(@o) );
        BasicFilters newFilters = owner.state.getBasicFilters();
        for (int n = 0, size = newFilters.size(); n < size; n++) {
          if (newFilters.@get(n).getId().Equals(newM.getId())) {
            newFilters = newFilters.put(n,newM);
          }
        }
        owner.state.setBasicFilters(newFilters);
      }
      
      public BasicSetter(FilterExpresionDialog owner) : 
        base()
      {
        this.owner = owner;
      }
    }
    
    /// <summary>
    /// The argument is a boxed Integer holding the index of the row to remove.
    /// </summary>
    public class RemoveBasicProc : ArgProc
    {
      
      private FilterExpresionDialog owner;
      
      public virtual void run(object o)
      {
        owner.doRemoveBasic(((Integer)(@o)).intValue());
      }
      
      public RemoveBasicProc(FilterExpresionDialog owner) : 
        base()
      {
        this.owner = owner;
      }
    }
    
    public class RemoveExtendedProc : ArgProc
    {
      
      private FilterExpresionDialog owner;
      
      public virtual void run(object o)
      {
        owner.doRemoveExtended(((Integer)(@o)).intValue());
      }
      
      public RemoveExtendedProc(FilterExpresionDialog owner) : 
        base()
      {
        this.owner = owner;
      }
    }
    
    public class ChosenLabelFilter : Filter
    {
      
      private FilterExpresionDialog owner;
      
      /// <summary>
      /// Maps the filter count to the header text: any count above zero, such as 3, gives the
      /// chosen-filters label, while zero or a negative count gives the empty-filter label.
      /// </summary>
      public virtual object filter(object o)
      {
        int c = ((Integer)(@o)).intValue();
        if ((c > 0))
        {
          return (string)owner.dictionary.@get(LabelDictLabelKeys.getFilterChosen()).@get();
        }
        return (string)owner.dictionary.@get(OtherlabelDictLabelKeys.getEmptyFilterLabel()).@get();
      }
      
      public ChosenLabelFilter(FilterExpresionDialog owner) : 
        base()
      {
        this.owner = owner;
      }
    }
    
    /// <summary>
    /// Builds the UI for a single row: extended rows come from the nested ExtendedFilterComp and
    /// basic rows from FilterExprComp, all sharing the dialog's factory, parent, dictionary and
    /// expression-creator interface.
    /// </summary>
    public class FiltersCompFactory : FiltersComp.FilterCompFactory
    {
      
      private FilterExpresionDialog owner;
      
      public virtual CompHandle createExtendedFilter(Model filterM, ArgProc setter)
      {
        return new FilterExpresionDialog.ExtendedFilterComp(this.owner.pc,this.owner.cFactory,filterM,this.owner.dictionary,this.owner.ecIntf,setter).getHandle();
      }
      
      public virtual CompHandle createBasicFilter(Model filterM, ArgProc setter)
      {
        return FilterExprComp.createFilter(this.owner.pc,this.owner.cFactory,filterM,this.owner.labelFunc,this.owner.entityFunc,this.owner.dictionary,this.owner.ecIntf,setter);
      }
      
      public FiltersCompFactory(FilterExpresionDialog owner) : 
        base()
      {
        this.owner = owner;
      }
    }
    
    public class AddEnabledFilter : Filter
    {
      
      private FilterExpresionDialog owner;
      
      /// <summary>
      /// A selection that is not a tree node yields false; otherwise the result follows
      /// isAddEnable.
      /// </summary>
      public virtual object filter(object o)
      {
        FilterTreeNode c = this.owner.tryGetSelected(((FilterTreeNodeOption)(@o)));
        if ((c == null))
        {
          return new Boolean(false);
        }
        return new Boolean(this.owner.isAddEnable(c));
      }
      
      public AddEnabledFilter(FilterExpresionDialog owner) : 
        base()
      {
        this.owner = owner;
      }
    }
    
    public class ButtonProc : Proc
    {
      
      private FilterExpresionDialog owner;
      
      public virtual void run()
      {
        owner.doButtonPress();
      }
      
      public ButtonProc(FilterExpresionDialog owner) : 
        base()
      {
        this.owner = owner;
      }
    }
    
    /// <summary>
    /// A callable no-op proc, returned by createEmptyProc.
    /// </summary>
    public class EmptyProc : Proc
    {
      
      public virtual void run()
      {
      }
      
      public EmptyProc() : 
        base()
      {
      }
    }
    
    /// <summary>
    /// Validates the message box result and keeps the expression built on the last OK press, so
    /// show can read it after the box closes.
    /// </summary>
    private class FilterMsgBoxValidator : MsgBoxValidator
    {
      
      private FilterExpr exprOrNull;
      
      private FilterExpresionDialog owner;
      
      /// <summary>
      /// On OK it rebuilds the whole expression and reports the result invalid when any row fails.
      /// The listed non-OK results are accepted as they are, and any other result kind throws.
      /// </summary>
      public virtual bool isValid(MsgBoxResult result)
      {
        if (result.isOK())
        {
          this.exprOrNull = owner.tryGetExpressionsWithError();
          if ((exprOrNull == null))
          {
            return false;
          }
          return true;
        }
        if (!(result.isCANCEL() || result.isYES() || result.isNO() || result.isAPPLY() || result.isDialogCancel()))
        {
          throw Err.errM(result);
        }
        return true;
      }
      
      /// <summary>
      /// Returns null if OK was never pressed or if the last OK attempt failed.
      /// </summary>
      public virtual FilterExpr tryGetExpr()
      {
        return this.exprOrNull;
      }
      
      public FilterMsgBoxValidator(FilterExpresionDialog owner) : 
        base()
      {
        this.owner = owner;
        this.exprOrNull = null;
      }
    }
    
    /// <summary>
    /// One extended filter row: a caption above a text box plus a toolbar button that opens the
    /// expression creator, with both writing the query through the same setter.
    /// </summary>
    private class ExtendedFilterComp
    {
      
      private readonly CompsFactory cFactory;
      
      private readonly CompHandle handle;
      
      /// <summary>
      /// A view of the row model that exposes only the query string, via QueryFilter.
      /// </summary>
      private readonly Model lastExprM;
      
      /// <summary>
      /// Turns a query string into a new row value and forwards it to the dialog-level setter.
      /// </summary>
      private readonly ArgProc lastExprSetter;
      
      private readonly Dictionary dictionary;
      
      private readonly ParentComp pc;
      
      private readonly ExpressionCreatorIntf ecIntf;
      
      private readonly ArgProc setter;
      
      private Proc initialFocusTransfer;
      
      /// <summary>
      /// lastExprM and lastExprSetter must be assigned before createHandle, because createExprEdit
      /// binds the text box and the creator to them. createExprEdit also replaces the default focus
      /// transfer with the text box's.
      /// </summary>
      public ExtendedFilterComp(ParentComp pc, CompsFactory cFact, Model filterM, Dictionary dictionary, ExpressionCreatorIntf ecIntf, ArgProc filterSetter) : 
        base()
      {
        this.initialFocusTransfer = CompsHelper.EMPTY_PROC;
        this.pc = pc;
        this.ecIntf = ecIntf;
        this.cFactory = cFact;
        this.dictionary = dictionary;
        this.setter = filterSetter;
        this.lastExprM = new FilterModel(filterM,new FilterExpresionDialog.ExtendedFilterComp.QueryFilter(this));
        this.lastExprSetter = new FilterExpresionDialog.ExtendedFilterComp.ExprSetter(this,filterM);
        this.handle = this.createHandle();
      }
      
      private CompHandle createHandle()
      {
        FilterExpresionDialog.ExtendedFilterComp mt = this;
        Panel panel = FrameworkCreator.createPanel(new UniLayout(1,2,0,5));
        FilterExpresionDialog.ExtendedFilterComp.addToPanel(panel,this.cFactory.createTextLabel(this.dictionary.@get(LabelDictLabelKeys.getFilterExtExpr())));
        FilterExpresionDialog.ExtendedFilterComp.addToPanel(panel,mt.createExprEdit());
        return panel.getHandle();
      }
      
      private CompHandle createExprEdit()
      {
        // Text box one row high and 38 character units wide, bound to the query view and setter;
        // its focus transfer becomes this row's initial focus.
        CompHandle edit = this.cFactory.createTextBox(UnitHelper.ROW_1,CharGraphicUnit.create(38),this.lastExprM,this.lastExprSetter,FilterExpresionDialog.TRUE_MODEL);
        this.initialFocusTransfer = edit.getFocusTransfer();
        ExpressionCreatorMM createdHandler = new FilterExpresionDialog.ExtendedFilterComp.ExprCreatedHandler(this);
        // The creator is limited to boolean-returning expressions, and whatever it produces goes
        // through ExprCreatedHandler into the same setter that typing uses.
        ExpressionCreatorMgr mgr = new ExpressionCreatorMgr(this.lastExprM,createdHandler,this.pc,this.cFactory,FilterExpresionDialog.TRUE_MODEL,this.dictionary,this.ecIntf,ExpressionCreatorReturnType.createBoolean());
        Panel panel = FrameworkCreator.createPanel(new UniLayout(2,0,2,2));
        FilterExpresionDialog.ExtendedFilterComp.addToPanel(panel,edit);
        FilterExpresionDialog.ExtendedFilterComp.addToPanel(panel,this.cFactory.createToolbarButton(mgr.creatorAction,FilterExpresionDialog.EMPTY_PROC));
        return panel.getHandle();
      }
      
      private static void addToPanel(Panel panel, CompHandle handle)
      {
        panel.add(handle,ImmOption.createNone());
      }
      
      /// <summary>
      /// Wraps the built panel so that focusing the row focuses the text box.
      /// </summary>
      public virtual CompHandle getHandle()
      {
        return CompHandleHelper.createHandleWithFocusTransfer(this.handle,this.initialFocusTransfer);
      }
      
      public class QueryFilter : Filter
      {
        
        private FilterExpresionDialog.ExtendedFilterComp owner;
        
        public virtual object filter(object o)
        {
          return ( ((IdExtendedFilterM)(@o)).getFilter().getQuery() );
        }
        
        public QueryFilter(ExtendedFilterComp owner) : 
          base()
        {
          this.owner = owner;
        }
      }
      
      public class ExprSetter : ArgProc
      {
        
        private FilterExpresionDialog.ExtendedFilterComp owner;
        
        public readonly Model filterM;
        
        /// <summary>
        /// Reads the row's current value, replaces its filter with one built from the new text, and
        /// passes the setFilter result to the setter, which then matches it by id.
        /// </summary>
        public virtual void run(object param)
        {
          string @val = ( (string)(param) );
          IdExtendedFilterM newV = ( (IdExtendedFilterM)(this.filterM.@get()) );
          ExtendedFilterM newV_1 = ExtendedFilterM.create(@val);
          this.owner.setter.run(newV.setFilter(newV_1));
        }
        
        public ExprSetter(ExtendedFilterComp owner, Model filterM) : 
          base()
        {
          this.owner = owner;
          this.filterM = filterM;
        }
      }
      
      public class ExprCreatedHandler : ExpressionCreatorMM
      {
        
        private FilterExpresionDialog.ExtendedFilterComp owner;
        
        /// <summary>
        /// Treats a generated expression exactly as if the user had typed it.
        /// </summary>
        public virtual void created(string expression)
        {
          this.owner.lastExprSetter.run(expression);
        }
        
        public ExprCreatedHandler(ExtendedFilterComp owner) : 
          base()
        {
          this.owner = owner;
        }
      }
    }
    
    /// <summary>
    /// The order of steps matters. State comes first because both list components bind to its
    /// models. The setters and remove procs are created before the lists, the tree before
    /// selectedM, and buttonAction before it is handed to the tree handle and to createButton.
    /// </summary>
    private FilterExpresionDialog(CompsFactory factory, FilterExpr expr, FilterAvailableFields avlFields, FilterMgr.EntityIntf entityFunc, FilterMgr.EntityLabelIntf labelFunc, ParentComp parentComp, Dictionary dictionary, ExpressionCreatorIntf ecIntf, genrap.melvoro.intf.MelvoRoIntfFunc melvoRoIntf, FilterValueRetrQueue valueRetrieverQueue) : 
      base()
    {
      FilterExpresionDialog mt = this;
      this.initialFocusTransfer = CompsHelper.EMPTY_PROC;
      this.cFactory = factory;
      this.pc = parentComp;
      this.ecIntf = ecIntf;
      this.entityFunc = entityFunc;
      this.labelFunc = labelFunc;
      this.dictionary = dictionary;
      this.validator = new FilterValidator(entityFunc,labelFunc,parentComp,factory,dictionary);
      Panel mainPanel = FrameworkCreator.createPanel(new UniLayout(2,1,10,0));
      // The state is seeded from the starting expression and receives the retrieval queue that
      // show disposes.
      this.state = new ExpressionDialogState(expr,entityFunc,valueRetrieverQueue);
      ArgProc createRemoveBasicArgProc = this.createRemoveBasicArgProc();
      this.basicSetter = this.createBasicSetter();
      ArgProc createRemoveExtendedArgProc = this.createRemoveExtendedArgProc();
      this.extendedSetter = this.createExtendedSetter();
      // Each list gets its own FiltersCompFactory, its remove proc and its setter; the setter is
      // also kept for rows added later.
      this.basic = FiltersComp.createBasic(this.state.getBasicFiltersM(),factory,this.createFiltersCompFact(),dictionary,createRemoveBasicArgProc,this.basicSetter);
      this.extended = FiltersComp.createExtended(this.state.getExtendedFiltersM(),factory,this.createFiltersCompFact(),dictionary,createRemoveExtendedArgProc,this.extendedSetter);
      this.tree = new FilterTreeComp(avlFields,factory,entityFunc,labelFunc,dictionary,melvoRoIntf);
      this.selectedM = this.tree.getSelectedModel();
      this.buttonAction = this.createButtonAction(this.selectedM);
      Panel leftPanel = FrameworkCreator.createPanel(new UniLayout(1,2,0,5));
      CompHandle treeHandle = this.tree.getHandle(this.buttonAction);
      // The tree's focus transfer becomes the dialog's initial focus.
      this.initialFocusTransfer = treeHandle.getFocusTransfer();
      leftPanel.add(treeHandle,ImmOption.createNone());
      leftPanel.add(mt.createButton(),ImmOption.createNone());
      mainPanel.add(leftPanel.getHandle(),ImmOption.createNone());
      // The header label follows the filter count through ChosenLabelFilter.
      CompHandle chosenLabel = this.cFactory.createTextLabel(this.getChosenLabelModel());
      mainPanel.add(mt.createFiltersPanel(chosenLabel,this.basic.getHandle(),this.extended.getHandle()),ImmOption.createNone());
      this.mainHandle = mainPanel.getHandle();
    }
    
    private ArgProc createExtendedSetter()
    {
      return new FilterExpresionDialog.ExtendedSetter(this);
    }
    
    private ArgProc createBasicSetter()
    {
      return new FilterExpresionDialog.BasicSetter(this);
    }
    
    private ArgProc createRemoveBasicArgProc()
    {
      return new FilterExpresionDialog.RemoveBasicProc(this);
    }
    
    private ArgProc createRemoveExtendedArgProc()
    {
      return new FilterExpresionDialog.RemoveExtendedProc(this);
    }
    
    /// <summary>
    /// Removes the row from the component and then from state at the same index, which keeps both
    /// lists aligned by position.
    /// </summary>
    private void doRemoveBasic(int i)
    {
      this.basic.doRemove(i);
      this.state.removeBasic(i);
    }
    
    private void doRemoveExtended(int i)
    {
      this.extended.doRemove(i);
      this.state.removeExtended(i);
    }
    
    private Model getChosenLabelModel()
    {
      return new FilterModel(this.state.getFiltersCountM(),new FilterExpresionDialog.ChosenLabelFilter(this));
    }
    
    private FiltersComp.FilterCompFactory createFiltersCompFact()
    {
      return new FilterExpresionDialog.FiltersCompFactory(this);
    }
    
    /// <summary>
    /// No image or shortcut; the caption comes from the dictionary, and enabled is derived from the
    /// selection through AddEnabledFilter.
    /// </summary>
    private Action createButtonAction(Model selM)
    {
      FilterExpresionDialog mt = this;
      return new Action(mt.createButtonProc(),ImageOption.createNone(),Shortcut.createNone(),this.dictionary.@get(ButtonDictLabelKeys.getAddFilter()),new FilterModel(selM,new FilterExpresionDialog.AddEnabledFilter(this)),null);
    }
    
    private Proc createButtonProc()
    {
      return new FilterExpresionDialog.ButtonProc(this);
    }
    
    private static Proc createEmptyProc()
    {
      return new FilterExpresionDialog.EmptyProc();
    }
    
    private CompHandle createButton()
    {
      return this.cFactory.createButton(this.buttonAction,FilterExpresionDialog.EMPTY_PROC);
    }
    
    /// <summary>
    /// Builds the count label above a scroll panel, with the basic list stacked over the extended
    /// list inside it.
    /// </summary>
    private CompHandle createFiltersPanel(CompHandle label, CompHandle @basic, CompHandle extended)
    {
      Panel compPanel = FrameworkCreator.createPanel(new UniLayout(1,2,0,5));
      Panel filtersPanel = FrameworkCreator.createPanel(new UniLayout(1,2,0,0));
      filtersPanel.add(@basic,ImmOption.createNone());
      filtersPanel.add(extended,ImmOption.createNone());
      compPanel.add(label,ImmOption.createNone());
      CompHandle scrollHandle = this.cFactory.createScrollPanel(filtersPanel.getHandle(),SCROLL_PANEL_WIDTH,SCROLL_PANEL_HEIGHT,false);
      compPanel.add(scrollHandle,ImmOption.createNone());
      return compPanel.getHandle();
    }
    
    /// <summary>
    /// A fresh retrieval queue is created for each call and disposed once the modal dialog returns.
    /// </summary>
    public static FilterExprsOption show(ParentComp parentComp, CompsFactory factory, FilterExpr expr, FilterAvailableFields avlFields, FilterMgr.EntityIntf entityFunc, FilterMgr.EntityLabelIntf labelFunc, Dictionary dictionary, ExpressionCreatorIntf ecIntf, genrap.melvoro.intf.MelvoRoIntfFunc melvoRoIntf)
    {
      FilterValueRetrQueue qElem = FilterValueRetrQueue.create(entityFunc);
      FilterExpresionDialog dlgComp = new FilterExpresionDialog(factory,expr,avlFields,entityFunc,labelFunc,parentComp,dictionary,ecIntf,melvoRoIntf,qElem);
      FilterExprsOption ret = dlgComp.show(expr);
      qElem.dispose();
      return ret;
    }
    
    /// <summary>
    /// The validator instance must outlive the message box, because its stored expression is read
    /// only after the box closes.
    /// </summary>
    private FilterExprsOption show(FilterExpr init)
    {
      FilterExpresionDialog mt = this;
      FilterExpresionDialog.FilterMsgBoxValidator validator = new FilterExpresionDialog.FilterMsgBoxValidator(this);
      MsgBoxResult result = CustomMsgBox.showAlignedButtons(this.pc,this.cFactory,this.dictionary.@get(TitleDictLabelKeys.getFilterDialog()),this.mainHandle,this.initialFocusTransfer,ButtonsConsts.OK_CANCEL,validator,this.dictionary);
      return mt.asFilterExprsOption(init,result,validator.tryGetExpr());
    }
    
    private bool isOk(MsgBoxResult result)
    {
      return result.eq(MsgBoxResult.createOK());
    }
    
    /// <summary>
    /// Returns none unless the result is OK, an expression was built, and it differs from init. For
    /// example, pressing OK without changing anything gives none.
    /// </summary>
    private FilterExprsOption asFilterExprsOption(FilterExpr init, MsgBoxResult result, FilterExpr exprOrNull)
    {
      FilterExpresionDialog mt = this;
      if (mt.isOk(result) && exprOrNull != null && !init.eq(exprOrNull))
      {
        return FilterExprsOption.createFilter(exprOrNull);
      }
      return FilterExprsOption.createNone();
    }
    
    /// <summary>
    /// Basic rows are converted before extended ones, and the first null returned stops the
    /// process, so extended rows are not checked when a basic row fails.
    /// </summary>
    private FilterExpr tryGetExpressionsWithError()
    {
      FilterExpresionDialog mt = this;
      BasicFilterExprs bfExpr = mt.tryGetBasicExpWithError();
      if (bfExpr == null)
      {
        return null;
      }
      ValueExprs extfExpr = mt.tryGetExtExpWithError();
      if (extfExpr == null)
      {
        return null;
      }
      return FilterExpr.create(bfExpr,extfExpr);
    }
    
    /// <summary>
    /// Each query is validated as a boolean expression and tagged with the extended caption text
    /// followed by its index, so the row at index 0 gets the caption text with "0" appended. The
    /// first failure returns null.
    /// </summary>
    private ValueExprs tryGetExtExpWithError()
    {
      ValueExprs newExprs = ValueExprs.EMPTY;
      int n = this.state.getExtendedFilters().size();
      int i = 0;
      while ((i < n))
      {
        string q = this.state.getExtendedFilters().@get(i).getFilter().getQuery();
        string seqId = (string)this.dictionary.@get(LabelDictLabelKeys.getFilterExtExpr()).@get() + i;
        ValueExpr expr = this.validator.tryGetValueExprWithError(q,seqId,ArgType.createDataType(genrap.odl.intf.types.datatypes.DataType.createBoolean()));
        if (expr == null)
        {
          return null;
        }
        newExprs = newExprs.add(expr);
        i = i + 1;
      }
      return newExprs;
    }
    
    /// <summary>
    /// Rows whose operator is none are skipped rather than rejected. For example, three rows where
    /// the second has no operator produce two expressions. An operator option that is neither none
    /// nor an operator throws.
    /// </summary>
    private BasicFilterExprs tryGetBasicExpWithError()
    {
      BasicFilterExprs exps = BasicFilterExprs.EMPTY;
      int n = this.state.getBasicFilters().size();
      int i = 0;
      while ((i < n))
      {
        BasicFilterM fM = this.state.getBasicFilters().@get(i).getFilter();
        FilterExprOpKindOption op = fM.getOp();
        if (!op.isNone())
        {
          if (!op.isOp())
          {
            throw Err.errM(op);
          }
          FilterExprOpKind kind = op.asOp();
          BasicFilterExpr basicFilter = this.validator.tryGetBasicExpWithError(fM.getArg(),kind,fM.getArgs());
          if (basicFilter == null)
          {
            return null;
          }
          exps = exps.add(basicFilter);
        }
        i = i + 1;
      }
      return exps;
    }
    
    /// <summary>
    /// Does nothing when the tree has no filter node selected.
    /// </summary>
    private void doButtonPress()
    {
      FilterExpresionDialog mt = this;
      FilterTreeNode selectedNode = mt.tryGetSelected((FilterTreeNodeOption)selectedM.@get());
      if (selectedNode == null)
      {
        return ;
      }
      mt.doButtonPress(selectedNode);
    }
    
    /// <summary>
    /// Entities give false and expression nodes give true. Among the field-like kinds, only
    /// ref-expression and aggregation nodes can yield a field, so base refs, to-many relations,
    /// aggregation groups and entity refs give false. Any other kind throws.
    /// </summary>
    private bool isAddEnable(FilterTreeNode nodeOrNull)
    {
      FilterExpresionDialog mt = this;
      if ((nodeOrNull == null))
      {
        return false;
      }
      if (nodeOrNull.isEntity())
      {
        return false;
      }
      if (!(nodeOrNull.isRefExpr() || nodeOrNull.isBaseRef() || nodeOrNull.isRelToMany() || nodeOrNull.isAggregations() || nodeOrNull.isAggregation() || nodeOrNull.isEntityRef()))
      {
        if (!nodeOrNull.isExpr())
        {
          throw Err.errM(nodeOrNull);
        }
        return true;
      }
      BasicFilterField fieldOrNull = mt.tryGetBasicFilterField(nodeOrNull);
      if (fieldOrNull == null)
      {
        return false;
      }
      return true;
    }
    
    /// <summary>
    /// A filter option yields its node and a none option yields null; any other option kind throws.
    /// </summary>
    private FilterTreeNode tryGetSelected(FilterTreeNodeOption sel)
    {
      if (sel.isFilter())
      {
        return sel.asFilter();
      }
      if (!sel.isNone())
      {
        throw Err.errM(sel);
      }
      return null;
    }
    
    /// <summary>
    /// The new row takes a default operator when the field kind has one. State returns the row's
    /// model, and the list component is then bound to that model with the shared basic setter.
    /// </summary>
    private void addFieldExpFilter(BasicFilterField field)
    {
      FilterExpresionDialog mt = this;
      BasicFilterM expr = FilterExprComp.createBasicFilterM(field,mt.tryGetDefaultExprOp(field),this.entityFunc);
      Model filterM = this.state.addBasicFilter(expr);
      this.basic.addBasicFilter(filterM,this.basicSetter);
    }
    
    /// <summary>
    /// Adds an empty extended row to state and binds a new list row to it.
    /// </summary>
    private void addExtFilter()
    {
      Model filterM = this.state.addExtFilter();
      this.extended.addExtendedFilter(filterM,this.extendedSetter);
    }
    
    /// <summary>
    /// Ref expressions, aggregations and counts get no default operator (null). Exist fields
    /// default to an is-true boolean operator, and any other field kind throws.
    /// </summary>
    private FilterExprOp tryGetDefaultExprOp(BasicFilterField field)
    {
      if (field.isRefExpr() || field.isAggregation() || field.isCount())
      {
        return null;
      }
      if (field.isExist())
      {
        return FilterExprOp.createBooleanOp(BooleanExprOp.createIsTrue());
      }
      throw Err.errM(field);
    }
    
    /// <summary>
    /// Entity nodes do nothing. For field-like nodes, a row is added only when a field exists and
    /// its type is not an error, yet focus moves to the basic list either way. Expression nodes add
    /// an extended row and focus it, and any other node kind throws.
    /// </summary>
    private void doButtonPress(FilterTreeNode node)
    {
      FilterExpresionDialog mt = this;
      if (node.isEntity())
      {
      }
      else
      {
        if (node.isRefExpr() || node.isBaseRef() || node.isRelToMany() || node.isAggregations() || node.isAggregation() || node.isEntityRef())
        {
          BasicFilterField @field = mt.tryGetBasicFilterField(node);
          if ((@field != null) && !mt.isError(FilterArgHelper.getType(@field)))
          {
            mt.addFieldExpFilter(@field);
          }
          this.basic.getCurrentFocusTransfer().run();
        }
        else
        {
          if (node.isExpr())
          {
            mt.addExtFilter();
            this.extended.getCurrentFocusTransfer().run();
          }
          else
          {
            throw Err.errM(node);
          }
        }
      }
    }
    
    /// <summary>
    /// Integer, boolean, decimal, string and datetime types give false and the error type gives
    /// true; any other type throws.
    /// </summary>
    private bool isError(genrap.odl.intf.types.datatypes.DataType type)
    {
      if (!(type.isInteger() || type.isBoolean() || type.isDecimal() || type.isString() || type.isDatetime()))
      {
        if (!type.isError())
        {
          throw Err.errM(type);
        }
        return true;
      }
      return false;
    }
    
    /// <summary>
    /// Kinds that have no single field give null. A ref expression maps directly to a field, while
    /// an aggregation maps by its own kind (function, count or exist). Any other node or
    /// aggregation kind throws.
    /// </summary>
    private BasicFilterField tryGetBasicFilterField(FilterTreeNode node)
    {
      if (node.isEntity() || node.isBaseRef() || node.isRelToMany() || node.isAggregations() || node.isEntityRef() || node.isExpr())
      {
        return null;
      }
      if (!node.isRefExpr())
      {
        if (!node.isAggregation())
        {
          throw Err.errM(node);
        }
        AggregationNode aggr = node.asAggregation();
        if (!aggr.isFun())
        {
          if (!aggr.isCount())
          {
            if (!aggr.isExist())
            {
              throw Err.errM(aggr);
            }
            return BasicFilterField.createExist(aggr.asExist());
          }
          return BasicFilterField.createCount(aggr.asCount());
        }
        return BasicFilterField.createAggregation(aggr.asFun());
      }
      return BasicFilterField.createRefExpr(node.asRefExpr());
    }
  }
}
