// The variant numbers of TokenPtr's token kinds.
namespace genrap.geom.geom_doc
{
/// <summary>
/// The variant tag of TokenPtr, numbered in the order of its is* tests and ToString branches:
/// parEnd, parBrSym, br, anchor, hTab, pagebr, text, image, barcode, emptyContent. TokenPtr's
/// equality and hash read the number, so the order must not change.
/// </summary>
public enum TokenPtrEnum
{
    PAREND = 0,
    PARBRSYM = 1,
    BR = 2,
    ANCHOR = 3,
    HTAB = 4,
    PAGEBR = 5,
    TEXT = 6,
    IMAGE = 7,
    BARCODE = 8,
    EMPTYCONTENT = 9
}
}
