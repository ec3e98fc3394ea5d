/*
 * Immutable value object for one link in a relational query: a required RelRef, a direction flag
 * and an optional UserDefRel. The constructor is private and all three fields are readonly, so
 * instances come only from create or from the set methods, and each set method returns a new
 * RelLink rather than changing this one. Equality compares all three fields through null-safe
 * helpers. The hash is computed once from the same three fields and cached.
 */
namespace genrap.odl.intf.types.expr
{
	using System;
	using com.ms.vjsharp.cor;
	
	
	/// <summary>
	
	///  Represents a link between two aliases in a relational query.  Includes a reference
	
	///  to the user-defined relationship along which they are linked (optional), and
	
	///  a "forward" flag indicating which direction it goes along the relationship.
	
	///  </summary>
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RelLink : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Computed on the first call and cached in hash, where 0 means not yet computed. A result
		/// that happens to be 0 is replaced by TYPE_HASH, so the cache is never left at 0 and
		/// recomputed on every call. relRef is hashed without a null check because create and
		/// setRelRef both pass relRef != null to ensure. A null userDefRel contributes a fixed
		/// constant.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = RelLink.TYPE_HASH;
				h ^= relRef.GetHashCode() + 2035834506;
				h ^= !forward ? -1214149494 : 1214149493;
				h ^= userDefRel != null ? userDefRel.GetHashCode() - 945998001 : -945998001;
				this.hash = h == 0 ? RelLink.TYPE_HASH : h;
			}
			return this.hash;
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual object MemberwiseClone()
		{
			// Returns the shallow copy from base.MemberwiseClone after calling ObjectImpl.clone.
			// The copy shares the field objects and carries over any cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}
		
		public static RelLink create(RelRef relRef, System.Boolean forward, UserDefRel userDefRelOrNull)
		{
			schema.runtime.err.SchemaException.ensure(relRef != null);
			schema.runtime.err.SchemaException.ensure(true);
			return new RelLink(relRef, forward, userDefRelOrNull);
		}
		
		public virtual RelRef getRelRef()
		{
			return this.relRef;
		}
		
		public virtual System.Boolean getForward()
		{
			return this.forward;
		}
		
		public virtual UserDefRel tryGetUserDefRel()
		{
			return this.userDefRel;
		}
		
		public virtual RelLink setRelRef(RelRef relRef)
		{
			schema.runtime.err.SchemaException.ensure(relRef != null);
			return new RelLink(relRef, this.forward, this.userDefRel);
		}
		
		public virtual RelLink setForward(System.Boolean forward)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new RelLink(this.relRef, forward, this.userDefRel);
		}
		
		/// <summary>
		/// This method has no check, so passing null yields a link with no user-defined
		/// relationship.
		/// </summary>
		public virtual RelLink setUserDefRel(UserDefRel userDefRelOrNull)
		{
			return new RelLink(this.relRef, this.forward, userDefRelOrNull);
		}
		
		public override bool Equals(System.Object obj)
		{
			return (System.Boolean) (obj is RelLink && this.eq((RelLink) obj) ? true : false);
		}
		
		/// <summary>
		/// Null gives false and the same instance gives true before any field is compared.
		/// Otherwise the three field checks run in order, and the first mismatch ends the
		/// comparison.
		/// </summary>
		public virtual bool eq(RelLink obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			else if (!RelLink.eqRelRef(this, obj) || !RelLink.eqForward(this, obj) || !RelLink.eqUserDefRel(this, obj))
			{
				return false;
			}
			else
			{
				return true;
			}
		}
		
		private static bool eqRelRef(RelLink o1, RelLink o2)
		{
			RelRef v1 = o1.getRelRef();
			RelRef v2 = o2.getRelRef();
			
			if (v1 == null)
			{
				if (v2 != null)
				{
					return false;
				}
			}
			else if (v2 == null || !v1.eq(v2))
			{
				return false;
			}
			return true;
		}
		
		private static bool eqForward(RelLink o1, RelLink o2)
		{
			System.Boolean v1 = o1.getForward();
			System.Boolean v2 = o2.getForward();
			
			if (v1 != v2)
			{
				return false;
			}
			return true;
		}

		private static bool eqUserDefRel(RelLink o1, RelLink o2)
		{
			UserDefRel v1 = o1.tryGetUserDefRel();
			UserDefRel v2 = o2.tryGetUserDefRel();
			
			if (v1 == null)
			{
				if (v2 != null)
				{
					return false;
				}
			}
			else if (v2 == null || !v1.eq(v2))
			{
				return false;
			}
			return true;
		}
		
		public override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("relRef=");
			sb.append((System.Object) this.getRelRef());
			sb.append(", ");
			sb.append("forward=");
			sb.append(this.getForward());
			sb.append(", ");
			sb.append("userDefRel=");
			sb.append((System.Object) this.tryGetUserDefRel());
			sb.append("}");
			return sb.ToString();
		}
		
		private RelLink(RelRef relRef, System.Boolean forward, UserDefRel userDefRel)
		{
			this.hash = 0;
			this.relRef = relRef;
			this.forward = forward;
			this.userDefRel = userDefRel;
		}
		
		
		private int hash;
		
		private const int TYPE_HASH = -1540456429;
		
		private readonly RelRef relRef;
		private readonly bool forward;
		private readonly UserDefRel userDefRel;
	}
}
