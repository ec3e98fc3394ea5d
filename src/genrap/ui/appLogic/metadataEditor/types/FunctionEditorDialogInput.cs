/*
 * The input to the function editor dialog: either edit, which carries a FunctionEditorDialogState,
 * or new, which carries nothing. mkEdit builds the state from its parts through
 * FunctionEditorDialogState.create and wraps it with createEdit. createNew returns one shared
 * instance. Callers branch on isEdit or isNew and read the state with asEdit, which fails for new.
 */
using System;
using com.ms.vjsharp.cor;
using genrap.ui.appLogic.dialog.types;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.ui.appLogic.metadataEditor.types {
  /// <summary>Input type for edit function dialog</summary>
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class FunctionEditorDialogInput : ImmObject {
    private const int TYPE_HASH
      = unchecked((int)0xDCFA1E9D);

    private int hash;

    /// <summary>
    /// The shared new instance. Here the value-less case is variant 1 and edit is variant 0.
    /// </summary>
    private static readonly FunctionEditorDialogInput CONST_NEW = new FunctionEditorDialogInput(1);

    /// <summary>
    /// 0 marks edit and 1 marks new. Any other value makes match, matchUnpack and ToString throw.
    /// </summary>
    private readonly int variant;
    private readonly Object value;

    private FunctionEditorDialogInput(int variant) {
      this.hash = 0;

      this.variant = variant;
      this.value = null;
    }

    private FunctionEditorDialogInput(int variant, Object value) {
      this.hash = 0;

      // An edit input must carry a state, so createEdit(null) fails here.
      SchemaException.ensure(value != null);

      this.variant = variant;
      this.value = value;
    }

    public static FunctionEditorDialogInput createEdit(FunctionEditorDialogState value) {
      return new FunctionEditorDialogInput(0, (Object)value);
    }

    public static FunctionEditorDialogInput createNew() {
      return CONST_NEW;
    }

    /// <summary>
    /// Passes its seven arguments unchanged and in the same order to
    /// FunctionEditorDialogState.create. Whatever that method accepts or rejects decides which
    /// combinations succeed.
    /// </summary>
    public static FunctionEditorDialogInput mkEdit(
      String funRef, genrap.odl.intf.types.erschema.Function def,
      genrap.odl.intf.types.erschema.SQLFunction mapping,
      StringInput erName, StringInput mappingName,
      String selectedParamOrNull, EntityEditorDialogState returnEntityOrNull) {
      return createEdit(FunctionEditorDialogState.create(
        funRef, def, mapping, erName, mappingName, selectedParamOrNull,
        returnEntityOrNull));
    }

    public virtual bool isEdit() {
      return 0 == this.variant;
    }

    public virtual FunctionEditorDialogState asEdit() {
      // Reading the state of a new input fails here instead of returning null.
      SchemaException.ensure(this.isEdit());
      return (FunctionEditorDialogState)this.value;
    }

    public virtual bool isNew() {
      return 1 == this.variant;
    }

    public virtual void match() {
      if (this.isEdit()) {
      } else if (this.isNew()) {
      } else {
        throw Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (this.isEdit()) {
        // Called only for its check; the state it returns is discarded.
        this.asEdit();
      } else if (this.isNew()) {
      } else {
        throw Err.errM(this);
      }
    }

    public override String ToString() {
      if (this.isEdit()) {
        return new StringBuffer().append("edit(").append(this.asEdit())
        .append(")").ToString();
      } else if (this.isNew()) {
        return "new";
      } else {
        throw SchemaException.err();
      }
    }

    public virtual bool eq(FunctionEditorDialogInput obj) {
      // Variants must match. The edit states are then compared with Object.Equals, and two new
      // inputs match through the reference check because both are CONST_NEW.
      return obj != null && ((Object)this == (Object)obj
        || this.variant == obj.variant
        && (this.value == null ? obj.value == null
        : obj.value != null && this.value.Equals(obj.value)));
    }

    public override bool Equals(Object obj) {
      return obj is FunctionEditorDialogInput && this.eq((FunctionEditorDialogInput)obj);
    }

    public override int GetHashCode() {
      if (0 == this.hash) {
        // Worked values: edit gives 0*(0-79)+1601 = 1601, which is then XORed with the state's
        // hash. New gives 1*(1-79)+1601 = 1523, which is then XORed with TYPE_HASH.
        int h = this.variant * (this.variant - 79) + 1601;

        if (this.value != null) {
          Object o = this.value;
          h ^= o is String ? com.ms.vjsharp.lang.StringImpl.hashCode((String)o)
            : com.ms.vjsharp.lang.ObjectImpl.hashCode(o);
        } else {
          h ^= TYPE_HASH;
        }

        // A zero result is replaced by TYPE_HASH, because 0 marks the cache as empty.
        this.hash = (0 == h ? TYPE_HASH : h);
      }

      return this.hash;
    }

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][
      JavaFlags(unchecked((int)0x408005))]
    public virtual Object MemberwiseClone() {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);

      return base.MemberwiseClone();
    }

  }
}
