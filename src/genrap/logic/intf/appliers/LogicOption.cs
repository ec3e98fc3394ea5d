/*
 * Represents an optional Logic as a two-case tagged union: variant 0 is none and carries null, and
 * variant 1 carries a non-null Logic. None is one shared instance, while createLogic and mkLogic
 * allocate a new object on each call. asLogic checks the tag before casting, and equality and
 * hashing both use the tag and the carried value.
 */
namespace genrap.logic.intf.appliers
{
	using com.ms.vjsharp.lang;
	using schema.runtime.datatypes;
	using schema.runtime.err;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class LogicOption : ImmObject
	{
		private const int TYPE_HASH = 1691979091;

		private int hash;

		private readonly int variant;

		private readonly object value;

		/// <summary>
		/// Shared none instance; because createNone always returns it, two none values meet in eq's
		/// reference fast path.
		/// </summary>
		private static readonly LogicOption CONST_NONE = new LogicOption(0);

		private LogicOption(int variant)
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}

		/// <summary>
		/// Rejects a null value, so a variant-1 option always carries a Logic and asLogic cannot
		/// return null.
		/// </summary>
		private LogicOption(int variant, object value)
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static LogicOption createNone()
		{
			return CONST_NONE;
		}

		public static LogicOption createLogic(Logic value)
		{
			return new LogicOption(1, value);
		}

		/// <summary>
		/// Passes every argument in the same order to Logic.create and wraps the result as a
		/// variant-1 option.
		/// </summary>
		public static LogicOption mkLogic(LogicState state, genrap.logic.intf.types.AutoScroll autoScrool, genrap.logic.intf.types.ELOptions options, genrap.reportschema.document.ReportSchema rs, genrap.logic.intf.types.ExprInfoOption expr, genrap.odl.intf.types.query.ExprDict exprs, genrap.reportschema.document.ContentModifierDataArrays selections, genrap.reportschema.document.RSContentLinksPath links, genrap.odl.intf.types.query.EntityStack entityStack, bool isSelection, genrap.reportschema.selAndPtrs.RSChartElemPtr chartSelection)
		{
			return createLogic(Logic.create(state, autoScrool, options, rs, expr, exprs, selections, links, entityStack, isSelection, chartSelection));
		}

		public virtual bool isNone()
		{
			return (variant == 0 ? 1 : 0) != 0;
		}

		public virtual bool isLogic()
		{
			return (variant == 1 ? 1 : 0) != 0;
		}

		public virtual Logic asLogic()
		{
			SchemaException.ensure(isLogic());
			return (Logic)value;
		}

		/// <summary>
		/// Does nothing for either known variant and throws through ocean.common.Err.errM for any
		/// other tag value.
		/// </summary>
		public virtual void match()
		{
			if (isNone())
			{
				return;
			}
			if (!isLogic())
			{
				throw ocean.common.Err.errM(this);
			}
		}

		public virtual void matchUnpack()
		{
			if (!isNone())
			{
				if (isLogic())
				{
					// The unpacked Logic is discarded; the call serves only to run the tag check
					// inside asLogic.
					asLogic();
					return;
				}
				throw ocean.common.Err.errM(this);
			}
		}

		public override string ToString()
		{
			if (isNone())
			{
				return "none";
			}
			if (isLogic())
			{
				return new java.lang.StringBuffer().append("logic(").append(asLogic()).append(")").ToString();
			}
			throw SchemaException.err();
		}

		public virtual bool eq(LogicOption obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Requires the same tag and Equals-equal carried values. Two none options both hold
			// null and so compare equal.
			return (variant == obj.variant && ((value != null) ? ((obj.value != null && value.Equals(obj.value)) ? 1 : 0) : ((obj.value == null) ? 1 : 0)) != 0 ? 1 : 0) != 0;
		}

		public override bool Equals(object obj)
		{
			return ((obj is LogicOption ? 1 : 0) != 0 && eq((LogicOption)obj) ? 1 : 0) != 0;
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Seeds the hash from the tag. Variant 0 gives 0*(0-79)+1601 = 1601, and variant 1
				// gives 1*(1-79)+1601 = 1523.
				int num = variant * (variant - 79) + 1601;
				if (value != null)
				{
					object obj = value;
					// Strings get the J# Java-style string hash, and other objects get the J#
					// object hash.
					num ^= ((!(obj is string)) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(obj) : com.ms.vjsharp.lang.StringImpl.hashCode((string)obj));
				}
				else
				{
					// Only a none option reaches here; its seed of 1601 is XORed with the type
					// constant.
					num ^= 1691979091;
				}
				// A zero result is swapped for the type constant so the cache check above does not
				// recompute it on every call.
				hash = ((num != 0) ? num : 1691979091);
			}
			return hash;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
