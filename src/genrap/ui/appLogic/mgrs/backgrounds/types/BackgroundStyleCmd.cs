/*
 * Represents each background style command as one immutable tagged value: an int variant plus an
 * optional payload object, built only through the static create methods and read back through
 * paired is and as methods. Commands without a payload are shared singletons, while each payload
 * command is a new instance; eq, Equals and GetHashCode compare and hash both kinds by variant and
 * payload. Nested converters turn a single invoke(cmd) handler into one with a method per command
 * and back, both for plain handlers (MMST, MMIntfST) and for state-returning handlers (NianioFunc,
 * NianioMMFunc). InvokerST ties these together: it keeps the current BackgroundStyleState and
 * feeds every command, from either interface form, to the handler along with one shared
 * accumulator. It stores the state the handler returns and exposes that state and the accumulated
 * external commands.
 */
using System;
using ocean.common;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.backgrounds.types {
  
  /// <summary>
  /// Variant numbers are fixed across this class: 0 open, 1 solid fill, 2 and 3 gradient colors, 4
  /// image file path, 5 request browse, 6 browse result, 7 verify result, 8 image positioning, 9
  /// selected style, 10 close, 11 OK pressed, 12 cancel pressed. The create, is, as, match,
  /// matchUnpack and ToString methods and every converter rely on these same numbers, so a new
  /// variant needs an entry in each of them.
  /// </summary>
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class BackgroundStyleCmd : ImmObject {
    /// <summary>
    /// Mixed into the hash of payload-free commands, and stored as the hash whenever the computed
    /// value comes out as zero.
    /// </summary>
    private const int TYPE_HASH = unchecked((int)(-562910921));
    /// <summary>
    /// Lazily filled cache for GetHashCode; zero means not yet computed, which is why a computed
    /// zero is replaced before it is stored.
    /// </summary>
    private int hash;
    /// <summary>
    /// Payload-free commands are single shared instances, so every createOpenCmd call returns this
    /// same object and two open commands are equal by reference as well as by eq.
    /// </summary>
    private static readonly BackgroundStyleCmd CONST_OPENCMD = new BackgroundStyleCmd(0);
    private static readonly BackgroundStyleCmd CONST_REQUESTBROWSEIMAGEFILEPATH = new BackgroundStyleCmd(
        5);
    private static readonly BackgroundStyleCmd CONST_CLOSECMD = new BackgroundStyleCmd(10);
    private static readonly BackgroundStyleCmd CONST_OKPRESSEDCMD = new BackgroundStyleCmd(11);
    private static readonly BackgroundStyleCmd CONST_CANCELPRESSEDCMD = new BackgroundStyleCmd(
        12);
    /// <summary>
    /// Tag that selects which command this is; the factories pass only values 0 to 12.
    /// </summary>
    private readonly int variant;
    /// <summary>
    /// Payload for variants 1, 2, 3, 4, 6, 7, 8 and 9, typed as Object and cast back by the
    /// matching as method; null for the five payload-free variants, which eq and GetHashCode handle
    /// as a separate case.
    /// </summary>
    private readonly Object value;
    /// <summary>
    /// Called only to build the static singletons for variants 0, 5, 10, 11 and 12.
    /// </summary>
    private BackgroundStyleCmd(int variant) {
      this.variant = variant;
      value = null;
    }
    
    /// <summary>
    /// Every payload factory goes through this constructor; the non-null requirement on value is
    /// checked through SchemaException.ensure before any field is set.
    /// </summary>
    private BackgroundStyleCmd(int variant, Object value) {
      SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }
    
    /// <summary>
    /// Returns the shared instance instead of allocating one, so repeated calls cost nothing and
    /// give the same reference.
    /// </summary>
    public static BackgroundStyleCmd createOpenCmd() {
      return CONST_OPENCMD;
    }

    /// <summary>
    /// Each payload factory allocates a new command that pairs its fixed variant with the value;
    /// because the parameter type matches the cast in asSetSolidFillCmd, that cast has a Color to
    /// work on.
    /// </summary>
    public static BackgroundStyleCmd createSetSolidFillCmd(genrap.reportschema.@base.Color
                                                          value) {
      return new BackgroundStyleCmd(1, value);
    }

    public static BackgroundStyleCmd createSetGradientColor1Cmd(genrap.reportschema.@base.Color
                                                                value) {
      return new BackgroundStyleCmd(2, value);
    }

    public static BackgroundStyleCmd createSetGradientColor2Cmd(genrap.reportschema.@base.Color
                                                                value) {
      return new BackgroundStyleCmd(3, value);
    }

    /// <summary>
    /// The path string is stored as given; ToString prints it inside setImageFilePathCmd(...), and
    /// GetHashCode hashes it with StringImpl.hashCode rather than ObjectImpl.hashCode.
    /// </summary>
    public static BackgroundStyleCmd createSetImageFilePathCmd(string value) {
      return new BackgroundStyleCmd(4, value);
    }

    /// <summary>
    /// Returns the shared variant 5 instance, which has no payload, unlike the variant 6 and 7
    /// commands next to it.
    /// </summary>
    public static BackgroundStyleCmd createRequestBrowseImageFilePath() {
      return CONST_REQUESTBROWSEIMAGEFILEPATH;
    }

    public static BackgroundStyleCmd createSetBrowseImageFilePathResult(BrowseImageFilePathResult
                                                                        value) {
      return new BackgroundStyleCmd(6, value);
    }

    public static BackgroundStyleCmd createSetVerifyImageFilePathResultCmd(VerifyImageFilePathResult
                                                                           value) {
      return new BackgroundStyleCmd(7, value);
    }

    public static BackgroundStyleCmd createSetImagePositioningCmd(ImagePositioning
                                                                  value) {
      return new BackgroundStyleCmd(8, value);
    }

    public static BackgroundStyleCmd createSetSelectedStyleCmd(SelectedBackgroundStyle
                                                              value) {
      return new BackgroundStyleCmd(9, value);
    }

    public static BackgroundStyleCmd createCloseCmd() {
      return CONST_CLOSECMD;
    }

    public static BackgroundStyleCmd createOkPressedCmd() {
      return CONST_OKPRESSEDCMD;
    }

    public static BackgroundStyleCmd createCancelPressedCmd() {
      return CONST_CANCELPRESSEDCMD;
    }
    
    /// <summary>
    /// The is methods only compare the tag; every as method, match branch and converter dispatch
    /// tests them first.
    /// </summary>
    public virtual Boolean isOpenCmd() {
      return variant == 0;
    }

    public virtual Boolean isSetSolidFillCmd() {
      return variant == 1;
    }
    
    /// <summary>
    /// The caller must already know the variant or have tested isSetSolidFillCmd; the variant test
    /// is handed to SchemaException.ensure before value is cast to Color.
    /// </summary>
    public virtual genrap.reportschema.@base.Color asSetSolidFillCmd() {
      SchemaException.ensure(isSetSolidFillCmd());
      return (genrap.reportschema.@base.Color)value;
    }

    public virtual Boolean isSetGradientColor1Cmd() {
      return variant == 2;
    }
    
    public virtual genrap.reportschema.@base.Color asSetGradientColor1Cmd() {
      SchemaException.ensure(isSetGradientColor1Cmd());
      return (genrap.reportschema.@base.Color)value;
    }

    public virtual Boolean isSetGradientColor2Cmd() {
      return variant == 3;
    }
    
    public virtual genrap.reportschema.@base.Color asSetGradientColor2Cmd() {
      SchemaException.ensure(isSetGradientColor2Cmd());
      return (genrap.reportschema.@base.Color)value;
    }

    public virtual Boolean isSetImageFilePathCmd() {
      return variant == 4;
    }
    
    /// <summary>
    /// Same pattern for the string payload; the cast is to string, matching the parameter of
    /// createSetImageFilePathCmd.
    /// </summary>
    public virtual string asSetImageFilePathCmd() {
      SchemaException.ensure(isSetImageFilePathCmd());
      return (string)value;
    }

    /// <summary>
    /// Payload-free variants such as this one have an is method but no as method, since there is
    /// nothing to unpack.
    /// </summary>
    public virtual Boolean isRequestBrowseImageFilePath() {
      return variant == 5;
    }

    public virtual Boolean isSetBrowseImageFilePathResult() {
      return variant == 6;
    }
    
    public virtual BrowseImageFilePathResult asSetBrowseImageFilePathResult() {
      SchemaException.ensure(isSetBrowseImageFilePathResult());
      return (BrowseImageFilePathResult)value;
    }

    public virtual Boolean isSetVerifyImageFilePathResultCmd() {
      return variant == 7;
    }
    
    public virtual VerifyImageFilePathResult asSetVerifyImageFilePathResultCmd() {
      SchemaException.ensure(isSetVerifyImageFilePathResultCmd());
      return (VerifyImageFilePathResult)value;
    }

    public virtual Boolean isSetImagePositioningCmd() {
      return variant == 8;
    }
    
    public virtual ImagePositioning asSetImagePositioningCmd() {
      SchemaException.ensure(isSetImagePositioningCmd());
      return (ImagePositioning)value;
    }

    public virtual Boolean isSetSelectedStyleCmd() {
      return variant == 9;
    }
    
    public virtual SelectedBackgroundStyle asSetSelectedStyleCmd() {
      SchemaException.ensure(isSetSelectedStyleCmd());
      return (SelectedBackgroundStyle)value;
    }

    /// <summary>
    /// Variants 10, 11 and 12 are also payload-free shared singletons, so their is checks are the
    /// only way to read them.
    /// </summary>
    public virtual Boolean isCloseCmd() {
      return variant == 10;
    }

    public virtual Boolean isOkPressedCmd() {
      return variant == 11;
    }

    public virtual Boolean isCancelPressedCmd() {
      return variant == 12;
    }

    /// <summary>
    /// Walks the is checks in variant order and does nothing for a known variant; only a tag
    /// outside 0 to 12 reaches the final branch, which hands the command itself to Err.errM.
    /// </summary>
    public virtual void match() {
      if (isOpenCmd()) {
      } else if (isSetSolidFillCmd()) {
      } else if (isSetGradientColor1Cmd()) {
      } else if (isSetGradientColor2Cmd()) {
      } else if (isSetImageFilePathCmd()) {
      } else if (isRequestBrowseImageFilePath()) {
      } else if (isSetBrowseImageFilePathResult()) {
      } else if (isSetVerifyImageFilePathResultCmd()) {
      } else if (isSetImagePositioningCmd()) {
      } else if (isSetSelectedStyleCmd()) {
      } else if (isCloseCmd()) {
      } else if (isOkPressedCmd()) {
      } else if (isCancelPressedCmd()) {
      } else {
        throw Err.errM(this);
      }
    }
    
    /// <summary>
    /// Like match, but for each payload variant it also calls the matching as method, so the ensure
    /// check and the cast run on the stored value; the unpacked results are discarded.
    /// </summary>
    public virtual void matchUnpack() {
      if (isOpenCmd()) {
      } else if (isSetSolidFillCmd()) {
        asSetSolidFillCmd();
      } else if (isSetGradientColor1Cmd()) {
        asSetGradientColor1Cmd();
      } else if (isSetGradientColor2Cmd()) {
        asSetGradientColor2Cmd();
      } else if (isSetImageFilePathCmd()) {
        asSetImageFilePathCmd();
      } else if (isRequestBrowseImageFilePath()) {
      } else if (isSetBrowseImageFilePathResult()) {
        asSetBrowseImageFilePathResult();
      } else if (isSetVerifyImageFilePathResultCmd()) {
        asSetVerifyImageFilePathResultCmd();
      } else if (isSetImagePositioningCmd()) {
        asSetImagePositioningCmd();
      } else if (isSetSelectedStyleCmd()) {
        asSetSelectedStyleCmd();
      } else if (isCloseCmd()) {
      } else if (isOkPressedCmd()) {
      } else if (isCancelPressedCmd()) {
      } else {
        throw Err.errM(this);
      }
    }
    
    
    
    /// <summary>
    /// Payload-free variants print their bare name, and payload variants print the name with the
    /// payload's own text in parentheses; for example createSetImageFilePathCmd("bg.png") prints
    /// setImageFilePathCmd(bg.png). The final branch throws SchemaException.err, not the Err.errM
    /// used by match.
    /// </summary>
    public override string ToString() {
      if (isOpenCmd()) {
        return "openCmd";
      } else if (isSetSolidFillCmd()) {
        // StringBuilder.Append(object) appends the payload's ToString result, so the text shown
        // for a color depends on how Color formats itself.
        return new System.Text.StringBuilder().Append("setSolidFillCmd(").Append(
                                                   asSetSolidFillCmd()).Append(
                                                   ")").ToString();
      } else if (isSetGradientColor1Cmd()) {
        return new System.Text.StringBuilder().Append("setGradientColor1Cmd(").Append(
                                                   asSetGradientColor1Cmd()).Append(
                                                   ")").ToString();
      } else if (isSetGradientColor2Cmd()) {
        return new System.Text.StringBuilder().Append("setGradientColor2Cmd(").Append(
                                                   asSetGradientColor2Cmd()).Append(
                                                   ")").ToString();
      } else if (isSetImageFilePathCmd()) {
        return new System.Text.StringBuilder().Append("setImageFilePathCmd(").Append(
                                                   asSetImageFilePathCmd()).Append(
                                                   ")").ToString();
      } else if (isRequestBrowseImageFilePath()) {
        return "requestBrowseImageFilePath";
      } else if (isSetBrowseImageFilePathResult()) {
        return new System.Text.StringBuilder().Append("setBrowseImageFilePathResult(").Append(
                                                   asSetBrowseImageFilePathResult()).Append(
                                                   ")").ToString();
      } else if (isSetVerifyImageFilePathResultCmd()) {
        return new System.Text.StringBuilder().Append("setVerifyImageFilePathResultCmd(").Append(
                                                   asSetVerifyImageFilePathResultCmd()).Append(
                                                   ")").ToString();
      } else if (isSetImagePositioningCmd()) {
        return new System.Text.StringBuilder().Append("setImagePositioningCmd(").Append(
                                                   asSetImagePositioningCmd()).
                 Append(")").ToString();
      } else if (isSetSelectedStyleCmd()) {
        return new System.Text.StringBuilder().Append("setSelectedStyleCmd(").Append(
                                                   asSetSelectedStyleCmd()).Append(
                                                   ")").ToString();
      } else if (isCloseCmd()) {
        return "closeCmd";
      } else if (isOkPressedCmd()) {
        return "okPressedCmd";
      } else if (isCancelPressedCmd()) {
        return "cancelPressedCmd";
      } else {
        throw SchemaException.err();
      }
    }
    
    #pragma warning disable 809
    /// <summary>
    /// Equality rule behind Equals: null is never equal and the same reference always is. Otherwise
    /// the variants must match and the payloads must either both be null or be equal by the
    /// payload's own Equals. Two separate createSetImageFilePathCmd("a.png") results are therefore
    /// equal, while a solid-fill command and a gradient-color-1 command with the same color are
    /// not, because their variants differ.
    /// </summary>
    public virtual Boolean eq(BackgroundStyleCmd obj) {
      if (obj == null) {
        return false;
      } else if (this == obj) {
        return true;
      } else if (variant == obj.variant && (
                 value == null
                 ? obj.value == null
                 : obj.value != null && value.Equals(obj.value))) {
        return true;
      } else {
        return false;
      }
    }
    
    #pragma warning restore 809
    /// <summary>
    /// Accepts any object; null or a non-command fails the is test before eq is called, so eq only
    /// ever receives a BackgroundStyleCmd.
    /// </summary>
    public override Boolean Equals(Object obj) {
      return obj is BackgroundStyleCmd && eq((BackgroundStyleCmd)obj);
    }

    /// <summary>
    /// The hash depends only on variant and payload, the same two fields eq compares, and is
    /// computed at most once per instance unless it would be zero.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        // Base term from the variant alone: variant 0 gives 1601, variant 4 gives 4 * (4 - 79) +
        // 1601 = 1301, and variant 12 gives 12 * (12 - 79) + 1601 = 797.
        int h = variant * (variant - 79) + 1601;
      // A payload is folded in with XOR, strings through StringImpl.hashCode and other objects
      // through ObjectImpl.hashCode; a payload-free command XORs with TYPE_HASH instead. For
      // example, the close command hashes to 10 * (10 - 79) + 1601 = 911 XOR TYPE_HASH.
      h = value != null ? h ^ 
           (value is String
            ? StringImpl.hashCode((string)value)
            : ObjectImpl.hashCode(value)) : h ^ TYPE_HASH;
        // Zero is reserved as the not-computed marker, so a zero result is stored as TYPE_HASH;
        // without this, a command whose hash is zero would recompute it on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone() {
      // This public virtual method hides the protected Object.MemberwiseClone. Its result is the
      // shallow copy that Object.MemberwiseClone makes after the ObjectImpl.clone call, so the
      // copy shares the payload object and also carries over the cached hash.
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }

    /// <summary>
    /// Static helpers that turn a handler taking whole commands (MMST) into one with a method per
    /// command (MMIntfST) and back; each result only wraps its argument, so calls pass straight
    /// through to it.
    /// </summary>
    [JavaFlags(41)]
    public class MMConvST {
      /// <summary>
      /// Wraps without copying; each MMIntfST call on the result builds the matching command and
      /// hands it to mm.invoke.
      /// </summary>
      public static BackgroundStyleCmd.MMIntfST asIntf(BackgroundStyleCmd.MMST mm) {
        return new BackgroundStyleCmd.MMConvST.MyMMIntf(mm);
      }
      
      /// <summary>
      /// The inverse wrapper: invoke on the result unpacks the command and calls the matching
      /// MMIntfST method. Passing a wrapper back through the other method adds another layer rather
      /// than returning the original handler.
      /// </summary>
      public static BackgroundStyleCmd.MMST asSimple(BackgroundStyleCmd.MMIntfST mm) {
        return new BackgroundStyleCmd.MMConvST.MyMM(mm);
      }
      
      [JavaFlags(4227077)]
      [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      public virtual Object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
      }

      [JavaFlags(4227073)]
      public override string ToString() {
        return ObjectImpl.jloToString(this);
      }
      
      /// <summary>
      /// Dispatches whole commands to the per-command interface it wraps.
      /// </summary>
      [JavaInterfaces("1;genrap/ui/appLogic/mgrs/backgrounds/types/BackgroundStyleCmd+MMST;"), JavaFlags(
        42)]
      private class MyMM : BackgroundStyleCmd.MMST {
        private readonly BackgroundStyleCmd.MMIntfST mm;
        
        public MyMM(BackgroundStyleCmd.MMIntfST mm) {
          this.mm = mm;
        }

        /// <summary>
        /// Tests the variants in order and passes any payload through the matching as method, so
        /// handler methods receive typed values, while payload-free commands call the no-argument
        /// method. A tag outside 0 to 12 ends in Err.err, which, unlike match, is not given the
        /// command.
        /// </summary>
        public virtual void invoke(BackgroundStyleCmd cmd) {
          if (cmd.isOpenCmd()) {
            mm.openCmd();
          } else if (cmd.isSetSolidFillCmd()) {
            mm.setSolidFillCmd(cmd.asSetSolidFillCmd());
          } else if (cmd.isSetGradientColor1Cmd()) {
            mm.setGradientColor1Cmd(cmd.asSetGradientColor1Cmd());
          } else if (cmd.isSetGradientColor2Cmd()) {
            mm.setGradientColor2Cmd(cmd.asSetGradientColor2Cmd());
          } else if (cmd.isSetImageFilePathCmd()) {
            mm.setImageFilePathCmd(cmd.asSetImageFilePathCmd());
          } else if (cmd.isRequestBrowseImageFilePath()) {
            mm.requestBrowseImageFilePath();
          } else if (cmd.isSetBrowseImageFilePathResult()) {
            mm.setBrowseImageFilePathResult(cmd.asSetBrowseImageFilePathResult());
          } else if (cmd.isSetVerifyImageFilePathResultCmd()) {
            mm.setVerifyImageFilePathResultCmd(cmd.asSetVerifyImageFilePathResultCmd());
          } else if (cmd.isSetImagePositioningCmd()) {
            mm.setImagePositioningCmd(cmd.asSetImagePositioningCmd());
          } else if (cmd.isSetSelectedStyleCmd()) {
            mm.setSelectedStyleCmd(cmd.asSetSelectedStyleCmd());
          } else if (cmd.isCloseCmd()) {
            mm.closeCmd();
          } else if (cmd.isOkPressedCmd()) {
            mm.okPressedCmd();
          } else if (cmd.isCancelPressedCmd()) {
            mm.cancelPressedCmd();
          } else {
            throw Err.err();
          }
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
          ObjectImpl.clone(this);
          return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override string ToString() {
          return ObjectImpl.jloToString(this);
        }
      }

      /// <summary>
      /// Turns each per-command call into a command object for the wrapped MMST; the payload-free
      /// methods pass the shared singletons, and the others allocate a new command on every call.
      /// </summary>
      [JavaFlags(42), JavaInterfaces(
        "1;genrap/ui/appLogic/mgrs/backgrounds/types/BackgroundStyleCmd+MMIntfST;")]
      private class MyMMIntf : BackgroundStyleCmd.MMIntfST {
        private readonly BackgroundStyleCmd.MMST mm;
        
        public MyMMIntf(BackgroundStyleCmd.MMST mm) {
          this.mm = mm;
        }

        public virtual void openCmd() {
          mm.invoke(BackgroundStyleCmd.createOpenCmd());
        }

        /// <summary>
        /// A null value reaches the payload constructor's ensure check here, before mm.invoke runs.
        /// </summary>
        public virtual void setSolidFillCmd(genrap.reportschema.@base.Color value) {
          mm.invoke(BackgroundStyleCmd.createSetSolidFillCmd(value));
        }

        public virtual void setGradientColor1Cmd(genrap.reportschema.@base.Color value) {
          mm.invoke(BackgroundStyleCmd.createSetGradientColor1Cmd(value));
        }

        public virtual void setGradientColor2Cmd(genrap.reportschema.@base.Color value) {
          mm.invoke(BackgroundStyleCmd.createSetGradientColor2Cmd(value));
        }

        public virtual void setImageFilePathCmd(string value) {
          mm.invoke(BackgroundStyleCmd.createSetImageFilePathCmd(value));
        }

        public virtual void requestBrowseImageFilePath() {
          mm.invoke(BackgroundStyleCmd.createRequestBrowseImageFilePath());
        }

        public virtual void setBrowseImageFilePathResult(BrowseImageFilePathResult value) {
          mm.invoke(BackgroundStyleCmd.createSetBrowseImageFilePathResult(value));
        }

        public virtual void setVerifyImageFilePathResultCmd(VerifyImageFilePathResult value) {
          mm.invoke(BackgroundStyleCmd.createSetVerifyImageFilePathResultCmd(value));
        }

        public virtual void setImagePositioningCmd(ImagePositioning value) {
          mm.invoke(BackgroundStyleCmd.createSetImagePositioningCmd(value));
        }

        public virtual void setSelectedStyleCmd(SelectedBackgroundStyle value) {
          mm.invoke(BackgroundStyleCmd.createSetSelectedStyleCmd(value));
        }

        public virtual void closeCmd() {
          mm.invoke(BackgroundStyleCmd.createCloseCmd());
        }

        public virtual void okPressedCmd() {
          mm.invoke(BackgroundStyleCmd.createOkPressedCmd());
        }

        public virtual void cancelPressedCmd() {
          mm.invoke(BackgroundStyleCmd.createCancelPressedCmd());
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
          ObjectImpl.clone(this);
          return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override string ToString() {
          return ObjectImpl.jloToString(this);
        }
      }
    }

    /// <summary>
    /// The same two-way conversion as MMConvST, for handlers that take and return a
    /// BackgroundStyleState and receive a deliverer; state and deliverer pass through unchanged,
    /// and the handler's returned state is returned as is.
    /// </summary>
    [JavaFlags(41)]
    public class NianioConvFunc {
      /// <summary>
      /// Wraps a single invoke(state, cmd, deliverer) function so that it can be called one method
      /// per command.
      /// </summary>
      public static BackgroundStyleCmd.NianioMMFunc asNianioMMFunc(
        BackgroundStyleCmd.NianioFunc mm) {
        return new BackgroundStyleCmd.NianioConvFunc.MyNianioMMFunc(mm);
      }
      
      /// <summary>
      /// Wraps a per-command function so that it can be called with whole commands;
      /// InvokerST.create uses both directions so that either form of handler serves both of its
      /// interfaces.
      /// </summary>
      public static BackgroundStyleCmd.NianioFunc asNianioFunc(
        BackgroundStyleCmd.NianioMMFunc mm) {
        return new BackgroundStyleCmd.NianioConvFunc.MyNianioFunc(mm);
      }
      
      [JavaFlags(4227077)]
      [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      public virtual Object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
      }

      [JavaFlags(4227073)]
      public override string ToString() {
        return ObjectImpl.jloToString(this);
      }
      
      
      [JavaInterfaces("1;genrap/ui/appLogic/mgrs/backgrounds/types/BackgroundStyleCmd+NianioMMFunc;"), 
      JavaFlags(42)]
      private class MyNianioMMFunc : BackgroundStyleCmd.NianioMMFunc {
        private readonly BackgroundStyleCmd.NianioFunc mm;
        
        public MyNianioMMFunc(BackgroundStyleCmd.NianioFunc mm) {
          this.mm = mm;
        }

        /// <summary>
        /// Each method rebuilds the command from its arguments and returns whatever state mm.invoke
        /// returns for it.
        /// </summary>
        public virtual BackgroundStyleState openCmd(
          BackgroundStyleState state, 
          BackgroundStyleExtCmds.AccIntfFunc deliverer) {
          return mm.invoke(state, BackgroundStyleCmd.createOpenCmd(), deliverer);
        }

        public virtual BackgroundStyleState setSolidFillCmd(
          BackgroundStyleState state, 
          genrap.reportschema.@base.Color value, 
          BackgroundStyleExtCmds.AccIntfFunc deliverer) {
          return mm.invoke(state, BackgroundStyleCmd.createSetSolidFillCmd(value), deliverer);
        }

        public virtual BackgroundStyleState setGradientColor1Cmd(
          BackgroundStyleState state, 
          genrap.reportschema.@base.Color value, 
          BackgroundStyleExtCmds.AccIntfFunc deliverer) {
          return mm.invoke(state, BackgroundStyleCmd.createSetGradientColor1Cmd(value), 
                           deliverer);
        }

        public virtual BackgroundStyleState setGradientColor2Cmd(
          BackgroundStyleState state, 
          genrap.reportschema.@base.Color value, 
          BackgroundStyleExtCmds.AccIntfFunc deliverer) {
          return mm.invoke(state, BackgroundStyleCmd.createSetGradientColor2Cmd(value), 
                           deliverer);
        }

        public virtual BackgroundStyleState setImageFilePathCmd(
          BackgroundStyleState state, 
          string value, 
          BackgroundStyleExtCmds.AccIntfFunc deliverer) {
          return mm.invoke(state, BackgroundStyleCmd.createSetImageFilePathCmd(value), 
                           deliverer);
        }

        public virtual BackgroundStyleState requestBrowseImageFilePath(
          BackgroundStyleState state, 
          BackgroundStyleExtCmds.AccIntfFunc deliverer) {
          return mm.invoke(state, 
                           BackgroundStyleCmd.createRequestBrowseImageFilePath(), 
                           deliverer);
        }

        public virtual BackgroundStyleState setBrowseImageFilePathResult(
          BackgroundStyleState state, 
          BrowseImageFilePathResult value, 
          BackgroundStyleExtCmds.AccIntfFunc deliverer) {
          return mm.invoke(state, 
                           BackgroundStyleCmd.createSetBrowseImageFilePathResult(value), 
                           deliverer);
        }

        public virtual BackgroundStyleState setVerifyImageFilePathResultCmd(
          BackgroundStyleState state, 
          VerifyImageFilePathResult value, 
          BackgroundStyleExtCmds.AccIntfFunc deliverer) {
          return mm.invoke(state, 
                           BackgroundStyleCmd.createSetVerifyImageFilePathResultCmd(
                             value), 
                           deliverer);
        }

        public virtual BackgroundStyleState setImagePositioningCmd(
          BackgroundStyleState state, 
          ImagePositioning value, 
          BackgroundStyleExtCmds.AccIntfFunc deliverer) {
          return mm.invoke(state, 
                           BackgroundStyleCmd.createSetImagePositioningCmd(value), 
                           deliverer);
        }

        public virtual BackgroundStyleState setSelectedStyleCmd(
          BackgroundStyleState state, 
          SelectedBackgroundStyle value, 
          BackgroundStyleExtCmds.AccIntfFunc deliverer) {
          return mm.invoke(state, 
                           BackgroundStyleCmd.createSetSelectedStyleCmd(value), 
                           deliverer);
        }

        public virtual BackgroundStyleState closeCmd(
          BackgroundStyleState state, 
          BackgroundStyleExtCmds.AccIntfFunc deliverer) {
          return mm.invoke(state, BackgroundStyleCmd.createCloseCmd(), deliverer);
        }

        public virtual BackgroundStyleState okPressedCmd(
          BackgroundStyleState state, 
          BackgroundStyleExtCmds.AccIntfFunc deliverer) {
          return mm.invoke(state, BackgroundStyleCmd.createOkPressedCmd(), deliverer);
        }

        public virtual BackgroundStyleState cancelPressedCmd(
          BackgroundStyleState state, 
          BackgroundStyleExtCmds.AccIntfFunc deliverer) {
          return mm.invoke(state, BackgroundStyleCmd.createCancelPressedCmd(), deliverer);
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
          ObjectImpl.clone(this);
          return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override string ToString() {
          return ObjectImpl.jloToString(this);
        }
      }
      
      [JavaInterfaces("1;genrap/ui/appLogic/mgrs/backgrounds/types/BackgroundStyleCmd+NianioFunc;"), 
      JavaFlags(42)]
      private class MyNianioFunc : BackgroundStyleCmd.NianioFunc {
        private readonly BackgroundStyleCmd.NianioMMFunc mm;
        
        public MyNianioFunc(BackgroundStyleCmd.NianioMMFunc mm) {
          this.mm = mm;
        }

        /// <summary>
        /// Dispatches on the command's variant to the matching per-command function, unpacking the
        /// payload along the way; every known variant returns from inside the chain.
        /// </summary>
        public virtual BackgroundStyleState invoke(
          BackgroundStyleState state, 
          BackgroundStyleCmd cmd, 
          BackgroundStyleExtCmds.AccIntfFunc deliverer) {
          if (cmd.isOpenCmd()) {
            return mm.openCmd(state, deliverer);
          } else if (cmd.isSetSolidFillCmd()) {
            return mm.setSolidFillCmd(state, cmd.asSetSolidFillCmd(), deliverer);
          } else if (cmd.isSetGradientColor1Cmd()) {
            return mm.setGradientColor1Cmd(state, cmd.asSetGradientColor1Cmd(), deliverer);
          } else if (cmd.isSetGradientColor2Cmd()) {
            return mm.setGradientColor2Cmd(state, cmd.asSetGradientColor2Cmd(), deliverer);
          } else if (cmd.isSetImageFilePathCmd()) {
            return mm.setImageFilePathCmd(state, cmd.asSetImageFilePathCmd(), deliverer);
          } else if (cmd.isRequestBrowseImageFilePath()) {
            return mm.requestBrowseImageFilePath(state, deliverer);
          } else if (cmd.isSetBrowseImageFilePathResult()) {
            return mm.setBrowseImageFilePathResult(
                     state, 
                     cmd.asSetBrowseImageFilePathResult(), 
                     deliverer);
          } else if (cmd.isSetVerifyImageFilePathResultCmd()) {
            return mm.setVerifyImageFilePathResultCmd(
                     state, 
                     cmd.asSetVerifyImageFilePathResultCmd(), 
                     deliverer);
          } else if (cmd.isSetImagePositioningCmd()) {
            return mm.setImagePositioningCmd(
                     state, 
                     cmd.asSetImagePositioningCmd(), 
                     deliverer);
          } else if (cmd.isSetSelectedStyleCmd()) {
            return mm.setSelectedStyleCmd(state, cmd.asSetSelectedStyleCmd(), deliverer);
          } else if (cmd.isCloseCmd()) {
            return mm.closeCmd(state, deliverer);
          } else if (cmd.isOkPressedCmd()) {
            return mm.okPressedCmd(state, deliverer);
          } else if (cmd.isCancelPressedCmd()) {
            return mm.cancelPressedCmd(state, deliverer);
          }
          // Only a tag outside 0 to 12 falls through to this throw.
          throw Err.errM(cmd);
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
          ObjectImpl.clone(this);
          return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override string ToString() {
          return ObjectImpl.jloToString(this);
        }
      }
    }

    /// <summary>
    /// Runs commands against one evolving BackgroundStyleState. Whichever interface a command
    /// arrives through, it is passed to the handler with the current state and the shared acc, and
    /// the state the handler returns replaces the current one. Commands take effect in call order,
    /// and getResult and getExternalCmds reflect every call made so far.
    /// </summary>
    [JavaFlags(41)]
    public class InvokerST {
      /// <summary>
      /// Not readonly, because MyIntf and MyMMIntf overwrite it through their owner reference after
      /// every command.
      /// </summary>
      private BackgroundStyleState state;
      private readonly BackgroundStyleCmd.MMST mm;
      private readonly BackgroundStyleCmd.MMIntfST mmIntf;
      /// <summary>
      /// One accumulator per invoker, passed as the deliverer to every handler call, so whatever
      /// the handlers deliver for all processed commands collects here until getExternalCmds reads
      /// it.
      /// </summary>
      private readonly BackgroundStyleExtCmds.AccST acc =
        new BackgroundStyleExtCmds.AccST();
      
      /// <summary>
      /// Takes a whole-command handler and derives the per-command form with asNianioMMFunc, so
      /// getIntf and getMMIntf are both backed by the same handler.
      /// </summary>
      public static BackgroundStyleCmd.InvokerST create(
        BackgroundStyleState state, 
        BackgroundStyleCmd.NianioFunc func) {
                return new BackgroundStyleCmd.InvokerST(
                         state, func, 
                         BackgroundStyleCmd.NianioConvFunc.asNianioMMFunc(func));
      }
      
      /// <summary>
      /// Mirror overload: takes a per-command handler and derives the whole-command form with
      /// asNianioFunc.
      /// </summary>
      public static BackgroundStyleCmd.InvokerST create(
        BackgroundStyleState state, 
        BackgroundStyleCmd.NianioMMFunc func) {
                return new BackgroundStyleCmd.InvokerST(
                         state, BackgroundStyleCmd.NianioConvFunc.asNianioFunc(
                           func), func);
      }
      
      /// <summary>
      /// Private, so instances come only from the two create methods, which always pass func and
      /// mmFunc as two views of one handler.
      /// </summary>
      private InvokerST(BackgroundStyleState state, 
                        BackgroundStyleCmd.NianioFunc func, 
                        BackgroundStyleCmd.NianioMMFunc mmFunc) {
        this.state = state;
        // Both inner objects keep a reference to this invoker; that reference is how their calls
        // read and replace the shared state and reach acc.
        mm = new BackgroundStyleCmd.InvokerST.MyIntf(this, func);
        mmIntf = new BackgroundStyleCmd.InvokerST.MyMMIntf(this, mmFunc);
      }
      
      /// <summary>
      /// Returns the state after the last processed command, or the initial state if no command has
      /// been sent yet.
      /// </summary>
      public virtual BackgroundStyleState getResult() {
        return state;
      }

      public virtual BackgroundStyleCmd.MMST getIntf() {
        return mm;
      }

      public virtual BackgroundStyleCmd.MMIntfST getMMIntf() {
        return mmIntf;
      }

      /// <summary>
      /// Delegates to acc.getResult, so the result holds whatever the handlers have delivered to
      /// acc so far.
      /// </summary>
      public virtual BackgroundStyleExtCmds getExternalCmds() {
        return acc.getResult();
      }

      [JavaFlags(4227077)]
      [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      public virtual Object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
      }

      [JavaFlags(4227073)]
      public override string ToString() {
        return ObjectImpl.jloToString(this);
      }
      
      /// <summary>
      /// Backs getIntf by applying whole commands to the invoker's stored handler and state.
      /// </summary>
      [JavaFlags(34), JavaInterfaces(
        "1;genrap/ui/appLogic/mgrs/backgrounds/types/BackgroundStyleCmd+MMST;"), 
      Inner]
      private class MyIntf : BackgroundStyleCmd.MMST {
        private readonly BackgroundStyleCmd.NianioFunc func;
        /// <summary>
        /// Set once in the constructor and only read afterwards, to reach the owner's state and
        /// acc.
        /// </summary>
        [JavaFlags(32770), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)
         ]
        private BackgroundStyleCmd.InvokerST owner;
        
        public MyIntf(BackgroundStyleCmd.InvokerST invoker, 
                      BackgroundStyleCmd.NianioFunc func) {
          owner = invoker;
          if (invoker == null) {
            ObjectImpl.getClass(invoker);
          }
          this.func = func;
        }

        /// <summary>
        /// Reads the current state, runs the handler and writes the result back in one statement;
        /// if the handler throws, the assignment never happens and the previous state stays in
        /// place.
        /// </summary>
        public virtual void invoke(BackgroundStyleCmd cmd) {
          owner.state = func.invoke(owner.state, cmd, owner.acc);
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
          ObjectImpl.clone(this);
          return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override string ToString() {
          return ObjectImpl.jloToString(this);
        }
      }

      /// <summary>
      /// Backs getMMIntf as the per-command counterpart of MyIntf, with the same read, run and
      /// store pattern in every method.
      /// </summary>
      [JavaFlags(34), JavaInterfaces(
        "1;genrap/ui/appLogic/mgrs/backgrounds/types/BackgroundStyleCmd+MMIntfST;"), 
      Inner]
      private class MyMMIntf : BackgroundStyleCmd.MMIntfST {
        private readonly BackgroundStyleCmd.NianioMMFunc func;
        [JavaFlags(32770), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)
        ]
        private BackgroundStyleCmd.InvokerST owner;
        
        public MyMMIntf(BackgroundStyleCmd.InvokerST invoker, 
                        BackgroundStyleCmd.NianioMMFunc func) {
          owner = invoker;
          if (invoker == null) {
            ObjectImpl.getClass(invoker);
          }
          this.func = func;
        }

        /// <summary>
        /// Each method here calls the func method of the same name with the owner's state and acc,
        /// then stores the returned state on the owner.
        /// </summary>
        public virtual void openCmd() {
          owner.state = func.openCmd(owner.state, owner.acc);
        }

        public virtual void setSolidFillCmd(genrap.reportschema.@base.Color value) {
          owner.state = func.setSolidFillCmd(owner.state, value, owner.acc);
        }

        public virtual void setGradientColor1Cmd(genrap.reportschema.@base.Color value) {
          owner.state = func.setGradientColor1Cmd(owner.state, value, owner.acc);
        }

        public virtual void setGradientColor2Cmd(genrap.reportschema.@base.Color value) {
          owner.state = func.setGradientColor2Cmd(owner.state, value, owner.acc);
        }

        public virtual void setImageFilePathCmd(string value) {
          owner.state = func.setImageFilePathCmd(owner.state, value, owner.acc);
        }

        public virtual void requestBrowseImageFilePath() {
          owner.state = func.requestBrowseImageFilePath(owner.state, owner.acc);
        }

        public virtual void setBrowseImageFilePathResult(BrowseImageFilePathResult value) {
          owner.state = func.setBrowseImageFilePathResult(owner.state, value, owner.acc);
        }

        public virtual void setVerifyImageFilePathResultCmd(VerifyImageFilePathResult value) {
          owner.state = func.setVerifyImageFilePathResultCmd(owner.state, value, owner.acc);
        }

        public virtual void setImagePositioningCmd(ImagePositioning value) {
          owner.state = func.setImagePositioningCmd(owner.state, value, owner.acc);
        }

        public virtual void setSelectedStyleCmd(SelectedBackgroundStyle value) {
          owner.state = func.setSelectedStyleCmd(owner.state, value, owner.acc);
        }

        public virtual void closeCmd() {
          owner.state = func.closeCmd(owner.state, owner.acc);
        }

        public virtual void okPressedCmd() {
          owner.state = func.okPressedCmd(owner.state, owner.acc);
        }

        public virtual void cancelPressedCmd() {
          owner.state = func.cancelPressedCmd(owner.state, owner.acc);
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
          ObjectImpl.clone(this);
          return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override string ToString() {
          return ObjectImpl.jloToString(this);
        }
      }
    }

    /// <summary>
    /// Receiver form with one void method per command variant; the payload parameter types match
    /// those of the create methods.
    /// </summary>
    [JavaFlags(1545), JavaInterface]
    public interface MMIntfST {
      void openCmd();
      void setSolidFillCmd(genrap.reportschema.@base.Color value);
      void setGradientColor1Cmd(genrap.reportschema.@base.Color value);
      void setGradientColor2Cmd(genrap.reportschema.@base.Color value);
      void setImageFilePathCmd(string value);
      void requestBrowseImageFilePath();
      void setBrowseImageFilePathResult(BrowseImageFilePathResult value);
      void setVerifyImageFilePathResultCmd(VerifyImageFilePathResult value);
      void setImagePositioningCmd(ImagePositioning value);
      void setSelectedStyleCmd(SelectedBackgroundStyle value);
      void closeCmd();
      void okPressedCmd();
      void cancelPressedCmd();
    }

    /// <summary>
    /// Receiver form that takes whole commands; MMConvST converts between this form and MMIntfST.
    /// </summary>
    [JavaFlags(1545), JavaInterface]
    public interface MMST {
      void invoke(BackgroundStyleCmd cmd);
    }

    /// <summary>
    /// Transition function form: given the current state, a command and a deliverer, it returns the
    /// next state; InvokerST passes its acc as the deliverer.
    /// </summary>
    [JavaFlags(1545), JavaInterface]
    public interface NianioFunc {
      BackgroundStyleState invoke(BackgroundStyleState state, 
                                 BackgroundStyleCmd cmd, 
                                 BackgroundStyleExtCmds.AccIntfFunc deliverer);
    }

    /// <summary>
    /// Per-command form of NianioFunc with the same state-in, state-out contract; payload-free
    /// commands take only the state and the deliverer.
    /// </summary>
    [JavaFlags(1545), JavaInterface]
    public interface NianioMMFunc {
      BackgroundStyleState openCmd(BackgroundStyleState state, 
                       BackgroundStyleExtCmds.AccIntfFunc deliverer);
      
      BackgroundStyleState setSolidFillCmd(
        BackgroundStyleState state, 
        genrap.reportschema.@base.Color value, 
        BackgroundStyleExtCmds.AccIntfFunc deliverer);
      
      BackgroundStyleState setGradientColor1Cmd(
        BackgroundStyleState state, 
        genrap.reportschema.@base.Color value, 
        BackgroundStyleExtCmds.AccIntfFunc deliverer);
      
      BackgroundStyleState setGradientColor2Cmd(
        BackgroundStyleState state, 
        genrap.reportschema.@base.Color value, 
        BackgroundStyleExtCmds.AccIntfFunc deliverer);
      
      BackgroundStyleState setImageFilePathCmd(
        BackgroundStyleState state, 
        string value, 
        BackgroundStyleExtCmds.AccIntfFunc deliverer);
      
      BackgroundStyleState requestBrowseImageFilePath(
        BackgroundStyleState state, 
        BackgroundStyleExtCmds.AccIntfFunc deliverer);
      
      BackgroundStyleState setBrowseImageFilePathResult(
        BackgroundStyleState state, 
        BrowseImageFilePathResult value, 
        BackgroundStyleExtCmds.AccIntfFunc deliverer);
      
      BackgroundStyleState setVerifyImageFilePathResultCmd(
        BackgroundStyleState state, 
        VerifyImageFilePathResult value, 
        BackgroundStyleExtCmds.AccIntfFunc deliverer);
      
      BackgroundStyleState setImagePositioningCmd(
        BackgroundStyleState state, 
        ImagePositioning value, 
        BackgroundStyleExtCmds.AccIntfFunc deliverer);
      
      BackgroundStyleState setSelectedStyleCmd(
        BackgroundStyleState state, 
        SelectedBackgroundStyle value, 
        BackgroundStyleExtCmds.AccIntfFunc deliverer);
      
      BackgroundStyleState closeCmd(BackgroundStyleState state, 
                       BackgroundStyleExtCmds.AccIntfFunc deliverer);
      
      BackgroundStyleState okPressedCmd(BackgroundStyleState state, 
                       BackgroundStyleExtCmds.AccIntfFunc deliverer);
      
      BackgroundStyleState cancelPressedCmd(BackgroundStyleState state, 
                       BackgroundStyleExtCmds.AccIntfFunc deliverer);
    }
  }
}
