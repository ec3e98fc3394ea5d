/*
 * Builds a tree of records from the result rowsets of a query plan, with one nesting level per
 * plan node. Each node gets its own merger, which looks up the node's rowset in the shared
 * dictionary and sorts it. The merger then turns each row into a record and indexes the record by
 * a row id built from the node's level-id columns. Each iteration under the node is merged
 * recursively into its own record list, and each child record is attached, under the iteration's
 * key, to the parent record whose id matches the child's parent id. The root's first record is the
 * result.
 */
using System;
using com.ms.vjsharp.lang;
using ocean.common;

using genrap.odl.helpers;
using genrap.odl.intf.types.datatypes;

using genrap.odl_sql.engine.sqlplan;
using genrap.odl_sql.sql.types;

namespace genrap.odl_sql.engine.impl
{
///===========================================================================
public class RowsetMerger
{
  /// <summary>
  /// Parent id given to an error-only row; it cannot equal a row id from getRowId, whose ids all
  /// start with DISTINCT_ID.
  /// </summary>
  private const String AMBIGUOUS_ID = "all";
  private const String DISTINCT_ID = "id";

  private readonly SqlRowsetDict dict;
  /// <summary>
  /// Records of this level in sorted row order; for a non-root node, parentRefs holds each record's
  /// parent id at the same position.
  /// </summary>
  private ArrData arr;
  /// <summary>
  /// Maps a row id to the position of a record with that id in arr.
  /// </summary>
  private ArrIndex index;
  private IdentArr parentRefs;
  /// <summary>
  /// Limits per iteration key, set the first time that key is joined.
  /// </summary>
  private TreeDataLimits limitArr;

  //===========================================================================
  public static LimitedTreeData mergeSqlResults(QuerySqlPlan plan, SqlRowsetDict sqlResults)
  {
    // The root node adds no parent refs, and only its first record is returned; an empty root
    // gives an empty record and empty limits.
    return getFirstElem(collapseNode(plan.getRoot(), true, sqlResults));
  }

  //===========================================================================
  private static LevelData collapseNode(PlanNode node, Boolean isRoot, SqlRowsetDict dict)
  {
    RowsetMerger merger = new RowsetMerger(dict);
    LevelData lvlData = merger.doCollapseNode(node, isRoot);

    return lvlData;
  }

  //===========================================================================
  private RowsetMerger(SqlRowsetDict dict)
  {
    this.arr = ArrData.EMPTY;
    this.index = ArrIndex.EMPTY;
    this.parentRefs = IdentArr.EMPTY;
    this.limitArr = TreeDataLimits.EMPTY;

    this.dict = dict;
  }
  
  //===========================================================================
  private LevelData doCollapseNode(PlanNode node, Boolean isRoot)
  {
    //getting the data
    LimitedSqlRowset lSqlRowset = this.dict.tryGet(node.getDictRef());
    Err.errN(lSqlRowset);
    SqlRowset rows = lSqlRowset.getRows();

    // Rows are sorted before any record is added, so record positions, index values and parentRefs
    // all follow the sort order.
    rows = RowsetSorter.sort(rows, node.getSortOrder());
    //checking if empty, if empty add error-only row:
    if(rows.size() == 0)
    {
      // A node with no rows and no errors adds no record, so no child record can attach to it.
      if(node.getErrors().size() > 0)
        this.addErrorSqlRow(node.getErrors(), isRoot);        //add empty sql row to the arr if there are errors
    }
    else
      for(int rix = 0; rix < rows.size();rix++)
        this.addSqlRow( node, isRoot, rows.get(rix));

    PlanIters iters = node.getIters();
    // Children are collapsed only after all of this level's records exist, because joining looks
    // up parent positions in index and writes into arr.
    for(int itix = 0; itix < iters.size(); itix++)
    {
      PlanIter iter = iters.get(itix);
      this.addIter(iter);           //recursion
    }

    return new LevelData(arr, parentRefs, ArrDataLimits.create(lSqlRowset.getMoreData(), limitArr));
  }

  //===========================================================================
  private void addErrorSqlRow(PlanErrors errors, Boolean isRoot)
  {
    // The error row's parent ref is AMBIGUOUS_ID, so the parent attaches it to every parent
    // record, or only to record 0 when the parent also has an error row.
    if(!isRoot)
      this.parentRefs = this.parentRefs.add(RowsetMerger.AMBIGUOUS_ID);
    // Position 0 is this error record itself, since this path runs only when the node has no rows.
    this.index = this.index.put(RowsetMerger.AMBIGUOUS_ID, 0);      //puts only once because it's the key

    TreeData rec = TreeData.EMPTY;
    rec = RowsetMerger.putErrors(errors, rec);
    this.arr = this.arr.add(rec);
    return;
  }

  //===========================================================================
  private void addSqlRow(PlanNode node, Boolean isRoot, SqlRow row)
  {
    //parent id
    if(!isRoot)
      parentRefs = parentRefs.add(getRowId(row, node.tryGetParentId()));

    // For example, with level-id columns 0 to 1 holding 7 and a missing value, the id is
    // id'7',null.
    String lvlId = getRowId(row, node.getLevelId());
    // When several rows share an id, the index keeps the first one's position, so children with
    // that parent id attach only to that first record.
    if(!index.hasKey(lvlId)) 
      this.index = this.index.put(lvlId, this.arr.size());    //puts only once because
                                  // it's the key
    TreeData rec = TreeData.EMPTY;
    rec = putVars(node.getVars(), row, rec);
    rec = putIdentVars(node.getIdentVars(), row, rec);
    rec = putErrors(node.getErrors(), rec);
    this.arr = this.arr.add(rec);
  }

  //===========================================================================
  private static TreeData putIdentVars(PlanIdentVars vars, SqlRow row, TreeData rec)
  {
    for(int ix=0; ix < vars.size(); ix++)
    {
      PlanIdentVar var = vars.get(ix);
      DataValueArray dva = DataValueArray.EMPTY;
      // Both ends are inclusive, so beg 2 and end 4 gather columns 2, 3 and 4; a missing value
      // becomes empty text.
      for(int jx = var.getBeg(); jx <= var.getEnd(); jx++)
      {
        String val = row.get(jx).tryGetValue();
        if (val == null)
          val = "";
        dva = dva.add(val);
      }
      rec = rec.put(var.getKey(), FieldData.createIdent(dva));
    }
    return rec;
  }

  //===========================================================================
  private void addIter(PlanIter iter)
  {
    String key = iter.getKey();

    // The child node gets a fresh merger with empty state but the same dictionary, so its records
    // and refs are built separately and then joined here.
    LevelData lvlData = RowsetMerger.collapseNode(iter.getNode(), false, this.dict);
      joinData(this.index, key, lvlData.arr, lvlData.refs, lvlData.limits);
  }

  //===========================================================================
  private void joinData(ArrIndex index, String key, ArrData childArr, IdentArr refs, ArrDataLimits limits)
  {
    Boolean moreData = limits.getMoreData();
    // rIx indexes both refs and childArr, because each child record was added together with its
    // parent ref.
    for(int rIx = 0; rIx < refs.size(); rIx++)
    {
      //child with refs set to "all" will match any put in every existing field
      String refKey = refs.get(rIx);
      int? ix = index.tryGet(refKey);
      if (ix != null)
      {
        //same limit for everyone
        TreeData rec = tryGet(childArr, rIx);
        if(rec != null)
        {
          TreeDataLimits limit = RowsetMerger.getLimit(limits, rIx);
          putElemField(ix.Value, key, rec, moreData, limit);
        }

      }
      else
        if((object)refKey == (object)AMBIGUOUS_ID) //identity compare, error strings are constants
        {
          TreeData rec = tryGet(childArr, rIx);
          if(rec != null)
          {
            TreeDataLimits limit = RowsetMerger.getLimit(limits, rIx);
            this.fillArr(key, rec, moreData, limit);
          }
        }
    }

    //writing in the global array of limits
    ArrDataLimits currLim = limitArr.tryGet(key);
    // Only the first join under a key sets its limits; later joins with the same key keep them.
    if (currLim == null)
      {
      currLim = ArrDataLimits.create(moreData, limits.getChildren());
      limitArr = limitArr.put(key, currLim);
      }
  }

  //===========================================================================
  private static TreeDataLimits getLimit(ArrDataLimits limits, int ix)
  {
    return limits.getChildren();
  }


  //===========================================================================
  private static TreeData tryGet(ArrData childArr, int ix)
  {
    if(ix < 0 || ix >= childArr.size())
      return null;
    else 
      return childArr.get(ix);
  }

  //===========================================================================
  private void fillArr(String key, TreeData data, Boolean moreData, TreeDataLimits limit)
  {
    for(int ix=0; ix < this.arr.size(); ix++)
      this.putElemField(ix, key, data, moreData, limit);
  }

  //===========================================================================
  private void putElemField(int ix, String key, TreeData rec, Boolean moreData, TreeDataLimits limit)
  {
    TreeData elem = this.arr.get(ix);
    FieldData slot = elem.tryGet(key);
    ArrData children = RowsetMerger.getElems(slot);

    children = children.add(rec);
    elem = elem.put(key, FieldData.createArr(children));
    this.arr = this.arr.put(ix, elem);
  }

  //===========================================================================
  private static ArrData getElems(FieldData slotOrNull)
  {
    ArrData children;
    // A key not yet present, or one holding a scalar, null, identity or error field, starts a new
    // empty list, so the child array takes that field's place; any other field kind throws.
    if(slotOrNull == null)
      children = ArrData.EMPTY;
    else
      if(slotOrNull.isScalar() 
          || slotOrNull.isNull() 
              || slotOrNull.isIdent() 
                || slotOrNull.isError())
        children = ArrData.EMPTY;
      else
        if (slotOrNull.isArr() )
          children = slotOrNull.asArr();
        else
          throw Err.errM(slotOrNull);
    return children;
  }

  //===========================================================================
  private static TreeData putVars(PlanVars vars, SqlRow row, TreeData rec)
  {
    for(int ix=0; ix < vars.size(); ix++)
    {
      PlanVar var = vars.get(ix);
      String val = row.get(var.getSqlCol()).tryGetValue();
      FieldData fld;
      // A missing value becomes a null field, whereas identity vars store empty text.
      if(val == null)
        fld = FieldData.createNull();
      else
        fld = FieldData.createScalar(val);

      rec = rec.put(var.getKey(), fld);
    }
    return rec;
  }

  //===========================================================================
  private static TreeData putErrors(PlanErrors errors, TreeData rec)
  {
    for(int ix=0; ix < errors.size(); ix++)
    {
      PlanError error = errors.get(ix);
      rec = rec.put(error.getKey(), FieldData.createError(error.getError()));
    }
    return rec;
  }

  //===========================================================================
  private static LimitedTreeData getFirstElem(LevelData data)
    {
        ArrData arr = data.arr;
        if (arr.size() == 0)
            return LimitedTreeData.create(TreeData.EMPTY, TreeDataLimits.EMPTY);
        return LimitedTreeData.create(arr.get(0), getFirstLimit(data));
    }


  //===========================================================================
  private static TreeDataLimits getFirstLimit(LevelData data)
  {
    if (data.limits.getChildren().size() == 0)
      return TreeDataLimits.EMPTY;
    return data.limits.getChildren();
  }

  //===========================================================================
  private static String getRowId(SqlRow row, LevelId id)
  {
    int beg = id.getBeg();
    int end = id.getEnd();

    java.lang.StringBuffer idStr = new java.lang.StringBuffer();
    idStr.append(DISTINCT_ID);
    for(int ix = beg; ix <= end; ix++)
    {
      if(ix > beg)
        idStr.append(",");

      // A missing value and the text null both become unquoted null, NULL stays as its own
      // unquoted token, and every other value is quoted.
      String vval = row.get(ix).tryGetValue();
      if(vval == null || StringImpl.equals(vval, "null"))
        idStr.append("null");
      else
      if(StringImpl.equals(vval, "NULL"))
        idStr.append("NULL");
      else
        appendQuoted(idStr, vval);
    }
    return idStr.ToString();
  }

  //===========================================================================
  private static void appendQuoted(java.lang.StringBuffer sb, String str)
  {
    sb.append("'");
    for(int ix = 0; ix < StringImpl.length(str); ix++)
    {
      char ch = StringImpl.charAt(str, ix);
      // Backslash and quote are escaped, so a'b becomes 'a\'b'; a comma or quote inside a value
      // therefore cannot make two different column lists give the same id.
      if(ch ==  '\\' || ch == '\'')
        sb.append('\\');

      sb.append(ch);
    }
    sb.append("'");
  }

  //===========================================================================
  private sealed class LevelData
  {
    /// <summary>
    /// refs lines up with arr by position; limits carries the node's moreData flag and the limits
    /// gathered from its children.
    /// </summary>
    public readonly ArrData arr;
    public readonly IdentArr refs;
    public readonly ArrDataLimits limits;

    public LevelData(ArrData arr, IdentArr refs, ArrDataLimits limits)
    {
      this.arr = arr;
      this.refs = refs;
      this.limits = limits;
    }
  }
}
}
