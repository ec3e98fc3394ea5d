namespace genrap.geom.clipboard.html.importHtml.helpers
{

public class EntityResources
{
	private static readonly genrap.geom.clipboard.html.importHtml.types.HtmlEntityMap MAP;

	/// <summary>
	/// Returns 0 for an unknown key, so callers must treat 0 as "no entity" and not as a character
	/// value.
	/// </summary>
	public static int map(string key)
	{
		genrap.geom.clipboard.html.importHtml.types.HtmlEntityEntry entry = genrap.geom.clipboard.html.importHtml.helpers.EntityResources.MAP.tryGet(key);
		return entry != null ? entry.getValue() : 0;
	}

	/// <summary>
	/// Hands back whatever HtmlEntityMap.put returns, so callers should keep that result rather
	/// than the map they passed in.
	/// </summary>
	private static genrap.geom.clipboard.html.importHtml.types.HtmlEntityMap put(genrap.geom.clipboard.html.importHtml.types.HtmlEntityMap map, string key, int value)
	{
		return map.put(genrap.geom.clipboard.html.importHtml.types.HtmlEntityEntry.create(key, value));
	}

	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

	[com.ms.vjsharp.cor.JavaFlags(4227073)]
	public override string ToString()
	{
		return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
	}

	public EntityResources()
	{
	}
}
}
