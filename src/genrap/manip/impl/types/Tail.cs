/*
 * Tagged union over two clipboard tails: variant 0 holds an EntityTail and variant 1 a ValueTail,
 * with the payload kept as an object. Callers test isEntity or isValue before calling the matching
 * as* accessor, which checks the variant and then casts. Equality requires the same variant and an
 * Equals-equal payload. The hash mixes a variant-based base with the payload's hash and is cached
 * after the first call.
 */
#pragma warning disable 108
#pragma warning disable 162
namespace genrap
{
	using System;
	
	namespace manip
	{
		
		namespace impl
		{
			
			namespace types
			{
				
				[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
				public class Tail : schema.runtime.datatypes.ImmObject
				{
					private const int TYPE_HASH = 2599024;
					/// <summary>
					/// Hash cache, where 0 means not computed.
					/// </summary>
					private int hash = 0;
					
					private readonly int variant;
					private readonly System.Object value;
					/// <summary>
					/// Rejects a null payload, so value is non-null in every instance.
					/// </summary>
					private Tail(int variant, System.Object value) : base()
					{
						schema.runtime.err.SchemaException.ensure((value != null));
						this.variant = variant;
						this.value = value;
					}
					
					/// <summary>
					/// Stores variant 0. createValue is the only way to get variant 1.
					/// </summary>
					public static Tail createEntity(genrap.reportschema.clipboard.EntityTail value)
					{
						return new Tail(0, value);
					}
					
					public static Tail createValue(genrap.reportschema.clipboard.ValueTail value)
					{
						return new Tail(1, value);
					}
					
	
					
					public virtual bool isEntity()
					{
						return (variant == 0);
					}
	
					/// <summary>
					/// Fails the ensure check unless this is an entity tail, so the cast never
					/// meets a ValueTail. asValue does the same for variant 1.
					/// </summary>
					public virtual genrap.reportschema.clipboard.EntityTail asEntity()
					{schema.runtime.err.SchemaException.ensure((isEntity()));
	
						return (genrap.reportschema.clipboard.EntityTail) value;
					}
	
					
					public virtual bool isValue()
					{
						return (variant == 1);
					}
	
					public virtual genrap.reportschema.clipboard.ValueTail asValue()
					{schema.runtime.err.SchemaException.ensure((isValue()));
	
						return (genrap.reportschema.clipboard.ValueTail) value;
					}
	
	
					/// <summary>
					/// The else branch throws only for a variant other than 0 or 1, which
					/// createEntity and createValue never produce.
					/// </summary>
					public virtual void  match()
					{
						if (isEntity())
						{
						}
						else if (isValue())
						{
						}
						else
						{
							throw ocean.common.Err.errM(this);
						}
					}
	
					/// <summary>
					/// Like match, but each branch also calls the accessor, which re-checks the
					/// variant.
					/// </summary>
					public virtual void  matchUnpack()
					{
						if (isEntity())
						{
							asEntity();
						}
						else if (isValue())
						{
							asValue();
						}
						else
						{
							throw ocean.common.Err.errM(this);
						}
					}
	
					/// <summary>
					/// Wraps the payload's ToString as entity(...) or value(...).
					/// </summary>
					public override System.String ToString()
					{							   
						if (isEntity())
						{
							System.Text.StringBuilder str = new System.Text.StringBuilder();
							return str.Append("entity(").Append(asEntity()).Append(")").ToString();
						}
						else if (isValue())
						{
							System.Text.StringBuilder str = new System.Text.StringBuilder();
							return str.Append("value(").Append(asValue()).Append(")").ToString();
						}
						else
						{
							throw schema.runtime.err.SchemaException.err();
						}
					}
	
					
					
	
					public virtual bool eq(Tail obj)
					{
						if (obj == null)
						{
							return false;
						}
	
						if (System.Object.ReferenceEquals(this, obj))
						{
							return true;
						}
	
						// Variant is compared first, so an entity tail and a value tail are never
						// equal, even if their payloads compare equal.
						return (variant == obj.variant) && (value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value)));
					}
	
					public override bool Equals(System.Object obj)
					{
						return ((obj is Tail)) && (eq((Tail) obj));
					}
	
					public override int GetHashCode()
					{
						if (hash == 0)
						{
							// Variant base: 0 gives 0*(0-79)+1601 = 1601, and 1 gives
							// 1*(1-79)+1601 = 1523.
							int h = variant * (variant - 79) + 1601;
	
							if (value != null)
							{
								// Strings hash through StringImpl.hashCode, and other payloads
								// through ObjectImpl.hashCode.
								h = h ^ (value is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String) value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value));
							}
							else
							{
								h ^= TYPE_HASH;
							}
	
							// 0 is replaced by TYPE_HASH to keep 0 meaning not computed.
							hash = (h != 0)?h:TYPE_HASH;
						}
						return hash;
					}
	
					/// <summary>
					/// Runs ObjectImpl.clone, then returns a shallow copy sharing the payload and
					/// the cached hash.
					/// </summary>
					[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                    [com.ms.vjsharp.cor.JavaFlags(4227077)]
                    public virtual System.Object MemberwiseClone()
					{
						com.ms.vjsharp.lang.ObjectImpl.clone(this);

						return base.MemberwiseClone();
					}
					
				}
			}
		}
	}
}
