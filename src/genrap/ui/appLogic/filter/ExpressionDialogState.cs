/*
 * Keeps the editable state of a filter-expression dialog in one SimpleModel whose value is a
 * FilterExprDialogState holding a list of basic filters and a list of extended filters. Each
 * change reads the current state, derives a new one with setBasic/setExtended and the lists'
 * add/remove, and stores it back. Views get derived models through FilterModel wrappers whose
 * Filter picks out a list, one filter by id, or the combined count. Every filter gets a string id
 * from a per-kind counter. For each basic filter a value fetch is queued, and its ValuesSetter
 * callback writes the fetched values into the filter with the same id.
 */
using genrap.logic.intf.types;
using genrap.ui.appLogic.filter.types;
using genrap.odl.intf.types.expr;
using ocean.models;
using ocean.common;
using genrap.odl.intf.types.datatypes;

namespace genrap.ui.appLogic.filter {

public class ExpressionDialogState {

  /// <summary>
  /// Starting expression for a new extended filter; addExtFilter stores it as text printed by
  /// entityFunc.
  /// </summary>
  private static readonly ValueExpr TRUE_EXPR = ValueExpr.createConstVal(TypedValue.create("true", DataType.createBoolean()));
  
  /// <summary>
  /// Sole holder of the dialog state; every reader casts its value to FilterExprDialogState.
  /// </summary>
  private readonly SimpleModel stateSM;
  private readonly FilterMgr.EntityIntf entityFunc;

  /// <summary>
  /// Only ever incremented, so ids are not reused after a removal and id lookups cannot hit a newer
  /// filter.
  /// </summary>
  private int basicId = 0;
  private int extendedId = 0;

  private readonly FilterValueRetrQueue valueRetrieverQueue;

  public ExpressionDialogState(FilterExpr expr, FilterMgr.EntityIntf entityFunc, FilterValueRetrQueue valueRetrieverQueue) {
    this.entityFunc = entityFunc;
    this.valueRetrieverQueue = valueRetrieverQueue;

    // createState draws ids from the counters, so they must already be initialised;
    // fetchInitialData reads the stored state, so it has to run after this assignment.
    this.stateSM = new SimpleModel(createState(expr));
    fetchInitialData();
  }


  private void fetchInitialData() {
    BasicFilters filters = getBasicFilters();
    for (int i = 0; i < filters.size(); i++){
      IdBasicFilterM m = filters.get(i);
      // Fetches are keyed by filter id rather than index, so the callback still finds its filter
      // after earlier entries are removed.
      valueRetrieverQueue.fetchData(m.getId(), m.getFilter().getArg(), getValuesSetter(m.getId()));
    }
  }

  public virtual BasicFilters getBasicFilters() {
    FilterExprDialogState state = ((FilterExprDialogState) stateSM.get());
    return state.getBasic();
  }

  public virtual Model getBasicFiltersM() {
    return new FilterModel(stateSM.getModel(), new BasicFiltersFilter(this));
  }

  private Model getBasicFilterModel (string id) {
    return new FilterModel(stateSM.getModel(), new BasicFilterByIdFilter(this, id));
  }

  public virtual Model getExtendedFiltersM() {
    return new FilterModel(stateSM.getModel(), new ExtendedFiltersFilter(this));
  }

  public virtual ExtendedFilters getExtendedFilters() {
    FilterExprDialogState state = ((FilterExprDialogState) stateSM.get());
    return state.getExtended();
  }

  private Model getExtendedFilterModel (string id) {
    return new FilterModel(stateSM.getModel(), new ExtendedFilterByIdFilter(this, id));
  }

  public virtual Model getFiltersCountM() {
    Filter countFilter = new FiltersCountFilter(this);
    return new FilterModel(stateSM.getModel(), countFilter);
  }

  public virtual Model addBasicFilter(BasicFilterM filter) {
    string nextBasicId = this.nextBasicId();
    // A new filter starts with no values until its fetch completes.
    IdBasicFilterM toAdd = IdBasicFilterM.create(nextBasicId, filter, DataValueArray.EMPTY);
    FilterExprDialogState state = ((FilterExprDialogState) stateSM.get());
    state = state.setBasic(state.getBasic().add(toAdd));
    stateSM.set(state);

    // The fetch starts only after the new state is stored, so a callback that runs at once already
    // finds the filter by its id and its own set does not drop it.
    valueRetrieverQueue.fetchData(nextBasicId, filter.getArg(), getValuesSetter(nextBasicId));

    // The returned model tracks the filter by id, so it stays valid when the filter's index
    // changes.
    return getBasicFilterModel(nextBasicId);
  }

  private ArgProc getValuesSetter(string id) {
    return new ValuesSetter(this, id);
  }

  public virtual Model addExtFilter() {
    string nextFilterId = nextExtendedId();
    IdExtendedFilterM toAdd = createExtendedFM(TRUE_EXPR, nextFilterId);
    FilterExprDialogState state = ((FilterExprDialogState) stateSM.get());
    state = state.setExtended(state.getExtended().add(toAdd));
    stateSM.set(state);

    return getExtendedFilterModel(nextFilterId);
  }


  public virtual void setBasicFilters(BasicFilters filters){
    FilterExprDialogState state = ((FilterExprDialogState)stateSM.get());
    stateSM.set(state.setBasic(filters));
  }

  public virtual void setExtendedFilters(ExtendedFilters filters){
    FilterExprDialogState state = ((FilterExprDialogState)stateSM.get());
    stateSM.set(state.setExtended(filters));
  }

  public virtual void removeBasic(int i){
    FilterExprDialogState state = ((FilterExprDialogState)stateSM.get());
    BasicFilters basic = state.getBasic();
    // The filter at index i is read first, because its id is needed to cancel its pending fetch
    // before it leaves the list.
    IdBasicFilterM id = basic.get(i);
    valueRetrieverQueue.cancelFetching(id.getId());
    BasicFilters newBasic = basic.remove(i);
    stateSM.set(state.setBasic(newBasic));
  }

  public virtual void removeExtended(int i){
    FilterExprDialogState state = ((FilterExprDialogState)stateSM.get());
    // Extended filters queue no fetch, so there is nothing to cancel here.
    ExtendedFilters newBasic = state.getExtended().remove(i);
    stateSM.set(state.setExtended(newBasic));
  }


  private FilterExprDialogState createState(FilterExpr expr) {
    BasicFilters basic = createBasic(expr.getBasic());
    ExtendedFilters extended = createExtended(expr.getExtended());
    return FilterExprDialogState.create(basic, extended);
  }


  private ExtendedFilters createExtended(ValueExprs exprs) {
    ExtendedFilters extended = ExtendedFilters.EMPTY;
    for(int i = 0, n = exprs.size(); i < n; i++){
      // Ids follow the order of the source expressions, for example extended0, extended1.
      extended = extended.add(createExtendedFM(exprs.get(i), nextExtendedId()));
    }
    return extended;
  }

  private IdExtendedFilterM createExtendedFM(ValueExpr expr, string id) {
    // The expression is kept only as printed text, not as a ValueExpr.
    return IdExtendedFilterM.create(id, ExtendedFilterM.create(entityFunc.print(expr)));
  }

  private BasicFilters createBasic(BasicFilterExprs exprs) {
    BasicFilters basic = BasicFilters.EMPTY;
    for(int i = 0, n = exprs.size(); i < n; i ++) {
      BasicFilterExpr expr = exprs.get(i);
      BasicFilterM e = FilterExprComp.createBasicFilterM(expr.getExpr(), expr.getOperator(), entityFunc);
      basic = basic.add(IdBasicFilterM.create(nextBasicId() ,e, DataValueArray.EMPTY));
    }
    return basic;
  }

  private string nextBasicId() {
    // Returns the current counter value and then increments it: with basicId at 0 this yields
    // "basic0" and leaves the counter at 1.
    return new java.lang.StringBuffer().append("basic").append(basicId ++).ToString();
  }

  private string nextExtendedId() {
    return new java.lang.StringBuffer().append("extended").append(extendedId ++).ToString();
  }

  public class BasicFiltersFilter : Filter {
    private ExpressionDialogState owner;

    public BasicFiltersFilter(ExpressionDialogState owner) {
      this.owner = owner;
    }

    public virtual object filter(object o) {
      return ((FilterExprDialogState)o).getBasic();
    }
  }

  public class BasicFilterByIdFilter : Filter {
    private ExpressionDialogState owner;
    public readonly string id;

    public BasicFilterByIdFilter(ExpressionDialogState owner, string id) {
      this.owner = owner;
      this.id = id;
    }

    public virtual object filter(object o) {
      BasicFilters bfs = ((FilterExprDialogState) o).getBasic();
      // Linear scan by id. If the filter has been removed, the dummy below is returned instead of
      // a stale entry.
      for (int i = 0, n = bfs.size(); i < n; i++) if (bfs.get(i).getId().Equals(id)) return bfs.get(i);
      return FilterOperationHelper.DUMMY_BASIC_FILTER;
    }
  }

  public class ExtendedFiltersFilter : Filter {
    private ExpressionDialogState owner;

    public ExtendedFiltersFilter(ExpressionDialogState owner) {
      this.owner = owner;
    }

    public virtual object filter(object o) {
      return ((FilterExprDialogState)o).getExtended();
    }
  }

  public class ExtendedFilterByIdFilter : Filter {
    private ExpressionDialogState owner;
    public readonly string id;

    public ExtendedFilterByIdFilter(ExpressionDialogState owner, string id) {
      this.owner = owner;
      this.id = id;
    }

    public virtual object filter(object o) {
      ExtendedFilters bfs = ((FilterExprDialogState) o).getExtended();
      for (int i = 0, n = bfs.size(); i < n; i++) if (bfs.get(i).getId().Equals(id)) return bfs.get(i);
      return FilterOperationHelper.DUMMY_EXT_FILTER;
    }
  }

  public class FiltersCountFilter : Filter {
    private ExpressionDialogState owner;

    public FiltersCountFilter(ExpressionDialogState owner) {
      this.owner = owner;
    }

    public virtual object filter(object o) {
      FilterExprDialogState state = (FilterExprDialogState) o;
      // Example: two basic filters and one extended filter give 3, returned as a boxed
      // java.lang.Integer.
      int count = state.getBasic().size() + state.getExtended().size();
      return new java.lang.Integer(count);
    }
  }

  public class ValuesSetter : ArgProc {
    private ExpressionDialogState owner;
    public readonly string id;

    public ValuesSetter(ExpressionDialogState owner, string id) {
      this.owner = owner;
      this.id = id;
    }

    public virtual void run(object o) {
      // The state is read when the callback runs, not when the fetch was queued, so edits made in
      // between are kept.
      FilterExprDialogState state = (FilterExprDialogState) owner.stateSM.get();
      BasicFilters filters = state.getBasic();
      for (int i = 0; i < filters.size(); i ++) {
        if (filters.get(i).getId().Equals(id)) {
          IdBasicFilterM idFilter = filters.get(i);
          DataValueArray args = (DataValueArray) o;
          // The fetch result is treated as a DataValueArray; a different type fails this cast.
          idFilter = idFilter.setArgs(args);
          // The updated filter is put back at the index where it was found, so list order is
          // unchanged.
          filters = filters.put(i, idFilter);
          state = state.setBasic(filters);
          break;
        }
      }
      // If no filter has this id, for example because it was removed while its fetch was pending,
      // the unchanged state is stored again.
      owner.stateSM.set(state);
    }
  }
}

}
