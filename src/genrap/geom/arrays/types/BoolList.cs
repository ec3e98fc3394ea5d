using System;
using genrap.geom.arrays.types;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.accessors.constructors;
using ocean.common;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using java.math;
using schema.runtime.types;

namespace genrap.geom.arrays.types {
  using s = schema.runtime;
  using ListObjectArray = schema.runtime.@internal.datatypes.ListObjectArray;

  /// BoolList
  public class BoolList : ImmObject {

    /// EMPTY
    public static readonly BoolList EMPTY = new BoolList();

    /// arr
    private readonly s::@internal.datatypes.ListObjectArray arr;


    /// BoolList
    ///
    /// <param name="arr_">arr</param>
    private BoolList (s::@internal.datatypes.ListObjectArray arr_) {
      // Instances share the backing array. add returns a new list and leaves this one unchanged.
      this.arr = arr_;
    }



    /// BoolList
    public BoolList () : this (
             ListObjectArray.ZERO
           ) {
    }


    /// create: the list of the given values, in order
    public static BoolList create (bool[] values) {
      BoolList result = EMPTY;
      for (int i = 0; i < values.Length; i++)
        result = result.add (values[i]);
      return result;
    }


    /// eq
    ///
    /// <param name="obj"> is object to compares with this object</param>
    /// <returns>true if equals</returns>
    public virtual bool eq (BoolList obj) {
      if (obj == null)
        return false;
      if ((System.Object) this == (System.Object) obj)
        return true;
      // Equality is decided by the backing array's contents, not by identity.
      return this.arr.Equals (obj.arr);
    }


    /// Equals
    ///
    /// <param name="obj"> is object to compares with this object</param>
    /// <returns>true if equals</returns>
    public override bool Equals (System.Object obj) {
      if (!(obj is BoolList) || !this.eq ((BoolList) obj))
        return false;
      return true;
    }


    /// size
    /// <remarks>
    /// <para>array element count</para>
    /// </remarks>
    /// <returns>array element count</returns>
    public virtual int size () {
      return this.arr.size ();
    }


    /// add
    ///
    /// <param name="elem">elem is next value of array</param>
    /// <returns>new array</returns>
    public virtual BoolList add (bool elem) {
      SchemaException.ensure (true);
      return new BoolList (
               this.arr.add (new java.lang.Boolean (elem))
             );
    }


    /// get
    ///
    /// <returns>element of array</returns>
    public virtual bool get (int ix) {
      // Each element is stored boxed. An index outside the list fails inside the backing array.
      java.lang.Boolean wrapped = (java.lang.Boolean) this.arr.get (ix);
      return wrapped.booleanValue ();
    }


    /// ToString
    ///
    /// <returns>String representation of this object</returns>
    public override String ToString () {
      java.lang.StringBuffer to0 = new java.lang.StringBuffer ();
      to0.append ("[");
      // Prints as "[a, b]". The separator is left out after the last element, and an empty list
      // prints "[]".
      for (int i = 0; i < this.size (); i++) {
        to0.append (this.get (i));
        if (i < (this.size () - 1)) {
          to0.append (", ");
        }
      }
      to0.append ("]");
      return to0.ToString ();
    }


    /// GetHashCode
    public override int GetHashCode () {
      // Kept consistent with eq by hashing the same backing array.
      return arr.GetHashCode();
    }
  }


  /// DoubleList
  public class DoubleList : ImmObject {

    /// EMPTY
    public static readonly DoubleList EMPTY = new DoubleList();

    /// arr
    private readonly s::@internal.datatypes.ListObjectArray arr;


    /// DoubleList
    ///
    /// <param name="arr_">arr</param>
    private DoubleList (s::@internal.datatypes.ListObjectArray arr_) {
      this.arr = arr_;
    }



    /// DoubleList
    public DoubleList () : this (
             ListObjectArray.ZERO
           ) {
    }


    /// eq
    ///
    /// <param name="obj"> is object to compares with this object</param>
    /// <returns>true if equals</returns>
    public virtual bool eq (DoubleList obj) {
      if (obj == null)
        return false;
      if ((System.Object) this == (System.Object) obj)
        return true;
      return this.arr.Equals (obj.arr);
    }


    /// Equals
    ///
    /// <param name="obj"> is object to compares with this object</param>
    /// <returns>true if equals</returns>
    public override bool Equals (System.Object obj) {
      if (!(obj is DoubleList) || !this.eq ((DoubleList) obj))
        return false;
      return true;
    }


    /// size
    /// <remarks>
    /// <para>array element count</para>
    /// </remarks>
    /// <returns>array element count</returns>
    public virtual int size () {
      return this.arr.size ();
    }


    /// add
    ///
    /// <param name="elem">elem is next value of array</param>
    /// <returns>new array</returns>
    public virtual DoubleList add (double elem) {
      // This check always passes, because a value-type element cannot be null.
      SchemaException.ensure (true);
      return new DoubleList (
               this.arr.add (new java.lang.Double (elem))
             );
    }


    /// get
    ///
    /// <returns>element of array</returns>
    public virtual double get (int ix) {
      // The element comes back unboxed from the stored java.lang.Double.
      java.lang.Double wrapped = (java.lang.Double) this.arr.get (ix);
      return wrapped.doubleValue ();
    }


    /// ToString
    ///
    /// <returns>String representation of this object</returns>
    public override String ToString () {
      java.lang.StringBuffer to0 = new java.lang.StringBuffer ();
      to0.append ("[");
      for (int i = 0; i < this.size (); i++) {
        to0.append (this.get (i));
        if (i < (this.size () - 1)) {
          to0.append (", ");
        }
      }
      to0.append ("]");
      return to0.ToString ();
    }


    /// GetHashCode
    public override int GetHashCode () {
      return arr.GetHashCode();
    }
  }


  /// IntList
  public class IntList : ImmObject {

    /// EMPTY
    public static readonly IntList EMPTY = new IntList();

    /// arr
    private readonly s::@internal.datatypes.ListObjectArray arr;


    /// IntList
    ///
    /// <param name="arr_">arr</param>
    private IntList (s::@internal.datatypes.ListObjectArray arr_) {
      this.arr = arr_;
    }



    /// IntList
    public IntList () : this (
             ListObjectArray.ZERO
           ) {
    }


    /// eq
    ///
    /// <param name="obj"> is object to compares with this object</param>
    /// <returns>true if equals</returns>
    public virtual bool eq (IntList obj) {
      if (obj == null)
        return false;
      if ((System.Object) this == (System.Object) obj)
        return true;
      return this.arr.Equals (obj.arr);
    }


    /// Equals
    ///
    /// <param name="obj"> is object to compares with this object</param>
    /// <returns>true if equals</returns>
    public override bool Equals (System.Object obj) {
      if (!(obj is IntList) || !this.eq ((IntList) obj))
        return false;
      return true;
    }


    /// size
    /// <remarks>
    /// <para>array element count</para>
    /// </remarks>
    /// <returns>array element count</returns>
    public virtual int size () {
      return this.arr.size ();
    }


    /// add
    ///
    /// <param name="elem">elem is next value of array</param>
    /// <returns>new array</returns>
    public virtual IntList add (int elem) {
      SchemaException.ensure (true);
      return new IntList (
               this.arr.add (new java.lang.Integer (elem))
             );
    }


    /// get
    ///
    /// <returns>element of array</returns>
    public virtual int get (int ix) {
      // The element comes back unboxed from the stored java.lang.Integer.
      java.lang.Integer wrapped = (java.lang.Integer) this.arr.get (ix);
      return wrapped.intValue ();
    }


    /// ToString
    ///
    /// <returns>String representation of this object</returns>
    public override String ToString () {
      java.lang.StringBuffer to0 = new java.lang.StringBuffer ();
      to0.append ("[");
      for (int i = 0; i < this.size (); i++) {
        to0.append (this.get (i));
        if (i < (this.size () - 1)) {
          to0.append (", ");
        }
      }
      to0.append ("]");
      return to0.ToString ();
    }


    /// GetHashCode
    public override int GetHashCode () {
      return arr.GetHashCode();
    }
  }


  /// LongList
  public class LongList : ImmObject {

    /// EMPTY
    public static readonly LongList EMPTY = new LongList();

    /// arr
    private readonly s::@internal.datatypes.ListObjectArray arr;


    /// LongList
    ///
    /// <param name="arr_">arr</param>
    private LongList (s::@internal.datatypes.ListObjectArray arr_) {
      this.arr = arr_;
    }



    /// LongList
    public LongList () : this (
             ListObjectArray.ZERO
           ) {
    }


    /// eq
    ///
    /// <param name="obj"> is object to compares with this object</param>
    /// <returns>true if equals</returns>
    public virtual bool eq (LongList obj) {
      if (obj == null)
        return false;
      if ((System.Object) this == (System.Object) obj)
        return true;
      return this.arr.Equals (obj.arr);
    }


    /// Equals
    ///
    /// <param name="obj"> is object to compares with this object</param>
    /// <returns>true if equals</returns>
    public override bool Equals (System.Object obj) {
      if (!(obj is LongList) || !this.eq ((LongList) obj))
        return false;
      return true;
    }


    /// size
    /// <remarks>
    /// <para>array element count</para>
    /// </remarks>
    /// <returns>array element count</returns>
    public virtual int size () {
      return this.arr.size ();
    }


    /// add
    ///
    /// <param name="elem">elem is next value of array</param>
    /// <returns>new array</returns>
    public virtual LongList add (long elem) {
      SchemaException.ensure (true);
      return new LongList (
               this.arr.add (new java.lang.Long (elem))
             );
    }


    /// get
    ///
    /// <returns>element of array</returns>
    public virtual long get (int ix) {
      // The element comes back unboxed from the stored java.lang.Long.
      java.lang.Long wrapped = (java.lang.Long) this.arr.get (ix);
      return wrapped.longValue ();
    }


    /// ToString
    ///
    /// <returns>String representation of this object</returns>
    public override String ToString () {
      java.lang.StringBuffer to0 = new java.lang.StringBuffer ();
      to0.append ("[");
      for (int i = 0; i < this.size (); i++) {
        to0.append (this.get (i));
        if (i < (this.size () - 1)) {
          to0.append (", ");
        }
      }
      to0.append ("]");
      return to0.ToString ();
    }


    /// GetHashCode
    public override int GetHashCode () {
      return arr.GetHashCode();
    }
  }


  /// MultiBoolList
  public class MultiBoolList : ImmObject {

    /// EMPTY
    public static readonly MultiBoolList EMPTY = new MultiBoolList();

    /// arr
    private readonly s::@internal.datatypes.ListObjectArray arr;


    /// MultiBoolList
    ///
    /// <param name="arr_">arr</param>
    private MultiBoolList (s::@internal.datatypes.ListObjectArray arr_) {
      this.arr = arr_;
    }



    /// MultiBoolList
    public MultiBoolList () : this (
             ListObjectArray.ZERO
           ) {
    }


    /// create: the list of the given rows (each a BoolList), in order
    public static MultiBoolList create (object[] rows) {
      MultiBoolList result = EMPTY;
      for (int i = 0; i < rows.Length; i++)
        result = result.add ((BoolList)rows[i]);
      return result;
    }


    /// eq
    ///
    /// <param name="obj"> is object to compares with this object</param>
    /// <returns>true if equals</returns>
    public virtual bool eq (MultiBoolList obj) {
      if (obj == null)
        return false;
      if ((System.Object) this == (System.Object) obj)
        return true;
      return this.arr.Equals (obj.arr);
    }


    /// Equals
    ///
    /// <param name="obj"> is object to compares with this object</param>
    /// <returns>true if equals</returns>
    public override bool Equals (System.Object obj) {
      if (!(obj is MultiBoolList) || !this.eq ((MultiBoolList) obj))
        return false;
      return true;
    }


    /// size
    /// <remarks>
    /// <para>array element count</para>
    /// </remarks>
    /// <returns>array element count</returns>
    public virtual int size () {
      return this.arr.size ();
    }


    /// add
    ///
    /// <param name="elem">elem is next value of array</param>
    /// <returns>new array</returns>
    public virtual MultiBoolList add (BoolList elem) {
      // Nested lists must not be null. The stored list is shared, which is possible because lists
      // are immutable.
      SchemaException.ensure (elem != null);
      return new MultiBoolList (
               this.arr.add (elem)
             );
    }


    /// get
    ///
    /// <returns>element of array</returns>
    public virtual BoolList get (int ix) {
      return (BoolList) this.arr.get (ix);
    }


    /// ToString
    ///
    /// <returns>String representation of this object</returns>
    public override String ToString () {
      java.lang.StringBuffer to0 = new java.lang.StringBuffer ();
      to0.append ("[");
      for (int i = 0; i < this.size (); i++) {
        // Each inner list prints itself, giving nested text such as "[[true], []]".
        to0.append ((System.Object) this.get (i));
        if (i < (this.size () - 1)) {
          to0.append (", ");
        }
      }
      to0.append ("]");
      return to0.ToString ();
    }


    /// GetHashCode
    public override int GetHashCode () {
      return arr.GetHashCode();
    }
  }


  /// MultiDoubleList
  public class MultiDoubleList : ImmObject {

    /// EMPTY
    public static readonly MultiDoubleList EMPTY = new MultiDoubleList();

    /// arr
    private readonly s::@internal.datatypes.ListObjectArray arr;


    /// MultiDoubleList
    ///
    /// <param name="arr_">arr</param>
    private MultiDoubleList (s::@internal.datatypes.ListObjectArray arr_) {
      this.arr = arr_;
    }



    /// MultiDoubleList
    public MultiDoubleList () : this (
             ListObjectArray.ZERO
           ) {
    }


    /// eq
    ///
    /// <param name="obj"> is object to compares with this object</param>
    /// <returns>true if equals</returns>
    public virtual bool eq (MultiDoubleList obj) {
      if (obj == null)
        return false;
      if ((System.Object) this == (System.Object) obj)
        return true;
      return this.arr.Equals (obj.arr);
    }


    /// Equals
    ///
    /// <param name="obj"> is object to compares with this object</param>
    /// <returns>true if equals</returns>
    public override bool Equals (System.Object obj) {
      if (!(obj is MultiDoubleList) || !this.eq ((MultiDoubleList) obj))
        return false;
      return true;
    }


    /// size
    /// <remarks>
    /// <para>array element count</para>
    /// </remarks>
    /// <returns>array element count</returns>
    public virtual int size () {
      return this.arr.size ();
    }


    /// add
    ///
    /// <param name="elem">elem is next value of array</param>
    /// <returns>new array</returns>
    public virtual MultiDoubleList add (DoubleList elem) {
      // Inner lists must not be null, because ToString and equality rely on them.
      SchemaException.ensure (elem != null);
      return new MultiDoubleList (
               this.arr.add (elem)
             );
    }


    /// get
    ///
    /// <returns>element of array</returns>
    public virtual DoubleList get (int ix) {
      return (DoubleList) this.arr.get (ix);
    }


    /// ToString
    ///
    /// <returns>String representation of this object</returns>
    public override String ToString () {
      java.lang.StringBuffer to0 = new java.lang.StringBuffer ();
      to0.append ("[");
      for (int i = 0; i < this.size (); i++) {
        to0.append ((System.Object) this.get (i));
        if (i < (this.size () - 1)) {
          to0.append (", ");
        }
      }
      to0.append ("]");
      return to0.ToString ();
    }


    /// GetHashCode
    public override int GetHashCode () {
      return arr.GetHashCode();
    }
  }


  /// MultiStringList
  public class MultiStringList : ImmObject {

    /// EMPTY
    public static readonly MultiStringList EMPTY = new MultiStringList();

    /// arr
    private readonly s::@internal.datatypes.ListObjectArray arr;


    /// MultiStringList
    ///
    /// <param name="arr_">arr</param>
    private MultiStringList (s::@internal.datatypes.ListObjectArray arr_) {
      this.arr = arr_;
    }



    /// MultiStringList
    public MultiStringList () : this (
             ListObjectArray.ZERO
           ) {
    }


    /// eq
    ///
    /// <param name="obj"> is object to compares with this object</param>
    /// <returns>true if equals</returns>
    public virtual bool eq (MultiStringList obj) {
      if (obj == null)
        return false;
      if ((System.Object) this == (System.Object) obj)
        return true;
      return this.arr.Equals (obj.arr);
    }


    /// Equals
    ///
    /// <param name="obj"> is object to compares with this object</param>
    /// <returns>true if equals</returns>
    public override bool Equals (System.Object obj) {
      if (!(obj is MultiStringList) || !this.eq ((MultiStringList) obj))
        return false;
      return true;
    }


    /// size
    /// <remarks>
    /// <para>array element count</para>
    /// </remarks>
    /// <returns>array element count</returns>
    public virtual int size () {
      return this.arr.size ();
    }


    /// add
    ///
    /// <param name="elem">elem is next value of array</param>
    /// <returns>new array</returns>
    public virtual MultiStringList add (StringList elem) {
      // Null inner lists are rejected before they are stored.
      SchemaException.ensure (elem != null);
      return new MultiStringList (
               this.arr.add (elem)
             );
    }


    /// get
    ///
    /// <returns>element of array</returns>
    public virtual StringList get (int ix) {
      return (StringList) this.arr.get (ix);
    }


    /// ToString
    ///
    /// <returns>String representation of this object</returns>
    public override String ToString () {
      java.lang.StringBuffer to0 = new java.lang.StringBuffer ();
      to0.append ("[");
      for (int i = 0; i < this.size (); i++) {
        to0.append ((System.Object) this.get (i));
        if (i < (this.size () - 1)) {
          to0.append (", ");
        }
      }
      to0.append ("]");
      return to0.ToString ();
    }


    /// GetHashCode
    public override int GetHashCode () {
      return arr.GetHashCode();
    }
  }


  /// QubicStringList
  public class QubicStringList : ImmObject {

    /// EMPTY
    public static readonly QubicStringList EMPTY = new QubicStringList();

    /// arr
    private readonly s::@internal.datatypes.ListObjectArray arr;


    /// QubicStringList
    ///
    /// <param name="arr_">arr</param>
    private QubicStringList (s::@internal.datatypes.ListObjectArray arr_) {
      // Three levels deep: a list whose elements are MultiStringList values.
      this.arr = arr_;
    }



    /// QubicStringList
    public QubicStringList () : this (
             ListObjectArray.ZERO
           ) {
    }


    /// eq
    ///
    /// <param name="obj"> is object to compares with this object</param>
    /// <returns>true if equals</returns>
    public virtual bool eq (QubicStringList obj) {
      if (obj == null)
        return false;
      if ((System.Object) this == (System.Object) obj)
        return true;
      return this.arr.Equals (obj.arr);
    }


    /// Equals
    ///
    /// <param name="obj"> is object to compares with this object</param>
    /// <returns>true if equals</returns>
    public override bool Equals (System.Object obj) {
      if (!(obj is QubicStringList) || !this.eq ((QubicStringList) obj))
        return false;
      return true;
    }


    /// size
    /// <remarks>
    /// <para>array element count</para>
    /// </remarks>
    /// <returns>array element count</returns>
    public virtual int size () {
      return this.arr.size ();
    }


    /// add
    ///
    /// <param name="elem">elem is next value of array</param>
    /// <returns>new array</returns>
    public virtual QubicStringList add (MultiStringList elem) {
      // Null elements are refused, so get() never returns null.
      SchemaException.ensure (elem != null);
      return new QubicStringList (
               this.arr.add (elem)
             );
    }


    /// get
    ///
    /// <returns>element of array</returns>
    public virtual MultiStringList get (int ix) {
      return (MultiStringList) this.arr.get (ix);
    }


    /// ToString
    ///
    /// <returns>String representation of this object</returns>
    public override String ToString () {
      java.lang.StringBuffer to0 = new java.lang.StringBuffer ();
      to0.append ("[");
      for (int i = 0; i < this.size (); i++) {
        to0.append ((System.Object) this.get (i));
        if (i < (this.size () - 1)) {
          to0.append (", ");
        }
      }
      to0.append ("]");
      return to0.ToString ();
    }


    /// GetHashCode
    public override int GetHashCode () {
      return arr.GetHashCode();
    }
  }


  /// StringList
  public class StringList : ImmObject {

    /// EMPTY
    public static readonly StringList EMPTY = new StringList();

    /// arr
    private readonly s::@internal.datatypes.ListObjectArray arr;


    /// StringList
    ///
    /// <param name="arr_">arr</param>
    private StringList (s::@internal.datatypes.ListObjectArray arr_) {
      this.arr = arr_;
    }



    /// StringList
    public StringList () : this (
             ListObjectArray.ZERO
           ) {
    }


    /// eq
    ///
    /// <param name="obj"> is object to compares with this object</param>
    /// <returns>true if equals</returns>
    public virtual bool eq (StringList obj) {
      if (obj == null)
        return false;
      if ((System.Object) this == (System.Object) obj)
        return true;
      return this.arr.Equals (obj.arr);
    }


    /// Equals
    ///
    /// <param name="obj"> is object to compares with this object</param>
    /// <returns>true if equals</returns>
    public override bool Equals (System.Object obj) {
      if (!(obj is StringList) || !this.eq ((StringList) obj))
        return false;
      return true;
    }


    /// size
    /// <remarks>
    /// <para>array element count</para>
    /// </remarks>
    /// <returns>array element count</returns>
    public virtual int size () {
      return this.arr.size ();
    }


    /// add
    ///
    /// <param name="elem">elem is next value of array</param>
    /// <returns>new array</returns>
    public virtual StringList add (String elem) {
      // Null strings are rejected here, so every element prints and compares as a real string.
      SchemaException.ensure (elem != null);
      return new StringList (
               this.arr.add (elem)
             );
    }


    /// get
    ///
    /// <returns>element of array</returns>
    public virtual String get (int ix) {
      // Returns the shared string instance as it was stored.
      return (String) this.arr.get (ix);
    }


    /// ToString
    ///
    /// <returns>String representation of this object</returns>
    public override String ToString () {
      java.lang.StringBuffer to0 = new java.lang.StringBuffer ();
      to0.append ("[");
      for (int i = 0; i < this.size (); i++) {
        to0.append (this.get (i));
        if (i < (this.size () - 1)) {
          to0.append (", ");
        }
      }
      to0.append ("]");
      return to0.ToString ();
    }


    /// GetHashCode
    public override int GetHashCode () {
      return arr.GetHashCode();
    }
  }
}
