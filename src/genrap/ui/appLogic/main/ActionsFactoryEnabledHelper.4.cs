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
			public virtual object filter(object o)
			{
				// The argument must be an AppActionsEnabled. Any other type throws
				// InvalidCastException, and null fails at getLogic(). The option read from the
				// logic goes through BoolOptionHelper.asBoolean before it is returned as object.
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartVGridWallVisible());
				return a;
			}
		}
		public class ChartDeleteXAxisFilter : Filter
		{
			public virtual object filter(object o)
			{
				// ChartDeleteXAxisFilter, ChartEditXAxisFilter and ChartEditXAxisContextFilter all
				// read the X axis visibility flag.
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartAxeXVisible());
				return a;
			}
		}
		public class ChartDeleteXLabelFilter : Filter
		{
			public virtual object filter(object o)
			{
				// ChartDeleteXLabelFilter and ChartEditXLabelFilter read the X axis labels flag,
				// and ChartDeleteYLabelFilter and ChartEditYLabelFilter read the Y axis labels
				// flag.
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartAxeXLabelsVisible());
				return a;
			}
		}
		public class ChartDeleteYAxisFilter : Filter
		{
			public virtual object filter(object o)
			{
				// ChartDeleteYAxisFilter, ChartEditYAxisFilter, ChartEditYAxisContextFilter and
				// UnusedChartAxeYVisibleFilter all read the Y axis visibility flag.
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartAxeYVisible());
				return a;
			}
		}
		public class ChartDeleteYLabelFilter : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartAxeYLabelsVisible());
				return a;
			}
		}
		public class ChartEditDataFilter : Filter
		{
			public virtual object filter(object o)
			{
				// ChartEditDataFilter, ChartEditDataAreaFilter, ChartEditFormattingFilter,
				// UnusedIsChartFilter, ChartEditTypeFilter, ChartLineTypeFilter,
				// ChartPieTypeFilter, ChartStackedBarTypeFilter and mr all return getIsChart. Each
				// is its own class, so editing one leaves the others unchanged.
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChart());
				return a;
			}
		}
		public class ChartEditDataAreaFilter : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChart());
				return a;
			}
		}
		public class ChartEditFormattingFilter : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChart());
				return a;
			}
		}
		public class UnusedIsChartFilter : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChart());
				return a;
			}
		}
		public class ChartEditHGridFilter : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartHGridVisible());
				return a;
			}
		}
		public class ChartEditHGridWallFilter : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartHGridWallVisible());
				return a;
			}
		}
		public class ChartEditLegendFilter : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartLegendVisible());
				return a;
			}
		}
		public class ChartEditSeriesFilter : Filter
		{
			public virtual object filter(object o)
			{
				// A null argument passes this cast and then fails when getEditChartSerieEnabled is
				// called.
				AppActionsEnabled a = (AppActionsEnabled)o;
				// Unlike the other filters, this one reads the flag from AppActionsEnabled itself
				// rather than from getLogic(). It boxes the primitive result as a
				// java.lang.Boolean from the J# runtime so it can be returned as object.
				object b = new java.lang.Boolean(a.getEditChartSerieEnabled());
				return b;
			}
		}
		public class ChartEditTitleFilter : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartTitleVisible());
				return a;
			}
		}
		public class ChartEditTypeFilter : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChart());
				return a;
			}
		}
		public class ChartEditVGridFilter : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartVGridVisible());
				return a;
			}
		}
		public class ChartEditVGridWallFilter : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartVGridWallVisible());
				return a;
			}
		}
		public class ChartEditXAxisFilter : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartAxeXVisible());
				return a;
			}
		}
		public class ChartEditXAxisContextFilter : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartAxeXVisible());
				return a;
			}
		}
		public class ChartEditXLabelFilter : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartAxeXLabelsVisible());
				return a;
			}
		}
		public class ChartEditYAxisFilter : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartAxeYVisible());
				return a;
			}
		}
		public class ChartEditYAxisContextFilter : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartAxeYVisible());
				return a;
			}
		}
		public class UnusedChartAxeYVisibleFilter : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartAxeYVisible());
				return a;
			}
		}
		public class ChartEditYLabelFilter : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartAxeYLabelsVisible());
				return a;
			}
		}
		public class GridIntoChartFilter : Filter
		{
			public virtual object filter(object o)
			{
				// This is the only filter here that reads getCanChangeGridIntoChart. Every other
				// one reads getIsChart or a chart visibility flag.
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getCanChangeGridIntoChart());
				return a;
			}
		}
		public class ChartLineTypeFilter : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChart());
				return a;
			}
		}
		public class ChartPieTypeFilter : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChart());
				return a;
			}
		}
		public class ChartStackedBarTypeFilter : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChart());
				return a;
			}
		}
		public partial class mr : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChart());
				return a;
			}
		}
	
	}
}
