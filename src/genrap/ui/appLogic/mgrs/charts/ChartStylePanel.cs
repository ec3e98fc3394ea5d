/*
 * Builds the chart-style chooser, a text label followed by a combo box with one entry for each
 * index into chartStyles. When a style is chosen, its ChartStylePtr goes into
 * selectedChartStyleSM. That style's ChartDesc is then turned into ChartInputs through
 * ChartDialogHelper. Only the appearance fields are merged into the chart's current inputs, read
 * from chartM, and the result goes to chartSetter. Title settings other than visibility, along
 * with the series and everything else, stay as they were, except that every series takes the
 * style's alpha flag. The nested classes provide the callbacks the combo box needs.
 */
using genrap.reportschema.document;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using com.ms.vjsharp.lang;
using ListItem = genrap.ui.compLib.types.ListItem;
namespace genrap.ui.appLogic.mgrs.charts{
/// <summary>
/// Callers reach it only through createPanel, because the constructor is private and the instance
/// lives on only through the callbacks it hands to the combo box.
/// </summary>
public class ChartStylePanel{
  private readonly CompsFactory cFactory;
  private readonly ocean.models.Model MODEL_TRUE=new ocean.models.ConstModel(java.lang.Boolean.TRUE);
  private readonly ocean.models.SimpleModel selectedChartStyleSM;
  private readonly ocean.models.Model chartM;
  private readonly ocean.common.ArgProc chartSetter;
  private readonly ChartStyles chartStyles;
  private readonly ocean.common.Proc EMPTY_PROC;
  private readonly Dictionary dictionary;
  private ChartStylePanel(ParentComp pc, CompsFactory cFactory, Dictionary dictionary, ocean.models.SimpleModel chartStyle, ocean.models.Model chartM, ocean.common.ArgProc chartSetter, ChartStyles chartStyles) : base(){
    // Created in the constructor because the inner proc needs the outer instance.
    EMPTY_PROC=new ChartStylePanel.EmptyProc(this);
    this.dictionary=dictionary;
    selectedChartStyleSM=chartStyle;
    this.cFactory=cFactory;
    this.chartM=chartM;
    this.chartSetter=chartSetter;
    this.chartStyles=chartStyles;
  }
  public static Panel createPanel(ParentComp pc, CompsFactory cFactory, Dictionary dictionary, ocean.models.SimpleModel chartStyle, ocean.models.Model chartM, ocean.common.ArgProc chartSetter, ChartStyles chartStyles)
  {
    ChartStylePanel chartStylePanel=new ChartStylePanel(pc, cFactory, dictionary, chartStyle, chartM, chartSetter, chartStyles);
    Panel panel=chartStylePanel.createMainPanel();
    return panel;
  }
  private Panel createMainPanel()
  {
    ChartStylePanel self=this;
    // The list holds one ChartStylePtr per index from 0 to size-1 rather than the styles
    // themselves. The filter and the selection proc look each style up by number and check the
    // number against chartStyles.size() at use time.
    int elNr=chartStyles.size();
    ChartStylePtr[] stylePtrs=new ChartStylePtr[elNr];
    for (int i=0; i<this.chartStyles.size();i++){
      stylePtrs[i]=ChartStylePtr.create(i);
    }
    ocean.common.ArgProc setSelectedChartStyle=new ChartStylePanel.StyleSelectedProc(this);
    ListFilter ff=new ChartStylePanel.StyleListFilter(this);
    // Wires the combo box: the selection callback, a constant true model, the model of the current
    // selection, a fresh model over the pointer array as the options, and the filter that turns
    // each pointer into display text.
    ListAction the=new ListAction(setSelectedChartStyle, MODEL_TRUE, this.selectedChartStyleSM.getModel(), new ocean.models.SimpleModel(stylePtrs).getModel(), ff);
    Panel panel=FrameworkCreator.createPanel(new UniLayout(1, 0, 2, 0));
    // The label is added before the combo box, which sets their order in the panel.
    self.addToPanel(panel, cFactory.createTextLabel(dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getChartStyle())));
    self.addToPanel(panel, cFactory.createComboBox(the, EMPTY_PROC));
    Panel p=panel;
    return p;
  }
  private void addToPanel(Panel panel, CompHandle handle)
  {
    ImmOption immP=ImmOption.createNone();
    panel.add(handle, immP);
  }
  private void changeStyle(ChartDesc desc)
  {
    ChartStylePanel self=this;
    // chartM is only read here; the merged inputs reach the chart through chartSetter, not by
    // writing chartM.
    ChartInputs oldInput=(ChartInputs)(object)this.chartM.get();
    ChartInputs newInput=ChartDialogHelper.createChartInputsFromDesc(desc, this.dictionary);
    this.chartSetter.run(self.changeStyleInput(oldInput, newInput));
  }
  private ChartInputs changeStyleInput(ChartInputs oldInput, ChartInputs newInput)
  {
    ChartStylePanel self=this;
    // Only the title's visibility comes from the style; the rest of the current title object is
    // kept.
    oldInput=oldInput.setTitle(oldInput.getTitle().setVisible(newInput.getTitle().getVisible()));
    oldInput=oldInput.setBackground(newInput.getBackground());
    oldInput=oldInput.setLabelsColor(newInput.getLabelsColor());
    oldInput=oldInput.setLegendVisible(newInput.getLegendVisible());
    oldInput=oldInput.setLegendPos(newInput.getLegendPos());
    oldInput=oldInput.setAutoscale(newInput.getAutoscale());
    oldInput=oldInput.setHGridVisible(newInput.getHGridVisible());
    oldInput=oldInput.setVGridVisible(newInput.getVGridVisible());
    oldInput=oldInput.setRotation(newInput.getRotation());
    // Series are merged separately so that their count and settings come from the current chart,
    // with only the alpha flag taken from the style.
    oldInput=oldInput.setSeries(self.changeSeriesStyle(oldInput.getSeries(), newInput.getSeries()));
    oldInput=oldInput.setVGridWall(newInput.getVGridWall());
    oldInput=oldInput.setHGridWall(newInput.getHGridWall());
    ChartInputs modifiedInput=oldInput;
    return modifiedInput;
  }
  private ChartSerieInputsArray changeSeriesStyle(ChartSerieInputsArray oldInput, ChartSerieInputsArray newInput)
  {
    // The alpha flag is read from the style's first series and applied to every current series.
    // For example, a style with two series whose first series has alpha false turns alpha off on
    // all five series of a five-series chart. If the style has no series, the current series are
    // returned untouched.
    if (newInput.size()>0){
      bool isAlpha=newInput.get(0).getFill().getIsAlpha();
      for (int i=0; i<oldInput.size();i++){
        ChartSerieInputs serie=oldInput.get(i);
        ChartAlphaFillInput fill=serie.getFill();
        fill=fill.setIsAlpha(isAlpha);
        serie=serie.setFill(fill);
        oldInput=oldInput.put(i, serie);
      }
    }
    ChartSerieInputsArray modifiedInput=oldInput;
    return modifiedInput;
  }
  [com.ms.vjsharp.cor.InnerAttribute]
  [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/Proc;")][com.ms.vjsharp.cor.JavaFlags(32)]public class EmptyProc : ocean.common.Proc{
    [com.ms.vjsharp.cor.JavaFlags(32770)][System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]private ChartStylePanel owner;
    public virtual void run(){
    }
    
    public EmptyProc(ChartStylePanel outer) : base(){
      this.owner=outer;
      if (outer==null){
        com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
      }
    }
    
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][com.ms.vjsharp.cor.JavaFlags(4227077)]public virtual object MemberwiseClone(){
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      object o=base.MemberwiseClone();
      return o;
    }
    
    [com.ms.vjsharp.cor.JavaFlags(4227073)]public override string ToString(){
      string s=com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
      return s;
    }
  }
  [com.ms.vjsharp.cor.InnerAttribute]
  [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/ArgProc;")][com.ms.vjsharp.cor.JavaFlags(32)]public class StyleSelectedProc : ocean.common.ArgProc{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)][com.ms.vjsharp.cor.JavaFlags(32770)]private ChartStylePanel owner;
    public virtual void run(object param){
      ChartStylePtr stylePtr=(ChartStylePtr)param;
      this.owner.selectedChartStyleSM.set(stylePtr);
      int styleNr=stylePtr.getStyleNr();
      // When the index is not below the current style count, the selection is still stored but the
      // chart inputs are left alone.
      if (styleNr<this.owner.chartStyles.size()){
        this.owner.changeStyle(this.owner.chartStyles.get(styleNr).getDesc());
      }
    }
    
    public StyleSelectedProc(ChartStylePanel outer) : base(){
      this.owner=outer;
      if (outer==null){
        com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
      }
    }
    
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][com.ms.vjsharp.cor.JavaFlags(4227077)]public virtual object MemberwiseClone(){
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      object o=base.MemberwiseClone();
      return o;
    }
    
    [com.ms.vjsharp.cor.JavaFlags(4227073)]public override string ToString(){
      string s=com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
      return s;
    }
  }
  [com.ms.vjsharp.cor.InnerAttribute]
  [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/compLib/base/ListFilter;")][com.ms.vjsharp.cor.JavaFlags(32)]public class StyleListFilter : genrap.ui.compLib.@base.ListFilter{
    [com.ms.vjsharp.cor.JavaFlags(32770)][System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]private ChartStylePanel owner;
    /// <summary>
    /// Shows the style's name, or empty text when the index is not below the current number of
    /// styles. The three trailing ListItem arguments are always null.
    /// </summary>
    public virtual genrap.ui.compLib.types.ListItem convert(object o){
      ChartStylePtr stylePtr=(ChartStylePtr)o;
      string text="";
      int styleNr=stylePtr.getStyleNr();
      genrap.ui.compLib.types.ListItem item;
      if (styleNr<this.owner.chartStyles.size()){
        item=ListItem.create(this.owner.chartStyles.get(styleNr).getName(), null, null, null);
      }
      else {
        item=ListItem.create(text, null, null, null);
      }
      return item;
    }
    
    public StyleListFilter(ChartStylePanel outer) : base(){
      this.owner=outer;
      if (outer==null){
        com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
      }
    }
    
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][com.ms.vjsharp.cor.JavaFlags(4227077)]public virtual object MemberwiseClone(){
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      object o=base.MemberwiseClone();
      return o;
    }
    
    [com.ms.vjsharp.cor.JavaFlags(4227073)]public override string ToString(){
      string s=com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
      return s;
    }
  }
}
}
