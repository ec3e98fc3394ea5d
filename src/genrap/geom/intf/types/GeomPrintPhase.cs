/*
 * Models the print phase as one of three shared instances tagged 0, 1 or 2. The private
 * constructor is called only for the three static constants, so each create method always hands
 * back the same object for its phase. The is methods test the tag, and match and ToString branch
 * on them in a fixed order. Equality and hash depend on the tag alone.
 */
using System;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;

namespace genrap.geom.intf.types
{
    /// <summary>
    /// Three-valued enumeration of print phases: preprocessing, page generation, finished; only the
    /// shared constants exist.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class GeomPrintPhase : ImmObject
    {
        /// <summary>
        /// XORed into every hash value, so the tag alone decides how phase hashes differ from one
        /// another.
        /// </summary>
        private const int TYPE_HASH = -136629430;
		private static readonly GeomPrintPhase CONST_PREPROCESSING = new GeomPrintPhase(0);
		private static readonly GeomPrintPhase CONST_PAGEGENERATION = new GeomPrintPhase(1);

		private static readonly GeomPrintPhase CONST_FINISHED = new GeomPrintPhase(2);

		/// <summary>
		/// 0 is preprocessing, 1 is page generation and 2 is finished.
		/// </summary>
		private readonly int variant;

		private GeomPrintPhase(int variant)
		{
			this.variant = variant;
		}

		public static GeomPrintPhase createPreprocessing()
		{
			return CONST_PREPROCESSING;
		}

		public static GeomPrintPhase createPageGeneration()
		{
			return CONST_PAGEGENERATION;
		}

		public static GeomPrintPhase createFinished()
		{
			return CONST_FINISHED;
		}

		public virtual void match()
		{
			if (isPreprocessing())
			{
				return;
			}
			else if (isPageGeneration())
			{
				return;
			}
			else if (isFinished())
			{
				return;
			}
			else
			{
				// Reached only with a tag outside 0 to 2, which none of the three constants holds.
				throw Err.errM((Object)this);
			}
		}

		public virtual bool isPreprocessing()
		{
			{var _tempVar6 = variant == 0 ? 1 : 0;
			return _tempVar6 != 0;}
		}

		public virtual bool isPageGeneration()
		{
			{var _tempVar7 = variant == 1 ? 1 : 0;
			return _tempVar7 != 0;}
		}

		public virtual bool isFinished()
		{
			{var _tempVar8 = variant == 2 ? 1 : 0;
			return _tempVar8 != 0;}
		}

		public override string ToString()
		{
			if (isPreprocessing())
			{
				return "preprocessing";
			}
			else if (isPageGeneration())
			{
				return "pageGeneration";
			}
			else if (isFinished())
			{
				return "finished";
			}
			else
			{
				throw SchemaException.err();
			}
		}

		/// <summary>
		/// Compares variants only; no reference check is needed since the type has no other state.
		/// </summary>
		public virtual bool eq(GeomPrintPhase obj)
		{
			if (obj == null)
			{
				return false;
			}
			{var _tempVar9 = variant == obj.variant ? 1 : 0;
			return _tempVar9 != 0;}
		}

		public override bool Equals( Object obj)
		{
			{var _tempVar10 = obj is GeomPrintPhase && eq((GeomPrintPhase)obj) ? 1 : 0;
			return _tempVar10 != 0;}
		}

		public override int GetHashCode()
		{
			{var _tempVar11 = variant * (variant - 79) + 1601 ^ GeomPrintPhase.TYPE_HASH;
			return _tempVar11;}
		}

		[JavaFlags(0x408005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// The clone is a different object with the same tag, so eq and Equals report it equal
			// to the shared constant even though a reference check would not.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
    }
}
