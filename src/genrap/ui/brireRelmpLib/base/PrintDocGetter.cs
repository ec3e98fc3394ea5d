namespace genrap.ui.brireRelmpLib.@base {
    using genrap.renderschema;
    using genrap.ui.brireRelmpLib.types;

    public interface PrintDocGetter {

        /// <summary>Fills and returns a render document option instance.</summary>
        PrintDocOption getPrintDoc();
        /// <summary>
        /// The try prefix means the dimensions may be null.
        /// </summary>
        RenderDocDim tryGetDim();
        /// <summary>This function will be entered before printing dialog will be opened.</summary>
        void beginPrinting();
        /// <summary>Will be invoked after printing dialog will be closed.</summary>
        void endPrinting();
        /// <summary>Returns whether print document is available.</summary>
        bool isPrintDocAvailable();
    }
}
