/*
 * Holds one of two variants: displOk with no payload, or displError carrying a
 * PromptSetValidatorMsg. Callers test the variant with isDisplOk or isDisplError before reading
 * the message through asDisplError. displOk is a single shared instance, while each
 * createDisplError call builds a new one. Equality and hashing combine the variant number with the
 * payload.
 */
namespace genrap.ui.appLogic.mgrs.prompting.types {
	using System;
	using com.ms.vjsharp.lang;
	using ocean.common;
	using schema.runtime;
	using schema.runtime.err;
	using schema.runtime.datatypes;

	/// <summary>[generated from PromptingSettingsHeader]</summary>
	public class PromptingSettingsHeader : ImmObject
	{
		/// <summary>[generated from match on {displOk displError}]</summary>
		public virtual void match() {
			if (isDisplOk()) {
				// displOk
			}
			else if (isDisplError()) {
				// displError
			}
			else throw Err.errM(this);
		}

		/// <summary>[generated from matchUnpack on {displOk displError}]</summary>
		public virtual void matchUnpack() {
			// The displOk branch is empty because that variant has no payload to unpack.
			if (isDisplOk()) {
			}
			else if (isDisplError()) {
				PromptSetValidatorMsg _the_displError = asDisplError();
			}
			else throw Err.errM(this);
		}

		public override String ToString() {
			if (isDisplOk()) {
				return "displOk";
			}
			else if (isDisplError()) {
				return "displError" + "(" + asDisplError() + ")";
			}
			else throw SchemaException.err();
		}

		public virtual bool eq(PromptingSettingsHeader obj) {
			if (obj == null) return false;
			if (this == obj) return true;
			// Two displOk values match because both have variant 0 and a null value; displError
			// values match when their messages are Equals.
			if (variant != obj.variant || !(value == null ? obj.value == null : (obj.value == null ? false : value.Equals(obj.value)))) return false;
			return true;
		}

		public override bool Equals(Object obj) {
			if (!(obj is PromptingSettingsHeader) || !eq((PromptingSettingsHeader)obj)) return false;
			else return true;
		}

		public override int GetHashCode() {
			if (hash == 0) {
				// For displOk, h starts at 0 * (0 - 79) + 1601 = 1601 and is XORed with TYPE_HASH
				// because value is null; for displError it starts at 1 * (1 - 79) + 1601 = 1523
				// and is XORed with the message's hash.
				int h = variant * (variant - 79) + 1601;
				if (value != null) {
					h ^= value is String ? StringImpl.hashCode((String)value) : value.GetHashCode();
				}
				else {
					h ^= TYPE_HASH;
				}
				hash = (h != 0) ? h : TYPE_HASH;
			}
			return hash;
		}

		private const  int TYPE_HASH = -1553037298;

		/// <summary>[generated from createDisplOk on PromptingSettingsHeader]</summary>
		public static PromptingSettingsHeader createDisplOk() {
			return CONST_DISPLOK;
		}

		/// <summary>[generated from createDisplError on PromptingSettingsHeader]</summary>
		public static PromptingSettingsHeader createDisplError(PromptSetValidatorMsg value) {
			return new PromptingSettingsHeader(1, value);
		}

		/// <summary>[generated from displOk on PromptingSettingsHeader]</summary>
		public virtual bool isDisplOk() {
			return variant == 0;
		}

		/// <summary>[generated from displError on PromptingSettingsHeader]</summary>
		public virtual bool isDisplError() {
			return variant == 1;
		}

		/// <summary>[generated from getter for displError on PromptingSettingsHeader]</summary>
		public virtual PromptSetValidatorMsg asDisplError() {
			// Fails on a displOk header, which carries no message.
			SchemaException.ensure(isDisplError());
			return (PromptSetValidatorMsg)value;
		}

		/// <summary>
		/// Built through the one-argument constructor, which leaves value null; createDisplOk
		/// returns this same object each time.
		/// </summary>
		private static readonly PromptingSettingsHeader CONST_DISPLOK = new PromptingSettingsHeader(0);

		private PromptingSettingsHeader(int variant) {
			hash = 0;
			this.variant = variant;
			this.value = null;
		}

		private PromptingSettingsHeader(int variant, Object value) {
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		private int hash;
		private readonly int variant;
		private readonly Object value;
	}
}
