namespace genrap.ui.compLib.@base {
    /// <summary>
    /// Converts text typed into a combo box into a list entry.
    /// </summary>
    public interface TextInputParser {

        /// <summary>Returns an object which can be added into the list that is being dealt with using the ComboBox or NewComboBox components.
        /// </summary>
        /// <param name="item">Parser input.</param>
        object tryGetParserResult(string item);
    }
}
