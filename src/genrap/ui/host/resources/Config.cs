/*
 * Holds build identification strings as compile-time constants.
 */
using System;

namespace genrap.ui.host.resources
{
    public class Config
    {
        public const String VERSION = "cur12_200612211010_dotnet";
        private const String DATE = "200612211010";
    }
}
