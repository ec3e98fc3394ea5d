/*
 * Represents a three-way result: a key variant carrying a RegistrationKey, or one of the valueless
 * variants error and wrongKey, numbered 0, 1 and 2 in variant. The two valueless variants are
 * shared static instances, while createKey and mkKey allocate a new option around a key.
 * OptionTraverser reports the variant name and, for key only, the key's traverser. Constr rebuilds
 * an option from a variant name and hands the key's contents to RegistrationKey.Constr.
 */
using System;
using java.io;
using java.lang;
using ocean.common;
using schema.runtime;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using Type = System.Type;

namespace genrap.registration.types
{
	public class RegistrationKeyOption : ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RegistrationKeyOption));

		public const string TYPE_NAME = "RegistrationKeyOption";

		private const int TYPE_HASH = -1841703205;

		private int hash;

		/// <summary>
		/// Shared instances for the valueless variants; createError and createWrongKey return these
		/// instead of allocating.
		/// </summary>
		private static readonly RegistrationKeyOption CONST_ERROR = new RegistrationKeyOption(1);

		private static readonly RegistrationKeyOption CONST_WRONGKEY = new RegistrationKeyOption(2);

		/// <summary>
		/// 0 is key, 1 is error and 2 is wrongKey; value is non-null only for 0.
		/// </summary>
		private readonly int variant;

		private readonly object value;

		private RegistrationKeyOption(int variant) {
			hash = 0;
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// Called only by createKey; a null key is rejected.
		/// </summary>
		private RegistrationKeyOption(int variant, object value) {
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static RegistrationKeyOption createKey(RegistrationKey value) {
			return new RegistrationKeyOption(0, value);
		}

		public static RegistrationKeyOption createError() {
			return CONST_ERROR;
		}

		public static RegistrationKeyOption createWrongKey() {
			return CONST_WRONGKEY;
		}

		/// <summary>
		/// Builds the key and wraps it in one step, keeping RegistrationKey.create's null checks.
		/// </summary>
		public static RegistrationKeyOption mkKey(string name, string address, int licenceNumber, RegistrationDate registrationDate, RegistrationKeyType keyType) {
			return createKey(RegistrationKey.create(name, address, licenceNumber, registrationDate, keyType));
		}

		public virtual bool isKey() {
			return (variant == 0);
		}

		/// <summary>
		/// Throws a SchemaException unless this is the key variant.
		/// </summary>
		public virtual RegistrationKey asKey() {
			SchemaException.ensure(isKey());
			return (RegistrationKey)value;
		}

		public virtual bool isError() {
			return (variant == 1);
		}

		public virtual bool isWrongKey() {
			return (variant == 2);
		}

		/// <summary>
		/// Only a variant outside 0 to 2 reaches Err.errM; the three recognised branches do
		/// nothing.
		/// </summary>
		public virtual void match() {
			if (isKey()) {
			}
			else if (isError()) {
			}
			else if (isWrongKey()) {
			}
			else {
				throw Err.errM(this);
			}
		}

		public virtual void matchUnpack() {
			if (isKey()) {
				asKey();
			}
			else if (isError()) {
			}
			else if (isWrongKey()) {
			}
			else {
				throw Err.errM(this);
			}
		}

		public override string ToString() {
			if (isKey()) {
				return new StringBuffer().append("key(").append((object)asKey()).append(")").ToString();
			}
			if (isError()) {
				return "error";
			}
			if (isWrongKey()) {
				return "wrongKey";
			}
			throw SchemaException.err();
		}

		/// <summary>
		/// Options are equal when their variants match and their values are Equals-equal or both
		/// null, as for error and wrongKey; for key this reaches RegistrationKey's field-by-field
		/// comparison.
		/// </summary>
		public virtual bool eq(RegistrationKeyOption obj) {
			if (null == obj) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			return (variant == obj.variant && (((value != null) ? value.Equals(obj.value) : (obj.value == null))) && true);
		}

		public override bool Equals(object obj) {
			return (obj is RegistrationKeyOption && eq((RegistrationKeyOption)obj));
		}

		/// <summary>
		/// The seed is variant * (variant - 79) + 1601: 1601 for key, 1523 for error and 1447 for
		/// wrongKey. Valueless variants XOR in TYPE_HASH and key XORs in the key's own hash. A zero
		/// result is replaced by TYPE_HASH so the cached sentinel stays 0.
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0) {
				int h = variant * (variant - 79) + 1601;
				if (value == null) {
					h ^= TYPE_HASH;
				}
				else {
					Type c = value.GetType();
					h ^= (c == typeof(string)) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : value.GetHashCode();
				}
				hash = (h == 0) ? TYPE_HASH : h;
			}
			return hash;
		}

		public virtual SchemaTraverser traverser() {
			return new SchemaTraverser(new OptionTraverser(this));
		}

		public class OptionTraverser : VariantTraverser
		{
			private readonly RegistrationKeyOption option;

			public OptionTraverser(RegistrationKeyOption option) {
				this.option = option;
			}

			/// <summary>
			/// Only key has a payload to walk; error and wrongKey yield null rather than a
			/// traverser.
			/// </summary>
			public virtual SchemaTraverser tryGetValue() {
				if (option.isKey()) {
					return option.asKey().traverser();
				}
				if (option.isError()) {
					return null;
				}
				if (option.isWrongKey()) {
					return null;
				}
				throw SchemaException.err();
			}

			/// <summary>
			/// These names match the ones ChoiceConstr accepts, so traversal and construction use
			/// the same vocabulary.
			/// </summary>
			public virtual string getVariantName() {
				if (option.isKey()) {
					return "key";
				}
				if (option.isError()) {
					return "error";
				}
				if (option.isWrongKey()) {
					return "wrongKey";
				}
				throw SchemaException.err();
			}
		}

		public class Constr
		{
			private RegistrationKey.Constr keyConstr = null;

			/// <summary>
			/// Stays -1 until a variant is chosen, then holds the variant number, which done maps
			/// back to an option.
			/// </summary>
			private int chosen = -1;

			private RegistrationKeyOption resultOrNull = null;

			public virtual UntypedConstr asUntyped() {
				return new UntypedConstr(new ChoiceConstr(this));
			}

			/// <summary>
			/// Available only after ChoiceConstr.done has set the result.
			/// </summary>
			public virtual RegistrationKeyOption dispose() {
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}

			public class ChoiceConstr : VariantConstr
			{
				private readonly Constr owner;

				public ChoiceConstr(Constr owner) {
					this.owner = owner;
				}

				/// <summary>
				/// Only key has contents to build, so it is the only name accepted here, and the
				/// returned constructor must be completed before done. Choosing a second time
				/// throws because chosen is no longer -1.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(string variantName) {
					SchemaException.ensure(owner.chosen == -1);
					if (variantName.Equals("key")) {
						owner.chosen = 0;
						owner.keyConstr = RegistrationKey.constructor();
						return owner.keyConstr.asUntyped();
					}
					throw SchemaException.err();
				}

				/// <summary>
				/// Selects a valueless variant by name; any other name, key included, throws.
				/// </summary>
				public virtual void untypedVariantConstr(string variantName) {
					SchemaException.ensure(owner.chosen == -1);
					if (variantName.Equals("error")) {
						owner.chosen = 1;
					}
					else if (variantName.Equals("wrongKey")) {
						owner.chosen = 2;
					}
					else {
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// Builds the result once, and a second call throws. For key, keyConstr.dispose
				/// requires that the nested builder finished all five fields; with no variant
				/// chosen the default branch throws.
				/// </summary>
				public virtual void done() {
					SchemaException.ensure(owner.resultOrNull == null);
					switch (owner.chosen) {
						case 0: {
							owner.resultOrNull = RegistrationKeyOption.createKey(owner.keyConstr.dispose());
						}
						break;
						case 1: {
							owner.resultOrNull = RegistrationKeyOption.createError();
						}
						break;
						case 2: {
							owner.resultOrNull = RegistrationKeyOption.createWrongKey();
						}
						break;
						default:
							throw SchemaException.err();
					}
				}
			}
		}


		public static RegistrationKeyOption.Constr constructor() {
			return new Constr();
		}
	}
}
