/*
 * Holds a choice with a single case, create table, as an immutable object. Its only instance is
 * built in the static constructor with variant 0 and returned by createCreateTable. match,
 * ToString, eq and GetHashCode all work from that one integer variant.
 */
namespace genrap.config.ui.types {
  using com.ms.vjsharp.lang;
  using System;
  using ocean.common;
  using schema.runtime.err;
  using schema.runtime.datatypes;
  using java.io;

  using com.ms.vjsharp.cor;
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class TableAction: ImmObject {
    private const int TYPE_HASH = 1400486788;
    private static readonly genrap.config.ui.types.TableAction CONST_CREATETABLE;

    private readonly int variant;

    private TableAction(int variant) {
      this.variant = variant;
    }

    public static genrap.config.ui.types.TableAction createCreateTable() {
      return genrap.config.ui.types.TableAction.CONST_CREATETABLE;
    }

    /// <summary>
    /// Variant 0 returns with no effect; any other variant throws the result of Err.errM(this).
    /// </summary>
    public virtual void match() {
      if (isCreateTable()) {
      } else {
        throw Err.errM(this);
      }
    }

    public virtual bool isCreateTable() {
      return this.variant == 0;
    }

    public override String ToString() {
      if (isCreateTable()) {
        return "createTable";
      }
      throw SchemaException.err();
    }

    /// <summary>
    /// Compares the variant only, so any non-null instance with variant 0, including a clone, is eq
    /// to this one.
    /// </summary>
    public virtual bool eq(genrap.config.ui.types.TableAction obj) {
      if (obj == null) {
        return false;
      }
      return this.variant == obj.variant;
    }

    public override bool Equals(Object obj) {
      return obj is genrap.config.ui.types.TableAction ? eq((genrap.config.ui.types.TableAction)obj) : false;
    }

    public override int GetHashCode() {
      // For variant 0 the product is 0, so the hash is 1601 ^ TYPE_HASH.
      return this.variant * (this.variant - 79) + 1601 ^ genrap.config.ui.types.TableAction.TYPE_HASH;
    }

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
    public virtual Object MemberwiseClone() {
      ObjectImpl.@clone(this);
      return base.MemberwiseClone();
    }

    static TableAction() {
      CONST_CREATETABLE = new genrap.config.ui.types.TableAction(0);
    }
  }
}
