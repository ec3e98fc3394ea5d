using genrap.odl.intf;
using genrap.odl.intf.types.erschema;

namespace genrap.odl {
  /** Creates ODL implementation objects */
  public class ODLFactory {
    /// <summary>
    /// Every factory method returns a new implementation instance on each call; nothing is cached
    /// or shared between callers.
    /// </summary>
    public static ODLIntf create() {
      ODLIntf result = new genrap.odl.impl.ODLImpl();
      return result;
    }

    public static EnvUtilsIntf createEnvUtils(ERSchema er) {
      EnvUtilsIntf result = new genrap.odl.impl.EnvUtilsImpl(er);
      return result;
    }

    public static EnvHelpersIntf createEnvHelpers() {
      EnvHelpersIntf result = new genrap.odl.impl.EnvHelpersImpl();
      return result;
    }

    public static TrustedEnvUtilsIntf createTrustedEnvUtils(ERSchema er) {
      TrustedEnvUtilsIntf result = new genrap.odl.impl.TrustedEnvUtilsImpl(er);
      return result;
    }

    public static TypeEvalIntf createTypeEval() {
      TypeEvalIntf result = new genrap.odl.impl.TypeEvalImpl();
      return result;
    }

    public static EnvStackRefChangerIntf createEnvStackRefChanger() {
      EnvStackRefChangerIntf result = new genrap.odl.impl.EnvStackRefChangerImpl();
      return result;
    }

    public static ODLValidatorIntf createValidator() {
      ODLValidatorIntf result = new genrap.odl.impl.ODLValidatorImpl();
      return result;
    }

    /// <summary>
    /// privilegesOrNull may be null; the schema, privileges and mapping are passed through to the
    /// fixer unchanged.
    /// </summary>
    public static QueryFixerIntf createQueryFixer(
      ERSchemaWithPKInfo er,
      SchemaPrivileges privilegesOrNull,
      Mapping mapping
    ) {
      QueryFixerIntf result = new genrap.odl.impl.QueryFixerImpl(er, privilegesOrNull, mapping);
      return result;
    }
  }
}
