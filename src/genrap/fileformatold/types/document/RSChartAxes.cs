/*
 * Holds an immutable set of chart-axis settings (a visibility flag, two axis labels and a colour
 * string) and connects it to the schema runtime for reading and building. Instances come only from
 * create or the set methods, which null-check their reference arguments and return a new object,
 * so the four value fields never change after construction. StructTraverserImpl exposes the fields
 * by index 0 to 3 (visible, xLabel, yLabel, axesColor). Constr and its StructConstrImpl accept the
 * fields back in that same order and call create once all four are filled. Equality and hashing
 * cover all four fields, and the hash is computed once and cached.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.types;
using schema.runtime.err;
using schema.runtime.accessors.types;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;

namespace genrap.fileformatold.types.document
{
	public class RSChartAxes : ImmObject
	{
		
	public static readonly Schema SCHEMA = new Schema(typeof(RSChartAxes));
		
	public const String TYPE_NAME = "RSChartAxes";
		
	/// <summary>
	/// Seed for GetHashCode; also stored in place of a computed hash that comes out as zero.
	/// </summary>
	private const int TYPE_HASH = -1162140958;
		
	/// <summary>
	/// Cached hash, where zero means not yet computed, which is why GetHashCode never stores zero.
	/// </summary>
	private int hash;
		
	private readonly bool visible;
		
	private readonly RSChartAxisLabel xLabel;
		
	private readonly RSChartAxisLabel yLabel;
		
	private readonly String axesColor;
		
	private const bool DEFAULT_VISIBLE_VALUE = true;
		
	/// <summary>
	/// Both label defaults are the same shared instance that RSChartAxisLabel.createDefault
	/// returns, so they are equal to each other by reference.
	/// </summary>
	private static readonly RSChartAxisLabel DEFAULT_XLABEL_VALUE = RSChartAxisLabel.createDefault();
		
	private static readonly RSChartAxisLabel DEFAULT_YLABEL_VALUE = RSChartAxisLabel.createDefault();
		
	/// <summary>
	/// Colour given to field 3 by skipNextDefField; isDefault compares against it by string value.
	/// </summary>
	private const String DEFAULT_AXESCOLOR_VALUE = "#000000";

		private RSChartAxes(bool visible, RSChartAxisLabel xLabel, RSChartAxisLabel yLabel, String axesColor)
		{
			hash = 0;
			this.visible = visible;
			this.xLabel = xLabel;
			this.yLabel = yLabel;
			this.axesColor = axesColor;
		}
		/// <summary>
		/// SchemaException.ensure throws on a null label or colour, so every instance holds
		/// non-null references. GetHashCode relies on this when it calls the labels' GetHashCode
		/// without a null check.
		/// </summary>
		public static RSChartAxes create(bool visible, RSChartAxisLabel xLabel, RSChartAxisLabel yLabel, String axesColor)
		{
			SchemaException.ensure(true);
			SchemaException.ensure((xLabel) != (null));
			SchemaException.ensure((yLabel) != (null));
			SchemaException.ensure((axesColor) != (null));
			return new RSChartAxes(visible, xLabel, yLabel, axesColor);
		}
		public virtual bool getVisible()
		{
			return visible;
		}
		public virtual RSChartAxisLabel getXLabel()
		{
			return xLabel;
		}
		public virtual RSChartAxisLabel getYLabel()
		{
			return yLabel;
		}
		public virtual String getAxesColor()
		{
			return axesColor;
		}
		/// <summary>
		/// Each set method copies the other three fields into a new instance instead of changing
		/// this one, so existing references keep the old values. Reference arguments are
		/// null-checked as in create.
		/// </summary>
		public virtual RSChartAxes setVisible(bool visible)
		{
			SchemaException.ensure(true);
			return new RSChartAxes(visible, xLabel, yLabel, axesColor);
		}
		public virtual RSChartAxes setXLabel(RSChartAxisLabel xLabel)
		{
			SchemaException.ensure((xLabel) != (null));
			return new RSChartAxes(visible, xLabel, yLabel, axesColor);
		}
		public virtual RSChartAxes setYLabel(RSChartAxisLabel yLabel)
		{
			SchemaException.ensure((yLabel) != (null));
			return new RSChartAxes(visible, xLabel, yLabel, axesColor);
		}
		public virtual RSChartAxes setAxesColor(String axesColor)
		{
			SchemaException.ensure((axesColor) != (null));
			return new RSChartAxes(visible, xLabel, yLabel, axesColor);
		}
		/// <summary>
		/// An argument that is not an RSChartAxes, including null, gives false before eq is
		/// reached.
		/// </summary>
		public override bool Equals(Object obj)
		{
			return (((obj) is RSChartAxes) && eq((RSChartAxes)obj));
		}
		/// <summary>
		/// A reference match skips the field checks; otherwise fields are compared in order,
		/// stopping at the first mismatch.
		/// </summary>
		public virtual bool eq(RSChartAxes obj)
		{
			if ((obj) == (null))
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			return ((eqVisible(this, obj)) && (eqXLabel(this, obj)) && (eqYLabel(this, obj)) && (eqAxesColor(this, obj)));
		}
		private static bool eqVisible(RSChartAxes o1, RSChartAxes o2)
		{
			bool value1 = o1.getVisible();
			bool value2 = o2.getVisible();
			return (value1 == value2);
		}
		/// <summary>
		/// Labels compare through RSChartAxisLabel.eq, so two separate custom labels with the same
		/// text are equal.
		/// </summary>
		private static bool eqXLabel(RSChartAxes o1, RSChartAxes o2)
		{
			RSChartAxisLabel value1 = o1.getXLabel();
			RSChartAxisLabel value2 = o2.getXLabel();
			if ((value1) == (null))
			{
				return (value2) == (null);
			}
			if ((value2) == (null))
			{
				return false;
			}
			return value1.eq(value2);
		}
		private static bool eqYLabel(RSChartAxes o1, RSChartAxes o2)
		{
			RSChartAxisLabel value1 = o1.getYLabel();
			RSChartAxisLabel value2 = o2.getYLabel();
			if ((value1) == (null))
			{
				return (value2) == (null);
			}
			if ((value2) == (null))
			{
				return false;
			}
			return value1.eq(value2);
		}
		/// <summary>
		/// Colours compare by text, case-sensitively, so "#FFFFFF" and "#ffffff" are not equal.
		/// </summary>
		private static bool eqAxesColor(RSChartAxes o1, RSChartAxes o2)
		{
			String value1 = o1.getAxesColor();
			String value2 = o2.getAxesColor();
			if ((value1) == (null))
			{
				return (value2) == (null);
			}
			if ((value2) == (null))
			{
				return false;
			}
			return com.ms.vjsharp.lang.StringImpl.equals(value1, (object)value2);
		}
		/// <summary>
		/// Produces for example "{visible=true, xLabel=default, yLabel=custom(Time),
		/// axesColor=#000000}", with each label rendered by its own ToString.
		/// </summary>
		public override String ToString()
		{
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append("{");
			buffer.append("visible=");
			buffer.append(getVisible());
			buffer.append(", ");
			buffer.append("xLabel=");
			buffer.append((object)getXLabel());
			buffer.append(", ");
			buffer.append("yLabel=");
			buffer.append((object)getYLabel());
			buffer.append(", ");
			buffer.append("axesColor=");
			buffer.append(getAxesColor());
			buffer.append("}");
			return buffer.ToString();
		}
		/// <summary>
		/// Starts from TYPE_HASH and XORs in one term per field, each offset by a fixed constant.
		/// Objects equal under eq therefore get equal hashes. A zero result is replaced by
		/// TYPE_HASH, so the zero check at the top only means "not yet computed".
		/// </summary>
		public override int GetHashCode()
		{
			if ((hash) == (0))
			{
				int h = RSChartAxes.TYPE_HASH;
				// The flag selects one of two fixed constants instead of being hashed.
				h ^= ((!(visible)) ? (1936928477) : (-1936928478));
				h ^= (xLabel.GetHashCode() + -2110758228);
				h ^= (yLabel.GetHashCode() + -2082129077);
				h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(axesColor) + -1275626514);
				hash = (((h) != (0)) ? (h) : (RSChartAxes.TYPE_HASH));
			}
			return hash;
		}
		/// <summary>
		/// Field indexes in the returned traverser follow the constructor order used by Constr.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new StructTraverserImpl(this));
		}
		public static Constr constructor()
		{
			return new Constr();
		}
        /// <summary>
        /// Collects the four fields in declaration order. The ConstrOrNull fields hold the
        /// sub-builder of the field currently being filled, and the Val fields hold finished
        /// values. next is the index of the next field to fill, and isDone is set once done()
        /// succeeds.
        /// </summary>
        public class Constr
        {
			
			private int next;
			
			private bool isDone;
			
			private SimpleConstr visibleConstrOrNull;
			
			private RSChartAxisLabel.Constr xLabelConstrOrNull;
			
			private RSChartAxisLabel.Constr yLabelConstrOrNull;
			
			private SimpleConstr axesColorConstrOrNull;
			
			private bool visibleVal;
			
			private RSChartAxisLabel xLabelVal;
			
			private RSChartAxisLabel yLabelVal;
			
			private String axesColorVal;

			public Constr()
			{
				next = 0;
				isDone = false;
				visibleConstrOrNull = null;
				xLabelConstrOrNull = null;
				yLabelConstrOrNull = null;
				axesColorConstrOrNull = null;
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new StructConstrImpl(this));
			}

			/// <summary>
			/// Throws unless done() has run, then passes the collected values to create, so
			/// create's null checks still apply to them.
			/// </summary>
			public virtual RSChartAxes dispose()
			{
				SchemaException.ensure(isDone);
				return RSChartAxes.create(visibleVal, xLabelVal, yLabelVal, axesColorVal);
			}
            /// <summary>
            /// The schema runtime drives this adapter: it calls nextFieldConstr or skipNextDefField
            /// once per field, then calls done once.
            /// </summary>
            public class StructConstrImpl : StructConstr
            {
                private Constr owner;

                /// <summary>
                /// Finishes the sub-builder of the field at index next-1 and stores its value; when
                /// next is 0 there is nothing to finish. For example, after nextFieldConstr for
                /// field 1, next is 2, so the following call turns the xLabel builder into
                /// xLabelVal. A field filled by skipNextDefField has no builder, so its value stays
                /// as set.
                /// </summary>
                private void disposePrevious()
                {
                    switch (owner.next - 1)
                    {
                        case -1:
                            break;
                        case 0:
                            if ((owner.visibleConstrOrNull) != (null))
                            {
                                owner.visibleVal = owner.visibleConstrOrNull.dispose().asBool();
                                owner.visibleConstrOrNull = null;
                            }
                            break;
                        case 1:
                            if ((owner.xLabelConstrOrNull) != (null))
                            {
                                owner.xLabelVal = owner.xLabelConstrOrNull.dispose();
                                owner.xLabelConstrOrNull = null;
                            }
                            break;
                        case 2:
                            if ((owner.yLabelConstrOrNull) != (null))
                            {
                                owner.yLabelVal = owner.yLabelConstrOrNull.dispose();
                                owner.yLabelConstrOrNull = null;
                            }
                            break;
                        case 3:
                            if ((owner.axesColorConstrOrNull) != (null))
                            {
                                owner.axesColorVal = owner.axesColorConstrOrNull.dispose().asString();
                                owner.axesColorConstrOrNull = null;
                            }
                            break;
                        // Reached when next is above 4. Trace: a call at next 4 finishes field 3,
                        // advances next to 5 and throws for field 4, so any later call lands here.
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Finishes the previous field, takes the next index and returns a builder for it.
                /// The bool and the colour get simple builders, and xLabel and yLabel get label
                /// builders. The index advances even if the final branch throws.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    int field = owner.next++;
                    if (field.Equals(0))
                    {
                        owner.visibleConstrOrNull = SimpleConstr.create();
                        return new UntypedConstr(owner.visibleConstrOrNull);
                    }
                    else
                    {
                        if (field.Equals(1))
                        {
                            owner.xLabelConstrOrNull = RSChartAxisLabel.constructor();
                            return owner.xLabelConstrOrNull.asUntyped();
                        }
                        else
                        {
                            if (field.Equals(2))
                            {
                                owner.yLabelConstrOrNull = RSChartAxisLabel.constructor();
                                return owner.yLabelConstrOrNull.asUntyped();
                            }
                            else
                            {
                                if (field.Equals(3))
                                {
                                    owner.axesColorConstrOrNull = SimpleConstr.create();
                                    return new UntypedConstr(owner.axesColorConstrOrNull);
                                }
                                else
                                {
                                    throw SchemaException.err();
                                }
                            }
                        }
                    }
                }
                /// <summary>
                /// No field of this type is optional, so this always throws, after finishing the
                /// previous field and advancing next.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    this.disposePrevious();
                    owner.next++;
                    throw SchemaException.err();
                }
                /// <summary>
                /// Fills the next field with its default instead of building it; field 0 uses the
                /// literal true, the same value as DEFAULT_VISIBLE_VALUE.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    this.disposePrevious();
                    int field = owner.next++;
                    if (field.Equals(0))
                    {
                        owner.visibleVal = true;
                    }
                    else
                    {
                        if (field.Equals(1))
                        {
                            owner.xLabelVal = RSChartAxes.DEFAULT_XLABEL_VALUE;
                        }
                        else
                        {
                            if (field.Equals(2))
                            {
                                owner.yLabelVal = RSChartAxes.DEFAULT_YLABEL_VALUE;
                            }
                            else
                            {
                                if (field.Equals(3))
                                {
                                    owner.axesColorVal = RSChartAxes.DEFAULT_AXESCOLOR_VALUE;
                                }
                                else
                                {
                                    throw SchemaException.err();
                                }
                            }
                        }
                    }
                }
                /// <summary>
                /// Throws if called twice or before all four fields are taken (next must be 4). It
                /// then finishes the last field so dispose can read every value.
                /// </summary>
                public virtual void done()
                {
                    bool doneFlag = true;
                    SchemaException.ensure((owner.isDone) != (doneFlag));
                    SchemaException.ensure(owner.next.Equals(4));
                    this.disposePrevious();
                    owner.isDone = true;
                }


                public StructConstrImpl(Constr owner)
                {
                    this.owner = owner;
                }
            }
        }
        public class StructTraverserImpl : StructTraverser
        {
            private RSChartAxes owner;

            /// <summary>
            /// Indexes 0 and 3 wrap primitive values, while 1 and 2 delegate to the label's own
            /// variant traverser; any other index throws.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                int field = fieldIndex;
                if (field.Equals(0))
                {
                    return new SchemaTraverser(SimpleVal.createBool(owner.getVisible()));
                }
                else
                {
                    if (field.Equals(1))
                    {
                        return owner.getXLabel().traverser();
                    }
                    else
                    {
                        if (field.Equals(2))
                        {
                            return owner.getYLabel().traverser();
                        }
                        else
                        {
                            if (field.Equals(3))
                            {
                                return new SchemaTraverser(SimpleVal.createString(owner.getAxesColor()));
                            }
                            else
                            {
                                throw SchemaException.err();
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Reports whether a field holds its default. Unlike tryGetField, an unknown index
            /// returns false instead of throwing. Labels compare by eq against the shared default
            /// label, so only a default-variant label counts.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                bool defaultVisible = true;
                int field = fieldIndex;
                if (field.Equals(0))
                {
                    return (defaultVisible == owner.getVisible());
                }
                else
                {
                    if (field.Equals(1))
                    {
                        if ((RSChartAxes.DEFAULT_XLABEL_VALUE) == (null))
                        {
                            return (owner.getXLabel()) == (null);
                        }
                        else
                        {
                            if ((owner.getXLabel()) == (null))
                            {
                                return false;
                            }
                            else
                            {
                                return RSChartAxes.DEFAULT_XLABEL_VALUE.eq(owner.getXLabel());
                            }
                        }
                    }
                    else
                    {
                        if (field.Equals(2))
                        {
                            if ((RSChartAxes.DEFAULT_YLABEL_VALUE) == (null))
                            {
                                return (owner.getYLabel()) == (null);
                            }
                            else
                            {
                                if ((owner.getYLabel()) == (null))
                                {
                                    return false;
                                }
                                else
                                {
                                    return RSChartAxes.DEFAULT_YLABEL_VALUE.eq(owner.getYLabel());
                                }
                            }
                        }
                        else
                        {
                            if (field.Equals(3))
                            {
                                // A null colour, or any text other than "#000000", counts as
                                // non-default.
                                if (((owner.getAxesColor()) == (null)) || (!(com.ms.vjsharp.lang.StringImpl.equals(DEFAULT_AXESCOLOR_VALUE, (object)owner.getAxesColor()))))
                                {
                                    return false;
                                }
                                else
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
            }


            public StructTraverserImpl(RSChartAxes owner)
            {
                this.owner = owner;
            }
		}
	}
}
