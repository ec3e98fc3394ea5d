/*
 * Registration handler that always reports that no registration is needed. Its other two
 * operations throw an error on any call, so callers must not reach them.
 */
using System;
using genrap.ui.appLogic.intf;
using ocean.common;
using genrap.registration.types;

namespace genrap.ui.appLogic.registration
{
public class NoRegistrationHandlerImpl : RegistrationHandler {

  public virtual RegistrationDataOrError getRegistrationData() {
    RegistrationData a = RegistrationData.createNoNeedToRegister();
    return RegistrationDataOrError.createData(a);
  }

  public virtual RegistrationKey tryParseRegisteredData(System.String data) {
    throw Err.err("invalid use of NoRegistrationHandler");
  }

  public virtual System.String getPathForKey(RegistrationKey key) {
    throw Err.err("invalid use of NoRegistrationHandler");
  }

}

}
