// Collects the top-level select list of one query level together with its plan: which column
// holds each query variable, identifier (several columns), error and sort key; columns are
// numbered in the order they are added.
using genrap.odl.intf.types.datatypes;
using genrap.odl_sql.engine.planner.types;
using genrap.odl_sql.engine.sqlplan;
using genrap.odl_sql.sql.types;
using SortKind = genrap.odl.intf.types.query.SortKind;

namespace genrap.odl_sql.engine.planner.sqlproducer
{
    public class SelectListPlanObj
    {
        private SelectList items;
        private PlanVars vars;
        private PlanErrors errors;
        private PlanIdentVars identVars;
        private PlanSortOrder sortOrder;

        private SelectListPlanObj()
        {
            items = SelectList.EMPTY;
            vars = PlanVars.EMPTY;
            errors = PlanErrors.EMPTY;
            identVars = PlanIdentVars.EMPTY;
            sortOrder = PlanSortOrder.EMPTY;
        }

        public static SelectListPlanObj createEmpty()
        {
            return new SelectListPlanObj();
        }

        /// <summary>
        /// Appends the items; the returned level id is their column range, inclusive at both ends
        /// (empty when end is below beg).
        /// </summary>
        public virtual LevelId addItems(SelectList newItems)
        {
            int beg = items.size();
            items = items.concat(newItems);
            return LevelId.create(beg, items.size() - 1);
        }

        public virtual void addVar(SelectItem item, string key)
        {
            vars = vars.add(PlanVar.create(key, items.size()));
            items = items.add(item);
        }

        /// <summary>
        /// An identifier takes one column per part, kept together as an inclusive range.
        /// </summary>
        public virtual void addIdentVar(TypedSqlExprs elems, string key)
        {
            int beg = items.size();
            for (int i = 0; i < elems.size(); i++)
            {
                TypedSqlExpr e = elems.get(i);
                items = items.add(SelectItem.create(SelectItemBody.createColumn(ColumnItem.createExpr(e.getExpr())), e.getType()));
            }
            identVars = identVars.add(PlanIdentVar.create(key, beg, items.size() - 1));
        }

        /// <summary>
        /// A variable that cannot be computed takes no column; its error is reported instead.
        /// </summary>
        public virtual void addError(string key, DataErrorInfo error)
        {
            errors = errors.add(PlanError.create(key, error));
        }

        public virtual void addSortItem(SelectItem item, bool ascending, SortKind kind)
        {
            sortOrder = sortOrder.add(PlanSortVar.create(items.size(), ascending, kind));
            items = items.add(item);
        }

        public virtual SelectListPlan getPlan()
        {
            return SelectListPlan.create(items, vars, errors, identVars, sortOrder);
        }
    }
}
