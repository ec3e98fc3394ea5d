/*
 * Represents a two-way choice, caret or sel, as immutable objects with one shared instance per
 * variant. Equality, hashing, ToString and match all branch on the int variant code.
 */
using System;
using OC = com.ms.vjsharp.cor;
using VJ = com.ms.vjsharp;
namespace genrap.renderschema
{
	[OC.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CaretType : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1806012733;
		private static readonly CaretType CONST_CARET = new CaretType(0);
		private static readonly CaretType CONST_SEL = new CaretType(1);

		private readonly int variant;

		private CaretType(int variant)
		{
			this.variant = variant;
		}


		public static CaretType createCaret() { return CONST_CARET; }
		public static CaretType createSel() { return CONST_SEL; }

		/// <summary>
		/// Returns for either known code; any other code throws the object built by Err.errM.
		/// </summary>
		public virtual void match()
		{
			if (this.isCaret()) { return; }
			if (this.isSel()) { return; }

			throw ocean.common.Err.errM(this);
		}

		public virtual bool isCaret()
		{
			return (this.variant == 0);
		}

		public virtual bool isSel()
		{
			return (this.variant == 1);
		}


		public override String ToString()
		{
			if (this.isCaret()) { return "caret"; }
			if (this.isSel()) { return "sel"; }
			throw schema.runtime.err.SchemaException.err();
		}

		/// <summary>
		/// Compares only the variant codes, so any two instances with the same code are equal. A
		/// null argument gives false.
		/// </summary>
		public virtual bool eq(CaretType obj)
		{
			if (obj == null) { return false; }
			return (this.variant == obj.variant);
		}

		public override bool Equals(Object obj)
		{
			return (obj is CaretType) && (this.eq((CaretType)obj));
		}

		public override int GetHashCode()
		{
			// This is (v*(v-79)+1601) XOR TYPE_HASH. For caret (v=0) that is 1601 XOR TYPE_HASH,
			// and for sel (v=1) it is 1523 XOR TYPE_HASH.
			return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
		}

		[OC.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[OC.JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			VJ.lang.ObjectImpl.clone(this);

			return base.MemberwiseClone();
		}
	}
}
