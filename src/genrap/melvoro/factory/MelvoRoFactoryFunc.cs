/*
 * Builds MelvoRoIntfFunc instances backed by MelvoRoFunc: one passes names, schema and config with
 * the flag true, the other passes only config, with null names and schema and the flag false.
 */
using genrap.odl.intf.types.erschema;
using genrap.ufn.intf.types;
using genrap.melvoro.types;
using genrap.melvoro.intf;
using genrap.melvoro.impl;
namespace genrap.melvoro.factory {
       public class MelvoRoFactoryFunc {
       public static MelvoRoIntfFunc createMelvoRoIntf (UFNames ufn, ERSchema er, UFSCompConfig ufsCompConfig)  {
          return new MelvoRoFunc(ufn, ufsCompConfig, er, true);
       }
       public static MelvoRoIntfFunc createMelvoRoIntfWithoutPropertiesCheck (UFSCompConfig ufsCompConfig)  {
          return new MelvoRoFunc(null, ufsCompConfig, null, false);
       }
    }
}
