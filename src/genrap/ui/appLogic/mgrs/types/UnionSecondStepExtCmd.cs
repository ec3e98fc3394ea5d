/*
 * Represents one command of five kinds as a tagged union: an int variant from 0 to 4 picks the
 * kind, and an object field holds its payload. Kinds 0, 1 and 3 carry a non-null UnionSelectedCol,
 * UnionColumnsResult or UnionColumnResult, made by their create methods. Kinds 2 and 4 carry
 * nothing, and each of their create methods hands out one shared instance. Callers test the kind
 * with an is method before reading the payload with the matching as method, which fails for any
 * other kind. Equality and hashing use both the variant and the payload, and the hash is computed
 * once and cached.
 */
namespace genrap.ui.appLogic.mgrs.types {
	using System;
	using c = com.ms.vjsharp.cor;
	using err = schema.runtime.err;
	using dt = schema.runtime.datatypes;

	[c::JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UnionSecondStepExtCmd :
		dt::ImmObject
	{
		/// <summary>
		/// Mixed into the hash of payload-less kinds, and stored in place of a computed hash of
		/// zero.
		/// </summary>
		const int TYPE_HASH = -964594264;
		/// <summary>
		/// Filled lazily by GetHashCode; zero means not yet computed.
		/// </summary>
		private int hash;
		/// <summary>
		/// Shared instances for the two payload-less kinds, so every call to their create methods
		/// returns the same object and eq succeeds on its reference check.
		/// </summary>
		static readonly UnionSecondStepExtCmd CONST_OPENADDCOLUMNEXTCMD = new UnionSecondStepExtCmd(2);
		static readonly UnionSecondStepExtCmd CONST_RUNINITIALFOCUSTRANSFEREXTCMD = new UnionSecondStepExtCmd(4);
		private readonly int variant;
		private readonly object value;

		/// <summary>
		/// Used only for the payload-less kinds 2 and 4, so value stays null.
		/// </summary>
		private UnionSecondStepExtCmd(int variant) {
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		private UnionSecondStepExtCmd(int variant, object value) {
			this.hash = 0;
			// Rejects a null payload, so kinds 0, 1 and 3 always hold a value and a null value
			// occurs only for kinds 2 and 4.
			err::SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static  UnionSecondStepExtCmd createSetSelectedColumnCmd(
			UnionSelectedCol value
		) {
			return new UnionSecondStepExtCmd(0, value);
		}

		public static  UnionSecondStepExtCmd createSetColumnsExtCmd(
			UnionColumnsResult value
		) {
			return new UnionSecondStepExtCmd(1, value);
		}

		public static UnionSecondStepExtCmd createOpenAddColumnExtCmd() {
			return CONST_OPENADDCOLUMNEXTCMD;
		}

		public static  UnionSecondStepExtCmd createOpenEditColumnExtCmd(
			UnionColumnResult value
		) {
			return new UnionSecondStepExtCmd(3, value);
		}

		public static UnionSecondStepExtCmd createRunInitialFocusTransferExtCmd() {
			return CONST_RUNINITIALFOCUSTRANSFEREXTCMD;
		}

		/// <summary>
		/// Builds the UnionColumnResult payload from a column and its related columns, then wraps
		/// it as kind 3.
		/// </summary>
		public static  UnionSecondStepExtCmd mkOpenEditColumnExtCmd(
			UnionColumn column,
			UnionSelectedColumns relatedColumns
		) {
			return createOpenEditColumnExtCmd(
					UnionColumnResult.create(column, relatedColumns));
		}

		public virtual bool isSetSelectedColumnCmd() {
			return variant == 0;
		}

		public virtual UnionSelectedCol asSetSelectedColumnCmd() {
			// Fails unless this is kind 0, so the cast below never sees another kind's payload.
			err::SchemaException.ensure(isSetSelectedColumnCmd());
			return (UnionSelectedCol)value;
		}

		public virtual bool isSetColumnsExtCmd() {
			return variant == 1;
		}

		public virtual UnionColumnsResult asSetColumnsExtCmd() {
			err::SchemaException.ensure(isSetColumnsExtCmd());
			return (UnionColumnsResult)value;
		}

		public virtual bool isOpenAddColumnExtCmd() {
			return variant == 2;
		}

		public virtual bool isOpenEditColumnExtCmd() {
			return variant == 3;
		}

		public virtual UnionColumnResult asOpenEditColumnExtCmd() {
			err::SchemaException.ensure(isOpenEditColumnExtCmd());
			return (UnionColumnResult)value;
		}

		public virtual bool isRunInitialFocusTransferExtCmd() {
			return variant == 4;
		}

		/// <summary>
		/// Checks that the variant is one of the five known kinds and throws otherwise; it extracts
		/// nothing.
		/// </summary>
		public virtual void match() {
			if (isSetSelectedColumnCmd()) {
			}
			else {
				if (!(isSetColumnsExtCmd() || isOpenAddColumnExtCmd() || isOpenEditColumnExtCmd() || isRunInitialFocusTransferExtCmd())) {
					throw ocean.common.Err.errM(this);
				}
			}
		}

		/// <summary>
		/// Walks the same cases as match but reads each payload through its as method, so the kind
		/// checks run again; kinds 2 and 4 fall through without reading anything.
		/// </summary>
		public virtual void matchUnpack() {
			if (isSetSelectedColumnCmd()) {
				UnionSelectedCol setSelectedColumnCmd = asSetSelectedColumnCmd();
			}
			else {
				if (isSetColumnsExtCmd()) {
					UnionColumnsResult setColumnsExtCmd = asSetColumnsExtCmd();
				}
				else {
					if (!isOpenAddColumnExtCmd()) {
						if (isOpenEditColumnExtCmd()) {
							UnionColumnResult openEditColumnExtCmd = asOpenEditColumnExtCmd();
						}
						else {
							if (!isRunInitialFocusTransferExtCmd()) {
								throw ocean.common.Err.errM(this);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Payload kinds print as name(payload), the others as their bare name; an unknown variant
		/// throws.
		/// </summary>
		public override string ToString() {
			if (isSetSelectedColumnCmd()) {
				return new System.Text.StringBuilder().Append("setSelectedColumnCmd(").Append(asSetSelectedColumnCmd()).Append(")").ToString();
			}

			if (isSetColumnsExtCmd()) {
				return new System.Text.StringBuilder().Append("setColumnsExtCmd(").Append(asSetColumnsExtCmd()).Append(")").ToString();
			}

			if (isOpenAddColumnExtCmd()) {
				return "openAddColumnExtCmd";
			}

			if (isOpenEditColumnExtCmd()) {
				return new System.Text.StringBuilder().Append("openEditColumnExtCmd(").Append(asOpenEditColumnExtCmd()).Append(")").ToString();
			}

			if (isRunInitialFocusTransferExtCmd()) {
				return "runInitialFocusTransferExtCmd";
			}

			throw err::SchemaException.err();
		}

		public virtual bool eq(UnionSecondStepExtCmd obj) {
			if (obj == null) {
				return false;
			}

			if (this == obj) {
				return true;
			}

			// Equal when the variants match and either both payloads are null or both are non-null
			// and Equals agrees; payloads are compared with Equals, not eq.
			return this.variant == obj.variant && !(this.value == null
					? obj.value != null
					: obj.value == null || !this.value.Equals(obj.value));
		}

		public  override bool Equals(object obj) {
			return obj is UnionSecondStepExtCmd && this.eq((UnionSecondStepExtCmd)obj);
		}

		public  override int GetHashCode() {
			if (this.hash == 0) {
				// Seeds the hash from the variant: kind 0 gives 1601, kind 2 gives 2*(2-79)+1601 =
				// 1447, and kind 4 gives 4*(4-79)+1601 = 1301. This seed is then XORed with the
				// payload hash or, when there is no payload, with TYPE_HASH.
				int hashResult = this.variant*(this.variant - 79) + 1601;
				if (this.value != null) {
					hashResult ^= this.value is string
							? com.ms.vjsharp.lang.StringImpl.hashCode((string)this.value)
							: com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value);
				}
				else {
					hashResult ^= TYPE_HASH;
				}

				// A result of zero is replaced by TYPE_HASH so that the zero in hash keeps meaning
				// not computed.
				this.hash = hashResult == 0 ? TYPE_HASH : hashResult;
			}

			return this.hash;
		}

		[c::JavaFlags(4227077)]
		[c::JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual new object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
