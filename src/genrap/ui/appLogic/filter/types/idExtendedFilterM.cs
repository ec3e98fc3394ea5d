/*
 * Holds a string id paired with an ExtendedFilterM as an immutable value. create and both setters
 * reject null parts through SchemaException.ensure, and each setter returns a new instance rather
 * than changing this one. Equality checks the id with String.Equals and the filter with its own eq
 * method. The hash code is computed on first request and then kept in a field.
 */
using System;
using schema.runtime.err;

namespace genrap.ui.appLogic.filter.types
{
  public class IdExtendedFilterM : schema.runtime.datatypes.ImmObject
  {
    private const int TYPE_HASH = -64103007;
    /// <summary>
    /// Cached hash code. 0 means not yet computed, which is why GetHashCode never stores 0 as a
    /// result.
    /// </summary>
    private int hash;
    private readonly System.String id;
    private readonly genrap.ui.appLogic.filter.types.ExtendedFilterM filter;

    /// <summary>
    /// Private, so every instance passes through create or a setter, and both parts are non-null
    /// from the start.
    /// </summary>
    private IdExtendedFilterM(System.String id, genrap.ui.appLogic.filter.types.ExtendedFilterM filter)
      : base()
    {
      hash = 0;
      this.id = id;
      this.filter = filter;
    }

    public static genrap.ui.appLogic.filter.types.IdExtendedFilterM create(System.String id, genrap.ui.appLogic.filter.types.ExtendedFilterM filter)
    {
      SchemaException.ensure(id != null);
      SchemaException.ensure(filter != null);
      return new genrap.ui.appLogic.filter.types.IdExtendedFilterM(id, filter);
    }

    public virtual System.String getId()
    {
      return this.id;
    }

    public virtual genrap.ui.appLogic.filter.types.ExtendedFilterM getFilter()
    {
      return this.filter;
    }

    public virtual genrap.ui.appLogic.filter.types.IdExtendedFilterM setId(System.String id)
    {
      SchemaException.ensure(id != null);
      // The copy keeps the current filter and only the id changes; the receiver is left as it was.
      return new genrap.ui.appLogic.filter.types.IdExtendedFilterM(id, this.filter);
    }

    public virtual genrap.ui.appLogic.filter.types.IdExtendedFilterM setFilter(genrap.ui.appLogic.filter.types.ExtendedFilterM filter)
    {
      SchemaException.ensure(filter != null);
      // The copy keeps the current id and only the filter changes.
      return new genrap.ui.appLogic.filter.types.IdExtendedFilterM(id, filter);
    }

    public override bool Equals(System.Object obj)
    {
      return object.ReferenceEquals(this, obj) || obj is genrap.ui.appLogic.filter.types.IdExtendedFilterM && eq((genrap.ui.appLogic.filter.types.IdExtendedFilterM)obj);
    }

    public virtual bool eq(genrap.ui.appLogic.filter.types.IdExtendedFilterM obj)
    {
      // A null argument gives false. Otherwise both parts must match, so equal ids with different
      // filters are not equal.
      return obj != null && (object.ReferenceEquals(this, obj) || eqId(this, obj) && eqFilter(this, obj));
    }

    private static bool eqId(genrap.ui.appLogic.filter.types.IdExtendedFilterM o1, genrap.ui.appLogic.filter.types.IdExtendedFilterM o2)
    {
      System.String v1 = o1.getId();
      System.String v2 = o2.getId();
      return v1 == null ? v2 == null : v2 != null && v1.Equals(v2);
    }

    private static bool eqFilter(genrap.ui.appLogic.filter.types.IdExtendedFilterM o1, genrap.ui.appLogic.filter.types.IdExtendedFilterM o2)
    {
      genrap.ui.appLogic.filter.types.ExtendedFilterM v1 = o1.getFilter();
      genrap.ui.appLogic.filter.types.ExtendedFilterM v2 = o2.getFilter();
      return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }

    public override System.String ToString()
    {
      System.Text.StringBuilder result = new System.Text.StringBuilder();
      result.Append("{");
      result.Append("id=");
      result.Append(getId());
      result.Append(", ");
      result.Append("filter=");
      // The filter's own ToString output is embedded, giving text of the form {id=abc,
      // filter=...}.
      result.Append(getFilter());
      result.Append("}");
      return result.ToString();
    }

    public override int GetHashCode()
    {
      if (hash == 0)
      {
        int h = TYPE_HASH;
        // Each part's hash has a fixed offset added before it is XORed onto the type seed.
        h = h ^ (id.GetHashCode() + -1345880469);
        h = h ^ (filter.GetHashCode() + 1696011464);
        // A computed 0 would read as uncached and be recomputed on every call, so TYPE_HASH is
        // stored instead.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    new public virtual System.Object MemberwiseClone()
    {
      return base.MemberwiseClone();
    }
  }
}
