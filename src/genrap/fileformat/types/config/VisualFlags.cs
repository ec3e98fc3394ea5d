/*
 * Holds an immutable set of display settings: five booleans, a required Zoom and an optional
 * print-preview Zoom. A VisualFlags is built in one of three ways: directly with create, by
 * copying with a setter, or field by field through Constr. In the Constr path, FieldConstr walks
 * the seven fields in a fixed order from 0 to 6. Each call opens a sub-constructor for the next
 * field and first folds the previous one into a stored value. After done, Constr.dispose assembles
 * the object. FieldTraverser reads the fields back by the same indices, and equality and the
 * cached hash cover all seven fields.
 */
using System.ComponentModel;
using java.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
namespace genrap.fileformat.types.config
{
	public class VisualFlags : ImmObject
	{
		public class Constr
		{
			/// <summary>
			/// Cursor over the fields of its owning Constr. All progress lives in the owner, so
			/// every FieldConstr made by the same Constr shares one position and one set of values.
			/// </summary>
			public class FieldConstr : StructConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never)]
				private Constr owner;

				/// <summary>
				/// Closes the field opened by the last nextFieldConstr, whose index is next - 1.
				/// For example, with next = 5, field 4 is open, so the zoom sub-constructor is
				/// disposed into zoomVal and cleared. With next = 0 nothing is open yet, so case -1
				/// does nothing.
				/// </summary>
				private void disposePrevious()
				{
					int num = this.owner.next - 1;
					switch (num)
					{
					case -1:
						break;
					case 0:
						SchemaException.ensure(this.owner.showSpecialSignsConstrOrNull != null);
						this.owner.showSpecialSignsVal = this.owner.showSpecialSignsConstrOrNull.dispose().asBool();
						this.owner.showSpecialSignsConstrOrNull = null;
						break;
					case 1:
						SchemaException.ensure(this.owner.showTableLinesConstrOrNull != null);
						this.owner.showTableLinesVal = this.owner.showTableLinesConstrOrNull.dispose().asBool();
						this.owner.showTableLinesConstrOrNull = null;
						break;
					case 2:
						SchemaException.ensure(this.owner.showAllVariablesConstrOrNull != null);
						this.owner.showAllVariablesVal = this.owner.showAllVariablesConstrOrNull.dispose().asBool();
						this.owner.showAllVariablesConstrOrNull = null;
						break;
					case 3:
						SchemaException.ensure(this.owner.showFormulasConstrOrNull != null);
						this.owner.showFormulasVal = this.owner.showFormulasConstrOrNull.dispose().asBool();
						this.owner.showFormulasConstrOrNull = null;
						break;
					case 4:
						SchemaException.ensure(this.owner.zoomConstrOrNull != null);
						this.owner.zoomVal = this.owner.zoomConstrOrNull.dispose();
						this.owner.zoomConstrOrNull = null;
						break;
					case 5:
						SchemaException.ensure(this.owner.showToolboxConstrOrNull != null);
						this.owner.showToolboxVal = this.owner.showToolboxConstrOrNull.dispose().asBool();
						this.owner.showToolboxConstrOrNull = null;
						break;
					// Field 6 is the only one allowed to have no sub-constructor, because
					// skipNextOptField advances past it without creating one and has already
					// stored null.
					case 6:
						if (this.owner.printPreviewZoomConstrOrNull != null)
						{
							this.owner.printPreviewZoomVal = this.owner.printPreviewZoomConstrOrNull.dispose();
							this.owner.printPreviewZoomConstrOrNull = null;
						}
						break;
					// Reached when next has gone beyond 7, that is, once a call has tried to move
					// past the last field.
					default:
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// Finalizes the previous field, then post-increments next and opens a
				/// sub-constructor for the old index. The caller must finish filling the returned
				/// constructor before the next call, because that call disposes it. Boolean fields
				/// get a SimpleConstr wrapped as untyped, and both zoom fields get Zoom's own
				/// constructor.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					int num = this.owner.next;
					this.owner.next = num + 1;
					switch (num)
					{
					case 0:
						this.owner.showSpecialSignsConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(this.owner.showSpecialSignsConstrOrNull);
					case 1:
						this.owner.showTableLinesConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(this.owner.showTableLinesConstrOrNull);
					case 2:
						this.owner.showAllVariablesConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(this.owner.showAllVariablesConstrOrNull);
					case 3:
						this.owner.showFormulasConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(this.owner.showFormulasConstrOrNull);
					case 4:
						this.owner.zoomConstrOrNull = Zoom.constructor();
						return this.owner.zoomConstrOrNull.asUntyped();
					case 5:
						this.owner.showToolboxConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(this.owner.showToolboxConstrOrNull);
					case 6:
						this.owner.printPreviewZoomConstrOrNull = Zoom.constructor();
						return this.owner.printPreviewZoomConstrOrNull.asUntyped();
					default:
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// Only field 6 (printPreviewZoom) can be skipped, so this must be called exactly
				/// when next is 6. Any other position throws after next has already been
				/// incremented.
				/// </summary>
				public virtual void skipNextOptField()
				{
					this.disposePrevious();
					int num = this.owner.next;
					this.owner.next = num + 1;
					switch (num)
					{
					case 6:
						this.owner.printPreviewZoomVal = null;
						return;
					default:
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// No field has a default value, which agrees with FieldTraverser.isDefault
				/// returning false, so this always throws.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// The checks run before disposePrevious, so done fails unless all seven fields
				/// have been opened or skipped (next == 7) and done has not been called before.
				/// Only after they pass is the last field, index 6, folded into its value.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!this.owner.isDone);
					SchemaException.ensure(this.owner.next == 7);
					this.disposePrevious();
					this.owner.isDone = true;
				}

				/// <summary>
				/// The owner is assigned before the null check, but a null owner still throws
				/// before the object can be used.
				/// </summary>
				public FieldConstr(Constr owner)
				{
					this.owner = owner;
					if (owner == null)
					{
						throw new NullPointerException();
					}
				}
			}

			/// <summary>
			/// Starts before field 0 with no field open and no sub-constructors.
			/// </summary>
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.showSpecialSignsConstrOrNull = null;
				this.showTableLinesConstrOrNull = null;
				this.showAllVariablesConstrOrNull = null;
				this.showFormulasConstrOrNull = null;
				this.zoomConstrOrNull = null;
				this.showToolboxConstrOrNull = null;
				this.printPreviewZoomConstrOrNull = null;
			}

			/// <summary>
			/// Each call wraps a new FieldConstr around this same Constr, so the returned accessors
			/// share progress rather than restarting.
			/// </summary>
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new VisualFlags.Constr.FieldConstr(this));
			}

			/// <summary>
			/// Valid only after done. zoomVal is always set by then because field 4 cannot be
			/// skipped, so create's non-null check on zoom passes for any completed walk.
			/// </summary>
			public virtual VisualFlags dispose()
			{
				SchemaException.ensure(this.isDone);
				return VisualFlags.create(this.showSpecialSignsVal, this.showTableLinesVal, this.showAllVariablesVal, this.showFormulasVal, this.zoomVal, this.showToolboxVal, this.printPreviewZoomVal);
			}

			/// <summary>
			/// Index of the next field to open. It runs from 0 to 7, and 7 means every field has
			/// been visited.
			/// </summary>
			private int next;

			private bool isDone;

			/// <summary>
			/// Each ...ConstrOrNull field is non-null only while its field is the open one.
			/// disposePrevious clears it once the value is stored.
			/// </summary>
			private SimpleConstr showSpecialSignsConstrOrNull;

			private SimpleConstr showTableLinesConstrOrNull;

			private SimpleConstr showAllVariablesConstrOrNull;

			private SimpleConstr showFormulasConstrOrNull;

			private Zoom.Constr zoomConstrOrNull;

			private SimpleConstr showToolboxConstrOrNull;

			private Zoom.Constr printPreviewZoomConstrOrNull;

			/// <summary>
			/// Each ...Val field receives its value when its field is closed. printPreviewZoomVal
			/// stays null when field 6 was skipped.
			/// </summary>
			private bool showSpecialSignsVal;

			private bool showTableLinesVal;

			private bool showAllVariablesVal;

			private bool showFormulasVal;

			private Zoom zoomVal;

			private bool showToolboxVal;

			private Zoom printPreviewZoomVal;
		}

		/// <summary>
		/// Read-side counterpart of FieldConstr, using the same field indices from 0 to 6.
		/// </summary>
		public class FieldTraverser : StructTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			private VisualFlags owner;

			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
				case 0:
					return new SchemaTraverser(SimpleVal.createBool(this.owner.getShowSpecialSigns()));
				case 1:
					return new SchemaTraverser(SimpleVal.createBool(this.owner.getShowTableLines()));
				case 2:
					return new SchemaTraverser(SimpleVal.createBool(this.owner.getShowAllVariables()));
				case 3:
					return new SchemaTraverser(SimpleVal.createBool(this.owner.getShowFormulas()));
				case 4:
					return this.owner.getZoom().traverser();
				case 5:
					return new SchemaTraverser(SimpleVal.createBool(this.owner.getShowToolbox()));
				// A missing print-preview zoom yields null instead of a traverser, marking the
				// optional field as absent.
				case 6:
					if (this.owner.tryGetPrintPreviewZoom() == null)
					{
						return null;
					}
					return this.owner.tryGetPrintPreviewZoom().traverser();
				default:
					throw SchemaException.err();
				}
			}

			/// <summary>
			/// No field has a default, so this is false for every index.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			public FieldTraverser(VisualFlags owner)
			{
				this.owner = owner;
				if (owner == null)
				{
					throw new NullPointerException();
				}
			}
		}

		public const string TYPE_NAME = "VisualFlags";

		private const int TYPE_HASH = 321890055;

		public static readonly Schema SCHEMA = new Schema(typeof(VisualFlags));

		/// <summary>
		/// Lazily computed hash cache, where 0 means not yet computed. Because GetHashCode never
		/// stores 0, the cache is filled at most once per instance.
		/// </summary>
		private int hash;

		private readonly bool showSpecialSigns;

		private readonly bool showTableLines;

		private readonly bool showAllVariables;

		private readonly bool showFormulas;

		private readonly Zoom zoom;

		private readonly bool showToolbox;

		private readonly Zoom printPreviewZoom;

		private VisualFlags(bool showSpecialSigns, bool showTableLines, bool showAllVariables, bool showFormulas, Zoom zoom, bool showToolbox, Zoom printPreviewZoom)
		{
			this.hash = 0;
			this.showSpecialSigns = showSpecialSigns;
			this.showTableLines = showTableLines;
			this.showAllVariables = showAllVariables;
			this.showFormulas = showFormulas;
			this.zoom = zoom;
			this.showToolbox = showToolbox;
			this.printPreviewZoom = printPreviewZoom;
		}

		/// <summary>
		/// Of the arguments, only zoom is checked. It must be non-null, while
		/// printPreviewZoomOrNull may be null to mean absent.
		/// </summary>
		public static VisualFlags create(bool showSpecialSigns, bool showTableLines, bool showAllVariables, bool showFormulas, Zoom zoom, bool showToolbox, Zoom printPreviewZoomOrNull)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(zoom != null);
			SchemaException.ensure(true);
			return new VisualFlags(showSpecialSigns, showTableLines, showAllVariables, showFormulas, zoom, showToolbox, printPreviewZoomOrNull);
		}

		public virtual bool getShowSpecialSigns()
		{
			return this.showSpecialSigns;
		}

		public virtual bool getShowTableLines()
		{
			return this.showTableLines;
		}

		public virtual bool getShowAllVariables()
		{
			return this.showAllVariables;
		}

		public virtual bool getShowFormulas()
		{
			return this.showFormulas;
		}

		public virtual Zoom getZoom()
		{
			return this.zoom;
		}

		public virtual bool getShowToolbox()
		{
			return this.showToolbox;
		}

		public virtual Zoom tryGetPrintPreviewZoom()
		{
			return this.printPreviewZoom;
		}

		/// <summary>
		/// Each setter builds a new instance with one field replaced and leaves the receiver
		/// unchanged. The copy starts with hash 0, so its hash is recomputed on first use.
		/// </summary>
		public virtual VisualFlags setShowSpecialSigns(bool showSpecialSigns)
		{
			SchemaException.ensure(true);
			return new VisualFlags(showSpecialSigns, this.showTableLines, this.showAllVariables, this.showFormulas, this.zoom, this.showToolbox, this.printPreviewZoom);
		}

		public virtual VisualFlags setShowTableLines(bool showTableLines)
		{
			SchemaException.ensure(true);
			return new VisualFlags(this.showSpecialSigns, showTableLines, this.showAllVariables, this.showFormulas, this.zoom, this.showToolbox, this.printPreviewZoom);
		}

		public virtual VisualFlags setShowAllVariables(bool showAllVariables)
		{
			SchemaException.ensure(true);
			return new VisualFlags(this.showSpecialSigns, this.showTableLines, showAllVariables, this.showFormulas, this.zoom, this.showToolbox, this.printPreviewZoom);
		}

		public virtual VisualFlags setShowFormulas(bool showFormulas)
		{
			SchemaException.ensure(true);
			return new VisualFlags(this.showSpecialSigns, this.showTableLines, this.showAllVariables, showFormulas, this.zoom, this.showToolbox, this.printPreviewZoom);
		}

		/// <summary>
		/// Keeps the same rule as create, so a VisualFlags built through the shown factory and
		/// setters always has a non-null zoom.
		/// </summary>
		public virtual VisualFlags setZoom(Zoom zoom)
		{
			SchemaException.ensure(zoom != null);
			return new VisualFlags(this.showSpecialSigns, this.showTableLines, this.showAllVariables, this.showFormulas, zoom, this.showToolbox, this.printPreviewZoom);
		}

		public virtual VisualFlags setShowToolbox(bool showToolbox)
		{
			SchemaException.ensure(true);
			return new VisualFlags(this.showSpecialSigns, this.showTableLines, this.showAllVariables, this.showFormulas, this.zoom, showToolbox, this.printPreviewZoom);
		}

		/// <summary>
		/// Accepts null, which removes the print-preview zoom from the copy.
		/// </summary>
		public virtual VisualFlags setPrintPreviewZoom(Zoom printPreviewZoomOrNull)
		{
			return new VisualFlags(this.showSpecialSigns, this.showTableLines, this.showAllVariables, this.showFormulas, this.zoom, this.showToolbox, printPreviewZoomOrNull);
		}

		public override bool Equals(object obj)
		{
			return obj is VisualFlags && this.eq((VisualFlags)obj);
		}

		/// <summary>
		/// Returns false for null and true for the same reference. Otherwise it compares the fields
		/// in declaration order and stops at the first difference.
		/// </summary>
		public virtual bool eq(VisualFlags obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			return VisualFlags.eqShowSpecialSigns(this, obj) && VisualFlags.eqShowTableLines(this, obj) && VisualFlags.eqShowAllVariables(this, obj) && VisualFlags.eqShowFormulas(this, obj) && VisualFlags.eqZoom(this, obj) && VisualFlags.eqShowToolbox(this, obj) && VisualFlags.eqPrintPreviewZoom(this, obj);
		}

		private static bool eqShowSpecialSigns(VisualFlags o1, VisualFlags o2)
		{
			bool showSpecialSigns = o1.getShowSpecialSigns();
			bool showSpecialSigns2 = o2.getShowSpecialSigns();
			return showSpecialSigns == showSpecialSigns2;
		}

		private static bool eqShowTableLines(VisualFlags o1, VisualFlags o2)
		{
			bool showTableLines = o1.getShowTableLines();
			bool showTableLines2 = o2.getShowTableLines();
			return showTableLines == showTableLines2;
		}

		private static bool eqShowAllVariables(VisualFlags o1, VisualFlags o2)
		{
			bool showAllVariables = o1.getShowAllVariables();
			bool showAllVariables2 = o2.getShowAllVariables();
			return showAllVariables == showAllVariables2;
		}

		private static bool eqShowFormulas(VisualFlags o1, VisualFlags o2)
		{
			bool showFormulas = o1.getShowFormulas();
			bool showFormulas2 = o2.getShowFormulas();
			return showFormulas == showFormulas2;
		}

		/// <summary>
		/// Handles null on either side even though create and setZoom reject a null zoom. Two nulls
		/// count as equal.
		/// </summary>
		private static bool eqZoom(VisualFlags o1, VisualFlags o2)
		{
			Zoom zoom = o1.getZoom();
			Zoom zoom2 = o2.getZoom();
			if (zoom == null)
			{
				return zoom2 == null;
			}
			return zoom2 != null && zoom.eq(zoom2);
		}

		private static bool eqShowToolbox(VisualFlags o1, VisualFlags o2)
		{
			bool showToolbox = o1.getShowToolbox();
			bool showToolbox2 = o2.getShowToolbox();
			return showToolbox == showToolbox2;
		}

		/// <summary>
		/// Absent on both sides counts as equal, and absent on only one side counts as unequal.
		/// Zooms that are both present are compared with Zoom.eq.
		/// </summary>
		private static bool eqPrintPreviewZoom(VisualFlags o1, VisualFlags o2)
		{
			Zoom printPreviewZoom = o1.tryGetPrintPreviewZoom();
			Zoom printPreviewZoom2 = o2.tryGetPrintPreviewZoom();
			if (printPreviewZoom == null)
			{
				return printPreviewZoom2 == null;
			}
			return printPreviewZoom2 != null && printPreviewZoom.eq(printPreviewZoom2);
		}

		/// <summary>
		/// Produces a string such as {showSpecialSigns=..., showTableLines=..., ...,
		/// printPreviewZoom=...}, listing the fields in declaration order. Both zoom values are
		/// appended as objects, so their own string form is used.
		/// </summary>
		public override string ToString()
		{
			StringBuffer result = new StringBuffer();
			result.append("{");
			result.append("showSpecialSigns=");
			result.append(this.getShowSpecialSigns());
			result.append(", ");
			result.append("showTableLines=");
			result.append(this.getShowTableLines());
			result.append(", ");
			result.append("showAllVariables=");
			result.append(this.getShowAllVariables());
			result.append(", ");
			result.append("showFormulas=");
			result.append(this.getShowFormulas());
			result.append(", ");
			result.append("zoom=");
			result.append((object)this.getZoom());
			result.append(", ");
			result.append("showToolbox=");
			result.append(this.getShowToolbox());
			result.append(", ");
			result.append("printPreviewZoom=");
			result.append((object)this.tryGetPrintPreviewZoom());
			result.append("}");
			return result.ToString();
		}

		/// <summary>
		/// XORs TYPE_HASH with one constant per field. Each boolean picks one of two constants by
		/// its value, and each zoom adds a constant to its own hash. An absent print-preview zoom
		/// contributes the bare constant. Equal objects have equal fields, so they produce equal
		/// hashes.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int num = TYPE_HASH;
				num ^= this.showSpecialSigns ? 1467528714 : -1467528715;
				num ^= this.showTableLines ? -1604375554 : 1604375553;
				num ^= this.showAllVariables ? -539694653 : 539694652;
				num ^= this.showFormulas ? 1189665594 : -1189665595;
				// Assumes zoom is non-null, which create and setZoom require.
				num ^= this.zoom.GetHashCode() + -605454045;
				num ^= this.showToolbox ? -1255576538 : 1255576537;
				num ^= this.printPreviewZoom != null ? this.printPreviewZoom.GetHashCode() + 1556001822 : 1556001822;
				// A result of exactly 0 is replaced by TYPE_HASH. Otherwise 0 would be stored,
				// read as "not computed" and recomputed on every call.
				this.hash = (num != 0) ? num : TYPE_HASH;
			}
			return this.hash;
		}

		/// <summary>
		/// Wraps a new FieldTraverser for this instance, so each call starts a separate reader.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new VisualFlags.FieldTraverser(this));
		}

		/// <summary>
		/// Returns a fresh Constr positioned before field 0. Use asUntyped to walk its fields, then
		/// done and dispose.
		/// </summary>
		public static VisualFlags.Constr constructor()
		{
			return new VisualFlags.Constr();
		}
	}
}
