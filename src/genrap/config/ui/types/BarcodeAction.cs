/*
 * Holds one of three barcode actions as an immutable value keyed by a small integer variant. Each
 * factory returns a shared instance built once. The is-predicates, match and ToString all test
 * that integer, and equality and hashing depend on it alone, so any two instances with the same
 * variant compare equal.
 */
using System;

namespace genrap.config.ui.types
{
	public class BarcodeAction : schema.runtime.datatypes.ImmObject
	{

		private const int  TYPE_HASH =  1600201398;

		private static readonly BarcodeAction  CONST_CREATE =  new BarcodeAction(0);

		private static readonly BarcodeAction  CONST_EDIT =  new BarcodeAction(1);

		private static readonly BarcodeAction  CONST_BARCODEINTOEXPRESSION =  new BarcodeAction(2);

		/// <summary>
		/// Variant number 0, 1 or 2, set once by the private constructor; isCreate, isEdit and
		/// isBarcodeIntoExpression each accept exactly one of these values.
		/// </summary>
		private readonly int  variant;

		private BarcodeAction(int variant)
		{
			this.variant = variant;
		}

		public static BarcodeAction createCreate()
		{
			return CONST_CREATE;
		}

		public static BarcodeAction createEdit()
		{
			return CONST_EDIT;
		}

		public static BarcodeAction createBarcodeIntoExpression()
		{
			return CONST_BARCODEINTOEXPRESSION;
		}

		public virtual void match()
		{
			if (isCreate())
			{
			}
			else if (isEdit())
			{
			}
			else if (isBarcodeIntoExpression())
			{
			}
			else
				throw ocean.common.Err.errM(this);
		}

		public virtual bool isCreate()
		{
			return variant == 0;
		}

		public virtual bool isEdit()
		{
			return variant == 1;
		}

		public virtual bool isBarcodeIntoExpression()
		{
			return variant == 2;
		}

		public override System.String ToString()
		{
			if (isCreate())
				return "create";
			else if (isEdit())
				return "edit";
			else if (isBarcodeIntoExpression())
				return "barcodeIntoExpression";
			else
				throw schema.runtime.err.SchemaException.err();
		}

		public virtual bool eq(BarcodeAction obj)
		{
			if (obj == null)
				return false;
			return variant == obj.variant;
		}

		public override bool Equals(Object obj)
		{
			return obj is BarcodeAction && eq((BarcodeAction) obj);
		}

		public override int GetHashCode()
		{
			// Multiplication binds before addition and XOR, so this is (v*(v-79)+1601) XOR
			// TYPE_HASH; create (0) gives 1601, edit (1) gives 1523 and barcodeIntoExpression (2)
			// gives 1447 before the XOR.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}

		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
