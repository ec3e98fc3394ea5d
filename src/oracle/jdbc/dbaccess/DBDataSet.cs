using System;
using System.IO;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using oracle.jdbc.driver;

namespace oracle.jdbc.dbaccess
{
    /// <summary>
    /// Abstract class defining the generic functions for setting and retreiving data to/from statements
    /// </summary>
    public abstract class DBDataSet
    {
    // constants to define dynamic allocation, used by defineType
    public const int DYNAMIC_ALLOC = -1;
    // returnStatus for routines
    public const int DBDATASET_SUCCESS = 0;
    /// <summary>
    /// This is the result from the check methods when a new bind set's types differ from the
    /// previous set's.
    /// </summary>
    public const int DBDATASET_TYPE_CHANGED = -1;
    // bind or define
    public const int DEFINES = 0;
    public const int IN_BINDS = 1;
    /// <summary>
    /// These select which group of variables a data set describes: column defines, input binds or
    /// output binds.
    /// </summary>
    public const int OUT_BINDS = 2;

    /// <summary> Indicates if dynamic memory allocation is used.
    /// </summary>
    /// <returns> True if dynamic memory allocation is used.
    /// </returns>
    public abstract bool isDynamic();

    /// <summary> Get the number of bind/define variables that will be accessed
    /// </summary>
    /// <returns>The number of bind/define variables in the dbset
    /// </returns>
    public abstract int getNoOfArgs();

    /// <summary>
    /// The type of every bind/define variable, in position order.
    /// </summary>
    public abstract DBType[] getDBTypes();
      
    /// <summary>
    /// Sets how many define columns the set tracks.
    /// </summary>
    public abstract void setNoOfDefineCol(int n);
    /// <summary>
    /// Reports whether a column's type is a streamed type.
    /// </summary>
    public abstract bool isStreamType(int r);
    /// <summary>
    /// Reports whether any column in the set has a streamed type.
    /// </summary>
    public abstract bool hasStreamType();
    public abstract int getMissingType();

    /// <summary> Returns a byte array with a certain maximal length.
    /// </summary>
    /// <param name="col">the column to retreive
    /// </param>
    /// <param name="maxLen">the maximal length to retreive
    /// 
    /// </param>
    /// <returns> a derived array with a maximal length, or null
    /// </returns>
    /// <exception cref="java.sql.SQLException">The caller can check the exception's "getMessage" method.
    /// </exception>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public abstract sbyte[] getBytesItem(int col, int maxLen);

    /// <summary> Returns a char array with a certain maximal length.
    /// </summary>
    /// <param name="col">the column to retreive
    /// </param>
    /// <param name="maxLen">the maximal length to retreive
    /// 
    /// </param>
    /// <returns> a derived array with a maximal length, or null
    /// </returns>
    /// <exception cref="java.sql.SQLException">The caller can check the exception's "getMessage" method.
    /// </exception>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public abstract char[] getCharsItem(int col, int maxLen, int[] status, short csFormUsed);

    /// <summary> Gets a specific item in the data set.
    /// </summary>
    /// <param name="row">The row number
    /// </param>
    /// <param name="num">The column number
    /// </param>
    /// <returns> the DBItem
    /// </returns>
    /// <exception cref="java.sql.SQLException">thrown if the row number is out of bounds
    /// </exception>
      
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public abstract DBItem _getDBItem(int row, int num);

    /// <summary> Returns a stream
    /// </summary>
    /// <param name="col">the column to retreive
    /// </param>
    /// <param name="maxLen">This parameter is not used and is unmeaningful when
    /// we set the stream. To avoid copying the stream, we directly set
    /// the input stream without going through the database code. And
    /// that is why the length is unmeaningful here. And this is why
    /// this parameters should keep unused until the database can give
    /// me the size of the stream beforehand.
    /// bug#2363650; target#4519319
    /// </param>
    /// <returns> a derived array with a maximal length, or null
    /// </returns>
    /// <exception cref="java.sql.SQLException">The caller can check the exception's "getMessage" method.
    /// </exception>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public abstract java.io.InputStream getStreamItem(int col, int maxLen);

    /// <summary> Returns a char array with a certain maximal length.
    /// </summary>
    /// <param name="col">the column to retreive
    /// </param>
    /// <param name="maxLen">the maximal length to retreive
    /// 
    /// </param>
    /// <returns> a derived array with a maximal length, or null
    /// </returns>
    /// <exception cref="java.sql.SQLException">The caller can check the exception's "getMessage" method.
    /// </exception>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public abstract char[] getCharsStreamItem(int col, int maxLen, int[] status);

    /// <summary> Binding a stream as an input parameter without maximal length.
    /// </summary>
    /// <param name="param">the column to bind
    /// </param>
    /// <param name="type">the type to bind which is a stream
    /// </param>
    /// <param name="in_Renamed">the input stream
    /// 
    /// </param>
    /// <exception cref="java.sql.SQLException">The caller can check the exception's "getMessage" method.
    /// </exception>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public abstract void  setStreamItem(int param, int type, java.io.InputStream in_Renamed);
      
    /// <summary> This method can be used to determine if data has been defined for
    /// a certain column at any time during the execution.
    /// </summary>
    /// <param name="definePos">The item position to check for data
    /// </param>
    /// <returns> True if data has been defined for that item
    /// </returns>
    public abstract bool dataAllocated(int definePos);

    /// <summary> Returns a byte array for the current row.
    /// </summary>
    /// <param name="row">the row of the item
    /// </param>
    /// <param name="col">the column of the item
    /// 
    /// </param>
    /// <returns> a derived array with the byte array
    /// </returns>
    /// <exception cref="java.sql.SQLException">The caller can check the exception's "getMessage" method.
    /// </exception>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public abstract sbyte[] getBytes(int row, int col);

    /// <summary> Returns if the position has a null value.
    /// </summary>
    /// <param name="row">the position of the item
    /// </param>
    /// <param name="num">the col of the item
    /// 
    /// </param>
    /// <returns> true the value is null
    /// 
    /// </returns>
    /// <exception cref="java.sql.SQLException">The caller can check the exception's "getMessage" method.
    /// </exception>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public abstract bool isNull(int row, int num);

    /// <summary> Cause the item in the position to mark as a null value.
    /// </summary>
    /// <param name="row">the row
    /// </param>
    /// <param name="num">the number 
    /// 
    /// </param>
    /// <exception cref="java.sql.SQLException">The caller can check the exception's "getMessage" method.
    /// </exception>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public abstract void  setNull(int row, int num);
      
    /// <summary> Gets the type class of the internal database.
    /// </summary>
    /// <param name="num">the position
    /// 
    /// </param>
    /// <returns> int the type class of the database
    /// </returns>
    public abstract int getType(int num);
      
    /// <summary> Gets the type class an external normal JDBC-type.
    /// </summary>
    /// <param name="num">the number
    /// </param>
    /// <returns> int the type class of JDBC or -1 if dynamic
    /// </returns>
    public abstract int getExternalType(int num);

    /// <summary> Get the OracleType descriptor for this type.</summary>
    /// <param name="num">is the column index </param>
    public abstract oracle.jdbc.oracore.OracleType getOtype(int num);

    /// <summary> Sets the type of a defined column.
    /// </summary>
    /// <param name="num">is the column number. Zero-based.
    /// </param>
    /// <param name="iType">is a ORANxx type (internal)
    /// </param>
    /// <param name="maxLen">is the maximum length of the data.
    /// 
    /// </param>
    /// <exception cref="java.sql.SQLException">is thrown if an sql exception occurs.
    /// </exception>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
      public abstract void  setType(int num, int iType, int maxLen, short csetForm);
      
    /// <summary> Sets the type of a defined column.
    /// </summary>
    /// <param name="num">the column number
    /// </param>
    /// <param name="eType">is a JDBC-type
    /// </param>
    /// <param name="iType">is a ORANxx type (internal)
    /// </param>
    /// <param name="maxLen">the max length of the data
    /// 
    /// </param>
    /// <exception cref="java.sql.SQLException">thrown
    ///  if the column number is out of bounds
    /// </exception>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public abstract void  setType(int num, int eType, int iType, int maxLen, short csetForm);
      
    /// <summary> Sets the type of a defined column.
    /// </summary>
    /// <param name="num">the column number
    /// </param>
    /// <param name="type">is a ORANxx type (internal)
    /// </param>
    /// <param name="otype">the type descriptor
    /// 
    /// </param>
    /// <exception cref="java.sql.SQLException">thrown
    ///  if the column number is out of bounds
    /// </exception>
    /// <exception cref="java.sql.SQLException">thrown if not a struct or object type
    /// </exception>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public abstract void  setType(int num, int type, oracle.jdbc.oracore.OracleType otype);
      
    /// <summary> Clears all items in the set, Actually it just deletes the references
    /// to the DBItems so they can be garbage collected.
    /// </summary>
    public abstract void  clearItems();

    /// <summary> Cleans up the dbset's
    /// </summary>
    public abstract void  cleanup();
      
    /// <summary> Cleans up defines.
    /// </summary>
    public abstract void  cleanTypes();
      
    /// <summary> Cleans up all the data in the dbset keeping the memory allocated.
    /// </summary>
    public abstract void  cleanData();
      
    /// <summary> Sets the batchSize.
    /// </summary>
    /// <param name="size">the batchSize 
    /// </param>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
      public abstract void  setBatchSize(int size);

      /// <summary> Notification that the bind is completed and that we should
    /// go back and clear out aray patterns (Used for EXEC of anonymous PL/SQL blocks)
    /// </summary>
    /// <param name="row">the row number
    /// 
    /// </param>
    /// <exception cref="java.sql.SQLException">The caller can check the exception's "getMessage" method.
    /// </exception>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public abstract void rowCompleted(int row);

    /// <summary> Sets an byte bind item.
    /// </summary>
    /// <param name="currentRow">the row to set
    /// </param>
    /// <param name="pos">the number to set
    /// </param>
    /// <param name="type">the type of the parameter
    /// </param>
    /// <returns> true if the "type" matches the previous used type. False if not and the parameter has been updated.
    /// 
    /// </returns>
    /// <exception cref="java.sql.SQLException">The caller can check the exception's "getMessage" method.
    /// </exception>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public abstract bool setBytesBindItem(int currentRow, int pos, int type, sbyte[] by);

    /// <summary> Sets an byte bind item.
    /// </summary>
    /// <param name="currentRow">the row to set
    /// </param>
    /// <param name="pos">the number to set
    /// </param>
    /// <param name="type">the type of the parameter
    /// </param>
    /// <returns> true if the "type" matches the previous used type. False if not and the parameter has been updated.
    /// 
    /// </returns>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public abstract bool setBytesBindItem(int currentRow, int pos, int type, string st);

    /// <summary> Sets the an stream bind item
    /// </summary>
    /// <param name="currentRow">the row to set
    /// </param>
    /// <param name="pos">the number to set
    /// </param>
    /// <param name="type">the type of the parameter
    /// </param>
    /// <param name="st">the stream to set
    /// </param>
    /// <param name="length">the length of the stream to be set
    /// </param>
    /// <exception cref="java.sql.SQLException">The caller can check the exception's "getMessage" method.
    /// </exception>
    /// Bug 2363650; target 4519319
    /// should equal Integer.MAX_VALUE if we don't know the stream size
    /// beforehand (if we set [Ascii|Binary]Stream as the parameter).
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public abstract void setStreamBindItem(int currentRow, int pos, int type, 
					    java.io.InputStream st, int length);
    /// <summary> Sets a ADT value to NULL.
    /// </summary>
    /// <param name="currentRow">the row to set
    /// </param>
    /// <param name="pos">num the column
    /// </param>
    /// <param name="SQLType">SQLType the type
    /// </param>
    /// <returns> true if the SQLType matches the previous defined type, if not and the value is update the return value is false
    /// </returns>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public abstract bool setNullADTBindItem(int currentRow, int pos, int SQLType, oracle.jdbc.oracore.OracleType oType);


    /// <summary> Sets a non ADT value to null
    /// </summary>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public abstract void setNullBindItem(int currentRow, int numCol, int type);

    /// <summary> Sets an ADT bind type, code can be reused, in this version no data copying
    /// </summary>
    /// <param name="currentRow">the row to set
    /// </param>
    /// <param name="pos">The column to set
    /// </param>
    /// <param name="type">The type class
    /// </param>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public abstract void setADTBindType(int currentRow, int pos, int type, oracle.jdbc.oracore.OracleType oType);

    /// <summary> Sets an ADT bind item, any data is overwritten
    /// </summary>
    /// <param name="currentRow">the row to set
    /// </param>
    /// <param name="numCol">the postion
    /// </param>
    /// <param name="type">the sql-type should match the previous one
    /// </param>
    /// <param name="oType">the reference type should match the previous one
    /// 
    /// </param>
    /// <returns> true if the "type" and "oType" matches the previous used type. False if not and the parameter has been updated.
    /// 
    /// </returns>
    /// <exception cref="java.sql.SQLException">The caller can check the exception's "getMessage" method.
    /// </exception>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public abstract bool setADTBindItem(int currentRow, int numCol, 
				    int type, sbyte[] raw, oracle.jdbc.oracore.OracleType oType);


    /// <summary> Checks "that source matches" from a certain index in the new set 
    /// with "destination" type in previous set does not overlap.
    /// </summary>
    /// <param name="newset">newset the dbdataset
    /// </param>
    /// <param name="fromIndex">fromIndex the index to begin the check
    /// </param>
    /// <param name="noOfItems">the number if items
    /// 
    /// </param>
    /// <returns> int DBDATASET_SUCCESS would be presented if the type does not changed, otherwise DBDATASET_TYPE_CHANGED
    /// 
    /// </returns>
    /// <exception cref="java.sql.SQLException">The caller can check the exception's "getMessage" method.
    /// </exception>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public abstract int checkBindTypes(DBDataSet newset, int fromIndex, int noOfItems);

    /// <summary> Checks that the binds match.
    /// </summary>
    /// <param name="newset">newset the dbdataset
    /// </param>
    /// <param name="fromIndex">fromIndex the index to begin the check
    /// </param>
    /// <param name="noOfItems">the number if items
    /// 
    /// </param>
    /// <returns> int DBDATASET_SUCCESS if the types matches
    /// 
    /// </returns>
    /// <exception cref="java.sql.SQLException">The caller can check the exception's "getMessage" method.
    /// </exception>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public abstract int checkBindObjectTypes(DBDataSet newset, 
					    int fromIndex, int noOfItems,
					    oracle.sql.StructDescriptor sd);

    /// <summary> Checks if the output bind already found an ?.. 
    /// or rather: "Check if it's OK because my parameter indexes are correct"
    /// </summary>
    /// <param name="newset">newset the dbdataset
    /// </param>
    /// <param name="fromIndex">the start number (sort of...) Check if it's OK because my parameter indexes are correct
    /// 
    /// </param>
    /// <returns> int DBDATASET_SUCCESS if the types matches
    /// 
    /// </returns>
    /// <exception cref="java.sql.SQLException">The caller can check the exception's "getMessage" method.
    /// </exception>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public abstract int checkBindsInAndOut(DBDataSet newset, int fromIndex);

    /// <summary> Removes the first row from the dynamically allocated storage
    /// </summary>
    /// <exception cref="java.sql.SQLException">The caller can check the exception's "getMessage" method.
    /// </exception>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public abstract void  removeFirstRow();
      
    /// <summary> Prepends a row id column</summary>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public abstract void prependRowidColumn();

    /// <summary> Removes the row id column</summary>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public abstract void removeRowidColumn();

    /// <summary> Exports its contents to cache and keep this object for future use
    /// 
    /// </summary>
    /// <exception cref="java.sql.SQLException">The caller can check the exception's "getMessage" method.
    /// </exception>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public abstract void  enterCache();
      
    /// <summary> Activates the DBDataSet, should be called after the inDateSet 
    /// has been used to import the contents
    /// 
    /// </summary>
    /// <exception cref="java.sql.SQLException">The caller can check the exception's "getMessage" method.
    /// </exception>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public abstract void  reactivate();
      
    /// <summary> Gets info about the set.
    /// </summary>
    /// <returns> a string with class information
    /// </returns>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public abstract string getInfoString();
      
    /// <summary> Report about CHAR form.
    /// </summary>
    public abstract void setFormOfUse(int arg, short csetForm);
      
    /// <summary> Report about CHAR form.
    /// </summary>
    public abstract short getFormOfUse(int arg);

    /// <summary> Clears an item tell the dataset has been changed after EXECUTEUPDATE with REF's
    /// </summary>
    public abstract void  clearItem(int row, bool dynamic);
      
    ///<summary> This method can be used to save a plsql index by table.
    /// @param index index of the plsql index by table to be set
    /// @param rank  rank of the element, 0-based
    /// @param data  the values to be sent
    /// @param EffectiveMaxLen the effective maximum length of the table,
    ///                 which should be used as the start index to write
    /// @param curLen the current length of the orgin plsql table length at client
    /// @param elemSqlType sqltype for the element
    /// @param elemMaxLen the maximum length allocated for each element
    /// @return whether a plsql index by table exists
    ///</summary>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual bool setPlsqlIndexTableItem(int index, int rank, oracle.sql.Datum[] data, int EffectiveMaxLen, int curLen,
        int elemSqlType, int elemMaxLen) {
        {
            // The trace text says a subclass should override this. The base version always throws
            // SQLException 23, so the false return below is never reached.
            if (OracleLog.TRACE)
                OracleLog.print(this, 2, 2, 16, "DBDataSet.setPlsqlIndexTableItem(index=" + index + ", rank=" + rank + ", Datum[] data, maxLen=" +
                                EffectiveMaxLen + ", curLen=" + curLen + ", elemSqlType=" + elemSqlType + ", elemMaxLen=" + elemMaxLen + "): this method should be overriden at Subclass. returned false here");
        }
        // Data sets that do not support PL/SQL index-by tables inherit this throw. Callers
        // therefore get an error, not a silent false.
        DBError.throwSqlException(23);
        return false;
    }

    ///<summary> This method can be used to save the type information of a plsql index by table.
    ///</summary>
    ///<param name="index">index of the plsql index by table to be set
    ///</param>
    ///<param name="maxLen">the maximum length of the table
    ///</param>
    ///<param name="elemMaxLen">the maximum length of the element.
    ///</param>
    ///<param name="elemSqlType">the element type
    ///</param>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void  setPlsqlIndexTableType(int index, int maxLen, int elemMaxLen, int elemSqlType) {
        {
            if (OracleLog.TRACE)
                OracleLog.print(this, 2, 2, 16, "DBDataSet.setPlsqlIndexTableType(index=" + index + ", maxLen=" + maxLen + ", elemMaxLen=" + elemMaxLen +
                                ", elemSqlType=" + elemSqlType + "): this method should be overriden at Subclass");
        }
        // This always throws unless overridden. No table type is recorded by the base class.
        DBError.throwSqlException(23);
    }

    ///<summary> This method can be used to save the type information of a plsql index by table.
    ///</summary>
    ///<param name="index">index of the plsql index by table to be set
    ///</param>
    ///<param name="maxLen">ignored
    ///</param>
    ///<param name="elemMaxLen">the maximum length of the element.
    ///</param>
    ///<param name="elemSqlType">the element type
    ///</param>
    ///<returns> true if index-by table exists, false otherwise
    ///</returns>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual bool registerOutPlsqlIndexTable(int index, int maxLen, int elemMaxLen, int elemSqlType) {
        {
            if (OracleLog.TRACE)
                OracleLog.print(this, 2, 2, 16, "DBDataSet.registerOutPlsqlIndexTable(index=" + index + ", maxLen=" + maxLen + ", elemMaxLen=" + elemMaxLen +
                                ", elemSqlType=" + elemSqlType + "): this method should be overriden at Subclass. returned false here");
        }
        // This throws instead of returning false, so callers cannot use the documented false
        // return to detect an unsupported set.
        DBError.throwSqlException(23);
        return false;
    }

    ///<summary> This method can be used to retrieve a plsql index by table from an OracleDBDataSet.
    ///</summary>
    ///<param name="index">index of the plsql index by table to be retrieved
    ///</param>
    ///<param name="rank">rank of the element, 0-based
    ///</param>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual oracle.sql.Datum[] getPlsqlIndexTableItem(int index, int rank) {
        {
            if (OracleLog.TRACE)
                OracleLog.print(this, 2, 2, 16, "DBDataSet.getPlsqlIndexTableItem(index=" + index + ", rank=" + rank + "): this method should be overriden at Subclass. returned null here");
        }
        // This throws before the null return, so callers never receive null from the base version.
        DBError.throwSqlException(23);
        return null;
    }

    ///<summary> This method can be used to get the type information of a plsql index by table.
    ///</summary>
    ///<param name="index">index of the plsql index by table
    ///</param>
    ///<returns> the element type of the plsql index by table if exists, -1 otherwise
    ///</returns>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual int getPlsqlIndexTableType(int index) {
        {
            if (OracleLog.TRACE)
                OracleLog.print(this, 2, 2, 16, "DBDataSet.getPlsqlIndexTableType(" + index + "): this method should be overriden at Subclass. returned -1 here");
        }
        // The -1 described as "not found" is never returned here. The base version always throws.
        DBError.throwSqlException(23);
        return - 1;
    }

    ///<summary> This method can be used to check the bind types of a plsql index by table.
    ///</summary>
    ///<param name="index">index of the plsql index by table to be set
    ///</param>
    ///<param name="maxLen">the maximum length of the plsql index by table
    ///</param>
    ///<param name="elemMaxLen">the maximum length of the element.
    ///</param>
    ///<param name="elemSqlType">the element type
    ///</param>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual int checkPlsqlIndexTableBindTypes(DBDataSet dbset2, int index, int maxLen, int elemMaxLen, int elemSqlType) {
        {
            if (OracleLog.TRACE)
                OracleLog.print(this, 2, 2, 16, "DBDataSet.checkPlsqlIndexTableBindTypes(dbset2=" + dbset2 + ", index=" + index + ", maxLen=" + maxLen +
                                ", elemMaxLen=" + elemMaxLen + ", elemSqlType=" + elemSqlType + "): this method should be overriden at Subclass. returned -1 here");
        }
        // This always throws in the base class, so neither DBDATASET_SUCCESS nor
        // DBDATASET_TYPE_CHANGED ever comes from it.
        DBError.throwSqlException(23);
        return - 1;
    }

    ///<summary> This method can be used to print a debug representation of a dataset
    ///to a print stream.
    ///</summary>
    ///<param name="_out">print stream to print the representation to
    ///</param>
    [JavaFlags(17)]
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    public void  print(java.io.PrintStream _out)
    {
        
        // All output here goes through the trace log. Nothing is written to the given stream, and
        // getInfoString is called only while tracing is on.
        if (OracleLog.TRACE)
        {
            OracleLog.print(this, 2, 2, 16, "DBDataSet.print(" + _out + ")");
            OracleLog.print(this, 2, 2, 32, "Printing " + getInfoString());
        }
    }

    /// <summary>
    /// This is a no-op hook. Subclasses that track a first-row state override it, and other sets
    /// ignore the call.
    /// </summary>
    public virtual void  setFirstRow(bool val)
    {
    }

      public DBDataSet()  { }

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
