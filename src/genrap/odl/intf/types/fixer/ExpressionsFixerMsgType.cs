/*
 * Tagged value for three expression-fixer errors, each carrying a String: NoReference (0),
 * CyclicReference (1) and IllegalReference (2). The create factories pair each variant with its
 * payload, and the is methods test the case. The as methods return the string after
 * SchemaException.ensure confirms the case. Equality needs the same variant and equal strings, and
 * the hash is computed from both once and then cached.
 */
namespace genrap.odl.intf.types.fixer
{
	using System;


	using ocean.common;

	using schema.runtime.datatypes;
	using schema.runtime.err;

	using java.lang;

	public class ExpressionsFixerMsgType : ImmObject {
		private const int TYPE_HASH = 899553492;
		/// <summary>
		/// Cached hash where zero means not yet computed.
		/// </summary>
		private int hash;
		private readonly int variant;
		private readonly Object value;

		private ExpressionsFixerMsgType(int variant, Object value)
		{
			hash = 0;
			
			// All three cases carry a string, so null is rejected for every one of them.
			SchemaException.ensure(value != null);
			
			this.variant = variant;
			this.value = value;
		}

		
		public static ExpressionsFixerMsgType createNoReference(String value)
		{
			return new ExpressionsFixerMsgType( 0, value);
		}
		
		public static ExpressionsFixerMsgType createCyclicReference(String value)
		{
			return new ExpressionsFixerMsgType( 1, value);
		}
		
		public static ExpressionsFixerMsgType createIllegalReference(String value)
		{
			return new ExpressionsFixerMsgType( 2, value);
		}

		public virtual bool isNoReference()
		{
			return variant == 0;
		}

		
		/// <summary>
		/// Fails through SchemaException.ensure if the value is another case, even though every
		/// payload is a String.
		/// </summary>
		public virtual String asNoReference()
		{
			SchemaException.ensure(isNoReference());
			return (String) value;
		}

		
		public virtual bool isCyclicReference()
		{
			return variant == 1;
		}

		
		public virtual String asCyclicReference()
		{
			SchemaException.ensure(isCyclicReference());
			return (String) value;
		}

		
		public virtual bool isIllegalReference()
		{
			return variant == 2;
		}

		
		public virtual String asIllegalReference()
		{
			SchemaException.ensure(isIllegalReference());
			return (String) value;
		}
		
		/// <summary>
		/// Returns for each of the three variants and otherwise throws the error built by Err.errM.
		/// </summary>
		public virtual void match()
		{
			if (isNoReference()) return;
			if (isCyclicReference()) return;
			if (isIllegalReference()) return;
			throw Err.errM(this);
		}
		
		/// <summary>
		/// Calls the accessor of the current case so its variant check and cast run, without
		/// returning the string.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isNoReference()) asNoReference();
			else if (isCyclicReference()) asCyclicReference();
			else if (isIllegalReference()) asIllegalReference();
			else throw Err.errM(this);
		}
		
		public override String ToString()
		{
			if (isNoReference()) return "NoReference(" + asNoReference() + ")";
			if (isCyclicReference()) return "CyclicReference(" + asCyclicReference() + ")";
			if (isIllegalReference()) return "IllegalReference(" + asIllegalReference() + ")";
			throw SchemaException.err();
		}
		
		public virtual bool eq(ExpressionsFixerMsgType obj)
		{
			if (obj == null) return false; 
			if (this == obj) return true;
			if (variant == obj.variant) {
				// Requires both the same variant and the same string, e.g. NoReference("a") and
				// CyclicReference("a") are not equal.
				return (value == null ? obj.value == null : (obj.value != null && (value.Equals(obj.value)))) ? true : false; 
			} else {
				return false;
			}
		}
		
		public override bool Equals(Object obj)
		{
			return (obj is ExpressionsFixerMsgType) && eq((ExpressionsFixerMsgType) obj);
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Seeds the hash from the variant, e.g. IllegalReference gives 2*(2-79)+1601 =
				// 1447, then XORs it with the Java-compatible hash of the string payload.
				int res = variant * (variant - 79) + 1601;
				if (value != null)
				{
					if (!(value is String)) res = res ^ (com.ms.vjsharp.lang.ObjectImpl.hashCode(value));
					else res = res ^ (com.ms.vjsharp.lang.StringImpl.hashCode((String) value));
				}
				else res = res ^ (TYPE_HASH);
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
