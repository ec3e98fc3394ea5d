/*
 * Represents a fixed set of six prompt commands as one immutable tagged value: an integer variant
 * selects the case and an optional payload holds its String or boxed boolean argument. Factory
 * methods build each case, is/as pairs test and unpack it, and equality, hashing and ToString all
 * work from the variant and payload. Two adapter classes turn a single dispatch method into one
 * method per case and back, one for void handlers and one for functions that map a
 * PromptSetFromDynamicList state to the next state while receiving an ExprCreatorIdCmds deliverer.
 * InvokerST joins these pieces: it keeps the current state, runs every incoming command through
 * the function, stores the returned state and gathers delivered commands in one accumulator shared
 * by both of its views.
 */
using System;
using System.ComponentModel;
using java.lang;
using com.ms.vjsharp.cor;

namespace genrap.ui.appLogic.mgrs.prompting.types
{
/// <summary>
/// Variant codes: 0 forChange (String), 1 columnChange (String), 2 forExprCreatorPressed (no
/// payload), 3 columnExprCreatorPressed (no payload), 4 setAllDisabled (boxed boolean), 5
/// setForExprIdent (String). Adding a case means extending every if chain below, including the
/// adapters and InvokerST.
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class PromptSetFromDynamicListCmd: schema.runtime.datatypes.ImmObject
{
  /// <summary>
  /// Seed mixed into the hash of payload-less cases, and the replacement value when a computed hash
  /// comes out as 0.
  /// </summary>
  private const int TYPE_HASH = 187492773;

  /// <summary>
  /// Lazily cached hash; 0 means it has not been computed yet.
  /// </summary>
  private int hash;

  /// <summary>
  /// The two payload-less cases share these single instances, and their factories return them
  /// instead of allocating.
  /// </summary>
  private static readonly PromptSetFromDynamicListCmd CONST_FOREXPRCREATORPRESSED = new PromptSetFromDynamicListCmd(2);
  private static readonly PromptSetFromDynamicListCmd CONST_COLUMNEXPRCREATORPRESSED = new PromptSetFromDynamicListCmd(3);

  private readonly int variant;
  private readonly Object value;

  /// <summary>
  /// Used only for the two shared constants, so a null value occurs only for variants 2 and 3.
  /// </summary>
  private PromptSetFromDynamicListCmd(int variant)
  {
    this.variant = variant;
    this.value = null;
  }
  private PromptSetFromDynamicListCmd(int variant, Object value)
  {
    // Payload cases reject a null argument here, which keeps the rule that value is null exactly
    // for the payload-less variants.
    schema.runtime.err.SchemaException.ensure(value != null);
    this.variant = variant;
    this.value = value;
  }

  public static PromptSetFromDynamicListCmd createForChange(String value)
  {
    return new PromptSetFromDynamicListCmd(0, value);
  }

  public static PromptSetFromDynamicListCmd createColumnChange(String value)
  {
    return new PromptSetFromDynamicListCmd(1, value);
  }

  public static PromptSetFromDynamicListCmd createForExprCreatorPressed()
  {
    return CONST_FOREXPRCREATORPRESSED;
  }

  public static PromptSetFromDynamicListCmd createColumnExprCreatorPressed()
  {
    return CONST_COLUMNEXPRCREATORPRESSED;
  }

  public static PromptSetFromDynamicListCmd createSetAllDisabled(bool value)
  {
    // The bool is boxed because value is typed Object; asSetAllDisabled unboxes it again.
    return new PromptSetFromDynamicListCmd(4, new java.lang.Boolean(value));
  }

  public static PromptSetFromDynamicListCmd createSetForExprIdent(String value)
  {
    return new PromptSetFromDynamicListCmd(5, value);
  }

  public virtual bool isForChange()
  {
    return (this.variant == 0);
  }
  public virtual String asForChange()
  {
    // The variant check runs before the cast, so calling the wrong accessor fails in
    // SchemaException.ensure instead of at the cast or by returning another case's payload.
    schema.runtime.err.SchemaException.ensure(this.isForChange());
    return (String)this.value;
  }

  public virtual bool isColumnChange()
  {
    return (this.variant == 1);
  }
  public virtual String asColumnChange()
  {
    schema.runtime.err.SchemaException.ensure(this.isColumnChange());
    return (String)this.value;
  }

  public virtual bool isForExprCreatorPressed()
  {
    return (this.variant == 2);
  }

  public virtual bool isColumnExprCreatorPressed()
  {
    return (this.variant == 3);
  }

  public virtual bool isSetAllDisabled()
  {
    return (this.variant == 4);
  }
  public virtual bool asSetAllDisabled()
  {
    schema.runtime.err.SchemaException.ensure(this.isSetAllDisabled());
    // Safe to unbox because only createSetAllDisabled builds variant 4, and it always stores a
    // java.lang.Boolean.
    return ((java.lang.Boolean)this.value).booleanValue();
  }

  public virtual bool isSetForExprIdent()
  {
    return (this.variant == 5);
  }
  public virtual String asSetForExprIdent()
  {
    schema.runtime.err.SchemaException.ensure(this.isSetForExprIdent());
    return (String)this.value;
  }

  /// <summary>
  /// Only tests that the variant is one of the six known cases; any other value is passed to
  /// Err.errM together with this command and thrown.
  /// </summary>
  public virtual void match()
  {
    if (this.isForChange()) { /* ok */ }
    else if (this.isColumnChange()) { /* ok */ }
    else if (this.isForExprCreatorPressed()) { /* ok */ }
    else if (this.isColumnExprCreatorPressed()) { /* ok */ }
    else if (this.isSetAllDisabled()) { /* ok */ }
    else if (this.isSetForExprIdent()) { /* ok */ }
    else throw ocean.common.Err.errM(this);
  }
  /// <summary>
  /// Besides the variant test, runs each case's accessor, so its ensure check and cast are executed
  /// too; the payload-less cases have nothing to unpack.
  /// </summary>
  public virtual void matchUnpack()
  {
    if (this.isForChange()) this.asForChange();
    else if (this.isColumnChange()) this.asColumnChange();
    else if (this.isForExprCreatorPressed()) { /* ok */ }
    else if (this.isColumnExprCreatorPressed()) { /* ok */ }
    else if (this.isSetAllDisabled()) this.asSetAllDisabled();
    else if (this.isSetForExprIdent()) this.asSetForExprIdent();
    else throw ocean.common.Err.errM(this);
  }

  /// <summary>
  /// Payloads are printed without quotes, e.g. createForChange("a") gives "forChange(a)" and
  /// createSetAllDisabled(true) gives "setAllDisabled(true)".
  /// </summary>
  public override String ToString()
  {
    if (this.isForChange())
      return "forChange(" + this.asForChange() + ")";
    if (this.isColumnChange())
      return "columnChange(" + this.asColumnChange() + ")";
    if (this.isForExprCreatorPressed())
      return "forExprCreatorPressed";
    if (this.isColumnExprCreatorPressed())
      return "columnExprCreatorPressed";
    if (this.isSetAllDisabled())
      return "setAllDisabled(" + (this.asSetAllDisabled() ? "true" : "false") + ")";
    if (this.isSetForExprIdent())
      return "setForExprIdent(" + this.asSetForExprIdent() + ")";
    // Reached only if the variant is outside 0..5.
    throw schema.runtime.err.SchemaException.err();
  }

  /// <summary>
  /// Equal when the variants match and the payloads are both null or compare equal with Equals; a
  /// null argument yields false and the same reference yields true at once.
  /// </summary>
  public virtual bool eq(PromptSetFromDynamicListCmd/*!*/ obj)
  {
    if (obj == null) return false;
    if (this == obj) return true;

    // For variants 2 and 3 both payloads are null, so variant equality alone decides.
    return this.variant == obj.variant
      && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
  }
  public override bool Equals(Object obj)
  {
    // Any non-command object, including null, is unequal.
    return obj is PromptSetFromDynamicListCmd && this.eq((PromptSetFromDynamicListCmd) obj);
  }
  /// <summary>
  /// Computed once and cached in hash. Trace for forExprCreatorPressed: 2 * (2 - 79) + 1601 = 1447,
  /// then 1447 ^ TYPE_HASH, which is stored unless it is 0.
  /// </summary>
  public override int GetHashCode()
  {
    if (this.hash == 0) {
      // Gives each variant a different base, e.g. variant 0 gives 1601, variant 1 gives 1523,
      // variant 5 gives 1231.
      int hash = this.variant * (this.variant - 79) + 1601;
      if (this.value != null) {
        Object val = this.value;
        // Strings are hashed with StringImpl.hashCode; the only other payload, the boxed Boolean,
        // goes through ObjectImpl.hashCode.
        int valHash = val is String ? com.ms.vjsharp.lang.StringImpl.hashCode((String)val) : com.ms.vjsharp.lang.ObjectImpl.hashCode(val);
        hash = hash ^ valHash;
      }
      else {
        hash = hash ^ TYPE_HASH;
      }
      // Because 0 marks an empty cache, a computed 0 is stored as TYPE_HASH; storing 0 would force
      // a recomputation on every call.
      this.hash = hash != 0 ? hash : TYPE_HASH;
    }
    return this.hash;
  }
  [JavaFlags(0x408005)]
  [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  public virtual Object MemberwiseClone()
  {
    // ObjectImpl.clone runs first and its result is discarded; the copy returned comes from
    // base.MemberwiseClone. The nested classes below repeat this pattern.
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return (base.MemberwiseClone());
  }

  /// <summary>
  /// Converts between the single-method handler MMST and the per-case handler MMIntfST, each
  /// direction creating a new wrapper.
  /// </summary>
  [JavaFlags(41)]
  public class MMConvST
  {
    /// <summary>
    /// Turns one command into a call on the matching MMIntfST method, unpacking the payload first.
    /// </summary>
    [JavaFlags(42)]
    [JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetFromDynamicListCmd+MMST;")]
    private class MyMM : MMST
    {
      private readonly MMIntfST/*!*/ mm;
      public MyMM(MMIntfST/*!*/ mm)
      {
        this.mm = mm;
      }
      public virtual void invoke(PromptSetFromDynamicListCmd/*!*/ cmd)
      {
        if (cmd.isForChange())
          this.mm.forChange(cmd.asForChange());
        else if (cmd.isColumnChange())
          this.mm.columnChange(cmd.asColumnChange());
        else if (cmd.isForExprCreatorPressed())
          this.mm.forExprCreatorPressed();
        else if (cmd.isColumnExprCreatorPressed())
          this.mm.columnExprCreatorPressed();
        else if (cmd.isSetAllDisabled())
          this.mm.setAllDisabled(cmd.asSetAllDisabled());
        else if (cmd.isSetForExprIdent())
          this.mm.setForExprIdent(cmd.asSetForExprIdent());
        else
          throw ocean.common.Err.err();
      }
      [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      [JavaFlags(0x408005)]
      public virtual Object MemberwiseClone()
      {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return (base.MemberwiseClone());
      }

      [JavaFlags(0x408001)]
      public override String ToString()
      {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
      }
    }

    /// <summary>
    /// Each method builds the matching command and hands it to the wrapped MMST; the payload-less
    /// methods pass the shared constants.
    /// </summary>
    [JavaFlags(42)]
    [JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetFromDynamicListCmd+MMIntfST;")]
    private class MyMMIntf : MMIntfST
    {
      private readonly MMST/*!*/ mm;
      public MyMMIntf(MMST/*!*/ mm)
      {
        this.mm = mm;
      }
      /// <summary>
      /// A null value makes the command constructor's ensure check fail, so the wrapped handler is
      /// never reached.
      /// </summary>
      public virtual void forChange(String/*!*/ value)
      {
        this.mm.invoke(PromptSetFromDynamicListCmd.createForChange(value));
      }
      public virtual void columnChange(String/*!*/ value)
      {
        this.mm.invoke(PromptSetFromDynamicListCmd.createColumnChange(value));
      }
      public virtual void forExprCreatorPressed()
      {
        this.mm.invoke(PromptSetFromDynamicListCmd.createForExprCreatorPressed());
      }
      public virtual void columnExprCreatorPressed()
      {
        this.mm.invoke(PromptSetFromDynamicListCmd.createColumnExprCreatorPressed());
      }
      public virtual void setAllDisabled(bool value)
      {
        this.mm.invoke(PromptSetFromDynamicListCmd.createSetAllDisabled(value));
      }
      public virtual void setForExprIdent(String/*!*/ value)
      {
        this.mm.invoke(PromptSetFromDynamicListCmd.createSetForExprIdent(value));
      }
      [JavaFlags(0x408005)]
      [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      public virtual Object MemberwiseClone()
      {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return (base.MemberwiseClone());
      }

      [JavaFlags(0x408001)]
      public override String ToString()
      {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
      }
    }

    /// <summary>
    /// Returns a new wrapper on every call; nothing is cached.
    /// </summary>
    public static MMIntfST asIntf(MMST mm)
    {
      return new MyMMIntf(mm);
    }

    public static MMST asSimple(MMIntfST mm)
    {
      return new MyMM(mm);
    }

    [JavaFlags(0x408005)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone()
    {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return (base.MemberwiseClone());
    }

    [JavaFlags(0x408001)]
    public override String ToString()
    {
      return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
    }
  }


  /// <summary>
  /// Handler receiving every command through one method, the form MMConvST.asIntf wraps.
  /// </summary>
  [JavaInterface]
  [JavaFlags(0x609)]
  public interface MMST
  {
    void invoke(PromptSetFromDynamicListCmd/*!*/ cmd);
  }
  /// <summary>
  /// Handler with one method per command case; the names and parameters match the factory methods.
  /// </summary>
  [JavaInterface]
  [JavaFlags(0x609)]
  public interface MMIntfST
  {
    void forChange(String/*!*/ value);
    void columnChange(String/*!*/ value);
    void forExprCreatorPressed();
    void columnExprCreatorPressed();
    void setAllDisabled(bool value);
    void setForExprIdent(String/*!*/ value);
  }

  /// <summary>
  /// Transition function: receives the current state, the command and a deliverer for outgoing
  /// ExprCreatorIdCmds, and returns the next state.
  /// </summary>
  [JavaInterface]
  [JavaFlags(0x609)]
  public interface NianioFunc
  {
    PromptSetFromDynamicList/*!*/ invoke(PromptSetFromDynamicList/*!*/ state, PromptSetFromDynamicListCmd/*!*/ cmd, ExprCreatorIdCmds.AccIntfFunc/*!*/ deliverer);
  }

  /// <summary>
  /// Per-case form of NianioFunc; each method receives the state and deliverer along with that
  /// case's payload.
  /// </summary>
  [JavaFlags(0x609)]
  [JavaInterface]
  public interface NianioMMFunc
  {
    PromptSetFromDynamicList/*!*/ forChange(PromptSetFromDynamicList/*!*/ state, String/*!*/ value, ExprCreatorIdCmds.AccIntfFunc/*!*/ deliverer);
    PromptSetFromDynamicList/*!*/ columnChange(PromptSetFromDynamicList/*!*/ state, String/*!*/ value, ExprCreatorIdCmds.AccIntfFunc/*!*/ deliverer);
    PromptSetFromDynamicList/*!*/ forExprCreatorPressed(PromptSetFromDynamicList/*!*/ state, ExprCreatorIdCmds.AccIntfFunc/*!*/ deliverer);
    PromptSetFromDynamicList/*!*/ columnExprCreatorPressed(PromptSetFromDynamicList/*!*/ state, ExprCreatorIdCmds.AccIntfFunc/*!*/ deliverer);
    PromptSetFromDynamicList/*!*/ setAllDisabled(PromptSetFromDynamicList/*!*/ state, bool value, ExprCreatorIdCmds.AccIntfFunc/*!*/ deliverer);
    PromptSetFromDynamicList/*!*/ setForExprIdent(PromptSetFromDynamicList/*!*/ state, String/*!*/ value, ExprCreatorIdCmds.AccIntfFunc/*!*/ deliverer);
  }

  /// <summary>
  /// Same two-way conversion as MMConvST, but for the state-returning function forms, passing state
  /// and deliverer through unchanged.
  /// </summary>
  [JavaFlags(41)]
  public class NianioConvFunc
  {
    [JavaFlags(42)]
    [JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetFromDynamicListCmd+NianioMMFunc;")]
    private class MyNianioMMFunc : NianioMMFunc
    {
      private readonly NianioFunc/*!*/ mm;

      public MyNianioMMFunc(NianioFunc/*!*/ mm)
      {
        this.mm = mm;
      }
      public virtual PromptSetFromDynamicList/*!*/ forChange(PromptSetFromDynamicList/*!*/ state, String/*!*/ value, ExprCreatorIdCmds.AccIntfFunc/*!*/ deliverer)
      {
        return this.mm.invoke(state, PromptSetFromDynamicListCmd.createForChange(value), deliverer);
      }
      public virtual PromptSetFromDynamicList/*!*/ columnChange(PromptSetFromDynamicList/*!*/ state, String/*!*/ value, ExprCreatorIdCmds.AccIntfFunc/*!*/ deliverer)
      {
        return this.mm.invoke(state, PromptSetFromDynamicListCmd.createColumnChange(value), deliverer);
      }
      public virtual PromptSetFromDynamicList/*!*/ forExprCreatorPressed(PromptSetFromDynamicList/*!*/ state, ExprCreatorIdCmds.AccIntfFunc/*!*/ deliverer)
      {
        return this.mm.invoke(state, PromptSetFromDynamicListCmd.createForExprCreatorPressed(), deliverer);
      }
      public virtual PromptSetFromDynamicList/*!*/ columnExprCreatorPressed(PromptSetFromDynamicList/*!*/ state, ExprCreatorIdCmds.AccIntfFunc/*!*/ deliverer)
      {
        return this.mm.invoke(state, PromptSetFromDynamicListCmd.createColumnExprCreatorPressed(), deliverer);
      }
      public virtual PromptSetFromDynamicList/*!*/ setAllDisabled(PromptSetFromDynamicList/*!*/ state, bool value, ExprCreatorIdCmds.AccIntfFunc/*!*/ deliverer)
      {
        return this.mm.invoke(state, PromptSetFromDynamicListCmd.createSetAllDisabled(value), deliverer);
      }
      public virtual PromptSetFromDynamicList/*!*/ setForExprIdent(PromptSetFromDynamicList/*!*/ state, String/*!*/ value, ExprCreatorIdCmds.AccIntfFunc/*!*/ deliverer)
      {
        return this.mm.invoke(state, PromptSetFromDynamicListCmd.createSetForExprIdent(value), deliverer);
      }
      [JavaFlags(0x408005)]
      [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      public virtual Object MemberwiseClone()
      {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return (base.MemberwiseClone());
      }

      [JavaFlags(0x408001)]
      public override String ToString()
      {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
      }
    }

    [JavaFlags(42)]
    [JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetFromDynamicListCmd+NianioFunc;")]
    private class MyNianioFunc : NianioFunc
    {
      private readonly NianioMMFunc/*!*/ mm;

      public MyNianioFunc(NianioMMFunc/*!*/ mm)
      {
        this.mm = mm;
      }

      /// <summary>
      /// Dispatches on the variant and returns whatever state the chosen per-case method returns.
      /// </summary>
      public virtual PromptSetFromDynamicList/*!*/ invoke(PromptSetFromDynamicList/*!*/ state, PromptSetFromDynamicListCmd/*!*/ cmd, ExprCreatorIdCmds.AccIntfFunc/*!*/ deliverer)
      {
        if (cmd.isForChange())
          return this.mm.forChange(state, cmd.asForChange(), deliverer);
        else if (cmd.isColumnChange())
          return this.mm.columnChange(state, cmd.asColumnChange(), deliverer);
        else if (cmd.isForExprCreatorPressed())
          return this.mm.forExprCreatorPressed(state, deliverer);
        else if (cmd.isColumnExprCreatorPressed())
          return this.mm.columnExprCreatorPressed(state, deliverer);
        else if (cmd.isSetAllDisabled())
          return this.mm.setAllDisabled(state, cmd.asSetAllDisabled(), deliverer);
        else if (cmd.isSetForExprIdent())
          return this.mm.setForExprIdent(state, cmd.asSetForExprIdent(), deliverer);
        else
          throw ocean.common.Err.errM(cmd);
      }

      [JavaFlags(0x408005)]
      [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      public virtual Object MemberwiseClone()
      {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return (base.MemberwiseClone());
      }

      [JavaFlags(0x408001)]
      public override String ToString()
      {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
      }
    }

    /// <summary>
    /// Each per-case call is turned into a command and sent to the single invoke method.
    /// </summary>
    public static NianioMMFunc/*!*/ asNianioMMFunc(NianioFunc/*!*/ mm)
    {
      return new MyNianioMMFunc(mm);
    }
    /// <summary>
    /// The single invoke call is split into per-case calls by MyNianioFunc's dispatch.
    /// </summary>
    public static NianioFunc/*!*/ asNianioFunc(NianioMMFunc/*!*/ mm)
    {
      return new MyNianioFunc(mm);
    }

    [JavaFlags(0x408005)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone()
    {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return (base.MemberwiseClone());
    }

    [JavaFlags(0x408001)]
    public override String ToString()
    {
      return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
    }
  }


  /// <summary>
  /// Stateful driver: commands sent through either view returned by getIntf or getMMIntf advance
  /// the stored state in order, each one seeing the result of the one before. Read getResult and
  /// getExternalCmds after sending the commands.
  /// </summary>
  [JavaFlags(41)]
  public class InvokerST
  {
    /// <summary>
    /// Not readonly because the inner handler classes replace it after every command.
    /// </summary>
    private PromptSetFromDynamicList/*!*/ state;
    private readonly MMST/*!*/ mm;
    private readonly MMIntfST/*!*/ mmIntf;
    /// <summary>
    /// One accumulator per invoker, shared by both views and passed as the deliverer on every call,
    /// so commands delivered through either view end up in the same place.
    /// </summary>
    private readonly ExprCreatorIdCmds.AccST/*!*/ acc = new ExprCreatorIdCmds.AccST();

    /// <summary>
    /// Both overloads take whichever function form the caller has and derive the other through
    /// NianioConvFunc, so both views are always available.
    /// </summary>
    public static InvokerST/*!*/ create(PromptSetFromDynamicList/*!*/ state, NianioFunc/*!*/ func)
    {
      return new InvokerST(state, func, NianioConvFunc.asNianioMMFunc(func));
    }
    public static InvokerST/*!*/ create(PromptSetFromDynamicList/*!*/ state, NianioMMFunc/*!*/ func)
    {
      return new InvokerST(state, NianioConvFunc.asNianioFunc(func), func);
    }
    /// <summary>
    /// Both views hold a reference back to this invoker and write into the same state field.
    /// </summary>
    private InvokerST(PromptSetFromDynamicList/*!*/ state, NianioFunc/*!*/ func, NianioMMFunc/*!*/ mmFunc)
    {
      this.state = state;
      this.mm = new MyIntf(this, func);
      this.mmIntf = new MyMMIntf(this, mmFunc);
    }
    public virtual PromptSetFromDynamicList/*!*/ getResult()
    {
      return this.state;
    }
    public virtual MMST/*!*/ getIntf()
    {
      return this.mm;
    }
    public virtual MMIntfST/*!*/ getMMIntf()
    {
      return this.mmIntf;
    }
    /// <summary>
    /// Returns what acc.getResult gives for the commands delivered so far.
    /// </summary>
    public virtual ExprCreatorIdCmds/*!*/ getExternalCmds()
    {
      return this.acc.getResult();
    }

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(0x408005)]
    public virtual Object MemberwiseClone()
    {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return (base.MemberwiseClone());
    }

    [JavaFlags(0x408001)]
    public override String ToString()
    {
      return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
    }

    /// <summary>
    /// MMST view: forwards each command to the single-method function and stores the returned state
    /// in the owner.
    /// </summary>
    [JavaFlags(34)]
    [InnerAttribute()]
    [JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetFromDynamicListCmd+MMST;")]
    private class MyIntf : MMST
    {
      [JavaFlags(32770)]
      [EditorBrowsable(EditorBrowsableState.Never)]
      private InvokerST cak;
      private readonly NianioFunc/*!*/ func;

      public MyIntf(InvokerST a, NianioFunc/*!*/ func)
      {
        // Assigns the owner and rejects null in one step, so a view is never left without an
        // owner.
        if ((this.cak = a) == null) throw new NullReferenceException();
        this.func = func;
      }
      public virtual void invoke(PromptSetFromDynamicListCmd/*!*/ cmd)
      {
        // Reads the current state, applies the command and writes the result back; a later command
        // sees this new state.
        this.cak.state = this.func.invoke(this.cak.state, cmd, this.cak.acc);
      }

      [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      [JavaFlags(0x408005)]
      public virtual Object MemberwiseClone()
      {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return (base.MemberwiseClone());
      }

      [JavaFlags(0x408001)]
      public override String ToString()
      {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
      }
    }

    /// <summary>
    /// Distinct from MMConvST.MyMMIntf: each per-case call goes to the per-case function and
    /// updates the owner's state instead of building a command.
    /// </summary>
    [JavaFlags(34)]
    [InnerAttribute()]
    [JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetFromDynamicListCmd+MMIntfST;")]
    private class MyMMIntf : MMIntfST
    {
      [JavaFlags(32770)]
      [EditorBrowsable(EditorBrowsableState.Never)]
      private InvokerST cal;
      private readonly NianioMMFunc/*!*/ func;

      public MyMMIntf(InvokerST a, NianioMMFunc/*!*/ func)
      {
        if ((this.cal = a) == null) throw new NullReferenceException();
        this.func = func;
      }
      public virtual void forChange(String/*!*/ value)
      {
        // Same read-apply-store step as MyIntf.invoke, sharing the owner's state and accumulator.
        this.cal.state = this.func.forChange(this.cal.state, value, this.cal.acc);
      }
      public virtual void columnChange(String/*!*/ value)
      {
        this.cal.state = this.func.columnChange(this.cal.state, value, this.cal.acc);
      }
      public virtual void forExprCreatorPressed()
      {
        this.cal.state = this.func.forExprCreatorPressed(this.cal.state, this.cal.acc);
      }
      public virtual void columnExprCreatorPressed()
      {
        this.cal.state = this.func.columnExprCreatorPressed(this.cal.state, this.cal.acc);
      }
      public virtual void setAllDisabled(bool value)
      {
        this.cal.state = this.func.setAllDisabled(this.cal.state, value, this.cal.acc);
      }
      public virtual void setForExprIdent(String/*!*/ value)
      {
        this.cal.state = this.func.setForExprIdent(this.cal.state, value, this.cal.acc);
      }
      [JavaFlags(0x408005)]
      [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      public virtual Object MemberwiseClone()
      {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return (base.MemberwiseClone());
      }
      [JavaFlags(0x408001)]
      public override String ToString()
      {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
      }
    }
  }

}
}
