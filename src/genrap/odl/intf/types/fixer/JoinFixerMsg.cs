/*
 * Pairs two AttributeFixerMsg values as the two sides of a join message. create and both set
 * methods reject null, and the set methods return a new JoinFixerMsg instead of changing this one.
 * Equality calls AttributeFixerMsg.eq on each side in turn, so order matters: a join of (a, b)
 * equals one of (b, a) only when the two attributes are themselves equal.
 */
using System;
using com.ms.vjsharp.lang;
using ma = schema.runtime.datatypes;

namespace genrap.odl.intf.types.fixer
{
	public class JoinFixerMsg :  ma.ImmObject
	{
		
		private const int TYPE_HASH = - 1667970039;
		
		private int hash;
		
		private readonly AttributeFixerMsg attr1;
		private readonly AttributeFixerMsg attr2;
		
		private JoinFixerMsg(AttributeFixerMsg attr1, AttributeFixerMsg attr2)
		{
			hash = 0;
			this.attr1 = attr1;
			this.attr2 = attr2;
		}
		
		public static JoinFixerMsg create(AttributeFixerMsg attr1, AttributeFixerMsg attr2)
		{
			schema.runtime.err.SchemaException.ensure(attr1 != null);
			schema.runtime.err.SchemaException.ensure(attr2 != null);
			return new JoinFixerMsg(attr1, attr2);
		}
		
		public virtual AttributeFixerMsg getAttr1()
		{
			return attr1;
		}
		
		public virtual AttributeFixerMsg getAttr2()
		{
			return attr2;
		}
		
		public virtual JoinFixerMsg setAttr1(AttributeFixerMsg attr1)
		{
			schema.runtime.err.SchemaException.ensure(attr1 != null);
			return new JoinFixerMsg(attr1, attr2);
		}
		
		public virtual JoinFixerMsg setAttr2(AttributeFixerMsg attr2)
		{
			schema.runtime.err.SchemaException.ensure(attr2 != null);
			return new JoinFixerMsg(attr1, attr2);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is JoinFixerMsg && eq((JoinFixerMsg) obj);
		}
		
		public virtual bool eq(JoinFixerMsg obj)
		{
			if (obj == null)
				return false;
			if (ReferenceEquals(this, obj))
				return true;
			return EqAttr1(this, obj) && EqAttr2(this, obj);
		}
		
		private static bool EqAttr1(JoinFixerMsg o1, JoinFixerMsg o2)
		{
			AttributeFixerMsg f1 = o1.getAttr1();
			AttributeFixerMsg f2 = o2.getAttr1();
			return (f1 == null?f2 == null:f2 != null && f1.eq(f2));
		}
		
		private static bool EqAttr2(JoinFixerMsg o1, JoinFixerMsg o2)
		{
			AttributeFixerMsg f1 = o1.getAttr2();
			AttributeFixerMsg f2 = o2.getAttr2();
			return (f1 == null?f2 == null:f2 != null && f1.eq(f2));
		}
		
		public override string ToString()
		{
			System.Text.StringBuilder res = new System.Text.StringBuilder();
			res.Append("{");
			res.Append("attr1=");
			// Appends each attribute through its own ToString, giving {attr1=..., attr2=...}.
			res.Append(getAttr1());
			res.Append(", ");
			res.Append("attr2=");
			res.Append(getAttr2());
			res.Append("}");
			return res.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int res = TYPE_HASH;
				// Relies on attr1 and attr2 being non-null, which create and the setters
				// guarantee. The offsets differ by one, so each side is mixed with a different
				// constant.
				res ^= attr1.GetHashCode() + - 1612140272;
				res ^= attr2.GetHashCode() + - 1612140271;
				hash = res != 0?res:TYPE_HASH;
			}
			return hash;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
