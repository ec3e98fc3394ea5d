/*
 * Immutable pairing of an SSDrawCmds command value with a DrawRegion. Both are required by create
 * and the setters, and each setter returns a new Drawing. Equality uses each part's eq, so two
 * drawings match when their commands are equal and their regions share variant and payload; the
 * hash is cached after the first computation.
 */
using System;
namespace genrap.ui.compLib.types{
using schema.runtime;
using schema.runtime.datatypes;
using java.lang;
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class Drawing : ImmObject
{
	private const int TYPE_HASH = -717304834;
	private int hash;
	private readonly seeshell.types.SSDrawCmds cmds;
	private readonly DrawRegion region;
	/// <summary>
	/// Private; both fields are non-null because create and the setters check them first.
	/// </summary>
	private Drawing(seeshell.types.SSDrawCmds cmds, DrawRegion region)
	{
		hash = 0;
		this.cmds = cmds;
		this.region = region;
	}
	public static Drawing create(seeshell.types.SSDrawCmds cmds, DrawRegion region)
	{
		schema.runtime.err.SchemaException.ensure(cmds != null);
		schema.runtime.err.SchemaException.ensure(region != null);
		return new Drawing(cmds, region);
	}
	public virtual seeshell.types.SSDrawCmds getCmds()
	{
		return cmds;
	}
	public virtual DrawRegion getRegion()
	{
		return region;
	}
	public virtual Drawing setCmds(seeshell.types.SSDrawCmds cmds)
	{
		schema.runtime.err.SchemaException.ensure(cmds != null);
		return new Drawing(cmds, region);
	}
	public virtual Drawing setRegion(DrawRegion region)
	{
		schema.runtime.err.SchemaException.ensure(region != null);
		return new Drawing(cmds, region);
	}
	public override bool Equals(Object obj)
	{
		return (obj is Drawing) && eq((Drawing)obj);
	}
	public virtual bool eq(Drawing obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		return eqCmds(this, obj) && eqRegion(this, obj);
	}
	private static bool eqCmds(Drawing o1, Drawing o2)
	{
		seeshell.types.SSDrawCmds v1 = o1.getCmds();
		seeshell.types.SSDrawCmds v2 = o2.getCmds();
		return v1 == null ? v2 == null : v2 != null&&v1.eq(v2);
	}
	private static bool eqRegion(Drawing o1, Drawing o2)
	{
		DrawRegion v1 = o1.getRegion();
		DrawRegion v2 = o2.getRegion();
		// Two whole regions always match here, since createWhole hands out one shared instance.
		return v1 == null ? v2 == null : v2 != null&&v1.eq(v2);
	}
	public override String ToString()
	{
		StringBuffer sb = new StringBuffer();
		sb.append("{");
		sb.append("cmds=");
		sb.append(getCmds());
		sb.append(", ");
		sb.append("region=");
		sb.append(getRegion());
		sb.append("}");
		return sb.ToString();
	}
	public override int GetHashCode()
	{
		if (hash == 0)
		{
			int h = TYPE_HASH;
			// Each part's hash plus its offset is XORed in; the null fallbacks are not reached for
			// instances from create or the setters.
			h ^= (cmds != null ? cmds.GetHashCode() : 0)+-606141495;
			h ^= (region != null ? region.GetHashCode() : 0)+2035707972;
			// Storing TYPE_HASH in place of 0 keeps zero free to mean not computed yet.
			hash = h == 0 ? TYPE_HASH : h;
		}
		return hash;
	}
	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}
}
