/*
 * Holds nine integer counts, one per argument category, as a value that never changes after
 * construction. Every field except the hash cache is readonly, and each setX returns a new
 * ArgTypeCounter that copies the other eight counts. The constructor is private, so instances come
 * only from create or from the setters. Equality compares all nine counts through the eqX helpers.
 * ToString lists them in declaration order, and GetHashCode folds them into one hash that is
 * computed once and then cached.
 */
using System;
using genrap.ui.appLogic.ctrls.exprcreator.types;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.ui.appLogic.ctrls.exprcreator.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ArgTypeCounter : ImmObject {
    /// <summary>
    /// Same value as the seed and the zero fallback written as literals in GetHashCode.
    /// </summary>
    private const int TYPE_HASH = 1878716748;
    /// <summary>
    /// Cached hash, where 0 means not yet computed. It is the only field that is not readonly. The
    /// constructor always sets it to 0, so every copy made by a setter computes its own hash on
    /// first use.
    /// </summary>
    private int hash;
    private readonly int expr;
    private readonly int integer;
    private readonly int @bool;
    private readonly int @decimal;
    private readonly int @string;
    private readonly int datetime;
    private readonly int listing;
    private readonly int field;
    private readonly int dataSet;

    /// <summary>
    /// Private, so create and the setters are the only ways to build an instance. Arguments map to
    /// fields in parameter order.
    /// </summary>
    private ArgTypeCounter(int expr, int integer, int @bool, int @decimal, int @string, int datetime, int listing, int field, int dataSet) {
      this.hash = 0;
      this.expr = expr;
      this.integer = integer;
      this.@bool = @bool;
      this.@decimal = @decimal;
      this.@string = @string;
      this.datetime = datetime;
      this.listing = listing;
      this.field = field;
      this.dataSet = dataSet;
    }

    /// <summary>
    /// Factory for a counter with all nine counts given in declaration order, from expr through
    /// dataSet.
    /// </summary>
    public static ArgTypeCounter create(int expr, int integer, int @bool, int @decimal, int @string, int datetime, int listing, int field, int dataSet) {
      // Each of these checks is passed true, so create accepts any int for every count, including
      // zero and negatives.
      SchemaException.ensure(true);
      SchemaException.ensure(true);
      SchemaException.ensure(true);
      SchemaException.ensure(true);
      SchemaException.ensure(true);
      SchemaException.ensure(true);
      SchemaException.ensure(true);
      SchemaException.ensure(true);
      SchemaException.ensure(true);
      return new ArgTypeCounter(expr, integer, @bool, @decimal, @string, datetime, listing, field, dataSet);
    }

    public virtual int getExpr() {
      return this.expr;
    }

    public virtual int getInteger() {
      return this.integer;
    }

    public virtual int getBool() {
      return this.@bool;
    }

    public virtual int getDecimal() {
      return this.@decimal;
    }

    public virtual int getString() {
      return this.@string;
    }

    public virtual int getDatetime() {
      return this.datetime;
    }

    public virtual int getListing() {
      return this.listing;
    }

    public virtual int getField() {
      return this.field;
    }

    public virtual int getDataSet() {
      return this.dataSet;
    }

    /// <summary>
    /// Like every setX below, this returns a new counter with one count replaced and leaves this
    /// instance unchanged. For example, create(0,0,0,0,0,0,0,0,0).setExpr(3) gives expr=3 while the
    /// other eight counts stay 0.
    /// </summary>
    public virtual ArgTypeCounter setExpr(int expr) {
      SchemaException.ensure(true);
      return new ArgTypeCounter(expr, this.integer, this.@bool, this.@decimal, this.@string, this.datetime, this.listing, this.field, this.dataSet);
    }

    public virtual ArgTypeCounter setInteger(int integer) {
      SchemaException.ensure(true);
      return new ArgTypeCounter(this.expr, integer, this.@bool, this.@decimal, this.@string, this.datetime, this.listing, this.field, this.dataSet);
    }

    public virtual ArgTypeCounter setBool(int @bool) {
      SchemaException.ensure(true);
      return new ArgTypeCounter(this.expr, this.integer, @bool, this.@decimal, this.@string, this.datetime, this.listing, this.field, this.dataSet);
    }

    public virtual ArgTypeCounter setDecimal(int @decimal) {
      SchemaException.ensure(true);
      return new ArgTypeCounter(this.expr, this.integer, this.@bool, @decimal, this.@string, this.datetime, this.listing, this.field, this.dataSet);
    }

    public virtual ArgTypeCounter setString(int @string) {
      SchemaException.ensure(true);
      return new ArgTypeCounter(this.expr, this.integer, this.@bool, this.@decimal, @string, this.datetime, this.listing, this.field, this.dataSet);
    }

    public virtual ArgTypeCounter setDatetime(int datetime) {
      SchemaException.ensure(true);
      return new ArgTypeCounter(this.expr, this.integer, this.@bool, this.@decimal, this.@string, datetime, this.listing, this.field, this.dataSet);
    }

    public virtual ArgTypeCounter setListing(int listing) {
      SchemaException.ensure(true);
      return new ArgTypeCounter(this.expr, this.integer, this.@bool, this.@decimal, this.@string, this.datetime, listing, this.field, this.dataSet);
    }

    public virtual ArgTypeCounter setField(int field) {
      SchemaException.ensure(true);
      return new ArgTypeCounter(this.expr, this.integer, this.@bool, this.@decimal, this.@string, this.datetime, this.listing, field, this.dataSet);
    }

    public virtual ArgTypeCounter setDataSet(int dataSet) {
      SchemaException.ensure(true);
      return new ArgTypeCounter(this.expr, this.integer, this.@bool, this.@decimal, this.@string, this.datetime, this.listing, this.field, dataSet);
    }

    /// <summary>
    /// Gives false for null and for non-ArgTypeCounter objects. An instance of a subclass passes
    /// the type test and is then compared by eq.
    /// </summary>
    public override bool Equals(Object obj) {
      return (obj is ArgTypeCounter && this.eq((ArgTypeCounter)obj));
    }

    /// <summary>
    /// Null gives false and the same reference gives true. Otherwise the || chain checks counts
    /// from expr to dataSet and stops at the first one that differs.
    /// </summary>
    public virtual bool eq(ArgTypeCounter obj) {
      if ((obj == null))
        return false;
      if ((this == obj))
        return true;
      bool tmp1;
      if ((!(ArgTypeCounter.eqExpr(this, obj)) || !(ArgTypeCounter.eqInteger(this, obj)) || !(ArgTypeCounter.eqBool(this, obj)) || !(ArgTypeCounter.eqDecimal(this, obj)) || !(ArgTypeCounter.eqString(this, obj)) || !(ArgTypeCounter.eqDatetime(this, obj)) || !(ArgTypeCounter.eqListing(this, obj)) || !(ArgTypeCounter.eqField(this, obj)) || !(ArgTypeCounter.eqDataSet(this, obj))))
        tmp1 = false;
      else
        tmp1 = true;
      return tmp1;
    }

    /// <summary>
    /// This helper, like the other eqX helpers, reads both values through the virtual getters. A
    /// subclass that overrides a getter therefore changes what equality compares.
    /// </summary>
    private static bool eqExpr(ArgTypeCounter o1, ArgTypeCounter o2) {
      int tmp0 = o1.getExpr();
      int tmp1 = o2.getExpr();
      return (tmp0 == tmp1);
    }

    private static bool eqInteger(ArgTypeCounter o1, ArgTypeCounter o2) {
      int tmp0 = o1.getInteger();
      int tmp1 = o2.getInteger();
      return (tmp0 == tmp1);
    }

    private static bool eqBool(ArgTypeCounter o1, ArgTypeCounter o2) {
      int tmp0 = o1.getBool();
      int tmp1 = o2.getBool();
      return (tmp0 == tmp1);
    }

    private static bool eqDecimal(ArgTypeCounter o1, ArgTypeCounter o2) {
      int tmp0 = o1.getDecimal();
      int tmp1 = o2.getDecimal();
      return (tmp0 == tmp1);
    }

    private static bool eqString(ArgTypeCounter o1, ArgTypeCounter o2) {
      int tmp0 = o1.getString();
      int tmp1 = o2.getString();
      return (tmp0 == tmp1);
    }

    private static bool eqDatetime(ArgTypeCounter o1, ArgTypeCounter o2) {
      int tmp0 = o1.getDatetime();
      int tmp1 = o2.getDatetime();
      return (tmp0 == tmp1);
    }

    private static bool eqListing(ArgTypeCounter o1, ArgTypeCounter o2) {
      int tmp0 = o1.getListing();
      int tmp1 = o2.getListing();
      return (tmp0 == tmp1);
    }

    private static bool eqField(ArgTypeCounter o1, ArgTypeCounter o2) {
      int tmp0 = o1.getField();
      int tmp1 = o2.getField();
      return (tmp0 == tmp1);
    }

    private static bool eqDataSet(ArgTypeCounter o1, ArgTypeCounter o2) {
      int tmp0 = o1.getDataSet();
      int tmp1 = o2.getDataSet();
      return (tmp0 == tmp1);
    }

    /// <summary>
    /// Produces, for example, {expr=1, integer=0, bool=2, decimal=0, string=0, datetime=0,
    /// listing=0, field=0, dataSet=0}. Every instance gets the same keys in the same order.
    /// </summary>
    public override String ToString() {
      java.lang.StringBuffer tmp0 = new java.lang.StringBuffer();
      tmp0.append("{");
      tmp0.append("expr=");
      tmp0.append(this.getExpr());
      tmp0.append(", ");
      tmp0.append("integer=");
      tmp0.append(this.getInteger());
      tmp0.append(", ");
      tmp0.append("bool=");
      tmp0.append(this.getBool());
      tmp0.append(", ");
      tmp0.append("decimal=");
      tmp0.append(this.getDecimal());
      tmp0.append(", ");
      tmp0.append("string=");
      tmp0.append(this.getString());
      tmp0.append(", ");
      tmp0.append("datetime=");
      tmp0.append(this.getDatetime());
      tmp0.append(", ");
      tmp0.append("listing=");
      tmp0.append(this.getListing());
      tmp0.append(", ");
      tmp0.append("field=");
      tmp0.append(this.getField());
      tmp0.append(", ");
      tmp0.append("dataSet=");
      tmp0.append(this.getDataSet());
      tmp0.append("}");
      return tmp0.ToString();
    }

    public override int GetHashCode() {
      int tmp0;
      int tmp1;
      int tmp2;
      int tmp3;
      int tmp4;
      int tmp5;
      int tmp6;
      int tmp7;
      // The hash is computed only while the cache is 0. The fields are read directly here, not
      // through the getters.
      if ((this.hash == 0)) {
        tmp0 = 1878716748;
        // Each count is offset by its own constant and XORed into the running value. C# int
        // addition wraps on overflow in the default unchecked context, so large or negative counts
        // still produce a hash.
        tmp1 = tmp0 ^ (this.expr + -606070971);
        tmp2 = tmp1 ^ (this.integer + -445619730);
        tmp3 = tmp2 ^ (this.@bool + -606169030);
        tmp4 = tmp3 ^ (this.@decimal + -861408255);
        tmp5 = tmp4 ^ (this.@string + 2078517601);
        tmp6 = tmp5 ^ (this.datetime + 294318283);
        tmp7 = tmp6 ^ (this.listing + 2073271092);
        // The field and dataSet terms are folded in one expression, giving the same result as two
        // separate steps because XOR is associative.
        this.hash = tmp7 ^ (this.field + -1607864918) ^ (this.dataSet + -960488184);
        // A result of exactly 0 is replaced by the seed. Otherwise the not-computed marker would
        // force a recomputation on every call.
        if ((this.hash == 0))
          this.hash = 1878716748;
      }
      return this.hash;
    }

    /// <summary>
    /// Calls ObjectImpl.clone(this) first and discards its result. The object returned is the
    /// shallow copy from base.MemberwiseClone, which carries the same counts and the same cached
    /// hash.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual Object MemberwiseClone() {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }

}
