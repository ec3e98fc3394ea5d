/*
 * Sorts an object array in place with a top-down merge sort that uses the caller's comparator. The
 * static sort builds a sorter holding the array and a scratch buffer of the same length. Recursive
 * halving then merges each pair of sorted halves through the buffer and back into the array.
 */
namespace genrap.odl.helpers {
  /** Sorts object array */
  public class Sorter {
    //------------------------------------------------------------
    public interface Comparator {
      int compare(object o1, object o2);
    }

    //------------------------------------------------------------
    private readonly Comparator comparator;
    private readonly object[] array;
    private readonly object[] tmp;

    //------------------------------------------------------------
    public static void sort(object[] array, Comparator comparator) {
      Sorter sorter = new Sorter(array, comparator);
      sorter.doMergeSort();
    }

    //------------------------------------------------------------
    private Sorter(object[] array, Comparator comparator) {
      int lenArr = array.Length;
      this.array = array;
      this.tmp = new object[lenArr];
      this.comparator = comparator;
    }

    //------------------------------------------------------------
    private void doMergeSort() {
      // An empty array calls mergeSort(0, -1), which returns at once.
      mergeSort(0, array.Length - 1);
    }

    //------------------------------------------------------------
    /** Sorts segment recursively */
    private void mergeSort(int d, int g) {
      if (d >= g) {
        return;
      }
      // For d=0 and g=4 the split is s=2, giving the halves [0,2] and [3,4].
      int s = (d + g) / 2;
      mergeSort(d, s);
      mergeSort(s + 1, g);
      merge(d, s, g);
    }

    //------------------------------------------------------------
    private void merge(int d, int s, int g) {
      // merges [d, s] and [s+1, g] into [d, g]
      int i = d;
      int j = s + 1;
      int p = 0;
      while (i <= s && j <= g) {
        int c = comparator.compare(array[i], array[j]);
        // The right element goes first only when the left one compares strictly greater, so equal
        // elements keep their order.
        if (c > 0) {
          tmp[p++] = array[j++];
        }
        else {
          tmp[p++] = array[i++];
        }
      }
      while (i <= s) {
        tmp[p++] = array[i++];
      }
      while (j <= g) {
        tmp[p++] = array[j++];
      }
      // The merged run starts at tmp[0] and is copied back over [d, g].
      i = d;
      p = 0;
      while (i <= g) {
        array[i++] = tmp[p++];
      }
    }
  }
}
