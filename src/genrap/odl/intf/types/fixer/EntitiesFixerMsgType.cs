/*
 * Tagged value describing one of five entity-fixer errors. NoEntity (0), NoReference (1) and
 * CyclicReference (3) carry a String, IncorrectBaseEntity (4) carries an IncorrectBaseEntityMsg,
 * and EntityExpressionNotAllowed (2) carries nothing. Payload cases go through the two-argument
 * constructor, which rejects null. The payload-free case is one shared instance built with the
 * one-argument constructor. Callers test the case with the is methods and read payloads with the
 * matching as methods; equality needs the same variant and equal payloads, and the hash is
 * computed once and cached.
 */
namespace genrap.odl.intf.types.fixer
{
	using System;


	using ocean.common;

	using schema.runtime.datatypes;
	using schema.runtime.err;


	using java.lang;

	/// <remarks>
	/// -- типы ошибок, для meta-элементов Entities
	/// 
	/// </remarks>
	public class EntitiesFixerMsgType : ImmObject {
		private const int TYPE_HASH = 1802687226;
		private int hash;
		/// <summary>
		/// Shared instance for variant 2; with no payload, one object serves every caller, and
		/// createEntityExpressionNotAllowed always returns it.
		/// </summary>
		private static readonly EntitiesFixerMsgType CONST_ENTITYEXPRESSIONNOTALLOWED = new EntitiesFixerMsgType(2);
		private readonly int variant;
		/// <summary>
		/// Null only for variant 2; every other case stores a non-null payload.
		/// </summary>
		private readonly Object value;

		/// <summary>
		/// Used only for the payload-free variant, so it skips the null check of the other
		/// constructor.
		/// </summary>
		private EntitiesFixerMsgType(int variant)
		{
			hash = 0;
			
			this.variant = variant;
			this.value = null;
		}

		
		private EntitiesFixerMsgType(int variant, Object value)
		{
			hash = 0;
			
			SchemaException.ensure(value != null);
			
			this.variant = variant;
			this.value = value;
		}

		public static EntitiesFixerMsgType createNoEntity(String value)
		{
			return new EntitiesFixerMsgType( 0, value);
		}
		
		public static EntitiesFixerMsgType createNoReference(String value)
		{
			return new EntitiesFixerMsgType( 1, value);
		}
		
		public static EntitiesFixerMsgType createEntityExpressionNotAllowed()
		{
			return CONST_ENTITYEXPRESSIONNOTALLOWED;
		}
		
		public static EntitiesFixerMsgType createCyclicReference(String value)
		{
			return new EntitiesFixerMsgType( 3, value);
		}
		
		public static EntitiesFixerMsgType createIncorrectBaseEntity(IncorrectBaseEntityMsg value)
		{
			return new EntitiesFixerMsgType( 4, value);
		}
		
		/// <summary>
		/// Builds the IncorrectBaseEntityMsg from the two entity names and wraps it as variant 4.
		/// </summary>
		public static EntitiesFixerMsgType mkIncorrectBaseEntity(String baseEntity, String filterEntity)
		{
			return createIncorrectBaseEntity(IncorrectBaseEntityMsg.create(baseEntity, filterEntity));
		}

		public virtual bool isNoEntity()
		{
			return variant == 0;
		}

		
		public virtual String asNoEntity()
		{
			SchemaException.ensure(isNoEntity());
			return (String) value;
		}

		
		public virtual bool isNoReference()
		{
			return variant == 1;
		}

		
		public virtual String asNoReference()
		{
			SchemaException.ensure(isNoReference());
			return (String) value;
		}

		
		/// <summary>
		/// Variant 2 has no as method because there is no payload to return.
		/// </summary>
		public virtual bool isEntityExpressionNotAllowed()
		{
			return variant == 2;
		}

		
		public virtual bool isCyclicReference()
		{
			return variant == 3;
		}

		
		public virtual String asCyclicReference()
		{
			SchemaException.ensure(isCyclicReference());
			return (String) value;
		}

		
		public virtual bool isIncorrectBaseEntity()
		{
			return variant == 4;
		}

		
		public virtual IncorrectBaseEntityMsg asIncorrectBaseEntity()
		{
			SchemaException.ensure(isIncorrectBaseEntity());
			return (IncorrectBaseEntityMsg)value;
		}
		
		/// <summary>
		/// Returns for each of the five variants and otherwise throws the error built by Err.errM.
		/// </summary>
		public virtual void match()
		{
			if (isNoEntity()) return;
			if (isNoReference()) return;
			if (isEntityExpressionNotAllowed()) return;
			if (isCyclicReference()) return;
			if (isIncorrectBaseEntity()) return;
			throw Err.errM(this);
		}
		
		/// <summary>
		/// Runs the accessor of the current case so its variant check and cast execute; variant 2
		/// has nothing to unpack and takes the empty branch.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isNoEntity()) asNoEntity();
			else if (isNoReference()) asNoReference();
			else if (isEntityExpressionNotAllowed()) {}
			else if (isCyclicReference()) asCyclicReference();
			else if (isIncorrectBaseEntity()) asIncorrectBaseEntity();
			else throw Err.errM(this);
		}
		
		public override String ToString()
		{
			if (isNoEntity()) return "NoEntity(" + asNoEntity() + ")";
			if (isNoReference()) return "NoReference(" + asNoReference() + ")";
			if (isEntityExpressionNotAllowed()) return "EntityExpressionNotAllowed";
			if (isCyclicReference()) return "CyclicReference(" + asCyclicReference() + ")";
			if (isIncorrectBaseEntity()) return "IncorrectBaseEntity(" + asIncorrectBaseEntity() + ")";
			throw SchemaException.err();
		}
		
		public virtual bool eq(EntitiesFixerMsgType obj)
		{
			if (obj == null) return false; 
			if (this == obj) return true;
			if (variant == obj.variant) {
				// For variant 2 both values are null and this yields true, so any two instances of
				// that case are equal even without sharing a reference.
				return (value == null ? obj.value == null : (obj.value != null && (value.Equals(obj.value)))) ? true : false; 
			} else {
				return false;
			}
		}
		
		public override bool Equals(Object obj)
		{
			return (obj is EntitiesFixerMsgType) && eq((EntitiesFixerMsgType) obj);
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Seeds the hash from the variant, e.g. variant 2 gives 2*(2-79)+1601 = 1447 and
				// variant 4 gives 1301. With no payload the seed is XORed with TYPE_HASH instead
				// of a payload hash.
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
