/*
 * Holds one immutable clipboard value as a tagged union. An integer tag from 0 to 5 selects empty,
 * content, cutPar, entity, attribute or value, and a single object field carries that variant's
 * payload, or null for empty. Factory methods set the tag, the is/as pairs test it and cast the
 * payload, and equality, hashing and text all branch on the same tag. The nested Constr builds an
 * instance through the schema runtime's untyped constructor protocol. VariantTraverserImpl walks
 * an existing instance by naming its variant and handing over the payload's traverser.
 */
namespace genrap.fileformatold.types.clipboard {
	using System;
	using System.ComponentModel;
	using java.lang;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.@internal;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.@internal.datatypes;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using genrap.fileformatold.types.clipboard;
	using genrap.fileformatold.types.datatypes;
	using genrap.fileformatold.types.document;
	using genrap.fileformatold.types.erschema;
	using ocean.common;
	using schema.runtime.types;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSClipboardOld : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Declares the variant names in the same order as the integer tags used below, so empty is
		/// 0 and value is 5. Each payload variant names its payload type, and the c entry names
		/// this class.
		/// </summary>
		public static readonly schema.runtime.types.Schema SCHEMA = schema.runtime.types.Schema.createOrGet(new object[] {
				new object[] {
					"variant",
					"empty"
				},
			new object[] {
					"variant",
					"content",
					"p",
					"genrap.fileformatold.types.clipboard.ContentClipboard"
				},
			new object[] {
					"variant",
					"cutPar",
					"p",
					"genrap.fileformatold.types.clipboard.CutParClipboard"
				},
			new object[] {
					"variant",
					"entity",
					"p",
					"genrap.fileformatold.types.erschema.EntityRef"
				},
			new object[] {
					"variant",
					"attribute",
					"p",
					"genrap.fileformatold.types.clipboard.AttributeClipboard"
				},
			new object[] {
					"variant",
					"value",
					"p",
					"genrap.fileformatold.types.datatypes.DataType"
				},
			new object[] {
					"c",
					"genrap.fileformatold.types.clipboard.RSClipboardOld"
				}});

		public const string TYPE_NAME = "RSClipboardOld";
		private const int TYPE_HASH = -242127470;
		/// <summary>
		/// Cached hash code. Zero means not yet computed, which is why GetHashCode never stores
		/// zero.
		/// </summary>
		private int hash;
		/// <summary>
		/// Shared instance returned for every empty clipboard, so empty values carry no payload and
		/// compare equal by reference.
		/// </summary>
		private static readonly RSClipboardOld CONST_EMPTY = new RSClipboardOld(0);
		/// <summary>
		/// Tag from 0 to 5 in the schema's variant order; only the private constructors set it.
		/// </summary>
		private readonly int variant;
		private readonly object value;

		private RSClipboardOld(int variant) {
			hash = 0;
			this.variant = variant;
			value = null;
		}

		/// <summary>
		/// Payload variants reject a null value, so a null payload occurs only with tag 0.
		/// </summary>
		private RSClipboardOld(int variant, object value) {
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static RSClipboardOld createEmpty() {
			return genrap.fileformatold.types.clipboard.RSClipboardOld.CONST_EMPTY;
		}

		public static RSClipboardOld createContent(ContentClipboard value) {
			return new RSClipboardOld(1, value);
		}

		public static RSClipboardOld createCutPar(CutParClipboard value) {
			return new RSClipboardOld(2, value);
		}

		public static RSClipboardOld createEntity(EntityRef value) {
			return new RSClipboardOld(3, value);
		}

		public static RSClipboardOld createAttribute(AttributeClipboard value) {
			return new RSClipboardOld(4, value);
		}

		public static RSClipboardOld createValue(DataType value) {
			return new RSClipboardOld(5, value);
		}

		/// <summary>
		/// These builders wrap their arguments in the payload type first and then tag it, so
		/// callers need not create ContentClipboard, CutParClipboard or AttributeClipboard
		/// themselves.
		/// </summary>
		public static RSClipboardOld mkContent(ClipboardDataContextOld context, RSContent content) {
			return RSClipboardOld.createContent(ContentClipboard.create(context, content));
		}

		public static RSClipboardOld mkCutPar(ClipboardDataContextOld context, RSContent content) {
			return RSClipboardOld.createCutPar(CutParClipboard.create(context, content));
		}

		public static RSClipboardOld mkAttribute(EntityRef entity, AttrRef attribute) {
			return RSClipboardOld.createAttribute(AttributeClipboard.create(entity, attribute));
		}

		public virtual bool isEmpty() {
			return this.variant == 0;
		}

		public virtual bool isContent() {
			return this.variant == 1;
		}

		/// <summary>
		/// Each asX accessor fails through SchemaException.ensure unless the tag matches, and only
		/// then casts the payload; check the matching isX first.
		/// </summary>
		public virtual ContentClipboard asContent() {
			SchemaException.ensure(this.isContent());
			return ((ContentClipboard)(this.value));
		}


		public virtual bool isCutPar() {
			return this.variant == 2;
		}

		public virtual CutParClipboard asCutPar() {
			SchemaException.ensure(this.isCutPar());
			return ((CutParClipboard)(this.value));
		}


		public virtual bool isEntity() {
			return this.variant == 3;
		}

		public virtual EntityRef asEntity() {
			SchemaException.ensure(this.isEntity());
			return ((EntityRef)(this.value));
		}


		public virtual bool isAttribute() {
			return this.variant == 4;
		}

		public virtual AttributeClipboard asAttribute() {
			SchemaException.ensure(this.isAttribute());
			return ((AttributeClipboard)(this.value));
		}


		public virtual bool isValue() {
			return this.variant == 5;
		}

		public virtual DataType asValue() {
			SchemaException.ensure(this.isValue());
			return ((DataType)(this.value));
		}

		/// <summary>
		/// Every known tag has an empty branch, so this only throws, via Err.errM, when the tag
		/// lies outside 0 to 5.
		/// </summary>
		public virtual void match() {
			if(this.isEmpty()) {
			} else if(this.isContent()) {
			} else if(this.isCutPar()) {
			} else if(this.isEntity()) {
			} else if(this.isAttribute()) {
			} else if(this.isValue()) {
			} else {
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// Works like match but also calls each payload accessor, so a payload whose runtime type
		/// differs from its tag fails here with a cast error.
		/// </summary>
		public virtual void matchUnpack() {
			if(this.isEmpty()) {
			} else if(this.isContent()) {
				this.asContent();
			} else if(this.isCutPar()) {
				this.asCutPar();
			} else if(this.isEntity()) {
				this.asEntity();
			} else if(this.isAttribute()) {
				this.asAttribute();
			} else if(this.isValue()) {
				this.asValue();
			} else {
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// Produces the variant name, and for payload variants adds the payload's own text in
		/// parentheses. For example, the result is empty or entity(x).
		/// </summary>
		public override string ToString() {
			if(this.isEmpty()) {
				return "empty";
			} else if(this.isContent()) {
				return new StringBuffer().append("content(").append(this.asContent()).append(")").ToString();
			} else if(this.isCutPar()) {
				return new StringBuffer().append("cutPar(").append(this.asCutPar()).append(")").ToString();
			} else if(this.isEntity()) {
				return new StringBuffer().append("entity(").append(this.asEntity()).append(")").ToString();
			} else if(this.isAttribute()) {
				return new StringBuffer().append("attribute(").append(this.asAttribute()).append(")").ToString();
			} else if(this.isValue()) {
				return new StringBuffer().append("value(").append(this.asValue()).append(")").ToString();
			} else {
				throw SchemaException.err();
			}
		}

		/// <summary>
		/// Two clipboards are equal when they are the same object, or when they share the tag and
		/// either both payloads are null or the payloads are Equals. A null argument is never
		/// equal.
		/// </summary>
		public virtual bool eq(RSClipboardOld obj) {
			return obj != null && (this == obj || (this.variant == obj.variant && (this.value == null?obj.value == null:obj.value != null && this.value.Equals(obj.value))));
		}

		public override bool Equals(object obj) {
			return obj is RSClipboardOld && this.eq((RSClipboardOld)(obj));
		}

		public override int GetHashCode() {
			if(this.hash == 0) {
				// Mixes in the tag first. Tag 0 gives 1601, tag 1 gives 1*(1-79)+1601 = 1523, and
				// tag 5 gives 5*(5-79)+1601 = 1231.
				int result = this.variant*(this.variant - 79) + 1601;
				if(this.value != null) {
					object current = this.value;
					// Strings hash through StringImpl and other payloads through ObjectImpl, and
					// that hash is XORed into the tag part.
					result = result^(current is string?StringImpl.hashCode((string)current):ObjectImpl.hashCode(current));
				} else {
					// Only the empty variant reaches this branch, so it hashes as 1601 XOR
					// TYPE_HASH.
					result^=TYPE_HASH;
				}
				// A zero result is replaced by TYPE_HASH, because zero is the not-yet-computed
				// marker and would otherwise force recomputation on every call.
				this.hash = result != 0?result:TYPE_HASH;
			}
			return this.hash;
		}

		/// <summary>
		/// Wraps this value so generic schema code can read the variant name and payload without
		/// knowing this type.
		/// </summary>
		public virtual SchemaTraverser traverser() {
			return new SchemaTraverser(new VariantTraverserImpl(this));
		}

		[JavaFlags(25)]
		public static RSClipboardOld.Constr constructor() {
			return new RSClipboardOld.Constr();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Builder driven by the schema runtime. Exactly one variant is chosen through
		/// VariantConstrImpl and the payload's own builder is filled in. Then done turns it into a
		/// result, and dispose hands that result out.
		/// </summary>
		[JavaFlags(41)]
		public class Constr {
			private ContentClipboard.Constr contentConstr;
			private CutParClipboard.Constr cutParConstr;
			private EntityRef.Constr entityConstr;
			private AttributeClipboard.Constr attributeConstr;
			private DataType.Constr valueConstr;
			/// <summary>
			/// Stays -1 until a variant is chosen, then holds the chosen variant's tag using the
			/// same numbering as RSClipboardOld.
			/// </summary>
			private int chosen;
			/// <summary>
			/// Stays null until done has run, so dispose fails if it is called earlier.
			/// </summary>
			private RSClipboardOld resultOrNull;
			[JavaFlags(2)]
			public Constr() {
				this.contentConstr = null;
				this.cutParConstr = null;
				this.entityConstr = null;
				this.attributeConstr = null;
				this.valueConstr = null;
				this.chosen = -1;
				this.resultOrNull = null;
			}


			public virtual UntypedConstr asUntyped() {
				return new UntypedConstr(new VariantConstrImpl(this));
			}

			public virtual RSClipboardOld dispose() {
				SchemaException.ensure(this.resultOrNull != null);
				return this.resultOrNull;
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone() {
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString() {
				return ObjectImpl.jloToString(this);
			}

			[JavaFlags(32)]
			[InnerAttribute]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			public class VariantConstrImpl : VariantConstr {
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private RSClipboardOld.Constr owner;
				/// <summary>
				/// Chooses a variant that carries a payload and returns the untyped builder for
				/// that payload, which the caller must fill before calling done. A second choice
				/// fails the chosen == -1 check, and an unknown name, including empty, throws.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(string variantName) {
					SchemaException.ensure(this.owner.chosen == -1);
					if(StringImpl.equals(variantName, "content")) {
						this.owner.chosen = 1;
						this.owner.contentConstr = ContentClipboard.constructor();
						return this.owner.contentConstr.asUntyped();
					} else if(StringImpl.equals(variantName, "cutPar")) {
						this.owner.chosen = 2;
						this.owner.cutParConstr = CutParClipboard.constructor();
						return this.owner.cutParConstr.asUntyped();
					} else if(StringImpl.equals(variantName, "entity")) {
						this.owner.chosen = 3;
						this.owner.entityConstr = EntityRef.constructor();
						return this.owner.entityConstr.asUntyped();
					} else if(StringImpl.equals(variantName, "attribute")) {
						this.owner.chosen = 4;
						this.owner.attributeConstr = AttributeClipboard.constructor();
						return this.owner.attributeConstr.asUntyped();
					} else if(StringImpl.equals(variantName, "value")) {
						this.owner.chosen = 5;
						this.owner.valueConstr = DataType.constructor();
						return this.owner.valueConstr.asUntyped();
					} else {
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// Chooses a variant without a payload; empty is the only name accepted here.
				/// </summary>
				public virtual void untypedVariantConstr(string variantName) {
					SchemaException.ensure(this.owner.chosen == -1);
					if(StringImpl.equals(variantName, "empty")) {
						this.owner.chosen = 0;
					} else {
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// Disposes the chosen payload builder and tags its result. It fails if done has
				/// already run, or if no variant was chosen, since -1 falls to the default branch.
				/// </summary>
				public virtual void done() {
					SchemaException.ensure(this.owner.resultOrNull == null);
					switch(this.owner.chosen) {
						case 0:
						{
							this.owner.resultOrNull = RSClipboardOld.createEmpty();
							break;
						}
						case 1:
						{
							this.owner.resultOrNull = RSClipboardOld.createContent(this.owner.contentConstr.dispose());
							break;
						}
						case 2:
						{
							this.owner.resultOrNull = RSClipboardOld.createCutPar(this.owner.cutParConstr.dispose());
							break;
						}
						case 3:
						{
							this.owner.resultOrNull = RSClipboardOld.createEntity(this.owner.entityConstr.dispose());
							break;
						}
						case 4:
						{
							this.owner.resultOrNull = RSClipboardOld.createAttribute(this.owner.attributeConstr.dispose());
							break;
						}
						case 5:
						{
							this.owner.resultOrNull = RSClipboardOld.createValue(this.owner.valueConstr.dispose());
							break;
						}
						default:
						{
							throw SchemaException.err();
						}
					}
				}

				public VariantConstrImpl(RSClipboardOld.Constr owner) {
					this.owner = owner;
					if(owner == null) {
						ObjectImpl.getClass(owner);
					}
				}

				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual object MemberwiseClone() {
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
		[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		public class VariantTraverserImpl : VariantTraverser {
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private RSClipboardOld clipboard;
			/// <summary>
			/// Returns null for empty because it has no payload; otherwise returns the payload's
			/// own traverser.
			/// </summary>
			public virtual SchemaTraverser tryGetValue() {
				if(this.clipboard.isEmpty()) {
					return null;
				} else if(this.clipboard.isContent()) {
					return this.clipboard.asContent().traverser();
				} else if(this.clipboard.isCutPar()) {
					return this.clipboard.asCutPar().traverser();
				} else if(this.clipboard.isEntity()) {
					return this.clipboard.asEntity().traverser();
				} else if(this.clipboard.isAttribute()) {
					return this.clipboard.asAttribute().traverser();
				} else if(this.clipboard.isValue()) {
					return this.clipboard.asValue().traverser();
				} else {
					throw SchemaException.err();
				}
			}

			/// <summary>
			/// These names match the strings in SCHEMA and those accepted by the constructor's
			/// variant methods, so a traversed value can be rebuilt through Constr.
			/// </summary>
			public virtual string getVariantName() {
				if(this.clipboard.isEmpty()) {
					return "empty";
				} else if(this.clipboard.isContent()) {
					return "content";
				} else if(this.clipboard.isCutPar()) {
					return "cutPar";
				} else if(this.clipboard.isEntity()) {
					return "entity";
				} else if(this.clipboard.isAttribute()) {
					return "attribute";
				} else if(this.clipboard.isValue()) {
					return "value";
				} else {
					throw SchemaException.err();
				}
			}

			public VariantTraverserImpl(RSClipboardOld clipboard) {
				this.clipboard = clipboard;
				if(clipboard == null) {
					ObjectImpl.getClass(clipboard);
				}
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual object MemberwiseClone() {
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString() {
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
