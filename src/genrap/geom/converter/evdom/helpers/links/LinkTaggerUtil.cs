/*
 * Splits a run of element indices into linked and unlinked stretches and reports them to a
 * LinkTagger in ascending order. addLinks first normalises the link ranges with uniqueSort.
 * uniqueSort insertion-sorts the ranges by first index, drops any range that starts at or before
 * the end of the last kept one, and then checks that the result is strictly ascending.
 */
using com.ms.vjsharp.lang;
using genrap.geom.converter.evdom.helpers.links.types;
using ocean.common;

namespace genrap.geom.converter.evdom.helpers.links
{
  public class LinkTaggerUtil
  {
    public interface LinkTagger
    {
      void addUnlinked(int fromIx, int toIx);

      void addLink(int fromIx, int toIx, LinkData linkData);

      int elemsNum();
    }

    public static void addLinks(LinkTaggerUtil.LinkTagger tagger, ElemsLinks links)
    {
      if (links.size() == 0) {
        // With no links, the whole range from 0 to elemsNum - 1 is reported as unlinked.
        tagger.addUnlinked(0, tagger.elemsNum() - 1);
      } else {
        links = LinkTaggerUtil.uniqueSort(links);
        int num = 0;
        for (int i = 0; i < links.size(); i++) {
          ElemsLink elemsLink = links.get(i);
          int firstElemIx = elemsLink.getFirstElemIx();
          int lastElemIx = elemsLink.getLastElemIx();
          // Gaps are filled around each link; for example, links 2..3 and 6..7 over 10 elements
          // give unlinked 0..1, link 2..3, unlinked 4..5, link 6..7 and unlinked 8..9. A link that
          // starts at num passes an empty range whose from exceeds its to.
          tagger.addUnlinked(num, firstElemIx - 1);
          tagger.addLink(firstElemIx, lastElemIx, elemsLink.getData());
          num = lastElemIx + 1;
        }
        tagger.addUnlinked(num, tagger.elemsNum() - 1);
      }
    }

    public static ElemsLinks uniqueSort(ElemsLinks linkRanges)
    {
      ElemsLinks elemsLinks = LinkTaggerUtil.sort(linkRanges);
      elemsLinks = LinkTaggerUtil.removeOverlapping(elemsLinks);
      LinkTaggerUtil.validateSorted(elemsLinks);
      return elemsLinks;
    }

    private static ElemsLinks sort(ElemsLinks arr)
    {
      int num = arr.size();
      ElemsLink[] array = new ElemsLink[num];
      for (int i = 0; i < num; i++) {
        LinkTaggerUtil.insert(arr.get(i), array);
      }
      arr = ElemsLinks.EMPTY;
      for (int i = 0; i < num; i++) {
        ElemsLink elemsLink = array[i];
        Err.errN(elemsLink);
        arr = arr.add(elemsLink);
      }
      return arr;
    }

    private static void insert(ElemsLink item, ElemsLink[] items)
    {
      int num = 0;
      // Skips every stored item with an equal or smaller first index, so ties keep their input
      // order, then shifts the later items one slot right to make room.
      while (items[num] != null && LinkTaggerUtil.compare(item, items[num]) >= 0) {
        num++;
      }
      ElemsLink elemsLink = items[num];
      items[num] = item;
      while (elemsLink != null) {
        num++;
        item = items[num];
        items[num] = elemsLink;
        elemsLink = item;
      }
    }

    private static int compare(ElemsLink first, ElemsLink secondOrNull)
    {
      Err.errN(secondOrNull);
      int result = first.getFirstElemIx() - secondOrNull.getFirstElemIx();
      return result;
    }

    private static ElemsLinks removeOverlapping(ElemsLinks sorted)
    {
      ElemsLinks elemsLinks;
      if (sorted.size() == 0) {
        elemsLinks = sorted;
      } else {
        ElemsLink elemsLink = sorted.get(0);
        ElemsLinks elemsLinks2 = ElemsLinks.EMPTY.add(elemsLink);
        for (int i = 1; i < sorted.size(); i++) {
          ElemsLink elemsLink2 = sorted.get(i);
          // Only ranges that begin after the last kept range survive; among equal starts the
          // earliest in input order wins, so 1..4 followed by 3..6 keeps only 1..4.
          if (elemsLink2.getFirstElemIx() > elemsLink.getLastElemIx()) {
            elemsLinks2 = elemsLinks2.add(elemsLink2);
            elemsLink = elemsLink2;
          }
        }
        elemsLinks = elemsLinks2;
      }
      return elemsLinks;
    }

    private static ElemsLinks fromArray(ElemsLink[] ranges)
    {
      ElemsLinks elemsLinks = ElemsLinks.EMPTY;
      for (int i = 0; i < ranges.Length; i++) {
        ElemsLink elemsLink = ranges[i];
        Err.errN(elemsLink);
        elemsLinks = elemsLinks.add(elemsLink);
      }
      return elemsLinks;
    }

    private static void validateSorted(ElemsLinks linkRanges)
    {
      for (int i = 0; i < linkRanges.size() - 1; i++) {
        ElemsLink elemsLink = linkRanges.get(i);
        ElemsLink elemsLink2 = linkRanges.get(i + 1);
        Err.ensure(elemsLink.getLastElemIx() < elemsLink2.getFirstElemIx());
      }
    }
  }
}
