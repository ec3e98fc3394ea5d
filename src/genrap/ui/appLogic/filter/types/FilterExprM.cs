/*
 * Represents one filter expression as a two-way tagged union: variant 0 carries a BasicFilterM and
 * variant 1 carries an ExtendedFilterM, both in one object field. The create factories wrap a
 * ready payload, while the mk helpers first build the payload from raw parts and then wrap it. The
 * is and as pairs read the payload back, checking the tag before the cast. Equality needs the same
 * tag and an equal payload, and the hash mixes both.
 */
using System;


namespace genrap.ui.appLogic.filter.types
{

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class FilterExprM : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 754048064;

		private int hash;

		/// <summary>
		/// Tag choosing the payload type, 0 for basic and 1 for extended; only the two create
		/// factories call the private constructor that sets it.
		/// </summary>
		private readonly int variant;

		private readonly object value;

		/// <summary>
		/// The non-null check sits in the constructor, so it covers both factories.
		/// </summary>
		private FilterExprM(int variant, object value) : base()
		{
			this.hash = 0;
			bool tmp = value != null;
			schema.runtime.err.SchemaException.ensure(tmp);
			this.variant = variant;
			this.value = value;
		}

		public static FilterExprM createBasic(BasicFilterM value)
		{
			return new FilterExprM(0, value);
		}

		public static FilterExprM createExtended(ExtendedFilterM value)
		{
			return new FilterExprM(1, value);
		}

		public static FilterExprM mkBasic(genrap.logic.intf.types.BasicFilterField arg, FilterExprOpKindOption op, FilterExprOpArgs args)
		{
			BasicFilterM tmp = BasicFilterM.create(arg, op, args);
			return FilterExprM.createBasic(tmp);
		}

		public static FilterExprM mkExtended(string query)
		{
			ExtendedFilterM tmp = ExtendedFilterM.create(query);
			return FilterExprM.createExtended(tmp);
		}

		public virtual bool isBasic()
		{
			return this.variant == 0;
		}

		/// <summary>
		/// The tag is checked with SchemaException.ensure before the cast; asExtended does the same
		/// for variant 1.
		/// </summary>
		public virtual BasicFilterM asBasic()
		{
			bool tmp = this.isBasic();
			schema.runtime.err.SchemaException.ensure(tmp);
			return (BasicFilterM)this.value;
		}

		public virtual bool isExtended()
		{
			return this.variant == 1;
		}

		public virtual ExtendedFilterM asExtended()
		{
			bool tmp = this.isExtended();
			schema.runtime.err.SchemaException.ensure(tmp);
			return (ExtendedFilterM)this.value;
		}

		public virtual void match()
		{
			bool tmp = this.isBasic();
			if (!tmp)
			{
				bool tmp1 = this.isExtended();
				if (!tmp1)
				{
					throw ocean.common.Err.errM(this);
				}
			}
		}

		/// <summary>
		/// Walks the same two cases as match but also pulls the payload out through asBasic or
		/// asExtended; an unknown tag throws the ocean.common.Err.errM error.
		/// </summary>
		public virtual void matchUnpack()
		{
			bool tmp = this.isBasic();
			if (tmp)
			{
				BasicFilterM tmp1 = this.asBasic();
			}
			else
			{
				bool tmp2 = this.isExtended();
				if (!tmp2)
				{
					throw ocean.common.Err.errM(this);
				}
				else
				{
					ExtendedFilterM tmp3 = this.asExtended();
				}
			}
		}

		public override string ToString()
		{
			bool tmp = this.isBasic();
			if (tmp)
			{
				return new java.lang.StringBuffer().append("basic(").append(this.asBasic()).append(")").ToString();
			}
			else
			{
				bool tmp3 = this.isExtended();
				if (tmp3)
				{
					return new java.lang.StringBuffer().append("extended(").append(this.asExtended()).append(")").ToString();
				}
				else
				{
					throw schema.runtime.err.SchemaException.err();
				}
			}
		}

		public virtual bool eq(FilterExprM obj)
		{
			if (obj == null)
			{
				return false;
			}
			bool tmp = this == obj;
			if (tmp)
			{
				return true;
			}
			// Different tags never match, whatever the payloads; with equal tags, the payload's
			// own Equals decides.
			bool tmp1 = this.variant == obj.variant;
			if (tmp1)
			{
				object f1 = this.value;
				object f2 = obj.value;
				if (f1 == null)
				{
					return f2 == null;
				}
				else if (f2 != null)
				{
					return f1.Equals(f2);
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		public override bool Equals(object obj)
		{
			bool tmp = obj is FilterExprM;
			if (tmp)
			{
				bool tmp1 = this.eq((FilterExprM)obj);
				if (tmp1)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		public override int GetHashCode()
		{
			int tmp = this.hash;
			if (tmp == 0)
			{
				// Seeds from the tag: variant 0 gives 1601 and variant 1 gives 1 * -78 + 1601 =
				// 1523. It then XORs in the payload hash, using the string helper when the payload
				// is a string. A result of 0 is replaced by the type constant, so 0 keeps meaning
				// not computed.
				int tmp1 = this.variant * (this.variant - 79) + 1601;
				int tmp2 = tmp1;
				FilterExprM t = this;
				if (t.value != null)
				{
					int tmp3 = tmp2;
					object tmp4 = t.value;
					tmp2 = tmp3 ^ (tmp4 is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)tmp4) : com.ms.vjsharp.lang.ObjectImpl.hashCode(tmp4));
				}
				else
				{
					tmp2 ^= 754048064;
				}
				this.hash = tmp2 == 0 ? 754048064 : tmp2;
			}
			return this.hash;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

	}
}
