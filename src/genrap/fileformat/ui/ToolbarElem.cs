/*
 * Represents one toolbar entry as a tagged union: the integer variant, from 0 to 7, picks the
 * kind. For kinds 0 to 5, value holds the payload; separator and unknownVariant carry none and are
 * shared constants. Instances come from the create methods, the is methods test the tag, and the
 * as methods check it before casting value. Constr with its ElemConstr builds an entry from a
 * variant name plus a nested payload constructor, and ElemTraverser exposes the variant name and
 * the payload's traverser for reading.
 */
namespace genrap.fileformat.ui
{
	public class ToolbarElem : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(ToolbarElem));
		public const System.String TYPE_NAME = "ToolbarElem";
		private const System.Int32 TYPE_HASH = -811729526;
		/// <summary>
		/// Lazily cached hash code, where zero means not yet computed; see GetHashCode.
		/// </summary>
		private System.Int32 hash;
		/// <summary>
		/// The payload-free variants are singletons, so createSeparator and createUnknownVariant
		/// return the same object on every call.
		/// </summary>
		private static readonly ToolbarElem CONST_SEPARATOR = new ToolbarElem(6);
		private static readonly ToolbarElem CONST_UNKNOWNVARIANT = new ToolbarElem(7);
		private readonly System.Int32 variant;
		private readonly System.Object value;
		/// <summary>
		/// Used only for variants 6 and 7, which leave value null.
		/// </summary>
		private ToolbarElem(System.Int32 variant) 
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}

		/// <summary>
		/// Payload variants need a non-null value, so a null argument to any of the create methods
		/// for variants 0 to 5 fails here.
		/// </summary>
		private ToolbarElem(System.Int32 variant, System.Object value) 
		{
			hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static ToolbarElem createToolbarCombo(ToolbarComboElem value)
		{
			return new ToolbarElem(0, value);
		}

		public static ToolbarElem createToolbarButton(ActionType value)
		{
			return new ToolbarElem(1, value);
		}

		public static ToolbarElem createComboBox(ToolbarComboBoxElem value)
		{
			return new ToolbarElem(2, value);
		}

		public static ToolbarElem createColorChooser(
				ToolbarColorChooserElem value)
		{
			return new ToolbarElem(3, value);
		}

		public static ToolbarElem createTextBox(ToolbarTextBoxElem value)
		{
			return new ToolbarElem(4, value);
		}

		public static ToolbarElem createLabel(genrap.lang.DictLabelKey value)
		{
			return new ToolbarElem(5, value);
		}

		public static ToolbarElem createSeparator()
		{
			return CONST_SEPARATOR;
		}

		public static ToolbarElem createUnknownVariant()
		{
			return CONST_UNKNOWNVARIANT;
		}

		public virtual System.Boolean isToolbarCombo()
		{
			return variant == 0;
		}

		/// <summary>
		/// Checks the tag before the cast, so asking for the wrong kind raises a SchemaException
		/// rather than an invalid cast; the other as methods follow the same pattern.
		/// </summary>
		public virtual ToolbarComboElem asToolbarCombo()
		{
			schema.runtime.err.SchemaException.ensure(isToolbarCombo());
			return (ToolbarComboElem) value;
		}

		public virtual System.Boolean isToolbarButton()
		{
			return variant == 1;
		}

		public virtual ActionType asToolbarButton()
		{
			schema.runtime.err.SchemaException.ensure(isToolbarButton());
			return (ActionType) value;
		}

		public virtual System.Boolean isComboBox()
		{
			return variant == 2;
		}

		public virtual ToolbarComboBoxElem asComboBox()
		{
			schema.runtime.err.SchemaException.ensure(isComboBox());
			return (ToolbarComboBoxElem) value;
		}

		public virtual System.Boolean isColorChooser()
		{
			return variant == 3;
		}

		public virtual ToolbarColorChooserElem asColorChooser()
		{
			schema.runtime.err.SchemaException.ensure(isColorChooser());
			return (ToolbarColorChooserElem) value;
		}

		public virtual System.Boolean isTextBox()
		{
			return variant == 4;
		}

		public virtual ToolbarTextBoxElem asTextBox()
		{
			schema.runtime.err.SchemaException.ensure(isTextBox());
			return (ToolbarTextBoxElem) value;
		}

		public virtual System.Boolean isLabel()
		{
			return variant == 5;
		}

		public virtual genrap.lang.DictLabelKey asLabel()
		{
			schema.runtime.err.SchemaException.ensure(isLabel());
			return (genrap.lang.DictLabelKey) value;
		}

		public virtual System.Boolean isSeparator()
		{
			return variant == 6;
		}

		public virtual System.Boolean isUnknownVariant()
		{
			return variant == 7;
		}

		public virtual void match()
		{
			if (isToolbarCombo())
			{
			}
			else
			{
				if (isToolbarButton())
				{
				}
				else if (isComboBox())
				{
				}
				else if (isColorChooser())
				{
				}
				else if (isTextBox())
				{
				}
				else if (isLabel())
				{
				}
				else if (isSeparator())
				{
				}
				else if (isUnknownVariant())
				{
				}
				else
					throw ocean.common.Err.errM(this);
			}
		}

		public virtual void matchUnpack()
		{
			if (isToolbarCombo())
				asToolbarCombo();
			else if (isToolbarButton())
				asToolbarButton();
			else if (isComboBox())
				asComboBox();
			else if (isColorChooser())
				asColorChooser();
			else if (isTextBox())
				asTextBox();
			else if (isLabel())
				asLabel();
			else if (isSeparator())
			{
			}
			else if (isUnknownVariant())
			{
			}
			else
				throw ocean.common.Err.errM(this);
		}

		/// <summary>
		/// Prints the variant name with its payload in parentheses, such as label(x), or the bare
		/// name for separator and unknownVariant.
		/// </summary>
		public override System.String ToString()
		{
			if (isToolbarCombo())
				return "toolbarCombo(" + asToolbarCombo() + ")";
			else if (isToolbarButton())
				return "toolbarButton(" + asToolbarButton() + ")";
			else if (isComboBox())
				return "comboBox(" + asComboBox() + ")";
			else if (isColorChooser())
				return "colorChooser(" + asColorChooser() + ")";
			else if (isTextBox())
				return "textBox(" + asTextBox() + ")";
			else if (isLabel())
				return "label(" + asLabel() + ")";
			else if (isSeparator())
				return "separator";
			else if (isUnknownVariant())
				return "unknownVariant";
			else
				throw schema.runtime.err.SchemaException.err();
		}

		/// <summary>
		/// The same reference short-circuits to true. Otherwise two entries match when their tags
		/// are equal and their values are either both null or equal by Equals, which covers the
		/// null payloads of variants 6 and 7.
		/// </summary>
		public virtual System.Boolean eq(ToolbarElem obj)
		{
			{
				if (obj == null)
					return false;
				if ((System.Object) this == (System.Object) obj)
					return true;
			}
			return variant == obj.variant && (value == null ? obj.value == 
					null : (obj.value != null && value.Equals(obj.value)));
		}

		public override System.Boolean Equals(System.Object obj)
		{
			return obj is ToolbarElem && eq((ToolbarElem) obj);
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Derives a seed from the tag. Variant 0 gives 0*(0-79)+1601 = 1601, and variant 6
				// gives 6*(6-79)+1601 = 1163.
				System.Int32 computed = variant * (variant - 79) + 1601;
				// XORs the seed with the payload's hash, or with TYPE_HASH when there is no
				// payload; string payloads are hashed through the StringImpl.hashCode helper
				// rather than GetHashCode.
				if (value != null)
					computed ^= value is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String) value) : value.GetHashCode();
				else
					computed ^= TYPE_HASH;
				// A result of zero is replaced with TYPE_HASH so that zero keeps meaning "not yet
				// computed" and the hash is not recomputed on every call.
				this.hash = computed == 0 ? TYPE_HASH : computed;
			}
			return hash;
		}

		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(
					new ElemTraverser(this));
		}

		public static ToolbarElem.Constr constructor()
		{
			return new ToolbarElem.Constr();
		}

		/// <summary>
		/// Builder state: chosen stays -1 until a variant name is given, then the one nested
		/// constructor that matches chosen is filled in. resultOrNull is set by done and returned
		/// by dispose.
		/// </summary>
		public class Constr
		{
			private ToolbarComboElem.Constr toolbarComboConstr;
			private ActionType.Constr toolbarButtonConstr;
			private ToolbarComboBoxElem.Constr comboBoxConstr;
			private ToolbarColorChooserElem.Constr colorChooserConstr;
			private ToolbarTextBoxElem.Constr textBoxConstr;
			private genrap.lang.DictLabelKey.Constr labelConstr;
			private System.Int32 chosen;
			private ToolbarElem resultOrNull;
			public Constr()
			{
				toolbarComboConstr = null;
				toolbarButtonConstr = null;
				comboBoxConstr = null;
				colorChooserConstr = null;
				textBoxConstr = null;
				labelConstr = null;
				chosen = - 1;
				resultOrNull = null;
			}

			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(
						new ElemConstr(this));
			}

			/// <summary>
			/// Fails unless done has already run on this builder's ElemConstr.
			/// </summary>
			public virtual ToolbarElem dispose()
			{
				schema.runtime.err.SchemaException.ensure(resultOrNull != 
						null);
				return resultOrNull;
			}

			public class ElemConstr : 
					schema.runtime.accessors.constructors.VariantConstr
			{
				private ToolbarElem.Constr owner;
				/// <summary>
				/// Accepts only the six payload variants. It records the tag, creates the matching
				/// nested constructor and returns it untyped for the caller to fill before done.
				/// Choosing a second time fails the chosen == -1 check, and an unrecognised name
				/// throws.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr 
						typedVariantConstr(System.String variantName)
				{
					schema.runtime.err.SchemaException.ensure(owner.chosen == 
							- 1);
					if ("toolbarCombo".Equals(variantName))
					{
						owner.chosen = 0;
						owner.toolbarComboConstr = ToolbarComboElem.constructor();
						return owner.toolbarComboConstr.asUntyped();
					}
					else if ("toolbarButton".Equals(variantName))
					{
						owner.chosen = 1;
						owner.toolbarButtonConstr = ActionType.constructor();
						return owner.toolbarButtonConstr.asUntyped();
					}
					else if ("comboBox".Equals(variantName))
					{
						owner.chosen = 2;
						owner.comboBoxConstr = ToolbarComboBoxElem.constructor();
						return owner.comboBoxConstr.asUntyped();
					}
					else if ("colorChooser".Equals(variantName))
					{
						owner.chosen = 3;
						owner.colorChooserConstr = ToolbarColorChooserElem.constructor();
						return owner.colorChooserConstr.asUntyped();
					}
					else if ("textBox".Equals(variantName))
					{
						owner.chosen = 4;
						owner.textBoxConstr = ToolbarTextBoxElem.constructor();
						return owner.textBoxConstr.asUntyped();
					}
					else if ("label".Equals(variantName))
					{
						owner.chosen = 5;
						owner.labelConstr = genrap.lang.DictLabelKey.constructor();
						return owner.labelConstr.asUntyped();
					}
					else
						throw schema.runtime.err.SchemaException.err();
				}

				/// <summary>
				/// Handles the two payload-free names by setting only the tag; no nested
				/// constructor is created, so done takes the shared constants instead.
				/// </summary>
				public virtual void untypedVariantConstr(System.String variantName)
				{
					schema.runtime.err.SchemaException.ensure(owner.chosen == 
							- 1);
					if ("separator".Equals(variantName))
					{
						owner.chosen = 6;
					}
					else if ("unknownVariant".Equals(variantName))
					{
						owner.chosen = 7;
					}
					else
						throw schema.runtime.err.SchemaException.err();
				}

				public virtual void done()
				{
					// Done may run only once; a builder with no variant chosen still has chosen at
					// -1, so it falls to the default case and throws.
					schema.runtime.err.SchemaException.ensure(owner.resultOrNull 
							== null);
					switch (owner.chosen)
					{
						case 0:
							// ToolbarComboElem.Constr.dispose fails unless its own done was
							// called, so the nested list must be completed before this one.
							owner.resultOrNull = ToolbarElem.createToolbarCombo(owner.toolbarComboConstr.dispose());
							break;
						case 1:
							owner.resultOrNull = ToolbarElem.createToolbarButton(owner.toolbarButtonConstr.dispose());
							break;
						case 2:
							owner.resultOrNull = ToolbarElem.createComboBox(owner.comboBoxConstr.dispose());
							break;
						case 3:
							owner.resultOrNull = ToolbarElem.createColorChooser(owner.colorChooserConstr.dispose());
							break;
						case 4:
							owner.resultOrNull = ToolbarElem.createTextBox(owner.textBoxConstr.dispose());
							break;
						case 5:
							owner.resultOrNull = ToolbarElem.createLabel(owner.labelConstr.dispose());
							break;
						case 6:
							owner.resultOrNull = ToolbarElem.createSeparator();
							break;
						case 7:
							owner.resultOrNull = ToolbarElem.createUnknownVariant();
							break;
						default:
							throw schema.runtime.err.SchemaException.err();
					}
				}

				public ElemConstr(ToolbarElem.Constr owner) 
				{
					this.owner = owner;
				}
			} //class ElemConstr
		} //class Constr

		public class ElemTraverser : 
				schema.runtime.accessors.traversers.VariantTraverser
		{
			private ToolbarElem target;
			public virtual schema.runtime.accessors.traversers.SchemaTraverser 
					tryGetValue()
			{
				// Returns the payload's traverser for variants 0 to 5, and null for separator and
				// unknownVariant, which have nothing to read.
				if (target.isToolbarCombo())
					return target.asToolbarCombo().traverser();
				else if (target.isToolbarButton())
					return target.asToolbarButton().traverser();
				else if (target.isComboBox())
					return target.asComboBox().traverser();
				else if (target.isColorChooser())
					return target.asColorChooser().traverser();
				else if (target.isTextBox())
					return target.asTextBox().traverser();
				else if (target.isLabel())
					return target.asLabel().traverser();
				else if (target.isSeparator())
					return null;
				else if (target.isUnknownVariant())
					return null;
				else
					throw schema.runtime.err.SchemaException.err();
			}

			/// <summary>
			/// Produces the same names that typedVariantConstr and untypedVariantConstr accept, so
			/// a traversed entry's name maps straight back to a Constr branch.
			/// </summary>
			public virtual System.String getVariantName()
			{
				if (target.isToolbarCombo())
					return "toolbarCombo";
				else if (target.isToolbarButton())
					return "toolbarButton";
				else if (target.isComboBox())
					return "comboBox";
				else if (target.isColorChooser())
					return "colorChooser";
				else if (target.isTextBox())
					return "textBox";
				else if (target.isLabel())
					return "label";
				else if (target.isSeparator())
					return "separator";
				else if (target.isUnknownVariant())
					return "unknownVariant";
				else
					throw schema.runtime.err.SchemaException.err();
			}

			public ElemTraverser(ToolbarElem target) 
			{
				this.target = target;
			}
		} //class ElemTraverser
	} //class ToolbarElem

} //namespace genrap.fileformat.ui
