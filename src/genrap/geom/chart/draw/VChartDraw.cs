/*
 * Turns a laid-out chart region tree into render draw commands on a DrawUtils sink. The sink is
 * either supplied by the caller or a fresh accumulator whose commands are wrapped into an
 * ImageDesc. doDrawVChart walks the tree: shadow, chart background and border, optional title,
 * optional legend, then the data area. There a dispatch on the data kind (bar, stacked bar, line,
 * pie) draws grid walls, grid lines, series shapes, axes and labels. Commands are emitted in call
 * order, so the order of the draw calls decides what is painted over what. Chart-side types are
 * converted to render-schema types by the conv helpers as each command is built, and an
 * unrecognised variant of any tagged value raises Err.errM.
 */
using System;
using  ocean.common;
using  genrap.geom.chart.types;
using  genrap.geom.chart.draw.impl;
using  genrap.geom.draw_utils;
using  genrap.reportschema.document;
using  genrap.renderschema;
using  genrap.reportschema.@base;
using genrap.geom.chart.intf.types.doc;
using com.ms.vjsharp.util;
using Rect = genrap.geom.chart.types.Rect;
using FillColor = genrap.geom.chart.types.FillColor;
using AlphaColor = genrap.geom.chart.types.AlphaColor;
using Gradient = genrap.renderschema.Gradient;
using LineStyle = genrap.renderschema.LineStyle;
using Color = genrap.reportschema.@base.Color;

namespace genrap.geom.chart.draw {

  /// <summary>
  /// Binds one chart tree to one output sink for a single draw; instances are created only by the
  /// two static drawVChart entry points, and each one calls doDrawVChart once.
  /// </summary>
  public class VChartDraw {

    /// <summary>
    /// Root region of the chart being drawn; besides the main walk, drawLabelInRect reads its data
    /// region again to get the box that pie callouts must fit in.
    /// </summary>
    private readonly VChartRgn rgn;
    /// <summary>
    /// Sink for every command; drawVCLabelToken builds a temporary second DrawUtils per text token
    /// but forwards its finished commands here.
    /// </summary>
    private readonly DrawUtils utils;

    private VChartDraw(VChartRgn rgn, DrawUtils utils){
      this.rgn = rgn;
      this.utils = utils;
    }
    
    /// <summary>
    /// Draws into a caller-owned sink, so the caller decides what to do with the accumulated
    /// commands.
    /// </summary>
    public static void drawVChart(VChartRgn rgn, DrawUtils utils){
      VChartDraw draw = new VChartDraw(rgn, utils);
      draw.doDrawVChart();
    } 

    /// <summary>
    /// Self-contained variant: draws into a new accumulator and returns the commands as an image
    /// sized to the region plus any shadow.
    /// </summary>
    public static ImageDesc drawVChart(VChartRgn rgn) {
      DrawUtils utils = new DrawUtils(new DrawingAccumulator(), false);
      VChartDraw draw = new VChartDraw(rgn, utils);
      draw.doDrawVChart();
      // With no shadow the extra size stays 0 and the image is exactly the region size converted
      // to pixels.
      int shadowWidth = 0;
      VCShadow nullOrShadow = rgn.tryGetShadow();
      if (nullOrShadow != null) {
        // The right shadow line's thickness is converted to pixels with the same scale as the
        // region size and added to both width and height.
        shadowWidth = LengthHelper.logpx2px(LengthHelper.calcLogPx(nullOrShadow.getRight().getLineStyle().getThickness()), 65536d);
      }
      // disposeDrawCmds hands over everything doDrawVChart emitted above, so it must run after
      // drawing has finished.
      return ImageDesc.create(LengthHelper.logpx2px(rgn.getW(), 65536d) + shadowWidth, LengthHelper.logpx2px(rgn.getH(), 65536d) + shadowWidth, utils.disposeDrawCmds(), 1);
    }
    
    /// <summary>
    /// Fills rect by background variant: solid colour, a two-colour gradient spanning the same
    /// rect, or an image. The border is then stroked; a transparent colour gives no fill, but the
    /// border is still drawn.
    /// </summary>
    private void drawBackGround(RSChartBackground bg, Rect rect,  RSBorderLine ls) {    
      VChartDraw _this = this;
      if(bg.isColor()) {
        Color color = bg.asColor();
        if(color.isTransparent()){
          //do nothing 
        } else if(color.isColor()){
          utils.drawBg(_this.convRect(rect), utils.color(color.asColor()));
        } else {
          // A colour that is neither transparent nor a plain colour is an unknown variant and
          // aborts the draw.
          throw Err.errM(color);
        }
      } else if(bg.isGradient()) {
        genrap.reportschema.document.Gradient gradient = bg.asGradient();
        utils.drawCmd(DrawCmd.createBgFillRect(DrawBgFillRect.create(_this.convRect(rect), genrap.renderschema.FillColor.mkGradient(utils.color(gradient.getColor1()), utils.color(gradient.getColor2()), _this.convRect(rect)))));
      } else if(bg.isImage()) {
        utils.drawImage(_this.convRect(rect), bg.asImage());
      } else {
        throw Err.errM(bg);
      }
      // The border comes after the fill so the fill cannot cover it; drawRect emits nothing when
      // the border style is none.
      _this.drawRect(rect, ls);
    }
    
    /// <summary>
    /// A shadow is two ordinary lines, bottom and right; a null shadow draws nothing.
    /// </summary>
    private void drawShadow(VCShadow shadowOrNull, long x, long y) {
      VChartDraw _this = this;
      if(shadowOrNull != null) {
        Line bottom = shadowOrNull.getBottom();
        Line right = shadowOrNull.getRight();
        _this.drawLine(bottom);
        _this.drawLine(right);
      }
    }

    /// <summary>
    /// Top-level walk; each region is drawn after the ones it should appear on top of.
    /// </summary>
    private void doDrawVChart(){
      VChartDraw _this = this;
      Rect rect = Rect.create(_this.rgn.getX(), _this.rgn.getY(), _this.rgn.getW(), _this.rgn.getH());
      RSAreaFill background = _this.rgn.getBackground();
      RSBorderLine lineStyle = background.getBorderLine();
      RSChartBackground backgrndOrColor =  background.getBackground();
      // The shadow goes first, so the chart background emitted next lies over any part of it that
      // overlaps the region.
      _this.drawShadow(_this.rgn.tryGetShadow(), _this.rgn.getX(), _this.rgn.getY());
      _this.drawBackGround(backgrndOrColor, rect, lineStyle);
      VCTitleRgn titleRegionOrNull = _this.rgn.tryGetTitleRgn();
      if(titleRegionOrNull != null) {
        RSBorderLine lineStyleL = titleRegionOrNull.getLineStyle();
        RSChartBackground backgroundL = titleRegionOrNull.getBackground();
        Rect rectL = Rect.create(titleRegionOrNull.getX(), titleRegionOrNull.getY(), titleRegionOrNull.getW(), titleRegionOrNull.getH());
        // The title box gets its own background and border before its label, so the text lands on
        // top of the box.
        _this.drawBackGround(backgroundL, rectL, lineStyleL);
        _this.drawLabel(titleRegionOrNull.getLabel());
      }
      
      VCLegendRgn legendrgnOrNull = _this.rgn.tryGetLegendRgn();
      if(legendrgnOrNull != null){
          _this.drawVCLegendRegion(legendrgnOrNull);
      }
      // The data area comes last, after title and legend.
      _this.drawDataAreaRegion(_this.rgn.getChartRgn());
    }

    /// <summary>
    /// Draws the legend box with its optional shadow, then one swatch and one label per legend
    /// element.
    /// </summary>
    private void drawVCLegendRegion(VCLegendRgn legendrgn) {
      VChartDraw _this = this;
      RSBorderLine lineStyle = legendrgn.getLineStyle();
      RSChartBackground background = legendrgn.getBackground();
      Rect rect = Rect.create(legendrgn.getX(), legendrgn.getY(), legendrgn.getW(), legendrgn.getH());
      _this.drawShadow(legendrgn.tryGetShadow(), legendrgn.getX(), legendrgn.getY());
      _this.drawBackGround(background, rect, lineStyle);
      VCLegendElemRgns elemrgns = legendrgn.getElemRgns();
      // Each entry's picture becomes a flat Bar (fill then border), followed by its label, so the
      // label lies over the swatch where they overlap.
      for (int i = 0, len = elemrgns.size(); i < len; i++) {
        VCLegendElemRgn elemrgn = elemrgns.get(i);
        Rect prect = elemrgn.getPict().getRect();
        Bar bar = Bar.create(prect.getX(), prect.getY(), prect.getW(), prect.getH(), FillColor.createColor(elemrgn.getPict().getFillColor()), elemrgn.getPict().getLineStyle());
        _this.drawBar(bar);
        VCLabel label = elemrgn.getLabel();
        _this.drawLabel(label);
      }
    }
    /// <summary>
    /// Reads x, y, w and h from whichever of the four data-region kinds dr holds; any other kind
    /// throws. The result feeds the data background and the pie callout clipping box.
    /// </summary>
    private Rect getDataRgnRect(VCDataRgn dr){
      VCDataRgn drr = dr;
      Rect res;
      if(drr.isBar()){
        BarChartRgn rgn = drr.asBar();
        res = Rect.create(rgn.getX(), rgn.getY(), rgn.getW(), rgn.getH());
      } else if(drr.isLine()) {
        LineChartRgn rgn = drr.asLine();
        res = Rect.create(rgn.getX(), rgn.getY(), rgn.getW(), rgn.getH());
      } else if(drr.isStackedbar()){
        StackedBarChartRgn rgn = drr.asStackedbar();
        res = Rect.create(rgn.getX(), rgn.getY(), rgn.getW(), rgn.getH());
      } else if(drr.isPie()){
        PieChartRgn rgn = drr.asPie();
        res = Rect.create(rgn.getX(), rgn.getY(), rgn.getW(), rgn.getH());
      } else {
        throw Err.errM(drr);
      }
      res = Rect.create(res.getX(), res.getY(), res.getW(), res.getH());
      return res;
    }
    
    /// <summary>
    /// Either axis may be absent; the x axis is drawn before the y axis.
    /// </summary>
    private void drawVCChartAxis(VCAxisRgns xAxisrgnsOrNull, VCAxisRgns yAxisrgnsOrNull) {
      VChartDraw _this = this;
      if(xAxisrgnsOrNull != null) {
        _this.drawVCAxisRgns(xAxisrgnsOrNull);
      }
      if(yAxisrgnsOrNull != null) {
        _this.drawVCAxisRgns(yAxisrgnsOrNull);
      }
    }
    
    /// <summary>
    /// Draws the data-area background at a position adjusted for 3D depth, then the series with
    /// grid and axes, then the optional more-data label.
    /// </summary>
    private void drawDataAreaRegion(VCChartRgn chartrgn) {
      VChartDraw _this = this;
      long x_depth = chartrgn.getX_depth();
      long y_depth = chartrgn.getY_depth();
      VCDataRgn dataRgn = chartrgn.getDataRgn();
      Rect dataRgnRect = _this.getDataRgnRect(dataRgn);
      Rect dataRgnrgn = dataRgnRect;
      // For axis-based kinds the background keeps the data rect's x and width, takes its height
      // from the back region, and sets y to the data y minus the back region y; e.g. data y 100
      // with back y 20 gives y 80. Pies keep the data rect as it is.
      if(dataRgn.isBar() || dataRgn.isStackedbar() || dataRgn.isLine() ) {
        Rect backrgn = chartrgn.getBackrgn();
        dataRgnrgn =  Rect.create(dataRgnRect.getX(), dataRgnRect.getY() - backrgn.getY(), dataRgnRect.getW(), backrgn.getH());
      } else if(dataRgn.isPie()) {
      } else {
        throw Err.errM(dataRgn);
      }
      // x grows by y_depth and y shrinks by x_depth; e.g. depths x 6 and y 4 move (80,80) to
      // (84,74). With both depths 0 the rect is unchanged.
      dataRgnrgn = dataRgnrgn.setX(dataRgnrgn.getX() +  y_depth);
      dataRgnrgn = dataRgnrgn.setY(dataRgnrgn.getY() -  x_depth);
      RSChartBackground dataBackgroundOrColor = chartrgn.getBackground();
      // Background before data, data before the more-data label, so that label stays on top.
      _this.drawBackGround(dataBackgroundOrColor, dataRgnrgn, chartrgn.getLineStyle());
      _this.drawVCDataRgnWithGrid(chartrgn);
      _this.drawMoreDataLabel(chartrgn);
    }
    
    private void drawMoreDataLabel(VCChartRgn chartrgn) {
      VChartDraw _this = this;
      VCLabel labelOrNull = chartrgn.tryGetIsMoreData();
      if(labelOrNull != null) {
        _this.drawLabel(labelOrNull);
      }
    }
    
    /// <summary>
    /// Draws the axis line and its ticks, then every value label, then the optional axis title
    /// label.
    /// </summary>
    private void drawVCAxisRgns(VCAxisRgns axisrgns) {
      VChartDraw _this = this;
      VCAxisRgn axisrgn = axisrgns.getAxisRgn();
      VCAxisLabelRgn nullOrLabelRgn = axisrgns.tryGetAxisLabelRgn();
      VCLabels axisLabels = axisrgns.getAxisValuesRgn().getLabels();
      _this.drawVCAxisRgn(axisrgn);
      // Here i holds the label count and j is the index.
      for(int i = axisLabels.size(), j = 0; j < i; j++) {
        VCLabel axislabelT = axisLabels.get(j);
        _this.drawLabel(axislabelT);
      }
      if(nullOrLabelRgn != null) {
        _this.drawLabel(nullOrLabelRgn.getLabel());
      }
    }
    
    /// <summary>
    /// Draws the axis line, then one short tick per unit offset, with the tick's position measured
    /// from the axis rect's origin.
    /// </summary>
    private void drawVCAxisRgn(VCAxisRgn rgn) {
      VChartDraw _this = this;
      RSBorderLine lineStyle = rgn.getAxis().getLineStyle();
      Rect rect = Rect.create(rgn.getX(), rgn.getY(), rgn.getW(), rgn.getH());
      _this.drawLine(rgn.getAxis());
      VCAxisDirection direction = rgn.getDirection();
      Units units = rgn.getUnits();
      long x1, y1, x2, y2;
      // Horizontal ticks run from the rect's vertical middle down to its bottom edge; e.g. y 100
      // and h 20 give ticks from 110 to 120 at x = rect x + unit.
      if(direction.isHorizontal()) {
        y1 = rect.getY() + rect.getH() / 2;
        y2 = rect.getY() + rect.getH();
        for(int i = 0, j = units.size(); i < j; i++) {
          x2 =  x1 = rect.getX() + units.get(i);
          _this.drawLine(Line.create(x1, y1, x2, y2, lineStyle));
        }
      } else if(direction.isVertical()) {
        // Vertical ticks run from the rect's left edge to its horizontal middle, at y = rect y +
        // unit.
        x1 =  rect.getX();
        x2 =  rect.getX() + rect.getW() / 2;
        for(int k = 0, l = units.size(); k < l; k++) {
          y2 =  y1 = rect.getY() + units.get(k);
          _this.drawLine(Line.create(x1, y1, x2, y2, lineStyle));
        }
      } else {
        // A direction that is neither horizontal nor vertical throws.
        throw Err.errM(direction);
      }
    }
    
    /// <summary>
    /// For each pie, draws every slice, then the collected callouts, then the pie's own label.
    /// </summary>
    private void drawPieChart(PieChartRgn rgn) {
      VChartDraw _this = this;
      Pies pies = rgn.getPies();
      for(int i = 0; i < pies.size(); i++) {
        Pie pie = pies.get(i);
        Pieparts pieparts = pie.getPieparts();
        // Callouts are collected while the slices are drawn and emitted only after the pie's last
        // slice, so leader lines and boxes lie over every slice of that pie.
        PieDesc desc = PieDesc.EMPTY;
        for (int j = 0; j < pieparts.size(); j++) {
          PiePart3D j1 = pieparts.get(j);
          // The slice centre is the chart region origin plus the pie's offset. A null result means
          // a degenerate radius and adds nothing; a none result is added and later skipped.
          PiePartsDesc piepartsDescOrNull = _this.tryDrawPiePart3D(rgn.getX() + pie.getX(), rgn.getY() + pie.getY(), j1);
          if (piepartsDescOrNull != null) {
            desc = desc.add(piepartsDescOrNull);
          }
        }
        _this.drawPieDesc(desc);
        VCLabel label = pie.getLabel();
        // The pie label is stored relative to the chart region, so it is shifted by the region
        // origin. Slice callout positions come out absolute already, because px and py include
        // that origin.
        _this.drawLabel(label.setX(label.getX() + rgn.getX()).setY(label.getY() + rgn.getY()));
      }
    }

    /// <summary>
    /// Draws one slice as a 3D wedge, from back to front. First the bottom ellipse at py+height,
    /// then the two flat edge faces, then the side band between the bottom and top arcs, and last
    /// the top ellipse at py, which covers the rest. Returns null for a degenerate slice, or else
    /// either a callout description or none.
    /// </summary>
    private PiePartsDesc tryDrawPiePart3D(long px, long py, PiePart3D pie) {
      VChartDraw _this = this;
 
      PiePart PiePart = pie.getPiepart();
      long height = pie.getHeight();
      long radius = PiePart.getRadius();
      // A slice with height is flattened to half its radius vertically; e.g. radius 100 and height
      // 20 give ry 50, while height 0 keeps ry 100. This is integer division, so radius 1 with
      // height gives ry 0.
      long ry;
      if(height != 0)
          ry = radius / 2;
      else
          ry = radius;
      
      // Zero or negative radii give no shape at all, so nothing is drawn and the caller adds
      // nothing.
      if(ry <= 0 || radius <= 0) return null;
      
      double startAngle = PiePart.getStartangle();
      // Angles are kept as given; e.g. start 30 and stop 90 give extent 60.
      double extent     = PiePart.getStopangle()-PiePart.getStartangle();
      FillColor fillColor = PiePart.getFillcolor();
      RSBorderLine lineStyle = PiePart.getLineStyle();
      bool addStartEdge = PiePart.getAddStartEdge();
      bool addEndEdge   = PiePart.getAddEndEdge();
      
      // The callout anchors use ellipses 1.2 times the slice's radii at the top, middle and bottom
      // levels, built with start + extent/2 (60 in the example above) in place of the slice's
      // start angle. Only their start points are read, below.
      EllipseArcUtils pieSliceTop = new EllipseArcUtils(px,py-height,radius*1.2,ry*1.2,startAngle+extent/2,extent,true);
      EllipseArcUtils pieSliceMiddle = new EllipseArcUtils(px,py,radius*1.2,ry*1.2,startAngle+extent/2,extent,true);
      EllipseArcUtils pieSliceBottom = new EllipseArcUtils(px,py+height,radius*1.2,ry*1.2,startAngle+extent/2,extent,true);      
      
      
      // slice is the bottom ellipse (at py+height), and eastPie further down is the top ellipse
      // (at py).
      EllipseArcUtils slice = new EllipseArcUtils(px,py+height,radius,ry,startAngle,extent,true);
      
      // The bottom face is drawn first so everything after it can cover it.
      _this.drawPiePart(slice, lineStyle, fillColor,   addStartEdge, addEndEdge);
      
      EllipseArcUtils eastPie = new EllipseArcUtils(px,py,radius,ry,startAngle,extent,true);
      double slsx = slice.getStartPointX();
      double slsy = slice.getStartPointY();
      double slex = slice.getEndPointX();
      double slsy2 = slice.getEndPointY();
      // (slsx2, slsy3) is the bottom centre and (epsx2, epsy2) the top centre; the edge faces join
      // them to the arc end points.
      double slsx2 = px;
      double slsy3 = py+height;
     
      double epsx = eastPie.getStartPointX();
      double epsy = eastPie.getStartPointY();
      double epex = eastPie.getEndPointX();
      double epey = eastPie.getEndPointY();
      
      double epsx2 = px;
      double epsy2 = py;
      double startx = pieSliceTop.getStartPointX();
      double starty = pieSliceTop.getStartPointY();
      double stopx = pieSliceBottom.getStartPointX();
      double stopy = pieSliceBottom.getStartPointY();
      double middleX = pieSliceMiddle.getStartPointX();
      double middleY = pieSliceMiddle.getStartPointY();
      VCLabel label = pie.getPiepart().getLabel();
      
     
      // End-edge face: bottom arc end, bottom centre, top centre, top arc end; filled with no
      // stroke.
      if(addEndEdge) {
        BezierPath path = new BezierPath(slex,slsy2);
        path.lineTo(slsx2,slsy3);
        path.lineTo(epsx2,epsy2);
        path.lineTo(epex,epey);
        path.closePath();
        _this.drawPath(_this.generatePath(path),null,fillColor);
      }
      
      // Start-edge face: the same quadrilateral built from the start points of both arcs.
      if(addStartEdge) {
        BezierPath path = new BezierPath(slsx,slsy);
        path.lineTo(slsx2,slsy3);
        path.lineTo(epsx2,epsy2);
        path.lineTo(epsx,epsy);
        path.closePath();
        _this.drawPath(_this.generatePath(path),null,fillColor);
      }
      
      // The curved side band is both filled and stroked, after the edge faces, so it covers them
      // where they overlap.
      _this.drawPath(_this.generatePiePartSide(slice, eastPie), lineStyle, fillColor);
     
      // The top face is drawn last and covers the inner parts of the faces drawn before it.
      _this.drawPiePart(eastPie, lineStyle, fillColor,   addStartEdge, addEndEdge);
      
      
      
      // A flat slice puts its label at the middle anchor, with the leader line ending at the
      // midpoint of the slice's start and end points.
      if(pie.getHeight() == 0 && pie.getPiepart().getHasDesc()) {
        label =  label.setX(Utilities.doubleToLong(middleX));
        label = label.setY(Utilities.doubleToLong(middleY));
        return PiePartsDesc.createDesc(PiePartDesc.create(label, Utilities.doubleToLong((slsx + slex) / 2), Utilities.doubleToLong((slsy + slsy2) / 2)));
      } else if (pie.getHeight() > 0 && pie.getPiepart().getHasDesc()) {
        // With height, slices whose stop angle is at most 180 anchor the label on the top ring and
        // aim at the top arc's chord midpoint; the others use the bottom ring and the bottom arc.
        if (pie.getPiepart().getStopangle() <= 180) {
          label = label.setX(Utilities.doubleToLong(startx));
          label = label.setY(Utilities.doubleToLong(starty));
          return PiePartsDesc.createDesc(PiePartDesc.create(label,  (Utilities.doubleToLong(epsx+epex) / 2),  (Utilities.doubleToLong(epsy+epey) / 2) ));
        } else if(pie.getPiepart().getStopangle() > 180) {
          label = label.setX(Utilities.doubleToLong(stopx));
          label = label.setY(Utilities.doubleToLong(stopy));
          return PiePartsDesc.createDesc(PiePartDesc.create(label, (  Utilities.doubleToLong(slsx+slex) / 2),  (Utilities.doubleToLong(slsy+slsy2) / 2) ));
        }
      }
      // Slices without a description, or with a negative height, report none.
      return PiePartsDesc.createNone();
    }
    
    

  
    
    /// <summary>
    /// Fills the wedge, strokes the requested radius edges, then strokes the arc outline with no
    /// fill.
    /// </summary>
    private void drawPiePart(EllipseArcUtils piepart, RSBorderLine borderLine, FillColor fill,   bool startEdge, bool endEdge) {
      VChartDraw _this = this;
      // The fill comes first with no stroke, so the edges and outline drawn next stay visible.
      _this.drawPath(_this.generatePath(piepart.ConvertToBezier()),null,fill);
     
      // Each edge line runs from the rounded centre to the rounded arc end or start point.
      if(endEdge) _this.drawLine(Line.create(MathHelper.round(piepart.getCenterX()),  MathHelper.round(piepart.getCenterY()),  MathHelper.round(piepart.getEndPointX()),  MathHelper.round(piepart.getEndPointY()), borderLine ) );
      if(startEdge)_this.drawLine(Line.create(MathHelper.round(piepart.getCenterX()),  MathHelper.round(piepart.getCenterY()),  MathHelper.round(piepart.getStartPointX()),  MathHelper.round(piepart.getStartPointY()), borderLine ) );
      _this.drawPath(_this.generatePath(piepart.setIsPieSlice(false).ConvertToBezier()),borderLine,null);

    }

    /// <summary>
    /// Draws each callout; none entries are skipped, and any other kind throws.
    /// </summary>
    private void drawPieDesc(PieDesc pieDesc) {
      VChartDraw _this = this;
      for(int i = 0; i < pieDesc.size(); i++) {
        PiePartsDesc item =  pieDesc.get(i);
        if(item.isNone()) continue;
        if(item.isDesc()){
          PiePartDesc desc =  item.asDesc();
          _this.drawLabelInRect(desc.getLabel(),  desc.getX(),  desc.getY());
        } else {
          throw Err.errM(item);
        }
      }
    }

  
    /// <summary>
    /// Converts a BezierPath into a render Path: the move-to sets the path origin, and each line,
    /// cubic and close becomes a segment with coordinates rounded to whole units.
    /// </summary>
    private Path generatePath(BezierPath it) {
      VChartDraw _this = this;
      double x = 0, y = 0;
      double xmin = 0, xmax = 0, ymin = 0, ymax = 0;
      PathSegments segments = PathSegments.EMPTY;
      // The origin stays at (0,0) until a move-to segment replaces it.
      Path result = Path.create(Utilities.doubleToLong(x), Utilities.doubleToLong(y), _this.convRect(Rect.create(0,0,0,0)), segments);
      while(it.hasMoreSegments()) {
        Coords coords = it.getCurrSegmentPoints();
        PathSegmentType type = it.getSegmentType();
        if(type.isSegMoveTo()) {
          x = coords.get(0); y = coords.get(1);
          result = result.setX(MathHelper.round(x)).setY(MathHelper.round(y));
        } else if(type.isSegLineTo()) {
          segments = segments.add(PathSegment.mkLineTo(MathHelper.round(coords.get(0)), MathHelper.round(coords.get(1))));
          x = coords.get(0); y = coords.get(1);
        } else if(type.isSegCubicTo()) {
          segments = segments.add(PathSegment.mkCubicTo(MathHelper.round(coords.get(0)), MathHelper.round(coords.get(1)), MathHelper.round(coords.get(2)), MathHelper.round(coords.get(3)), MathHelper.round(coords.get(4)), MathHelper.round(coords.get(5))));
          x = coords.get(4); y = coords.get(5);
        } else if(type.isSegClose()) {
          // Close adds a segment but leaves the current point where it was.
          segments = segments.add(PathSegment.createClosePath());
        } else {
          throw Err.errM(type);
        }
        // The bounds widen after every segment to include the current point.
        xmin = MathHelper.min(x, xmin); xmax = MathHelper.max(x, xmax);
        ymin = MathHelper.min(y, ymin); ymax = MathHelper.max(y, ymax);
        it.nextSegment();
      }
      return result.setSegments(segments).setBounds(_this.convRect(Rect.create(MathHelper.round(xmin), MathHelper.round(ymin), MathHelper.round(xmax-xmin), MathHelper.round(ymax-ymin))));
    }
    
    /// <summary>
    /// Builds the curved side of a 3D slice from copies of both arcs, each switched with
    /// setIsPieSlice(false). The top arc is reversed, the bottom arc is appended, and the path is
    /// closed, so the outline runs along one arc and back along the other.
    /// </summary>
    private Path generatePiePartSide(EllipseArcUtils piePart, EllipseArcUtils piePartTop ) {
      VChartDraw _this = this;
      EllipseArcUtils pp = new EllipseArcUtils(piePartTop);
      EllipseArcUtils pieSlice = new EllipseArcUtils(piePart);
      pieSlice = pieSlice.setIsPieSlice(false);
      pp = pp.setIsPieSlice(false);
      BezierPath path = new BezierPath(pp.ConvertToBezier());
      path = path.reverse();
      path.append(pieSlice.ConvertToBezier(), true);
      path.closePath();
      return _this.generatePath(path);
    }
    

    
    /// <summary>
    /// Emits a fill command when a fill is given, then a stroke command, so the stroke is painted
    /// over the fill. The stroke is skipped for a none style or a transparent colour, and any other
    /// colour variant throws.
    /// </summary>
    private void drawPath(Path path, RSBorderLine lineOrNull, FillColor fillOrNull) {
      VChartDraw _this = this;
      if(fillOrNull != null) {
        utils.drawCmd(DrawCmd.createBgPath(DrawBgPath.create(path, _this.convFill(fillOrNull))));
      }
      if(lineOrNull != null) {
        LineStyle style = _this.tryConvLineStyle(lineOrNull.getLineStyle());
        if(style != null) {
          // The thickness is a logical length turned into logical pixels before it goes into the
          // command.
          long linesSize = LengthHelper.calcLogPx(lineOrNull.getThickness());
          Color color =  lineOrNull.getColor();
          if(color.isTransparent()) {
            //do nothing
          } else if(color.isColor()) {
            utils.drawCmd(DrawCmd.createPath(DrawPath.create(path, style, linesSize, utils.color(color.asColor()))));
          } else {
            throw Err.errM(color);
          }
        }
      }
    }

  
    /// <summary>
    /// Draws every bar above the axis first, then all visible labels, so no later bar can cover an
    /// earlier bar's label.
    /// </summary>
    private void drawBarsAbove(Bars bars) {
      VChartDraw _this = this;
      for(int i = 0; i < bars.size(); i++) {
        BarWithDepth barr =   bars.get(i);
        Bar bar =  barr.getBar();
        barr = BarWithDepth.create(Bar.create(bar.getX(), bar.getY(), bar.getW(), bar.getH(), bar.getFill(), bar.getLineStyle()), barr.getLabel(), barr.getLabelVisible(), barr.getSerieNumber(), barr.getX_depth(), barr.getY_depth());
        _this.drawBar3D( barr);
      }
      for(int j = 0; j < bars.size(); j++) {
        BarWithDepth barr =   bars.get(j);
        Bar bar =  barr.getBar();
        VCLabel label = barr.getLabel();
        // The label is centred horizontally on the bar; e.g. bar x 10, w 30 and label w 20 give
        // label x 15. Its bottom edge sits on the bar's top.
        long offset = bar.getX() +  (bar.getW() - label.getW()) / 2;
        label = label.setX(offset);
        label = label.setY(bar.getY() - label.getH());
        if(barr.getLabelVisible()) {
          _this.drawLabel(label);
        }
      }
    }

    /// <summary>
    /// Stacked bars use the same two passes, but labels are left-aligned to the bar and centred
    /// vertically in it.
    /// </summary>
    private void drawBarsStacked(Bars bars) {
      VChartDraw _this = this;
      for(int i = 0; i <  bars.size(); i++) {
        BarWithDepth barr =   bars.get(i);
        Bar bar =  barr.getBar();
        barr = BarWithDepth.create(Bar.create(bar.getX(), bar.getY(), bar.getW(), bar.getH(), bar.getFill(), bar.getLineStyle()), barr.getLabel(), barr.getLabelVisible(), barr.getSerieNumber(), barr.getX_depth(), barr.getY_depth());
        _this.drawBar3D( barr);
      }

      for(int j = 0; j <  bars.size(); j++) {
        BarWithDepth barr =   bars.get(j);
        Bar bar = barr.getBar();
        VCLabel label = barr.getLabel();
        label = label.setX(bar.getX());
        // e.g. bar y 100, h 40 and label h 10 give label y 115.
        label = label.setY(bar.getY() + bar.getH() / 2 - label.getH() / 2);
        if(barr.getLabelVisible()) {
          _this.drawLabel(label);
        }
      }
    }

    /// <summary>
    /// Draws a pie callout: a leader line from the box centre to (x, y), then a filled box, its
    /// border and the label. The whole callout is dropped unless the box fits inside the data
    /// region rect.
    /// </summary>
    private void drawLabelInRect(VCLabel label, long x, long y) {
      VChartDraw _this = this;
      Rect barRect = _this.getDataRgnRect(rgn.getChartRgn().getDataRgn());
      Rect r = Rect.create(label.getX(), label.getY(), label.getTextrect().getW(), label.getTextrect().getH());
      // The box is widened to span one text width on each side of the label x; e.g. x 100 and text
      // width 40 give box x 60 and w 80.
      r = r.setX(r.getX() - r.getW());
      r = r.setW(r.getW() +  r.getW());
      if(_this.isRectInRect(r,  barRect)) {
        RSBorderLine borderLine  = RSBorderLine.create(genrap.reportschema.@base.LineStyle.createSolid(), LengthHelper.createLogPx(1), Color.createColor("#000000"));
        // The leader line is drawn before the box, so the box hides the part of the line that
        // falls inside it.
        _this.drawLine(Line.create(r.getX() + r.getW() / 2, r.getY() + r.getH() / 2, x, y, borderLine));
        _this.drawBgRect(r, FillColor.createColor("#FFFFFF"));
        _this.drawRect(r, borderLine);
        _this.drawLabel(label);
      }
    }
    

    
    /// <summary>
    /// Bars under the axis follow the same two-pass order, with each label's top edge placed at the
    /// bar's bottom edge.
    /// </summary>
    private void drawBarsUnder(Bars bars) {
      VChartDraw _this = this;
      for(int i = 0; i < bars.size(); i++) {
        BarWithDepth barr = bars.get(i);
        Bar bar =  barr.getBar();
        barr = BarWithDepth.create(Bar.create(bar.getX(), bar.getY(), bar.getW(), bar.getH(), bar.getFill(), bar.getLineStyle()), barr.getLabel(), barr.getLabelVisible(), barr.getSerieNumber(), barr.getX_depth(), barr.getY_depth());
        _this.drawBar3D( barr);
      }
      for(int j = 0; j < bars.size(); j++) {
        BarWithDepth barr = bars.get(j);
        Bar bar =  barr.getBar();
        VCLabel label = barr.getLabel();
        long offset = bar.getX() + (bar.getW() - label.getW()) / 2;
        label = label.setX(offset);
        label = label.setY(bar.getY() + bar.getH());
        if(barr.getLabelVisible()) {
          _this.drawLabel(label);
        }
      }
    }
    
    /// <summary>
    /// Draws each series line with its depth via drawLine3D.
    /// </summary>
    private void drawLineChart(LinesWithDepth lines) {
      VChartDraw _this = this;
      for(int i = 0, j = lines.size(); i < j; i++) {
        LineWithDepth linewd = lines.get(i);
        Line line = linewd.getLine();
        _this.drawLine3D(linewd.setLine(line));
      }
    }
    
    /// <summary>
    /// Chooses the drawing order for the data kind. Pies draw no axes; bar kinds draw the axes
    /// after all bars; line charts place the axes themselves, between their two line groups.
    /// </summary>
    private void drawVCDataRgnWithGrid(VCChartRgn chartrgn) {
      VChartDraw _this = this;
      long x_depth = chartrgn.getX_depth();
      long y_depth = chartrgn.getY_depth();
      VCAxisRgns xAxisrgnsOrNull = chartrgn.tryGetXAxisRgns();
      VCAxisRgns yAxisrgnsOrNull = chartrgn.tryGetYAxisRgns();
      VCDataRgn dataRgn =  chartrgn.getDataRgn();
      VCGridWithDepth  grid = chartrgn.getGrid();
      Rect dataRgnRect = chartrgn.getBackrgn();
      if(dataRgn.isPie()) {
        _this.drawPieChartWithGrid(dataRgn.asPie(), grid);
      } else if(dataRgn.isBar()) {
        _this.drawBarChartWithGrid(dataRgn.asBar(), grid);
        _this.drawVCChartAxis(xAxisrgnsOrNull, yAxisrgnsOrNull);
      } else if(dataRgn.isStackedbar()) {
        _this.drawStackedBarChartWithGrid(dataRgn.asStackedbar(), grid);
        _this.drawVCChartAxis(xAxisrgnsOrNull, yAxisrgnsOrNull);
      } else if(dataRgn.isLine()) {
        _this.drawLineChartWithGrid(dataRgn.asLine(), grid, x_depth, y_depth, dataRgnRect, xAxisrgnsOrNull, yAxisrgnsOrNull);
      } else {
        throw Err.errM(dataRgn);
      }
    }
    
    private void drawPieChartWithGrid(PieChartRgn rgn, VCGridWithDepth grid) {
      VChartDraw _this = this;
      _this.drawPieChart(rgn);
    }
    
    /// <summary>
    /// Bars come pre-split into the groups under and above the axis, and the two groups are drawn
    /// at different layers.
    /// </summary>
    private void drawBarChartWithGrid(BarChartRgn rgn,  VCGridWithDepth grid) {
      VChartDraw _this = this;
      _this.drawBarsAndGrid(grid, rgn.getSplitBars().getBarsUnderAxe(), rgn.getSplitBars().getBarsAboveAxe());
    } 

    private void drawStackedBarChartWithGrid(StackedBarChartRgn rgn,  VCGridWithDepth  grid) {
      VChartDraw _this = this;
      _this.drawBarsAndGridStacked(grid, rgn.getSplitBars().getBarsUnderAxe(), rgn.getSplitBars().getBarsAboveAxe());
    }

    /// <summary>
    /// Layer order: left wall, grid lines, bars under the axis, bottom wall, bars above the axis.
    /// So the bottom wall covers the lower bars and lies under the upper ones.
    /// </summary>
    private void drawBarsAndGrid(VCGridWithDepth grid, Bars barsUnderAxe, Bars barsAboveAxe) {
      VChartDraw _this = this;
      _this.drawGridWall(grid.tryGetLeftWall());
      _this.drawGridLines(grid.getGrid().tryGetXlines());
      _this.drawGridLines(grid.getGrid().tryGetYlines());
      _this.drawBarsUnder(barsUnderAxe);
      _this.drawGridWall(grid.tryGetBottomWall());
      _this.drawBarsAbove(barsAboveAxe);
    }

    /// <summary>
    /// Same layer order as drawBarsAndGrid, with labels placed the stacked way.
    /// </summary>
    private void drawBarsAndGridStacked(VCGridWithDepth grid, Bars barsUnderAxe, Bars barsAboveAxe)  {
      VChartDraw _this = this;
      _this.drawGridWall(grid.tryGetLeftWall());
      _this.drawGridLines(grid.getGrid().tryGetXlines());
      _this.drawGridLines(grid.getGrid().tryGetYlines());
      _this.drawBarsStacked(barsUnderAxe);
      _this.drawGridWall(grid.tryGetBottomWall());
      _this.drawBarsStacked(barsAboveAxe);
    }

    /// <summary>
    /// Layer order: left wall, grid lines, bottom lines, bottom wall, axes, then top lines, so the
    /// top lines are drawn over the axes.
    /// </summary>
    private void drawLineChartWithGrid(LineChartRgn rgn, VCGridWithDepth gridWithDepth, long x_depth, long y_depth, Rect dataRgnRect, VCAxisRgns xAxisrgnsOrNull, VCAxisRgns yAxisrgnsOrNull) {
      VChartDraw _this = this;
      VCGrid grid = gridWithDepth.getGrid();
      LinesWithDepth linesBottom = rgn.getSplitLines().getLinesBottom();
      LinesWithDepth linesTop = rgn.getSplitLines().getLinesTop();
      VCGridWall leftWall = gridWithDepth.tryGetLeftWall();
      _this.drawGridWall(leftWall);
      _this.drawGridLines(grid.tryGetXlines());
      _this.drawGridLines(grid.tryGetYlines());
      _this.drawLineChart(linesBottom);
      VCGridWall bottomWall =  gridWithDepth.tryGetBottomWall();
      _this.drawGridWall(bottomWall);
      bottomWall = gridWithDepth.tryGetBottomWall();
      _this.drawVCChartAxis(xAxisrgnsOrNull, yAxisrgnsOrNull);
      
      _this.drawLineChart(linesTop);
    }
    
    
    /// <summary>
    /// A wall is a quadrangle traced top-left, top-right, bottom-right, bottom-left, filled with no
    /// stroke, then overlaid with its own grid lines. A null wall draws nothing.
    /// </summary>
    private void drawGridWall(VCGridWall wallOrNull) {
      VChartDraw _this = this;
      if(wallOrNull != null) {
        Quadrangle wall = wallOrNull.getWall();
        long minX =  MathHelper.min(wall.getX_bl(), wall.getX_tl());
        long minY =  MathHelper.min(wall.getY_tl(), wall.getY_tr());
        // Bounds span the extreme corners; e.g. corners with x 10 and 14 on the left and 50 and 54
        // on the right give x 10 and w 44.
        Rect rect = Rect.create(minX, minY, MathHelper.max(wall.getX_br(), wall.getX_tr()) - minX,  MathHelper.max(wall.getY_bl(), wall.getY_br()) - minY);
        PathSegments segments = PathSegments.EMPTY.add(PathSegment.mkLineTo(wall.getX_tr(), wall.getY_tr())).add(PathSegment.mkLineTo(wall.getX_br(), wall.getY_br())).add(PathSegment.mkLineTo(wall.getX_bl(), wall.getY_bl())).add(PathSegment.createClosePath());
        Path result = Path.create(wall.getX_tl(), wall.getY_tl(), _this.convRect(rect), segments);
        _this.drawPath(result, null,  wallOrNull.tryGetFill());
        _this.drawGridLines(wallOrNull.getLines());
      }
    }
    
    /// <summary>
    /// Flat bar: fill first, then border on top.
    /// </summary>
    private void drawBar(Bar bar) {
      VChartDraw _this = this;
      Rect rect = Rect.create(bar.getX(), bar.getY(), bar.getW(), bar.getH());
      _this.drawBgRect(rect, bar.getFill());
      _this.drawRect(rect, bar.getLineStyle());
    }
    
    /// <summary>
    /// With any depth, the bar becomes a box: a back rect offset by (x_depth, -y_depth), four
    /// filled and stroked side faces, and finally the front rect, which covers their inner parts.
    /// With both depths 0 it is a flat bar.
    /// </summary>
    private void drawBar3D(BarWithDepth bar3D) {
      VChartDraw _this = this;
      long x_depth = bar3D.getX_depth();
      long y_depth = bar3D.getY_depth();
      Bar bar = bar3D.getBar();
      if(x_depth == 0 && y_depth == 0) {
        _this.drawBar(bar);
      } else {
        // e.g. bar (10,20,30,40) with depths 5 and 5 gives bounds (10,15,35,45), which are shared
        // by all four side faces.
        Rect rect = Rect.create(bar.getX(), bar.getY() - y_depth,  bar.getW() + x_depth,  bar.getH() + y_depth );
        FillColor fillColor = bar.getFill();
        RSBorderLine lineStyle = bar.getLineStyle();
        // The back face is filled only, at (15,15) in the example.
        _this.drawBgRect(Rect.create(bar.getX() + x_depth,  bar.getY() - y_depth,  bar.getW(),  bar.getH() ), fillColor);
        // Bottom face in the example: (10,60) to (15,55), (45,55) and (40,60).
        PathSegments segments = PathSegments.EMPTY.add(PathSegment.mkLineTo(bar.getX() + x_depth, bar.getY() + bar.getH() - y_depth)).add( PathSegment.mkLineTo(bar.getX() + x_depth + bar.getW(), bar.getY() - y_depth + bar.getH())).add(PathSegment.mkLineTo(bar.getX() +  bar.getW(), bar.getY() + bar.getH())).add(PathSegment.createClosePath());
	
        Path result = Path.create(bar.getX(),  bar.getY() + bar.getH(), _this.convRect(rect), segments);
	
        _this.drawPath(result, lineStyle, fillColor);
        // Left face: (15,15) to (15,55), (10,60) and (10,20).
        segments = PathSegments.EMPTY.add(PathSegment.mkLineTo(bar.getX() + x_depth, bar.getY() - y_depth + bar.getH())).add( PathSegment.mkLineTo(bar.getX(), bar.getY() + bar.getH())).add(PathSegment.mkLineTo(bar.getX(), bar.getY())).add(PathSegment.createClosePath());
	
        result = Path.create(bar.getX() + x_depth,  bar.getY() - y_depth, _this.convRect(rect), segments);
	
        _this.drawPath(result, lineStyle, fillColor);
        // Right face: (40,20) to (45,15), (45,55) and (40,60).
        segments = PathSegments.EMPTY.add(PathSegment.mkLineTo(bar.getX() + bar.getW() + x_depth, bar.getY() - y_depth)).add( PathSegment.mkLineTo(bar.getX() + bar.getW() + x_depth, bar.getY() + bar.getH() - y_depth)).add(PathSegment.mkLineTo(bar.getX() +  bar.getW(), bar.getY() + bar.getH())).add(PathSegment.createClosePath());
	
        result = Path.create(bar.getX() + bar.getW(), bar.getY(), _this.convRect(rect), segments);
	
        _this.drawPath(result, lineStyle, fillColor);
        // Top face: (15,15) to (45,15), (40,20) and (10,20).
        segments = PathSegments.EMPTY.add(PathSegment.mkLineTo(bar.getX() + bar.getW() + x_depth, bar.getY() - y_depth)).add( PathSegment.mkLineTo(bar.getX() + bar.getW(), bar.getY())).add(PathSegment.mkLineTo(bar.getX(), bar.getY())).add(PathSegment.createClosePath());
	
        result = Path.create(bar.getX() + x_depth,  bar.getY() - y_depth, _this.convRect(rect), segments);
	
        _this.drawPath(result, lineStyle, fillColor);
        // The front face comes last, so it hides the hidden edges of the side faces.
        Rect basicRect = Rect.create(bar.getX(), bar.getY(), bar.getW(), bar.getH());
        _this.drawBgRect(basicRect, fillColor);
        _this.drawRect(basicRect, lineStyle);
      }
    } 

    /// <summary>
    /// A null list draws nothing.
    /// </summary>
    private void drawGridLines(Lines linesOrNull ) {
      VChartDraw _this = this;
      if(linesOrNull != null) {
        for(int i = 0; i < linesOrNull.size(); i++) {
          Line line = linesOrNull.get(i);
          _this.drawLine(line);
        }
      }
    }
    
    /// <summary>
    /// A line with depth becomes a filled, stroked ribbon. e.g. (0,10)-(20,0) with depths 4 and 3
    /// traces (0,10), (20,0), (24,-3), (4,7). A line with no depth is a plain line.
    /// </summary>
    private void drawLine3D(LineWithDepth line3D) {
      VChartDraw _this = this;
      Line lineT = line3D.getLine();
      long xdepth = line3D.getX_depth();
      long ydepth = line3D.getY_depth();
      if(xdepth == 0 && ydepth == 0) {
        _this.drawLine(lineT);
      }
      else
      {
        long x = MathHelper.min(lineT.getX1(), lineT.getX2());
        long y = MathHelper.min(lineT.getY1(), lineT.getY2()) - ydepth;
        Rect rect = Rect.create(x, y, MathHelper.max(lineT.getX1(), lineT.getX2()) + xdepth - x, MathHelper.max(lineT.getY1(), lineT.getY2()) - y);
        PathSegments segments = PathSegments.EMPTY.add(PathSegment.mkLineTo(lineT.getX2(), lineT.getY2())).add(PathSegment.mkLineTo(lineT.getX2() + xdepth, lineT.getY2() - ydepth)).add(PathSegment.mkLineTo(lineT.getX1() + xdepth, lineT.getY1() - ydepth)).add(PathSegment.createClosePath());
        Path result = Path.create(lineT.getX1(), lineT.getY1(), _this.convRect(rect), segments);
        _this.drawPath(result, lineT.getLineStyle(), line3D.getFill());
      }
    }
   
    /// <summary>
    /// A none line style emits nothing; otherwise the line is drawn with its colour and a thickness
    /// in logical pixels.
    /// </summary>
    private void drawLine(Line line) {
      VChartDraw _this = this;
      LineStyle linestyle = _this.tryConvLineStyle(line.getLineStyle().getLineStyle());
      if(linestyle == null)
      {}
      else
      {
        Color color = line.getLineStyle().getColor();
        long linesize = LengthHelper.calcLogPx(line.getLineStyle().getThickness());
        utils.drawLine(line.getX1(), line.getY1(), line.getX2(), line.getY2(), linestyle, linesize, color);
      }
	
    }
    
    /// <summary>
    /// Draws a label token by token; each token's position is the label origin plus the text rect
    /// offset plus the token offset.
    /// </summary>
    private void drawLabel(VCLabel label) {
      VChartDraw _this = this;
      VCLabelTokens tokens = label.getTokens();
      RSFont font = label.getFont();
      Rect textrect = label.getTextrect();
      // Hidden labels are drawn with the inactive flag set; the previous value is restored after
      // the loop, so later drawing is not affected.
      bool origInactive = utils.getDrawInactive();
      if(label.getIsHidden()) {
        utils.setDrawInactive(true);
      }
      for(int i = 0, j = tokens.size(); i < j; i++) {
        VCLabelToken token = tokens.get(i);
        String name = token.getText();
        long x =  label.getX() + token.getX() + textrect.getX();
        long y =  label.getY() + token.getY() + textrect.getY();
        // For rotations that are not multiples of 180, x moves left by width minus height; e.g. 90
        // degrees with w 60 and h 20 moves it left by 40, while 180 leaves it alone.
        if(label.getRotation() % 180 > 0) {
          x -= label.getW() - label.getH();
        }
        // The baseline is the token top plus the token's base offset.
        long tokenBase = y + token.getBase();
        // The rotation centre uses half the label height for both x and y, measured from the label
        // origin.
        long centerX = label.getX() + label.getH() / 2;
        long centerY = label.getY() + label.getH() / 2;
        Rect rr = Rect.create(x, y, token.getW(), token.getH());
        _this.drawVCLabelToken(name, font, tokenBase, rr, token.getH(), label.getRotation(), centerX, centerY);
      }
      utils.setDrawInactive(origInactive);
    }
    
    /// <summary>
    /// Draws one token's background and text into a private accumulator, then wraps those commands
    /// in a single rotated command around (rotX, rotY), so the rotation applies only to this token.
    /// </summary>
    private void drawVCLabelToken(String text, RSFont font, long textBase, Rect rect, long lineH, double rotation, long rotX, long rotY) {
      VChartDraw _this = this;
      DrawingAccumulator init_dacc = new DrawingAccumulator();
      DrawUtils utils = new DrawUtils(init_dacc, false);
      // The private DrawUtils copies the outer inactive flag, so hidden labels stay inactive
      // inside the rotated group.
      utils.setDrawInactive(_this.utils.getDrawInactive());
      Color bgColor = font.getBgColor();
      if(bgColor.isTransparent()) {
        //do nothing
      } else if(bgColor.isColor()){
        // A transparent background draws nothing, and any colour variant other than a plain colour
        // throws.
        utils.drawBg(_this.convRect(rect), bgColor.asColor());
      } else {
        throw Err.errM(bgColor);
      }
      utils.drawString(text, font, textBase, _this.convRect(rect), lineH,  true);
      DrawCmds drawcmds = init_dacc.dispose();
      _this.utils.drawCmd(DrawCmd.createRotatedCmds(DrawRotatedCmds.create(rotation, rotX, rotY, drawcmds)));
    }
    
  
    
    /// <summary>
    /// Strokes the rect outline; a none style emits nothing.
    /// </summary>
    private void drawRect(Rect rect, RSBorderLine ls) {
      VChartDraw _this = this;
      long thickness = LengthHelper.calcLogPx(ls.getThickness());
      Color color = ls.getColor();
      LineStyle style =  _this.tryConvLineStyle(ls.getLineStyle());
      if(style == null)
      {}
      else {
        utils.drawRect(_this.convRect(rect), style, thickness, color);
      }
    }
    
    /// <summary>
    /// Fills the rect with no outline, converting the chart fill to a render fill.
    /// </summary>
    private void drawBgRect(Rect rect, FillColor fill) {
      VChartDraw _this = this;
      utils.drawCmd(DrawCmd.createBgFillRect(DrawBgFillRect.create(_this.convRect(rect), _this.convFill(fill))));
    }

    /// <summary>
    /// Maps a report line style to a render line style. None maps to null, which every caller
    /// treats as "draw no stroke"; an unknown style throws.
    /// </summary>
    private LineStyle tryConvLineStyle(genrap.reportschema.@base.LineStyle style) 
    {
      LineStyle result;
      if(style.isNone())
      {
        result=null;
      }
      else if(style.isDashed())
      {
        result = LineStyle.createDashed();
      }
      else if(style.isDotdash())
      {
	result = LineStyle.createDotdash();
      }
      else if(style.isDotted())
      {
	result = LineStyle.createDotted();
      }
      else if(style.isSolid())
      {
	result = LineStyle.createSolid();
      }
      else
      {
        throw Err.errM(style);
      }
      return result;
    }
    
    /// <summary>
    /// Copies the four coordinates unchanged into the render-schema rect type.
    /// </summary>
    private genrap.renderschema.Rect convRect(genrap.geom.chart.types.Rect r) 
    {
      return genrap.renderschema.Rect.create(r.getX(), r.getY(), r.getW(), r.getH());
    }
    
    /// <summary>
    /// Handles solid, alpha and gradient fills; any other variant throws.
    /// </summary>
    private genrap.renderschema.FillColor convFill(FillColor fill)
    {
      VChartDraw _this = this;
      genrap.renderschema.FillColor result;
      if(fill.isColor())
      {
        result = genrap.renderschema.FillColor.createColor(utils.color(fill.asColor()));
      }
      else if(fill.isAlphaColor())
      {
        result = genrap.renderschema.FillColor.createAlphaColor(_this.convAlpha(fill.asAlphaColor()));
      }
      else if(fill.isGradient())
      {
        result = genrap.renderschema.FillColor.createGradient(_this.convGradient(fill.asGradient()));
      }
      else
      {
        throw Err.errM(fill);
      }
      return result;
    }
    
    private genrap.renderschema.AlphaColor convAlpha(AlphaColor a) 
    {
      return  genrap.renderschema.AlphaColor.create(utils.color(a.getColor()), a.getAlpha());
    }
    
    private Gradient convGradient(genrap.geom.chart.types.Gradient g) 
    {
      VChartDraw _this = this;
      return  Gradient.create(utils.color( g.getColor1()), utils.color( g.getColor2()), _this.convRect(g.getRect()));
    }

    /// <summary>
    /// Left and top edges may touch the container, but right and bottom must be strictly inside;
    /// e.g. (0,0,10,10) fits inside (0,0,11,11) but not inside (0,0,10,10).
    /// </summary>
    private bool isRectInRect(Rect rect, Rect inRect) {
      bool result;
      if(rect.getX() >= inRect.getX() && rect.getY() >= inRect.getY() && rect.getX() + rect.getW() < inRect.getX() + inRect.getW() && rect.getY() + rect.getH() < inRect.getY() + inRect.getH()) {
        result = true;
      } else {
        result = false;
      }
      return result;
    }
  
 }//public class VChartDraw
}
