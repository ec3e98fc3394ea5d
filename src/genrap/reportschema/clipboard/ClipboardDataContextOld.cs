/*
 * Holds an immutable pair made of a document.RSEntityParams value and an
 * odl.intf.types.query.RSQueryValueParams value. Both are required non-null at creation and in the
 * setters. Changes go through setParams and setVparams, which return fresh instances rather than
 * mutating. Structural equality runs through eq and the two static helpers, each null-aware. The
 * hash code is built lazily from both parts and cached in the hash field.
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
			public class ClipboardDataContextOld : schema.runtime.datatypes.ImmObject
			{
				/// <summary>
				/// Per-type seed. The two part constants mixed in below match those in
				/// ClipboardDataContext, so only this seed separates the two types' hash values.
				/// </summary>
				private static readonly System.Int32 TYPE_HASH = -1924452264;
				private System.Int32 hash;
				private readonly document.RSEntityParams fParams;
				private readonly odl.intf.types.query.RSQueryValueParams fVparams;
				
				/// <summary>
				/// Does no validation itself; create and the two setters perform the non-null
				/// checks before calling it.
				/// </summary>
				private ClipboardDataContextOld(document.RSEntityParams @params, odl.intf.types.query.RSQueryValueParams vparams) : base()
				{
					hash = 0;
					this.fParams = @params;
					this.fVparams = vparams;
				}
				
				/// <summary>
				/// Both parts are checked with SchemaException.ensure, so an instance built here
				/// has non-null parts and GetHashCode can call them directly.
				/// </summary>
				public static ClipboardDataContextOld create(document.RSEntityParams @params, odl.intf.types.query.RSQueryValueParams vparams)
				{
					SchemaException.ensure(@params != null);
					SchemaException.ensure(vparams != null);
					return new ClipboardDataContextOld(@params, vparams);
				}

				public virtual document.RSEntityParams getParams()
				{
					return fParams;
				}

				public virtual odl.intf.types.query.RSQueryValueParams getVparams()
				{
					return fVparams;
				}

				public virtual ClipboardDataContextOld setParams(document.RSEntityParams @params)
				{
					SchemaException.ensure(@params != null);
					return new ClipboardDataContextOld(@params, this.fVparams);
				}

				/// <summary>
				/// Copies fParams unchanged into the new instance; only the query value part is
				/// replaced.
				/// </summary>
				public virtual ClipboardDataContextOld setVparams(odl.intf.types.query.RSQueryValueParams vparams)
				{
					SchemaException.ensure(vparams != null);
					return new ClipboardDataContextOld(this.fParams, vparams);
				}

				
				public  override System.Boolean Equals(System.Object obj)
				{
					return obj is ClipboardDataContextOld && this.eq((ClipboardDataContextOld) obj);
				}
				
				public virtual System.Boolean eq(ClipboardDataContextOld obj)
				{
					if (obj == null)
						return false;
					if (this == obj)
						return true;
					// The reference check above short-circuits identical objects. Otherwise
					// eqParams runs first, and a mismatch there skips eqVparams.
					return eqParams(this, obj) && eqVparams(this, obj);
				}
				
				private static System.Boolean eqParams(ClipboardDataContextOld o1, ClipboardDataContextOld o2)
				{
					document.RSEntityParams v1 = o1.getParams();
					document.RSEntityParams v2 = o2.getParams();
					return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
				}
				
				private static System.Boolean eqVparams(ClipboardDataContextOld o1, ClipboardDataContextOld o2)
				{
					odl.intf.types.query.RSQueryValueParams v1 = o1.getVparams();
					odl.intf.types.query.RSQueryValueParams v2 = o2.getVparams();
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
						// With part hashes p and v, the stored value is TYPE_HASH ^ (p +
						// 1975075542) ^ (v + -1752880596), unless that comes out as 0.
						h ^= fParams.GetHashCode() + 1975075542;
						h ^= fVparams.GetHashCode() + -1752880596;
						hash = (0 == h)?TYPE_HASH:h;
					}
					return hash;
				}
			}
		}
	}
}
