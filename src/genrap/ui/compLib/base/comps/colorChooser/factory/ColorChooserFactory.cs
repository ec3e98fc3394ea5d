/*
 * Builds color chooser objects: the implementation comes from ColorChooserImpl.create, and
 * createInitialState returns a starting state plus draw commands for it. createInitialState first
 * assembles a state with zero size, zero extra height and the default selection. It then passes
 * that state with fontMS to ColorChooserGeomHelper.updateColorChooserSize. Only after that does it
 * derive the draw commands, so they are computed from the updated state rather than the zero-size
 * one.
 */
namespace genrap.ui.compLib.@base.comps.colorChooser.factory
{

    public class ColorChooserFactory
    {
        public static genrap.ui.compLib.@base.comps.colorChooser.intf.ColorChooserIntf createColorChooserImpl(genrap.logic.intf.FontMS fontMS)
        {
            genrap.ui.compLib.@base.comps.colorChooser.intf.ColorChooserIntf res = genrap.ui.compLib.@base.comps.colorChooser.impl.ColorChooserImpl.create(fontMS);
            return res;
        }

        public static genrap.ui.compLib.types.ColorChooserInitialState createInitialState(genrap.ui.compLib.types.ChoosedColorOption selected, genrap.ui.compLib.types.RGBColors userColors, int numColumns, genrap.ui.compLib.types.RGBColors baseColors, genrap.ui.compLib.types.RGBColorOption defaultColor, genrap.ui.compLib.types.CCLabel defaultColorLabel, genrap.ui.compLib.types.CCLabel moreColorsLabel, genrap.logic.intf.FontMS fontMS, genrap.ui.compLib.types.RGBAColor selectionColor, genrap.ui.compLib.types.RGBColor window, genrap.ui.compLib.types.SSFont font)
        {
            // Starting geometry: size 0×0 and extra height 0 go into the state before
            // updateColorChooserSize returns the state that is used from then on.
            genrap.ui.compLib.types.Size initSize = genrap.ui.compLib.types.Size.create(0, 0);
            int initplainRows = numColumns;
            int initMoreHeight = 0;
            genrap.ui.compLib.types.ColorChooserContent content = genrap.ui.compLib.types.ColorChooserContent.create(selected, userColors);
            genrap.ui.compLib.types.ColorChooserState state = genrap.ui.compLib.types.ColorChooserState.create(content, baseColors, defaultColor, initSize, initMoreHeight, initplainRows, genrap.ui.compLib.types.CCLabels.create(defaultColorLabel, moreColorsLabel), genrap.ui.compLib.types.CCSelection.createDefault(), genrap.ui.compLib.types.CCLookSettings.create(selectionColor, window, font));
            state = genrap.ui.compLib.@base.comps.colorChooser.impl.ColorChooserGeomHelper.updateColorChooserSize(state, fontMS);
            // Must come after the size update, because the draw commands are derived from the
            // returned state and not from the initial one.
            genrap.ui.compLib.types.SSDrawCmds drawCmds = genrap.ui.compLib.@base.comps.colorChooser.impl.ColorChooserGeomHelper.getSSDrawCmd(state, fontMS);
            return genrap.ui.compLib.types.ColorChooserInitialState.create(state, drawCmds);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual new object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
