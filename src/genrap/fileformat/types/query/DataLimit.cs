/*
 * Defines two immutable schema value types for queries and a holder for the query schema.
 * DataLimit is a tagged variant: fetchAll, rowLimit carrying an int, or unknownVariant. IdentExpr
 * is a record of two fields, an EnvRef and a LinkPath. Each value type has value equality with a
 * lazily cached hash and a traverser that exposes its content to generic schema code. Each also
 * has a Constr builder that is driven step by step through an untyped interface: choose a variant
 * or fill fields in order, call done, then dispose to obtain the value. Setters return new
 * instances rather than changing the existing one.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace genrap.fileformat.types.query
{
 [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
 public class DataLimit : schema.runtime.datatypes.ImmObject
 {
  public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(DataLimit));

  public const string TYPE_NAME = "DataLimit";

  /// <summary>
  /// Mixed into the hash of payloadless variants, and used in place of any computed hash that comes
  /// out as zero.
  /// </summary>
  private const int TYPE_HASH = 1622722065;

  /// <summary>
  /// Cached hash, where zero means not yet computed; this is why GetHashCode never stores zero.
  /// </summary>
  private int hash;



  /// <summary>
  /// Shared instances for the variants without a payload, so createFetchAll and
  /// createUnknownVariant return the same object on every call.
  /// </summary>
  private static readonly DataLimit CONST_FETCHALL = new DataLimit(0);

  private static readonly DataLimit CONST_UNKNOWNVARIANT = new DataLimit(2);

  /// <summary>
  /// Variant tag: 0 is fetchAll, 1 is rowLimit and 2 is unknownVariant. The predicates, ToString
  /// and the builder switch all rely on these codes.
  /// </summary>
  private readonly int variant;

  /// <summary>
  /// Boxed payload: null for the payloadless variants and a java.lang.Integer for rowLimit.
  /// </summary>
  private readonly Object value;

  private DataLimit(int variant)
  {
   hash = 0;
   this.variant = variant;
   value = null;
  }

  /// <summary>
  /// Constructor for a variant with a payload; a null value raises a schema error, so a rowLimit
  /// always carries its number.
  /// </summary>
  private DataLimit(int variant, Object value)
  {
   hash = 0;
   schema.runtime.err.SchemaException.ensure(value != null?true:false);
   this.variant = variant;
   this.value = value;
  }

  public static DataLimit createFetchAll()
  {
   return CONST_FETCHALL;
  }

  /// <summary>
  /// Allocates a new instance on each call. Any int is accepted, including zero or a negative
  /// number, because no range check is made here.
  /// </summary>
  public static DataLimit createRowLimit(int value)
  {
   return new DataLimit(1, new java.lang.Integer(value));
  }

  public static DataLimit createUnknownVariant()
  {
   return CONST_UNKNOWNVARIANT;
  }

  public virtual bool isFetchAll()
  {
   return variant == 0?true:false;
  }

  public virtual bool isRowLimit()
  {
   return variant == 1?true:false;
  }

  /// <summary>
  /// Raises a schema error unless this value is a rowLimit, so callers must test isRowLimit first.
  /// </summary>
  public virtual int asRowLimit()
  {
   schema.runtime.err.SchemaException.ensure(isRowLimit());
   return ((java.lang.Integer)value).intValue();
  }

  public virtual bool isUnknownVariant()
  {
   return variant == 2?true:false;
  }

  /// <summary>
  /// Visits the three known variants through empty branches; any other tag raises an error built
  /// from this instance.
  /// </summary>
  public virtual void match()
  {
   if(isFetchAll())
   {
   }
   else
   {
    if(isRowLimit())
    {
    }
    else
    {
     if(isUnknownVariant())
     {
     }
     else
     {
      throw ocean.common.Err.errM(this);
     }
    }
   }
  }

  /// <summary>
  /// Works like match, but also unpacks the rowLimit payload through asRowLimit, which checks the
  /// tag a second time.
  /// </summary>
  public virtual void matchUnpack()
  {
   if(isFetchAll())
   {
   }
   else if(isRowLimit())
   {
    asRowLimit();
   }
   else
   {
    if(isUnknownVariant())
    {
    }
    else
    {
     throw ocean.common.Err.errM(this);
    }
   }
  }

  /// <summary>
  /// Renders the variant name and adds the limit in parentheses for rowLimit, for example
  /// rowLimit(100).
  /// </summary>
  public override String ToString()
  {
   if(isFetchAll())
   {
    return "fetchAll";
   }
   if(isRowLimit())
   {
    return new java.lang.StringBuffer().append("rowLimit(").append(asRowLimit()).append(")").ToString();
   }
   if(isUnknownVariant())
   {
    return "unknownVariant";
   }
   // This point is reached only for tags other than 0 to 2, which the factories never produce.
   throw schema.runtime.err.SchemaException.err();
  }

  /// <summary>
  /// Returns true when the tags match and the payloads are either both null or equal by Equals. So
  /// createRowLimit(10) equals another createRowLimit(10) even though they are separate instances.
  /// The reference check skips the comparison when both sides are the same object.
  /// </summary>
  public virtual bool eq(DataLimit obj)
  {
   if(obj == null)
   {
    return false;
   }
   if(this == obj)
   {
    return true;
   }
   return variant == obj.variant?value == null?obj.value == null?true:false:obj.value != null&&value.Equals(obj.value)?true:false:false;
  }

  public override bool Equals(Object obj)
  {
   return obj is DataLimit&&eq((DataLimit)obj)?true:false;
  }

  /// <summary>
  /// Computes the hash once and then caches it. The seed depends only on the tag: 0 gives 1601, 1
  /// gives 1*(1-79)+1601 = 1523, and 2 gives 2*(2-79)+1601 = 1447. A variant with a payload XORs
  /// the seed with the payload's hash; a payloadless variant XORs it with TYPE_HASH.
  /// </summary>
  public override int GetHashCode()
  {
   if(hash == 0)
   {
    int temp = variant*(variant-79)+1601;
    if(value != null)
    {
     int temp2 = temp;
     Object o = value;
     temp = temp2^(o is String?StringImpl.hashCode((String)o):ObjectImpl.hashCode(o));
    }
    else
    {
     temp = temp^TYPE_HASH;
    }
    // A result of zero would look uncomputed and be recalculated on every call, so TYPE_HASH takes
    // its place.
    hash = temp != 0?temp:TYPE_HASH;
   }
   return hash;
  }

  /// <summary>
  /// Wraps this value in a variant traverser so that generic schema code can read its variant name
  /// and payload.
  /// </summary>
  public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
  {
   return new schema.runtime.accessors.traversers.SchemaTraverser((schema.runtime.accessors.traversers.VariantTraverser)new DataLimit.TraverserImpl(this));
  }

  [JavaFlags(25)]
  public static DataLimit.Constr constructor()
  {
   return new DataLimit.Constr();
  }

  [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  [JavaFlags(4227077)]
  public virtual Object MemberwiseClone()
  {
   ObjectImpl.clone(this);
   return base.MemberwiseClone();
  }

  /// <summary>
  /// Step-by-step builder used by generic readers: choose exactly one variant through asUntyped,
  /// call done, then call dispose to get the finished DataLimit.
  /// </summary>
  [JavaFlags(41)]
  public class Constr
  {
   private schema.runtime.accessors.constructors.SimpleConstr rowLimitConstr;

   /// <summary>
   /// The chosen tag, which stays -1 until a variant is picked; it uses the same codes as the
   /// variant field.
   /// </summary>
   private int chosen;

   /// <summary>
   /// Set by done; dispose requires it to be non-null.
   /// </summary>
   private DataLimit resultOrNull;

   [JavaFlags(2)]
   public Constr()
   {
    rowLimitConstr = null;
    chosen = -1;
    resultOrNull = null;
   }

   public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
   {
    return new schema.runtime.accessors.constructors.UntypedConstr((schema.runtime.accessors.constructors.VariantConstr)new DataLimit.Constr.VariantConstrImpl(this));
   }

   /// <summary>
   /// Raises an error unless done has run. After that it can be called any number of times and
   /// returns the same instance.
   /// </summary>
   public virtual DataLimit dispose()
   {
    schema.runtime.err.SchemaException.ensure(resultOrNull != null);
    return resultOrNull;
   }

   [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
   [JavaFlags(4227077)]
   public virtual Object MemberwiseClone()
   {
    ObjectImpl.clone(this);
    return base.MemberwiseClone();
   }

   [JavaFlags(4227073)]
   public override String ToString()
   {
    return ObjectImpl.jloToString(this);
   }

   [InnerAttribute, JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;"), JavaFlags(32)]
   public class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr
   {
    [JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
    private DataLimit.Constr owner;

    /// <summary>
    /// Selects rowLimit, the only variant with a payload, and returns a constructor for its int.
    /// The ensure rejects a second choice of variant, and any other name raises a schema error.
    /// </summary>
    public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(String variantName)
    {
     schema.runtime.err.SchemaException.ensure(owner.chosen == -1?true:false);
     if(StringImpl.equals(variantName, "rowLimit"))
     {
      owner.chosen = 1;
      owner.rowLimitConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
      return new schema.runtime.accessors.constructors.UntypedConstr(owner.rowLimitConstr);
     }
     else
     {
      throw schema.runtime.err.SchemaException.err();
     }
    }

    /// <summary>
    /// Selects a payloadless variant by name. rowLimit is rejected here because it needs a payload.
    /// </summary>
    public virtual void untypedVariantConstr(String variantName)
    {
     schema.runtime.err.SchemaException.ensure(owner.chosen == -1?true:false);
     if(StringImpl.equals(variantName, "fetchAll"))
     {
      owner.chosen = 0;
     }
     else
     {
      if(StringImpl.equals(variantName, "unknownVariant"))
      {
       owner.chosen = 2;
      }
      else
      {
       throw schema.runtime.err.SchemaException.err();
      }
     }
    }

    /// <summary>
    /// Builds the result only once, because a second call fails the first ensure. Calling it before
    /// any variant is chosen falls into the default case. For rowLimit the int is read from the
    /// nested constructor, which must already be filled.
    /// </summary>
    public virtual void done()
    {
     schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null?true:false);
     switch (owner.chosen)
     {
      case 0:
       owner.resultOrNull = DataLimit.createFetchAll();
       break;
      case 1:
       owner.resultOrNull = DataLimit.createRowLimit(owner.rowLimitConstr.dispose().asInt());
       break;
      case 2:
       owner.resultOrNull = DataLimit.createUnknownVariant();
       break;
      default:
       throw schema.runtime.err.SchemaException.err();
     }
    }

    public VariantConstrImpl(DataLimit.Constr a)
    {
     owner = a;
     if(a == null)
     {
      ObjectImpl.getClass(a);
     }
    }

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public virtual Object MemberwiseClone()
    {
     ObjectImpl.clone(this);
     return base.MemberwiseClone();
    }

    [JavaFlags(4227073)]
    public override String ToString()
    {
     return ObjectImpl.jloToString(this);
    }

   }

  }

  [InnerAttribute, JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;"), JavaFlags(32)]
  public class TraverserImpl : schema.runtime.accessors.traversers.VariantTraverser
  {
   [JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
   private DataLimit owner;

   /// <summary>
   /// Returns null for the two variants without a payload and an int value for rowLimit.
   /// </summary>
   public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
   {
    if(owner.isFetchAll())
    {
     return null;
    }
    if(owner.isRowLimit())
    {
     return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createInt(owner.asRowLimit()));
    }
    if(owner.isUnknownVariant())
    {
     return null;
    }
    else
    {
     throw schema.runtime.err.SchemaException.err();
    }
   }

   /// <summary>
   /// These names match the ones the builder accepts, so a traversed value can be rebuilt by name.
   /// </summary>
   public virtual String getVariantName()
   {
    if(owner.isFetchAll())
    {
     return "fetchAll";
    }
    if(owner.isRowLimit())
    {
     return "rowLimit";
    }
    if(owner.isUnknownVariant())
    {
     return "unknownVariant";
    }
    else
    {
     throw schema.runtime.err.SchemaException.err();
    }
   }

   public TraverserImpl(DataLimit a)
   {
    owner = a;
    if(a == null)
    {
     ObjectImpl.getClass(a);
    }
   }

   [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
   [JavaFlags(4227077)]
   public virtual Object MemberwiseClone()
   {
    ObjectImpl.clone(this);
    return base.MemberwiseClone();
   }

   [JavaFlags(4227073)]
   public override String ToString()
   {
    return ObjectImpl.jloToString(this);
   }

  }

 }

 /// <summary>
 /// Immutable pair of an environment reference and a link path. Both fields are required; create
 /// and the setters enforce this.
 /// </summary>
 [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
 public class IdentExpr : schema.runtime.datatypes.ImmObject
 {
  public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(IdentExpr));

  public const string TYPE_NAME = "IdentExpr";

  /// <summary>
  /// Seed for the cached hash, and its replacement when the computed hash is zero.
  /// </summary>
  private const int TYPE_HASH = 2089252837;

  private int hash;

  private readonly genrap.fileformat.types.expr.EnvRef envRef;

  private readonly genrap.fileformat.types.expr.LinkPath linkPath;

  /// <summary>
  /// Private, so instances are made only by create and the setters, and both check for null first.
  /// </summary>
  private IdentExpr(genrap.fileformat.types.expr.EnvRef envRef, genrap.fileformat.types.expr.LinkPath linkPath)
  {
   hash = 0;
   this.envRef = envRef;
   this.linkPath = linkPath;
  }

  /// <summary>
  /// Rejects either null field with a schema error before building; the builder's dispose also goes
  /// through here.
  /// </summary>
  public static IdentExpr create(genrap.fileformat.types.expr.EnvRef envRef, genrap.fileformat.types.expr.LinkPath linkPath)
  {
   schema.runtime.err.SchemaException.ensure(envRef != null?true:false);
   schema.runtime.err.SchemaException.ensure(linkPath != null?true:false);
   return new IdentExpr(envRef, linkPath);
  }

  public virtual genrap.fileformat.types.expr.EnvRef getEnvRef()
  {
   return envRef;
  }

  public virtual genrap.fileformat.types.expr.LinkPath getLinkPath()
  {
   return linkPath;
  }

  /// <summary>
  /// Returns a copy that holds the new envRef and leaves this instance unchanged; the same applies
  /// to setLinkPath.
  /// </summary>
  public virtual IdentExpr setEnvRef(genrap.fileformat.types.expr.EnvRef envRef)
  {
   schema.runtime.err.SchemaException.ensure(envRef != null?true:false);
   return new IdentExpr(envRef, linkPath);
  }

  public virtual IdentExpr setLinkPath(genrap.fileformat.types.expr.LinkPath linkPath)
  {
   schema.runtime.err.SchemaException.ensure(linkPath != null?true:false);
   return new IdentExpr(envRef, linkPath);
  }

  public override bool Equals(Object obj)
  {
   return obj is IdentExpr&&eq((IdentExpr)obj)?true:false;
  }

  public virtual bool eq(IdentExpr obj)
  {
   if(obj == null)
   {
    return false;
   }
   if(this == obj)
   {
    return true;
   }
   // Field-by-field equality that delegates to each field's own eq.
   return eqEnvRef(this, obj)&&eqLinkPath(this, obj)?true:false;
  }

  /// <summary>
  /// Compares while tolerating null: two nulls are equal and a single null is not; otherwise
  /// EnvRef.eq decides.
  /// </summary>
  private static bool eqEnvRef(IdentExpr o1, IdentExpr o2)
  {
   genrap.fileformat.types.expr.EnvRef nul = o1.getEnvRef();
   genrap.fileformat.types.expr.EnvRef nul0 = o2.getEnvRef();
   return nul == null?nul0 == null?true:false:nul0 != null&&nul.eq(nul0)?true:false;
  }

  private static bool eqLinkPath(IdentExpr o1, IdentExpr o2)
  {
   genrap.fileformat.types.expr.LinkPath nul = o1.getLinkPath();
   genrap.fileformat.types.expr.LinkPath nul0 = o2.getLinkPath();
   return nul == null?nul0 == null?true:false:nul0 != null&&nul.eq(nul0)?true:false;
  }

  /// <summary>
  /// Produces output such as {envRef=..., linkPath=...}, using each field's own string form.
  /// </summary>
  public override String ToString()
  {
   java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
   stringBuffer.append("{");
   stringBuffer.append("envRef=");
   stringBuffer.append(getEnvRef());
   stringBuffer.append(", ");
   stringBuffer.append("linkPath=");
   stringBuffer.append(getLinkPath());
   stringBuffer.append("}");
   return stringBuffer.ToString();
  }

  /// <summary>
  /// Each field's hash is offset by its own constant before the XOR. The fields can be dereferenced
  /// here because create guarantees they are non-null. The result is cached in the same way as in
  /// DataLimit, with zero replaced by TYPE_HASH.
  /// </summary>
  public override int GetHashCode()
  {
   if(hash == 0)
   {
    int temp = TYPE_HASH;
    temp = temp^(envRef.GetHashCode()+1672265142);
    temp = temp^(linkPath.GetHashCode()+-305319793);
    hash = temp != 0?temp:TYPE_HASH;
   }
   return hash;
  }

  public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
  {
   return new schema.runtime.accessors.traversers.SchemaTraverser((schema.runtime.accessors.traversers.StructTraverser)new IdentExpr.TraverserImpl(this));
  }

  [JavaFlags(25)]
  public static IdentExpr.Constr constructor()
  {
   return new IdentExpr.Constr();
  }

  [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  [JavaFlags(4227077)]
  public virtual Object MemberwiseClone()
  {
   ObjectImpl.clone(this);
   return base.MemberwiseClone();
  }

  /// <summary>
  /// Builder that receives the two fields in declaration order through nested constructors: envRef
  /// first, then linkPath.
  /// </summary>
  [JavaFlags(41)]
  public class Constr
  {
   /// <summary>
   /// Number of fields started so far; the field at index next-1 is the one whose nested
   /// constructor is still open.
   /// </summary>
   private int next;

   private bool isDone;

   /// <summary>
   /// Nested constructor for the field being filled at the moment; it is cleared once its value has
   /// been taken.
   /// </summary>
   private genrap.fileformat.types.expr.EnvRef.Constr envRefConstrOrNull;

   private genrap.fileformat.types.expr.LinkPath.Constr linkPathConstrOrNull;

   private genrap.fileformat.types.expr.EnvRef envRefVal;

   private genrap.fileformat.types.expr.LinkPath linkPathVal;

   [JavaFlags(2)]
   public Constr()
   {
    next = 0;
    isDone = false;
    envRefConstrOrNull = null;
    linkPathConstrOrNull = null;
   }

   public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
   {
    return new schema.runtime.accessors.constructors.UntypedConstr((schema.runtime.accessors.constructors.StructConstr)new IdentExpr.Constr.StructConstrImpl(this));
   }

   /// <summary>
   /// Requires done, then builds the value through create, which repeats the null checks.
   /// </summary>
   public virtual IdentExpr dispose()
   {
    schema.runtime.err.SchemaException.ensure(isDone);
    return IdentExpr.create(envRefVal, linkPathVal);
   }

   [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
   [JavaFlags(4227077)]
   public virtual Object MemberwiseClone()
   {
    ObjectImpl.clone(this);
    return base.MemberwiseClone();
   }

   [JavaFlags(4227073)]
   public override String ToString()
   {
    return ObjectImpl.jloToString(this);
   }

   [InnerAttribute, JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;"), JavaFlags(32)]
   public class StructConstrImpl : schema.runtime.accessors.constructors.StructConstr
   {
    [JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
    private IdentExpr.Constr owner;

    /// <summary>
    /// Finishes the field opened by the last nextFieldConstr call. Index -1 means no field is open
    /// yet, 0 stores envRef and 1 stores linkPath.
    /// </summary>
    private void disposePrevious()
    {
     switch (owner.next-1)
     {
      case -1:
       break;
      case 0:
       schema.runtime.err.SchemaException.ensure(owner.envRefConstrOrNull != null?true:false);
       owner.envRefVal = owner.envRefConstrOrNull.dispose();
       owner.envRefConstrOrNull = null;
       break;
      case 1:
       schema.runtime.err.SchemaException.ensure(owner.linkPathConstrOrNull != null?true:false);
       owner.linkPathVal = owner.linkPathConstrOrNull.dispose();
       owner.linkPathConstrOrNull = null;
       break;
      default:
       throw schema.runtime.err.SchemaException.err();
     }
    }

    /// <summary>
    /// Trace: the first call (next is 0) finishes nothing, opens envRef and sets next to 1. The
    /// second call stores envRef, opens linkPath and sets next to 2. A third call stores linkPath
    /// and then fails in the switch. Because the previous field is stored before the next one
    /// opens, each nested constructor must be complete before the next field is requested.
    /// </summary>
    public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
    {
     disposePrevious();
     int temp;
     owner.next = (temp = owner.next)+1;
     switch (temp)
     {
      case 0:
       owner.envRefConstrOrNull = genrap.fileformat.types.expr.EnvRef.constructor();
       return owner.envRefConstrOrNull.asUntyped();
      case 1:
       owner.linkPathConstrOrNull = genrap.fileformat.types.expr.LinkPath.constructor();
       return owner.linkPathConstrOrNull.asUntyped();
      default:
       throw schema.runtime.err.SchemaException.err();
     }
    }

    public virtual void skipNextOptField()
    {
     disposePrevious();
     owner.next = owner.next+1;
     throw schema.runtime.err.SchemaException.err();
    }

    public virtual void skipNextDefField()
    {
     throw schema.runtime.err.SchemaException.err();
    }

    /// <summary>
    /// Requires that both fields have been started and that done has not run yet. It then stores
    /// linkPath, which is still the open field.
    /// </summary>
    public virtual void done()
    {
     schema.runtime.err.SchemaException.ensure(!owner.isDone);
     schema.runtime.err.SchemaException.ensure(owner.next == 2?true:false);
     disposePrevious();
     owner.isDone = true;
    }

    public StructConstrImpl(IdentExpr.Constr a)
    {
     owner = a;
     if(a == null)
     {
      ObjectImpl.getClass(a);
     }
    }

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public virtual Object MemberwiseClone()
    {
     ObjectImpl.clone(this);
     return base.MemberwiseClone();
    }

    [JavaFlags(4227073)]
    public override String ToString()
    {
     return ObjectImpl.jloToString(this);
    }

   }

  }

  [InnerAttribute, JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;"), JavaFlags(32)]
  public class TraverserImpl : schema.runtime.accessors.traversers.StructTraverser
  {
   [JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
   private IdentExpr owner;

   /// <summary>
   /// Field indices follow declaration order, with 0 for envRef and 1 for linkPath; any other index
   /// raises a schema error.
   /// </summary>
   public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
   {
    int temp = fieldIndex;
    switch (temp)
    {
     case 0:
      return owner.getEnvRef().traverser();
     case 1:
      return owner.getLinkPath().traverser();
     default:
      throw schema.runtime.err.SchemaException.err();
    }
   }

   /// <summary>
   /// Neither field has a default value, so this answer is the same for every index.
   /// </summary>
   public virtual bool isDefault(int fieldIndex)
   {
    return false;
   }

   public TraverserImpl(IdentExpr a)
   {
    owner = a;
    if(a == null)
    {
     ObjectImpl.getClass(a);
    }
   }

   [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
   [JavaFlags(4227077)]
   public virtual Object MemberwiseClone()
   {
    ObjectImpl.clone(this);
    return base.MemberwiseClone();
   }

   [JavaFlags(4227073)]
   public override String ToString()
   {
    return ObjectImpl.jloToString(this);
   }

  }

 }

 /// <summary>
 /// Holds only the Schema descriptor for this class and has no instance state.
 /// </summary>
 public class MetaSchemaRSQuery
 {
  public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(MetaSchemaRSQuery));
  public MetaSchemaRSQuery()
  {
  }

  [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  [JavaFlags(4227077)]
  public virtual Object MemberwiseClone()
  {
   ObjectImpl.clone(this);
   return base.MemberwiseClone();
  }

  [JavaFlags(4227073)]
  public override String ToString()
  {
   return ObjectImpl.jloToString(this);
  }
 }

}
