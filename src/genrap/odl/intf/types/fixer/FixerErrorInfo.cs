/*
 * Immutable record pairing a QueryFixerMsg with a FixerErrorLocation, both checked non-null in
 * create and in the set methods. The set methods return a new record and leave the receiver
 * unchanged. Equality delegates to the typed eq of each part. The hash combines the hashes of both
 * parts once and caches the result.
 */
namespace genrap.odl.intf.types.fixer
{
	using System;


	using ocean.common;

	using schema.runtime.datatypes;
	using schema.runtime.err;

	using java.lang;

	public class FixerErrorInfo : ImmObject {
		private const int TYPE_HASH = 1135132052;
		private int hash;
		private readonly QueryFixerMsg msg;
		private readonly FixerErrorLocation location;
	
		/// <summary>
		/// Private so every record passes the null checks in create or in the set methods;
		/// GetHashCode depends on both fields being set.
		/// </summary>
		private FixerErrorInfo(QueryFixerMsg msg, FixerErrorLocation location)
		{
			hash = 0;
			
			this.msg = msg;
			this.location = location;
		}
	
		public static FixerErrorInfo create(QueryFixerMsg msg, FixerErrorLocation location)
		{
			SchemaException.ensure(msg != null);
			SchemaException.ensure(location != null);
			return new FixerErrorInfo(msg, location);
		}
		
		public virtual QueryFixerMsg getMsg()
		{
			return msg;
		}
		
		public virtual FixerErrorLocation getLocation()
		{
			return location;
		}
		
		public virtual FixerErrorInfo setMsg(QueryFixerMsg msg)
		{
			SchemaException.ensure(msg != null);
			return new FixerErrorInfo(msg, location);
		}
		
		public virtual FixerErrorInfo setLocation(FixerErrorLocation location)
		{
			SchemaException.ensure(location != null);
			return new FixerErrorInfo(msg, location);
		}
		
		public override bool Equals(Object obj)
		{
			return (obj is FixerErrorInfo) && eq((FixerErrorInfo) obj);
		}
		
		public virtual bool eq(FixerErrorInfo obj)
		{
			if (obj == null) return false; 
			if (this == obj) return true;
			return eqMsg(this, obj) && eqLocation(this, obj);
		}
		
		private static bool eqMsg(FixerErrorInfo o1, FixerErrorInfo o2)
		{
			QueryFixerMsg x1 = o1.getMsg();
			QueryFixerMsg x2 = o2.getMsg();
			// Compares messages with the typed eq of QueryFixerMsg rather than Equals.
			return x1 == null ? x2 == null : (x2 != null && (x1.eq(x2)));
		}
		
		private static bool eqLocation(FixerErrorInfo o1, FixerErrorInfo o2)
		{
			FixerErrorLocation x1 = o1.getLocation();
			FixerErrorLocation x2 = o2.getLocation();
			return x1 == null ? x2 == null : (x2 != null && (x1.eq(x2)));
		}
		
		public override String ToString()
		{
			StringBuffer ret = new StringBuffer();
			ret.append("{");
			
			ret.append("msg=");
			// The Object overload of append lets each part appear through its own ToString, giving
			// text like {msg=..., location=...}.
			ret.append((Object) getMsg());
			ret.append(", ");
			
			ret.append("location=");
			ret.append((Object) getLocation());
			
			ret.append("}");
			return ret.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int res = TYPE_HASH;
				
				// Both fields are dereferenced without null checks, since create and the set
				// methods guarantee they are non-null.
				res = res ^ (msg.GetHashCode() + 1227382833);
				res = res ^ (location.GetHashCode() + 401659141);
				// Zero marks an uncomputed hash, so a zero result is stored as TYPE_HASH.
				hash = (res == 0 ? TYPE_HASH : res);
			}
			return hash;
		}
		
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
