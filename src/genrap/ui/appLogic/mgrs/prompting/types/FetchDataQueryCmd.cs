/*
 * Bundles the inputs of one data fetch, a parameter key, an ODDLSchema, an RSQuery, its
 * RSQueryArgs and a DataLimit, into an immutable value. create and each setter check their
 * argument non-null, so every instance built through them has all five fields set; a setter copies
 * the other four fields into a new instance. Equality compares the fields in order, the key by
 * StringImpl.equals and the rest by their own eq, and the hash code mixes all five and is cached
 * after the first call.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;

namespace genrap.ui.appLogic.mgrs.prompting.types
{
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class FetchDataQueryCmd : ImmObject
  {
    // Hash code
    private const int TYPE_HASH = 365443286;

    // Hash code cache
    private int hash;
    /// <summary>
    /// The fields are set once by the private constructor, which only create and the setters call,
    /// each after its null checks.
    /// </summary>
    private readonly string paramKey;
    private readonly ODDLSchema schema;
    private readonly RSQuery query;
    private readonly RSQueryArgs args;
    private readonly DataLimit limit;

    private FetchDataQueryCmd(string paramKey, ODDLSchema schema, RSQuery
      query, RSQueryArgs args, DataLimit limit) : base()
    {
      hash = 0;
      this.paramKey = paramKey;
      this.schema = schema;
      this.query = query;
      this.args = args;
      this.limit = limit;
    }

    // Standard constructor
    public static FetchDataQueryCmd create(string paramKey, ODDLSchema
      schema, RSQuery query, RSQueryArgs args, DataLimit limit)
      {
        // Any null argument fails here with a SchemaException before an instance exists.
        SchemaException.ensure(paramKey != null);
        SchemaException.ensure(schema != null);
        SchemaException.ensure(query != null);
        SchemaException.ensure(args != null);
        SchemaException.ensure(limit != null);
        return new FetchDataQueryCmd(paramKey, schema, query, args, limit);
      }

    //-----------------------------------------------------------------------
    // Accessor methods

    // Accessor for "paramKey"
    public virtual string getParamKey()
    {
      return paramKey;
    }

    // Accessor for "schema"
    public virtual ODDLSchema getSchema()
    {
      return schema;
    }

    // Accessor for "query"
    public virtual RSQuery getQuery()
    {
      return query;
    }

    // Accessor for "args"
    public virtual RSQueryArgs getArgs()
    {
      return args;
    }

    // Accessor for "limit"
    public virtual DataLimit getLimit()
    {
      return limit;
    }

    // Setter for "paramKey"
    public virtual FetchDataQueryCmd setParamKey(string paramKey)
    {
      // Only the key changes; schema, query, args and limit carry over by reference into the new
      // instance, and the receiver stays as it was.
      SchemaException.ensure(paramKey != null);
      return new FetchDataQueryCmd(paramKey, schema, query, args, limit);
    }

    // Setter for "schema"
    public virtual FetchDataQueryCmd setSchema(ODDLSchema schema)
    {
      SchemaException.ensure(schema != null);
      return new FetchDataQueryCmd(paramKey, schema, query, args, limit);
    }

    // Setter for "query"
    public virtual FetchDataQueryCmd setQuery(RSQuery query)
    {
      SchemaException.ensure(query != null);
      return new FetchDataQueryCmd(paramKey, schema, query, args, limit);
    }

    // Setter for "args"
    public virtual FetchDataQueryCmd setArgs(RSQueryArgs args)
    {
      SchemaException.ensure(args != null);
      return new FetchDataQueryCmd(paramKey, schema, query, args, limit);
    }

    // Setter for "limit"
    public virtual FetchDataQueryCmd setLimit(DataLimit limit)
    {
      SchemaException.ensure(limit != null);
      return new FetchDataQueryCmd(paramKey, schema, query, args, limit);
    }

    //-----------------------------------------------------------------------
    // Utility methods

    // Platform equality method
    public override bool Equals(object obj)
    {
      return (obj is FetchDataQueryCmd) && this.eq((FetchDataQueryCmd)obj);
    }

    // Structured equality method
    public virtual bool eq(FetchDataQueryCmd obj)
    {
      if (obj == null)
        return false;
      if (this == obj)
        return true;
      // Short-circuits in field order, so a differing key skips the schema, query, args and limit
      // comparisons.
      return eqParamKey(this, obj) && eqSchema(this, obj)
        && eqQuery(this, obj) && eqArgs(this, obj) && eqLimit(this, obj);
    }

    // Equality "paramKey"
    private static bool eqParamKey(FetchDataQueryCmd o1, FetchDataQueryCmd
      o2)
    {
      string a0 = o1.getParamKey();
      string b0 = o2.getParamKey();
      // A null on one side matches only a null on the other; otherwise the keys are compared by
      // StringImpl.equals.
      if (a0 == null)
        return b0 == null;
      return b0 != null && StringImpl.equals(a0, b0);
    }

    // Equality "schema"
    private static bool eqSchema(FetchDataQueryCmd o1, FetchDataQueryCmd o2)
    {
      ODDLSchema a0 = o1.getSchema();
      ODDLSchema b0 = o2.getSchema();
      if (a0 == null)
        return b0 == null;
      // Schema, query, args and limit are each compared with their type's eq rather than Equals.
      return b0 != null && a0.eq(b0);
    }

    // Equality "query"
    private static bool eqQuery(FetchDataQueryCmd o1, FetchDataQueryCmd o2)
    {
      RSQuery a0 = o1.getQuery();
      RSQuery b0 = o2.getQuery();
      if (a0 == null)
        return b0 == null;
      return b0 != null && a0.eq(b0);
    }

    // Equality "args"
    private static bool eqArgs(FetchDataQueryCmd o1, FetchDataQueryCmd o2)
    {
      RSQueryArgs a0 = o1.getArgs();
      RSQueryArgs b0 = o2.getArgs();
      if (a0 == null)
        return b0 == null;
      return b0 != null && a0.eq(b0);
    }

    // Equality "limit"
    private static bool eqLimit(FetchDataQueryCmd o1, FetchDataQueryCmd o2)
    {
      DataLimit a0 = o1.getLimit();
      DataLimit b0 = o2.getLimit();
      if (a0 == null)
        return b0 == null;
      return b0 != null && a0.eq(b0);
    }

    // To-string method
    public override string ToString()
    {
      // Output reads {paramKey=k, schema=..., query=..., args=..., limit=...}, each part taken
      // from the field's own string form.
      StringBuffer s = new StringBuffer();
      s.append("{");
      s.append("paramKey=");
      s.append(this.getParamKey());
      s.append(", ");
      s.append("schema=");
      s.append(this.getSchema());
      s.append(", ");
      s.append("query=");
      s.append(this.getQuery());
      s.append(", ");
      s.append("args=");
      s.append(this.getArgs());
      s.append(", ");
      s.append("limit=");
      s.append(this.getLimit());
      s.append("}");
      return s.ToString();
    }

    // Hash code method
    public override int GetHashCode()
    {
      // Zero means not yet computed. The hash starts from TYPE_HASH and XORs in each field's hash
      // shifted by a fixed constant, and a result of zero is stored as TYPE_HASH so the cache
      // stays valid. It calls GetHashCode on schema, query, args and limit directly, relying on
      // the non-null rule that create and the setters keep.
      if (hash != 0)
        return hash;
      {
        int h = TYPE_HASH;
        h ^= (StringImpl.hashCode(paramKey) - 327984158);
        h = h ^ (schema.GetHashCode() + 2062515953) ^ (
          query.GetHashCode() - 1597348488);
        h = h ^ (args.GetHashCode() - 606196179) ^ (
          limit.GetHashCode() - 1602316181);
        return (hash = h == 0 ? TYPE_HASH : h);
      }
    }

    // Platform clone method
    [JavaFlags(0x408005)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
      // Returns a shallow copy through base.MemberwiseClone after ObjectImpl.clone(this), so the
      // copy shares the same field objects.
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
