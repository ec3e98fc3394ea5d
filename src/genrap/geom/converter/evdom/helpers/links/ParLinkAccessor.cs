/*
 * Turns a paragraph's links, each bounded by a begin and an end paragraph pointer, into position
 * ranges over the paragraph's elements. wholeLinkRanges yields the element ranges a link covers
 * completely. textLinkSplits yields character ranges inside one text element that a link covers
 * only in part. Both use the same pair of position helpers, so for one link an element falls under
 * at most one of the two results. The accessor keeps no state beyond the link list passed to
 * create.
 */
using ocean.common;

namespace genrap.geom.converter.evdom.helpers.links
{
    public class ParLinkAccessor
    {
        private readonly genrap.geom.converter.evdom.helpers.links.types.ParLinks links;
        public static ParLinkAccessor create(genrap.geom.converter.evdom.helpers.links.types.ParLinks links) 
        {
            return new ParLinkAccessor(links);
        }
    
        private ParLinkAccessor(genrap.geom.converter.evdom.helpers.links.types.ParLinks links) 
        {
            this.links = links;
        }
        
        /// <summary>
        /// For each link, the begin pointer is mapped to the first fully covered element and the
        /// end pointer to the last, and the pair is kept only when begin is not after end. With 5
        /// elements, a begin inside text element 1 and an end at other element 3 give 2 and 3, so
        /// elements 2 to 3 are linked. A begin and an end both inside text element 2 give 3 and 1,
        /// so nothing is added.
        /// </summary>
        public virtual genrap.geom.converter.evdom.helpers.links.types.ElemsLinks wholeLinkRanges(int numOfElems) 
        {
            genrap.geom.converter.evdom.helpers.links.types.ElemsLinks res = genrap.geom.converter.evdom.helpers.links.types.ElemsLinks.EMPTY;
            int idx;
            genrap.geom.converter.evdom.helpers.links.types.ParLink link;
            int begin;
            int end;
            for (idx = 0; idx < links.size(); idx++) 
            {
                link = links.get(idx);
                begin = getRangeBeginPos(link.getBegin(), numOfElems);
                end = getRangeEndPos(link.getEnd(), numOfElems);
                if (begin <= end) 
                {
                    res = res.add(genrap.geom.converter.evdom.helpers.links.types.ElemsLink.create(begin, end, link.getData()));
                }
            }        
            return res;
        }
        
        /// <summary>
        /// Paragraph end maps to the last element, numOfElems - 1. A pointer into a text element
        /// stops one element earlier, because that element is covered only up to a character. An
        /// other element counts as covered. Any other pointer kind throws.
        /// </summary>
        private static int getRangeEndPos(genrap.reportschema.document.RSSelParPtr end, int numOfElems) 
        {
            int pos;
            if (end.isParEnd()) 
            {
                pos = numOfElems - 1;
            }
            else if (end.isTextElem()) 
            {
                pos = end.asTextElem().getParElemPos() - 1;
            }
            else if (end.isOtherElem()) 
            {
                pos = end.asOtherElem();
            }
            else
            {
                throw ocean.common.Err.err();
            }
            return pos;
        }
        
        /// <summary>
        /// A pointer into a text element starts one element later, because that element is covered
        /// only from a character on. An other element counts as covered. Any other pointer kind
        /// throws.
        /// </summary>
        private static int getRangeBeginPos(genrap.reportschema.document.RSSelParPtr begin, int numOfElems) 
        {
            int pos;
            if (begin.isParEnd()) 
            {
                // numOfElems + 1 exceeds every end this class computes (at most numOfElems - 1),
                // so a link beginning at paragraph end never yields a whole range.
                pos = numOfElems + 1;
            }
            else if (begin.isTextElem()) 
            {
                pos = begin.asTextElem().getParElemPos() + 1;
            }
            else if (begin.isOtherElem()) 
            {
                pos = begin.asOtherElem();
            }
            else
            {
                throw ocean.common.Err.err();
            }
            return pos;
        }
        
        public virtual genrap.geom.converter.evdom.helpers.links.types.ElemsLinks textLinkSplits(int textLen, int elemPos, int numOfElems) 
        {
            ParLinkAccessor thiz = this;
            genrap.geom.converter.evdom.helpers.links.types.ElemsLinks res = genrap.geom.converter.evdom.helpers.links.types.ElemsLinks.EMPTY;
            int idx = 0;
            genrap.geom.converter.evdom.helpers.links.types.ParLink link;
            genrap.geom.converter.evdom.helpers.links.types.ElemsLink linkToAdd;
            for (idx = 0; idx < links.size(); idx++) 
            {
                link = links.get(idx);
                linkToAdd = thiz.tryGetTextLink(link, textLen, elemPos, numOfElems);
                if (linkToAdd != null) 
                {
                    res = res.add(linkToAdd);
                }
            }        
            return res;
        }
        
        /// <summary>
        /// Returns null when elemPos already lies in the link's whole-element range, since
        /// wholeLinkRanges reports that element. It also returns null when the link starts after
        /// this element or ends before it. Example: with textLen 10 and elemPos 2, a begin at
        /// character 3 of text element 2 and an end in text element 4 give a whole range of 3 to 3,
        /// which excludes 2, so the result runs from character 3 to the last character, 9.
        /// </summary>
        private genrap.geom.converter.evdom.helpers.links.types.ElemsLink tryGetTextLink(genrap.geom.converter.evdom.helpers.links.types.ParLink link, int textLen, int elemPos, int numOfElems) 
        {
            int begin = getRangeBeginPos(link.getBegin(), numOfElems);
            int end = getRangeEndPos(link.getEnd(), numOfElems);
            if (elemPos >= begin && elemPos <= end) 
            {
                return null;
            }
            // A null boxed integer means the link does not reach into this element.
            java.lang.Integer textBegin;
            java.lang.Integer textEnd;
            textBegin = tryGetTextBegin(elemPos, link.getBegin());
            textEnd = tryGetTextEnd(textLen - 1, elemPos, link.getEnd());
            if (textBegin == null || textEnd == null) 
            {
                return null;
            }
            int _textBegin;
            int _textEnd;
            _textBegin = textBegin.intValue();
            _textEnd = textEnd.intValue();
            // A link that starts and ends in this same element must not end before it starts.
            Err.ensure(_textBegin <= _textEnd);
            return genrap.geom.converter.evdom.helpers.links.types.ElemsLink.create(_textBegin, _textEnd, link.getData());
        }
        
        /// <summary>
        /// The end becomes the last character when it lies in a later element or at paragraph end.
        /// It becomes the pointer's own character when it lies in this element, and null when it
        /// lies in an earlier one.
        /// </summary>
        private static java.lang.Integer tryGetTextEnd(int lastCharIx, int elemPos, genrap.reportschema.document.RSSelParPtr end) 
        {
            java.lang.Integer lastChar = new java.lang.Integer(lastCharIx);
            genrap.reportschema.document.RSSelTextPtr text;
            int par;
            java.lang.Integer res;
            if (end.isParEnd()) 
            {
                res = lastChar;
            }
            else if (end.isTextElem()) 
            {
                text = end.asTextElem();
                if (text.getParElemPos() > elemPos) 
                {
                    res = lastChar;
                }
                else if (text.getParElemPos() == elemPos) 
                {
                    res = new java.lang.Integer(text.getCharPos());
                }
                else
                {
                    res = null;
                }
            }
            else if (end.isOtherElem()) 
            {
                par = end.asOtherElem();
                if (par > elemPos) 
                {
                    res = lastChar;
                }
                else if (par < elemPos) 
                {
                    res = null;
                }
                else
                {
                    // An other-element pointer on elemPos means elemPos is not a text element, so
                    // this throws.
                    throw ocean.common.Err.err();
                }
            }
            else
            {
                throw ocean.common.Err.err();
            }
            return res;
        }
        
        /// <summary>
        /// The begin becomes 0 when it lies in an earlier element and the pointer's own character
        /// when it lies in this element. It becomes null when it lies in a later element or at
        /// paragraph end.
        /// </summary>
        private static java.lang.Integer tryGetTextBegin(int elemPos, genrap.reportschema.document.RSSelParPtr begin) 
        {
            genrap.reportschema.document.RSSelTextPtr text;
            int par;
            java.lang.Integer res;
            if (begin.isParEnd()) 
            {
                res = null;
            }
            else if (begin.isTextElem()) 
            {
                text = begin.asTextElem();
                if (text.getParElemPos() < elemPos) 
                {
                    res = new java.lang.Integer(0);
                }
                else if (text.getParElemPos() == elemPos) 
                {
                    res = new java.lang.Integer(text.getCharPos());
                }
                else
                {
                    res = null;
                }
            }
            else if (begin.isOtherElem()) 
            {
                par = begin.asOtherElem();
                if (par < elemPos) 
                {
                    res = new java.lang.Integer(0);
                }
                else if (par > elemPos) 
                {
                    res = null;
                }
                else
                {
                    throw ocean.common.Err.err();
                }
            }
            else
            {
                throw ocean.common.Err.err();
            }
            return res;
        }
        
        /// <summary>
        /// Builds a single link from element 0 to numElems - 1 that carries the given data.
        /// </summary>
        public static genrap.geom.converter.evdom.helpers.links.types.ElemsLinks linkToAll(int numElems, genrap.geom.converter.evdom.helpers.links.types.LinkData link) 
        {
            return genrap.geom.converter.evdom.helpers.links.types.ElemsLinks.EMPTY.add(genrap.geom.converter.evdom.helpers.links.types.ElemsLink.create(0, numElems - 1, link));
        }
    }
}
