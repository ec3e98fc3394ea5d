/*
 * Holds the planned form of a SELECT list as an immutable value: the select items together with
 * the plan's variables, errors, identity variables and sort order. Instances come only from create
 * or from a set method, and each of these checks its argument for null with SchemaException.ensure
 * and returns a fresh object, leaving the receiver unchanged. Equality compares all five parts
 * through their own eq methods. GetHashCode combines the parts' hashes once and caches the result.
 */
using System;
using System.Text;
using schema.runtime.err;
using genrap.odl.intf.types.datatypes;
using genrap.odl_sql.engine.sqlplan;
using genrap.odl_sql.sql.types;


namespace genrap.odl_sql.engine.planner.types
{
public class SelectListPlan : ICloneable, schema.runtime.datatypes.ImmObject 
{
  /// <summary>
  /// Cached hash. A value of 0 means it has not been computed yet, so GetHashCode fills it on first
  /// use.
  /// </summary>
  private int hash;
  private readonly SelectList items;
  private readonly PlanVars vars;
  private readonly PlanErrors errors;
  private readonly PlanIdentVars identVars;
  private readonly PlanSortOrder sortOrder;

  /// <summary>
  /// Private, so every instance goes through the null checks in create or a set method. The hash
  /// starts at 0, so each new instance computes its own hash.
  /// </summary>
  private SelectListPlan(

    SelectList items,
    PlanVars vars,
    PlanErrors errors,
    PlanIdentVars identVars,
    PlanSortOrder sortOrder)
  {
    this.hash = 0;
    this.items = items;
    this.vars = vars;
    this.errors = errors;
    this.identVars = identVars;
    this.sortOrder = sortOrder;
  }

  public static SelectListPlan create(

    SelectList items,
    PlanVars vars,
    PlanErrors errors,
    PlanIdentVars identVars,
    PlanSortOrder sortOrder)
  {
    SchemaException.ensure(items!=null);
    SchemaException.ensure(vars!=null);
    SchemaException.ensure(errors!=null);
    SchemaException.ensure(identVars!=null);
    SchemaException.ensure(sortOrder!=null);
    return new SelectListPlan(items, vars, errors, identVars, sortOrder);
  }

  public virtual SelectList getItems() { return items; }
  public virtual PlanVars getVars() { return vars; }
  public virtual PlanErrors getErrors() { return errors; }
  public virtual PlanIdentVars getIdentVars() { return identVars; }
  public virtual PlanSortOrder getSortOrder() { return sortOrder; }

  /// <summary>
  /// Each set method copies the other four parts unchanged into a new instance. A chain such as
  /// plan.setVars(v).setErrors(e) therefore yields a third object, and the original plan still
  /// holds its old vars and errors.
  /// </summary>
  public virtual SelectListPlan setItems(SelectList items)
  {
    SchemaException.ensure(items!=null);
    return new SelectListPlan(items, vars, errors, identVars, sortOrder); 
  }
  public virtual SelectListPlan setVars(PlanVars vars)
  {
    SchemaException.ensure(vars!=null);
    return new SelectListPlan(items, vars, errors, identVars, sortOrder); 
  }
  public virtual SelectListPlan setErrors(PlanErrors errors)
  {
    SchemaException.ensure(errors!=null);
    return new SelectListPlan(items, vars, errors, identVars, sortOrder); 
  }
  public virtual SelectListPlan setIdentVars(PlanIdentVars identVars)
  {
    SchemaException.ensure(identVars!=null);
    return new SelectListPlan(items, vars, errors, identVars, sortOrder); 
  }
  public virtual SelectListPlan setSortOrder(PlanSortOrder sortOrder)
  {
    SchemaException.ensure(sortOrder!=null);
    return new SelectListPlan(items, vars, errors, identVars, sortOrder); 
  }

  public override Boolean Equals(Object obj)
  {
    return (obj is SelectListPlan) && eq((SelectListPlan)obj);
  }

  /// <summary>
  /// Returns true at once for a reference-identical argument. Otherwise it compares the parts in
  /// declaration order and stops at the first mismatch.
  /// </summary>
  public virtual Boolean eq(SelectListPlan obj)
  {
    if( obj==null ) return false;
    if( this==obj ) return true;
    return eqItems(this, obj)&&
           eqVars(this, obj)&&
           eqErrors(this, obj)&&
           eqIdentVars(this, obj)&&
           eqSortOrder(this, obj);
  }

  /// <summary>
  /// Two missing parts count as equal. Otherwise the part's own eq decides the result, not Equals.
  /// </summary>
  private static Boolean eqItems(SelectListPlan o1, SelectListPlan o2)
  {
    SelectList x1 = o1.getItems();  
    SelectList x2 = o2.getItems();
    return x1==null ? x2==null : x2!=null&&x1.eq(x2);
  }
  private static Boolean eqVars(SelectListPlan o1, SelectListPlan o2)
  {
    PlanVars x1 = o1.getVars();  
    PlanVars x2 = o2.getVars();
    return x1==null ? x2==null : x2!=null&&x1.eq(x2);
  }
  private static Boolean eqErrors(SelectListPlan o1, SelectListPlan o2)
  {
    PlanErrors x1 = o1.getErrors();  
    PlanErrors x2 = o2.getErrors();
    return x1==null ? x2==null : x2!=null&&x1.eq(x2);
  }
  private static Boolean eqIdentVars(SelectListPlan o1, SelectListPlan o2)
  {
    PlanIdentVars x1 = o1.getIdentVars();  
    PlanIdentVars x2 = o2.getIdentVars();
    return x1==null ? x2==null : x2!=null&&x1.eq(x2);
  }
  private static Boolean eqSortOrder(SelectListPlan o1, SelectListPlan o2)
  {
    PlanSortOrder x1 = o1.getSortOrder();  
    PlanSortOrder x2 = o2.getSortOrder();
    return x1==null ? x2==null : x2!=null&&x1.eq(x2);
  }

  public override String ToString() {
    StringBuilder s = new StringBuilder();
    s.Append("{");
    s.Append("items=");
    s.Append(getItems());
    s.Append(", ");
    s.Append("vars=");
    s.Append(getVars());
    s.Append(", ");
    s.Append("errors=");
    s.Append(getErrors());
    s.Append(", ");
    s.Append("identVars=");
    s.Append(getIdentVars());
    s.Append(", ");
    s.Append("sortOrder=");
    s.Append(getSortOrder());
    s.Append("}");
    return s.ToString();
  }

  /// <summary>
  /// XORs each part's hash, offset by a per-part constant, into a type seed. If the result comes
  /// out as 0, the seed is stored instead, so 0 keeps meaning "not computed" and the work is not
  /// repeated on every call.
  /// </summary>
  public override int GetHashCode()
  {
    if( hash==0 ) {
      const int TYPE_HASH = 1295833635;
      int h = TYPE_HASH;
      h = items==null ? h : h^((items.GetHashCode()+(-1604766608)));
      h = vars==null ? h : h^((vars.GetHashCode()+(-605586564)));
      h = errors==null ? h : h^((errors.GetHashCode()+1675868347));
      h = identVars==null ? h : h^((identVars.GetHashCode()+849490156));
      h = sortOrder==null ? h : h^((sortOrder.GetHashCode()+736946432));
      hash = h==0 ? TYPE_HASH : h;
    } 
    return hash;
  }

  /// <summary>
  /// Shallow copy. The clone shares the same part objects and copies the cached hash, which stays
  /// valid because the fields are readonly.
  /// </summary>
  public virtual Object Clone()
  {
    return MemberwiseClone();
  }
}
}
