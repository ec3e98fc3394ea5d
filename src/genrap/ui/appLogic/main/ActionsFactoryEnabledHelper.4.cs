using ocean.models;
using genrap.logic.intf.appliers;
namespace genrap.ui.appLogic.main
{
	
	public partial class ActionsFactoryEnabledHelper
	{
		
		// Inner classes
	
		public partial class lm : Filter
		{
		}
		/// <summary>
		/// Each command gets its own filter class even when the flag is shared. ln and me both read
		/// the vertical grid wall flag.
		/// </summary>
		public class ln : Filter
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
		public class lo : Filter
		{
			public virtual object filter(object o)
			{
				// lo, mf and mg all read the X axis visibility flag.
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartAxeXVisible());
				return a;
			}
		}
		public class lp : Filter
		{
			public virtual object filter(object o)
			{
				// lp and mh read the X axis labels flag, and lr and ml read the Y axis labels
				// flag.
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartAxeXLabelsVisible());
				return a;
			}
		}
		public class lq : Filter
		{
			public virtual object filter(object o)
			{
				// lq, mi, mj and mk all read the Y axis visibility flag.
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartAxeYVisible());
				return a;
			}
		}
		public class lr : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartAxeYLabelsVisible());
				return a;
			}
		}
		public class lt : Filter
		{
			public virtual object filter(object o)
			{
				// lt, lu, lv, lw, mc, mo, mp, mq and mr all return getIsChart. Each is its own
				// class, so editing one leaves the others unchanged.
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChart());
				return a;
			}
		}
		public class lu : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChart());
				return a;
			}
		}
		public class lv : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChart());
				return a;
			}
		}
		public class lw : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChart());
				return a;
			}
		}
		public class lx : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartHGridVisible());
				return a;
			}
		}
		public class ly : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartHGridWallVisible());
				return a;
			}
		}
		public class lz : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartLegendVisible());
				return a;
			}
		}
		public class ma : Filter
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
		public class mb : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartTitleVisible());
				return a;
			}
		}
		public class mc : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChart());
				return a;
			}
		}
		public class md : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartVGridVisible());
				return a;
			}
		}
		public class me : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartVGridWallVisible());
				return a;
			}
		}
		public class mf : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartAxeXVisible());
				return a;
			}
		}
		public class mg : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartAxeXVisible());
				return a;
			}
		}
		public class mh : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartAxeXLabelsVisible());
				return a;
			}
		}
		public class mi : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartAxeYVisible());
				return a;
			}
		}
		public class mj : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartAxeYVisible());
				return a;
			}
		}
		public class mk : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartAxeYVisible());
				return a;
			}
		}
		public class ml : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChartAxeYLabelsVisible());
				return a;
			}
		}
		public class mn : Filter
		{
			public virtual object filter(object o)
			{
				// This is the only filter here that reads getCanChangeGridIntoChart. Every other
				// one reads getIsChart or a chart visibility flag.
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getCanChangeGridIntoChart());
				return a;
			}
		}
		public class mo : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChart());
				return a;
			}
		}
		public class mp : Filter
		{
			public virtual object filter(object o)
			{
				object a = genrap.ui.appLogic.helpers.BoolOptionHelper.asBoolean(((AppActionsEnabled)o).getLogic().getIsChart());
				return a;
			}
		}
		public class mq : Filter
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
