/*
 * Joins a possibly relative address with a context address. Addresses containing ":/" count as
 * absolute and are kept; an absolute context is combined through java.net.URL, giving null when
 * malformed.
 */
namespace genrap.htmlparser.urlreader.helpers;

using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;


public class URLHelper {

    public static string tryResolveURL(string contextOrNull, string spec) {
        if (contextOrNull == null)
            return spec;

        if (isAbsoluteURL(spec))
            return spec;

        if (isAbsoluteURL(contextOrNull)) {
            try {
                return new java.net.URL(new java.net.URL(contextOrNull), spec).toExternalForm();
            } catch (java.net.MalformedURLException) {
                return null;
            }
        }

        // Else a leading "/" keeps the spec; otherwise the spec replaces what follows the
        // context's last "/", so "dir/page.html" with "img.png" gives "dir/img.png".
        if (isAbsolutePathURL(spec))
            return spec;

        var pos = StringImpl.lastIndexOf(contextOrNull, '/');
        if (pos < 0)
            return spec;
        return StringImpl.substring(contextOrNull, 0, pos + 1) + spec;
    }

    private static bool isAbsoluteURL(string s) {
        if (StringImpl.indexOf(s, ":/") < 0)
            return false;
        return true;
    }

    private static bool isAbsolutePathURL(string s) {
        if (StringImpl.charAt(s, 0) == '/')
            return true;
        return false;
    }
}
