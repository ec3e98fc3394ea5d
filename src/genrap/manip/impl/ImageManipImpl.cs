/*
 * Finds whether the current selection picks out exactly one image inside a paragraph, then either
 * reports that image's size and scale or stores a new scale for it. The private tryGetImagePtr
 * overloads go step by step from the selection, a caret or a normal range, to the content element,
 * the paragraph pointer and the paragraph element. They yield a ManipImagePtr holding the content
 * element pointer and the image's position in the paragraph. At each step a recognised non-image
 * case returns null, which callers treat as "no image", while an unrecognised kind throws
 * inconsistentSchema. Reading and writing both fetch the element again through that pointer, and
 * writing rebuilds the report from the image upward.
 */
#pragma warning disable 108
#pragma warning disable 114

namespace genrap.manip.impl
{

using System;

using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;

/**
 * Implementacja ImageManip client oriented layer.
 * Zajmuje się Image.
 */
[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/manip/intf/ImageManip;")]
public class ImageManipImpl
    : genrap.manip.intf.ImageManip
{
    /// <summary>
    /// Returns null when the selection does not sit on an image. Otherwise the size is read through
    /// the pointer found from that same selection and report.
    /// </summary>
    public virtual genrap.manip.intf.types.ManipImageSize tryGetImageSize(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSSel sel)
    {
        ImageManipImpl _this = this;
        genrap.manip.impl.types.ManipImagePtr imagePtr = _this.tryGetImagePtr(report, sel);
        genrap.manip.intf.types.ManipImageSize result = imagePtr == null ? null : _this.tryGetImageSize(report, imagePtr);

        return result;
    }

    /// <summary>
    /// Width and height come from getWidth and getHeigth, and the scale pair from getHorizontalSize
    /// and getVerticalSize. A pointer whose element is not an image yields null instead of a size.
    /// </summary>
    private genrap.manip.intf.types.ManipImageSize tryGetImageSize(genrap.reportschema.document.ReportSchema report, genrap.manip.impl.types.ManipImagePtr imagePtr)
    {
        ImageManipImpl _this = this;
        genrap.reportschema.@base.RSImage image = _this.tryGetRSImage(report, imagePtr);
        genrap.manip.intf.types.ManipImageSize result = image == null ? null : genrap.manip.intf.types.ManipImageSize.create(image.getWidth(), image.getHeigth(), genrap.manip.intf.types.ManipImageScale.create(image.getHorizontalSize(), image.getVerticalSize()));

        return result;
    }

    private genrap.manip.impl.types.ManipImagePtr tryGetImagePtr(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSSel sel)
    {
        ImageManipImpl _this = this;
        genrap.manip.impl.types.ManipImagePtr result;
        if (sel.isCaret())
        {
            result = _this.tryGetImagePtr(report, sel.asCaret());
        }
        else if (sel.isNormal())
        {
            result = _this.tryGetImagePtr(report, sel.asNormal());
        }
        else if (sel.isGrid() || sel.isTable())
        {
            result = null;
        }
        else
        {
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }

        return result;
    }

    /// <summary>
    /// Follows a ManipImagePtr back to its image: the content pointer finds the content, the
    /// element position finds the content element, and the paragraph position finds the paragraph
    /// element. For example, a pointer with element position 2 and paragraph position 5 returns the
    /// image held by element 5 of the paragraph at element 2. It returns null if that element is
    /// text or another non-image kind.
    /// </summary>
    private genrap.reportschema.@base.RSImage tryGetRSImage(genrap.reportschema.document.ReportSchema report, genrap.manip.impl.types.ManipImagePtr imagePtr)
    {
        genrap.reportschema.selAndPtrs.RSContentElemPtr contPtr = imagePtr.getContElemPtr();
        genrap.reportschema.selAndPtrs.RSReportContPtr rPtr = contPtr.getContent();
        int pos = contPtr.getPos();
        genrap.reportschema.document.RSContent cont = genrap.manip.impl.structmanip.ReportManip.getContent(report, rPtr);
        genrap.reportschema.document.RSContentElem elem = cont.getElems().get(pos);
        genrap.reportschema.@base.RSImage result;
        if (elem.isPar())
        {
            genrap.reportschema.document.RSPar par = elem.asPar();
            int pp = imagePtr.getParPos();
            genrap.reportschema.document.RSParElem parElem = par.getElems().get(pp);
            genrap.reportschema.document.RSParElemKind kind = parElem.getKind();

            // The non-image paragraph kinds listed here are the same in each kind check of this
            // class; a kind that is neither in this list nor an image reaches the throw below.
            if (kind.isText() || kind.isExpr() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isAnchor() || kind.isBarcode())
            {
                result = null;
            }
            else if (kind.isImage())
            {
                result = kind.asImage();
            }
            else
            {
                throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
            }
        }
        else if (elem.isTable() || elem.isGrid() || elem.isPageBr() || elem.isChart())
        {
            result = null;
        }
        else
        {
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }

        return result;
    }

    private genrap.manip.impl.types.ManipImagePtr tryGetImagePtr(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSCaret caret)
    {
        ImageManipImpl _this = this;
        // The caret's prefix points at the content holding it, and its suffix says where inside
        // that content it stands.
        genrap.reportschema.selAndPtrs.RSReportContPtr contPtr = caret.getPrefix();
        genrap.reportschema.selAndPtrs.RSCaretPtr ptr = caret.getSufix();
        genrap.reportschema.selAndPtrs.RSCaretInsidePtr inside = _this.tryGetInsidePtr(ptr);
        genrap.manip.impl.types.ManipImagePtr result;
        // A caret in empty content has no element to look at, so there is no image.
        if (inside == null)
        {
            result = null;
        }
        else
        {
            genrap.reportschema.document.RSContent cont = genrap.manip.impl.structmanip.ReportManip.getContent(report, contPtr);
            int elemPos = inside.getPos();
            // This pointer is carried into the ManipImagePtr so that later reads and writes can
            // find the same content element again.
            genrap.reportschema.selAndPtrs.RSContentElemPtr contElemPtr = genrap.reportschema.selAndPtrs.RSContentElemPtr.create(contPtr, elemPos);
            genrap.reportschema.document.RSContentElem elem = cont.getElems().get(elemPos);

            result = _this.tryGetImagePtr(contElemPtr, inside.getElemPtr(), elem);
        }

        return result;
    }

    /// <summary>
    /// A paragraph is searched further only when the caret points inside it; tables, grids, page
    /// breaks and charts give null, and other element kinds throw.
    /// </summary>
    private genrap.manip.impl.types.ManipImagePtr tryGetImagePtr(genrap.reportschema.selAndPtrs.RSContentElemPtr contElemPtr, genrap.reportschema.selAndPtrs.RSCaretElemPtr ptr, genrap.reportschema.document.RSContentElem elem)
    {
        ImageManipImpl _this = this;
        genrap.manip.impl.types.ManipImagePtr result;
        if (elem.isPar())
        {
            genrap.reportschema.selAndPtrs.RSCaretParPtr parPtr = _this.tryGetRSCaretParPtr(ptr);
            // A caret before or after the paragraph element carries no paragraph pointer, so
            // there is no image and the result is null.
            if (parPtr == null)
            {
                result = null;
            }
            else
            {
                result = _this.tryGetImagePtr(contElemPtr, parPtr, elem.asPar());
            }
        }
        else if (elem.isTable() || elem.isGrid() || elem.isPageBr() || elem.isChart())
        {
            result = null;
        }
        else
        {
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }

        return result;
    }

    private genrap.manip.impl.types.ManipImagePtr tryGetImagePtr(genrap.reportschema.selAndPtrs.RSContentElemPtr contElemPtr, genrap.reportschema.selAndPtrs.RSCaretParPtr ptr, genrap.reportschema.document.RSPar par)
    {
        ImageManipImpl _this = this;
        genrap.manip.impl.types.ManipImagePtr result;
        // A caret at the end of the paragraph points at no paragraph element, so the result is
        // null.
        if (ptr.isParEnd())
        {
            result = null;
        }
        else if (ptr.isInside())
        {
            result = _this.tryGetImagePtr(contElemPtr, ptr.asInside(), par);
        }
        else
        {
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }

        return result;
    }

    /**
     * Czy praca z obrazkiem
     */
    private genrap.manip.impl.types.ManipImagePtr tryGetImagePtr(genrap.reportschema.selAndPtrs.RSContentElemPtr contElemPtr, genrap.reportschema.selAndPtrs.RSCaretElemPar elemParPtr, genrap.reportschema.document.RSPar par)
    {
        // The caret's paragraph position is taken as the image position. For example, a caret at
        // paragraph position 3 whose element 3 is an image yields a pointer with this content
        // element and position 3.
        int pos = elemParPtr.getParPos();
        genrap.reportschema.document.RSParElem parElem = par.getElems().get(pos);
        genrap.reportschema.document.RSParElemKind kind = parElem.getKind();
        genrap.manip.impl.types.ManipImagePtr result;
        if (kind.isText() || kind.isExpr() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isAnchor() || kind.isBarcode())
        {
            result = null;
        }
        else if (kind.isImage())
        {
            result = genrap.manip.impl.types.ManipImagePtr.create(contElemPtr, pos);
        }
        else
        {
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }

        return result;
    }

    private genrap.reportschema.selAndPtrs.RSCaretParPtr tryGetRSCaretParPtr(genrap.reportschema.selAndPtrs.RSCaretElemPtr ptr)
    {
        genrap.reportschema.selAndPtrs.RSCaretParPtr result;
        // A caret just before or just after the whole content element is outside the paragraph, so
        // there is no paragraph pointer.
        if (ptr.isBeforeElem() || ptr.isAfterElem())
        {
            result = null;
        }
        else if (ptr.isPar())
        {
            result = ptr.asPar();
        }
        else
        {
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }

        return result;
    }

    private genrap.reportschema.selAndPtrs.RSCaretInsidePtr tryGetInsidePtr(genrap.reportschema.selAndPtrs.RSCaretPtr ptr)
    {
        genrap.reportschema.selAndPtrs.RSCaretInsidePtr result;
        // Empty content gives null; only an inside pointer carries an element position.
        if (ptr.isEmptyContent())
        {
            result = null;
        }
        else if (ptr.isInside())
        {
            result = ptr.asInside();
        }
        else
        {
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }

        return result;
    }

    private genrap.manip.impl.types.ManipImagePtr tryGetImagePtr(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSNormalSel normalSel)
    {
        ImageManipImpl _this = this;
        genrap.reportschema.selAndPtrs.RSReportContPtr contextPtr = normalSel.getContext();
        genrap.reportschema.document.RSSelPtr begin = normalSel.getBegin();
        genrap.reportschema.document.RSSelPtr end = normalSel.getEnd();
        int elemPos = begin.getPos();
        genrap.manip.impl.types.ManipImagePtr result;
        // A range must start and end in the same content element to select one image. Begin at
        // element 4 and end at element 5 gives null, even if both elements are paragraphs.
        if (elemPos != end.getPos())
        {
            result = null;
        }
        else
        {
            genrap.reportschema.document.RSContent content = genrap.manip.impl.structmanip.ReportManip.getContent(report, contextPtr);
            genrap.reportschema.document.RSContentElem elem = content.getElems().get(elemPos);
            genrap.reportschema.selAndPtrs.RSContentElemPtr contElemPtr = genrap.reportschema.selAndPtrs.RSContentElemPtr.create(contextPtr, elemPos);


            result = _this.tryGetImagePtr(contElemPtr, begin, end, elem);
        }

        return result;
    }

    private genrap.manip.impl.types.ManipImagePtr tryGetImagePtr(genrap.reportschema.selAndPtrs.RSContentElemPtr contElemPtr, genrap.reportschema.document.RSSelPtr begin, genrap.reportschema.document.RSSelPtr end, genrap.reportschema.document.RSContentElem elem)
    {
        ImageManipImpl _this = this;
        genrap.manip.impl.types.ManipImagePtr result;
        if (elem.isPar())
        {
            genrap.reportschema.document.RSPar par = elem.asPar();
            // tryGetRSSelParPtr gives null for table row, grid row, page break and chart pointers;
            // each result is passed to errN before the paragraph check uses it.
            genrap.reportschema.document.RSSelParPtr beginRsSelPtr = _this.tryGetRSSelParPtr(begin.getElemPtr());

            genrap.manip.impl.err.ManipErrors.errN(beginRsSelPtr);
            genrap.reportschema.document.RSSelParPtr endRsSelPtr = _this.tryGetRSSelParPtr(end.getElemPtr());

            genrap.manip.impl.err.ManipErrors.errN(endRsSelPtr);

            result = _this.tryGetImagePtr(contElemPtr, beginRsSelPtr, endRsSelPtr, par);
        }
        else if (elem.isTable() || elem.isGrid() || elem.isPageBr() || elem.isChart())
        {
            result = null;
        }
        else
        {
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }

        return result;
    }

    /**
     * Czy praca z obrazkiem
     */
    private genrap.manip.impl.types.ManipImagePtr tryGetImagePtr(genrap.reportschema.selAndPtrs.RSContentElemPtr contElemPtr, genrap.reportschema.document.RSSelParPtr begin, genrap.reportschema.document.RSSelParPtr end, genrap.reportschema.document.RSPar par)
    {
        genrap.manip.impl.types.ManipImagePtr result;
        // A range that starts at the paragraph end or in a text element holds no image.
        if (begin.isParEnd() || begin.isTextElem())
        {
            result = null;
        }
        else if (begin.isOtherElem())
        {
            int pos;

            {
                // The end is checked the same way: a range that starts on an other element but
                // ends in text or at the paragraph end is not an image selection.
                if (end.isParEnd() || end.isTextElem())
                {
                    result = null;
                    return result;
                }
                else if (end.isOtherElem())
                {
                    // Both ends must name the same other element index. Begin 2 and end 2 goes on
                    // with position 2, while begin 2 and end 3 spans two elements and gives null.
                    if (begin.asOtherElem() != end.asOtherElem())
                    {
                        result = null;
                        return result;
                    }
                }
                else
                {
                    throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
                }
                // This line is reached only when both ends name the same other element, so pos is
                // that element's index in the paragraph.
                pos = begin.asOtherElem();
            }

            genrap.reportschema.document.RSParElem parElem = par.getElems().get(pos);
            genrap.reportschema.document.RSParElemKind kind = parElem.getKind();

            // A single other element may still be something besides an image, such as a barcode or
            // an anchor, which gives null.
            if (kind.isImage())
            {
                result = genrap.manip.impl.types.ManipImagePtr.create(contElemPtr, pos);
            }
            else if (kind.isText() || kind.isExpr() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isAnchor() || kind.isBarcode())
            {
                result = null;
            }
            else
            {
                throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
            }
        }
        else
        {
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }

        return result;
    }

    /// <summary>
    /// Only a paragraph pointer can lead to an image; table row, grid row, page break and chart
    /// pointers give null, and other kinds throw.
    /// </summary>
    private genrap.reportschema.document.RSSelParPtr tryGetRSSelParPtr(genrap.reportschema.document.RSSelElemPtr ptr)
    {
        genrap.reportschema.document.RSSelParPtr result;
        if (ptr.isPar())
        {
            result = ptr.asPar();
        }
        else if (ptr.isTableRow() || ptr.isGridRow() || ptr.isPageBr() || ptr.isChart())
        {
            result = null;
        }
        else
        {
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }

        return result;
    }

    public virtual genrap.manip.intf.types.ManipResult setImageScale(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets, genrap.manip.intf.types.ManipImageScale scale)
    {
        ImageManipImpl _this = this;
        // The report and selection are validated before the image is searched, so the lookup runs
        // on checked input.
        genrap.manip.impl.validator.Validator.validate(rs, sel);

        genrap.manip.impl.types.ManipImagePtr imagePtr = _this.tryGetImagePtr(rs, sel);
        genrap.manip.intf.types.ManipResult result;
        // When the selection is not on an image, the report is left as it is. An empty result over
        // it is converted with the same breaks and carets, so the caller still gets a ManipResult.
        if (imagePtr == null)
        {
            result = genrap.manip.impl.shape.ResultConverter.convert(genrap.manip.impl.helpers.ResultHelper.createEmpty(rs), breaks, carets);
        }
        else
        {
            result = genrap.manip.impl.shape.ResultConverter.convert(_this.setImageScale(rs, imagePtr, scale), breaks, carets);
        }

        return result;
    }

    /// <summary>
    /// Writes the new scale into the image and rebuilds each enclosing level. The return value of
    /// each set or put call is kept and passed up, from the image to the paragraph element, the
    /// paragraph, the content elements, the content and finally the report.
    /// </summary>
    private genrap.manip.impl.types.NewManipResult setImageScale(genrap.reportschema.document.ReportSchema rs, genrap.manip.impl.types.ManipImagePtr ptr, genrap.manip.intf.types.ManipImageScale scale)
    {
        // The pointer's content pointer and element position locate the element the same way
        // tryGetRSImage does.
        genrap.reportschema.selAndPtrs.RSContentElemPtr contElemPtr = ptr.getContElemPtr();
        genrap.reportschema.document.RSContent content = genrap.manip.impl.structmanip.ReportManip.getContent(rs, contElemPtr.getContent());
        genrap.reportschema.document.RSContentElems contentElems = content.getElems();
        genrap.reportschema.document.RSContentElem contentElem = contentElems.get(contElemPtr.getPos());
        genrap.manip.impl.types.NewManipResult result;
        if (contentElem.isPar())
        {
            genrap.reportschema.document.RSPar parElem = contentElem.asPar();
            genrap.reportschema.document.RSParElems parElems = parElem.getElems();
            genrap.reportschema.document.RSParElem parElemInside = parElems.get(ptr.getParPos());
            genrap.reportschema.document.RSParElemKind kind = parElemInside.getKind();

            // If the element at the pointer is not an image, nothing changes and the empty result
            // carries the unchanged report.
            if (kind.isText() || kind.isExpr() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isAnchor() || kind.isBarcode())
            {
                result = genrap.manip.impl.helpers.ResultHelper.createEmpty(rs);
            }
            else if (kind.isImage())
            {
                genrap.reportschema.@base.RSImage image = kind.asImage();

                // Only the horizontal and vertical scale are replaced; width and height stay as
                // stored. Each setter's return value is kept, so dropping a reassignment would
                // lose that change.
                image = image.setHorizontalSize(scale.getHorizontalSize());
                image = image.setVerticalSize(scale.getVerticalSize());

                // The updated image is wrapped back into an image kind and set on the same
                // paragraph element, then put at its original paragraph position.
                parElemInside = parElemInside.setKind(genrap.reportschema.document.RSParElemKind.createImage(image));

                parElems = parElems.put(ptr.getParPos(), parElemInside);

                parElem = parElem.setElems(parElems);

                // The paragraph is wrapped back into a content element and put at its original
                // position in the content.
                contentElems = contentElems.put(contElemPtr.getPos(), genrap.reportschema.document.RSContentElem.createPar(parElem));
                content = content.setElems(contentElems);
                // changeRSContent returns the report that holds the new content, and the result is
                // built on that returned report, not on the one passed in.
                rs = genrap.manip.impl.structmanip.ReportManip.changeRSContent(rs, contElemPtr.getContent(), content);
                result = genrap.manip.impl.helpers.ResultHelper.createEmpty(rs);
            }
            else
            {
                throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
            }
        }
        else if (contentElem.isTable() || contentElem.isGrid() || contentElem.isPageBr() || contentElem.isChart())
        {
            result = genrap.manip.impl.helpers.ResultHelper.createEmpty(rs);
        }
        else
        {
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }

        return result;
    }

    /// <summary>
    /// Like the header class, this public virtual MemberwiseClone hides Object.MemberwiseClone
    /// instead of overriding it, which is why the member-hiding warnings are disabled at the top of
    /// the file.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual Object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

    [com.ms.vjsharp.cor.JavaFlags(4227073)]
    public override String ToString()
    {
        return ObjectImpl.jloToString(this);
    }

}

}
