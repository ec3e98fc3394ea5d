/*
 * Models horizontal alignment as one of three shared instances, left, center and right, selected
 * by an int variant of 0, 1 or 2. The create* methods return the same cached object on every call.
 * Equality compares only the variant.
 */
using System;
using com.ms.vjsharp.cor;

namespace genrap.reportschema.document
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSHAlign : schema.runtime.datatypes.ImmObject
    {
	   private const int TYPE_HASH = -345429730;
	   /// <summary>
	   /// Built once when the class is initialised and handed out by every createLeft call, so all
	   /// left values are the same object.
	   /// </summary>
	   private static readonly RSHAlign CONST_LEFT = new RSHAlign(0);
	   private static readonly RSHAlign CONST_CENTER = new RSHAlign(1);
	   private static readonly RSHAlign CONST_RIGHT = new RSHAlign(2);
	   private readonly int variant;
	   private RSHAlign(int variant)
	   {
		  this.variant = variant;
	   }
	   public static RSHAlign createLeft()
	   {
		  return CONST_LEFT;
	   }
	   public static RSHAlign createCenter()
	   {
		  return CONST_CENTER;
	   }
	   public static RSHAlign createRight()
	   {
		  return CONST_RIGHT;
	   }
	   /// <summary>
	   /// Tests the variant against the three cases and throws the error built by Err.errM when
	   /// none of them matches.
	   /// </summary>
	   public virtual void match()
	   {
		  if (isLeft())
		  {
		  }
		  else if (isCenter())
		  {
		  }
		  else if (isRight())
		  {
		  }
		  else
		  {
			 throw ocean.common.Err.errM(this);
		  }
	   }
		public virtual bool isLeft()
		{
			return variant == 0;
		}
		public virtual bool isCenter()
		{
			return variant == 1;
		}
		public virtual bool isRight()
		{
			return variant == 2;
		}
		/// <summary>
		/// Returns a lowercase name, and throws a SchemaException for any variant outside 0 to 2.
		/// </summary>
		public override System.String ToString()
		{
			if (isLeft())
			{
				return "left";
			}
			if (isCenter())
			{
				return "center";
			}
			if (isRight())
			{
				return "right";
			}
			throw schema.runtime.err.SchemaException.err();
		}
		public virtual bool eq(RSHAlign obj)
		{
			if (obj == null)
				return false;
			return (this.variant == obj.variant);
		}
		public override bool Equals(object obj)
		{
			return (obj is RSHAlign) && eq((RSHAlign)obj);
		}
		public override int GetHashCode()
		{
			// Since + binds tighter than ^, this computes (v*(v-79)+1601) ^ TYPE_HASH. Left gives
			// 1601, center 1*(-78)+1601 = 1523 and right 2*(-77)+1601 = 1447, each then XORed with
			// TYPE_HASH.
			return (this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH);
		}

	}
} // package genrap.reportschema.document;
