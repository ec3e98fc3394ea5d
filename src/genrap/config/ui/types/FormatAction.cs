/*
 * An enumeration-like value with a single case, showParDialog, stored as variant 0 and handed out
 * as one shared instance. Its checks, text form, equality and hash all depend on the variant
 * number alone.
 */
namespace genrap.config.ui.types
{
	using global::schema.runtime;
	using global::schema.runtime.datatypes;
	using global::schema.runtime.err;
	using global::schema.runtime.@internal.datatypes;
	using com.ms.vjsharp.lang;
	using ocean.common;
	using genrap.lang;
	using genrap.config.ui.types;
	using genrap.config;
	using genrap.config.ui;
	public  class FormatAction : ImmObject
	{
		private const int TYPE_HASH = 1556980013;
		/// <summary>
		/// The constructor is private and called only here, so createShowParDialog always returns
		/// this one instance.
		/// </summary>
		private static readonly FormatAction CONST_SHOWPARDIALOG = new FormatAction(0);
		private readonly int variant;
		private  FormatAction(int variant) : base()
		{
			this.variant = variant;
		}

		public static FormatAction createShowParDialog()
		{
			return FormatAction.CONST_SHOWPARDIALOG;
		}

		/// <summary>
		/// Throws through Err.errM for any variant other than showParDialog.
		/// </summary>
		public virtual void match()
		{
			if (!(this.isShowParDialog()))
			{
				throw Err.errM(this);
			}
		}

		public virtual bool isShowParDialog()
		{
			return (this.variant == 0) != false ? true : false;
		}

		public override string ToString()
		{
			if (this.isShowParDialog())
			{
				return "showParDialog";
			}
			throw SchemaException.err();
		}

		public virtual bool eq(FormatAction obj)
		{
			if (obj == null)
			{
				return false;
			}
			return (this.variant == obj.variant) != false ? true : false;
		}

		public override bool Equals(object obj)
		{
			return (obj is FormatAction) && (this.eq((FormatAction)obj) != false) ? true : false;
		}

		public override int GetHashCode()
		{
			// + binds tighter than ^, so for variant 0 this is (0*(0-79)+1601) ^ TYPE_HASH, that
			// is 1601 XOR TYPE_HASH.
			return this.variant * (this.variant - 79) + 1601 ^ FormatAction.TYPE_HASH;
		}

		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
