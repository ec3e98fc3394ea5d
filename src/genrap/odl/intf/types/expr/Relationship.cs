/*
 * Immutable description of a relationship between two entities: the EntityRef at each end and the
 * RelQty quantifier for each end. create requires all four parts to be non-null. Each set method
 * checks its one argument and copies the other three into a new Relationship, so every instance
 * built here has all four fields checked. Equality compares the four fields in order, and the hash
 * mixes the same four fields and is cached after the first call.
 */
namespace genrap.odl.intf.types.expr
{
	using System;
	using com.ms.vjsharp.cor;
	
	
	/// <summary>
	
	///  Represents a relationship between two entities.
	
	///  </summary>
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Relationship : schema.runtime.datatypes.ImmObject
	{
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}
		
		/// <summary>
		/// The four ensure checks are made before construction, in parameter order.
		/// </summary>
		public static Relationship create(EntityRef entFrom, EntityRef entTo, RelQty qtyFrom, RelQty qtyTo)
		{
			schema.runtime.err.SchemaException.ensure(entFrom != null);
			schema.runtime.err.SchemaException.ensure(entTo != null);
			schema.runtime.err.SchemaException.ensure(qtyFrom != null);
			schema.runtime.err.SchemaException.ensure(qtyTo != null);
			return new Relationship(entFrom, entTo, qtyFrom, qtyTo);
		}
		
		public virtual EntityRef getEntFrom()
		{
			return this.entFrom;
		}
		
		public virtual EntityRef getEntTo()
		{
			return this.entTo;
		}
		
		public virtual RelQty getQtyFrom()
		{
			return this.qtyFrom;
		}
		
		public virtual RelQty getQtyTo()
		{
			return this.qtyTo;
		}
		
		public virtual Relationship setEntFrom(EntityRef entFrom)
		{
			schema.runtime.err.SchemaException.ensure(entFrom != null);
			return new Relationship(entFrom, this.entTo, this.qtyFrom, this.qtyTo);
		}
		
		public virtual Relationship setEntTo(EntityRef entTo)
		{
			schema.runtime.err.SchemaException.ensure(entTo != null);
			return new Relationship(this.entFrom, entTo, this.qtyFrom, this.qtyTo);
		}
		
		public virtual Relationship setQtyFrom(RelQty qtyFrom)
		{
			schema.runtime.err.SchemaException.ensure(qtyFrom != null);
			return new Relationship(this.entFrom, this.entTo, qtyFrom, this.qtyTo);
		}
		
		public virtual Relationship setQtyTo(RelQty qtyTo)
		{
			schema.runtime.err.SchemaException.ensure(qtyTo != null);
			return new Relationship(this.entFrom, this.entTo, this.qtyFrom, qtyTo);
		}
		
		public override bool Equals(System.Object obj)
		{
			return (System.Boolean) (obj is Relationship && this.eq((Relationship) obj) ? true : false);
		}
		
		/// <summary>
		/// A null argument gives false and the same instance gives true. Otherwise the four field
		/// helpers run in the order entFrom, entTo, qtyFrom, qtyTo, and the || stops at the first
		/// one that reports a difference.
		/// </summary>
		public virtual bool eq(Relationship obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			else if (!Relationship.eqEntFrom(this, obj) || !Relationship.eqEntTo(this, obj) || !Relationship.eqQtyFrom(this, obj) || !Relationship.eqQtyTo(this, obj))
			{
				return false;
			}
			else
			{
				return true;
			}
		}
		
		private static bool eqEntFrom(Relationship o1, Relationship o2)
		{
			EntityRef v1 = o1.getEntFrom();
			EntityRef v2 = o2.getEntFrom();
			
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
		
		private static bool eqEntTo(Relationship o1, Relationship o2)
		{
			EntityRef v1 = o1.getEntTo();
			EntityRef v2 = o2.getEntTo();
			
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
		
		/// <summary>
		/// RelQty.eq compares only the variant. Two quantifiers are therefore equal whenever both
		/// are one, both are one-or-none or both are many, even if they are different instances.
		/// </summary>
		private static bool eqQtyFrom(Relationship o1, Relationship o2)
		{
			RelQty v1 = o1.getQtyFrom();
			RelQty v2 = o2.getQtyFrom();
			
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
		
		private static bool eqQtyTo(Relationship o1, Relationship o2)
		{
			RelQty v1 = o1.getQtyTo();
			RelQty v2 = o2.getQtyTo();
			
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
		
		/// <summary>
		/// Output has the form {entFrom=..., entTo=..., qtyFrom=..., qtyTo=...}. The quantifiers
		/// print through RelQty.ToString as one, oneOrNone or many.
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("entFrom=");
			sb.append((System.Object) this.getEntFrom());
			sb.append(", ");
			sb.append("entTo=");
			sb.append((System.Object) this.getEntTo());
			sb.append(", ");
			sb.append("qtyFrom=");
			sb.append((System.Object) this.getQtyFrom());
			sb.append(", ");
			sb.append("qtyTo=");
			sb.append((System.Object) this.getQtyTo());
			sb.append("}");
			return sb.ToString();
		}
		
		/// <summary>
		/// The four field hashes are called without null checks, relying on create and the set
		/// methods having passed each field to ensure as non-null. Each field hash is offset by its
		/// own constant before the XOR. As in the other types, a result of 0 is replaced by
		/// TYPE_HASH so the cache in hash is never left at 0.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = Relationship.TYPE_HASH;
				h ^= entFrom.GetHashCode() + 298420197;
				h ^= entTo.GetHashCode() - 1608625802;
				h ^= qtyFrom.GetHashCode() - 1760045008;
				h ^= qtyTo.GetHashCode() - 1597359999;
				this.hash = h == 0 ? Relationship.TYPE_HASH : h;
			}
			return this.hash;
		}
		
		private Relationship(EntityRef entFrom, EntityRef entTo, RelQty qtyFrom, RelQty qtyTo)
		{
			this.hash = 0;
			this.entFrom = entFrom;
			this.entTo = entTo;
			this.qtyFrom = qtyFrom;
			this.qtyTo = qtyTo;
		}
		
		
		private int hash;
		
		private const int TYPE_HASH = -97531304;
		
		private readonly EntityRef entFrom;
		private readonly EntityRef entTo;
		private readonly RelQty qtyFrom;
		private readonly RelQty qtyTo;
	}
}
