/*
 * Nested adapter classes let ConfigDialog plug into the ocean model layer by implementing its
 * Filter, Proc and ArgProc interfaces. The filters turn a source value into the form a view shows:
 * a selected path option, the FullConfig history, or one field of VisualFlags or ToolbarFlags. The
 * procs do not change state themselves; each forwards to a do* method on the dialog. Every class
 * gets its dialog through its constructor and keeps it in a private enclosing field. Each filter
 * casts its argument directly, so the model it is attached to must supply exactly the expected
 * type, or the cast throws InvalidCastException.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.config;
using ocean.controllers;
using ocean.models;
using ocean.common;
using genrap.ui.compLib.@base;
using genrap.ui.appLogic;

namespace genrap.ui.appLogic.mgrs
{
  
  public partial class ConfigDialog: AppXLogicMgr
  {
	/// <summary>
	/// A FilterModel that also remembers the dialog it belongs to; the model and filter arguments
	/// go unchanged to the FilterModel base constructor.
	/// </summary>
	[JavaFlags(32)]
    [InnerAttribute()]
    public class DialogFilterModel : FilterModel
    {
      /// <summary>
      /// The base constructor runs before the enclosing field is assigned, so nothing the base does
      /// can reach the dialog through this class.
      /// </summary>
      public DialogFilterModel(ConfigDialog _enclosing, Model model, Filter modelFilter)
        : base(model, modelFilter)
      {
        this.enclosing = _enclosing;
        // Every constructor in this file repeats this check; the branch runs only when no dialog
        // was passed, and its only action is to hand that null reference to ObjectImpl.getClass.
        if (_enclosing == null)
          ObjectImpl.getClass((Object)(_enclosing));
      }

	  /// <summary>
	  /// The dialog that created this model, assigned once in the constructor.
	  /// </summary>
	  [EditorBrowsableAttribute(EditorBrowsableState.Never)]
	[JavaFlags(32770)]
      private ConfigDialog enclosing;
    }

    /// <summary>
    /// Reports whether an ObjectOption holds a real path, so a view can tell whether a path is
    /// selected.
    /// </summary>
    [InnerAttribute()]
	[JavaInterfaces("1;ocean/models/Filter;")]
	[JavaFlags(32)]
    public class PathSelectedFilter : Filter
    {
      /// <summary>
      /// The input has three states: a value, none, or neither. For example, a value whose path
      /// ConfigDialog.isNone rejects gives false, any other path gives true, and an empty option
      /// gives false.
      /// </summary>
      public virtual Object filter(Object o)
      {
        ObjectOption option = ((ObjectOption)(o));
        Object result;
        if (option.isValue())
        {
          FSPath path = ((FSPath)(option.asValue()));
          // The result is a boxed java.lang.Boolean, not a C# bool, because filter returns Object.
          result = new java.lang.Boolean(!ConfigDialog.isNone(path));
        }
        else if (option.isNone())
        {
          result = new java.lang.Boolean(false);
        }
        else
        {
          // An option that is neither a value nor none is reported through Err.errM rather than
          // treated as false.
          throw Err.errM(option);
        }
        return result;
      }
      public PathSelectedFilter(ConfigDialog _enclosing)
      {
        this.enclosing = _enclosing;
        if (_enclosing == null)
          ObjectImpl.getClass((Object)(_enclosing));
      }

	  [EditorBrowsableAttribute(EditorBrowsableState.Never)]
	[JavaFlags(32770)]
      private ConfigDialog enclosing;
    }

    /// <summary>
    /// Removes the currently selected path from the UFS history through the dialog.
    /// </summary>
    [InnerAttribute()]
	[JavaInterfaces("1;ocean/common/Proc;")]
	[JavaFlags(32)]
    public class DelFromUfsHistProc : Proc
    {
      /// <summary>
      /// The model holding the selection; it is read each time run is called, not at construction,
      /// so the proc always acts on the current selection.
      /// </summary>
      [JavaFlags(16)]
      public readonly SimpleModel selection;

      public virtual void run()
      {
        // The model must hold an ObjectOption, or this cast throws.
        ObjectOption option = ((ObjectOption)(this.selection.get()));
        if (option.isValue())
        {
          FSPath path = ((FSPath)(option.asValue()));
          // The selection model itself is also passed, so doDelFromUfsHist has access to it as
          // well as to the path.
          enclosing.doDelFromUfsHist(path, this.selection);
        }
        else if (!option.isNone())
        {
          // An empty option is a silent no-op; only an option in neither state raises an error.
          throw Err.errM(option);
        }
      }

      /// <summary>
      /// The model argument is stored as selection after the dialog is stored.
      /// </summary>
      public DelFromUfsHistProc(ConfigDialog _enclosing
        , SimpleModel model)
      {
        this.enclosing = _enclosing;
        if (_enclosing == null)
          ObjectImpl.getClass((Object)(_enclosing));
        this.selection = model;
      }

	  [EditorBrowsableAttribute(EditorBrowsableState.Never)]
	[JavaFlags(32770)]
      private ConfigDialog enclosing;
    }

    /// <summary>
    /// Turns a full configuration into the array form of its UFS path history, for list-style
    /// views.
    /// </summary>
    [InnerAttribute()]
	[JavaInterfaces("1;ocean/models/Filter;")]
	[JavaFlags(32)]
    public class UfsHistoryFilter : Filter
    {
      public virtual Object filter(Object o)
      {
        // The history is always taken from the config object that arrives, so the result follows
        // whatever FullConfig the source model holds.
        FullConfig cfg = ((FullConfig)(o));
        FSPathHistory ufsHist = cfg.getConfig().getUfsHistory();
        // The conversion is the dialog's static convertUfsToArr; this filter only finds the
        // history and passes it on.
        return ConfigDialog.convertUfsToArr(ufsHist);
      }
      public UfsHistoryFilter(ConfigDialog _enclosing)
      {
        this.enclosing = _enclosing;
        if (_enclosing == null)
          ObjectImpl.getClass((Object)(_enclosing));
      }
	  
	  [EditorBrowsableAttribute(EditorBrowsableState.Never)]
	[JavaFlags(32770)]
      private ConfigDialog enclosing;
    }

    /// <summary>
    /// Receives an export path as an untyped argument and gives it to the dialog.
    /// </summary>
    [InnerAttribute()]
	[JavaInterfaces("1;ocean/common/ArgProc;")]
	[JavaFlags(32)]
    public class SetExportPathProc : ArgProc
    {
      public virtual void run(Object param)
      {
        // The argument goes through VerifierFix.genCastToString before doSetExportPath sees it, so
        // callers may pass any Object that this helper accepts.
        enclosing.doSetExportPath(VerifierFix.genCastToString(param));
      }
      public SetExportPathProc(ConfigDialog _enclosing)
      {
        this.enclosing = _enclosing;
        if (_enclosing == null)
          ObjectImpl.getClass((Object)(_enclosing));
      }

	  [EditorBrowsableAttribute(EditorBrowsableState.Never)]
	[JavaFlags(32770)]
      private ConfigDialog enclosing;
	  }

    /// <summary>
    /// Same pattern as SetExportPathProc, but for the images path.
    /// </summary>
    [InnerAttribute()]
	[JavaInterfaces("1;ocean/common/ArgProc;")]
	[JavaFlags(32)]
    public class SetImagesPathProc : ArgProc
    {
      public virtual void run(Object param)
      {
        // The conversion works as in SetExportPathProc; only the target method differs.
        enclosing.doSetImagesPath(VerifierFix.genCastToString(param));
      }
      public SetImagesPathProc(ConfigDialog _enclosing)
      {
        this.enclosing = _enclosing;
        if (_enclosing == null)
          ObjectImpl.getClass((Object)(_enclosing));
      }

	  [EditorBrowsableAttribute(EditorBrowsableState.Never)]
	[JavaFlags(32770)]
      private ConfigDialog enclosing;
    }

    /// <summary>
    /// Clears the UFS history through the dialog and carries a follow-up proc.
    /// </summary>
    [InnerAttribute()]
	[JavaInterfaces("1;ocean/common/Proc;")]
	[JavaFlags(32)]
    public class ClearUfsHistProc : Proc
    {
      /// <summary>
      /// The continuation handed to doClearUfsHist; when or whether it runs is decided by that
      /// method, not here.
      /// </summary>
      [JavaFlags(16)]
      public readonly Proc next;

      public virtual void run()
      {
        // The next proc is passed on, not invoked here, so this class never runs it itself.
        enclosing.doClearUfsHist(this.next);
      }

      /// <summary>
      /// The r argument becomes next and cannot be changed after construction.
      /// </summary>
      public ClearUfsHistProc(ConfigDialog _enclosing
        , Proc r)
      {
        this.enclosing = _enclosing;
        if (_enclosing == null)
          ObjectImpl.getClass((Object)(_enclosing));
        this.next = r;
      }

	  [EditorBrowsableAttribute(EditorBrowsableState.Never)]
	[JavaFlags(32770)]
      private ConfigDialog enclosing;
    }

    /// <summary>
    /// The ShowAllVariablesFilter and FlipShowAllVariablesProc pair reads and toggles one visual
    /// flag; the other Show*Filter and FlipShow*Proc pairs below follow the same pattern.
    /// </summary>
    [InnerAttribute()]
	[JavaInterfaces("1;ocean/models/Filter;")]
	[JavaFlags(32)]
    public class ShowAllVariablesFilter : Filter
    {
      /// <summary>
      /// The source must supply VisualFlags; the chosen flag is wrapped by
      /// ConfigDialog.asBoolOption so it matches the option shape the dialog's other filters use.
      /// </summary>
      public virtual Object filter(Object o)
      {
        VisualFlags flags = ((VisualFlags)(o));
        return ConfigDialog.asBoolOption(flags.getShowAllVariables());
      }
      public ShowAllVariablesFilter(ConfigDialog _enclosing)
      {
        this.enclosing = _enclosing;
        if (_enclosing == null)
          ObjectImpl.getClass((Object)(_enclosing));
      }

	  [EditorBrowsableAttribute(EditorBrowsableState.Never)]
	[JavaFlags(32770)]
      private ConfigDialog enclosing;
    }

    [InnerAttribute()]
	[JavaInterfaces("1;ocean/common/Proc;")]
	[JavaFlags(32)]
    public class FlipShowAllVariablesProc : Proc
    {
      /// <summary>
      /// Takes no argument; the dialog decides the new value from its own current state.
      /// </summary>
      public virtual void run()
      {
        enclosing.doFlipShowAllVariables();
      }
      public FlipShowAllVariablesProc(ConfigDialog _enclosing)
      {
        this.enclosing = _enclosing;
        if (_enclosing == null)
          ObjectImpl.getClass((Object)(_enclosing));
      }

	  [EditorBrowsableAttribute(EditorBrowsableState.Never)]
	[JavaFlags(32770)]
      private ConfigDialog enclosing;
    }

    [InnerAttribute()]
	[JavaInterfaces("1;ocean/models/Filter;")]
	[JavaFlags(32)]
    public class ShowSpecialSignsFilter : Filter
    {
      /// <summary>
      /// Reads only the special-signs flag; the other VisualFlags fields do not affect the result.
      /// </summary>
      public virtual Object filter(Object o)
      {
        VisualFlags flags = ((VisualFlags)(o));
        return ConfigDialog.asBoolOption(flags.getShowSpecialSigns());
      }
      public ShowSpecialSignsFilter(ConfigDialog _enclosing)
      {
        this.enclosing = _enclosing;
        if (_enclosing == null)
          ObjectImpl.getClass((Object)(_enclosing));
      }

	  [EditorBrowsableAttribute(EditorBrowsableState.Never)]
	[JavaFlags(32770)]
      private ConfigDialog enclosing;
    }

    [InnerAttribute()]
	[JavaInterfaces("1;ocean/common/Proc;")]
	[JavaFlags(32)]
    public class FlipShowSpecialSignsProc : Proc
    {
      /// <summary>
      /// The toggle happens entirely in doFlipShowSpecialSigns.
      /// </summary>
      public virtual void run()
      {
        enclosing.doFlipShowSpecialSigns();
      }
      public FlipShowSpecialSignsProc(ConfigDialog _enclosing)
      {
        this.enclosing = _enclosing;
        if (_enclosing == null)
          ObjectImpl.getClass((Object)(_enclosing));
      }

	  [EditorBrowsableAttribute(EditorBrowsableState.Never)]
	[JavaFlags(32770)]
      private ConfigDialog enclosing;
    }

    [InnerAttribute()]
	[JavaInterfaces("1;ocean/models/Filter;")]
	[JavaFlags(32)]
    public class ShowFormulasFilter : Filter
    {
      /// <summary>
      /// Reads only the formulas flag, wrapped the same way as the other visual flags.
      /// </summary>
      public virtual Object filter(Object o)
      {
        VisualFlags flags = ((VisualFlags)(o));
        return ConfigDialog.asBoolOption(flags.getShowFormulas());
      }
      public ShowFormulasFilter(ConfigDialog _enclosing)
      {
        this.enclosing = _enclosing;
        if (_enclosing == null)
          ObjectImpl.getClass((Object)(_enclosing));
      }

	  [EditorBrowsableAttribute(EditorBrowsableState.Never)]
	[JavaFlags(32770)]
      private ConfigDialog enclosing;
    }

    [InnerAttribute()]
	[JavaInterfaces("1;ocean/common/Proc;")]
	[JavaFlags(32)]
    public class FlipShowFormulasProc : Proc
    {
      /// <summary>
      /// The toggle happens entirely in doFlipShowFormulas.
      /// </summary>
      public virtual void run()
      {
        enclosing.doFlipShowFormulas();
      }

      public FlipShowFormulasProc(ConfigDialog _enclosing)
      {
        this.enclosing = _enclosing;
        if (_enclosing == null)
          ObjectImpl.getClass((Object)(_enclosing));
      }

	  [EditorBrowsableAttribute(EditorBrowsableState.Never)]
	[JavaFlags(32770)]
      private ConfigDialog enclosing;
	  }

    [InnerAttribute()]
	[JavaInterfaces("1;ocean/models/Filter;")]
	[JavaFlags(32)]
    public class ShowTableLinesFilter : Filter
    {
      /// <summary>
      /// Reads only the table-lines flag, wrapped the same way as the other visual flags.
      /// </summary>
      public virtual Object filter(Object o)
      {
        VisualFlags flags = ((VisualFlags)(o));
        return ConfigDialog.asBoolOption(flags.getShowTableLines());
      }
      public ShowTableLinesFilter(ConfigDialog _enclosing)
      {
        this.enclosing = _enclosing;
        if (_enclosing == null)
          ObjectImpl.getClass((Object)(_enclosing));
      }

	  [EditorBrowsableAttribute(EditorBrowsableState.Never)]
	[JavaFlags(32770)]
      private ConfigDialog enclosing;
    }

    [InnerAttribute()]
	[JavaInterfaces("1;ocean/common/Proc;")]
	[JavaFlags(32)]
    public class FlipShowTableLinesProc : Proc
    {
      /// <summary>
      /// The toggle happens entirely in doFlipShowTableLines.
      /// </summary>
      public virtual void run()
      {
        enclosing.doFlipShowTableLines();
      }
      public FlipShowTableLinesProc(ConfigDialog _enclosing)
      {
        this.enclosing = _enclosing;
        if (_enclosing == null)
          ObjectImpl.getClass((Object)(_enclosing));
      }

	  [EditorBrowsableAttribute(EditorBrowsableState.Never)]
	[JavaFlags(32770)]
      private ConfigDialog enclosing;
    }

    [InnerAttribute()]
	[JavaInterfaces("1;ocean/models/Filter;")]
	[JavaFlags(32)]
    public class ShowToolboxFilter : Filter
    {
      /// <summary>
      /// Reads only the toolbox flag, wrapped the same way as the other visual flags.
      /// </summary>
      public virtual Object filter(Object o)
      {
        VisualFlags flags = ((VisualFlags)(o));
        return ConfigDialog.asBoolOption(flags.getShowToolbox());
      }
      public ShowToolboxFilter(ConfigDialog _enclosing)
      {
        this.enclosing = _enclosing;
        if (_enclosing == null)
          ObjectImpl.getClass((Object)(_enclosing));
      }

	  [EditorBrowsableAttribute(EditorBrowsableState.Never)]
	[JavaFlags(32770)]
      private ConfigDialog enclosing;
    }

    [InnerAttribute()]
	[JavaInterfaces("1;ocean/common/Proc;")]
	[JavaFlags(32)]
    public class FlipShowToolboxProc : Proc
    {
      /// <summary>
      /// The toggle happens entirely in doFlipShowToolbox.
      /// </summary>
      public virtual void run()
      {
        enclosing.doFlipShowToolbox();
      }
      public FlipShowToolboxProc(ConfigDialog _enclosing)
      {
        this.enclosing = _enclosing;
        if (_enclosing == null)
          ObjectImpl.getClass((Object)(_enclosing));
      }

	  [EditorBrowsableAttribute(EditorBrowsableState.Never)]
	[JavaFlags(32770)]
      private ConfigDialog enclosing;
    }

    /// <summary>
    /// Toolbar filters work like the visual-flag filters, but their source must supply
    /// ToolbarFlags.
    /// </summary>
    [InnerAttribute()]
	[JavaInterfaces("1;ocean/models/Filter;")]
	[JavaFlags(32)]
    public class RepositoryTlbFilter : Filter
    {
      /// <summary>
      /// Reads the repository toolbar flag and returns it through asBoolOption.
      /// </summary>
      public virtual Object filter(Object o)
      {
        ToolbarFlags flags = ((ToolbarFlags)(o));
        return ConfigDialog.asBoolOption(flags.getRepository());
      }
      public RepositoryTlbFilter(ConfigDialog _enclosing)
      {
        this.enclosing = _enclosing;
        if (_enclosing == null)
          ObjectImpl.getClass((Object)(_enclosing));
      }

	  [EditorBrowsableAttribute(EditorBrowsableState.Never)]
	[JavaFlags(32770)]
      private ConfigDialog enclosing;
    }

    [InnerAttribute()]
	[JavaInterfaces("1;ocean/common/Proc;")]
	[JavaFlags(32)]
    public class FlipShowRepositoryTlbProc : Proc
    {

      /// <summary>
      /// The toggle happens entirely in doFlipShowRepositoryTlb.
      /// </summary>
      public virtual void run()
      {
        enclosing.doFlipShowRepositoryTlb();
      }
      public FlipShowRepositoryTlbProc(ConfigDialog _enclosing)
      {
        this.enclosing = _enclosing;
        if (_enclosing == null)
          ObjectImpl.getClass((Object)(_enclosing));
      }

	  [EditorBrowsableAttribute(EditorBrowsableState.Never)]
	[JavaFlags(32770)]
      private ConfigDialog enclosing;
    }

    [InnerAttribute()]
	[JavaInterfaces("1;ocean/models/Filter;")]
	[JavaFlags(32)]
    public class StandardTlbFilter : Filter
    {
      /// <summary>
      /// Reads the standard toolbar flag and returns it through asBoolOption.
      /// </summary>
      public virtual Object filter(Object o)
      {
        ToolbarFlags flags = ((ToolbarFlags)(o));
        return ConfigDialog.asBoolOption(flags.getStandard());
      }
      public StandardTlbFilter(ConfigDialog _enclosing)
      {
        this.enclosing = _enclosing;
        if (_enclosing == null)
          ObjectImpl.getClass((Object)(_enclosing));
      }

	  [EditorBrowsableAttribute(EditorBrowsableState.Never)]
	[JavaFlags(32770)]
      private ConfigDialog enclosing;
    }

    [InnerAttribute()]
	[JavaInterfaces("1;ocean/common/Proc;")]
	[JavaFlags(32)]
    public class FlipShowStandardTlbProc : Proc
    {
      /// <summary>
      /// The toggle happens entirely in doFlipShowStandardTlb.
      /// </summary>
      public virtual void run()
      {
        enclosing.doFlipShowStandardTlb();
      }
      public FlipShowStandardTlbProc(ConfigDialog _enclosing)
      {
        this.enclosing = _enclosing;
        if (_enclosing == null)
          ObjectImpl.getClass((Object)(_enclosing));
      }

	  [EditorBrowsableAttribute(EditorBrowsableState.Never)]
	[JavaFlags(32770)]
      private ConfigDialog enclosing;
    }

    /// <summary>
    /// Reads the format toolbar flag; it also expects ToolbarFlags, so attaching it to a
    /// VisualFlags source makes the cast throw.
    /// </summary>
    [InnerAttribute()]
	[JavaInterfaces("1;ocean/models/Filter;")]
	[JavaFlags(32)]
    public class FormatTlbFilter : Filter
    {
      /// <summary>
      /// The format flag is wrapped by asBoolOption, like every other flag filter here.
      /// </summary>
      public virtual Object filter(Object o)
      {
        ToolbarFlags flags = ((ToolbarFlags)(o));
        return ConfigDialog.asBoolOption(flags.getFormat());
      }
      public FormatTlbFilter(ConfigDialog _enclosing)
      {
        this.enclosing = _enclosing;
        if (_enclosing == null)
          ObjectImpl.getClass((Object)(_enclosing));
      }

	  [EditorBrowsableAttribute(EditorBrowsableState.Never)]
	[JavaFlags(32770)]
      private ConfigDialog enclosing;
	  }
 }
}
