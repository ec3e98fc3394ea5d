/*
 * Represents one chart element in the report object model, holding its schema, its parent element
 * and the chart data evaluated from the data context.
 */
using genrap.geom.chart.intf.types.desc;
using ocean.common;
using genrap.geom.data;
using genrap.geom.data.types;
using genrap.geom.rdom.intf;
using genrap.reportschema.document;

namespace genrap.geom.rdom.impl {

  public class ChartNodeImpl : RDOM.ChartNode {
    public ChartNodeImpl(ContentElemNodeImpl parent, RSChart chart, DataContext data) {
      this.parent = parent;
      this.dataContext = data;
      // Chart data is evaluated once, at construction, using the chart's own limit; getData
      // returns that stored result.
      this.data = data.evaluateChart(chart, chart.getLimit());
      this.rs = chart;
    }

    private readonly ContentElemNodeImpl parent;

    public virtual RDOM.ContentElemNode getParent() {
      return parent;
    }

    private readonly DataContext dataContext;

    public virtual bool isHidden(RSContentModifierArray currentChartModifiers, ExprValues selValues) {
      // Visibility is not cached: it is evaluated on each call from the given modifiers and
      // selection values.
      return dataContext.haveHiddenEfect(currentChartModifiers, selValues);
    }

    private readonly ChartDataOpt data;

    private readonly RSChart rs;

    public virtual RSChart getRS() {
      return rs;
    }

    public virtual ChartDataOpt getData() {
      return this.data;
    }

  }

}
