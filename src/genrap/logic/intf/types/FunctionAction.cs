using java.lang;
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
	/// *  Creates a new FunctionAction constant
	/// </p>
	/// </remarks>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class FunctionAction
		: schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Mixed into every hash so that a FunctionAction and another type built on the same
		/// variant number still hash differently.
		/// </summary>
		private const int TYPE_HASH = 1657432142;
		
		/// <summary>
		/// The seven actions are shared singletons, so the factories never allocate and equal
		/// actions are the same reference.
		/// </summary>
		private static readonly FunctionAction CONST_SUM = new FunctionAction(0);
		
		private static readonly FunctionAction CONST_SUMFOLIO = new FunctionAction(1);
		
		private static readonly FunctionAction CONST_MIN = new FunctionAction(2);
		
		private static readonly FunctionAction CONST_MAX = new FunctionAction(3);
		
		private static readonly FunctionAction CONST_AVG = new FunctionAction(4);
		
		private static readonly FunctionAction CONST_COUNT = new FunctionAction(5);
		
		private static readonly FunctionAction CONST_EXISTS = new FunctionAction(6);
		
		private readonly int variant;
		/// <summary>
		/// Private, so only the seven constants exist and variant is always in the range 0 to 6.
		/// </summary>
		FunctionAction(int variant)
		{
			this.variant = variant;
		}
		/// <summary>
		/// * <p>
		/// *  Creates a new FunctionAction constant
		/// *  return FunctionAction - constant value
		/// </p>
		/// </summary>
		public static FunctionAction createSum()
		{
			return CONST_SUM;
		}
		/// <summary>
		/// * <p>
		/// *  Creates a new FunctionAction constant
		/// *  return FunctionAction - constant value
		/// </p>
		/// </summary>
		public static FunctionAction createSumFolio()
		{
			return CONST_SUMFOLIO;
		}
		/// <summary>
		/// * <p>
		/// *  Creates a new FunctionAction constant
		/// *  return FunctionAction - constant value
		/// </p>
		/// </summary>
		public static FunctionAction createMin()
		{
			return CONST_MIN;
		}
		/// <summary>
		/// * <p>
		/// *  Creates a new FunctionAction constant
		/// *  return FunctionAction - constant value
		/// </p>
		/// </summary>
		public static FunctionAction createMax()
		{
			return CONST_MAX;
		}
		/// <summary>
		/// * <p>
		/// *  Creates a new FunctionAction constant
		/// *  return FunctionAction - constant value
		/// </p>
		/// </summary>
		public static FunctionAction createAvg()
		{
			return CONST_AVG;
		}
		/// <summary>
		/// * <p>
		/// *  Creates a new FunctionAction constant
		/// *  return FunctionAction - constant value
		/// </p>
		/// </summary>
		public static FunctionAction createCount()
		{
			return CONST_COUNT;
		}
		/// <summary>
		/// * <p>
		/// *  Creates a new FunctionAction constant
		/// *  return FunctionAction - constant value
		/// </p>
		/// </summary>
		public static FunctionAction createExists()
		{
			return CONST_EXISTS;
		}
		/// <summary>
		/// * <p>
		/// *  Matches variants of the object {@link FunctionAction}
		/// </p>
		/// </summary>
		public virtual void match()
		{
			// The checks run in variant order, and the error at the end can only be reached if
			// variant lies outside 0 to 6.
			if (isSum())
			{
			}
			// ok
			else if (!isSum())
			{
				if (isSumFolio())
				{
				}
				// ok
				else if (!isSumFolio())
				{
					if (isMin())
					{
					}
					// ok
					else if (!isMin())
					{
						if (isMax())
						{
						}
						// ok
						else if (!isMax())
						{
							if (isAvg())
							{
							}
							// ok
							else if (!isAvg())
							{
								if (isCount())
								{
								}
								// ok
								else if (!isCount())
								{
									if (isExists())
									{
									}
									// ok
									else if (!isExists())
									{
										throw ocean.common.Err.errM((schema.runtime.datatypes.ImmObject)this);
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// * <p>
		/// *  Does this object belong to a variant in which the method isSum() is applicable?
		/// *  return boolean - 'true' if yes, 'false' otherwise
		/// </p>
		/// </summary>
		public virtual bool isSum()
		{
			return (variant == 0) ? true : false;
		}
		/// <summary>
		/// * <p>
		/// *  Does this object belong to a variant in which the method isSumFolio() is applicable?
		/// *  return boolean - 'true' if yes, 'false' otherwise
		/// </p>
		/// </summary>
		public virtual bool isSumFolio()
		{
			return (variant == 1) ? true : false;
		}
		/// <summary>
		/// * <p>
		/// *  Does this object belong to a variant in which the method isMin() is applicable?
		/// *  return boolean - 'true' if yes, 'false' otherwise
		/// </p>
		/// </summary>
		public virtual bool isMin()
		{
			return (variant == 2) ? true : false;
		}
		/// <summary>
		/// * <p>
		/// *  Does this object belong to a variant in which the method isMax() is applicable?
		/// *  return boolean - 'true' if yes, 'false' otherwise
		/// </p>
		/// </summary>
		public virtual bool isMax()
		{
			return (variant == 3) ? true : false;
		}
		/// <summary>
		/// * <p>
		/// *  Does this object belong to a variant in which the method isAvg() is applicable?
		/// *  return boolean - 'true' if yes, 'false' otherwise
		/// </p>
		/// </summary>
		public virtual bool isAvg()
		{
			return (variant == 4) ? true : false;
		}
		/// <summary>
		/// * <p>
		/// *  Does this object belong to a variant in which the method isCount() is applicable?
		/// *  return boolean - 'true' if yes, 'false' otherwise
		/// </p>
		/// </summary>
		public virtual bool isCount()
		{
			return (variant == 5) ? true : false;
		}
		/// <summary>
		/// * <p>
		/// *  Does this object belong to a variant in which the method isExists() is applicable?
		/// *  return boolean - 'true' if yes, 'false' otherwise
		/// </p>
		/// </summary>
		public virtual bool isExists()
		{
			return (variant == 6) ? true : false;
		}
		/// <summary>
		/// * <p>
		/// *  Returns a readable representation of the object.
		/// *  return java.lang.String
		/// </p>
		/// </summary>
		public override System.String ToString()
		{
			// The names returned here are the readable form of the variants, and the final throw
			// is reachable only if variant is out of range.
			if (isSum())
				return "sum";
			else if (isSumFolio())
				return "sumFolio";
			else if (isMin())
				return "min";
			else if (isMax())
				return "max";
			else if (isAvg())
				return "avg";
			else if (isCount())
				return "count";
			else if (isExists())
				return "exists";
			else
				throw schema.runtime.err.SchemaException.err();
		}
		/// <summary>
		/// * <p>
		/// * The equality testing.
		/// * = class FunctionAction is an optimization of the schema class FunctionActionType
		/// *
		/// * </p>
		/// </summary>
		public virtual bool eq(FunctionAction obj)
		{
			if (obj == null)
				return false;
			// Equality is decided by variant alone, because no other state exists.
			return (variant == obj.variant) ? true : false;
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
			return (((obj is FunctionAction)) && eq((FunctionAction)obj)) ? true : false;
		}
		/// <summary>
		/// * <p>
		/// *  Returns a hash code value for the object.
		/// *  return int - a hash code value for this object
		/// </p>
		/// </summary>
		public override int GetHashCode()
		{
			// Worked example: count has variant 5, so 5 * (5 - 79) + 1601 = 1231, which is then
			// XORed with TYPE_HASH.
			int hash = variant;
			
			hash = (hash * (hash - 79) + 1601) ^ TYPE_HASH;
			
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
