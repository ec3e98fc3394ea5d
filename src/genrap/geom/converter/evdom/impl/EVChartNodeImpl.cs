/*
 * Presents a report chart as a paragraph that holds a single vector image. The constructor draws
 * the chart at once: it fits the chart into the context dimensions and prints it through
 * ChartPrint. It then places the image into a paragraph with fixed default styling and the chart's
 * horizontal alignment, wrapping it in link start and end markers when a parent link is given. The
 * node always answers as a paragraph and throws when asked for a table.
 */
using ocean.common;
using genrap.reportschema;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using genrap.renderschema;
using genrap.geom.chart.intf.types.desc;
using genrap.geom.common;
using genrap.geom.chart.print;
using genrap.geom.fontms;
using genrap.geom.converter.evdom.types;
using genrap.geom.converter.evdom.helpers.types;
using genrap.geom.converter.evdom.helpers;
using Dim = genrap.geom.converter.evdom.helpers.types.Dim;
using LineStyle = genrap.reportschema.@base.LineStyle;

namespace genrap.geom.converter.evdom.impl
{
    public class EVChartNodeImpl : genrap.geom.converter.evdom.intf.EVDOM.EVContentElemNode
    {
        private readonly genrap.geom.rdom.intf.RDOM.ChartNode chartNode;
        private readonly RSChart rsChart;
        private readonly FontMS fms;
        private readonly Dim contextDim;
        private readonly string parentLinkOrNull;
        private readonly EVPar evPar;
        
        public EVChartNodeImpl(genrap.geom.rdom.intf.RDOM.ChartNode chartNode, TextMetrics tm, Dim contextDim, string parentLinkOrNull) 
        {
            EVChartNodeImpl thiz = this;
            this.chartNode = chartNode;
            rsChart = chartNode.getRS();
            fms = tm.getFontMS();
            this.contextDim = contextDim;
            this.parentLinkOrNull = parentLinkOrNull;
            // This must stay the last step of the constructor, because the conversion reads
            // chartNode, rsChart, fms, contextDim and parentLinkOrNull.
            evPar = thiz.convertRSChartToEVImage();
        }
        
        public virtual EVPar asPar() 
        {
            return evPar;
        }
        
        public virtual genrap.geom.converter.evdom.intf.EVDOM.EVTableNode asTable() 
        {
            throw ocean.common.Err.err();
        }
        
        public virtual bool isPageBr() 
        {
            return false;
        }
        
        public virtual bool isPar() 
        {
            return true;
        }
        
        public virtual bool isTable() 
        {
            return false;
        }
        
        /// <summary>
        /// Starts from the default paragraph of createPar and rebuilds it, keeping every property
        /// except alignment and elements. The chart's left, center or right alignment becomes the
        /// matching text alignment, and any other value throws.
        /// </summary>
        private EVPar convertRSChartToEVImage() 
        {
            EVChartNodeImpl thiz = this;
            ChartDataOpt chartData = chartNode.getData();
            ImageDesc image = thiz.getChartImage(chartData);
            EVPar evPar = thiz.createPar();
            EVParElems evElems = EVParElems.EMPTY;
            RSTextAlign evPAHAlign;
            RSHAlign rsPAHAlign = chartNode.getRS().getHAlign();
            if (rsPAHAlign.isLeft()) 
            {
                evPAHAlign = RSTextAlign.createLeft();
            }
            else if (rsPAHAlign.isCenter()) 
            {
                evPAHAlign = RSTextAlign.createCenter();
            }
            else if (rsPAHAlign.isRight()) 
            {
                evPAHAlign = RSTextAlign.createRight();
            }
            else
            {
                throw ocean.common.Err.errM(rsPAHAlign);
            }
            // The link start and end markers bracket the image so the link spans it. Without a
            // parent link, only the image is added.
            if (parentLinkOrNull != null) 
            {
                evElems = evElems.add(EVParElem.create(evPar.getFont(), EVParElemKind.createLinkStart(LinksHelper.getLink(parentLinkOrNull))));
            }
            evElems = evElems.add(EVParElem.create(evPar.getFont(), EVParElemKind.createVectorImage(image)));
            if (parentLinkOrNull != null) 
            {
                evElems = evElems.add(EVParElem.create(evPar.getFont(), EVParElemKind.createLinkEnd()));
            }
            return EVPar.create(evPar.getFont(), evPar.getHTabPos(), evPar.getMargin(), evPar.getBorder(), evPAHAlign, evPar.getDirection(), evPar.getLineSpacing(), evPar.getIndent(), evElems, evPar.getAddBorderThickness(), evPar.getBackgroundStyle());
        }
        
        /// <summary>
        /// Fits the chart's pixel size into the context while keeping its aspect ratio. A context
        /// narrower than tall limits the width; otherwise the height limits. Example: an 800 by 400
        /// px chart in a portrait context whose converted width is 600 px gets height round(400 *
        /// 600 / 800) = 300 and width 600. The chart is only ever shrunk, never enlarged.
        /// </summary>
        private ImageDesc getChartImage(ChartDataOpt chartData) 
        {
            Dim ctx = ContextDim.getContextDim(rsChart, contextDim);
            int h = (int)LengthHelper.calcPx(rsChart.getHeight());
            int w = (int)LengthHelper.calcPx(rsChart.getWidth());
            int ctxWrealPx = (int)LengthHelper.calcPx(LengthHelper.createLogPx(ctx.getW()));
            int ctxHrealPx = (int)LengthHelper.calcPx(LengthHelper.createLogPx(ctx.getH()));
            if (ctx.getW() < ctx.getH()) 
            {
                if (w > ctxWrealPx) 
                {
                    // Computing in double keeps the ratio from being truncated before rounding.
                    h = (int)java.lang.Math.round((double)h * ctxWrealPx / w);
                    w = ctxWrealPx;
                }
            }
            else
            {
                if (h > ctxHrealPx) 
                {
                    w = (int)java.lang.Math.round((double)w * ctxHrealPx / h);
                    h = ctxHrealPx;
                }
            }
            // The fitted pixel size is converted back to logical units for ChartPrint.
            long widthLog10um = LengthHelper.calcLogPx(LengthHelper.createPx(w));
            long heightLog10um = LengthHelper.calcLogPx(LengthHelper.createPx(h));
            return ChartPrint.printChart(ChartWithData.create(rsChart, chartData, widthLog10um, heightLog10um), fms);
        }
        
        /// <summary>
        /// Sets the fixed styling for the chart paragraph: Times New Roman at 12 pt, zero margins
        /// and no indent, borders with no line style, left-to-right direction, single line spacing
        /// and a transparent background. The link and image elements also take their font from this
        /// paragraph.
        /// </summary>
        private EVPar createPar() 
        {
            Length zero = LengthHelper.createPt(0.0);
            Length fontSizePt = LengthHelper.createPt(12.0);
            RSFont font = RSFont.create("Times New Roman", fontSizePt, zero, Color.createColor("#333300"), Color.createTransparent(), false, false, Strike.createNone(), SubSup.createNone(), Underline.createNone(), Shade.createNone());
            RSMargin margin = RSMargin.create(zero, zero, zero, zero);
            RSBorderLine borderLine = RSBorderLine.create(LineStyle.createNone(), zero, Color.createColor("#000000"));
            RSParBorder border = RSParBorder.create(borderLine, borderLine, borderLine, borderLine);
            return EVPar.create(font, RSHTabPosArray.EMPTY, margin, border, RSTextAlign.createLeft(), RSDirection.createLeftToRight(), RSLineSpacing.createMultiple(1.0), RSTextIndent.createNone(), EVParElems.EMPTY, false, BackgroundStyle.createSolidFill(Color.createTransparent()));
        }
    }
}
