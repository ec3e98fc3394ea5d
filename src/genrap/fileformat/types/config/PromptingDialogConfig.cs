/*
 * Holds an immutable width and height pair of ints and connects it to the same schema runtime.
 * Instances come from create or from the setters, which copy the unchanged field into a new
 * object. No range is enforced, so zero or negative sizes are accepted. A traverser exposes width
 * at index 0 and height at index 1. A Constr collects the two ints one field at a time, finishing
 * each field's SimpleConstr when the next field is opened or done is called, and dispose then
 * builds the instance. Equality and hashing compare the two ints directly.
 */
using System;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.config {
	sealed public class PromptingDialogConfig : ImmObject {
		public const System.String TYPE_NAME = "PromptingDialogConfig";
		const int TYPE_HASH = 1507918248;
		public static readonly Schema SCHEMA;
		/// <summary>
		/// Lazily filled hash, where 0 marks it as not yet computed.
		/// </summary>
		int hash;
		readonly int width;
		readonly int height;
		PromptingDialogConfig(int width, int height) {
			this.hash = 0;
			this.width = width;
			this.height = height;
		}
		public static PromptingDialogConfig create(int width, int height) {
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new PromptingDialogConfig(width, height);
		}
		public int getWidth() {
			return width;
		}
		public int getHeight() {
			return height;
		}
		/// <summary>
		/// Builds a new config with the given width and the current height, leaving this instance
		/// and its cached hash untouched.
		/// </summary>
		public PromptingDialogConfig setWidth(int width) {
			SchemaException.ensure(true);
			return new PromptingDialogConfig(width, height);
		}
		public PromptingDialogConfig setHeight(int height) {
			SchemaException.ensure(true);
			return new PromptingDialogConfig(width, height);
		}
		public override bool Equals(System.Object obj) {
			return obj is PromptingDialogConfig && eq((PromptingDialogConfig) obj);
		}
		public bool eq(PromptingDialogConfig obj) {
			if (obj == null) return false;
			if (this == obj) return true;
			// Compares width first; height is only read when the widths match.
			return eqWidth(this, obj) && eqHeight(this, obj);
		}
		static bool eqWidth(PromptingDialogConfig o1, PromptingDialogConfig o2) {
			int v1 = o1.getWidth();
			int v2 = o2.getWidth();
			return v1 == v2;
		}
		static bool eqHeight(PromptingDialogConfig o1, PromptingDialogConfig o2) {
			int v1 = o1.getHeight();
			int v2 = o2.getHeight();
			return v1 == v2;
		}
		/// <summary>
		/// For width 640 and height 480 this produces {width=640, height=480}.
		/// </summary>
		public override System.String ToString() {
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append('{');
			buf.Append("width=");
			buf.Append(getWidth());
			buf.Append(", ");
			buf.Append("height=");
			buf.Append(getHeight());
			buf.Append('}');
			return buf.ToString();
		}
		public override int GetHashCode() {
			if (this.hash == 0) {
				int hash = TYPE_HASH;
				// Each int is shifted by its own constant before the XOR, so the two fields feed
				// the hash differently.
				hash ^= width + -1592165770;
				hash ^= height + 1749473911;
				// Replacing a 0 result with TYPE_HASH keeps 0 free to mean not yet computed.
				this.hash = hash != 0 ? hash : TYPE_HASH;
			}
			return hash;
		}
		/// <returns> a typed accessor for the <link>PromptingDialogConfig</link> struct </returns>
		public SchemaTraverser traverser() {
			return new SchemaTraverser(new FieldAccessorP(this));
		}
		sealed class FieldAccessorP : StructTraverser {
			readonly PromptingDialogConfig promptingDialogConfig;
			/// <summary>
			/// Width is field 0 and height is field 1, matching the order in which Constr opens the
			/// fields.
			/// </summary>
			public SchemaTraverser tryGetField(int fieldIndex) {
				switch (fieldIndex) {
					case 0: {
						return new SchemaTraverser(SimpleVal.createInt(promptingDialogConfig.getWidth()));
					}
					case 1: {
						return new SchemaTraverser(SimpleVal.createInt(promptingDialogConfig.getHeight()));
					}
					default: throw SchemaException.err();
				}
			}
			public bool isDefault(int fieldIndex) {
				return false;
			}
			public FieldAccessorP(PromptingDialogConfig promptingDialogConfig) {
				if (promptingDialogConfig == null) throw new NullReferenceException();
				this.promptingDialogConfig = promptingDialogConfig;
			}
		}
		/// <returns> an empty constructor of <link>PromptingDialogConfig</link> </returns>
		public static Constr constructor() {
			return new Constr();
		}
		public class Constr {
			int next;
			bool isDone;
			SimpleConstr widthConstrOrNull;
			SimpleConstr heightConstrOrNull;
			int widthVal;
			int heightVal;
			internal Constr() {
				this.next = 0;
				this.isDone = false;
				this.widthConstrOrNull = null;
				this.heightConstrOrNull = null;
			}
			/// <returns> a constructor that writes to <code>struct</code> </returns>
			public UntypedConstr asUntyped() {
				return new UntypedConstr(new FieldConstructorP(this));
			}
			sealed class FieldConstructorP : StructConstr {
				Constr constr;
				void disposePrevious() {
					// next-1 selects the field opened by the previous call; at -1 nothing is open
					// yet.
					switch (constr.next-1) {
						case -1: {
							break;
						}
						case 0: {
							SchemaException.ensure(constr.widthConstrOrNull != null);
							// Reads the finished builder as an int and clears the slot, so only
							// the stored value remains.
							constr.widthVal = constr.widthConstrOrNull.dispose().asInt();
							constr.widthConstrOrNull = null;
							break;
						}
						case 1: {
							SchemaException.ensure(constr.heightConstrOrNull != null);
							constr.heightVal = constr.heightConstrOrNull.dispose().asInt();
							constr.heightConstrOrNull = null;
							break;
						}
						default: throw SchemaException.err();
					}
				}
				public UntypedConstr nextFieldConstr() {
					disposePrevious();
					// The post-increment opens width at 0 and height at 1; a third call throws.
					switch (constr.next++) {
						case 0: {
							constr.widthConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(constr.widthConstrOrNull);
						}
						case 1: {
							constr.heightConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(constr.heightConstrOrNull);
						}
						default: throw SchemaException.err();
					}
				}
				public void skipNextOptField() {
					disposePrevious();
					// No field is optional, so this always throws, after finishing the open field
					// and advancing next.
					switch (constr.next++) {
						default: throw SchemaException.err();
					}
				}
				public void skipNextDefField() {
					throw SchemaException.err();
				}
				public void done() {
					bool b = true;
					// done may run only once; it requires both fields to have been opened (next ==
					// 2) and then finishes the height builder.
					SchemaException.ensure(constr.isDone == !b);
					SchemaException.ensure(constr.next == 2);
					disposePrevious();
					constr.isDone = true;
				}
				public FieldConstructorP(Constr constr) {
					if (constr == null) throw new NullReferenceException();
					this.constr = constr;
				}
			}
			/// <returns> the read instance of <link>PromptingDialogConfig</link> </returns>
			public PromptingDialogConfig dispose() {
				// For the sequence open width, open height, done, the two ints read back are
				// passed to create; calling dispose before done throws.
				SchemaException.ensure(isDone);
				return PromptingDialogConfig.create(widthVal, heightVal);
			}
		}
		static PromptingDialogConfig() {
			// Resolves the schema once from the shared catalog at class initialization.
			SCHEMA = new Parser(ConfigTypeCatalog.INSTANCE, 35, 0, 0).next().schema();
		}
	}
}
