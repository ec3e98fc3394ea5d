/*
 * Copies each value of src under a new ID made by idGen, and returns a collection built from
 * ImmCol.ZERO that holds only those copies under their new IDs.
 */
using zalvoza.ocean.common;
using com.ms.vjsharp.util;
using zalvoza.ocean.geom;


namespace zalvoza.ocean.datatypes {
  public class ImmColUtils {

    public static ImmCol changeColIDs(ImmCol dst, ImmCol src, IDFactory idGen) {
      ImmCol colInNewScope = ImmCol.ZERO;
      for(int i = 0, size = src.size(); i < size; i++) {
        // dst is reassigned each pass, so every create call sees the IDs issued earlier in this
        // loop.
        string newID = idGen.create(dst);
        ImmObj val = src.get(i);
        dst = dst.add(newID, val);
        colInNewScope = colInNewScope.add(newID, val);
      }
      return colInNewScope;
    }
  }
}
