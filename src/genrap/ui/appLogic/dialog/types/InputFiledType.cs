/*
 * Three-valued enumeration of input field kinds (string, int and double), backed by three shared
 * constants created once in static fields and returned by the create methods. The is methods test
 * the kind, and equality compares the variant number. The hash is recomputed on each call rather
 * than cached.
 */
using System;
using ocean.common;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.ui.appLogic.dialog.types
{
	public class InputFiledType : ImmObject
	{
		private static readonly int TYPE_HASH = 692453688;
		
		/// <summary>
		/// The private constructor makes these the only instances, so createString, createInt and
		/// createDouble always return the same three objects.
		/// </summary>
		private static readonly genrap.ui.appLogic.dialog.types.InputFiledType CONST_STRING = new genrap.ui.appLogic.dialog.types.InputFiledType(0);
		private static readonly genrap.ui.appLogic.dialog.types.InputFiledType CONST_INT = new genrap.ui.appLogic.dialog.types.InputFiledType(1);
		private static readonly genrap.ui.appLogic.dialog.types.InputFiledType CONST_DOUBLE = new genrap.ui.appLogic.dialog.types.InputFiledType(2);
		
		private readonly int variant;
		
		private InputFiledType(int variant)
		{
			this.variant = variant;
		}
		public static genrap.ui.appLogic.dialog.types.InputFiledType createString()
		{
			return CONST_STRING;
		}
		public static genrap.ui.appLogic.dialog.types.InputFiledType createInt()
		{
			return CONST_INT;
		}
		public static genrap.ui.appLogic.dialog.types.InputFiledType createDouble()
		{
			return CONST_DOUBLE;
		}
		
		/// <summary>
		/// Verifies that the variant is 0, 1 or 2 and does nothing else; any other value throws the
		/// error from Err.errM.
		/// </summary>
		public virtual void  match()
		{
			if (isString())
			{}
			else if (isInt())
			{}
			else if (isDouble())
			{}
			else throw Err.errM(this);
		}
		
		public virtual bool isString()
		{
			return variant == 0;
		}
		
		public virtual bool isInt()
		{
			return variant == 1;
		}
		
		public virtual bool isDouble()
		{
			return variant == 2;
		}
		
		public  override System.String ToString()
		{
			if (isString())return "string";
			if (isInt())return "int";
			if (isDouble())return "double";
			throw SchemaException.err();
		}
		
		public virtual bool eq(genrap.ui.appLogic.dialog.types.InputFiledType obj)
		{
			if (obj == null)return false;
			return variant == obj.variant;
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is genrap.ui.appLogic.dialog.types.InputFiledType && eq((genrap.ui.appLogic.dialog.types.InputFiledType) obj);
		}
		
		public  override int GetHashCode()
		{
			// Uses the same seed formula as the other variant types, e.g. the double kind gives
			// 2*(2-79)+1601 = 1447, which is then XORed with this type's constant.
			return (variant * (variant - 79) + 1601) ^ TYPE_HASH;
		}
	}
}
