/*
 * Models a two-valued page orientation, portrait or landscape, backed by an int variant. The
 * factory methods return two shared instances rather than building new ones. Equality and hashing
 * depend only on variant, so copies compare equal to the shared ones.
 */
namespace genrap
{ 
namespace renderschema
{ 
using schema.runtime.datatypes;
using java.lang;
using ocean.common;
using java.io;
using schema.runtime.err;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RenderPageOrient : ImmObject
{
	private const int TYPE_HASH = 4812298;

	private static readonly RenderPageOrient CONST_PORTRAIT = new RenderPageOrient(0);

	private static readonly RenderPageOrient CONST_LANDSCAPE = new RenderPageOrient(1);

	private readonly int variant;

	private RenderPageOrient(int variant)
	{
		this.variant = variant;
	}

	public static RenderPageOrient createPortrait()
	{
		return RenderPageOrient.CONST_PORTRAIT;
	}

	public static RenderPageOrient createLandscape()
	{
		return RenderPageOrient.CONST_LANDSCAPE;
	}

	/// <summary>
	/// Throws through Err.errM when variant is neither 0 nor 1, and returns silently otherwise.
	/// </summary>
	public virtual void match()
	{
		if (!this.isPortrait())
		{
			if (!this.isLandscape())
			{
				throw Err.errM(this);
			}
		}
	}

	public virtual bool isPortrait()
	{
		return this.variant == 0;
	}

	public virtual bool isLandscape()
	{
		return this.variant == 1;
	}

	public override string ToString()
	{
		if (this.isPortrait())
		{
			return "portrait";
		}
		if (this.isLandscape())
		{
			return "landscape";
		}
		throw SchemaException.err();
	}

	public virtual bool eq(RenderPageOrient obj)
	{
		return obj != null && this.variant == obj.variant;
	}

	public override bool Equals(object obj)
	{
		return obj is RenderPageOrient && this.eq((RenderPageOrient)obj);
	}

	public override int GetHashCode()
	{
		// Multiplication and addition bind before ^, so portrait hashes as TYPE_HASH ^ 1601 and
		// landscape as TYPE_HASH ^ (1*(1-79)+1601) = TYPE_HASH ^ 1523.
		return RenderPageOrient.TYPE_HASH ^ this.variant * (this.variant + -79) + 1601;
	}


	public virtual object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}
}
}
