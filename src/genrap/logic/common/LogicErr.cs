// Error reporting of the report logic: thin wrappers over ocean.common.Err that mark the message
// as coming from the logic layer.
using System;
using ocean.common;
namespace genrap.logic.common {

public class LogicErr {
    private const string PREFIX = "logic: ";

    /// <summary>
    /// Reports an impossible state; never returns normally, the return type only lets callers
    /// write "throw LogicErr.err()".
    /// </summary>
    public static java.lang.Error err() {
        throw Err.err(PREFIX);
    }

    public static java.lang.Error err(string s) {
        throw Err.err(PREFIX + s);
    }

    public static void ensure(bool b) {
        if (!b) {
            throw err("ensure");
        }
    }

    /// <summary>
    /// Logs data that should not occur but can be recovered from; the caller goes on with a
    /// safe fallback.
    /// </summary>
    public static void inconsitentData(string s) {
        Err.info(PREFIX + "inconsistent data: " + s);
    }
}
}
