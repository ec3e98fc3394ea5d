using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using oracle.jdbc.driver;

namespace oracle.jdbc.dbaccess
{
  /// A class that implements a database data with dynamic allocation
  public  class DBData
  {
      /// <summary>
      /// The mode is fixed by the constructor used: the int constructor gives fixed slots, the
      /// parameterless one gives a growable list. Every accessor branches on this flag, and the
      /// storage of the other mode stays null.
      /// </summary>
      private  bool m_dynamic;
      
      /// <summary>
      /// Used only in fixed mode. Its length is the item count, including empty slots, so getNItems
      /// reports the constructor size and not the number of slots that hold an item.
      /// </summary>
      private  DBItem[] m_items;
      
      /// <summary>
      /// Used only in dynamic mode. It holds exactly the items added so far, and its size is the
      /// item count.
      /// </summary>
      private  java.util.Vector m_vector;
      
      /// <summary> Constructor
      /// </summary>
      /// <param name="numItems">Number of items in the row
      /// </param>
      public DBData(int numItems)
      {
          m_dynamic = false;
          
          if (OracleLog.TRACE)
              OracleLog.print(this, 2, 2, 16, "DBData.DBData(" + numItems + ")");
      
          // The flag is already false from the line above. Fixed mode depends on it staying false,
          // because setItem refuses to work in dynamic mode.
          this.m_dynamic = false;
          // A negative numItems fails here. Zero gives an empty row, and checkItemNumber will then
          // reject every index.
          this.m_items = new DBItem[numItems];
      }
      
      
      /// <summary> Sets data in a specific location. If using dynamic memory allocation
      /// this method causes a SQLException.
      /// </summary>
      /// <param name="num">The column number
      /// </param>
      /// <param name="item">The DBItem as retreived from the DBConversion module
      /// </param>
  	/// <exception cref="java.sql.SQLException">is thrown if dynamic memory allocation is used or the number is out of bounds.
  	/// </exception>

      [JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual void  setItem(int num, DBItem item)
      {
          
          if (OracleLog.TRACE)
          {
              OracleLog.print(this, 2, 2, 16, "DBData.setItem(num=" + num + ", item=" + item + ")");
              OracleLog.print(this, 2, 2, 32, "DBData.setItem(num, item): m_dynamic=" + m_dynamic);
          }
          
          // Fixed-slot writes only. In dynamic mode the list has no preset slots, so items must be
          // appended through addItem.
          if (m_dynamic)
          {
              DBError.throwSqlException(89);
          }
          
          // This must run before the store so that a bad index is reported as the driver's
          // SQLException and not as an array bounds fault.
          checkItemNumber(num);
          
          m_items[num] = item;
      }
      
      //Constructs a data bucket with dynamic memory allocation.
      public DBData()
      {
          m_dynamic = false;
          
          if (OracleLog.TRACE)
              OracleLog.print(this, 2, 2, 16, "DBData.DBData()");
          // The flag is set to false above and then switched to true here. Because the flag
          // changes before the list exists, a trace call in between would still see the list as
          // null.
          this.m_dynamic = true;
          m_vector = new java.util.Vector();
      }
      
  	/// <exception cref="java.sql.SQLException">is thrown if static memory allocation is used.
      /// </exception>
      
      [JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual int addItem(DBItem item)
      {
      
          if (OracleLog.TRACE)
          {
              OracleLog.print(this, 2, 2, 16, "DBData.addItem(" + item + ")");
              OracleLog.print(this, 2, 2, 32, "DBData.addItem(item): m_dynamic=" + m_dynamic);
          }
          
          if (!m_dynamic)
          {
              DBError.throwSqlException(89);
          }

          // New items always go at the end. The returned size is therefore the new count, not the
          // item's zero-based index: the first add returns 1, and that item is read back with
          // getItem(0).
          m_vector.add(item);
          return m_vector.size();
      }
      
      
  	/// <exception cref="java.sql.SQLException">is thrown if static memory allocation is used.
      /// </exception>
      
      [JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual void  removeFirstItem()
      {
      
          if (OracleLog.TRACE)
          {
              OracleLog.print(this, 2, 2, 16, "DBData.removeFirstItem()");
              OracleLog.print(this, 2, 2, 32, "DBData.removeFirstItem(): m_dynamic=" + m_dynamic);
          }
          
          if (!m_dynamic)
          {
              DBError.throwSqlException(89);
          }
          
          // This drops the oldest item and shifts the rest down by one. Indexes taken before the
          // call then point to the next item. On an empty list the underlying Vector call throws.
          m_vector.removeElementAt(0);
      }
      
      /// <summary> Indicates if dynamic memory allocation is used.
      /// </summary>
      /// <returns> True if dynamic memory allocation is used.
      /// </returns>
      [JavaFlags(17)]
      public bool isDynamic()
      {
      
          if (OracleLog.TRACE)
              OracleLog.print(this, 2, 2, 16, "DBData.isDynamic(): returned " + m_dynamic);
          
          return m_dynamic;
      }
      
      /// <summary> Clears all items.
      /// This is used to reuse the same DBData for all the rows.
      /// </summary>
      [JavaFlags(17)]
      public void  clearItems()
      {
          
          if (OracleLog.TRACE)
          {
              OracleLog.print(this, 2, 2, 16, "DBData.clearItems()");
              OracleLog.print(this, 2, 2, 32, "DBData.clearItems(): m_dynamic=" + m_dynamic + ", m_vector=" + m_vector);
          }
          
          // The row is emptied while its storage is kept. The dynamic list shrinks to size 0,
          // while the fixed array keeps its length, so getNItems still returns the constructed
          // size.
          if (m_dynamic)
          {
              // The null checks let clearItems run after cleanup, which nulls both stores.
              if (m_vector != null)
              {
                  m_vector.removeAllElements();
              }
          }
          else
          {
              if (m_items != null)
              {
                  for (int i = 0; i < m_items.Length; i++)
                      m_items[i] = null;
              }
          }
      }
      
      /// <summary> Cleans up the data
      /// </summary>
      [JavaFlags(17)]
      public void  cleanup()
      {
          
          if (OracleLog.TRACE)
              OracleLog.print(this, 2, 2, 16, "DBData.cleanup()");
          
          // Items are released first, then the stores are dropped. After this call getNItems,
          // getItem and the add and set methods all fail on the null storage.
          clearItems();
          m_vector = null;
          m_items = null;
      }
      
      /// <summary> Gets the number of DBItem's that the set holds.
      /// </summary>
      /// <returns> The number of DBItem's in the set
      /// </returns>
      public virtual int getNItems()
      {
      
          if (OracleLog.TRACE)
              OracleLog.print(this, 2, 2, 16, "DBData.getNItems(): m_dynamic=" + m_dynamic);
          
          // Fixed mode reports capacity, dynamic mode reports the number of items held. For
          // example, a DBData(5) with two items set returns 5, while a dynamic one holding two
          // items returns 2.
          return !m_dynamic?m_items.Length:m_vector.size();
      }
      
      /// <summary> Gets a specific item in the data set.
      /// </summary>
      /// <param name="num">The zero based index
      /// </param>
      /// <returns> The database item
      /// </returns>
      /// <exception cref="java.sql.SQLException">Thrown if the number is out of bounds.
      /// </exception>
      
      [JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual DBItem getItem(int num)
      {
          
          if (OracleLog.TRACE)
          {
              OracleLog.print(this, 2, 2, 16, "DBData.getItem(" + num + ")");
              OracleLog.print(this, 2, 2, 32, "DBData.getItem(num): m_dynamic=" + m_dynamic);
          }
          
          DBItem retItem = null;
          if (m_dynamic == true)
          {
              // The two modes treat bounds differently. In dynamic mode a negative index throws,
              // but an index at or past the end quietly returns null. In fixed mode both cases
              // throw.
              if (num < 0)
              {
                  DBError.throwSqlException(46);
              }
              else if (num >= this.getNItems())
              {
                  retItem = null;
              }
              else
              {
                  retItem = (DBItem)m_vector.elementAt(num);
              }
          }
          else
          {
              checkItemNumber(num);
              // An unset slot returns null, exactly like an index past the end in dynamic mode, so
              // callers cannot tell "empty" from "absent" here.
              retItem = m_items[num];
          }

          if (OracleLog.TRACE)
              OracleLog.print(this, 2, 2, 16, "DBData.getItem(num): returned " + retItem);
          
          return retItem;
      }
      
      /// <summary> Checks if the number of a item is valid
      /// </summary>
      /// <param name="num">The number to check </param>
      [JavaThrownExceptions("1;java/sql/SQLException;")]
      private void  checkItemNumber(int num)
      {
      
          if (OracleLog.TRACE)
              OracleLog.print(this, 2, 2, 16, "DBData.checkItemNumber(" + num + ")");
          
          // The valid range is 0 to getNItems()-1. The range printed in the trace shows the count
          // as the upper end.
          if (num < 0 || num >= this.getNItems())
          {
              if (OracleLog.TRACE)
                  OracleLog.print(this, 2, 2, 2, "Invalid item number " + num + " (range 0.." + this.getNItems() + ")");
              DBError.throwSqlException(46);
          }
      }

      /// <summary> Clears a specific item in the cache.
      /// </summary>
      /// <param name="rowNumber">The zero based index
      /// </param>
      public virtual void  clearItem(int rowNumber)
      {
      
          if (OracleLog.TRACE)
          {
              OracleLog.print(this, 2, 2, 16, "DBData.clearItem(" + rowNumber + ")");
              OracleLog.print(this, 2, 2, 64, "DBData.clearItem(rowNumber): m_dynamic=" + m_dynamic + ", m_vector=" + m_vector + ", rowNumber=" + rowNumber + ", m_items=" + m_items);
          }
          
          // Unlike clearItems, dynamic mode actually removes the element, which shifts every later
          // item down one index. Fixed mode only nulls the slot and keeps positions stable.
          if (m_dynamic)
          {
              // An index at or past the end is ignored instead of raising an error. A negative
              // index is not screened here.
              if (m_vector != null && rowNumber < m_vector.size())
              {
                  m_vector.removeElementAt(rowNumber);
              }
          }
          
          // The array is null in dynamic mode, so this returns. It also quietly ignores an index
          // past the end in fixed mode.
          if (m_items == null || rowNumber >= m_items.Length)
          {
              return ;
          }

          m_items[rowNumber] = null;
      }

      public override string ToString()
      {
          return ObjectImpl.jloToString(this);
      }

      public virtual Object MemberwiseClone()
      {
          ObjectImpl.clone(this);
          return base.MemberwiseClone();
      }
  }
}
