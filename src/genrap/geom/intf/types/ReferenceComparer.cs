// Helper of the generated geom types: identity comparison used by their eq methods (null and same-instance shortcuts).
using System;

namespace genrap.geom.intf.types{
public static class ReferenceComparer{
    public static bool StaticEquals(Object a, Object b){
        return Object.ReferenceEquals(a, b);
    }
}
}
