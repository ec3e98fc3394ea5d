/*
 * Configuration dialog controls are wired to one shared configuration state, configSM, and every
 * change is written back into it. Each checkbox, combo or preview reads its slice of the
 * configuration through a FilterModel whose Filter picks and converts a value. Each change comes
 * back through a Proc or ArgProc adapter that calls a private do* method. Most do* methods read
 * the FullConfig, replace one part, then rebuild and store it with configSM.set. The Show*Proc
 * classes open a helper dialog and call their setter only when the result differs from the current
 * value.
 */
using ocean.common;
using ocean.models;
using genrap.lang;
using genrap.lang.helpers;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.config;
using genrap.ui.brireRelmpLib.@base;
using genrap.odl.intf.types.query;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.mgrs.dialogs.wizardssetup;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.appLogic.ufscomp;
using genrap.ui.appLogic.ufscomp.helperDialogs;
using genrap.ui.appLogic.mgrs.helpers;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ufscomp.helpers;
using genrap.melvoro.types;
using genrap.logic.intf;
using genrap.logic.intf.appliers;
using DataLimit = genrap.odl.intf.types.query.DataLimit;
using Dim = genrap.ui.framework.types.Dim;
using RGBColors = genrap.config.RGBColors;
using UFSCompConfig = genrap.config.UFSCompConfig;
using UFSFilterConfig = genrap.melvoro.types.UFSFilterConfig;
using UFSLorveNorions = genrap.melvoro.types.UFSLorveNorions;
using Zoom = genrap.logic.intf.appliers.Zoom;
using ConfZoom = genrap.config.Zoom;

namespace genrap.ui.appLogic.mgrs
{
  public partial class ConfigDialog
  {
    /// <summary>
    /// Toggles the data toolbar flag. The set* calls return new values rather than changing in
    /// place, so each level is reassigned and the rebuilt FullConfig must reach configSM.set, or
    /// the toggle is lost.
    /// </summary>
    private void doFlipShowDataTlb()
    {
      bool xor = true;
      FullConfig fullConf = (FullConfig)configSM.get();
      Configuration conf = fullConf.getConfig();
      ToolbarFlags tbFlags = conf.getToolbarFlags();

      // XOR with true negates the flag, so true becomes false and false becomes true.
      tbFlags = tbFlags.setDataToolbar(tbFlags.getDataToolbar() ^ xor);

      // Rebuild runs from the inside out: the flags go into Configuration, Configuration goes into
      // FullConfig, then FullConfig is stored.
      conf = conf.setToolbarFlags(tbFlags);
      fullConf = fullConf.setConfig(conf);
      configSM.set(fullConf);
    }

    /// <summary>
    /// The checkbox reads a two-valued option, so the toolbar flags are passed through
    /// ShowDataTlbFilter instead of being shown directly.
    /// </summary>
    private Model createShowDataTlbM(Model toolbarFlagsM)
    {
      return new FilterModel(toolbarFlagsM, new ShowDataTlbFilter());
    }

    /// <summary>
    /// A click runs FlipShowDataTlbProc, which toggles the stored flag rather than setting a given
    /// value. The label comes from the dictionary under the listing key.
    /// </summary>
    private CompHandle createShowDataTlbComp(Model toolbarFlagsM)
    {
      ConfigDialog self = this;
      Model m = self.createShowDataTlbM(toolbarFlagsM);

      Proc setter = new FlipShowDataTlbProc(self);

      return self.createCheckBox(self.dictionary.get(OtherlabelDictLabelKeys.getConfigDialogListing()), m, setter);
    }

    /// <summary>
    /// Turns the config-side zoom in VisualFlags into the logic-layer Zoom type that the zoom
    /// control works with.
    /// </summary>
    private Model createZoomM(Model visualFlagsM)
    {
      return new FilterModel(visualFlagsM, new ZoomFilter());
    }

    /// <summary>
    /// Does the reverse of ZoomFilter: the logic Zoom chosen in the combo is converted back with
    /// convertToConf before it is stored in VisualFlags.
    /// </summary>
    private void doSetZoom(Zoom zoom)
    {
      FullConfig fullConf = (FullConfig)configSM.get();
      Configuration conf = fullConf.getConfig();
      VisualFlags visFlags = conf.getVisualFlags();

      visFlags = visFlags.setZoom(genrap.ui.appLogic.helpers.ConfigHelper.convertToConf(zoom));

      conf = conf.setVisualFlags(visFlags);
      fullConf = fullConf.setConfig(conf);
      configSM.set(fullConf);
    }

    private CompHandle createZoomCombo(Model visualFlagsM)
    {
      ConfigDialog self = this;
      Model m = self.createZoomM(visualFlagsM);

      ArgProc setter = new SetZoomProc(self);

      // EMPTY_PROC is passed as the third argument of createZoomControl, so no extra action runs
      // there.
      return self.createZoomControl(setter, m, EMPTY_PROC);
    }

    /// <summary>
    /// Same as createZoomM, but reads the separate print preview zoom field of VisualFlags.
    /// </summary>
    private Model createPrintPreviewZoomM(Model visualFlagsM)
    {
      return new FilterModel(visualFlagsM, new PrintPreviewZoomFilter());
    }

    /// <summary>
    /// Writes only the print preview zoom. The ordinary zoom set by doSetZoom stays untouched.
    /// </summary>
    private void doSetPrintPreviewZoom(Zoom zoom)
    {
      FullConfig fullConf = (FullConfig)configSM.get();
      Configuration conf = fullConf.getConfig();
      VisualFlags visFlags = conf.getVisualFlags();

      visFlags = visFlags.setPrintPreviewZoom(genrap.ui.appLogic.helpers.ConfigHelper.convertToConf(zoom));

      conf = conf.setVisualFlags(visFlags);
      fullConf = fullConf.setConfig(conf);
      configSM.set(fullConf);
    }

    private CompHandle createPrintPreviewZoomCombo(Model visualFlagsM)
    {
      ConfigDialog self = this;
      Model m = self.createPrintPreviewZoomM(visualFlagsM);

      ArgProc setter = new SetPrintPreviewZoomProc(self);

      return self.createZoomControl(setter, m, EMPTY_PROC);
    }

    /// <summary>
    /// Filters the whole configuration model, not a flags slice, because LangFilter needs
    /// FullConfig to reach the stored language name.
    /// </summary>
    private Model createLangM()
    {
      Model configM = configSM.getModel();
      return new FilterModel(configM, new LangFilter(this));
    }

    /// <summary>
    /// Linear search by short name over the languages in langsDict. The first match wins, and
    /// string.Equals here is ordinal and case-sensitive. When no short name matches, EMPTY_LANG is
    /// returned instead of null.
    /// </summary>
    private Lang findLang(string name)
    {
      Langs langs = DictionaryFunc.getLangs(langsDict);
      int cnt = langs.size();
      int i;
      for(i = 0;i < cnt;++i)
      {
        Lang lang = langs.get(i);
        if (lang.getShortName().Equals(name))
        {
          return lang;
        }
      }
      return EMPTY_LANG;
    }

    /// <summary>
    /// Only the short name is stored, so a language shows again in the combo only if findLang can
    /// match that name later.
    /// </summary>
    private void doSetLang(Lang lang)
    {
      FullConfig fullConf = (FullConfig)configSM.get();
      Configuration conf = fullConf.getConfig();
      conf = conf.setLang(lang.getShortName());

      fullConf = fullConf.setConfig(conf);
      configSM.set(fullConf);
    }

    private CompHandle createLangCombo()
    {
      ConfigDialog self = this;
      Model m = self.createLangM();
      ArgProc setter = new SetLangProc(self);
      // EMPTY_PROC is passed as the third argument of createLangControl, as in the zoom combos.
      return self.createLangControl(setter, m, EMPTY_PROC);
    }

    //////////////////////////////////////////////////////////////////////////////
    private void doSetWizardsConfig(WizardsConfig wc)
    {
      FullConfig fullConf = (FullConfig)configSM.get();
      Configuration conf = fullConf.getConfig();
      conf = conf.setWizards(wc);

      fullConf = fullConf.setConfig(conf);
      configSM.set(fullConf);
    }

    private ArgProc createWizardsConfigSetter()
    {
      ConfigDialog self = this;
      return new SetWizardsConfigProc(self);
    }

    //////////////////////////////////////////////////////////////////////////////
    private RGBColors addColor(RGBColors colors, genrap.config.RGBColor newColor)
    {
      // find returns -1 when the colour is absent. Only then is the list trimmed and extended.
      if (colors.find(newColor) == -1) // not found
      {
        // A loop rather than a single removal, so a list already longer than eight is also cut
        // back.
        while (colors.size() >= 8)
        {
          colors = colors.remove(0);
        }
        colors = colors.add(newColor);
      }
      return colors;
    }

    /// <summary>
    /// Reads the current colours, merges the new one through addColor, and stores the result
    /// through the usual rebuild chain.
    /// </summary>
    private void doAddUserColor(genrap.config.RGBColor color)
    {
      ConfigDialog self = this;
      FullConfig fullConf = (FullConfig)configSM.get();
      Configuration conf = fullConf.getConfig();
      RGBColors colors = conf.getColors();

      colors = self.addColor(colors, color);

      conf = conf.setColors(colors);
      fullConf = fullConf.setConfig(conf);
      configSM.set(fullConf);
    }

    private ArgProc createAddUserColorSetterProc()
    {
      ConfigDialog self = this;
      return new AddUserColorProc(self);
    }

    /// <summary>
    /// The preview model watches the whole configuration. DrawCmdsFilter turns its colours into
    /// draw commands for the preview.
    /// </summary>
    private Model createDrawCmdsModel()
    {
      Filter filter = new DrawCmdsFilter();
      return new FilterModel(configSM.getModel(), filter);
    }

    /// <summary>
    /// The preview size comes from ColorsPreviewHelper.SIZE, converted from Size to the framework
    /// Dim that createFillStyleView takes.
    /// </summary>
    private CompHandle createColorComp()
    {
      ConfigDialog self = this;
      Model drawCmdsM = self.createDrawCmdsModel();
      Size s = ColorsPreviewHelper.SIZE;
      Dim d = Dim.create(s.getW(), s.getH());
      return gFactory.createFillStyleView(drawCmdsM, d, fms);
    }

    //////////////////////////////////////////////////////////////////////////////
    private void doSetUFSFilterConfig(UFSFilterConfig ufc)
    {
      FullConfig fullConf = (FullConfig)configSM.get();
      Configuration conf = fullConf.getConfig();
      conf = conf.setUfsFilterConfig(UFSConfigConverterFunc.convert(ufc));

      fullConf = fullConf.setConfig(conf);
      configSM.set(fullConf);
    }

    private ArgProc createUFSFilterConfigSetter()
    {
      ConfigDialog self = this;
      return new SetUFSFilterConfigProc(self);
    }

    //////////////////////////////////////////////////////////////////////////////
    private void doSetUfsCompConfig(UFSLorveNorions ucc)
    {
      FullConfig fullConf = (FullConfig)configSM.get();
      Configuration conf = fullConf.getConfig();
      conf = conf.setUfsCompConfig(
          UFSCompConfig.create(userMode, UFSConfigConverterFunc.convert(ucc)));

      fullConf = fullConf.setConfig(conf);
      configSM.set(fullConf);
    }

    private ArgProc createUfsCompConfSetter()
    {
      ConfigDialog self = this;
      return new SetUfsCompConfigProc(self);
    }

    //////////////////////////////////////////////////////////////////////////////
    private void doSetDataLimit(DataLimit limit)
    {
      FullConfig fullConf = (FullConfig)configSM.get();
      Configuration conf = fullConf.getConfig();
      conf = conf.setDataLimit(genrap.ui.appLogic.mgrs.helpers.ConfigHelper.convert(limit));

      fullConf = fullConf.setConfig(conf);
      configSM.set(fullConf);
    }

    private ArgProc createDataLimitSetter()
    {
      ConfigDialog self = this;
      return new SetDataLimitProc(self);
    }

    //////////////////////////////////////////////////////////////////////////////
    private void doFlipShowConditions()
    {
      bool xor = true;
      FullConfig fullConf = (FullConfig)configSM.get();
      Configuration conf = fullConf.getConfig();
      CondSelFlags csFlags = conf.getCondSelFlags();

      csFlags = csFlags.setShowConditions(csFlags.getShowConditions() ^ xor);

      conf = conf.setCondSelFlags(csFlags);
      fullConf = fullConf.setConfig(conf);
      configSM.set(fullConf);
    }

    private Model createShowConditionsM(Model condSelFlagsM)
    {
      Model m = 
      new FilterModel(condSelFlagsM, new ShowConditionsFilter());
      return m;
    }

    /// <summary>
    /// Builds the checkbox for showing selection elements. Its model comes from CondSelFlags, and a
    /// click toggles the flag.
    /// </summary>
    private CompHandle createShowConditionsComp(Model condSelFlagsM)
    {
      ConfigDialog self = this;

      Model m = self.createShowConditionsM(condSelFlagsM);
      Proc setter = new FlipShowConditionsProc(self);

      return self.createCheckBox(self.dictionary.get(OtherlabelDictLabelKeys.getConfigDialogShowSelectionsElems()), m, setter);
    }

    /// <summary>
    /// Source model for createShowConditionsM: it takes the CondSelFlags slice out of the whole
    /// configuration.
    /// </summary>
    private Model createCondSelFlagsM()
    {
      return new FilterModel(configSM.getModel(), new CondSelFlagsFilter());
    }

    /// <summary>
    /// The save-on-OK flag is a java.lang.Boolean kept in saveToFileSM, apart from FullConfig.
    /// Reading it, negating it and storing a new Boolean flips it. A non-Boolean value fails the
    /// cast.
    /// </summary>
    private void doFlipSaveOnOK()
    {
      bool xor = true;
      java.lang.Boolean value = (java.lang.Boolean)saveToFileSM.get();
      saveToFileSM.set(new java.lang.Boolean(value.booleanValue() ^ xor));
    }

    private Model createBoolOptionM(Model boolM)
    {
      return new FilterModel(boolM, new BoolOptionFilter());
    }

    /// <summary>
    /// The checkbox reads saveToFileSM through BoolOptionFilter, and a click flips that state
    /// through FlipSaveOnOKProc.
    /// </summary>
    private CompHandle createSaveOnOKComp()
    {
      ConfigDialog self = this;
      Model m = self.createBoolOptionM(self.saveToFileSM.getModel());
      Proc command = new FlipSaveOnOKProc(self);
      Model text = self.dictionary.get(OtherlabelDictLabelKeys.getConfigDialogSave());

      return self.createCheckBox(text, m, command);
    }

    /// <summary>
    /// Turns toolbar flags into the two-valued option for the data toolbar checkbox.
    /// </summary>
    private class ShowDataTlbFilter : Filter
    {
      public object filter(object o)
      {
        ToolbarFlags tFlags = (ToolbarFlags)o;
        return ConfigDialog.asBoolOption(tFlags.getDataToolbar());
      }
    }

    /// <summary>
    /// Adapter that lets the data toolbar checkbox reach the private doFlipShowDataTlb. The dialog
    /// is held for the adapter's whole lifetime.
    /// </summary>
    private class FlipShowDataTlbProc : Proc
    {
      private readonly ConfigDialog self;

      public FlipShowDataTlbProc(ConfigDialog self)
      {
        this.self = self;
      }

      public void run()
      {
        self.doFlipShowDataTlb();
      }
    }

    /// <summary>
    /// Reads the zoom from VisualFlags and converts it with convertToLogApp, the inverse of the
    /// conversion in doSetZoom.
    /// </summary>
    private class ZoomFilter : Filter
    {
      public object filter(object o)
      {
        VisualFlags visFlags = (VisualFlags)o;
        ConfZoom cz = visFlags.getZoom();
        return genrap.ui.appLogic.helpers.ConfigHelper.convertToLogApp(cz);
      }
    }

    private class SetZoomProc : ArgProc
    {
      private readonly ConfigDialog self;

      public SetZoomProc(ConfigDialog self)
      {
        this.self = self;
      }

      /// <summary>
      /// The argument must be a logic-layer Zoom. Anything else throws InvalidCastException.
      /// </summary>
      public void run(object o)
      {
        self.doSetZoom((Zoom)o);
      }
    }

    /// <summary>
    /// Reads the print preview zoom rather than the ordinary zoom, with the same conversion as
    /// ZoomFilter.
    /// </summary>
    private class PrintPreviewZoomFilter : Filter
    {
      public object filter(object o)
      {
        VisualFlags visFlags = (VisualFlags)o;
        ConfZoom cz = visFlags.getPrintPreviewZoom();
        return genrap.ui.appLogic.helpers.ConfigHelper.convertToLogApp(cz);
      }
    }

    private class SetPrintPreviewZoomProc : ArgProc
    {
      private readonly ConfigDialog self;

      public SetPrintPreviewZoomProc(ConfigDialog self)
      {
        this.self = self;
      }

      public void run(object o)
      {
        self.doSetPrintPreviewZoom((Zoom) o);
      }
    }

    /// <summary>
    /// Needs the dialog instance because findLang reads the dialog's langsDict.
    /// </summary>
    private class LangFilter : Filter
    {
      private readonly ConfigDialog self;

      public LangFilter(ConfigDialog self)
      {
        this.self = self;
      }

      /// <summary>
      /// An unknown stored name yields EMPTY_LANG through findLang, so the combo gets a value
      /// rather than null.
      /// </summary>
      public object filter(object o)
      {
        FullConfig fullConf = (FullConfig)o;
        Configuration conf = fullConf.getConfig();
        string loc = conf.getLang();
        return self.findLang(loc);
      }
    }

    private class SetLangProc : ArgProc
    {
      private readonly ConfigDialog self;

      public SetLangProc(ConfigDialog self)
      {
        this.self = self;
      }

      /// <summary>
      /// The parameter must be a Lang. doSetLang then stores only its short name.
      /// </summary>
      public void run(object param)
      {
        Lang lang = (Lang)param;
        self.doSetLang(lang);
      }
    }

    private class SetWizardsConfigProc : ArgProc
    {
      private readonly ConfigDialog self;

      public SetWizardsConfigProc(ConfigDialog self)
      {
        this.self = self;
      }

      public void run(object param)
      {
        WizardsConfig wizCfg = (WizardsConfig)param;
        self.doSetWizardsConfig(wizCfg);
      }
    }

    /// <summary>
    /// The parameter is cast to genrap.config.RGBColor before it is handed to doAddUserColor.
    /// </summary>
    private class AddUserColorProc : ArgProc
    {
      private readonly ConfigDialog self;

      public AddUserColorProc(ConfigDialog self)
      {
        this.self = self;
      }

      public void run(object param)
      {
        genrap.config.RGBColor color = (genrap.config.RGBColor)param;
        self.doAddUserColor(color);
      }
    }

    /// <summary>
    /// Builds draw commands for the colour preview. The config colours go through
    /// ConfigHelper.convert, then ColorHelper.convertUserColor, and are then drawn over
    /// COLORS_COMP_BG.
    /// </summary>
    private class DrawCmdsFilter : Filter
    {
      public object filter(object o)
      {
        FullConfig fullConf = (FullConfig)o;
        Configuration conf = fullConf.getConfig();
        return genrap.ui.appLogic.mgrs.helpers.ColorsPreviewHelper.getDrawCmds(genrap.ui.appLogic.helpers.ColorHelper.convertUserColor(genrap.ui.appLogic.helpers.ConfigHelper.convert(conf.getColors())), COLORS_COMP_BG);
      }
    }

    private class SetUFSFilterConfigProc : ArgProc
    {
      private readonly ConfigDialog self;

      public SetUFSFilterConfigProc(ConfigDialog self)
      {
        this.self = self;
      }

      public void run(object param)
      {
        UFSFilterConfig ufc = (UFSFilterConfig)param;
        self.doSetUFSFilterConfig(ufc);
      }
    }

    /// <summary>
    /// The parameter must be UFSLorveNorions. doSetUfsCompConfig combines it with userMode.
    /// </summary>
    private class SetUfsCompConfigProc : ArgProc
    {
      private readonly ConfigDialog self;

      public SetUfsCompConfigProc(ConfigDialog self)
      {
        this.self = self;
      }

      public void run(object param)
      {
        UFSLorveNorions ucc = (UFSLorveNorions)param;
        self.doSetUfsCompConfig(ucc);
      }
    }

    /// <summary>
    /// The parameter must be the query-side DataLimit. doSetDataLimit converts it to the config
    /// form.
    /// </summary>
    private class SetDataLimitProc : ArgProc
    {
      private readonly ConfigDialog self;

      public SetDataLimitProc(ConfigDialog self)
      {
        this.self = self;
      }

      public void run(object param)
      {
        DataLimit dataLimit = (DataLimit)param;
        self.doSetDataLimit(dataLimit);
      }
    }

    /// <summary>
    /// Turns the show conditions flag into the two-valued option the checkbox reads.
    /// </summary>
    private class ShowConditionsFilter : Filter
    {
      public object filter(object o)
      {
        CondSelFlags csFlags = (CondSelFlags)o;
        return ConfigDialog.asBoolOption(csFlags.getShowConditions());
      }
    }

    private class FlipShowConditionsProc : Proc
    {
      private readonly ConfigDialog self;

      public FlipShowConditionsProc(ConfigDialog self)
      {
        this.self = self;
      }

      public void run()
      {
        self.doFlipShowConditions();
      }
    }

    private class CondSelFlagsFilter : Filter
    {
      public object filter(object o)
      {
        FullConfig fullConf = (FullConfig)o;
        Configuration conf = fullConf.getConfig();
        return conf.getCondSelFlags();
      }
    }

    /// <summary>
    /// The checkbox model gets the two-valued option that CheckBox reads, not a Boolean.
    /// </summary>
    private class BoolOptionFilter : Filter
    {
      /// <summary>
      /// Both branches give asBoolOption of the unwrapped value. A null Boolean throws at
      /// booleanValue().
      /// </summary>
      public object filter(object o)
      {
        java.lang.Boolean value = (java.lang.Boolean)o;
        object res;
        if (value.booleanValue())
        {
          res = ConfigDialog.asBoolOption(true);
        }
        else
        {
          res = ConfigDialog.asBoolOption(false);
        }
        return res;
      }
    }

    private class FlipSaveOnOKProc : Proc
    {
      private readonly ConfigDialog self;

      public FlipSaveOnOKProc(ConfigDialog self)
      {
        this.self = self;
      }

      public void run()
      {
        self.doFlipSaveOnOK();
      }
    }

    /// <summary>
    /// No-op Proc, for places that need a Proc but have nothing to do.
    /// </summary>
    public class EmptyProc : Proc
    {
      public void run()
      {
      }
    }

    /// <summary>
    /// No-op ArgProc that ignores its argument.
    /// </summary>
    public class EmptyArgProc : ArgProc
    {
      public void run(object o)
      {
      }
    }

    /// <summary>
    /// Passes a chosen ObjectOption on to a SimpleModel. A value option is handed over whole, not
    /// unwrapped. A none option is ignored. Any other variant raises Err.errM.
    /// </summary>
    public class ObjectOptionSetter : ArgProc
    {
      private readonly SimpleModel model;

      public ObjectOptionSetter(SimpleModel model)
      {
        this.model = model;
      }

      public void run(object param)
      {
        ObjectOption option = (ObjectOption)param;
        if (option.isValue())
        {
          model.getSetter().run(option);
        }
        else if (!option.isNone())
        {
          throw Err.errM(option);
        }
      }
    }

    /// <summary>
    /// Keeps the setter, model and callback from construction and passes them to doShowFileDialog
    /// on each run.
    /// </summary>
    public class ShowFileDialogProc : Proc
    {
      private readonly ConfigDialog self;
      private readonly ArgProc setter;
      private readonly Model model;
      private readonly ArgProc callback;

      public ShowFileDialogProc(ConfigDialog self, ArgProc setter, Model model, ArgProc callback)
      {
        this.self = self;
        this.setter = setter;
        this.model = model;
        this.callback = callback;
      }

      public void run()
      {
        self.doShowFileDialog(setter, model, callback);
      }
    }

    /// <summary>
    /// Opens the wizards setup dialog with the current wizards config. On OK the result goes to the
    /// setter only if it differs by eq. Cancel does nothing, and any other outcome raises Err.errM.
    /// </summary>
    public class ShowWizardsSetupProc : Proc
    {
      private readonly ConfigDialog self;
      private readonly ArgProc setter;

      public ShowWizardsSetupProc(ConfigDialog self, ArgProc setter)
      {
        this.self = self;
        this.setter = setter;
      }

      public void run()
      {
        WizardsConfig current = self.getWizardsConfig();
        WizardsSetupOption option = WizardsSetupDialog.show(self.pc, self.cFactory, current, self.dictionary, self.sysRetr, self.uiThread);
        if (option.isOk())
        {
          WizardsConfig changed = option.asOk();
          if (!changed.eq(current))
          {
            setter.run(changed);
          }
        }
        else if (!option.isCancel())
        {
          throw Err.errM(option);
        }
      }
    }

    /// <summary>
    /// Opens the more-colours dialog with two empty strings. None is ignored, and an RGB result
    /// goes to the setter as a compLib RGBColor. Any other variant raises Err.errM.
    /// </summary>
    public class ShowMoreColorsProc : Proc
    {
      private readonly ConfigDialog self;
      private readonly ArgProc setter;

      public ShowMoreColorsProc(ConfigDialog self, ArgProc setter)
      {
        this.self = self;
        this.setter = setter;
      }

      public void run()
      {
        RGBColorOption option = self.cFactory.showMoreColorsDialog(self.pc, "", "", self.dictionary);
        if (!option.isNone())
        {
          if (option.isRgb())
          {
            genrap.ui.compLib.types.RGBColor color = option.asRgb();
            setter.run(color);
          }
          else
          {
            throw Err.errM(option);
          }
        }
      }
    }

    /// <summary>
    /// A null result from tryShow is treated as no change. The setter runs only for a non-null
    /// result that differs from the current value by eq.
    /// </summary>
    public class ShowUfsWorkingModeProc : Proc
    {
      private readonly ConfigDialog self;
      private readonly ArgProc setter;

      public ShowUfsWorkingModeProc(ConfigDialog self, ArgProc setter)
      {
        this.self = self;
        this.setter = setter;
      }

      public void run()
      {
        UFSLorveNorions current = self.getUFSLorveNorions();
        UFSLorveNorions changed = UFSWorkingModeDialog.tryShow(self.pc, self.cFactory, current, self.getAllProperties(), self.dictionary);
        if (changed != null && !current.eq(changed))
        {
          setter.run(changed);
        }
      }
    }

    /// <summary>
    /// Same pattern as ShowUfsWorkingModeProc. The dialog also gets userMode and uiThread, and the
    /// setter runs only for a non-null result that differs.
    /// </summary>
    public class ShowUfsFilterConfigProc : Proc
    {
      private readonly ConfigDialog self;
      private readonly ArgProc setter;

      public ShowUfsFilterConfigProc(ConfigDialog self, ArgProc setter)
      {
        this.self = self;
        this.setter = setter;
      }

      public void run()
      {
        UFSFilterConfig current = self.getUFSFilterConfig();
        UFSFilterConfig changed = UFSFilterConfigurationDialog.tryShow(self.pc, self.cFactory, self.dictionary, current, self.userMode, self.uiThread);
        if (changed != null && !current.eq(changed))
        {
          setter.run(changed);
        }
      }
    }

    /// <summary>
    /// Same pattern for the data limit. Null, or a value equal to the current one, leaves the
    /// configuration untouched.
    /// </summary>
    public class ShowDataLimitProc : Proc
    {
      private readonly ConfigDialog self;
      private readonly ArgProc setter;

      public ShowDataLimitProc(ConfigDialog self, ArgProc setter)
      {
        this.self = self;
        this.setter = setter;
      }

      public void run()
      {
        DataLimit current = self.getDataLimit();
        DataLimit changed = DataLimitDialog.tryShow(self.pc, self.cFactory, current, self.dictionary);
        if (changed != null && !current.eq(changed))
        {
          setter.run(changed);
        }
      }
    }

    /// <summary>
    /// Compares two strings with ordinal, case-sensitive Equals. Non-string arguments fail the
    /// cast, and a null first argument throws.
    /// </summary>
    public class StringEqualsComparator : EqualsComparator
    {
      public bool compare(object o1, object o2)
      {
        return ((string)o1).Equals((string)o2);
      }
    }

    /// <summary>
    /// Does exactly the same comparison as StringEqualsComparator.
    /// </summary>
    public class TextEqualsComparator : EqualsComparator
    {
      public bool compare(object o1, object o2)
      {
        return ((string)o1).Equals((string)o2);
      }
    }

    /// <summary>
    /// Takes the VisualFlags slice out of the whole configuration, the kind of model that
    /// createZoomM and createPrintPreviewZoomM filter further.
    /// </summary>
    public class VisualFlagsFilter : Filter
    {
      public object filter(object o)
      {
        FullConfig fullConf = (FullConfig)o;
        return fullConf.getConfig().getVisualFlags();
      }
    }

    public partial class ToolbarFlagsFilter : Filter
    {
      public object filter(object o)
      {
        FullConfig fullConf = (FullConfig)o;
        return fullConf.getConfig().getToolbarFlags();
      }
    }
  }
}
