/*
 * Defines two immutable schema records: a pair of wizard configurations and a pair of XML file
 * strings. Each can be built directly through create or step by step through a nested constructor.
 * create rejects null fields with SchemaException, setters return fresh copies, and eq, Equals and
 * a lazily cached GetHashCode compare and hash field by field. FieldTraverser lets generic schema
 * code read fields by index, 0 then 1. Constr is driven through its FieldConstr view in a fixed
 * order: one nextFieldConstr or skipNextDefField call per field, then done, then dispose on the
 * Constr to obtain the record.
 */
namespace genrap.fileformat.types.config
{
	using System;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.datatypes;
	using schema.runtime.err;

	/// <summary>
	/// Immutable pair of an expression-wizard configuration and a prompting-dialog configuration;
	/// neither field may be null.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class WizardsConfig : ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(WizardsConfig));

		public const System.String TYPE_NAME = "WizardsConfig";
		/// <summary>
		/// Seed for GetHashCode, and the value cached instead when the combined hash comes out as
		/// 0.
		/// </summary>
		private const int TYPE_HASH = -1850402390;
		/// <summary>
		/// Cached hash, where 0 means not yet computed; the fields never change, so computing it
		/// once is enough.
		/// </summary>
		private int hash;

		private readonly ExpressionWizardConfig expressionWizard;
		private readonly PromptingDialogConfig promptingDialog;

		/// <summary>
		/// Shared default values: skipNextDefField stores them into a Constr, and
		/// FieldTraverser.isDefault compares fields against them with eq.
		/// </summary>
		private static readonly ExpressionWizardConfig DEFAULT_EXPRESSIONWIZARD_VALUE = ExpressionWizardConfig.create(0, 0, 0, 0);
		private static readonly PromptingDialogConfig DEFAULT_PROMPTINGDIALOG_VALUE = PromptingDialogConfig.create(0, 0);

		/// <summary>
		/// Performs no null checks; create, the setters and Constr.dispose (through create) check
		/// their arguments before calling it.
		/// </summary>
		private WizardsConfig(ExpressionWizardConfig expressionWizard, PromptingDialogConfig promptingDialog)
		{
			this.hash = 0;

			this.expressionWizard = expressionWizard;
			this.promptingDialog = promptingDialog;
		}

		/// <summary>Creates an object of structure type 'WizardsConfig'</summary>
		public static WizardsConfig create(ExpressionWizardConfig expressionWizard, PromptingDialogConfig promptingDialog)
		{
			// Null fields raise SchemaException here, so every instance holds two non-null fields,
			// which GetHashCode relies on when it calls their GetHashCode.
			SchemaException.ensure((expressionWizard != null) ? true : false);
			SchemaException.ensure((promptingDialog != null) ? true : false);
			return new WizardsConfig(expressionWizard, promptingDialog);
		}

		/// <summary>Accesses field 'expressionWizard'</summary>
		public virtual ExpressionWizardConfig getExpressionWizard()
		{
			return expressionWizard;
		}
		/// <summary>Accesses field 'promptingDialog'</summary>
		public virtual PromptingDialogConfig getPromptingDialog()
		{
			return promptingDialog;
		}

		/// <summary>Sets field 'expressionWizard'</summary>
		public virtual WizardsConfig setExpressionWizard(ExpressionWizardConfig expressionWizard)
		{
			SchemaException.ensure((expressionWizard != null) ? true : false);
			// The receiver is left unchanged; the copy starts with hash 0 and recomputes it on
			// demand.
			return new WizardsConfig(expressionWizard, this.promptingDialog);
		}
		/// <summary>Sets field 'promptingDialog'</summary>
		public virtual WizardsConfig setPromptingDialog(PromptingDialogConfig promptingDialog)
		{
			SchemaException.ensure((promptingDialog != null) ? true : false);
			return new WizardsConfig(this.expressionWizard, promptingDialog);
		}

		/// <summary>Calls 'eq' to assess " value equality"</summary>
		public override bool Equals(System.Object obj)
		{
			// Anything that is not a WizardsConfig, including null, is unequal; eq does the field
			// comparison.
			return (obj is WizardsConfig) && eq((WizardsConfig) obj);
		}

		/// <summary>Assesses value equality, compares all fields of the object</summary>
		public virtual bool eq(WizardsConfig obj)
		{
			if(obj == null) return false;
			// The same reference short-circuits without comparing fields.
			if(this == obj) return true;
			return eqExpressionWizard(this, obj) && eqPromptingDialog(this, obj);
		}

		private static bool eqExpressionWizard(WizardsConfig o1, WizardsConfig o2)
		{
			ExpressionWizardConfig a = o1.getExpressionWizard();
			ExpressionWizardConfig b = o2.getExpressionWizard();
			if(a == null) { return (b == null) ? true : false; } else { return (b != null && a.eq(b)) ? true : false; }
		}

		private static bool eqPromptingDialog(WizardsConfig o1, WizardsConfig o2)
		{
			PromptingDialogConfig a = o1.getPromptingDialog();
			PromptingDialogConfig b = o2.getPromptingDialog();
			if(a == null) { return (b == null) ? true : false; } else { return (b != null && a.eq(b)) ? true : false; }
		}

		/// <summary>Performs a formatting which is sufficient for most debugging tasks</summary>
		public override System.String ToString()
		{
			// Nested configs are printed through their own ToString, giving {expressionWizard=...,
			// promptingDialog=...}.
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("expressionWizard=");
			sb.append((System.Object) getExpressionWizard());
			sb.append(", ");
			sb.append("promptingDialog=");
			sb.append((System.Object) getPromptingDialog());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if(hash == 0)
			{
				// XORs the seed with each field hash shifted by a per-field constant, so the same
				// hash in different fields contributes differently.
				int h = TYPE_HASH;
				h = h ^ (expressionWizard.GetHashCode() + -206678157);
				h = h ^ (promptingDialog.GetHashCode() + -2014988394);
				// A result of 0 would look uncomputed and be recalculated on every call, so
				// TYPE_HASH is cached in its place.
				hash = (h != 0) ? h : TYPE_HASH;
			}
			return hash;
		}

		public virtual SchemaTraverser traverser()
		{
			// Field 0 is expressionWizard and field 1 is promptingDialog; FieldTraverser and
			// Constr share this order.
			return new SchemaTraverser((StructTraverser) new WizardsConfig.FieldTraverser(this));
		}

		/// <summary>
		/// Starts a step-by-step build; see Constr for the required call order.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static WizardsConfig.Constr constructor()
		{
			return new WizardsConfig.Constr();
		}

		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		public class FieldTraverser : StructTraverser
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			readonly private WizardsConfig owner;

			/// <summary>
			/// Returns the nested object's own traverser for the field; any index other than 0 or 1
			/// throws SchemaException.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				int which = (System.Int32) fieldIndex;
				switch(which)
				{
					case 0: return owner.getExpressionWizard().traverser();
					case 1: return owner.getPromptingDialog().traverser();
				}
				throw SchemaException.err();
			}

			/// <summary>
			/// True when the field is eq to its DEFAULT value; an index outside 0..1 yields false
			/// instead of throwing, unlike tryGetField.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				int which = (System.Int32) fieldIndex;
				switch(which)
				{
					case 0:
					{
						return (DEFAULT_EXPRESSIONWIZARD_VALUE == null) ? (owner.getExpressionWizard() == null ? true : false) : (owner.getExpressionWizard() != null && DEFAULT_EXPRESSIONWIZARD_VALUE.eq(owner.getExpressionWizard())) ? true : false;
					}
					case 1:
					{
						return (DEFAULT_PROMPTINGDIALOG_VALUE == null) ? (owner.getPromptingDialog() == null ? true : false) : (owner.getPromptingDialog() != null && DEFAULT_PROMPTINGDIALOG_VALUE.eq(owner.getPromptingDialog())) ? true : false;
					}
				}
				return false;
			}
			/// <summary>
			/// Requires an owner; null throws NullPointerException.
			/// </summary>
			public FieldTraverser(WizardsConfig a){owner=a;if(a==null)throw new java.lang.NullPointerException();}
		}

		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to start, from 0 to 2; the field at next - 1 is the one
			/// whose sub-constructor may still be open.
			/// </summary>
			private int next;
			private bool isDone;
			/// <summary>
			/// Sub-constructor for a field started with nextFieldConstr, kept until the following
			/// call disposes it into the matching Val field; it stays null for a field filled by
			/// skipNextDefField.
			/// </summary>
			private ExpressionWizardConfig.Constr expressionWizardConstrOrNull;
			private PromptingDialogConfig.Constr promptingDialogConstrOrNull;
			private ExpressionWizardConfig expressionWizardVal;
			private PromptingDialogConfig promptingDialogVal;

			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.expressionWizardConstrOrNull = null;
				this.promptingDialogConstrOrNull = null;
			}

			/// <summary>
			/// Every wrapper shares this Constr's state, so progress is tracked here and not per
			/// wrapper.
			/// </summary>
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr((StructConstr) new WizardsConfig.Constr.FieldConstr(this));
			}

			/// <summary>
			/// Only valid after FieldConstr.done; create then applies its null checks to the
			/// collected values.
			/// </summary>
			public virtual WizardsConfig dispose()
			{
				SchemaException.ensure(isDone);
				return create(expressionWizardVal, promptingDialogVal);
			}

			[com.ms.vjsharp.cor.InnerAttribute]
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[com.ms.vjsharp.cor.JavaFlags(32)]
			public class FieldConstr : StructConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				readonly private WizardsConfig.Constr owner;

				/// <summary>
				/// Finishes the field started by the previous call, if any. which is -1 before the
				/// first field, and a field filled with its default has no sub-constructor, so
				/// nothing is done for it.
				/// </summary>
				private void disposePrevious()
				{
					int which = owner.next - 1;
					switch(which)
					{
						case -1: break;
						case 0: if(owner.expressionWizardConstrOrNull != null) { owner.expressionWizardVal = owner.expressionWizardConstrOrNull.dispose(); owner.expressionWizardConstrOrNull = null; } break;
						case 1: if(owner.promptingDialogConstrOrNull != null) { owner.promptingDialogVal = owner.promptingDialogConstrOrNull.dispose(); owner.promptingDialogConstrOrNull = null; } break;
						default: { throw SchemaException.err(); }
					}
				}

				public virtual UntypedConstr nextFieldConstr()
				{
					// Must run before next advances, so that the prior field's value is collected.
					disposePrevious();
					// Post-increment: the switch sees the current field index while next moves on.
					// Example: the first call disposes nothing (which = -1), starts field 0 and
					// leaves next = 1.
					switch((System.Int32) owner.next++)
					{
						case 0: owner.expressionWizardConstrOrNull = ExpressionWizardConfig.constructor(); return owner.expressionWizardConstrOrNull.asUntyped();
						case 1: owner.promptingDialogConstrOrNull = PromptingDialogConfig.constructor(); return owner.promptingDialogConstrOrNull.asUntyped();
						default: throw SchemaException.err();
					}
				}

				public virtual void skipNextOptField()
				{
					// Neither field is optional, so this throws for every index, after first
					// collecting the previous field.
					disposePrevious();
					switch((System.Int32) owner.next++)
					{
						default: throw SchemaException.err();
					}
				}

				/// <summary>
				/// Fills the current field with its default without a sub-constructor. Example:
				/// after nextFieldConstr (field 0), this call disposes field 0 into
				/// expressionWizardVal, sets promptingDialogVal and leaves next = 2 for done.
				/// </summary>
				public virtual void skipNextDefField()
				{
					disposePrevious();
					switch((System.Int32) owner.next++)
					{
						case 0: owner.expressionWizardVal = DEFAULT_EXPRESSIONWIZARD_VALUE; break;
						case 1: owner.promptingDialogVal = DEFAULT_PROMPTINGDIALOG_VALUE; break;
						default: throw SchemaException.err();
					}
				}

				public virtual void done()
				{
					// A second call to done fails here.
					SchemaException.ensure(!owner.isDone);
					// Both fields must have been started or defaulted; done then collects the last
					// one, field 1.
					SchemaException.ensure(owner.next == 2);
					disposePrevious();
					owner.isDone = true;
				}
				public FieldConstr(WizardsConfig.Constr a){owner=a;if(a==null)throw new java.lang.NullPointerException();}
			}
		}
	}

	/// <summary>
	/// Immutable pair of strings, uri and xsd, neither of which may be null; it has the same
	/// structure and call order as WizardsConfig but no defaults.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class XMLFile : ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(XMLFile));

		public const System.String TYPE_NAME = "XMLFile";
		/// <summary>
		/// Seed and zero fallback for GetHashCode, as in WizardsConfig.
		/// </summary>
		private const int TYPE_HASH = -1227232749;
		private int hash;

		private readonly System.String uri;
		private readonly System.String xsd;

		private XMLFile(System.String uri, System.String xsd)
		{
			this.hash = 0;

			this.uri = uri;
			this.xsd = xsd;
		}

		/// <summary>Creates an object of structure type 'XMLFile'</summary>
		public static XMLFile create(System.String uri, System.String xsd)
		{
			// Rejects null strings; empty strings pass.
			SchemaException.ensure((uri != null) ? true : false);
			SchemaException.ensure((xsd != null) ? true : false);
			return new XMLFile(uri, xsd);
		}

		/// <summary>Accesses field 'uri'</summary>
		public virtual System.String getUri()
		{
			return uri;
		}
		/// <summary>Accesses field 'xsd'</summary>
		public virtual System.String getXsd()
		{
			return xsd;
		}

		/// <summary>Sets field 'uri'</summary>
		public virtual XMLFile setUri(System.String uri)
		{
			SchemaException.ensure((uri != null) ? true : false);
			return new XMLFile(uri, this.xsd);
		}
		/// <summary>Sets field 'xsd'</summary>
		public virtual XMLFile setXsd(System.String xsd)
		{
			SchemaException.ensure((xsd != null) ? true : false);
			return new XMLFile(this.uri, xsd);
		}

		/// <summary>Calls 'eq' to assess " value equality"</summary>
		public override bool Equals(System.Object obj)
		{
			return (obj is XMLFile) && eq((XMLFile) obj);
		}

		/// <summary>Assesses value equality, compares all fields of the object</summary>
		public virtual bool eq(XMLFile obj)
		{
			if(obj == null) return false;
			if(this == obj) return true;
			return eqUri(this, obj) && eqXsd(this, obj);
		}

		private static bool eqUri(XMLFile o1, XMLFile o2)
		{
			System.String a = o1.getUri();
			System.String b = o2.getUri();
			// String.Equals is ordinal and case-sensitive, so values that differ only in case are
			// unequal.
			if(a == null) { return (b == null) ? true : false; } else { return (b != null && a.Equals(b)) ? true : false; }
		}

		private static bool eqXsd(XMLFile o1, XMLFile o2)
		{
			System.String a = o1.getXsd();
			System.String b = o2.getXsd();
			if(a == null) { return (b == null) ? true : false; } else { return (b != null && a.Equals(b)) ? true : false; }
		}

		/// <summary>Performs a formatting which is sufficient for most debugging tasks</summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("uri=");
			// Strings are appended without quoting.
			sb.append(getUri());
			sb.append(", ");
			sb.append("xsd=");
			sb.append(getXsd());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if(hash == 0)
			{
				int h = TYPE_HASH;
				// Each string is hashed through StringImpl.hashCode and offset by a per-field
				// constant before the XOR.
				h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(uri) + 1227390492);
				h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(xsd) + 1227393401);
				hash = (h != 0) ? h : TYPE_HASH;
			}
			return hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser((StructTraverser) new XMLFile.FieldTraverser(this));
		}

		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static XMLFile.Constr constructor()
		{
			return new XMLFile.Constr();
		}

		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		public class FieldTraverser : StructTraverser
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			readonly private XMLFile owner;

			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				int which = (System.Int32) fieldIndex;
				switch(which)
				{
					// Strings have no traverser of their own, so each is wrapped as a simple
					// string value.
					case 0: return new SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(owner.getUri()));
					case 1: return new SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(owner.getXsd()));
				}
				throw SchemaException.err();
			}

			/// <summary>
			/// No field has a default, so false is returned for every index.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			public FieldTraverser(XMLFile a){owner=a;if(a==null)throw new java.lang.NullPointerException();}
		}

		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			private int next;
			private bool isDone;
			/// <summary>
			/// Simple-value constructor for uri; it stays open from nextFieldConstr until the next
			/// FieldConstr call turns it into uriVal through asString.
			/// </summary>
			private SimpleConstr uriConstrOrNull;
			private SimpleConstr xsdConstrOrNull;
			private System.String uriVal;
			private System.String xsdVal;

			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.uriConstrOrNull = null;
				this.xsdConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr((StructConstr) new XMLFile.Constr.FieldConstr(this));
			}

			public virtual XMLFile dispose()
			{
				SchemaException.ensure(isDone);
				// disposePrevious set uriVal and xsdVal; create checks them for null.
				return create(uriVal, xsdVal);
			}

			[com.ms.vjsharp.cor.InnerAttribute]
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[com.ms.vjsharp.cor.JavaFlags(32)]
			public class FieldConstr : StructConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				readonly private XMLFile.Constr owner;

				private void disposePrevious()
				{
					int which = owner.next - 1;
					switch(which)
					{
						case -1: break;
						// Unlike WizardsConfig, a sub-constructor must exist here, because fields
						// can only be started with nextFieldConstr.
						case 0: SchemaException.ensure(owner.uriConstrOrNull != null); owner.uriVal = owner.uriConstrOrNull.dispose().asString(); owner.uriConstrOrNull = null; break;
						case 1: SchemaException.ensure(owner.xsdConstrOrNull != null); owner.xsdVal = owner.xsdConstrOrNull.dispose().asString(); owner.xsdConstrOrNull = null; break;
						default: { throw SchemaException.err(); }
					}
				}

				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					switch((System.Int32) owner.next++)
					{
						// Field values arrive as simple values; disposePrevious reads them back
						// with asString.
						case 0: owner.uriConstrOrNull = SimpleConstr.create(); return new UntypedConstr(owner.uriConstrOrNull);
						case 1: owner.xsdConstrOrNull = SimpleConstr.create(); return new UntypedConstr(owner.xsdConstrOrNull);
						default: throw SchemaException.err();
					}
				}

				/// <summary>
				/// There are no optional fields, so this always throws after collecting the
				/// previous field.
				/// </summary>
				public virtual void skipNextOptField()
				{
					disposePrevious();
					switch((System.Int32) owner.next++)
					{
						default: throw SchemaException.err();
					}
				}

				/// <summary>
				/// Throws without touching state, since neither string has a default.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				public virtual void done()
				{
					SchemaException.ensure(!owner.isDone);
					// Example: two nextFieldConstr calls leave next = 2; done then collects xsd
					// (which = 1) and marks the constructor done.
					SchemaException.ensure(owner.next == 2);
					disposePrevious();
					owner.isDone = true;
				}
				public FieldConstr(XMLFile.Constr a){owner=a;if(a==null)throw new java.lang.NullPointerException();}
			}
		}
	}
}
