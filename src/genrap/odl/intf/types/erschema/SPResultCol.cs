/*
 * Defines immutable value objects for stored-procedure result columns, result definitions and SQL
 * functions with their parameters, plus typed list wrappers and tagged-union option and result
 * types. Each record is built through a static create that checks its reference arguments with
 * SchemaException.ensure. Its set methods return a new instance instead of changing the receiver.
 * Equality compares fields structurally through eq, and the hash is computed lazily and cached.
 * The list classes wrap ObjectArray and return a new wrapper from every edit. The union classes
 * store an int variant tag and an optional payload, with singleton instances for the payload-free
 * variants.
 */
using System.Text;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.odl.intf.types.erschema
{
  /// <summary>
  /// Immutable description of one result column: a name, a FieldAttrType, an SQL type string and a
  /// key-column flag, with structural equality and a cached hash.
  /// </summary>
  public class SPResultCol : ImmObject
  {
    private const int TYPE_HASH = -1474896314;
    /// <summary>
    /// Zero marks the hash as not yet computed; GetHashCode fills it on first use and never stores
    /// zero.
    /// </summary>
    private int hash;
    private readonly string name;
    private readonly FieldAttrType type;
    private readonly string sqlType;
    private readonly bool isKeyCol;

    private SPResultCol(string name, FieldAttrType type, string sqlType, bool isKeyCol)
    {
      hash = 0;
      this.name = name;
      this.type = type;
      this.sqlType = sqlType;
      this.isKeyCol = isKeyCol;
    }

    /// <summary>
    /// The only public way to build a column; the three reference arguments are checked with
    /// SchemaException.ensure before the private constructor runs, and the bool flag needs no
    /// check.
    /// </summary>
    public static SPResultCol create(string name, FieldAttrType type, string sqlType, bool isKeyCol)
    {
      SchemaException.ensure(name != null);
      SchemaException.ensure(type != null);
      SchemaException.ensure(sqlType != null);
      SchemaException.ensure(true);
      return new SPResultCol(name, type, sqlType, isKeyCol);
    }

    public virtual string getName()
    {
      return name;
    }

    public virtual FieldAttrType getType()
    {
      return type;
    }

    public virtual string getSqlType()
    {
      return sqlType;
    }

    public virtual bool getIsKeyCol()
    {
      return isKeyCol;
    }

    /// <summary>
    /// The set methods copy the other three fields into a fresh instance, so the receiver is
    /// unchanged and the new object starts with hash 0 and recomputes its own hash.
    /// </summary>
    public virtual SPResultCol setName(string name)
    {
      SchemaException.ensure(name != null);
      return new SPResultCol(name, type, sqlType, isKeyCol);
    }

    public virtual SPResultCol setType(FieldAttrType type)
    {
      SchemaException.ensure(type != null);
      return new SPResultCol(name, type, sqlType, isKeyCol);
    }

    public virtual SPResultCol setSqlType(string sqlType)
    {
      SchemaException.ensure(sqlType != null);
      return new SPResultCol(name, type, sqlType, isKeyCol);
    }

    public virtual SPResultCol setIsKeyCol(bool isKeyCol)
    {
      SchemaException.ensure(true);
      return new SPResultCol(name, type, sqlType, isKeyCol);
    }

    public override bool Equals(object obj)
    {
      return obj is SPResultCol && eq((SPResultCol)obj);
    }

    /// <summary>
    /// A reference match short-circuits to true; otherwise the fields are compared in order, and
    /// the first mismatch stops the chain.
    /// </summary>
    public virtual bool eq(SPResultCol obj)
    {
      if (obj == null)
        return false;
      if ((object)this == (object)obj)
        return true;
      return eqName(this, obj) && eqType(this, obj) && eqSqlType(this, obj) && eqIsKeyCol(this, obj);
    }

    private static bool eqName(SPResultCol o1, SPResultCol o2)
    {
      // The static string.Equals is an ordinal, case-sensitive comparison that is true for two
      // nulls and false if only one side is null.
      return string.Equals(o1.getName(), o2.getName());
    }

    private static bool eqType(SPResultCol o1, SPResultCol o2)
    {
      FieldAttrType first = o1.getType();
      FieldAttrType second = o2.getType();
      // Null-aware comparison; since create and setType check type for null, both sides normally
      // reach first.eq(second).
      return first == null ? second == null : second != null && first.eq(second);
    }

    private static bool eqSqlType(SPResultCol o1, SPResultCol o2)
    {
      return string.Equals(o1.getSqlType(), o2.getSqlType());
    }

    private static bool eqIsKeyCol(SPResultCol o1, SPResultCol o2)
    {
      return o1.getIsKeyCol() == o2.getIsKeyCol();
    }

    /// <summary>
    /// Produces text such as {name=ID, type=..., sqlType=int, isKeyCol=true}, where the type part
    /// is whatever FieldAttrType's ToString returns.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();
      sb.Append("{");
      sb.Append("name=").Append(getName());
      sb.Append(", ");
      sb.Append("type=").Append(getType());
      sb.Append(", ");
      sb.Append("sqlType=").Append(getSqlType());
      sb.Append(", ");
      // The flag is written as lowercase true or false explicitly instead of appending the bool,
      // which would print True or False.
      sb.Append("isKeyCol=").Append(getIsKeyCol() ? "true" : "false");
      sb.Append("}");
      return sb.ToString();
    }

    public override int GetHashCode()
    {
      // Computed once per instance because every field is readonly; type.GetHashCode is called
      // directly, so it depends on the non-null type that create and setType check.
      if (hash == 0)
      {
        int h = TYPE_HASH;
        // Each field's hash is offset by its own constant before being XORed in, and since XOR is
        // order-independent the sequence of these lines does not change the result.
        h ^= StringImpl.hashCode(name) + -605825061;
        h ^= type.GetHashCode() + -605623158;
        h ^= StringImpl.hashCode(sqlType) + -82507048;
        h ^= isKeyCol ? -1960050245 : 1960050244;
        // A computed value of 0 would look like "not computed" and be recalculated on every call,
        // so TYPE_HASH is stored in its place.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }

  /// <summary>
  /// Typed immutable list of SPResultCol over an ObjectArray; every edit returns a new wrapper
  /// around the array that ObjectArray hands back.
  /// </summary>
  public class SPResultColArray : ImmObject
  {
    /// <summary>
    /// Shared empty instance wrapping ObjectArray.ZERO, equivalent to new SPResultColArray().
    /// </summary>
    public static readonly SPResultColArray EMPTY = new SPResultColArray();
    private readonly ObjectArray arr;

    private SPResultColArray(ObjectArray arr)
    {
      this.arr = arr;
    }

    public SPResultColArray() : this(ObjectArray.ZERO)
    {
    }

    /// <summary>
    /// Equality is delegated entirely to ObjectArray.Equals, so how elements are compared is
    /// decided there.
    /// </summary>
    public virtual bool eq(SPResultColArray obj)
    {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj)
    {
      return obj is SPResultColArray && eq((SPResultColArray)obj);
    }

    public virtual int size()
    {
      return arr.size();
    }

    /// <summary>
    /// add, put and insert check that the element is not null, which keeps null entries out of the
    /// list through these methods.
    /// </summary>
    public virtual SPResultColArray add(SPResultCol elem)
    {
      SchemaException.ensure(elem != null);
      return new SPResultColArray(arr.add(elem));
    }

    public virtual SPResultColArray put(int i, SPResultCol elem)
    {
      SchemaException.ensure(elem != null);
      return new SPResultColArray(arr.put(i, elem));
    }

    public virtual SPResultColArray insert(int pos, SPResultCol elem)
    {
      SchemaException.ensure(elem != null);
      return new SPResultColArray(arr.insert(pos, elem));
    }

    public virtual SPResultColArray remove(int index)
    {
      return new SPResultColArray(arr.remove(index));
    }

    public virtual SPResultColArray move(int oldpos, int newpos)
    {
      return new SPResultColArray(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends obj's elements in order after this list's elements, one add at a time, so each
    /// element passes add's null check; if obj is empty, this same instance is returned.
    /// </summary>
    public virtual SPResultColArray concat(SPResultColArray obj)
    {
      SPResultColArray result = this;
      for (int i = 0; i < obj.size(); i++)
        result = result.add(obj.get(i));
      return result;
    }

    public virtual SPResultCol get(int ix)
    {
      return (SPResultCol)arr.get(ix);
    }

    public virtual int find(SPResultCol elem)
    {
      return arr.find(elem);
    }

    /// <summary>
    /// Elements are separated by ", " with no trailing separator, so an empty list prints [] and
    /// two columns print [{...}, {...}].
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();
      sb.Append("[");
      for (int i = 0; i < size(); i++)
      {
        sb.Append(get(i));
        if (i < size() - 1)
          sb.Append(", ");
      }
      sb.Append("]");
      return sb.ToString();
    }

    /// <summary>
    /// Unlike the record types, this hash is not cached and is recomputed from the array on each
    /// call.
    /// </summary>
    public override int GetHashCode()
    {
      return arr.GetHashCode();
    }
  }

  /// <summary>
  /// Option over SPResultColArray: variant 0 is none and carries no value, and variant 1 is result
  /// and carries a non-null array.
  /// </summary>
  public class SPResultColArrayOption : ImmObject
  {
    private const int TYPE_HASH = 1035485704;
    private int hash;
    /// <summary>
    /// Every none is this one instance, so comparing two nones takes the reference shortcut in eq.
    /// </summary>
    private static readonly SPResultColArrayOption CONST_NONE = new SPResultColArrayOption(0);
    private readonly int variant;
    private readonly object value;

    private SPResultColArrayOption(int variant)
    {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Used only for variants with a payload; value is checked for null here, so a result never
    /// wraps null.
    /// </summary>
    private SPResultColArrayOption(int variant, object value)
    {
      hash = 0;
      SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static SPResultColArrayOption createNone()
    {
      return CONST_NONE;
    }

    public static SPResultColArrayOption createResult(SPResultColArray value)
    {
      return new SPResultColArrayOption(1, value);
    }

    public virtual bool isNone()
    {
      return variant == 0;
    }

    public virtual bool isResult()
    {
      return variant == 1;
    }

    public virtual SPResultColArray asResult()
    {
      // Reading the payload is only valid on the result variant, which the ensure check states
      // before the cast.
      SchemaException.ensure(isResult());
      return (SPResultColArray)value;
    }

    /// <summary>
    /// Checks that the tag is one of the two known variants; Err.errM supplies the exception for
    /// any other tag.
    /// </summary>
    public virtual void match()
    {
      if (!isNone() && !isResult())
        throw Err.errM(this);
    }

    /// <summary>
    /// Same variant check as match, but for result it also calls asResult, whose return value is
    /// discarded and only its ensure check runs.
    /// </summary>
    public virtual void matchUnpack()
    {
      if (isNone())
        return;
      if (isResult())
        asResult();
      else
        throw Err.errM(this);
    }

    public override string ToString()
    {
      if (isNone())
        return "none";
      if (isResult())
        return "result(" + asResult() + ")";
      // Reached only for a variant other than 0 or 1, which the private constructors here are not
      // called with.
      throw SchemaException.err();
    }

    public virtual bool eq(SPResultColArrayOption obj)
    {
      if (obj == null)
        return false;
      if ((object)this == (object)obj)
        return true;
      if (variant != obj.variant)
        return false;
      // After the variants match, payloads are compared with Equals, which for SPResultColArray
      // compares the wrapped ObjectArray; two nones both have a null value and compare equal.
      return value == null ? obj.value == null : obj.value != null && value.Equals(obj.value);
    }

    public override bool Equals(object obj)
    {
      return obj is SPResultColArrayOption && eq((SPResultColArrayOption)obj);
    }

    public override int GetHashCode()
    {
      if (hash == 0)
      {
        // The variant seed gives distinct starting values: variant 0 gives 0*(-79)+1601 = 1601 and
        // variant 1 gives 1*(-78)+1601 = 1523, and the payload hash or TYPE_HASH is then XORed in.
        int h = variant * (variant - 79) + 1601;
        if (value != null)
          h ^= value is string ? StringImpl.hashCode((string)value) : ObjectImpl.hashCode(value);
        else
          h ^= TYPE_HASH;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }

  /// <summary>
  /// Immutable result definition holding one non-null SPResultColArray of columns.
  /// </summary>
  public class SPResultDef : ImmObject
  {
    private const int TYPE_HASH = -1474895669;
    private int hash;
    private readonly SPResultColArray cols;

    private SPResultDef(SPResultColArray cols)
    {
      hash = 0;
      this.cols = cols;
    }

    /// <summary>
    /// cols is checked for null here and in setCols, so eqCols and GetHashCode can call methods on
    /// it directly.
    /// </summary>
    public static SPResultDef create(SPResultColArray cols)
    {
      SchemaException.ensure(cols != null);
      return new SPResultDef(cols);
    }

    public virtual SPResultColArray getCols()
    {
      return cols;
    }

    public virtual SPResultDef setCols(SPResultColArray cols)
    {
      SchemaException.ensure(cols != null);
      return new SPResultDef(cols);
    }

    public override bool Equals(object obj)
    {
      return obj is SPResultDef && eq((SPResultDef)obj);
    }

    public virtual bool eq(SPResultDef obj)
    {
      if (obj == null)
        return false;
      if ((object)this == (object)obj)
        return true;
      return eqCols(this, obj);
    }

    private static bool eqCols(SPResultDef o1, SPResultDef o2)
    {
      SPResultColArray first = o1.getCols();
      SPResultColArray second = o2.getCols();
      return first == null ? second == null : second != null && first.eq(second);
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();
      sb.Append("{");
      sb.Append("cols=").Append(getCols());
      sb.Append("}");
      return sb.ToString();
    }

    public override int GetHashCode()
    {
      if (hash == 0)
      {
        int h = TYPE_HASH;
        // The column list's hash is offset by a constant and XORed with TYPE_HASH; because
        // SPResultColArray does not cache its hash, this cache keeps the array from being rehashed
        // later.
        h ^= cols.GetHashCode() + -606139325;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }

  /// <summary>
  /// Three-way outcome: variant 0 is cancel and 1 is error, both without payload, and 2 is result,
  /// which carries an SPResultDef.
  /// </summary>
  public class SPResultDefResult : ImmObject
  {
    private const int TYPE_HASH = -1213034296;
    private int hash;
    /// <summary>
    /// Cancel and error are shared singletons, so createCancel and createError return the same
    /// objects each time.
    /// </summary>
    private static readonly SPResultDefResult CONST_CANCEL = new SPResultDefResult(0);
    private static readonly SPResultDefResult CONST_ERROR = new SPResultDefResult(1);
    private readonly int variant;
    private readonly object value;

    private SPResultDefResult(int variant)
    {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private SPResultDefResult(int variant, object value)
    {
      hash = 0;
      SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static SPResultDefResult createCancel()
    {
      return CONST_CANCEL;
    }

    public static SPResultDefResult createError()
    {
      return CONST_ERROR;
    }

    public static SPResultDefResult createResult(SPResultDef value)
    {
      return new SPResultDefResult(2, value);
    }

    /// <summary>
    /// Shortcut that wraps cols in an SPResultDef first, so a null cols fails SPResultDef.create's
    /// check before any result is built.
    /// </summary>
    public static SPResultDefResult mkResult(SPResultColArray cols)
    {
      return createResult(SPResultDef.create(cols));
    }

    public virtual bool isCancel()
    {
      return variant == 0;
    }

    public virtual bool isError()
    {
      return variant == 1;
    }

    public virtual bool isResult()
    {
      return variant == 2;
    }

    public virtual SPResultDef asResult()
    {
      SchemaException.ensure(isResult());
      return (SPResultDef)value;
    }

    public virtual void match()
    {
      // Passes only for the three known tags; any other tag reaches Err.errM.
      if (!isCancel() && !isError() && !isResult())
        throw Err.errM(this);
    }

    public virtual void matchUnpack()
    {
      // The payload-free variants need no unpacking and return at once, while result runs asResult
      // only for its ensure check.
      if (isCancel() || isError())
        return;
      if (isResult())
        asResult();
      else
        throw Err.errM(this);
    }

    public override string ToString()
    {
      if (isCancel())
        return "cancel";
      if (isError())
        return "error";
      if (isResult())
        return "result(" + asResult() + ")";
      throw SchemaException.err();
    }

    public virtual bool eq(SPResultDefResult obj)
    {
      if (obj == null)
        return false;
      if ((object)this == (object)obj)
        return true;
      if (variant != obj.variant)
        return false;
      // Variants must match before payloads are compared with Equals; cancel and error both have a
      // null value, so equal tags make them equal.
      return value == null ? obj.value == null : obj.value != null && value.Equals(obj.value);
    }

    public override bool Equals(object obj)
    {
      return obj is SPResultDefResult && eq((SPResultDefResult)obj);
    }

    public override int GetHashCode()
    {
      if (hash == 0)
      {
        // For the three tags the seed is 1601 for cancel, 1523 for error and 2*(-77)+1601 = 1447
        // for result, before the payload hash or TYPE_HASH is XORed in.
        int h = variant * (variant - 79) + 1601;
        if (value != null)
          h ^= value is string ? StringImpl.hashCode((string)value) : ObjectImpl.hashCode(value);
        else
          h ^= TYPE_HASH;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }

  /// <summary>
  /// Immutable SQL function record: a name, a Function definition and a FunctKind, all required to
  /// be non-null.
  /// </summary>
  public class SQLFunction : ImmObject
  {
    private const int TYPE_HASH = -337802330;
    private int hash;
    private readonly string name;
    private readonly Function def;
    private readonly FunctKind kind;

    private SQLFunction(string name, Function def, FunctKind kind)
    {
      hash = 0;
      this.name = name;
      this.def = def;
      this.kind = kind;
    }

    /// <summary>
    /// create and each set method check their argument with SchemaException.ensure and then build a
    /// new instance through the private constructor.
    /// </summary>
    public static SQLFunction create(string name, Function def, FunctKind kind)
    {
      SchemaException.ensure(name != null);
      SchemaException.ensure(def != null);
      SchemaException.ensure(kind != null);
      return new SQLFunction(name, def, kind);
    }

    public virtual string getName()
    {
      return name;
    }

    public virtual Function getDef()
    {
      return def;
    }

    public virtual FunctKind getKind()
    {
      return kind;
    }

    public virtual SQLFunction setName(string name)
    {
      SchemaException.ensure(name != null);
      return new SQLFunction(name, def, kind);
    }

    public virtual SQLFunction setDef(Function def)
    {
      SchemaException.ensure(def != null);
      return new SQLFunction(name, def, kind);
    }

    public virtual SQLFunction setKind(FunctKind kind)
    {
      SchemaException.ensure(kind != null);
      return new SQLFunction(name, def, kind);
    }

    public override bool Equals(object obj)
    {
      return obj is SQLFunction && eq((SQLFunction)obj);
    }

    public virtual bool eq(SQLFunction obj)
    {
      if (obj == null)
        return false;
      if ((object)this == (object)obj)
        return true;
      // The name is compared first with ordinal string.Equals, then def and kind through their own
      // eq methods, and the chain stops at the first mismatch.
      return eqName(this, obj) && eqDef(this, obj) && eqKind(this, obj);
    }

    private static bool eqName(SQLFunction o1, SQLFunction o2)
    {
      return string.Equals(o1.getName(), o2.getName());
    }

    private static bool eqDef(SQLFunction o1, SQLFunction o2)
    {
      Function first = o1.getDef();
      Function second = o2.getDef();
      return first == null ? second == null : second != null && first.eq(second);
    }

    private static bool eqKind(SQLFunction o1, SQLFunction o2)
    {
      FunctKind first = o1.getKind();
      FunctKind second = o2.getKind();
      return first == null ? second == null : second != null && first.eq(second);
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();
      sb.Append("{");
      sb.Append("name=").Append(getName());
      sb.Append(", ");
      sb.Append("def=").Append(getDef());
      sb.Append(", ");
      sb.Append("kind=").Append(getKind());
      sb.Append("}");
      return sb.ToString();
    }

    public override int GetHashCode()
    {
      if (hash == 0)
      {
        int h = TYPE_HASH;
        // Three offset field hashes are XORed into TYPE_HASH; def and kind are hashed directly,
        // which relies on the null checks in create and the set methods.
        h ^= StringImpl.hashCode(name) + -605825061;
        h ^= def.GetHashCode() + 1227373749;
        h ^= kind.GetHashCode() + -605906716;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }

  /// <summary>
  /// Immutable parameter record pairing a data type with a Mode, both required to be non-null.
  /// </summary>
  public class SQLFunctionParam : ImmObject
  {
    private const int TYPE_HASH = 1203434631;
    private int hash;
    /// <summary>
    /// The fully qualified name fixes this field to the genrap.odl.intf.types.datatypes type,
    /// whichever DataType names the using directives bring in.
    /// </summary>
    private readonly genrap.odl.intf.types.datatypes.DataType type;
    private readonly Mode mode;

    private SQLFunctionParam(genrap.odl.intf.types.datatypes.DataType type, Mode mode)
    {
      hash = 0;
      this.type = type;
      this.mode = mode;
    }

    public static SQLFunctionParam create(genrap.odl.intf.types.datatypes.DataType type, Mode mode)
    {
      SchemaException.ensure(type != null);
      SchemaException.ensure(mode != null);
      return new SQLFunctionParam(type, mode);
    }

    public virtual genrap.odl.intf.types.datatypes.DataType getType()
    {
      return type;
    }

    public virtual Mode getMode()
    {
      return mode;
    }

    public virtual SQLFunctionParam setType(genrap.odl.intf.types.datatypes.DataType type)
    {
      SchemaException.ensure(type != null);
      return new SQLFunctionParam(type, mode);
    }

    public virtual SQLFunctionParam setMode(Mode mode)
    {
      SchemaException.ensure(mode != null);
      return new SQLFunctionParam(type, mode);
    }

    public override bool Equals(object obj)
    {
      return obj is SQLFunctionParam && eq((SQLFunctionParam)obj);
    }

    public virtual bool eq(SQLFunctionParam obj)
    {
      if (obj == null)
        return false;
      if ((object)this == (object)obj)
        return true;
      // The type is compared before the mode, and both use null-aware eq calls like the other
      // records.
      return eqType(this, obj) && eqMode(this, obj);
    }

    private static bool eqType(SQLFunctionParam o1, SQLFunctionParam o2)
    {
      genrap.odl.intf.types.datatypes.DataType first = o1.getType();
      genrap.odl.intf.types.datatypes.DataType second = o2.getType();
      return first == null ? second == null : second != null && first.eq(second);
    }

    private static bool eqMode(SQLFunctionParam o1, SQLFunctionParam o2)
    {
      Mode first = o1.getMode();
      Mode second = o2.getMode();
      return first == null ? second == null : second != null && first.eq(second);
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();
      sb.Append("{");
      sb.Append("type=").Append(getType());
      sb.Append(", ");
      sb.Append("mode=").Append(getMode());
      sb.Append("}");
      return sb.ToString();
    }

    public override int GetHashCode()
    {
      if (hash == 0)
      {
        // Cached like the other records, and stores TYPE_HASH when the XOR result is zero so that
        // zero keeps meaning "not computed".
        int h = TYPE_HASH;
        h ^= type.GetHashCode() + -605623158;
        h ^= mode.GetHashCode() + -605841677;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }

  /// <summary>
  /// Typed immutable list of SQLFunctionParam over an ObjectArray, with the same edit, equality and
  /// hash behavior as SPResultColArray.
  /// </summary>
  public class SQLFunctionParams : ImmObject
  {
    public static readonly SQLFunctionParams EMPTY = new SQLFunctionParams();
    private readonly ObjectArray arr;

    private SQLFunctionParams(ObjectArray arr)
    {
      this.arr = arr;
    }

    public SQLFunctionParams() : this(ObjectArray.ZERO)
    {
    }

    public virtual bool eq(SQLFunctionParams obj)
    {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj)
    {
      return obj is SQLFunctionParams && eq((SQLFunctionParams)obj);
    }

    public virtual int size()
    {
      return arr.size();
    }

    /// <summary>
    /// add, put and insert check the element for null; remove and move pass the indices straight to
    /// ObjectArray, which handles the range checks.
    /// </summary>
    public virtual SQLFunctionParams add(SQLFunctionParam elem)
    {
      SchemaException.ensure(elem != null);
      return new SQLFunctionParams(arr.add(elem));
    }

    public virtual SQLFunctionParams put(int i, SQLFunctionParam elem)
    {
      SchemaException.ensure(elem != null);
      return new SQLFunctionParams(arr.put(i, elem));
    }

    public virtual SQLFunctionParams insert(int pos, SQLFunctionParam elem)
    {
      SchemaException.ensure(elem != null);
      return new SQLFunctionParams(arr.insert(pos, elem));
    }

    public virtual SQLFunctionParams remove(int index)
    {
      return new SQLFunctionParams(arr.remove(index));
    }

    public virtual SQLFunctionParams move(int oldpos, int newpos)
    {
      return new SQLFunctionParams(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends obj's parameters after this list's in their existing order; with an empty obj the
    /// receiver itself is returned.
    /// </summary>
    public virtual SQLFunctionParams concat(SQLFunctionParams obj)
    {
      SQLFunctionParams result = this;
      for (int i = 0; i < obj.size(); i++)
        result = result.add(obj.get(i));
      return result;
    }

    public virtual SQLFunctionParam get(int ix)
    {
      return (SQLFunctionParam)arr.get(ix);
    }

    public virtual int find(SQLFunctionParam elem)
    {
      return arr.find(elem);
    }

    /// <summary>
    /// Prints the parameters as [{type=..., mode=...}, ...] with ", " only between entries.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();
      sb.Append("[");
      for (int i = 0; i < size(); i++)
      {
        sb.Append(get(i));
        if (i < size() - 1)
          sb.Append(", ");
      }
      sb.Append("]");
      return sb.ToString();
    }

    public override int GetHashCode()
    {
      return arr.GetHashCode();
    }
  }
}
