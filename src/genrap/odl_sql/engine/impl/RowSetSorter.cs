/*
 * Sorts the rows of a SQL result by a multi-column sort order. The rows are copied into an array,
 * and the array is sorted by a comparator that tries the order's columns in turn. The sorted rows
 * are then added one by one to a fresh rowset. Each column is compared as locale text, as
 * date-time text or as a number, depending on its sort kind, and a missing value counts as empty
 * text.
 */
using System;

using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

using ocean.common;

using genrap.odl;
using genrap.odl.helpers;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.query;

using genrap.odl_sql.common;
using genrap.odl_sql.engine.impl;
using genrap.odl_sql.engine.sqlplan;
using genrap.odl_sql.sql.types;
using Sorter = genrap.odl.helpers.Sorter;

namespace genrap.odl_sql.engine.impl
{
//===============================================================================
public partial class RowsetSorter
{
  //===========================================================================
  public static SqlRowset sort(SqlRowset rowset, PlanSortOrder order)
  {
    // With no sort columns the input rowset itself is returned, not a copy.
    if(order.size() == 0)
      return rowset;

    //shallow copy to x1 array    
    SqlRow[] x1 = new SqlRow[rowset.size()];
    // The array is sorted in place, so the input rowset keeps its own order.
    for(int ix=0; ix < x1.Length; ix++)            
        x1[ix] = rowset.get(ix);
	    
    //sort copy - uses its own
    Sorter.sort(x1, new SortOrderComparator(order));
    //back to rowset structure
    SqlRowset rv = SqlRowset.EMPTY;
    // Rows are added in sorted order, so position 0 of the result holds the first row by the sort
    // order.
    for(int ix=0; ix < x1.Length; ix++)          
      rv = rv.add(x1[ix]);
                    
    return rv;
  }
		
  //===========================================================================
  private static int doCompare(SqlRow row1, SqlRow row2, PlanSortOrder order)
  {
    // A later column matters only when all earlier columns compare equal; if every column is equal
    // the result is 0.
    for(int ix=0; ix < order.size(); ix++)
    {
      PlanSortVar var = order.get(ix);
      int col = var.getSqlCol();

      int flag = RowsetSorter.compareValues(row1.get(col).tryGetValue(),                                 
                                            row2.get(col).tryGetValue(),
                                            var.getKind());
      // For a descending column the sign flips, so a compare result of -1 becomes 1.
      if(flag != 0)
        return var.getAscending() 
             ? flag 
             : -flag;
    }
    return 0;
  }

  //===========================================================================
  private static int compareValues(String string1, String string2, SortKind kind)
  {   
    // A missing value sorts as empty text, so it ties with an empty string.
    if(string1 == null)
      string1 = "";

    if(string2 == null)
      string2 = "";
      
    if(kind.isLexical())
      return ODLFactory.create().compareLocalePL(string1, string2);

    if(kind.isDatetime())
      return cmpDatatime(string1, string2);
    
    // Text is parsed to a double first, so "9" sorts before "10" because 9 < 10, although as text
    // "10" would come first; text that does not parse counts as 0.0.
    if(kind.isNumbers())
      return cmpNumeric(string1, string2);

    // A sort kind that is none of lexical, date-time or numeric throws.
    throw ODLSqlErr.err();
  }

  //===========================================================================
  public static int cmpDatatime(String string1, String string2)
  {
    // this works now but only for gregorian and our web-form formats
    // www.w3.org/TR/NOTE-datetime and Z stripped can be substitute by /
    // these formats are both:     yyyy-mm-ddThh:mm:ss in that order and 
    //                             pad-filled with zeros with constant-length
    // but non-standard user defined formats like hh:mm:ss aren't
    return StringImpl.compareTo(string1, string2);        
  }

  //===========================================================================
  public static int cmpNumeric(String string1, String string2)
  {
     return RowsetSorter.cmpDouble(RowsetSorter.asDouble(string1, 0.0), 
                                                  RowsetSorter.asDouble(string2, 0.0) );
  }

	//===========================================================================
  /// <summary>
  /// The number the text holds, or def when it is null, empty or not a number.
  /// </summary>
  private static double asDouble(String s, double def)
  {
     if (s == null || s.Trim().Length == 0)
        return def;
     try
     {
        return java.lang.Double.parseDouble(s.Trim());
     }
     catch (System.Exception)
     {
        return def;
     }
  }

  private static int cmpDouble(double d, double e)
  {
    // Returns -1, 1 or 0; when either value is NaN, both tests fail and the result is 0.
    return d < e
           ? -1
           : d > e
             ? 1
             : 0;
  }

  //===========================================================================
  public class SortOrderComparator : Sorter.Comparator
  {
    public readonly PlanSortOrder order;

    public SortOrderComparator(PlanSortOrder order)
    {
      this.order = order;
    }

    /// <summary>
    /// Both objects are cast to SqlRow, so the sorter may only be given arrays of rows.
    /// </summary>
    public virtual int compare(Object o1, Object o2)
    {
      return RowsetSorter.doCompare((SqlRow)o1, (SqlRow)o2, order);
    }
  }
}

}
