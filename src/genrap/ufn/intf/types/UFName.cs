/*
 * Holds one of two immutable alternatives: a plain string (variant 0) or a RelNames value (variant
 * 1), tagged by an int and kept in one object field. Callers test with isNormal or isRel before
 * calling the matching accessor, because asNormal and asRel check the tag through
 * SchemaException.ensure. Equality compares the tag first and then the stored value with Equals,
 * and the hash is computed once and cached.
 */
namespace genrap.ufn.intf.types
{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class UFName : schema.runtime.datatypes.ImmObject
{
	private const int TYPE_HASH = -1794422596;
	
	private int hash;
	
	private readonly int variant;
	
	private readonly object value;
	
	/// <summary>
	/// The value must be non-null; the hash field starts at zero, which means not yet computed.
	/// </summary>
	private UFName(int variant, object value)
	{
		this.hash = 0;
		schema.runtime.err.SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}
	
	public static genrap.ufn.intf.types.UFName createNormal(string value)
	{
		return new UFName(0, value);
	}
	
	public static genrap.ufn.intf.types.UFName createRel(genrap.ufn.intf.types.RelNames value)
	{
		return new UFName(1, value);
	}
	
	public virtual bool isNormal()
	{
		return this.variant == 0;
	}
	
	public virtual string asNormal()
	{
		schema.runtime.err.SchemaException.ensure(this.isNormal());
		return com.ms.vjsharp.lang.VerifierFix.genCastToString(this.value);
	}
	
	public virtual bool isRel()
	{
		return (this.variant == 1 ? 1 : 0) != 0;
	}
	
	public virtual genrap.ufn.intf.types.RelNames asRel()
	{
		schema.runtime.err.SchemaException.ensure(this.isRel());
		return ((genrap.ufn.intf.types.RelNames)(this.value));
	}
	
	public virtual void match()
	{
		if (this.isNormal() || this.isRel())
		{
			return;
		}
		
		throw ocean.common.Err.errM(((object)(this)));
	}
	
	public virtual void matchUnpack()
	{
		if (this.isNormal())
		{
			this.asNormal();
		}
		else if (this.isRel())
		{
			this.asRel();
		}
		else
		{
			throw ocean.common.Err.errM(((object)(this)));
		}
	}
	
	public override string ToString()
	{
		if (this.isNormal())
		{
			return new java.lang.StringBuffer().append("normal(").append(this.asNormal()).append(")").ToString();
		}
		
		if (this.isRel())
		{
			return new java.lang.StringBuffer().append("rel(").append(((object)(this.asRel()))).append(")").ToString();
		}
		
		throw schema.runtime.err.SchemaException.err();
	}
	
	public virtual bool eq(genrap.ufn.intf.types.UFName obj)
	{
		if (obj == null)
		{
			return false;
		}
		
		if (((object)(this)) == ((object)(obj)))
		{
			return true;
		}
		
		// Differing tags make the two unequal even when the stored values would compare equal.
		if (this.variant != obj.variant)
		{
			return false;
		}
		
		if (this.value == null)
		{
			return obj.value == null;
		}
		
		return obj.value != null && this.value.Equals(obj.value);
	}
	
	public override bool Equals(object obj)
	{
		return obj is UFName && this.eq(((UFName)(obj)));
	}
	
	public override int GetHashCode()
	{
		if (this.hash == 0)
		{
			// The tag term gives 1601 for variant 0 and 1*(1-79)+1601 = 1523 for variant 1, so the
			// same value hash XORed in yields different results for the two tags.
			int result = this.variant * (this.variant - 79) + 1601;
			if (this.value != null)
			{
				object current = this.value;
				result ^= !(current is string) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(current) : com.ms.vjsharp.lang.StringImpl.hashCode((string)current);
			}
			else
			{
				result ^= TYPE_HASH;
			}
			
			// Zero marks an uncomputed cache, so a result of zero is stored as TYPE_HASH;
			// otherwise it would be recomputed on every call.
			this.hash = result != 0 ? result : TYPE_HASH;
		}
		
		return this.hash;
	}
	
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	public virtual object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
		return base.MemberwiseClone();
	}
}
}
