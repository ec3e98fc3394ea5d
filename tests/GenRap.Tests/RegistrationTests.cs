using genrap.ui.host.dotnet.registration;
using Xunit;

namespace GenRap.Tests
{
	// The host's registration: the key text the user pastes in the registration dialog.
	public class RegistrationTests
	{
		// A made-up key text is refused (no key), so the registration manager shows "registration code
		// invalid" and saves nothing: plain words, and Base64 text that is no key.
		[Fact]
		public void aMadeUpKeyTextIsRefused()
		{
			RegistrationHandlerImpl handler = new RegistrationHandlerImpl();
			Assert.Null(handler.tryParseRegisteredData("not a licence key"));
			Assert.Null(handler.tryParseRegisteredData("QUJDREVGR0hJSktMTU5PUA=="));
			Assert.Null(handler.tryParseRegisteredData(""));
		}
	}
}
