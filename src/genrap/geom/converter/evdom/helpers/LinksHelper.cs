/*
 * Cuts a character range out of a paragraph's formatted elements and turns link data into link
 * targets. The public extractElems uses map to turn both inclusive character indices into element
 * and offset pointers. The private overload then takes the tail of the first element, every whole
 * element in between and the head of the last, leaving out hidden elements. tryGetLink resolves a
 * link's destination to a string, and getLink wraps such a string as an anchor link or an address
 * link.
 */
using com.ms.vjsharp.lang;
using genrap.geom.converter.evdom.helpers.links.types;
using genrap.geom.converter.evdom.types;
using genrap.geom.data.types;
using genrap.geom.rdom.intf;
using genrap.reportschema.document;
using ocean.common;

namespace genrap.geom.converter.evdom.helpers
{
  public class LinksHelper
  {
    public static RSParElems extractElems(FormattedParElems fElems, int firstCharIx, int lastCharIx)
    {
      RSSelTextPtr beg, end;
      RSParElems result;
      // A reversed range yields no elements, and map is not called.
      if (firstCharIx > lastCharIx) {
        result = RSParElems.EMPTY;
      } else {
        beg = map(fElems, firstCharIx);
        end = map(fElems, lastCharIx);
        result = extractElems(fElems, beg, end);
      }
      return result;
    }

    private static RSParElems extractElems(FormattedParElems elems, RSSelTextPtr beg, RSSelTextPtr end)
    {
      RSParElems result = RSParElems.EMPTY;
      FormattedParElem first = elems.get(beg.getParElemPos());
      if (!first.getIsHidden()) {
        // Both pointers fall in one element, so a single inclusive substring is returned; for
        // example, offsets 1 and 3 of "hello" give "ell".
        if (beg.getParElemPos() == end.getParElemPos()) {
          RSParElem @is = extract(first.getElem(), beg.getCharPos(), end.getCharPos());
          return result.add(@is);
        }
        RSParElem fromElem = extractFrom(first.getElem(), beg.getCharPos());
        result = result.add(fromElem);
      }
      // The middle indices exclude both end elements; when the ends are adjacent, firstIx exceeds
      // lastIx and the loop adds nothing.
      result = result.concat(extractWholeElems(elems, beg.getParElemPos() + 1, end.getParElemPos() - 1));
      FormattedParElem el = elems.get(end.getParElemPos());
      if (!el.getIsHidden()) {
        RSParElem toElem = extractTo(el.getElem(), end.getCharPos());
        result = result.add(toElem);
      }
      return result;
    }

    private static RSParElems extractWholeElems(FormattedParElems fElems, int firstIx, int lastIx)
    {
      RSParElems result = RSParElems.EMPTY;
      for (int i = firstIx; i <= lastIx; i++) {
        FormattedParElem formattedParElem = fElems.get(i);
        if (!formattedParElem.getIsHidden()) {
          result = result.add(formattedParElem.getElem());
        }
      }
      return result;
    }

    private static RSParElem extractTo(RSParElem textElem, int lastCharIx)
    {
      string text = asText(textElem.getKind());
      // The end offset is inclusive, so one is added to form the exclusive substring bound.
      text = StringImpl.substring(text, 0, lastCharIx + 1);
      return createWithText(textElem, text);
    }

    private static RSParElem extractFrom(RSParElem textElem, int firstCharIx)
    {
      string text = asText(textElem.getKind());
      text = StringImpl.substring(text, firstCharIx);
      return createWithText(textElem, text);
    }

    private static RSParElem extract(RSParElem textElem, int firstIx, int lastIx)
    {
      string text = asText(textElem.getKind());
      text = StringImpl.substring(text, firstIx, lastIx + 1);
      return createWithText(textElem, text);
    }

    /// <summary>
    /// Only text kinds yield a string; every other kind raises an error, so every element handled
    /// here must be text.
    /// </summary>
    private static string asText(RSParElemKind kind)
    {
      string result;
      if (kind.isText()) {
        result = kind.asText();
      } else {
        if (kind.isExpr() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage() || kind.isAnchor() || kind.isBarcode()) {
          throw Err.err();
        }
        throw Err.err();
      }
      return result;
    }

    private static RSParElem createWithText(RSParElem textElem, string text)
    {
      return textElem.setKind(RSParElemKind.createText(text));
    }

    /// <summary>
    /// Walks the elements in order, subtracting each text length until the index falls inside one;
    /// for example, texts "ab" and "cde" with index 3 give element 1, offset 1. Hidden elements
    /// count toward the index like any other, and an index past the total length raises an error.
    /// </summary>
    private static RSSelTextPtr map(FormattedParElems fElems, int charIx)
    {
      int num = charIx;
      for (int i = 0; i < fElems.size(); i++) {
        FormattedParElem formattedParElem = fElems.get(i);
        string text = asText(formattedParElem.getElem().getKind());
        if (num < StringImpl.length(text)) {
          Err.ensure(num >= 0);
          return RSSelTextPtr.create(i, num);
        }
        num -= StringImpl.length(text);
      }
      throw Err.err();
    }

    /// <summary>
    /// Returns null for a null link, a fixed string for repository destinations and the content
    /// node's condition value for external ones; any other destination raises an error.
    /// </summary>
    public static string tryGetLink(RDOM.ContentNode contentNode, LinkData linkOrNull)
    {
      string result;
      if (linkOrNull != null) {
        RSContentLinkDest data = linkOrNull.getData();
        if (data.isRepository()) {
          result = "repository link";
        } else {
          if (!data.isExternal()) {
            throw Err.errM(data);
          }
          result = contentNode.getConditionValue(data.asExternal());
        }
      } else {
        result = null;
      }
      return result;
    }

    public static EVLink getLink(string linkOrNull)
    {
      EVLink result;
      if (linkOrNull != null) {
        // A leading "#" marks an anchor named by the rest of the string; a null input still yields
        // a link, to a placeholder address.
        if (StringImpl.startsWith(linkOrNull, "#")) {
          result = EVLink.create(EVLinkDest.createAnchor(StringImpl.substring(linkOrNull, 1)));
        } else {
          result = EVLink.create(EVLinkDest.createAddress(linkOrNull));
        }
      } else {
        result = EVLink.create(EVLinkDest.createAddress("invalid Link"));
      }
      return result;
    }
  }
}
