/*
 * A tagged value with two variants. Variant 0, none, carries no payload and is always the single
 * shared CONST_NONE. Variant 1, desc, carries a PiePartDesc. Callers test the variant with isNone
 * or isDesc before calling asDesc, because asDesc checks for the desc variant through
 * SchemaException.ensure. Equality needs the same variant number and equal payloads. The hash is
 * computed from both on first use and then cached.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
namespace genrap.geom.chart.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PiePartsDesc : ImmObject
	{
		private const int TYPE_HASH = -420684411;
		
		private int hash;
		
		/// <summary>
		/// The shared instance of this payload-free variant.
		/// </summary>
		private static readonly PiePartsDesc CONST_NONE = new PiePartsDesc(0);
		
		/// <summary>
		/// Holds 0 for none and 1 for desc; no other values are assigned by the factories shown.
		/// </summary>
		private readonly int variant;
		
		/// <summary>
		/// Null for none and a PiePartDesc for desc. It is typed object, so readers cast it in
		/// asDesc.
		/// </summary>
		private readonly object value;
		
		private PiePartsDesc(int variant) : base()
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		/// <summary>
		/// Used only for variants with a payload, and it checks that the payload is not null. A
		/// none value therefore always has a null value, and a desc value never does.
		/// </summary>
		private PiePartsDesc(int variant, object value) : base()
		{
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		/// <summary>
		/// Returns the same shared instance on every call, so all none values are also the same
		/// reference.
		/// </summary>
		public static PiePartsDesc createNone()
		{
			return CONST_NONE;
		}
		
		public static PiePartsDesc createDesc(PiePartDesc value)
		{
			return new PiePartsDesc(1, value);
		}
		
		/// <summary>
		/// Shortcut that builds the PiePartDesc and wraps it in one step. A null label is caught by
		/// PiePartDesc.create.
		/// </summary>
		public static PiePartsDesc mkDesc(VCLabel label, long x, long y)
		{
			return createDesc(PiePartDesc.create(label, x, y));
		}
		
		public virtual bool isNone()
		{
			return variant == 0;
		}
		
		public virtual bool isDesc()
		{
			return variant == 1;
		}
		
		/// <summary>
		/// Valid only after isDesc has returned true. The cast is correct because only createDesc
		/// stores a payload, and it stores a PiePartDesc.
		/// </summary>
		public virtual PiePartDesc asDesc()
		{
			SchemaException.ensure(isDesc());
			return (PiePartDesc)value;
		}
		
		/// <summary>
		/// Does nothing for either known variant. It throws Err.errM only when the variant is
		/// neither 0 nor 1, which the shown factories never produce.
		/// </summary>
		public virtual void match()
		{
			if (isNone())
			{
			}
			else if (!isDesc())
			{
				throw Err.errM(this);
			}
		}
		
		/// <summary>
		/// Same checks as match, but for desc it also runs asDesc, and that call applies its
		/// variant check and the cast to PiePartDesc.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isNone())
			{
			}
			else if (isDesc())
			{
				asDesc();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		/// <summary>
		/// Gives "none" or desc(...), with the payload's ToString placed inside the brackets. Any
		/// other variant ends in SchemaException.err.
		/// </summary>
		public override string ToString()
		{
			if (isNone())
			{
				return "none";
			}
			else if (isDesc())
			{
				return new java.lang.StringBuffer().append("desc(").append((object)asDesc()).append(")").ToString();
			}
			throw SchemaException.err();
		}
		
		/// <summary>
		/// The variant numbers must match first. The payloads are then compared with object.Equals,
		/// which for a PiePartDesc leads to PiePartDesc.eq. Two none values both have a null
		/// payload and compare as equal.
		/// </summary>
		public virtual bool eq(PiePartsDesc obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (this.variant == obj.variant)
			{
				if (this.value == null ? obj.value == null : obj.value != null && Equals(this.value, obj.value))
					return true;
			}
			return false;
		}
		
		public override bool Equals(object obj)
		{
			return (obj is PiePartsDesc) && eq((PiePartsDesc)obj);
		}
		
		/// <summary>
		/// A hash field of 0 means not yet computed. The first call stores the result, and later
		/// calls return the stored value.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// For variant 0 this is 0*(0-79)+1601 = 1601, and for variant 1 it is
				// 1*(1-79)+1601 = 1523. The result is then XORed with the payload's hash, or with
				// TYPE_HASH when there is no payload.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					h ^= value is string ? StringImpl.hashCode((string)value) : ObjectImpl.hashCode(value);
				}
				else
				{
					h ^= TYPE_HASH;
				}
				// A computed value of 0 is replaced by TYPE_HASH, so the cache never stores its
				// own "not computed" marker and does not compute again on every call.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
		
		[JavaFlags(4227077)][JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
