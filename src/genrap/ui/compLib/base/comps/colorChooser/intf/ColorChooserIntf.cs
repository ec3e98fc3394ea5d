namespace genrap.ui.compLib.@base.comps.colorChooser.intf {
    using genrap.ui.compLib.types;

    /// <summary>
    /// Works on state passed in and returned, so each command gives a new state value.
    /// </summary>
    public interface ColorChooserIntf {
        /// <summary> Returns changed ColorChooser state in accord with action performed by user and with respcet to given ColorChooserCmd </summary>
        ColorChooserState invoke(ColorChooserState state, ColorChooserCmd cmd, ColorChooserExternalCmd.MMIntf externalCmd);
    }
}
