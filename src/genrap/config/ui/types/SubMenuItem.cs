/*
 * Pairs a label key id with a collection of menu items as an immutable value. create and the two
 * set methods require their arguments to be non-null and return a new object, leaving the receiver
 * unchanged. Equality compares id and items with their own eq methods. The hash combines the
 * hashes of both parts and is computed on first use and cached.
 */
namespace genrap.config.ui.types {
  using com.ms.vjsharp.lang;
  using java.io;
  using schema.runtime.err;
  using System.Text;
  using ocean.common;
  using schema.runtime.datatypes;
  using System;
  using genrap.lang;

  using com.ms.vjsharp.cor;
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SubMenuItem: ImmObject {
    private const int TYPE_HASH = -1916680366;

    /// <summary>
    /// Cached hash, where 0 means not yet computed.
    /// </summary>
    private int hash;
    private readonly DictLabelKey id;
    private readonly MenuItems items;

    /// <summary>
    /// Does no checking itself; create, setId and setItems each check the arguments they take
    /// before calling it.
    /// </summary>
    private SubMenuItem(DictLabelKey id, MenuItems items) {
      this.hash = 0;
      this.id = id;
      this.items = items;
    }

    public static genrap.config.ui.types.SubMenuItem create(DictLabelKey id, MenuItems items) {
      SchemaException.ensure(id != null);
      SchemaException.ensure(items != null);
      return new genrap.config.ui.types.SubMenuItem(id, items);
    }

    public virtual DictLabelKey getId() {
      return this.id;
    }

    public virtual MenuItems getItems() {
      return this.items;
    }

    /// <summary>
    /// Returns a new item with the given id and the existing items; the receiver keeps its old id.
    /// </summary>
    public virtual genrap.config.ui.types.SubMenuItem setId(DictLabelKey id) {
      SchemaException.ensure(id != null);
      return new genrap.config.ui.types.SubMenuItem(id, this.items);
    }

    /// <summary>
    /// Returns a new item with the given items and the existing id, leaving the receiver as it was.
    /// </summary>
    public virtual genrap.config.ui.types.SubMenuItem setItems(MenuItems items) {
      SchemaException.ensure(items != null);
      return new genrap.config.ui.types.SubMenuItem(this.id, items);
    }

    public override bool Equals(Object obj) {
      return obj is genrap.config.ui.types.SubMenuItem ? eq((genrap.config.ui.types.SubMenuItem)obj) : false;
    }

    public virtual bool eq(genrap.config.ui.types.SubMenuItem obj) {
      // null gives false and the same reference gives true; otherwise both the ids and the items
      // must be eq.
      return obj == null ? false : this == obj ? true : genrap.config.ui.types.SubMenuItem.eqId(this, obj) && genrap.config.ui.types.SubMenuItem.eqItems(this, obj) ? true : false;
    }

    private static bool eqId(genrap.config.ui.types.SubMenuItem o1, genrap.config.ui.types.SubMenuItem o2) {
      DictLabelKey v1 = o1.getId();
      DictLabelKey v2 = o2.getId();
      // The null branches cover parts that are null, which create and the set methods do not let
      // through.
      return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }

    private static bool eqItems(genrap.config.ui.types.SubMenuItem o1, genrap.config.ui.types.SubMenuItem o2) {
      MenuItems v1 = o1.getItems();
      MenuItems v2 = o2.getItems();
      return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }

    /// <summary>
    /// Produces text shaped like {id=..., items=...}, using the ToString of each part.
    /// </summary>
    public override String ToString() {
      StringBuilder result = new StringBuilder();
      result.Append("{");
      result.Append("id=");
      result.Append(getId());
      result.Append(", ");
      result.Append("items=");
      result.Append(getItems());
      result.Append("}");
      return result.ToString();
    }

    public override int GetHashCode() {
      if (this.hash == 0) {
        int _hash = genrap.config.ui.types.SubMenuItem.TYPE_HASH;
        // Calls GetHashCode on id and items directly, so it relies on both being non-null, as
        // create and the set methods require; each hash is offset by its own constant before the
        // XOR.
        _hash ^= this.id.GetHashCode() + -1345880469;
        _hash ^= this.items.GetHashCode() + -1604766608;
        // A result of 0 is replaced with TYPE_HASH so the cache is not mistaken for empty on later
        // calls.
        this.hash = _hash != 0 ? _hash : genrap.config.ui.types.SubMenuItem.TYPE_HASH;
      }
      return this.hash;
    }

    [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone() {
      ObjectImpl.@clone(this);
      return base.MemberwiseClone();
    }
  }
}
