/*
 * Lays out one pie per data serie in a grid of cells and returns them as a pie VCDataRgn. doLayout
 * sizes the grid from the serie count. For each serie, the per-pie doLayout turns the non-zero
 * values into angle shares with calcPercents and builds labelled slices through addPiePart. It
 * keeps the bottom strip of the cell for the serie label. In 3D mode, slices crossing 180 degrees
 * are split there and all parts are reordered by sortPieParts. An error serie gives a pie with no
 * slices, and an error data result gives a region with no pies.
 */
namespace genrap.geom.chart.layout.impl;

using System;
using ocean.common;
using genrap.reportschema.document;
using genrap.reportschema.@base;
using genrap.geom.chart.types;
using genrap.geom.chart.intf.types.desc;
using genrap.geom.chart.layout.impl.types;

public class PieChartLayouter
{

    private ChartDataOpt dataOpt;

    private RSChart rsChart;

    private Dim dim;

    private long px,  py;

    private bool is3D;

    /// <summary>
    /// Fraction of each cell's height reserved for the serie label under the pie.
    /// </summary>
    private const double LABEL_PART = 0.10;

    private TextMetrics tm;

    private PieChartLayouter(long px, long py, Dim dim, ChartDataOpt dataOpt, RSChart rsChart, TextMetrics tm)
    {
        this.dataOpt = dataOpt;
        this.rsChart = rsChart;
        this.dim = dim;
        this.px = px;
        this.py = py;
        this.is3D = rsChart.getIs3D();
        this.tm = tm;
    }

    public static VCDataRgn layout(long px, long py, Dim dim, ChartDataOpt dataOpt, RSChart rsChart, TextMetrics tm)
    {
        PieChartLayouter plo = new PieChartLayouter(px, py, dim, dataOpt, rsChart, tm);
        VCDataRgn vcRgn = plo.doLayout();
        return (vcRgn);
    }

    private VCDataRgn doLayout()
    {
        Pies pies = Pies.EMPTY;
        if (dataOpt.isData())
        {
            ChartDataSerieArray data = dataOpt.asData().getData();
            int dataSize = data.size();
            // szukamy pierwiastka (kwadratowego?:P) liczb: width i height pola, potrzebnych do wykresow 
            int w = (int) MathHelper.sqrt(dataSize);
            int h = w;
            // Grows h first, then w, alternately, until the grid holds every serie; with 5 series
            // and a start of 2, one step gives w = 2, h = 3.
            for (int i = 0; w * h < dataSize; i++)
            {
                w += (i % 2);
                h += ((i + 1) % 2);
            }
            ExprFormatKind format = rsChart.getAxes().getX().getValueLabelFormat();
            for (int i = 0; i < dataSize; i++)
            {
                ChartDataSerie serie = data.get(i);
                bool showLegend = rsChart.getSeries().get(i).getHasDesc();
                // h is the number of columns and w the number of rows, so with w = 2, h = 3 serie
                // 4 lands in row 1 (4 / 3), column 1 (4 % 3).
                Dim d = dim.setW(dim.getW() / h).setH(dim.getH() / w);
                int x_d = i / h;
                int y_d = i % h;
                // The data index also picks the chart's serie settings, so the chart must define
                // at least as many series as the data holds.
                RSChartSerie rsSerie = rsChart.getSeries().get(i);
                RSBorderLine rsBorderLine = rsSerie.getLineStyle();
                bool isAlpha = rsSerie.getFillColor().getIsAlpha();
                RSChartLabel label = rsSerie.getLabel();
                // Cell offsets are relative to the region; its origin px, py is handed to mkPie
                // separately.
                Pie newPie = this.doLayout(y_d * d.getW(), x_d * d.getH(), d, serie, rsBorderLine, isAlpha, label,showLegend,format);
                pies = pies.add(newPie);
            }
        }
        else if (dataOpt.isError())
        {
        }
        else
        {
            throw Err.errM(dataOpt);
        }
        VCDataRgn rgn = VCDataRgn.mkPie(px, py, dim.getW(), dim.getH(), pies);
        return (rgn);
    }

    private Pie doLayout(long x, long y, Dim pdim, ChartDataSerie seriedata, RSBorderLine borderLine, bool isAlpha, RSChartLabel label, bool hasDesc, ExprFormatKind format)
    {
        long depth = !is3D ? 0 : VCLayouterConfig.getDefDepth(MathHelper.min(pdim.getW(), pdim.getH()));
        Pieparts pps = Pieparts.EMPTY;
        // Radius is 80% of half the smaller cell side: a 200 by 150 cell gives 75, then 60.
        long radius = MathHelper.min(pdim.getH(), pdim.getW()) / 2;
        radius = (long) (radius * 0.8);
        
        if (seriedata.isSerie())
        {
            NumberArray percents = this.calcPercents(seriedata.asSerie());
            double stopangle = 0, startangle = 0;
            int psSize = percents.size();
            int k = 0;
            for (int j = 0; j < psSize; j++)
            {
                while (seriedata.asSerie().get(k).getValue() == 0) {
                    k++;
                }
                // Despite its name, startangle holds this slice's end angle and is passed as the
                // stopangle argument, while stopangle holds the previous end. Shares of 90 and 270
                // give slices 0-90 and 90-360.
                startangle = stopangle + percents.get(j);
                // Forcing the last slice to 360 closes any gap left by rounding in the shares.
                if (j == psSize - 1) {
                    startangle = 360;
                } 
                // Zero values produce no slice, so k walks the serie past them to keep each
                // slice's label and colour on its own value.
                String val = VCLayoutHelper.formatLabel(seriedata.asSerie().get(k).getDataval(), format);
                pps = this.addPiePart(
                    pps, stopangle, startangle, radius, VCLayoutHelper.createFillColor(isAlpha, k),
                    borderLine, depth, val, hasDesc);
                stopangle = startangle;
                k++;
            }
            if (is3D) {
                pps = this.sortPieParts(pps);
            }
            
        }
        else if (seriedata.isError() || seriedata.isShowFormulas())
        {
        }
        else
        {
            throw Err.errM(seriedata);
        }
        // For a cell 200 high, the label strip is 20 high and the pie gets the remaining 180, with
        // the label placed right below it.
        Dim labdim = pdim.setH((long) (pdim.getH() * LABEL_PART));
        VCLabel vclabel = VCTextLayouter.layoutToFit(
            labdim, label.getText(), label.getFont(), Align.createCenter(), tm,true);
        pdim = pdim.setH(pdim.getH() - labdim.getH());
        vclabel = vclabel.setY(y + pdim.getH());
        vclabel = vclabel.setX(x);

        Pie pie = Pie.create(
            x + pdim.getW() / 2,
            y + pdim.getH() / 2,
            pdim.getW(),
            pdim.getH(),
            pps, vclabel
        );
        return (pie);
    }

    private Pieparts addPiePart(Pieparts pieparts, double startangle, double stopangle, long radius, FillColor fillColorTransp, RSBorderLine borderLine, long depth, String val, bool hasDesc)
    {
        RSFont font = rsChart.getAxes().getY().getValueLabelStyle().setFontSize(LengthHelper.createPt(10));
        Dim rec = Dim.create(dim.getW(), LengthHelper.calcLogPx(font.getFontSize()));
        VCLabel vclabel = VCTextLayouter.layout(rec, val, font, Align.createCenter(), tm,false);
        Rect rect = vclabel.getTextrect();
        // Centres the value label's text horizontally on x = 0.
        long x = 0 - rect.getW() / 2;
        rect = rect.setX(x);
        vclabel = vclabel.setTextrect(rect);
        // In 3D, a slice spanning 180 degrees is cut there into two parts that share one label,
        // and only the first part keeps hasDesc.
        if (is3D && startangle < 180 && stopangle > 180) {
            PiePart3D part = PiePart3D.create(PiePart.create(startangle, 180, radius, fillColorTransp, borderLine, true, false, vclabel, hasDesc), depth);
            pieparts = pieparts.add(part);
            part = PiePart3D.create(PiePart.create(180, stopangle, radius, fillColorTransp, borderLine, false, true, vclabel, false), depth);
            pieparts = pieparts.add(part);
        } else {
            PiePart3D part = PiePart3D.create(PiePart.create(startangle, stopangle, radius, fillColorTransp, borderLine, true, true, vclabel, hasDesc), depth);
            pieparts = pieparts.add(part);
        }
        return (pieparts);
    }

    /// <summary>
    /// Shares use absolute values, so 1, -3, 0 sum to 4 and give 90 and 270; zero values add no
    /// entry, so an all-zero serie yields an empty array.
    /// </summary>
    private NumberArray calcPercents(SerieDataArray serie)
    {
        NumberArray percents = NumberArray.EMPTY;
        double sum = 0;
        for (int i = 0; i < serie.size(); i++)
        {
            sum += MathHelper.abs(serie.get(i).getValue());
        }
        for (int i = 0; i < serie.size(); i++)
        {
            double val = serie.get(i).getValue();
            if (val != 0)
            {
                percents = percents.add(MathHelper.abs(val) / sum * 360);
            }
        }
        return (percents);
    }

    /// <summary>
    /// front is the first part ending at or after 90 degrees and back the first from there ending
    /// after 270. The output lists front down to 0, then the last part down to back + 1, then front
    /// + 1 up to back. Ends of 60, 120, 200, 300, 360 give the order 1, 0, 4, 2, 3. This relies on
    /// the last part ending at 360, which doLayout ensures.
    /// </summary>
    private Pieparts sortPieParts(Pieparts pieparts)
    {
        Pieparts rslt = Pieparts.EMPTY;
        int front = 0;
        int back = 0;
        int pSize = pieparts.size();
        if (pSize == 0) {
            return rslt;
        }
        for (; front < pSize; front++) {
            PiePart3D pp = pieparts.get(front);
            if (pp.getPiepart().getStopangle() >= 90)
                break;
        }
        back = front;
        for (; back < pSize; back++) {
            PiePart3D pp = pieparts.get(back);
            if (pp.getPiepart().getStopangle() > 270)
                break;
        }
        for (int i = front; i >= 0; i--) {
            rslt = rslt.add(pieparts.get(i));
        }
        for (int i = pSize - 1; i > back; i--) {
            rslt = rslt.add(pieparts.get(i));
        }
        for (int i = front + 1; i <= back; i++) {
            rslt = rslt.add(pieparts.get(i));
        }
        return (rslt);
    }
}
