/*
 * Holds an immutable pair made of an EntityTails value and a ValueTails value. The factory and
 * both setters reject null for either part through SchemaException.ensure. After construction
 * nothing changes: each set method returns a new instance that carries the other part over.
 * Equality compares both parts with their own eq methods. The hash code is mixed from both parts
 * on first request and then cached.
 */
using System;
using com.ms.vjsharp.cor;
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
			public class ClipboardDataContext : schema.runtime.datatypes.ImmObject
			{
				private static readonly System.Int32 TYPE_HASH = -1376022705;
				/// <summary>
				/// Cached hash code, where 0 means not yet computed; GetHashCode therefore never
				/// stores 0 here.
				/// </summary>
				private System.Int32 hash;
				private readonly EntityTails fParams;
				private readonly ValueTails fVparams;
				
				private ClipboardDataContext(EntityTails @params, ValueTails vparams) : base()
				{
					hash = 0;
					this.fParams = @params;
					this.fVparams = vparams;
				}
				
				public static ClipboardDataContext create(EntityTails @params, ValueTails vparams)
				{
					schema.runtime.err.SchemaException.ensure(@params != null);
					schema.runtime.err.SchemaException.ensure(vparams != null);
					return new ClipboardDataContext(@params, vparams);
				}

				public virtual EntityTails getParams()
				{
					return fParams;
				}

				public virtual ValueTails getVparams()
				{
					return fVparams;
				}

				/// <summary>
				/// Returns a new instance holding the new entity part and this instance's value
				/// part; the receiver keeps its old value.
				/// </summary>
				public virtual ClipboardDataContext setParams(EntityTails @params)
				{
					schema.runtime.err.SchemaException.ensure(@params != null);
					return new ClipboardDataContext(@params, this.fVparams);
				}

				public virtual ClipboardDataContext setVparams(ValueTails vparams)
				{
					schema.runtime.err.SchemaException.ensure(vparams != null);
					return new ClipboardDataContext(this.fParams, vparams);
				}

				
				public  override System.Boolean Equals(System.Object obj)
				{
					return obj is ClipboardDataContext && this.eq((ClipboardDataContext) obj);
				}
				
				public virtual System.Boolean eq(ClipboardDataContext obj)
				{
					if (obj == null)
						return false;
					if (this == obj)
						return true;
					return eqParams(this, obj) && eqVparams(this, obj);
				}
				
				private static System.Boolean eqParams(ClipboardDataContext o1, ClipboardDataContext o2)
				{
					EntityTails v1 = o1.getParams();
					EntityTails v2 = o2.getParams();
					// Null-aware comparison: two nulls count as equal and a null against a
					// non-null does not. Otherwise EntityTails.eq decides. With create's checks
					// both sides are normally non-null.
					return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
				}
				
				private static System.Boolean eqVparams(ClipboardDataContext o1, ClipboardDataContext o2)
				{
					ValueTails v1 = o1.getVparams();
					ValueTails v2 = o2.getVparams();
					return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
				}
				
				
				public  override System.String ToString()
				{
					java.lang.StringBuffer sb = new java.lang.StringBuffer();
					sb.append("{");
					sb.append("params");
					sb.append("=");
					sb.append((System.Object) getParams());
					sb.append(", ");
					sb.append("vparams");
					sb.append("=");
					sb.append((System.Object) getVparams());
					sb.append("}");
					return sb.ToString();
				}
				
				
				public  override System.Int32 GetHashCode()
				{
					if (0 == hash)
					{
						System.Int32 h = TYPE_HASH;
						h ^= fParams.GetHashCode() + 1975075542;
						h ^= fVparams.GetHashCode() + -1752880596;
						// If the XOR mix happens to come out as exactly 0, TYPE_HASH is stored
						// instead. That keeps 0 meaning "not computed", so the mix is not redone
						// on every call. Readonly fields keep the cached value consistent with the
						// parts.
						hash = (0 == h)?TYPE_HASH:h;
					}
					return hash;
				}
			}
		}
	}
}
