/*
 * A closed three-valued choice built as a class. The private constructor runs only for three
 * shared static instances with variants 0, 1 and 2, and the create methods return those instances
 * rather than making new ones. The isX methods test the variant, match accepts any of the three
 * and otherwise throws Err.errM, and ToString maps each variant to its name.
 */
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.ui.host.@base.xml
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SaxSequenceFlag : ImmObject
	{
		private SaxSequenceFlag(int variant) : base()
		{
			this.variant = variant;
		}

		public static SaxSequenceFlag createAddSimpleElem()
		{
			return CONST_ADDSIMPLEELEM;
		}

		public static SaxSequenceFlag createAddSequenceElem()
		{
			return CONST_ADDSEQUENCEELEM;
		}

		public static SaxSequenceFlag createAddElem()
		{
			return CONST_ADDELEM;
		}

		public virtual void match()
		{
			if (isAddSimpleElem() || isAddSequenceElem() || isAddElem())
			{
				return;
			}
			throw Err.errM(this);
		}

		public virtual bool isAddSimpleElem()
		{
			return (this.variant == 0);
		}

		public virtual bool isAddSequenceElem()
		{
			return (this.variant == 1);
		}

		public virtual bool isAddElem()
		{
			return (this.variant == 2);
		}

		public override string ToString()
		{
			if (isAddSimpleElem())
			{
				return "addSimpleElem";
			}
			if (isAddSequenceElem())
			{
				return "addSequenceElem";
			}
			if (isAddElem())
			{
				return "addElem";
			}
			throw SchemaException.err();
		}

		public virtual bool eq(SaxSequenceFlag obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Compares variants rather than references, so an instance copied through
			// MemberwiseClone still equals its original.
			return (this.variant == obj.variant);
		}

		public override bool Equals(object obj)
		{
			return ((obj is SaxSequenceFlag) && eq((SaxSequenceFlag)obj));
		}

		public override int GetHashCode()
		{
			// For example, variant 0 gives 0*(-79)+1601 = 1601, variant 1 gives 1*(-78)+1601 =
			// 1523 and variant 2 gives 2*(-77)+1601 = 1447; each is then XORed with TYPE_HASH, so
			// the three hashes differ.
			return (this.variant * (this.variant - 79) + 1601) ^ TYPE_HASH;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		private readonly int variant;
		private const int TYPE_HASH = -1098818633;
		private static readonly SaxSequenceFlag CONST_ADDSIMPLEELEM = new SaxSequenceFlag(0);
		private static readonly SaxSequenceFlag CONST_ADDSEQUENCEELEM = new SaxSequenceFlag(1);
		private static readonly SaxSequenceFlag CONST_ADDELEM = new SaxSequenceFlag(2);
	}
}
