/*
 * Holds a chart's axis settings as an immutable value: a visibility flag, two axis labels and a
 * color string, all fixed at construction. New instances come from create, from the set methods,
 * which copy the value with one field replaced, or from the nested Constr, which receives the four
 * fields one at a time in index order and then builds the value through create. The nested
 * Traverser reads the same four fields by index 0 to 3 and reports whether each still equals its
 * default. Equality and the cached hash use all four fields, and labels are compared through their
 * own eq.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using genrap.fileformat.types.document;
using java.lang;

namespace genrap.fileformat.types.document
{
	public class RSChartAxes : ImmObject
	{
		
		[SuppressMessage("JavaLangue.VJSharp2CS", "V2CS0300:class is using static constructor which is not guaranteed to be triggered by Chsarp runtime. Consider moving static initialization into another method and adding static constructor EXISTS marker to it."), SuppressMessage("JavaLangue.VJSharp2CS", "V2CS0301:assigning schema to public static field which is not guaranteed to be initialized by Chsarp runtime. Consider correcting initalization.")]
		public static readonly Schema SCHEMA = new Schema(typeof(RSChartAxes));
		
		public const string TYPE_NAME = "RSChartAxes";
		
		private const int TYPE_HASH = -1162140958;

		/// <summary> Memberwise hashcode computed once. Zero hash code if not yet computed.
		/// </summary>
		private int hash;
		
		private readonly bool visible;
		
		private readonly RSChartAxisLabel xLabel;
		
		private readonly RSChartAxisLabel yLabel;
		
		private readonly string axesColor;

		/// <summary> Default value (if not null) for field {@link genrap.fileformat.types.document.RSChartAxes#getVisible()}.
		/// </summary>
		private const bool DEFAULT_VISIBLE_VALUE = true;

		/// <summary> Default value (if not null) for field {@link genrap.fileformat.types.document.RSChartAxes#getXLabel()}.
		/// </summary>
		private static readonly RSChartAxisLabel DEFAULT_XLABEL_VALUE = RSChartAxisLabel.createDefault();

		/// <summary> Default value (if not null) for field {@link genrap.fileformat.types.document.RSChartAxes#getYLabel()}.
		/// </summary>
		private static readonly RSChartAxisLabel DEFAULT_YLABEL_VALUE = RSChartAxisLabel.createDefault();

		/// <summary> Default value (if not null) for field {@link genrap.fileformat.types.document.RSChartAxes#getAxesColor()}.
		/// </summary>
		private const string DEFAULT_AXESCOLOR_VALUE = "#000000";

		/// <summary>
		/// Stores the arguments without checks. Create checks every reference field for null, and
		/// each set method checks the field it replaces and copies the rest from an existing
		/// instance, so instances built this way keep non-null labels and color.
		/// </summary>
		private RSChartAxes(bool visible, RSChartAxisLabel xLabel, RSChartAxisLabel yLabel, string axesColor)
		{
			this.visible = visible;
			this.xLabel = xLabel;
			this.yLabel = yLabel;
			this.axesColor = axesColor;
		}
		
		/// <summary>
		/// Any null label or color throws through SchemaException.ensure, and visible has no
		/// restriction.
		/// </summary>
		public static RSChartAxes create(bool visible, RSChartAxisLabel xLabel, RSChartAxisLabel yLabel, string axesColor)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(xLabel != null);
			SchemaException.ensure(yLabel != null);
			SchemaException.ensure(axesColor != null);

			return new RSChartAxes(visible, xLabel, yLabel, axesColor);
		}
		
		public bool getVisible()
		{
			return this.visible;
		}
		
		public RSChartAxisLabel getXLabel()
		{
			return this.xLabel;
		}
		
		public RSChartAxisLabel getYLabel()
		{
			return this.yLabel;
		}
		
		public string getAxesColor()
		{
			return this.axesColor;
		}
		
		/// <summary>
		/// This instance never changes: each set method returns a new copy with the other three
		/// fields unchanged, so a.setVisible(false) has visible false while a.getVisible() keeps
		/// its old value.
		/// </summary>
		public RSChartAxes setVisible(bool visible)
		{
			
			SchemaException.ensure(true);

			return new RSChartAxes(visible, this.xLabel, this.yLabel, this.axesColor);
		}
		
		public RSChartAxes setXLabel(RSChartAxisLabel xLabel)
		{
			SchemaException.ensure(xLabel != null);

			return new RSChartAxes(this.visible, xLabel, this.yLabel, this.axesColor);
		}
		
		public RSChartAxes setYLabel(RSChartAxisLabel yLabel)
		{
			SchemaException.ensure(yLabel != null);

			return new RSChartAxes(this.visible, this.xLabel, yLabel, this.axesColor);
		}
		
		public RSChartAxes setAxesColor(string axesColor)
		{
			SchemaException.ensure(axesColor != null);

			return new RSChartAxes(this.visible, this.xLabel, this.yLabel, axesColor);
		}


		public override bool Equals(object obj)
		{
			return ((obj is RSChartAxes) && eq((RSChartAxes) obj));
		}

		/// <summary>
		/// Checks null and identity first, then compares the fields in index order and stops at the
		/// first difference.
		/// </summary>
		public bool eq(RSChartAxes obj)
		{
			if (obj == null)
				return false;

			if (this == obj)
				return true;


			if (!eqVisible(this, obj)) return false;
			if (!eqXLabel(this, obj)) return false;
			if (!eqYLabel(this, obj)) return false;
			if (!eqAxesColor(this, obj)) return false;

			return true;
		}
		
		private static bool eqVisible(RSChartAxes o1, RSChartAxes o2)
		{
			var v1 = o1.getVisible();
			var v2 = o2.getVisible();
			return v1 == v2;
		}
			
		/// <summary>
		/// Two null labels count as equal and null against non-null as different; otherwise the
		/// label's eq compares variant and value.
		/// </summary>
		private static bool eqXLabel(RSChartAxes o1, RSChartAxes o2)
		{
			var v1 = o1.getXLabel();
			var v2 = o2.getXLabel();
			if (v1 == null)
			{
				if (v2 != null)
					return false;
			}
			else if (v2 == null || !v1.eq(v2))
				return false;
			return true;
		}
			
		private static bool eqYLabel(RSChartAxes o1, RSChartAxes o2)
		{
			var v1 = o1.getYLabel();
			var v2 = o2.getYLabel();
			if (v1 == null)
			{
				if (v2 != null)
					return false;
			}
			else if (v2 == null || !v1.eq(v2))
				return false;
			return true;
		}
			
		/// <summary>
		/// Exact string equality, so any difference in case or spelling makes the colors unequal.
		/// </summary>
		private static bool eqAxesColor(RSChartAxes o1, RSChartAxes o2)
		{
			var v1 = o1.getAxesColor();
			var v2 = o2.getAxesColor();
			if (v1 == null)
			{
				if (v2 != null)
					return false;
			}
			else if (v2 == null || !v1.Equals(v2))
				return false;
			return true;
		}
		
		/// <summary>
		/// Produces text such as {visible=true, xLabel=default, yLabel=custom(text),
		/// axesColor=...}, where each label is written by its own ToString.
		/// </summary>
		public override string ToString()
		{
			StringBuffer b = new StringBuffer();
			b.append("{");
			b.append("visible=");
			b.append(getVisible());
			b.append(", ");
			b.append("xLabel=");
			b.append(getXLabel());
			b.append(", ");
			b.append("yLabel=");
			b.append(getYLabel());
			b.append(", ");
			b.append("axesColor=");
			b.append(getAxesColor());
			b.append("}");
			return b.ToString();
		}
		
		/// <summary>
		/// Computed once and kept in hash, where zero means not yet computed: TYPE_HASH is XORed
		/// with one of two constants chosen by visible and with each other field's hash plus a
		/// fixed offset. A result of 0 is stored as TYPE_HASH, so the cache is not mistaken for
		/// empty. The field hashes are called directly and rely on the non-null rule.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = RSChartAxes.TYPE_HASH;
				h = h ^ (!visible ? 1936928477 : -1936928478);
				h = h ^ (xLabel.GetHashCode() + -2110758228);
				h = h ^ (yLabel.GetHashCode() + -2082129077);
				h = h ^ (axesColor.GetHashCode() + -1275626514);
				this.hash = h != 0 ? h : RSChartAxes.TYPE_HASH;
			}
			return this.hash;
		}
		
		public SchemaTraverser traverser()
		{
			return new SchemaTraverser(new Traverser(this));
		}
		
		/// <summary>
		/// Read-only index view of the fields: 0 visible, 1 xLabel, 2 yLabel, 3 axesColor, the same
		/// order Constr uses.
		/// </summary>
		public class Traverser : StructTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			private RSChartAxes axes;
			
			/// <summary>
			/// Wraps the bool and the string as simple values and passes the labels on to their own
			/// traversers; an index outside 0 to 3 throws.
			/// </summary>
			public SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case (int) (0):
					{
						return new SchemaTraverser(SimpleVal.createBool(this.axes.getVisible()));
					}
					
					case (int) (1):
					{
						return this.axes.getXLabel().traverser();
					}
					
					case (int) (2):
					{
						return this.axes.getYLabel().traverser();
					}
					
					case (int) (3):
					{
						return new SchemaTraverser(SimpleVal.createString(this.axes.getAxesColor()));
					}
					
				}
				throw SchemaException.err();
			}
			
			/// <summary>
			/// Compares against the values skipNextDefField fills in: true, the shared default
			/// label, or the default color string. An unknown index returns false and does not
			/// throw.
			/// </summary>
			public bool isDefault(int fieldIndex)
			{
				bool v1 = true;
				switch (fieldIndex)
				{
					case (int) (0):
					{
						return v1 == this.axes.getVisible();
					}
					
					case (int) (1):
					{
						if (RSChartAxes.DEFAULT_XLABEL_VALUE == null)
						{
							if (this.axes.getXLabel() != null) return false;
						}
						else if (this.axes.getXLabel() == null || !RSChartAxes.DEFAULT_XLABEL_VALUE.eq(this.axes.getXLabel())) return false;
						return true;
					}
					
					case (int) (2):
					{
						if (RSChartAxes.DEFAULT_YLABEL_VALUE == null)
						{
							if (this.axes.getYLabel() != null) return false;
						}
						else if (this.axes.getYLabel() == null || !RSChartAxes.DEFAULT_YLABEL_VALUE.eq(this.axes.getYLabel())) return false;
						return true;
					}
					
					case (int) (3):
					{
						return this.axes.getAxesColor() != null && RSChartAxes.DEFAULT_AXESCOLOR_VALUE.Equals(this.axes.getAxesColor());
					}
					
				}
				return false;
			}
			public Traverser(RSChartAxes axes) 
			{ 
				this.axes = axes; 
			}
		}
		
		public static Constr constructor()
		{
			return new Constr();
		}
		

		/// <summary>
		/// Builds an RSChartAxes step by step. next counts the fields already begun. A field gets
		/// either a sub-constructor, whose result is collected into the matching Val field when the
		/// next step starts, or its default at once. The required order is one nextFieldConstr or
		/// skipNextDefField call for each index from 0 to 3, then done on the adapter, then
		/// dispose.
		/// </summary>
		public class Constr
		{
			private int next;
			private bool isDone;
			private bool visibleVal;
			private SimpleConstr visibleConstrOrNull;
			private RSChartAxisLabel xLabelVal;
			private RSChartAxisLabel.Constr xLabelConstrOrNull;
			private RSChartAxisLabel yLabelVal;
			private RSChartAxisLabel.Constr yLabelConstrOrNull;
			private string axesColorVal;
			private SimpleConstr axesColorConstrOrNull;
			
			[SuppressMessage("JavaLangue.VJSharp2CS", "V2CS0311:assignation of inner class will result in compile error. Code review needed (removing qualifier).")]
			public Constr():base()
			{
				this.next = 0;
				this.isDone = false;
				this.visibleConstrOrNull = null;
				this.xLabelConstrOrNull = null;
				this.yLabelConstrOrNull = null;
				this.axesColorConstrOrNull = null;
			}
			
			public UntypedConstr asUntyped()
			{
				return new UntypedConstr(new StructAdapter(this));
			}
			
			/// <summary>
			/// Allowed only after done; the values then go through create, so a label or color left
			/// null still throws.
			/// </summary>
			public RSChartAxes dispose()
			{
				SchemaException.ensure(this.isDone);

				return RSChartAxes.create(this.visibleVal, this.xLabelVal, this.yLabelVal, this.axesColorVal);
			}
		
			[SuppressMessage("JavaLangue.VJSharp2CS", "V2CS0310:Passing this in constructor and then using the link in its body.")]
			public class StructAdapter : StructConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never)]
				private RSChartAxes.Constr constr;
				
				/// <summary>
				/// Finishes the field begun by the previous step, index next - 1. If that field has
				/// a sub-constructor, its result is stored and the reference is cleared. A
				/// defaulted field has a null reference and is left as it is. With next == 2, the
				/// xLabel sub-constructor becomes xLabelVal. With next == 0 the index is -1 and
				/// there is nothing to finish, and an index above 3 throws.
				/// </summary>
				private void disposePrevious()
				{
					switch (this.constr.next - 1)
					{
				
						case (int) (-1):
						{
							break;
						}
						
						case (int) (0):
						{
							if (this.constr.visibleConstrOrNull != null)
							{
								this.constr.visibleVal = this.constr.visibleConstrOrNull.dispose().asBool();
								this.constr.visibleConstrOrNull = null;
							}
							break;
						}
						
						case (int) (1):
						{
							if (this.constr.xLabelConstrOrNull != null)
							{
								this.constr.xLabelVal = this.constr.xLabelConstrOrNull.dispose();
								this.constr.xLabelConstrOrNull = null;
							}
							break;
						}
						
						case (int) (2):
						{
							if (this.constr.yLabelConstrOrNull != null)
							{
								this.constr.yLabelVal = this.constr.yLabelConstrOrNull.dispose();
								this.constr.yLabelConstrOrNull = null;
							}
							break;
						}
						
						case (int) (3):
						{
							if (this.constr.axesColorConstrOrNull != null)
							{
								this.constr.axesColorVal = this.constr.axesColorConstrOrNull.dispose().asString();
								this.constr.axesColorConstrOrNull = null;
							}
							break;
						}
						
						default:
						{
							throw SchemaException.err();
						}
						
					}
				}
				
				/// <summary>
				/// Closes the previous field, then starts the field at the current index and
				/// advances next. The caller must fill the returned constructor before the next
				/// step, because that step disposes it. A fifth call throws from the default case
				/// after next has already moved.
				/// </summary>
				public UntypedConstr nextFieldConstr()
				{
					var _this = this;
					_this.disposePrevious();
					switch (this.constr.next++)
					{
						case (int) (0):
						{
							this.constr.visibleConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(this.constr.visibleConstrOrNull);
						}
						
						case (int) (1):
						{
							this.constr.xLabelConstrOrNull = RSChartAxisLabel.constructor();
							return this.constr.xLabelConstrOrNull.asUntyped();
						}
						
						case (int) (2):
						{
							this.constr.yLabelConstrOrNull = RSChartAxisLabel.constructor();
							return this.constr.yLabelConstrOrNull.asUntyped();
						}
						
						case (int) (3):
						{
							this.constr.axesColorConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(this.constr.axesColorConstrOrNull);
						}
						
						default:
						{
							throw SchemaException.err();
						}
						
					}
				}
				
				/// <summary>
				/// The switch has only a throwing default, so every call throws after the previous
				/// field is closed and next has moved.
				/// </summary>
				public void skipNextOptField()
				{
					var _this = this;
					_this.disposePrevious();
					switch (this.constr.next++)
					{
						default:
						{
							throw SchemaException.err();
						}
						
					}
				}
				
				/// <summary>
				/// Sets the default directly and leaves the field's sub-constructor null, so the
				/// next disposePrevious skips it.
				/// </summary>
				public void skipNextDefField()
				{
					var _this = this;
					_this.disposePrevious();
					switch (this.constr.next++)
					{
				
						case (int) (0):
						{
							this.constr.visibleVal = RSChartAxes.DEFAULT_VISIBLE_VALUE;
							break;
						}
						
						case (int) (1):
						{
							this.constr.xLabelVal = RSChartAxes.DEFAULT_XLABEL_VALUE;
							break;
						}
						
						case (int) (2):
						{
							this.constr.yLabelVal = RSChartAxes.DEFAULT_YLABEL_VALUE;
							break;
						}
						
						case (int) (3):
						{
							this.constr.axesColorVal = RSChartAxes.DEFAULT_AXESCOLOR_VALUE;
							break;
						}
						
						default:
						{
							throw SchemaException.err();
						}
						
					}
				}
				
				/// <summary>
				/// Needs exactly four steps and no earlier done. next is checked before
				/// disposePrevious, so field 3 is collected here, and a second call throws on
				/// isDone.
				/// </summary>
				public void done()
				{
					var _this = this;
					SchemaException.ensure(!this.constr.isDone);
					SchemaException.ensure(this.constr.next == 4);
					_this.disposePrevious();
					this.constr.isDone = true;
				}
				public StructAdapter(RSChartAxes.Constr constr) 
				{ 
					this.constr = constr; 
				}
			}
		
		}

	}
}
