/*
 * Declares a read of the image size under a selection and an edit that applies a ManipImageScale
 * to it. The edit takes breaks and carets and returns a ManipResult.
 */
using genrap;
using genrap.manip.intf;
namespace genrap.manip.intf {
[com.ms.vjsharp.cor.JavaInterface()]
public interface ImageManip
{
genrap.manip.intf.types.ManipImageSize tryGetImageSize(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSSel sel);
genrap.manip.intf.types.ManipResult setImageScale(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets, genrap.manip.intf.types.ManipImageScale scale);
}
}
