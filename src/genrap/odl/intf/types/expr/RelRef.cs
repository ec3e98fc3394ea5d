/*
 * Immutable reference to a user-defined relationship, held by its name string. create and
 * setRelName both check that the name is non-null and return a new instance. Equality and hashing
 * both depend only on that name.
 */
namespace genrap.odl.intf.types.expr
{
	using System;
	using com.ms.vjsharp.cor;
	
	
	/// <summary>
	
	///  Reference to a user-defined relationship (defined in odl)
	
	///  </summary>
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RelRef : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Cached the same way as in the other value types: 0 marks the hash as not yet computed,
		/// and a computed 0 is swapped for TYPE_HASH. The name's hash comes from
		/// StringImpl.hashCode, which pairs with eqRelName's use of StringImpl.equals.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = RelRef.TYPE_HASH;
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(relName) - 1313762444;
				this.hash = h == 0 ? RelRef.TYPE_HASH : h;
			}
			return this.hash;
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}
		
		public static RelRef create(System.String relName)
		{
			schema.runtime.err.SchemaException.ensure(relName != null);
			return new RelRef(relName);
		}
		
		public virtual System.String getRelName()
		{
			return this.relName;
		}
		
		public virtual RelRef setRelName(System.String relName)
		{
			schema.runtime.err.SchemaException.ensure(relName != null);
			return new RelRef(relName);
		}
		
		public override bool Equals(System.Object obj)
		{
			return (System.Boolean) (obj is RelRef && this.eq((RelRef) obj) ? true : false);
		}
		
		public virtual bool eq(RelRef obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			return RelRef.eqRelName(this, obj);
		}
		
		/// <summary>
		/// Treats two null names as equal and one null name as unequal. Otherwise it compares the
		/// names with StringImpl.equals.
		/// </summary>
		private static bool eqRelName(RelRef o1, RelRef o2)
		{
			System.String v1 = o1.getRelName();
			System.String v2 = o2.getRelName();
			
			if (v1 == null)
			{
				if (v2 != null)
				{
					return false;
				}
			}
			else if (v2 == null || !com.ms.vjsharp.lang.StringImpl.equals((System.String) v1, (System.Object) v2))
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Produces text like {relName=x}, with the name appended as it is.
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("relName=");
			sb.append((System.Object) this.getRelName());
			sb.append("}");
			return sb.ToString();
		}
		
		private RelRef(System.String relName)
		{
			this.hash = 0;
			this.relName = relName;
		}
		
		
		private int hash;
		
		private const int TYPE_HASH = -1850801830;
		
		private readonly System.String relName;
	}
}
