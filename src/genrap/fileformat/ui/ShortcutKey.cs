/*
 * Holds an immutable keyboard shortcut made of alt, ctrl and shift flags plus a non-null
 * SpecialKey, with schema support for reading it and building it back. Values come from create or
 * from the copy-style setters, and each returns a new instance. FieldsTraverser exposes the four
 * fields by index 0 to 3. The nested Constr builds an instance by handing out one sub-constructor
 * per field in that same order, finishing each before opening the next. Equality compares all four
 * fields, and the hash is computed once and cached.
 */
using System;
using System.ComponentModel;
using genrap;
using com.ms.vjsharp.lang;
using com.ms.vjsharp;
using com;
using com.ms;
#pragma warning disable CA0005
#pragma warning disable 109
#pragma warning disable 1710
#pragma warning disable 168

namespace genrap.fileformat.ui {
	using java.lang;
	using schema.runtime;
	using schema.runtime.err;
	using schema.runtime.@internal;
	using schema.runtime.@internal.datatypes;
	using schema.runtime.accessors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.accessors.constructors;
	using com.ms.vjsharp.cor;
	using schema.runtime.datatypes;


	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ShortcutKey : ImmObject {
		/// <summary>
		/// Field type names in field order alt, ctrl, shift, key; the lambda maps a field index to
		/// its entry, so indexes match those used by FieldsTraverser and Constr.
		/// </summary>
		public static readonly schema.runtime.types.Schema SCHEMA;
		public const  string TYPE_NAME = "ShortcutKey";

		static ShortcutKey() {
			SCHEMA = schema.runtime.types.Schema.create((Func<int, string>) (n => new string[] { "bool", "bool", "bool", "^SpecialKey" }[n])
			);
		}
		const int TYPE_HASH = -1210629095;

		/// <summary>
		/// Cached hash; 0 means not yet computed, which is why GetHashCode never stores 0.
		/// </summary>
		private int hash;
		private readonly bool alt;
		private readonly bool ctrl;
		private readonly bool shift;
		private readonly SpecialKey key;

		private ShortcutKey( bool alt, bool ctrl, bool shift, SpecialKey key) {
			hash = 0;
			this.alt = alt;
			this.ctrl = ctrl;
			this.shift = shift;
			this.key = key;
		}
		/// <summary>
		/// Only key is checked: a null key fails ensure before any instance exists, so every
		/// instance built here has a key.
		/// </summary>
		public static ShortcutKey create(bool alt, bool ctrl, bool shift, SpecialKey key) {
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(key != null);
			return new ShortcutKey(alt, ctrl, shift, key);
		}

		public virtual bool getAlt(
			) {
			return alt;
		}
		public virtual bool getCtrl(
			) {
			return ctrl;
		}
		public virtual bool getShift(
			) {
			return shift;
		}
		public virtual SpecialKey getKey(
			) {
			return key;
		}

		/// <summary>
		/// Each setter copies the other three fields into a new instance and leaves the receiver
		/// unchanged; setKey also rejects a null key.
		/// </summary>
		public virtual ShortcutKey setAlt(bool alt) {
			SchemaException.ensure(true);
			return new ShortcutKey(alt, ctrl, shift, key);
		}
		public virtual ShortcutKey setCtrl(bool ctrl) {
			SchemaException.ensure(true);
			return new ShortcutKey(alt, ctrl, shift, key);
		}
		public virtual ShortcutKey setShift(bool shift) {
			SchemaException.ensure(true);
			return new ShortcutKey(alt, ctrl, shift, key);
		}
		public virtual ShortcutKey setKey(SpecialKey key) {
			SchemaException.ensure(key != null);
			return new ShortcutKey(alt, ctrl, shift, key);
		}

		public override bool Equals(object obj) {
			return obj is ShortcutKey && eq((ShortcutKey) obj);
		}
		/// <summary>
		/// Returns true at once for the same reference; otherwise all four fields must match,
		/// checked in field order and stopping at the first difference.
		/// </summary>
		public virtual bool eq(ShortcutKey obj) {
			if (obj == null) return false;
			if (this == obj) return true;
			return eqAlt(this, obj)
			    && eqCtrl(this, obj)
			    && eqShift(this, obj)
			    && eqKey(this, obj);
		}
		private static bool eqAlt(ShortcutKey o1, ShortcutKey o2) {
			bool v1 = o1.getAlt();
			bool v2 = o2.getAlt();
			return v1 == v2;
		}
		private static bool eqCtrl(ShortcutKey o1, ShortcutKey o2) {
			bool v1 = o1.getCtrl();
			bool v2 = o2.getCtrl();
			return v1 == v2;
		}
		private static bool eqShift(ShortcutKey o1, ShortcutKey o2) {
			bool v1 = o1.getShift();
			bool v2 = o2.getShift();
			return v1 == v2;
		}
		private static bool eqKey(ShortcutKey o1, ShortcutKey o2) {
			SpecialKey v1 = o1.getKey();
			SpecialKey v2 = o2.getKey();
			// Two null keys count as equal and one null key as unequal; otherwise SpecialKey.eq
			// decides.
			if (v1 == null ? v2 != null : (v2 == null || !v1.eq(v2))) return false;
			return true;
		}

		public override string ToString() {
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("alt=" );
			sb.append(getAlt());
			sb.append(", ");
			sb.append("ctrl=" );
			sb.append(getCtrl());
			sb.append(", ");
			sb.append("shift=" );
			sb.append(getShift());
			sb.append(", ");
			sb.append("key=" );
			sb.append((object) getKey());
			sb.append("}");
			return sb.ToString();
		}

		/// <summary>
		/// Folds each field into TYPE_HASH by XOR: each flag adds one of two distinct constants
		/// depending on its value, and the key adds its own hash plus a constant. A result of 0 is
		/// replaced by TYPE_HASH, so the cache check above never has to recompute.
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0) {
				int hash_ = TYPE_HASH;
				hash_ ^= alt ? 1227371097 : -1227371098;
				hash_ ^= ctrl ? -606134341 : 606134340;
				hash_ ^= shift ? -1595885262 : 1595885261;
				hash_ ^= key.GetHashCode() + 1227380495;
				hash = 0 != hash_ ? hash_ : TYPE_HASH;
			}
			return hash;
		}

		public virtual SchemaTraverser traverser() {
			return new SchemaTraverser(new FieldsTraverser(this));
		}

		[JavaFlags(25)]
		public static Constr constructor() {
			return new Constr();
		}
		/// <summary>
		/// Builds a ShortcutKey field by field: call nextFieldConstr exactly four times, fill each
		/// returned sub-constructor, then call done, then dispose. Values reach the *Val fields
		/// only when each sub-constructor is finished.
		/// </summary>
		[JavaFlags(41)]
		public class Constr {
			/// <summary>
			/// next counts the fields opened so far (0 to 4); isDone is set once by done and must
			/// be set before dispose.
			/// </summary>
			private int next;
			private bool isDone;
			private SimpleConstr altConstrOrNull;
			private SimpleConstr ctrlConstrOrNull;
			private SimpleConstr shiftConstrOrNull;
			private SpecialKey.Constr keyConstrOrNull;
			private bool altVal;
			private bool ctrlVal;
			private bool shiftVal;
			private SpecialKey keyVal;

			[JavaFlags(2)]
			public Constr() {
				next = 0;
				isDone = false;
				altConstrOrNull = null;
				ctrlConstrOrNull = null;
				shiftConstrOrNull = null;
				keyConstrOrNull = null;
			}
			public virtual UntypedConstr asUntyped() {
				return new UntypedConstr(new FieldsConstr(this));
			}
			public virtual ShortcutKey dispose() {
				SchemaException.ensure(isDone);
				return ShortcutKey.create(
					altVal,
					ctrlVal,
					shiftVal,
					keyVal
				);
			}
			[JavaFlags(32)]
			[InnerAttribute]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class FieldsConstr : StructConstr {
				[EditorBrowsable(EditorBrowsableState.Never)][JavaFlags(32770)]
				private Constr owner;

				/// <summary>
				/// Finishes the sub-constructor opened by the previous nextFieldConstr call, chosen
				/// by next minus 1, and clears it. Example: on the third nextFieldConstr call next
				/// is 2, so case 1 stores the ctrl value; on the first call next is 0 and case -1
				/// does nothing.
				/// </summary>
				private void disposePrevious() {
					switch (owner.next - 1) {
						case -1:
						break;
						case 0:
						SchemaException.ensure(owner.altConstrOrNull != null);
						owner.altVal = owner.altConstrOrNull.dispose().asBool();
						owner.altConstrOrNull = null;
						break;
						case 1:
						SchemaException.ensure(owner.ctrlConstrOrNull != null);
						owner.ctrlVal = owner.ctrlConstrOrNull.dispose().asBool();
						owner.ctrlConstrOrNull = null;
						break;
						case 2:
						SchemaException.ensure(owner.shiftConstrOrNull != null);
						owner.shiftVal = owner.shiftConstrOrNull.dispose().asBool();
						owner.shiftConstrOrNull = null;
						break;
						case 3:
						SchemaException.ensure(owner.keyConstrOrNull != null);
						owner.keyVal = owner.keyConstrOrNull.dispose();
						owner.keyConstrOrNull = null;
						break;
						default:
						throw SchemaException.err();
					}
				}
				/// <summary>
				/// Closes the previous field before opening the one at index next, then advances
				/// next; a fifth call reaches the throw.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr() {
					disposePrevious();
					switch (owner.next++) {
						case 0:
						owner.altConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(owner.altConstrOrNull);
						case 1:
						owner.ctrlConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(owner.ctrlConstrOrNull);
						case 2:
						owner.shiftConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(owner.shiftConstrOrNull);
						case 3:
						owner.keyConstrOrNull = genrap.fileformat.ui.SpecialKey.constructor();
						return owner.keyConstrOrNull.asUntyped();
					}
					throw SchemaException.err();
				}
				/// <summary>
				/// All four fields are required, so both skip methods end in an exception.
				/// </summary>
				public virtual void skipNextOptField() {
					disposePrevious();
					owner.next++;
					throw SchemaException.err();
				}
				public virtual void skipNextDefField() {
					throw SchemaException.err();
				}
				/// <summary>
				/// Needs exactly four opened fields and no earlier done; the final disposePrevious
				/// stores the key, which is finished only here.
				/// </summary>
				public virtual void done() {
					SchemaException.ensure(!owner.isDone);
					SchemaException.ensure(owner.next == 4);
					disposePrevious();
					owner.isDone = true;
				}
				public FieldsConstr(Constr a) {
					owner = a;
				}
				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public new virtual object MemberwiseClone() {
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				[JavaFlags(4227073)]
				public override string ToString() {
					return ObjectImpl.jloToString(this);
				}
			}
		}

		[JavaFlags(32)]
		[InnerAttribute]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		public class FieldsTraverser : StructTraverser {
			[EditorBrowsable(EditorBrowsableState.Never)][JavaFlags(32770)]
			private ShortcutKey owner;
			/// <summary>
			/// Indexes 0 to 2 wrap the flags as simple bool values, index 3 hands over to the key's
			/// own traverser, and any other index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex) {
				switch (fieldIndex) {
				case 0:
				return new SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(owner.getAlt()));
				case 1:
				return new SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(owner.getCtrl()));
				case 2:
				return new SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(owner.getShift()));
				case 3:
				return owner.getKey().traverser();
				}
				throw SchemaException.err();
			}
			/// <summary>
			/// No field of this type has a default, so this returns false for every index.
			/// </summary>
			public virtual bool isDefault(int fieldIndex) {
				return false;
			}
			public FieldsTraverser(ShortcutKey a) {
				owner = a;
			}
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public new virtual object MemberwiseClone() {
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override string ToString() {
				return ObjectImpl.jloToString(this);
			}
		}
	}
} // namespace genrap.fileformat.ui
