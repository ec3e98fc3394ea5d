/*
 * Holds an immutable pair made of a required EntityTail and an optional SelectedEntityFieldArray.
 * create and setTail reject a null tail. setFileds accepts null to mean no field selection.
 * Setters return new instances carrying the other field over. Equality compares both parts
 * null-aware, and the hash code is computed once and cached, with a fixed contribution when the
 * field array is absent.
 */
using System;
using genrap.reportschema;
using com.ms.vjsharp.cor;
using schema.runtime.err;
using com.ms.vjsharp;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;

namespace genrap
{
	namespace reportschema
	{
		namespace clipboard
		{
			[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
			public class EntityClipboardExt : schema.runtime.datatypes.ImmObject
			{
				private static readonly System.Int32 TYPE_HASH = 232750158;
				private System.Int32 hash;
				private readonly EntityTail fTail;
				/// <summary>
				/// May be null; tryGetFileds returns it unchanged, so callers must check before
				/// use.
				/// </summary>
				private readonly SelectedEntityFieldArray fFileds;
				
				private EntityClipboardExt(EntityTail tail, SelectedEntityFieldArray filedsOrNull) : base()
				{
					hash = 0;
					this.fTail = tail;
					this.fFileds = filedsOrNull;
				}
				
				/// <summary>
				/// Only the tail is validated; a null field array is stored as given.
				/// </summary>
				public static EntityClipboardExt create(EntityTail tail, SelectedEntityFieldArray filedsOrNull)
				{
					SchemaException.ensure(tail != null);
					return new EntityClipboardExt(tail, filedsOrNull);
				}
				
				public virtual EntityTail getTail()
				{
					return fTail;
				}
				
				public virtual SelectedEntityFieldArray tryGetFileds()
				{
					return fFileds;
				}
				
				public virtual EntityClipboardExt setTail(EntityTail tail)
				{
					SchemaException.ensure(tail != null);
					return new EntityClipboardExt(tail, this.fFileds);
				}
				
				/// <summary>
				/// No check on the argument, so null here yields a holder with no field selection.
				/// </summary>
				public virtual EntityClipboardExt setFileds(SelectedEntityFieldArray filedsOrNull)
				{
					return new EntityClipboardExt(this.fTail, filedsOrNull);
				}
				
				
				public  override System.Boolean Equals(System.Object obj)
				{
					return obj is EntityClipboardExt && this.eq((EntityClipboardExt) obj);
				}
				
				public virtual System.Boolean eq(EntityClipboardExt obj)
				{
					if (obj == null)
						return false;
					if (this == obj)
						return true;
					return eqTail(this, obj) && eqFileds(this, obj);
				}
				
				private static System.Boolean eqTail(EntityClipboardExt o1, EntityClipboardExt o2)
				{
					EntityTail v1 = o1.getTail();
					EntityTail v2 = o2.getTail();
					return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
				}
				
				private static System.Boolean eqFileds(EntityClipboardExt o1, EntityClipboardExt o2)
				{
					SelectedEntityFieldArray v1 = o1.tryGetFileds();
					SelectedEntityFieldArray v2 = o2.tryGetFileds();
					// An absent array on one side and a present one on the other makes the holders
					// unequal; two absent arrays match.
					return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
				}
				
				
				public  override System.String ToString()
				{
					java.lang.StringBuffer sb = new java.lang.StringBuffer();
					sb.append("{");
					sb.append("tail");
					sb.append("=");
					sb.append((System.Object) getTail());
					sb.append(", ");
					sb.append("fileds");
					sb.append("=");
					sb.append((System.Object) tryGetFileds());
					sb.append("}");
					return sb.ToString();
				}
				
				
				public  override System.Int32 GetHashCode()
				{
					if (0 == hash)
					{
						System.Int32 h = TYPE_HASH;
						h ^= fTail.GetHashCode() + -605646432;
						// With no field array only 1695997019 is mixed in. An array whose hash is
						// 0 mixes in the same value, but eq still distinguishes it from null.
						h ^= (fFileds != null)?fFileds.GetHashCode() + 1695997019:1695997019;
						// Replacing a computed 0 with TYPE_HASH keeps 0 free as the "not yet
						// computed" marker.
						hash = (0 == h)?TYPE_HASH:h;
					}
					return hash;
				}
			}
		}
	}
}
