/*
 * A callback that takes no arguments and returns a single object as its result.
 */
using System;

namespace genrap.ui.compLib.dotnet.helpers
{
    public interface ResultProc
    {
        Object run();
    }
}
