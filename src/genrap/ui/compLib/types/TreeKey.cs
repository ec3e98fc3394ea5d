using System;
using ocean.common;
using schema.runtime;
using schema.runtime.err;

namespace genrap.ui.compLib.types
{
    /// <summary>
    /// Logiczny odpowiednik typu wymienialnego :
    /// type TreeKey =
    /// 	ctrlS
    /// 	| escape
    /// 	| delete
    /// 	| F3
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TreeKey : schema.runtime.datatypes.ImmObject
    {
        #region <<Fields>>
        
        // Tag do przechowywania hasha przypisywanego typowi.
        private const int TYPE_HASH = 600980929 /* dec.value of type.md5-hash-int */;

        /// <summary>
        /// The four instances are shared singletons, so every TreeKey in use is one of them and
        /// reference comparison agrees with eq.
        /// </summary>
        private static readonly TreeKey CONST_CTRLS = new TreeKey(0);
		private static readonly TreeKey CONST_ESCAPE = new TreeKey(1);
		private static readonly TreeKey CONST_DELETE = new TreeKey(2);
		private static readonly TreeKey CONST_F3 = new TreeKey(3);
		
		/// <summary>
		/// Only values 0 to 3 are ever stored, because the constructor is private and called just
		/// for the four constants.
		/// </summary>
		private readonly int variant;
		#endregion
		private TreeKey(int variant)
		{
			this.variant = variant;
		}
		#region <<Literal creation functions>>
		
		static public TreeKey createCtrlS()
		{
			return CONST_CTRLS;
		}

		static public TreeKey createEscape()
		{
			return CONST_ESCAPE;
		}

		static public TreeKey createDelete()
		{
			return CONST_DELETE;
		}

		static public TreeKey createF3()
		{
			return CONST_F3;
		}
		#endregion
		#region <<Match and tests functions>>
		
        /// <summary>
        // Dopasowanie(wzorzec) do wartosci.
        // Tylko taki obiekt jak this jest OK w przeciwnym razie rzucenie wyjatku core,
        // poniewaz typ sumowania jest "zamkniety" i nie mozliwe jest
        // takie rzucenie.
        /// </summary>
		public virtual void match()
		{
			if (isCtrlS()) return;
			if (isEscape()) return;
			if (isDelete()) return;
			if (isF3()) return;
			// Unreachable while variant stays in 0..3; adding a variant needs a new test here or
			// match will throw for it.
			throw Err.errM(this);
		}
		
        /// <summary>
		/// Test wariantu dopasowujacego do konstruktora ctrlS.
        /// </summary>
		public virtual bool isCtrlS()
		{
			return variant == 0;
		}

        /// <summary>
		/// Test wariantu dopasowujacego do konstruktora escape.
        /// </summary>
		public virtual bool isEscape()
		{
			return variant == 1;
		}

        /// <summary>
		/// Test wariantu dopasowujacego do konstruktora delete.
        /// </summary>
		public virtual bool isDelete()
		{
			return variant == 2;
		}

        /// <summary>
		/// Test wariantu dopasowujacego do konstruktora F3.
        /// </summary>
		public virtual bool isF3()
		{
			return variant == 3;
		}
		#endregion
		#region <<Object functions>>
		
		override public String ToString()
		{
			if (isCtrlS()) return "ctrlS";
			if (isEscape()) return "escape";
			if (isDelete()) return "delete";
			if (isF3()) return "F3";
			// Like match, this is reached only if a variant outside 0..3 is added without a
			// matching branch.
			throw SchemaException.err();
		}

		public virtual bool eq(TreeKey obj)
		{
			if (obj == null) return false;
			return variant == obj.variant;
		}

		override public bool Equals(Object obj)
		{
			return (obj is TreeKey) && eq((TreeKey) obj);
		}

		override public int GetHashCode()
		{
			// Example: variant 2 gives 2*(2-79)+1601 = 1447, then XOR with TYPE_HASH; the four
			// variants give distinct values before the XOR.
			return (variant * (variant - 79) + 1601) ^ TYPE_HASH;
		}
		#endregion
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
