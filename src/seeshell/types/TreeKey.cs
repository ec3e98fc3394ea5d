/*
 * Represents one of four key actions, delete, escape, F3 and save, as shared instances numbered 0
 * to 3 by a private constructor. The create methods return these fixed instances, the is methods
 * test the number, and equality and hashing depend only on it.
 */
namespace seeshell.types
{
    using System;
	using schema.runtime.datatypes;

    public class TreeKey
		: ImmObject
	{
		public static TreeKey createDelete()
		{
			return CONST_DELETE;
		}

		public static TreeKey createEscape()
		{
			return CONST_ESCAPE;
		}

		public static TreeKey createF3()
		{
			return CONST_F3;
		}

		public static TreeKey createSave()
		{
			return CONST_SAVE;
		}

		public virtual void match()
		{
			if (this.isDelete())
			{
			}
			else
			{
				// Any variant other than 0 to 3 is rejected with an error that is given this
				// object.
				if (!(this.isEscape() || (this.isF3() || this.isSave())))
				{
					throw ocean.common.Err.errM((object) this);
				}
			}
		}

		public virtual bool isDelete()
		{
			return this.variant == 0;
		}

		public virtual bool isEscape()
		{
			return this.variant == 1;
		}

		public virtual bool isF3()
		{
			return this.variant == 2;
		}

		public virtual bool isSave()
		{
			return this.variant == 3;
		}

		/// <summary>
		/// Produces the lower-case action name, except F3, which keeps its capital; an unknown
		/// variant throws instead of returning text.
		/// </summary>
		public override String ToString()
		{
			if (this.isDelete())
			{
				return "delete";
			}
			if (this.isEscape())
			{
				return "escape";
			}
			if (this.isF3())
			{
				return "F3";
			}
			if (this.isSave())
			{
				return "save";
			}
			throw schema.runtime.err.SchemaException.err();
		}

		public virtual bool eq(TreeKey obj)
		{
			if (obj == null)
			{
                return false;
			}
			return this.variant == obj.variant;
		}

		public override bool Equals(Object obj)
		{
			return (obj is TreeKey) && this.eq((TreeKey) obj);
		}

		private TreeKey(int variant) 
		{
			this.variant = variant;
		}
    
		public override int GetHashCode()
		{
			// Same formula as Transfer: save, variant 3, gives 3*(3-79)+1601 = 1373 before XOR
			// with the type constant.
			return this.variant * (this.variant - 79) + 1601 ^ 600980929;
		}
    
		private readonly int variant;
		private const int TYPE_HASH = 600980929;
		private static readonly TreeKey CONST_DELETE = new TreeKey(0);
		private static readonly TreeKey CONST_ESCAPE = new TreeKey(1);
		private static readonly TreeKey CONST_F3 = new TreeKey(2);
		private static readonly TreeKey CONST_SAVE = new TreeKey(3);
	}
}
