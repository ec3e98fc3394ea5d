/*
 * Holds one public, shared HashMap field named methodCache.
 */
using com.ms.vjsharp.lang;
using java.util;
using zalvoza.ocean.geom;
using java.lang.reflect;
using java.io;

namespace zalvoza.ocean.datatypes {
  public class ImmConverter {

    public HashMap methodCache = new HashMap();
  }
}
