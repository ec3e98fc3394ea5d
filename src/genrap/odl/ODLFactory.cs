/*
 * Static factory that keeps the concrete genrap.odl.impl classes behind their interfaces. Each
 * method builds a new implementation object on every call and passes any schema, privileges or
 * mapping arguments straight to its constructor. Callers share no state through it.
 */
using genrap.odl.intf;
using genrap.odl.intf.types.erschema;

namespace genrap.odl {
  /** Creates ODL implementation objects */
  public class ODLFactory {
    public static ODLIntf create() {
      return new genrap.odl.impl.ODLImpl();
    }

    public static EnvUtilsIntf createEnvUtils(ERSchema er) {
      return new genrap.odl.impl.EnvUtilsImpl(er);
    }

    public static EnvHelpersIntf createEnvHelpers() {
      return new genrap.odl.impl.EnvHelpersImpl();
    }

    public static TrustedEnvUtilsIntf createTrustedEnvUtils(ERSchema er) {
      return new genrap.odl.impl.TrustedEnvUtilsImpl(er);
    }

    public static TypeEvalIntf createTypeEval() {
      return new genrap.odl.impl.TypeEvalImpl();
    }

    public static EnvStackRefChangerIntf createEnvStackRefChanger() {
      return new genrap.odl.impl.EnvStackRefChangerImpl();
    }

    public static ODLValidatorIntf createValidator() {
      return new genrap.odl.impl.ODLValidatorImpl();
    }

    /// <summary>
    /// The three arguments go to the implementation constructor in the same order, without checks.
    /// </summary>
    public static QueryFixerIntf createQueryFixer(
      ERSchemaWithPKInfo er,
      SchemaPrivileges privilegesOrNull,
      Mapping mapping
    ) {
      return new genrap.odl.impl.QueryFixerImpl(er, privilegesOrNull, mapping);
    }
  }
}
