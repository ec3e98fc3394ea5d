/*
 * Represents one of three layout operations, prefSize, enlarging or reducing, each a single shared
 * static instance tagged with variant 0, 1 or 2. The create methods hand out these instances, and
 * eq compares only the variant. match and ToString throw for any variant outside the three.
 */
using com.ms.vjsharp.cor;
using genrap.ui.appLogic.layouts;
using ocean.common;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.layouts
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class NewGridLayoutOp : ImmObject
	{
		private const int TYPE_HASH = -1608683087;

		/// <summary>
		/// 0 means prefSize, 1 enlarging and 2 reducing. The private constructor is called only by
		/// the three static fields.
		/// </summary>
		private readonly int variant;

		private static readonly NewGridLayoutOp CONST_PREFSIZE = new NewGridLayoutOp(0);

		private static readonly NewGridLayoutOp CONST_ENLARGING = new NewGridLayoutOp(1);

		private static readonly NewGridLayoutOp CONST_REDUCING = new NewGridLayoutOp(2);

		private NewGridLayoutOp(int variant)
		{
			this.variant = variant;
		}

		public static NewGridLayoutOp createPrefSize()
		{
			return NewGridLayoutOp.CONST_PREFSIZE;
		}

		public static NewGridLayoutOp createEnlarging()
		{
			return NewGridLayoutOp.CONST_ENLARGING;
		}

		public static NewGridLayoutOp createReducing()
		{
			return NewGridLayoutOp.CONST_REDUCING;
		}

		/// <summary>
		/// Returns silently for a known variant. It throws Err.errM only for a variant outside 0–2.
		/// </summary>
		public virtual void match()
		{
			if (!isPrefSize())
			{
				if (!isEnlarging())
				{
					if (!isReducing())
					{
						throw Err.errM(this);
					}
				}
			}
		}

		public virtual bool isPrefSize()
		{
			return variant == 0;
		}

		public virtual bool isEnlarging()
		{
			return variant == 1;
		}

		public virtual bool isReducing()
		{
			return variant == 2;
		}

		public override string ToString()
		{
			if (isPrefSize())
			{
				return "prefSize";
			}
			if (isEnlarging())
			{
				return "enlarging";
			}
			if (isReducing())
			{
				return "reducing";
			}
			throw SchemaException.err();
		}

		public virtual bool eq(NewGridLayoutOp obj)
		{
			return obj != null && variant == obj.variant;
		}

		public override bool Equals(object obj)
		{
			return obj is NewGridLayoutOp && eq((NewGridLayoutOp)obj);
		}

		public override int GetHashCode()
		{
			// Evaluates as (variant*(variant-79)+1601) XOR the type constant. The bracketed part
			// gives 1601, 1523 and 1447 for variants 0, 1 and 2, so each variant gets a distinct
			// hash.
			return variant * (variant - 79) + 1601 ^ -1608683087;
		}
	}
}
