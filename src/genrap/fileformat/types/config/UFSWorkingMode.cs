#pragma warning disable

using System;

using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;
using java.io;
using java.lang;
using java.util;
using schema.runtime.types;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using ocean.common;

namespace genrap.fileformat.types.config
{
	/// <summary>
	/// Typ reprezentujący możliwe tryby pracy funkcji UFS.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UFSWorkingMode : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(UFSWorkingMode));
		public const String TYPE_NAME = "UFSWorkingMode";
		private const int TYPE_HASH = 539744050;
		private int hash; // =0
		/// <summary>
		/// Value-less variants are singletons handed out by the create methods and by the
		/// constructor's done(). Variant number 4 is skipped here because custom always carries a
		/// payload and is built fresh each time.
		/// </summary>
		private static readonly UFSWorkingMode CONST_FULLEDIT = new UFSWorkingMode(0);
		private static readonly UFSWorkingMode CONST_WITHREADY = new UFSWorkingMode(1);
		private static readonly UFSWorkingMode CONST_READONLY = new UFSWorkingMode(2);
		private static readonly UFSWorkingMode CONST_ONLYUFN = new UFSWorkingMode(3);
		private static readonly UFSWorkingMode CONST_UNKNOWNVARIANT = new UFSWorkingMode(5);
		private readonly int variant;
		private readonly Object value;
	
		/// <summary>
		/// Constructor without value (wariant bezargumentowy)
		/// </summary>
		private UFSWorkingMode(int/*int*/ variant) {
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
	
		/// <summary>
		/// Constructor with value (wariant jednargunentowy)
		/// </summary>
		private UFSWorkingMode(int/*int*/ variant, Object value) {
			this.hash = 0;
			// Custom must carry a value. A null payload is rejected here, which keeps asCustom,
			// ToString and the hash from seeing a null for variant 4.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
	
		/// <summary>
		/// Funkcja tworzy UFSWorkingMode z wartością 'fullEdit'
		/// </summary>
		public static UFSWorkingMode createFullEdit() { return CONST_FULLEDIT; }
	
		/// <summary>
		/// Funkcja tworzy UFSWorkingMode z wartością 'withReady'
		/// </summary>
		public static UFSWorkingMode createWithReady() { return CONST_WITHREADY; }
	
		/// <summary>
		/// Funkcja tworzy UFSWorkingMode z wartością 'readOnly'
		/// </summary>
		public static UFSWorkingMode createReadOnly() { return CONST_READONLY; }
	
		/// <summary>
		/// Funkcja tworzy UFSWorkingMode z wartością 'onlyUFN'
		/// </summary>
		public static UFSWorkingMode createOnlyUFN() { return CONST_ONLYUFN; }
	
		/// <summary>
		/// Funkcja tworzy UFSWorkingMode z wariantem 'custom'.
		/// </summary>
		/// <param name="value">
		/// Opcje konfiguracji, określone przez użytkownika.
		/// </param>
		public static UFSWorkingMode createCustom(CustomOptions/*CustomOptions*/ value) { return new UFSWorkingMode(4, (Object)value); }
	
		/// <summary>
		/// Funkcja tworzy UFSWorkingMode z wartością 'unknownVariant'
		/// </summary>
		public static UFSWorkingMode createUnknownVariant() { return CONST_UNKNOWNVARIANT; }
	
		/// <summary>
		/// Konstrukcja typu custom, będąca uproszczoną wersją [[UFSWorkingMode.createCustom(CustomOptions)]].
		/// </summary>
		/// <param name="differentIconsForUFNames">
		/// Określa, czy dla UFN używane mają być odrębne ikony.
		/// </param>
		/// <param name="addUFNames">
		/// Określa sposób dodawania UFN.
		/// </param>
		/// <param name="isTreeEditable">
		/// Określa, czy drzewo wyników ma być edytowalne.
		/// </param>
		/// <param name="canEditUFNames">
		/// Określa, czy UFN mogą być edytowane.
		/// </param>
		/// <param name="useDefaultExprFormat">
		/// Określa, czy używany ma być domyślny format wyrażeń.
		/// </param>
		/// <param name="showUFNames">
		/// Określa sposób wyświetlania UFN.
		/// </param>
		/// <param name="showFun">
		/// Określa, czy wyświetlane mają być funkcje.
		/// </param>
		/// <param name="showStack">
		/// Określa, czy wyświetlany ma być stos.
		/// </param>
		/// <param name="showParams">
		/// Określa, czy parametry funkcji mają być wyświetlane i jeżeli tak, to w jaki sposób.
		/// </param>
		/// <param name="showUserDefRel">
		/// Określa sposób wyświetlania relacji zdefiniowanych przez użytkownika.
		/// </param>
		/// <param name="showUFExpr">
		/// Określa, czy UFExpression są wyświetlane.
		/// </param>
		/// <param name="showTypes">
		/// Określa, czy wyświetlane mają być typy.
		/// </param>
		/// <param name="confirmRemove">
		/// Określa, czy usuwanie ufn wymaga potwierdzenia.
		/// </param>
		/// <param name="showFuncHierarchy">
		/// Określa, czy wyświetlana ma być hierarchia funkcji.
		/// </param>
		public static UFSWorkingMode mkCustom(bool/*boolean*/ differentIconsForUFNames, AddUFNames/*AddUFNames*/ addUFNames, bool/*boolean*/ isTreeEditable, bool/*boolean*/ canEditUFNames, bool/*boolean*/ useDefaultExprFormat, ShowUFNames/*ShowUFNames*/ showUFNames, bool/*boolean*/ showFun, bool/*boolean*/ showStack, ShowParams/*ShowParams*/ showParams, ShowUserDefRel/*ShowUserDefRel*/ showUserDefRel, bool/*boolean*/ showUFExpr, bool/*boolean*/ showTypes, bool/*boolean*/ confirmRemove, bool/*boolean*/ showFuncHierarchy) { return UFSWorkingMode.createCustom(CustomOptions.create(differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat, showUFNames, showFun, showStack, showParams, showUserDefRel, showUFExpr, showTypes, confirmRemove, showFuncHierarchy)); }
	
		/// <summary>
		/// Does `this` represent `fullEdit` value?
		/// :: * -> #Bool$
		/// </summary>
		public virtual bool/*boolean*/ isFullEdit() { return variant == 0; }
	
		/// <summary>
		/// Does `this` represent `withReady` value?
		/// :: * -> #Bool$
		/// </summary>
		public virtual bool/*boolean*/ isWithReady() { return variant == 1; }
	
		/// <summary>
		/// Does `this` represent `readOnly` value?
		/// :: * -> #Bool$
		/// </summary>
		public virtual bool/*boolean*/ isReadOnly() { return variant == 2; }
	
		/// <summary>
		/// Does `this` represent `onlyUFN` value?
		/// :: * -> #Bool$
		/// </summary>
		public virtual bool/*boolean*/ isOnlyUFN() { return variant == 3; }
	
		/// <summary>
		/// Does `this` represent `custom` value?
		/// :: * -> #Bool$
		/// </summary>
		public virtual bool/*boolean*/ isCustom() { return variant == 4; }
	
		/// <summary>
		/// Unpack `custom` value
		/// :: * -> #CustomOptions$$
		/// </summary>
		public virtual CustomOptions/*CustomOptions*/ asCustom() {
			// Unpacking any variant other than custom fails here instead of returning a null
			// payload.
			SchemaException.ensure(isCustom());
			return (CustomOptions)value;
		}
	
		/// <summary>
		/// Does `this` represent `unknownVariant` value?
		/// :: * -> #Bool$
		/// </summary>
		public virtual bool/*boolean*/ isUnknownVariant() { return variant == 5; }
	
		/// <summary>
		/// Pattern match several cases
		/// </summary>
		public virtual void match() {
			if(isFullEdit()) return;
			if(isWithReady()) return;
			if(isReadOnly()) return;
			if(isOnlyUFN()) return;
			if(isCustom()) return;
			if(isUnknownVariant()) return;
			// Only reached if variant holds a number outside 0 to 5, which the private
			// constructors and factories never produce.
			throw Err.errM(this);
		}
	
		/// <summary>
		/// Pattern match with zero-depth unpacking several cases
		/// </summary>
		public virtual void matchUnpack() {
			if(isFullEdit()) return;
			if(isWithReady()) return;
			if(isReadOnly()) return;
			if(isOnlyUFN()) return;
			// Unpacks the custom payload so that a value of the wrong kind fails here; the result
			// is discarded.
			if(isCustom()) {
				/*custom_val*/asCustom();
			} else
			if(isUnknownVariant()) return;
			else throw Err.errM(this);
		}
	
		/// <summary>
		/// Zwraca tekstową reprezentację funkcji UFSWorkingMode.
		/// </summary>
		public override String/*String*/ ToString() {
			if(isFullEdit()) return "fullEdit";
			if(isWithReady()) return "withReady";
			if(isReadOnly()) return "readOnly";
			if(isOnlyUFN()) return "onlyUFN";
			// The payload's own text is nested, for example "custom(" + options text + ")".
			if(isCustom()) return "custom(" + asCustom() + ")";
			if(isUnknownVariant()) return "unknownVariant";
			throw SchemaException.err();
		}
	
		/// <summary>
		/// Sprawdza równość z innym UFSWorkingMode.
		/// </summary>
		public virtual bool/*boolean*/ eq(UFSWorkingMode/*UFSWorkingMode*/ obj) {
			if(obj == null) return false;
			// The value-less variants are shared singletons, so identity already settles equality
			// for them.
			if(this == obj) return true;
			if(variant != obj.variant) return false;
			// Variants without a value are equal by variant alone. Custom values compare through
			// the payload's own Equals, so two custom modes built separately with equal options
			// are equal.
			if(value == null? obj.value != null : obj.value == null || !value.Equals(obj.value)) return false;
			return true;
		}
	
		/// <summary>
		/// Sprawdza ogólną równość z innym obiektem.
		/// </summary>
		public override bool/*boolean*/ Equals(Object obj) { return obj is UFSWorkingMode && eq((UFSWorkingMode)obj); }
	
		/// <summary>
		/// Oblicza hash z funkcji UFSWorkingMode.
		/// </summary>
		public override int/*int*/ GetHashCode() {
			// Caches the hash lazily. This is correct only because variant and value are readonly,
			// and a racing thread at worst computes the same number again.
			if(hash == 0) {
				// Mixes the variant tag into the hash; for example, variant 4 (custom) gives 4 *
				// (4 - 79) + 1601 = 1301, and variant 0 (fullEdit) gives exactly 1601.
				int/*int*/ acc1 = variant * (variant - 79) + 1601;
				// Only custom carries a value. Every other variant XORs in TYPE_HASH instead, so
				// value-less variants still differ from each other through their tag term.
				if(value != null) acc1 ^= value is String? StringImpl.hashCode((String)value) : ObjectImpl.hashCode(value); else acc1 ^= TYPE_HASH;
				// A result of 0 would be taken as "not yet computed" and recomputed on every call,
				// so 0 is replaced by TYPE_HASH.
				hash = acc1 != 0? acc1 : TYPE_HASH;
			}
			return hash;
		}
	
		/// <summary>
		/// Udostępnia schematowy traverser dla struktury danych.
		/// </summary>
		public virtual SchemaTraverser/*SchemaTraverser*/ traverser() {
			// The traverser reads this value through ValueTraverser. Variant names there must
			// match the ones accepted by Constr.VariantBuilder.
			return new SchemaTraverser/*SchemaTraverser*/(new ValueTraverser(this));
		}
	
		[JavaFlags(25)]
		public static Constr constructor() { return new Constr(); }
	
		/// <summary>
		/// One-shot builder. Exactly one variant name is chosen, then done() builds the value once,
		/// then dispose() hands it out.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			private CustomOptions.Constr/*CustomOptions.Constr*/ customConstr; // =null
			/// <summary>
			/// -1 means no variant has been chosen yet. Both variant methods require this state, so
			/// a second choice fails.
			/// </summary>
			private int/*int*/ chosen; // =-1
			private UFSWorkingMode resultOrNull; // =null
	
			[JavaFlags(2)]
			public Constr() {
				this.customConstr = null;
				this.chosen = -1;
				this.resultOrNull = null;
			}
	
			public virtual UntypedConstr/*UntypedConstr*/ asUntyped() {
				return new UntypedConstr/*UntypedConstr*/(new VariantBuilder(this));
			}
	
			public virtual UFSWorkingMode dispose() {
				// Calling dispose() before done() fails because no result exists yet.
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}
	
			[JavaFlags(4227073)]
			public override String/*String*/ ToString() { return ObjectImpl.jloToString(this); }
	
			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			public class VariantBuilder : VariantConstr
			{
				private Constr owner;
	
				public VariantBuilder(Constr owner) {
					this.owner = owner;
				}
	
				/// <summary>
				/// Only custom has a payload, so only custom is accepted here. The nested
				/// CustomOptions builder it returns must be finished before done() is called, or
				/// its dispose() will fail in case 4.
				/// </summary>
				public virtual UntypedConstr/*UntypedConstr*/ typedVariantConstr(String/*String*/ variantName) {
					SchemaException.ensure(owner.chosen == -1);
					if(variantName.Equals("custom")) {
						owner.chosen = 4;
						owner.customConstr = CustomOptions.constructor();
						return owner.customConstr.asUntyped();
					}
					throw SchemaException.err();
				}
	
				/// <summary>
				/// Accepts only the value-less variant names. Passing "custom" here fails, because
				/// custom must go through typedVariantConstr.
				/// </summary>
				public virtual void untypedVariantConstr(String/*String*/ variantName) {
					SchemaException.ensure(owner.chosen == -1);
					if(variantName.Equals("fullEdit")) owner.chosen = 0;
					else if(variantName.Equals("withReady")) owner.chosen = 1;
					else if(variantName.Equals("readOnly")) owner.chosen = 2;
					else if(variantName.Equals("onlyUFN")) owner.chosen = 3;
					else if(variantName.Equals("unknownVariant")) owner.chosen = 5;
					else throw SchemaException.err();
				}
	
				public virtual void done() {
					// done() may run only once per builder.
					SchemaException.ensure(owner.resultOrNull == null);
					switch(owner.chosen) {
						case 0: owner.resultOrNull = UFSWorkingMode.createFullEdit(); break;
						case 1: owner.resultOrNull = UFSWorkingMode.createWithReady(); break;
						case 2: owner.resultOrNull = UFSWorkingMode.createReadOnly(); break;
						case 3: owner.resultOrNull = UFSWorkingMode.createOnlyUFN(); break;
						case 4: owner.resultOrNull = UFSWorkingMode.createCustom(owner.customConstr.dispose()); break;
						case 5: owner.resultOrNull = UFSWorkingMode.createUnknownVariant(); break;
						// Reached when done() is called without any variant having been chosen.
						default: throw SchemaException.err();
					}
				}
			}
		}
	
		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		public class ValueTraverser : VariantTraverser
		{
			private UFSWorkingMode owner;
	
			public ValueTraverser(UFSWorkingMode owner) {
				this.owner = owner;
			}
	
			/// <summary>
			/// Returns null for every variant with no payload; only custom yields a nested
			/// traverser.
			/// </summary>
			public virtual SchemaTraverser/*SchemaTraverser*/ tryGetValue() {
				if(owner.isFullEdit()) return null;
				if(owner.isWithReady()) return null;
				if(owner.isReadOnly()) return null;
				if(owner.isOnlyUFN()) return null;
				if(owner.isCustom()) return owner.asCustom().traverser();
				if(owner.isUnknownVariant()) return null;
				throw SchemaException.err();
			}
	
			/// <summary>
			/// These names must stay identical to ToString's variant words and to the names
			/// VariantBuilder accepts, or round-tripping through schema tooling breaks.
			/// </summary>
			public virtual String/*String*/ getVariantName() {
				if(owner.isFullEdit()) return "fullEdit";
				if(owner.isWithReady()) return "withReady";
				if(owner.isReadOnly()) return "readOnly";
				if(owner.isOnlyUFN()) return "onlyUFN";
				if(owner.isCustom()) return "custom";
				if(owner.isUnknownVariant()) return "unknownVariant";
				throw SchemaException.err();
			}
		}
	}
}
