/*
 * Represents one of three click areas, header, footer or main content, as the variant number 0, 1
 * or 2. The constructor is private, and the create methods hand out three shared instances, so
 * every value in use is one of them. Equality compares variant numbers rather than references.
 * ToString and match both branch on the is methods in the same order.
 */
namespace genrap.geom.intf.types;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime;
using ocean.common;
using ocean.common;
using genrap.reportschema.selAndPtrs;
using schema.runtime;
using schema.runtime.@internal.datatypes;
using genrap.reportschema.selAndPtrs;
using ocean.common;
using schema.runtime;
using java.lang;
using genrap.reportschema;
using schema.runtime.err;
using schema.runtime;

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ClickedAreaKind : ImmObject
{
	private const int TYPE_HASH = -1019148568;
	
	private static readonly ClickedAreaKind CONST_HEADER = new ClickedAreaKind(0);
	
	private static readonly ClickedAreaKind CONST_FOOTER = new ClickedAreaKind(1);
	
	private static readonly ClickedAreaKind CONST_MAINCONTENT = new ClickedAreaKind(2);
	
	private readonly int variant;
	
	private ClickedAreaKind(int variant)
	{
		this.variant = variant;
	}
	
	public static ClickedAreaKind createHeader()
	{
		return CONST_HEADER;
	}
	
	public static ClickedAreaKind createFooter()
	{
		return CONST_FOOTER;
	}
	
	public static ClickedAreaKind createMainContent()
	{
		return CONST_MAINCONTENT;
	}

	public virtual void match()
	{
		if (isHeader())
		{
		}
		else
		{
			if (isFooter())
			{
			}
			else
			{
				if (isMainContent())
				{
				}
				else
				{
					// Reached only if variant lies outside 0 to 2, which none of the shared
					// instances has. ToString has the same fallback.
					throw Err.errM(this);
				}
			}
		}
	}
	
	public virtual bool isHeader()
	{
		if (variant != 0)
		{
			return false;
		}
		return true;
	}
	
	public virtual bool isFooter()
	{
		return (variant == 1 ? 1 : 0) != 0;
	}
	
	public virtual bool isMainContent()
	{
		return (variant == 2 ? 1 : 0) != 0;
	}

	public override string ToString()
	{
		if (isHeader())
		{
			return "header";
		}
		if (isFooter())
		{
			return "footer";
		}
		if (isMainContent())
		{
			return "mainContent";
		}
		throw SchemaException.err();
	}
	
	public virtual bool eq(ClickedAreaKind obj)
	{
		if (obj == null)
		{
			return false;
		}
		return (variant == obj.variant ? 1 : 0) != 0;
	}
	
	public override bool Equals(object obj)
	{
		if (!(obj is ClickedAreaKind) || !eq((ClickedAreaKind)obj))
		{
			return false;
		}
		return true;
	}

	public override int GetHashCode()
	{
		// Because ^ binds looser than + and *, this is (variant * (variant - 79) + 1601) XOR
		// TYPE_HASH. Before the XOR, header gives 1601, footer 1523 and main content 1447, so the
		// three hashes differ. The value is recomputed on every call.
		return variant * (variant - 79) + 1601 ^ TYPE_HASH;
	}

	[JavaFlags(4227077)]
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}
