/*
 * Writes one paragraph node as an HTML p element, turning its flat list of elements into text,
 * line breaks, tab spacing, images, named anchors and a-links. The public walk opens the p tag
 * with the paragraph styles, and the private walk scans the elements for link-start/link-end
 * pairs. Elements between such a pair go inside an a tag, and all other elements are written
 * directly. A boolean addBR is threaded through every element handler: it starts true and drops to
 * false once anything visible is written. A paragraph that is empty or holds only spaces therefore
 * gets a br written in the paragraph font.
 */
namespace genrap.geom.converter.html.converters;

using com.ms.vjsharp.lang;
using genrap.geom.converter.evdom.intf;
using genrap.geom.converter.evdom.types;
using genrap.geom.converter.html.external;
using genrap.geom.converter.html.helper;
using genrap.geom.converter.html.types;
using genrap.renderschema;
using ocean.common;
using genrap.reportschema.@base;
using genrap.reportschema.document;

public class HtmlParConverter
{
    private readonly HTMLWriter writer;
    private readonly StyleTagDefs styleDefs;
    /// <summary>
    /// Receives each image so it gets a name and is collected once; the same instance also goes to
    /// the style helper for background styles.
    /// </summary>
    private readonly URIGenerator uriGen;

    public HtmlParConverter(HTMLWriter writer, StyleTagDefs styleDefs, URIGenerator imgAcc)
    {
        this.writer = writer;
        this.styleDefs = styleDefs;
        this.uriGen = imgAcc;
    }

    /// <summary>
    /// The p tag is closed only after all elements and the optional trailing br are written, so the
    /// output stays properly nested.
    /// </summary>
    public virtual void walk(EVPar par)
    {
        HTMLTag beginTag = HTMLTagHelper.createBeginHTMLTag("p");
        beginTag = HTMLTagHelper.addPStyle(beginTag, styleDefs, par.getAlign(), par.getBorder(), par.getLineSpacing(), par.getIndent(), par.getMargin(), par.getBackgroundStyle(), uriGen);
        writer.writeTag(beginTag);
        // The private walk returns true only if no element produced visible output, which is when
        // the br is added.
        if (walk(par.getElems(), true))
        {
            HTMLTagHelper.beginWrapRSFont(writer, styleDefs, par.getFont());
            writer.writeTag(HTMLTagHelper.createEmptyHTMLTag("br"));
            HTMLTagHelper.endWrapRSFont(writer, styleDefs, par.getFont());
        }
        writer.writeTag(HTMLTagHelper.createEndHTMLTag("p"));
    }

    /// <summary>
    /// Splits the list at link markers. For example, with [text a, linkStart, text b, linkEnd, text
    /// c], first is 1: element 0 is written plainly, element 2 goes inside an a tag, and cur
    /// becomes 4; the next pass finds no start and writes element 4.
    /// </summary>
    private bool walk(EVParElems evParElems, bool addBR)
    {
        int cur = 0;
        while (cur >= 0 && cur < evParElems.size())
        {
            int first = this.getFirstLinkStartAfter(evParElems, cur);
            if (first >= 0)
            {
                addBR = this.addSubrangeElems(evParElems, cur, first - 1, addBR);
                // The search for an end starts at cur, not at first. A stray link end before the
                // start, or no end at all (-1), makes last smaller than first and raises the
                // error.
                int last = this.getFirstLinkEndAfter(evParElems, cur);
                if (last < first)
                    throw Err.err("No link end!");
                // The markers themselves are excluded from the range, and addElem writes nothing
                // for any link marker found inside it.
                addBR = this.addLink(evParElems, this.asLinkStart(evParElems.@get(first).getKind()), first + 1, last - 1, addBR);
                cur = last + 1;
                continue;
            }
            // No link start is left, so the remainder is written, and setting cur to size ends the
            // loop.
            addBR = this.addSubrangeElems(evParElems, cur, evParElems.size() - 1, addBR);
            cur = evParElems.size();
        }
        return addBR;
    }

    /// <summary>
    /// Writes the a tag, then the inner elements, then the closing a tag, and passes addBR through
    /// unchanged in meaning.
    /// </summary>
    private bool addLink(EVParElems evParElems, EVLink link, int fromElem, int toElem, bool addBR)
    {
        string address = this.getLinkAddress(link);
        HTMLTag linkTag = HTMLTagHelper.createLinkTag(address);
        writer.writeTag(linkTag);
        addBR = this.addSubrangeElems(evParElems, fromElem, toElem, addBR);
        writer.writeTag(HTMLTagHelper.createEndHTMLTag("a"));
        return addBR;
    }

    /// <summary>
    /// An anchor destination becomes a "#label" fragment, which matches the name attribute written
    /// for anchor elements. An address is used as is, and any other destination throws.
    /// </summary>
    private string getLinkAddress(EVLink link)
    {
        EVLinkDest dest = link.getDest();
        string address;
        if (dest.isAnchor())
        {
            address = "#" + dest.asAnchor();
        }
        else
        {
            if (!dest.isAddress())
                throw Err.errM(dest);
            address = dest.asAddress();
        }
        return address;
    }

    /// <summary>
    /// Scans from pos inclusive and returns -1 if there is none. It can throw through isLinkEnd
    /// when it meets an unknown kind.
    /// </summary>
    private int getFirstLinkEndAfter(EVParElems evParElems, int pos)
    {
        for (int idx = pos; idx < evParElems.size(); idx++)
        {
            EVParElemKind evKind = evParElems.@get(idx).getKind();
            if (this.isLinkEnd(evKind))
                return idx;
        }
        return -1;
    }

    private int getFirstLinkStartAfter(EVParElems evParElems, int pos)
    {
        for (int idx = pos; idx < evParElems.size(); idx++)
        {
            EVParElemKind evKind = evParElems.@get(idx).getKind();
            if (this.isLinkStart(evKind))
                return idx;
        }
        return -1;
    }

    /// <summary>
    /// Every known kind is listed explicitly, so any kind not listed throws. A new element kind
    /// must therefore be added here, in isLinkStart, in asLinkStart and in addElem.
    /// </summary>
    private bool isLinkEnd(EVParElemKind evKind)
    {
        if (evKind.isText() || evKind.isLocalExpr() || evKind.isBr() || evKind.isHTab() || evKind.isNbsp() || evKind.isImage() || evKind.isVectorImage() || evKind.isAnchor() || evKind.isLinkStart())
            return false;
        else if (evKind.isLinkEnd())
            return true;
        else
            throw Err.errM(evKind);
    }

    private bool isLinkStart(EVParElemKind evKind)
    {
        if (evKind.isText() || evKind.isLocalExpr() || evKind.isBr() || evKind.isHTab() || evKind.isNbsp() || evKind.isImage() || evKind.isVectorImage() || evKind.isAnchor() || evKind.isLinkEnd())
            return false;
        else if (evKind.isLinkStart())
            return true;
        else
            throw Err.errM(evKind);
    }

    /// <summary>
    /// Returns the link carried by a link-start kind. Any other kind throws, whether it is listed
    /// or unknown.
    /// </summary>
    private EVLink asLinkStart(EVParElemKind evKind)
    {
        if (evKind.isText() || evKind.isLocalExpr() || evKind.isBr() || evKind.isHTab() || evKind.isNbsp() || evKind.isImage() || evKind.isVectorImage() || evKind.isAnchor() || evKind.isLinkEnd())
            throw Err.errM(evKind);
        EVLink link;
        if (evKind.isLinkStart())
            link = evKind.asLinkStart();
        else
            throw Err.errM(evKind);
        return link;
    }

    /// <summary>
    /// Both bounds are inclusive. When toElem is smaller than fromElem, for example a link start at
    /// cur giving cur..cur-1, nothing is written.
    /// </summary>
    private bool addSubrangeElems(EVParElems evParElems, int fromElem, int toElem, bool addBR)
    {
        for (int i = fromElem; i <= toElem; i++)
            addBR = this.addElem(evParElems.@get(i), addBR);
        return addBR;
    }

    /// <summary>
    /// Writes one element and returns the updated addBR. Local expressions and link markers write
    /// nothing and leave addBR as it was.
    /// </summary>
    private bool addElem(EVParElem elem, bool addBR)
    {
        EVParElemKind evKind = elem.getKind();
        if (evKind.isText())
        {
            string textStr = evKind.asText();
            HTMLTagHelper.wrapRSFont(writer, styleDefs, elem.getFont(), textStr);
            // Text clears addBR only if it contains a character other than a space. For example, "
            // " keeps it true, while " x" clears it.
            if (addBR)
            {
                for (int j = 0; j < StringImpl.length(textStr); j++)
                {
                    if (StringImpl.charAt(textStr, j) != ' ')
                        addBR = false;
                }
            }
        }
        else if (evKind.isLocalExpr())
            ;
        else if (evKind.isBr())
        {
            writer.writeTag(HTMLTagHelper.createEmptyHTMLTag("br"));
            addBR = false;
        }
        else if (evKind.isHTab())
        {
            // The tab text is written without the font wrapper.
            writer.writeText(Resources.NBSP_TAB);
            addBR = false;
        }
        else if (evKind.isNbsp())
        {
            // Unlike a plain space inside text, this element always counts as visible output.
            HTMLTagHelper.wrapRSFont(writer, styleDefs, elem.getFont(), " ");
            addBR = false;
        }
        else if (evKind.isImage())
        {
            RSImage imgData = evKind.asImage();
            string imgName = uriGen.imageEncountered(imgData);
            writer.writeTag(HTMLTagHelper.createImageTag(imgData, imgName));
            addBR = false;
        }
        else if (evKind.isVectorImage())
        {
            ImageDesc vImg = evKind.asVectorImage();
            string imgName = uriGen.vectorImageEncountered(vImg);
            writer.writeTag(HTMLTagHelper.createImageTag(vImg, imgName));
            addBR = false;
        }
        else if (evKind.isAnchor())
        {
            RSAnchorData anchor = evKind.asAnchor();
            // Writes an empty a element whose name is the anchor label; this is the target of
            // "#label" links.
            HTMLTag anchorTag = HTMLTagHelper.createTextHTMLTag("a", "");
            anchorTag = HTMLTagHelper.addTextParam(anchorTag, "name", anchor.getLabel());
            writer.writeTag(anchorTag);
            addBR = false;
        }
        else if (evKind.isLinkStart())
            ;
        else if (evKind.isLinkEnd())
            ;
        else
            throw Err.errM(evKind);
        return addBR;
    }
}
