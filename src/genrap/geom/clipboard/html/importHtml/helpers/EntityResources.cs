/*
 * Builds a fixed table that maps HTML 4 character entity names to their decimal Unicode code
 * points, and answers lookups by name. The static field MAP is filled once, when the class is
 * initialised, by createMap. createMap starts from an empty HtmlEntityMap and chains one put per
 * entity, keeping each returned map as the next starting point. The public map method is the only
 * way to read the table: it asks for the name and turns a missing entry into 0. Names are stored
 * bare, without the leading ampersand or trailing semicolon, so a caller must strip those before
 * asking.
 */
namespace genrap.geom.clipboard.html.importHtml.helpers
{

public class EntityResources
{
	/// <summary>
	/// Built once and shared by every call to map; no member of the class writes to it afterwards.
	/// </summary>
	private static readonly genrap.geom.clipboard.html.importHtml.types.HtmlEntityMap MAP = createMap();

	/// <summary>
	/// The character entities of HTML 4 (the W3C lists HTMLlat1, HTMLsymbol and HTMLspecial).
	/// </summary>
	private static genrap.geom.clipboard.html.importHtml.types.HtmlEntityMap createMap()
	{
		// The start value is the shared empty map, and each put below reassigns the local so that
		// the next put builds on the entries already added.
		genrap.geom.clipboard.html.importHtml.types.HtmlEntityMap map = genrap.geom.clipboard.html.importHtml.types.HtmlEntityMap.EMPTY;
		// Each value is the entity's decimal code point, so "lt" gives 60 and "nbsp" gives 160;
		// the name carries no ampersand or semicolon.
		map = put(map, "quot", 34); map = put(map, "amp", 38); map = put(map, "lt", 60); map = put(map, "gt", 62); map = put(map, "nbsp", 160); map = put(map, "iexcl", 161);
		map = put(map, "cent", 162); map = put(map, "pound", 163); map = put(map, "curren", 164); map = put(map, "yen", 165); map = put(map, "brvbar", 166); map = put(map, "sect", 167);
		map = put(map, "uml", 168); map = put(map, "copy", 169); map = put(map, "ordf", 170); map = put(map, "laquo", 171); map = put(map, "not", 172); map = put(map, "shy", 173);
		map = put(map, "reg", 174); map = put(map, "macr", 175); map = put(map, "deg", 176); map = put(map, "plusmn", 177); map = put(map, "sup2", 178); map = put(map, "sup3", 179);
		map = put(map, "acute", 180); map = put(map, "micro", 181); map = put(map, "para", 182); map = put(map, "middot", 183); map = put(map, "cedil", 184); map = put(map, "sup1", 185);
		map = put(map, "ordm", 186); map = put(map, "raquo", 187); map = put(map, "frac14", 188); map = put(map, "frac12", 189); map = put(map, "frac34", 190); map = put(map, "iquest", 191);
		// Several names differ from others only in case, such as Agrave 192 against agrave 224 and
		// Aring 197 against aring 229, so a name should be looked up with its case kept.
		map = put(map, "Agrave", 192); map = put(map, "Aacute", 193); map = put(map, "Acirc", 194); map = put(map, "Atilde", 195); map = put(map, "Auml", 196); map = put(map, "Aring", 197);
		map = put(map, "AElig", 198); map = put(map, "Ccedil", 199); map = put(map, "Egrave", 200); map = put(map, "Eacute", 201); map = put(map, "Ecirc", 202); map = put(map, "Euml", 203);
		map = put(map, "Igrave", 204); map = put(map, "Iacute", 205); map = put(map, "Icirc", 206); map = put(map, "Iuml", 207); map = put(map, "ETH", 208); map = put(map, "Ntilde", 209);
		map = put(map, "Ograve", 210); map = put(map, "Oacute", 211); map = put(map, "Ocirc", 212); map = put(map, "Otilde", 213); map = put(map, "Ouml", 214); map = put(map, "times", 215);
		map = put(map, "Oslash", 216); map = put(map, "Ugrave", 217); map = put(map, "Uacute", 218); map = put(map, "Ucirc", 219); map = put(map, "Uuml", 220); map = put(map, "Yacute", 221);
		map = put(map, "THORN", 222); map = put(map, "szlig", 223); map = put(map, "agrave", 224); map = put(map, "aacute", 225); map = put(map, "acirc", 226); map = put(map, "atilde", 227);
		map = put(map, "auml", 228); map = put(map, "aring", 229); map = put(map, "aelig", 230); map = put(map, "ccedil", 231); map = put(map, "egrave", 232); map = put(map, "eacute", 233);
		map = put(map, "ecirc", 234); map = put(map, "euml", 235); map = put(map, "igrave", 236); map = put(map, "iacute", 237); map = put(map, "icirc", 238); map = put(map, "iuml", 239);
		map = put(map, "eth", 240); map = put(map, "ntilde", 241); map = put(map, "ograve", 242); map = put(map, "oacute", 243); map = put(map, "ocirc", 244); map = put(map, "otilde", 245);
		map = put(map, "ouml", 246); map = put(map, "divide", 247); map = put(map, "oslash", 248); map = put(map, "ugrave", 249); map = put(map, "uacute", 250); map = put(map, "ucirc", 251);
		// The values are not contiguous: after yuml at 255 the table jumps to OElig at 338, so
		// lookups go by name and never by position or range.
		map = put(map, "uuml", 252); map = put(map, "yacute", 253); map = put(map, "thorn", 254); map = put(map, "yuml", 255); map = put(map, "OElig", 338); map = put(map, "oelig", 339);
		map = put(map, "Scaron", 352); map = put(map, "scaron", 353); map = put(map, "Yuml", 376); map = put(map, "fnof", 402); map = put(map, "circ", 710); map = put(map, "tilde", 732);
		map = put(map, "Alpha", 913); map = put(map, "Beta", 914); map = put(map, "Gamma", 915); map = put(map, "Delta", 916); map = put(map, "Epsilon", 917); map = put(map, "Zeta", 918);
		map = put(map, "Eta", 919); map = put(map, "Theta", 920); map = put(map, "Iota", 921); map = put(map, "Kappa", 922); map = put(map, "Lambda", 923); map = put(map, "Mu", 924);
		map = put(map, "Nu", 925); map = put(map, "Xi", 926); map = put(map, "Omicron", 927); map = put(map, "Pi", 928); map = put(map, "Rho", 929); map = put(map, "Sigma", 931);
		map = put(map, "Tau", 932); map = put(map, "Upsilon", 933); map = put(map, "Phi", 934); map = put(map, "Chi", 935); map = put(map, "Psi", 936); map = put(map, "Omega", 937);
		map = put(map, "alpha", 945); map = put(map, "beta", 946); map = put(map, "gamma", 947); map = put(map, "delta", 948); map = put(map, "epsilon", 949); map = put(map, "zeta", 950);
		map = put(map, "eta", 951); map = put(map, "theta", 952); map = put(map, "iota", 953); map = put(map, "kappa", 954); map = put(map, "lambda", 955); map = put(map, "mu", 956);
		// Final sigma ("sigmaf", 962) and ordinary sigma ("sigma", 963) are two separate entries
		// with neighbouring values.
		map = put(map, "nu", 957); map = put(map, "xi", 958); map = put(map, "omicron", 959); map = put(map, "pi", 960); map = put(map, "rho", 961); map = put(map, "sigmaf", 962);
		map = put(map, "sigma", 963); map = put(map, "tau", 964); map = put(map, "upsilon", 965); map = put(map, "phi", 966); map = put(map, "chi", 967); map = put(map, "psi", 968);
		map = put(map, "omega", 969); map = put(map, "thetasym", 977); map = put(map, "upsih", 978); map = put(map, "piv", 982); map = put(map, "ensp", 8194); map = put(map, "emsp", 8195);
		map = put(map, "thinsp", 8201); map = put(map, "zwnj", 8204); map = put(map, "zwj", 8205); map = put(map, "lrm", 8206); map = put(map, "rlm", 8207); map = put(map, "ndash", 8211);
		map = put(map, "mdash", 8212); map = put(map, "lsquo", 8216); map = put(map, "rsquo", 8217); map = put(map, "sbquo", 8218); map = put(map, "ldquo", 8220); map = put(map, "rdquo", 8221);
		map = put(map, "bdquo", 8222); map = put(map, "dagger", 8224); map = put(map, "Dagger", 8225); map = put(map, "bull", 8226); map = put(map, "hellip", 8230); map = put(map, "permil", 8240);
		map = put(map, "prime", 8242); map = put(map, "Prime", 8243); map = put(map, "lsaquo", 8249); map = put(map, "rsaquo", 8250); map = put(map, "oline", 8254); map = put(map, "frasl", 8260);
		map = put(map, "euro", 8364); map = put(map, "image", 8465); map = put(map, "weierp", 8472); map = put(map, "real", 8476); map = put(map, "trade", 8482); map = put(map, "alefsym", 8501);
		map = put(map, "larr", 8592); map = put(map, "uarr", 8593); map = put(map, "rarr", 8594); map = put(map, "darr", 8595); map = put(map, "harr", 8596); map = put(map, "crarr", 8629);
		map = put(map, "lArr", 8656); map = put(map, "uArr", 8657); map = put(map, "rArr", 8658); map = put(map, "dArr", 8659); map = put(map, "hArr", 8660); map = put(map, "forall", 8704);
		map = put(map, "part", 8706); map = put(map, "exist", 8707); map = put(map, "empty", 8709); map = put(map, "nabla", 8711); map = put(map, "isin", 8712); map = put(map, "notin", 8713);
		map = put(map, "ni", 8715); map = put(map, "prod", 8719); map = put(map, "sum", 8721); map = put(map, "minus", 8722); map = put(map, "lowast", 8727); map = put(map, "radic", 8730);
		map = put(map, "prop", 8733); map = put(map, "infin", 8734); map = put(map, "ang", 8736); map = put(map, "and", 8743); map = put(map, "or", 8744); map = put(map, "cap", 8745);
		map = put(map, "cup", 8746); map = put(map, "int", 8747); map = put(map, "there4", 8756); map = put(map, "sim", 8764); map = put(map, "cong", 8773); map = put(map, "asymp", 8776);
		map = put(map, "ne", 8800); map = put(map, "equiv", 8801); map = put(map, "le", 8804); map = put(map, "ge", 8805); map = put(map, "sub", 8834); map = put(map, "sup", 8835);
		map = put(map, "nsub", 8836); map = put(map, "sube", 8838); map = put(map, "supe", 8839); map = put(map, "oplus", 8853); map = put(map, "otimes", 8855); map = put(map, "perp", 8869);
		map = put(map, "sdot", 8901); map = put(map, "lceil", 8968); map = put(map, "rceil", 8969); map = put(map, "lfloor", 8970); map = put(map, "rfloor", 8971); map = put(map, "lang", 9001);
		map = put(map, "rang", 9002); map = put(map, "loz", 9674); map = put(map, "spades", 9824); map = put(map, "clubs", 9827); map = put(map, "hearts", 9829); map = put(map, "diams", 9830);
		// Returns the last map produced by the chain, which holds all the entries; returning EMPTY
		// or any earlier value would drop entries.
		return map;
	}

	/// <summary>
	/// Returns 0 for an unknown key, so callers must treat 0 as "no entity" and not as a character
	/// value.
	/// </summary>
	public static int map(string key)
	{
		// tryGet yields null when the name is absent, and the next line depends on that.
		genrap.geom.clipboard.html.importHtml.types.HtmlEntityEntry entry = genrap.geom.clipboard.html.importHtml.helpers.EntityResources.MAP.tryGet(key);
		// For example, "copy" gives its entry and returns 169, while an unknown name such as "xyz"
		// returns 0; no entity in the table has the value 0, so 0 cannot be mistaken for a real
		// entry.
		return entry != null ? entry.getValue() : 0;
	}

	/// <summary>
	/// Hands back whatever HtmlEntityMap.put returns, so callers should keep that result rather
	/// than the map they passed in.
	/// </summary>
	private static genrap.geom.clipboard.html.importHtml.types.HtmlEntityMap put(genrap.geom.clipboard.html.importHtml.types.HtmlEntityMap map, string key, int value)
	{
		// Pairs the bare name with its code point in a new HtmlEntityEntry and adds it through
		// HtmlEntityMap.put; this is the only place where entries are created.
		return map.put(genrap.geom.clipboard.html.importHtml.types.HtmlEntityEntry.create(key, value));
	}

	/// <summary>
	/// Declared public virtual rather than override, so it hides object.MemberwiseClone.
	/// ObjectImpl.clone(this) runs first, and the base call then returns object's shallow copy; the
	/// value from ObjectImpl.clone is not used.
	/// </summary>
	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

	/// <summary>
	/// The text comes from ObjectImpl.jloToString and has nothing to do with the entity table.
	/// </summary>
	[com.ms.vjsharp.cor.JavaFlags(4227073)]
	public override string ToString()
	{
		return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
	}

	/// <summary>
	/// All state is static, so an instance carries nothing of its own; lookups go through the
	/// static map method.
	/// </summary>
	public EntityResources()
	{
	}
}
}
