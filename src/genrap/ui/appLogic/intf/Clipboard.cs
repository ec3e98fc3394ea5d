/*
 * Writes clipboard data and reads it back. Callers can list the available formats, then fetch data
 * either in a chosen format or without naming one. A ProcQueue is passed along for downloads.
 */
namespace genrap.ui.appLogic.intf {
    using com.ms.vjsharp.cor;
    using genrap.convertschema;
    using genrap.logic.intf.types;
    using genrap.ui.appLogic.intf.types;
    using ocean.common;
    
    
    [JavaInterface()]
    public interface Clipboard {
        
        void setData(genrap.logic.intf.types.ClipboardData cdata);
        
        AvailableClipDataFormats tryGetDataFormats();
        
        ClipboardDataToPaste tryGetDataInFormat(ocean.common.ProcQueue downloadQueue, ClipDataFormat format);
        
        ClipboardDataToPaste tryGetData(ocean.common.ProcQueue downloadQueue);
    }
}
