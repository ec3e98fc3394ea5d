/*
 * Returns a new OrderedStringArray sorted by each entry's getPos value in ascending order. Entries
 * are copied into a plain array, sorted with Sorter and PositionComparator, then added one by one
 * to a new array that starts from EMPTY.
 */
using java.lang;
using ocean.common;
using genrap.ufn.intf.types;
namespace genrap.ufn.impl {
    public class OrderedStringArraySorter {
        public static OrderedStringArray sort(OrderedStringArray entryArr) {
            int n = entryArr.size();
            OrderedString[] tmp = new OrderedString[n];
            for (int i = 0; i < tmp.Length; i++) {
                tmp[i] = entryArr.get(i);
            }
            Sorter.sort((object[])tmp, new PositionComparator());
            OrderedStringArray newEntryArr = OrderedStringArray.EMPTY;
            for (int i = 0; i < tmp.Length; i++) {
                OrderedString newKey = (OrderedString)tmp[i];
                Err.errN(newKey);
                newEntryArr = newEntryArr.add(newKey);
            }
            return newEntryArr;
        }
        public class PositionComparator : FullComparator {
            /// <summary>
            /// Compares the two positions as Integer values. For example, positions 2 and 5 give a
            /// negative result, so the entry with position 2 sorts first.
            /// </summary>
            public virtual int compare(object o1, object o2) {
                OrderedString key1 = (OrderedString)o1;
                OrderedString key2 = (OrderedString)o2;
                Integer pos1 = new Integer(key1.getPos());
                Integer pos2 = new Integer(key2.getPos());
                return pos1.compareTo(pos2);
            }
        }
    }
}
