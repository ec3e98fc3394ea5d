#pragma warning disable 108
#pragma warning disable 162
namespace genrap.logic.intf.types {
	using System;
	/// <remarks>
	/// * <em>
	/// * GENERATED FILE. Do NOT change it manually, use ocean sources instead
	/// * Source: identObj.txt
	/// * Project name: $Name$
	/// * Project archive: $Archive$
	/// * Project revision: $Revision$
	/// * This file can be opened and readed by: OCEAN 2.x, OCEAN 3.x, OCEAN 4.x
	/// </em>
	/// *
	/// * <p>
	/// *  Creates a new ForExprFilterExpr variant - forEntity
	/// </p>
	/// *
	/// * <p>
	/// *  param Dalnerix.Genrap.Odl.Intf.Types.Expr.ForEntity value
	/// </p>
	/// *
	/// * <p>
	/// *  Creates a new ForExprFilterExpr variant - exprId
	/// </p>
	/// *
	/// * <p>
	/// *  param java.lang.String value
	/// </p>
	/// </remarks>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ForExprFilterExpr
		: schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Used to seed the hash and as the fallback value when the mixed hash would come out as
		/// zero.
		/// </summary>
		private const int TYPE_HASH = 1415768683;
		
		/// <summary>
		/// Zero means not yet computed, so the hash is cached lazily and computed at most once in
		/// normal use.
		/// </summary>
		private int hash;
		
		private readonly int variant;
		
		private readonly System.Object value;
		/// <summary>
		/// A null value is rejected here, so every instance carries a payload matching its variant,
		/// set by the factory that made it.
		/// </summary>
		ForExprFilterExpr(int variant, System.Object value)
		{
			hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		/// <summary>
		/// * <p>
		/// *  Creates a new ForExprFilterExpr variant
		/// *  param Dalnerix.Genrap.Odl.Intf.Types.Expr.ForEntity value
		/// *  return genrap.logic.intf.types.ForExprFilterExpr - constant value
		/// </p>
		/// </summary>
		public static ForExprFilterExpr createForEntity(genrap.odl.intf.types.expr.ForEntity value)
		{
			// Variant 0 holds a ForEntity, and asForEntity casts back to that type.
			return new ForExprFilterExpr(0, value);
		}
		/// <summary>
		/// * <p>
		/// *  Creates a new ForExprFilterExpr variant
		/// *  param java.lang.String value
		/// *  return genrap.logic.intf.types.ForExprFilterExpr - constant value
		/// </p>
		/// </summary>
		public static ForExprFilterExpr createExprId(System.String value)
		{
			// Variant 1 holds a String, which asExprId reads back through ToString.
			return new ForExprFilterExpr(1, value);
		}
		/// <summary>
		/// * <p>
		/// *  Is 'this' of forEntity type ?
		/// </p>
		/// *
		/// * <p>
		/// *  return boolean - 'true' if yes, 'false' otherwise
		/// </p>
		/// </summary>
		public virtual bool isForEntity()
		{
			return (variant == 0) ? true : false;
		}
		/// <summary>
		/// * <p>
		/// *  Returns value of 'this' as the forEntity type
		/// </p>
		/// *
		/// * <p>
		/// *  return Dalnerix.Genrap.Odl.Intf.Types.Expr.ForEntity
		/// </p>
		/// </summary>
		public virtual genrap.odl.intf.types.expr.ForEntity asForEntity()
		{
			// Reading the value as the wrong variant fails here instead of giving an invalid cast.
			schema.runtime.err.SchemaException.ensure(isForEntity());
			return (genrap.odl.intf.types.expr.ForEntity)value;
		}
		/// <summary>
		/// * <p>
		/// *  Is 'this' of exprId type ?
		/// </p>
		/// *
		/// * <p>
		/// *  return boolean - 'true' if yes, 'false' otherwise
		/// </p>
		/// </summary>
		public virtual bool isExprId()
		{
			return (variant == 1) ? true : false;
		}
		/// <summary>
		/// * <p>
		/// *  Returns value of 'this' as the exprId type
		/// </p>
		/// *
		/// * <p>
		/// *  return java.lang.String
		/// </p>
		/// </summary>
		public virtual System.String asExprId()
		{
			schema.runtime.err.SchemaException.ensure(isExprId());
			return ((value).ToString());
		}
		/// <summary>
		/// * <p>
		/// *  Matches variants of the object {@link ForExprFilterExpr}
		/// </p>
		/// </summary>
		public virtual void match()
		{
			if (isForEntity())
			{
			}
			// ok
			else if (!isForEntity())
			{
				if (isExprId())
				{
				}
				// ok
				else if (!isExprId())
				{
					throw ocean.common.Err.errM((schema.runtime.datatypes.ImmObject)this);
				}
			}
		}
		/// <summary>
		/// * <p>
		/// *  Unpacks variants of the object {@link ForExprFilterExpr}
		/// </p>
		/// </summary>
		public virtual void matchUnpack()
		{
			// Unpacking through the accessors makes their variant checks run, and their results
			// are thrown away.
			if (isForEntity())
				asForEntity();
			else if (isExprId())
				asExprId();
			else
				throw ocean.common.Err.errM((schema.runtime.datatypes.ImmObject)this);
		}
		/// <summary>
		/// * <p>
		/// *  Returns a readable representation of the object.
		/// *  return java.lang.String
		/// </p>
		/// </summary>
		public override System.String ToString()
		{
			if (isForEntity())
				return "forEntity(" + asForEntity() + ")";
			else if (isExprId())
				return "exprId(" + asExprId() + ")";
			else
				throw schema.runtime.err.SchemaException.err();
		}
		/// <summary>
		/// * <p>
		/// * The equality testing.
		/// * = class ForExprFilterExpr is an optimization of the schema class ForExprFilterExprType
		/// *
		/// * </p>
		/// </summary>
		public virtual bool eq(ForExprFilterExpr obj)
		{
			if (obj == null)
				return false;
			// Same reference is a fast path; otherwise both variant and value must match.
			if (this == obj)
				return true;
			if (variant == obj.variant)
				if (value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value)))
					return true;
			return false;
		}
		/// <summary>
		/// * <p>
		/// *  Is the given object equal to the current object?
		/// *  param java.lang.Object - the given object
		/// *  return boolean - 'true' if yes, 'false' otherwise
		/// </p>
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			return (((obj is ForExprFilterExpr)) && eq((ForExprFilterExpr)obj)) ? true : false;
		}
		/// <summary>
		/// * <p>
		/// *  Returns a hash code value for the object.
		/// *  return int - a hash code value for this object
		/// </p>
		/// </summary>
		public override int GetHashCode()
		{
			
			// Not thread-synchronised; two racing threads would both compute the same value, so
			// the result stays the same.
			if ((hash == 0))
			{
				int hash_FIELD = variant;
				
				// The same variant mixing as the constant types, for example variant 1 gives 1523
				// before the value hash is XORed in.
				hash_FIELD = (hash_FIELD * (hash_FIELD - 79) + 1601);
				
				if (value != null)
				{
					// Strings are hashed with the Java string hash so the result matches the J#
					// runtime rather than the .NET string hash.
					hash_FIELD ^= ((value is System.String) ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)value) : value.GetHashCode());
				}
				else
				{
					hash_FIELD ^= TYPE_HASH;
				}
				
				// Zero is reserved to mean "not computed", so a real zero is replaced by TYPE_HASH
				// to keep the cache working.
				if (hash_FIELD != 0)
					hash = hash_FIELD;
				else
					hash = TYPE_HASH;
			}
			
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags((1 | 4 | 32768 | 4194304))]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
