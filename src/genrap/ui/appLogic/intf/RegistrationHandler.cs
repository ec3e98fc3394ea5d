/*
 * Declares registration access: fetching registration data or an error, parsing raw text into a
 * RegistrationKey, and mapping a key to a path.
 */
using System;

namespace genrap.ui.appLogic.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface RegistrationHandler
	{
		genrap.registration.types.RegistrationDataOrError getRegistrationData();
		genrap.registration.types.RegistrationKey tryParseRegisteredData(System.String data);
		System.String getPathForKey(genrap.registration.types.RegistrationKey key);
	}
}
