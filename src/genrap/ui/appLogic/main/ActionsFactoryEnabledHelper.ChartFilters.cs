/*
 * Decides whether chart commands are enabled. Each nested Filter casts the object it is given to
 * AppActionsEnabled and reads one flag, mostly from the object returned by getLogic(). The flag
 * goes through BoolOptionHelper.asBoolean, and its result is returned as a plain object rather
 * than a bool. The filters keep no fields and share only the AppActionsEnabled instance passed in,
 * so their calls need no particular order. ChartEditSeriesFilter instead reads a method of
 * AppActionsEnabled itself.
 */
using ocean.models;
using genrap.logic.intf.appliers;
namespace genrap.ui.appLogic.main
{
	
	public partial class ActionsFactoryEnabledHelper
	{
		
		// Inner classes
	
		public partial class ChartDeleteVGridFilter : Filter
		{
		}
		/// <summary>
		/// Each command gets its own filter class even when the flag is shared.
		/// ChartDeleteVGridWallFilter and ChartEditVGridWallFilter both read the vertical grid wall
		/// flag.
		/// </summary>
		public class ChartDeleteVGridWallFilter : Filter
		{
			/// <summary>
			/// Returns object, not bool, so callers must unbox or cast the result themselves.
			/// </summary>
			public virtual object filter(object o)
			{
				// A null o passes the cast but fails on getLogic() with a NullReferenceException.
				// An o of any other type throws InvalidCastException. Every filter below uses the
				// same cast, so each has these failure cases.
				return genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartVGridWallVisible());
			}
		}
		/// <summary>
		/// Enables X axis deletion only while the X axis is shown.
		/// </summary>
		public class ChartDeleteXAxisFilter : Filter
		{
			public virtual object filter(object o)
			{
				// ChartDeleteXAxisFilter, ChartEditXAxisFilter and ChartEditXAxisContextFilter all
				// read the X axis visibility flag.
				return genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartAxeXVisible());
			}
		}
		/// <summary>
		/// Deleting X axis labels is enabled only while those labels are shown.
		/// </summary>
		public class ChartDeleteXLabelFilter : Filter
		{
			public virtual object filter(object o)
			{
				// ChartDeleteXLabelFilter and ChartEditXLabelFilter read the X axis labels flag,
				// and ChartDeleteYLabelFilter and ChartEditYLabelFilter read the Y axis labels
				// flag.
				return genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartAxeXLabelsVisible());
			}
		}
		/// <summary>
		/// Same pattern as ChartDeleteXAxisFilter, for the Y axis flag.
		/// </summary>
		public class ChartDeleteYAxisFilter : Filter
		{
			public virtual object filter(object o)
			{
				// ChartDeleteYAxisFilter, ChartEditYAxisFilter, ChartEditYAxisContextFilter and
				// UnusedChartAxeYVisibleFilter all read the Y axis visibility flag.
				return genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartAxeYVisible());
			}
		}
		/// <summary>
		/// Counterpart of ChartDeleteXLabelFilter for the Y axis labels.
		/// </summary>
		public class ChartDeleteYLabelFilter : Filter
		{
			public virtual object filter(object o)
			{
				return genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartAxeYLabelsVisible());
			}
		}
		/// <summary>
		/// Enabled whenever the current item is a chart, whatever its visible parts are.
		/// </summary>
		public class ChartEditDataFilter : Filter
		{
			public virtual object filter(object o)
			{
				// ChartEditDataFilter, ChartEditDataAreaFilter, ChartEditFormattingFilter,
				// UnusedIsChartFilter, ChartEditTypeFilter, ChartLineTypeFilter,
				// ChartPieTypeFilter, ChartStackedBarTypeFilter and ChartToggle3dFilter all return
				// getIsChart. Each is its own class, so editing one leaves the others unchanged.
				return genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChart());
			}
		}
		public class ChartEditDataAreaFilter : Filter
		{
			public virtual object filter(object o)
			{
				return genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChart());
			}
		}
		public class ChartEditFormattingFilter : Filter
		{
			public virtual object filter(object o)
			{
				return genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChart());
			}
		}
		public class UnusedIsChartFilter : Filter
		{
			public virtual object filter(object o)
			{
				return genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChart());
			}
		}
		/// <summary>
		/// The horizontal grid flag is read only here; no delete filter for it appears in this
		/// file.
		/// </summary>
		public class ChartEditHGridFilter : Filter
		{
			public virtual object filter(object o)
			{
				return genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartHGridVisible());
			}
		}
		/// <summary>
		/// Reads the horizontal grid wall flag, separate from the plain horizontal grid flag read
		/// by ChartEditHGridFilter.
		/// </summary>
		public class ChartEditHGridWallFilter : Filter
		{
			public virtual object filter(object o)
			{
				return genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartHGridWallVisible());
			}
		}
		/// <summary>
		/// Enables legend editing only while the legend is shown.
		/// </summary>
		public class ChartEditLegendFilter : Filter
		{
			public virtual object filter(object o)
			{
				return genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartLegendVisible());
			}
		}
		/// <summary>
		/// Unlike the others, this filter does not go through getLogic() or BoolOptionHelper.
		/// </summary>
		public class ChartEditSeriesFilter : Filter
		{
			public virtual object filter(object o)
			{
				// Same cast as the other filters, so a wrong type still throws
				// InvalidCastException.
				AppActionsEnabled a = (AppActionsEnabled)o;
				// Wraps the value in a new java.lang.Boolean directly, where the other filters use
				// BoolOptionHelper.asBoolean. A change to one conversion does not reach the other.
				return new java.lang.Boolean(a.getEditChartSerieEnabled());
			}
		}
		public class ChartEditTitleFilter : Filter
		{
			public virtual object filter(object o)
			{
				// Title editing follows the title visibility flag, so a hidden title cannot be
				// edited.
				return genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartTitleVisible());
			}
		}
		public class ChartEditTypeFilter : Filter
		{
			public virtual object filter(object o)
			{
				return genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChart());
			}
		}
		/// <summary>
		/// Pairs with ChartEditHGridFilter, reading the vertical grid flag.
		/// </summary>
		public class ChartEditVGridFilter : Filter
		{
			public virtual object filter(object o)
			{
				return genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartVGridVisible());
			}
		}
		public class ChartEditVGridWallFilter : Filter
		{
			public virtual object filter(object o)
			{
				return genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartVGridWallVisible());
			}
		}
		public class ChartEditXAxisFilter : Filter
		{
			public virtual object filter(object o)
			{
				return genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartAxeXVisible());
			}
		}
		/// <summary>
		/// Reads the same flag as ChartEditXAxisFilter, so both change state together.
		/// </summary>
		public class ChartEditXAxisContextFilter : Filter
		{
			public virtual object filter(object o)
			{
				return genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartAxeXVisible());
			}
		}
		public class ChartEditXLabelFilter : Filter
		{
			public virtual object filter(object o)
			{
				return genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartAxeXLabelsVisible());
			}
		}
		public class ChartEditYAxisFilter : Filter
		{
			public virtual object filter(object o)
			{
				return genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartAxeYVisible());
			}
		}
		/// <summary>
		/// Same flag as ChartEditYAxisFilter; a separate class lets the context entry differ later
		/// without touching it.
		/// </summary>
		public class ChartEditYAxisContextFilter : Filter
		{
			public virtual object filter(object o)
			{
				return genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartAxeYVisible());
			}
		}
		public class UnusedChartAxeYVisibleFilter : Filter
		{
			public virtual object filter(object o)
			{
				return genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartAxeYVisible());
			}
		}
		public class ChartEditYLabelFilter : Filter
		{
			public virtual object filter(object o)
			{
				return genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartAxeYLabelsVisible());
			}
		}
		/// <summary>
		/// Reads getCanChangeGridIntoChart rather than getIsChart, so it can be enabled when the
		/// current item is not yet a chart.
		/// </summary>
		public class GridIntoChartFilter : Filter
		{
			public virtual object filter(object o)
			{
				return genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getCanChangeGridIntoChart());
			}
		}
		/// <summary>
		/// Switching to a line chart is allowed only when a chart is already present.
		/// </summary>
		public class ChartLineTypeFilter : Filter
		{
			public virtual object filter(object o)
			{
				return genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChart());
			}
		}
		/// <summary>
		/// Same getIsChart test as ChartLineTypeFilter, for the pie type.
		/// </summary>
		public class ChartPieTypeFilter : Filter
		{
			public virtual object filter(object o)
			{
				return genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChart());
			}
		}
		/// <summary>
		/// Same getIsChart test, for the stacked bar type.
		/// </summary>
		public class ChartStackedBarTypeFilter : Filter
		{
			public virtual object filter(object o)
			{
				return genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChart());
			}
		}
		public partial class ChartToggle3dFilter : Filter
		{
			/// <summary>
			/// Toggling 3D depends only on the getIsChart flag, not on the current chart type.
			/// </summary>
			public virtual object filter(object o)
			{
				return genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChart());
			}
		}
	
	}
}
