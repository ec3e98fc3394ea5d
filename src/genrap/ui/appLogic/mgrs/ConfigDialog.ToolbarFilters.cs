// The toolbar-flag filters and flip procs of the configuration dialog that
// ConfigDialog.HistoryAndFlags.cs names.
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.config;
using ocean.models;
using ocean.common;

namespace genrap.ui.appLogic.mgrs
{
  public partial class ConfigDialog
  {
    /// <summary>
    /// Command object for the format toolbar entry. run forwards to the enclosing dialog's
    /// doFlipShowFormatTlb, so the toggle logic stays in ConfigDialog and this class holds nothing
    /// but the dialog reference.
    /// </summary>
    [InnerAttribute()]
	[JavaInterfaces("1;ocean/common/Proc;")]
	[JavaFlags(32)]
    public class FlipShowFormatTlbProc : Proc
    {
      public virtual void run()
      {
        // The flip itself is done by the dialog. This proc adds nothing before or after the call,
        // so any state or check belongs to doFlipShowFormatTlb.
        enclosing.doFlipShowFormatTlb();
      }
      public FlipShowFormatTlbProc(ConfigDialog _enclosing)
      {
        this.enclosing = _enclosing;
        // The getClass call runs only when the dialog passed in is null, and its result is
        // discarded. For a non-null dialog the constructor just stores it. Every constructor in
        // this file repeats this check.
        if (_enclosing == null)
          ObjectImpl.getClass((Object)(_enclosing));
      }

	  /// <summary>
	  /// The dialog that run forwards to. Within this class only the constructor assigns it, so
	  /// each proc stays bound to one dialog.
	  /// </summary>
	  [EditorBrowsableAttribute(EditorBrowsableState.Never)]
	[JavaFlags(32770)]
      private ConfigDialog enclosing;
    }

    /// <summary>
    /// Turns a ToolbarFlags value into the option form of its table-and-border flag, using the
    /// shared ConfigDialog.asBoolOption. The toolbar filters in this file differ only in which
    /// ToolbarFlags getter they read.
    /// </summary>
    [InnerAttribute()]
	[JavaInterfaces("1;ocean/models/Filter;")]
	[JavaFlags(32)]
    public class TableAndBorderTlbFilter : Filter
    {
      /// <summary>
      /// Computes the result afresh from the argument on every call and caches nothing, so the
      /// returned option follows whatever flags value it is handed.
      /// </summary>
      public virtual Object filter(Object o)
      {
        // The cast limits the filter to ToolbarFlags input. Another type raises
        // InvalidCastException, and a null input passes the cast but then fails with a
        // NullReferenceException at the getter call.
        ToolbarFlags flags = ((ToolbarFlags)(o));
        // The filter only reads the flag and returns the converted value. It makes no change to
        // the flags object it was given.
        return ConfigDialog.asBoolOption(flags.getTableAndBorder());
      }
      public TableAndBorderTlbFilter(ConfigDialog _enclosing)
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
    /// Counterpart of TableAndBorderTlbFilter: the filter reports the table-and-border flag, and
    /// this proc asks the dialog to flip it through doFlipShowTableAndBorderTlb.
    /// </summary>
    [InnerAttribute()]
	[JavaInterfaces("1;ocean/common/Proc;")]
	[JavaFlags(32)]
    public class FlipShowTableAndBorderTlbProc : Proc
    {
      public virtual void run()
      {
        // Runs on each trigger of the command, and each run calls the dialog's flip again.
        enclosing.doFlipShowTableAndBorderTlb();
      }
      public FlipShowTableAndBorderTlbProc(ConfigDialog _enclosing)
      {
        this.enclosing = _enclosing;
        // Same null handling as in FlipShowFormatTlbProc.
        if (_enclosing == null)
          ObjectImpl.getClass((Object)(_enclosing));
      }

	  [EditorBrowsableAttribute(EditorBrowsableState.Never)]
	[JavaFlags(32770)]
      private ConfigDialog enclosing;
    }

    /// <summary>
    /// Reads the charts flag of a ToolbarFlags and converts it with ConfigDialog.asBoolOption, like
    /// the other toolbar filters.
    /// </summary>
    [InnerAttribute()]
	[JavaInterfaces("1;ocean/models/Filter;")]
	[JavaFlags(32)]
    public class ChartsTlbFilter : Filter
    {
      public virtual Object filter(Object o)
      {
        ToolbarFlags flags = ((ToolbarFlags)(o));
        return ConfigDialog.asBoolOption(flags.getCharts());
      }
      public ChartsTlbFilter(ConfigDialog _enclosing)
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
    /// Flip command paired with ChartsTlbFilter. run leaves the whole change to
    /// doFlipShowChartsTlb.
    /// </summary>
    [InnerAttribute()]
	[JavaInterfaces("1;ocean/common/Proc;")]
	[JavaFlags(32)]
    public class FlipShowChartsTlbProc : Proc
    {
      public virtual void run()
      {
        enclosing.doFlipShowChartsTlb();
      }
      public FlipShowChartsTlbProc(ConfigDialog _enclosing)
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
    /// Option view of the data-advance flag, read through getDataAdvance and converted by
    /// asBoolOption.
    /// </summary>
    [InnerAttribute()]
	[JavaInterfaces("1;ocean/models/Filter;")]
	[JavaFlags(32)]
    public class DataAdvanceTlbFilter : Filter
    {
      public virtual Object filter(Object o)
      {
        ToolbarFlags flags = ((ToolbarFlags)(o));
        return ConfigDialog.asBoolOption(flags.getDataAdvance());
      }
      public DataAdvanceTlbFilter(ConfigDialog _enclosing)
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
    /// Flip command paired with DataAdvanceTlbFilter, forwarding to doFlipShowDataAdvanceTlb.
    /// </summary>
    [InnerAttribute()]
	[JavaInterfaces("1;ocean/common/Proc;")]
	[JavaFlags(32)]
    public class FlipShowDataAdvanceTlbProc : Proc
    {
      public virtual void run()
      {
        enclosing.doFlipShowDataAdvanceTlb();
      }
      public FlipShowDataAdvanceTlbProc(ConfigDialog _enclosing)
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
    /// Option view of the Expr toolbar flag, read through getExpr.
    /// </summary>
    [InnerAttribute()]
	[JavaInterfaces("1;ocean/models/Filter;")]
	[JavaFlags(32)]
    public class ExprTlbFilter : Filter
    {
      public virtual Object filter(Object o)
      {
        ToolbarFlags flags = ((ToolbarFlags)(o));
        return ConfigDialog.asBoolOption(flags.getExpr());
      }
      public ExprTlbFilter(ConfigDialog _enclosing)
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
    /// Flip command paired with ExprTlbFilter, forwarding to doFlipShowExprTlb.
    /// </summary>
    [InnerAttribute()]
	[JavaInterfaces("1;ocean/common/Proc;")]
	[JavaFlags(32)]
    public class FlipShowExprTlbProc : Proc
    {
      public virtual void run()
      {
        enclosing.doFlipShowExprTlb();
      }
      public FlipShowExprTlbProc(ConfigDialog _enclosing)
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
    /// Option view of the View toolbar flag, read through getView.
    /// </summary>
    [InnerAttribute()]
	[JavaInterfaces("1;ocean/models/Filter;")]
	[JavaFlags(32)]
    public class ViewTlbFilter : Filter
    {
      public virtual Object filter(Object o)
      {
        ToolbarFlags flags = ((ToolbarFlags)(o));
        return ConfigDialog.asBoolOption(flags.getView());
      }
      public ViewTlbFilter(ConfigDialog _enclosing)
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
    /// Flip command paired with ViewTlbFilter, forwarding to doFlipShowViewTlb.
    /// </summary>
    [InnerAttribute()]
	[JavaInterfaces("1;ocean/common/Proc;")]
	[JavaFlags(32)]
    public class FlipShowViewTlbProc : Proc
    {
      public virtual void run()
      {
        enclosing.doFlipShowViewTlb();
      }
      public FlipShowViewTlbProc(ConfigDialog _enclosing)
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
    /// Option view of the Oddl toolbar flag, read through getOddl.
    /// </summary>
    [InnerAttribute()]
	[JavaInterfaces("1;ocean/models/Filter;")]
	[JavaFlags(32)]
    public class OddlTlbFilter : Filter
    {
      public virtual Object filter(Object o)
      {
        ToolbarFlags flags = ((ToolbarFlags)(o));
        return ConfigDialog.asBoolOption(flags.getOddl());
      }
      public OddlTlbFilter(ConfigDialog _enclosing)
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
    /// Flip command paired with OddlTlbFilter, forwarding to doFlipShowOddlTlb.
    /// </summary>
    [InnerAttribute()]
	[JavaInterfaces("1;ocean/common/Proc;")]
	[JavaFlags(32)]
    public class FlipShowOddlTlbProc : Proc
    {
      public virtual void run()
      {
        enclosing.doFlipShowOddlTlb();
      }
      public FlipShowOddlTlbProc(ConfigDialog _enclosing)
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
    /// Option view of the advanced-format toolbar flag, read through getAdvancedFormat.
    /// </summary>
    [InnerAttribute()]
	[JavaInterfaces("1;ocean/models/Filter;")]
	[JavaFlags(32)]
    public class AdvancedFormatTlbFilter : Filter
    {
      public virtual Object filter(Object o)
      {
        ToolbarFlags flags = ((ToolbarFlags)(o));
        return ConfigDialog.asBoolOption(flags.getAdvancedFormat());
      }
      public AdvancedFormatTlbFilter(ConfigDialog _enclosing)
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
    /// Flip command paired with AdvancedFormatTlbFilter, forwarding to doFlipShowAdvancedFormatTlb.
    /// </summary>
    [InnerAttribute()]
	[JavaInterfaces("1;ocean/common/Proc;")]
	[JavaFlags(32)]
    public class FlipShowAdvancedFormatTlbProc : Proc
    {
      public virtual void run()
      {
        enclosing.doFlipShowAdvancedFormatTlb();
      }
      public FlipShowAdvancedFormatTlbProc(ConfigDialog _enclosing)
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
    /// Option view of the Page toolbar flag, read through getPage.
    /// </summary>
    [InnerAttribute()]
	[JavaInterfaces("1;ocean/models/Filter;")]
	[JavaFlags(32)]
    public class PageTlbFilter : Filter
    {
      public virtual Object filter(Object o)
      {
        ToolbarFlags flags = ((ToolbarFlags)(o));
        return ConfigDialog.asBoolOption(flags.getPage());
      }
      public PageTlbFilter(ConfigDialog _enclosing)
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
    /// Flip command paired with PageTlbFilter, forwarding to doFlipShowPageTlb.
    /// </summary>
    [InnerAttribute()]
	[JavaInterfaces("1;ocean/common/Proc;")]
	[JavaFlags(32)]
    public class FlipShowPageTlbProc : Proc
    {
      public virtual void run()
      {
        enclosing.doFlipShowPageTlb();
      }
      public FlipShowPageTlbProc(ConfigDialog _enclosing)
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
