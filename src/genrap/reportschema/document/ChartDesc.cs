/*
 * Holds the settings of one chart as an immutable value: twenty-three fields fixed at
 * construction, read through virtual getters and changed only by setters that return a new copy.
 * Instances come from create or from a setter on an existing instance. Each of those paths passes
 * a non-null test for every reference argument to SchemaException.ensure before the private
 * constructor stores it. Equals, eq and GetHashCode all cover the same twenty-three fields. The
 * hash is computed on first request and cached in the one mutable field, and ToString renders
 * every field as a brace-enclosed name=value list.
 */
using System;
using System.Text;
using genrap.odl.intf.types.query;
using genrap.reportschema.@base;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.reportschema.document
{
	/// <summary>
	/// The getters are virtual, and eq and ToString read fields through them. A subclass that
	/// overrides a getter therefore changes what Equals and ToString see, while GetHashCode keeps
	/// reading the stored fields directly.
	/// </summary>
	public class ChartDesc : ImmObject
	{
		/// <summary>
		/// Seed of the hash fold, and also the value stored when the fold comes out as zero, since
		/// zero marks the cache as empty.
		/// </summary>
		private static readonly int TYPE_HASH = -710194321;
		/// <summary>
		/// Cached hash, where zero means not yet computed. It is the only field that is not
		/// readonly, and only GetHashCode writes it after construction.
		/// </summary>
		private int hash;
		private readonly RSChartType type;
		private readonly RSChartTitle title;
		private readonly Length width;
		private readonly Length height;
		private readonly string @base;
		private readonly bool baseChanged;
		private readonly ChartLabels labels;
		private readonly ChartModifiers modifiers;
		private readonly Series series;
		private readonly RSAreaFill background;
		private readonly RSChartDataArea dataArea;
		private readonly RSChartLegend legend;
		private readonly RSChartAxes axes;
		private readonly RSChartRange valueRange;
		private readonly bool autoscale;
		private readonly bool is3D;
		private readonly ChartDataSizeLimit limit;
		private readonly bool rotation;
		private readonly RSChartGridWall vGridWall;
		private readonly RSChartGridWall hGridWall;
		private readonly RSHAlign hAlign;
		private readonly Length indent;
		private readonly SortOrderText sortOrder;
		/// <summary>
		/// Stores its arguments without checking them; all validation sits in create and the
		/// setters. Any new caller of this constructor has to do its own non-null checks, because
		/// GetHashCode calls GetHashCode on the reference fields with no null test.
		/// </summary>
		private ChartDesc(RSChartType type, RSChartTitle title, Length width, Length height, string @base, bool baseChanged, ChartLabels labels, ChartModifiers modifiers, Series series, RSAreaFill background, RSChartDataArea dataArea, RSChartLegend legend, RSChartAxes axes, RSChartRange valueRange, bool autoscale, bool is3D, ChartDataSizeLimit limit, bool rotation, RSChartGridWall vGridWall, RSChartGridWall hGridWall, RSHAlign hAlign, Length indent, SortOrderText sortOrder)
			
		{
			// Zero marks the hash as uncomputed, so each fresh instance recomputes its hash on
			// first use, including each one a setter returns.
			hash = 0;
			this.type = type;
			this.title = title;
			this.width = width;
			this.height = height;
			this.@base = @base;
			this.baseChanged = baseChanged;
			this.labels = labels;
			this.modifiers = modifiers;
			this.series = series;
			this.background = background;
			this.dataArea = dataArea;
			this.legend = legend;
			this.axes = axes;
			this.valueRange = valueRange;
			this.autoscale = autoscale;
			this.is3D = is3D;
			this.limit = limit;
			this.rotation = rotation;
			this.vGridWall = vGridWall;
			this.hGridWall = hGridWall;
			this.hAlign = hAlign;
			this.indent = indent;
			this.sortOrder = sortOrder;
		}
		
		/// <summary>
		/// Builds a new instance after passing a non-null test for each of the 19 reference
		/// arguments to SchemaException.ensure. The four bool parameters are stored as given.
		/// </summary>
		public static ChartDesc create(RSChartType type, RSChartTitle title, Length width, Length height, string @base, bool baseChanged, ChartLabels labels, ChartModifiers modifiers, Series series, RSAreaFill background, RSChartDataArea dataArea, RSChartLegend legend, RSChartAxes axes, RSChartRange valueRange, bool autoscale, bool is3D, ChartDataSizeLimit limit, bool rotation, RSChartGridWall vGridWall, RSChartGridWall hGridWall, RSHAlign hAlign, Length indent, SortOrderText sortOrder)
			
		{
			SchemaException.ensure(type != null);
			SchemaException.ensure(title != null);
			SchemaException.ensure(width != null);
			SchemaException.ensure(height != null);
			SchemaException.ensure(@base != null);
			SchemaException.ensure(true);
			SchemaException.ensure(labels != null);
			SchemaException.ensure(modifiers != null);
			SchemaException.ensure(series != null);
			SchemaException.ensure(background != null);
			SchemaException.ensure(dataArea != null);
			SchemaException.ensure(legend != null);
			SchemaException.ensure(axes != null);
			SchemaException.ensure(valueRange != null);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(limit != null);
			SchemaException.ensure(true);
			SchemaException.ensure(vGridWall != null);
			SchemaException.ensure(hGridWall != null);
			SchemaException.ensure(hAlign != null);
			SchemaException.ensure(indent != null);
			SchemaException.ensure(sortOrder != null);
			return new ChartDesc(type, title, width, height, @base, baseChanged, labels, modifiers, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
		}
		
		/// <summary>
		/// Returns the stored reference itself, not a copy; every getter below does the same.
		/// </summary>
		public virtual RSChartType getType()
			
		{
			return type;
		}
		
		public virtual RSChartTitle getTitle()
			
		{
			return title;
		}
		
		public virtual Length getWidth()
			
		{
			return width;
		}
		
		public virtual Length getHeight()
			
		{
			return height;
		}
		
		public virtual string getBase()
			
		{
			return this.@base;
		}
		
		public virtual bool getBaseChanged()
			
		{
			return baseChanged;
		}
		
		public virtual ChartLabels getLabels()
			
		{
			return labels;
		}
		
		public virtual ChartModifiers getModifiers()
			
		{
			return modifiers;
		}
		
		public virtual Series getSeries()
			
		{
			return series;
		}
		
		public virtual RSAreaFill getBackground()
			
		{
			return background;
		}
		
		public virtual RSChartDataArea getDataArea()
			
		{
			return dataArea;
		}
		
		public virtual RSChartLegend getLegend()
			
		{
			return legend;
		}
		
		public virtual RSChartAxes getAxes()
			
		{
			return axes;
		}
		
		public virtual RSChartRange getValueRange()
			
		{
			return valueRange;
		}
		
		public virtual bool getAutoscale()
			
		{
			return autoscale;
		}
		
		public virtual bool getIs3D()
			
		{
			return is3D;
		}
		
		public virtual ChartDataSizeLimit getLimit()
			
		{
			return limit;
		}
		
		public virtual bool getRotation()
			
		{
			return rotation;
		}
		
		public virtual RSChartGridWall getVGridWall()
			
		{
			return vGridWall;
		}
		
		public virtual RSChartGridWall getHGridWall()
			
		{
			return hGridWall;
		}
		
		public virtual RSHAlign getHAlign()
			
		{
			return hAlign;
		}
		
		public virtual Length getIndent()
			
		{
			return indent;
		}
		
		public virtual SortOrderText getSortOrder()
			
		{
			return sortOrder;
		}
		
		/// <summary>
		/// Returns a new instance with only type replaced and the other 22 fields copied from this
		/// one, leaving the receiver unchanged. A chain such as d.setType(t).setTitle(x) allocates
		/// one object per call, and every other setter follows the same pattern.
		/// </summary>
		public virtual ChartDesc setType(RSChartType type)
			
		{
			SchemaException.ensure(type != null);
			return new ChartDesc(type, title, width, height, this.@base, baseChanged, labels, modifiers, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
		}
		
		public virtual ChartDesc setTitle(RSChartTitle title)
			
		{
			SchemaException.ensure(title != null);
			return new ChartDesc(type, title, width, height, this.@base, baseChanged, labels, modifiers, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
		}
		
		public virtual ChartDesc setWidth(Length width)
			
		{
			SchemaException.ensure(width != null);
			return new ChartDesc(type, title, width, height, this.@base, baseChanged, labels, modifiers, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
		}
		
		public virtual ChartDesc setHeight(Length height)
			
		{
			SchemaException.ensure(height != null);
			return new ChartDesc(type, title, width, height, this.@base, baseChanged, labels, modifiers, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
		}
		
		/// <summary>
		/// Replaces only the string and copies baseChanged as it was. Updating both therefore takes
		/// two calls, e.g. d.setBase(s).setBaseChanged(true).
		/// </summary>
		public virtual ChartDesc setBase(string @base)
			
		{
			SchemaException.ensure(@base != null);
			return new ChartDesc(type, title, width, height, @base, baseChanged, labels, modifiers, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
		}
		
		/// <summary>
		/// Bool setters copy the flag straight in. Passing the current value still yields a
		/// distinct object, one that is eq to this one but not reference-equal.
		/// </summary>
		public virtual ChartDesc setBaseChanged(bool baseChanged)
			
		{
			SchemaException.ensure(true);
			return new ChartDesc(type, title, width, height, this.@base, baseChanged, labels, modifiers, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
		}
		
		public virtual ChartDesc setLabels(ChartLabels labels)
			
		{
			SchemaException.ensure(labels != null);
			return new ChartDesc(type, title, width, height, this.@base, baseChanged, labels, modifiers, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
		}
		
		public virtual ChartDesc setModifiers(ChartModifiers modifiers)
			
		{
			SchemaException.ensure(modifiers != null);
			return new ChartDesc(type, title, width, height, this.@base, baseChanged, labels, modifiers, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
		}
		
		public virtual ChartDesc setSeries(Series series)
			
		{
			SchemaException.ensure(series != null);
			return new ChartDesc(type, title, width, height, this.@base, baseChanged, labels, modifiers, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
		}
		
		public virtual ChartDesc setBackground(RSAreaFill background)
			
		{
			SchemaException.ensure(background != null);
			return new ChartDesc(type, title, width, height, this.@base, baseChanged, labels, modifiers, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
		}
		
		public virtual ChartDesc setDataArea(RSChartDataArea dataArea)
			
		{
			SchemaException.ensure(dataArea != null);
			return new ChartDesc(type, title, width, height, this.@base, baseChanged, labels, modifiers, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
		}
		
		public virtual ChartDesc setLegend(RSChartLegend legend)
			
		{
			SchemaException.ensure(legend != null);
			return new ChartDesc(type, title, width, height, this.@base, baseChanged, labels, modifiers, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
		}
		
		public virtual ChartDesc setAxes(RSChartAxes axes)
			
		{
			SchemaException.ensure(axes != null);
			return new ChartDesc(type, title, width, height, this.@base, baseChanged, labels, modifiers, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
		}
		
		public virtual ChartDesc setValueRange(RSChartRange valueRange)
			
		{
			SchemaException.ensure(valueRange != null);
			return new ChartDesc(type, title, width, height, this.@base, baseChanged, labels, modifiers, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
		}
		
		public virtual ChartDesc setAutoscale(bool autoscale)
			
		{
			SchemaException.ensure(true);
			return new ChartDesc(type, title, width, height, this.@base, baseChanged, labels, modifiers, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
		}
		
		public virtual ChartDesc setIs3D(bool is3D)
			
		{
			SchemaException.ensure(true);
			return new ChartDesc(type, title, width, height, this.@base, baseChanged, labels, modifiers, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
		}
		
		/// <summary>
		/// Reference setters test only their own argument; the other fields were already checked
		/// when this instance was built.
		/// </summary>
		public virtual ChartDesc setLimit(ChartDataSizeLimit limit)
			
		{
			SchemaException.ensure(limit != null);
			return new ChartDesc(type, title, width, height, this.@base, baseChanged, labels, modifiers, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
		}
        
        /// <summary>
        /// The flag is copied in as given, and the other 22 fields come from this instance.
        /// </summary>
        public virtual ChartDesc setRotation(bool rotation)
            
        {
        	SchemaException.ensure(true);
            return new ChartDesc(type, title, width, height, this.@base, baseChanged, labels, modifiers, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
        }
		
		public virtual ChartDesc setVGridWall(RSChartGridWall vGridWall)
			
		{
			SchemaException.ensure(vGridWall != null);
			return new ChartDesc(type, title, width, height, this.@base, baseChanged, labels, modifiers, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
		}
		
		public virtual ChartDesc setHGridWall(RSChartGridWall hGridWall)
			
		{
			SchemaException.ensure(hGridWall != null);
			return new ChartDesc(type, title, width, height, this.@base, baseChanged, labels, modifiers, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
		}
		
		public virtual ChartDesc setHAlign(RSHAlign hAlign)
			
		{
			SchemaException.ensure(hAlign != null);
			return new ChartDesc(type, title, width, height, this.@base, baseChanged, labels, modifiers, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
		}
		
		public virtual ChartDesc setIndent(Length indent)
			
		{
			SchemaException.ensure(indent != null);
			return new ChartDesc(type, title, width, height, this.@base, baseChanged, labels, modifiers, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
		}
		
		/// <summary>
		/// Last of the copy-returning setters; the new instance starts with an empty hash cache
		/// like every other.
		/// </summary>
		public virtual ChartDesc setSortOrder(SortOrderText sortOrder)
			
		{
			SchemaException.ensure(sortOrder != null);
			return new ChartDesc(type, title, width, height, this.@base, baseChanged, labels, modifiers, series, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, sortOrder);
		}
		
		/// <summary>
		/// Uses an is test rather than an exact type match, so a subclass instance compares through
		/// eq like a plain ChartDesc. A null obj fails the is test and gives false.
		/// </summary>
		public override bool Equals(object obj)
		{
			return obj is ChartDesc && eq((ChartDesc)obj);
		}
		
		/// <summary>
		/// Null gives false, and the same reference gives true without any field work. Otherwise
		/// the per-field helpers run in declaration order and &amp;&amp; stops at the first
		/// mismatch. Two descriptions differing only in sortOrder run 22 equal comparisons before
		/// eqSortOrder returns false.
		/// </summary>
		public virtual bool eq(ChartDesc obj)
			
		{
			if (obj == null)
			{
				return false;
			}
			
			if (this == obj)
			{
				return true;
			}
			
			return eqType(this, obj) && eqTitle(this, obj) && eqWidth(this, obj) && eqHeight(this, obj) && eqBase(this, obj) && eqBaseChanged(this, obj) && eqLabels(this, obj) && eqModifiers(this, obj) && eqSeries(this, obj) && eqBackground(this, obj) && eqDataArea(this, obj) && eqLegend(this, obj) && eqAxes(this, obj) && eqValueRange(this, obj) && eqAutoscale(this, obj) && eqIs3D(this, obj) && eqLimit(this, obj) && eqRotation(this, obj) && eqVGridWall(this, obj) && eqHGridWall(this, obj) && eqHAlign(this, obj) && eqIndent(this, obj) && eqSortOrder(this, obj);
		}
		
		/// <summary>
		/// Two nulls count as equal and a single null as unequal; otherwise the field type's own eq
		/// decides. The reference-typed helpers below all follow this pattern.
		/// </summary>
		private static bool eqType(ChartDesc o1, ChartDesc o2)
			
		{
			RSChartType @this = o1.getType();
			RSChartType other = o2.getType();
			if (@this == null)
			{
				if (other != null)
				{
					return false;
				}
			}
			else
			{
				if (other == null || !@this.eq(other))
				{
					return false;
				}
			}
			
			return true;
		}
		
		private static bool eqTitle(ChartDesc o1, ChartDesc o2)
			
		{
			RSChartTitle @this = o1.getTitle();
			RSChartTitle other = o2.getTitle();
			if (@this == null)
			{
				if (other != null)
				{
					return false;
				}
			}
			else
			{
				if (other == null || !@this.eq(other))
				{
					return false;
				}
			}
			
			return true;
		}
		
		private static bool eqWidth(ChartDesc o1, ChartDesc o2)
			
		{
			Length @this = o1.getWidth();
			Length other = o2.getWidth();
			if (@this == null)
			{
				if (other != null)
				{
					return false;
				}
			}
			else
			{
				if (other == null || !@this.eq(other))
				{
					return false;
				}
			}
			
			return true;
		}
		
		private static bool eqHeight(ChartDesc o1, ChartDesc o2)
			
		{
			Length @this = o1.getHeight();
			Length other = o2.getHeight();
			if (@this == null)
			{
				if (other != null)
				{
					return false;
				}
			}
			else
			{
				if (other == null || !@this.eq(other))
				{
					return false;
				}
			}
			
			return true;
		}
		
		/// <summary>
		/// Compares with String.CompareOrdinal, so the match goes by character code and is
		/// case-sensitive: "Sales" and "sales" are unequal.
		/// </summary>
		private static bool eqBase(ChartDesc o1, ChartDesc o2)
			
		{
			string @this = o1.getBase();
			string other = o2.getBase();
			if (@this == null)
			{
				if (other != null)
				{
					return false;
				}
			}
			else
			{
				if (other == null || String.CompareOrdinal(@this, other) != 0)
				{
					return false;
				}
			}
			
			return true;
		}
		
		/// <summary>
		/// Bool fields compare by plain value and need no null branch.
		/// </summary>
		private static bool eqBaseChanged(ChartDesc o1, ChartDesc o2)
			
		{
			bool @this = o1.getBaseChanged();
			bool other = o2.getBaseChanged();
			return (@this == other);
		}
		
		private static bool eqLabels(ChartDesc o1, ChartDesc o2)
			
		{
			ChartLabels @this = o1.getLabels();
			ChartLabels other = o2.getLabels();
			if (@this == null)
			{
				if (other != null)
				{
					return false;
				}
			}
			else
			{
				if (other == null || !@this.eq(other))
				{
					return false;
				}
			}
			
			return true;
		}
		
		private static bool eqModifiers(ChartDesc o1, ChartDesc o2)
			
		{
			ChartModifiers @this = o1.getModifiers();
			ChartModifiers other = o2.getModifiers();
			if (@this == null)
			{
				if (other != null)
				{
					return false;
				}
			}
			else
			{
				if (other == null || !@this.eq(other))
				{
					return false;
				}
			}
			
			return true;
		}
		
		private static bool eqSeries(ChartDesc o1, ChartDesc o2)
			
		{
			Series @this = o1.getSeries();
			Series other = o2.getSeries();
			if (@this == null)
			{
				if (other != null)
				{
					return false;
				}
			}
			else
			{
				if (other == null || !@this.eq(other))
				{
					return false;
				}
			}
			
			return true;
		}
		
		private static bool eqBackground(ChartDesc o1, ChartDesc o2)
			
		{
			RSAreaFill @this = o1.getBackground();
			RSAreaFill other = o2.getBackground();
			if (@this == null)
			{
				if (other != null)
				{
					return false;
				}
			}
			else
			{
				if (other == null || !@this.eq(other))
				{
					return false;
				}
			}
			
			return true;
		}
		
		private static bool eqDataArea(ChartDesc o1, ChartDesc o2)
			
		{
			RSChartDataArea @this = o1.getDataArea();
			RSChartDataArea other = o2.getDataArea();
			if (@this == null)
			{
				if (other != null)
				{
					return false;
				}
			}
			else
			{
				if (other == null || !@this.eq(other))
				{
					return false;
				}
			}
			
			return true;
		}
		
		private static bool eqLegend(ChartDesc o1, ChartDesc o2)
			
		{
			RSChartLegend @this = o1.getLegend();
			RSChartLegend other = o2.getLegend();
			if (@this == null)
			{
				if (other != null)
				{
					return false;
				}
			}
			else
			{
				if (other == null || !@this.eq(other))
				{
					return false;
				}
			}
			
			return true;
		}
		
		private static bool eqAxes(ChartDesc o1, ChartDesc o2)
			
		{
			RSChartAxes @this = o1.getAxes();
			RSChartAxes other = o2.getAxes();
			if (@this == null)
			{
				if (other != null)
				{
					return false;
				}
			}
			else
			{
				if (other == null || !@this.eq(other))
				{
					return false;
				}
			}
			
			return true;
		}
		
		private static bool eqValueRange(ChartDesc o1, ChartDesc o2)
			
		{
			RSChartRange @this = o1.getValueRange();
			RSChartRange other = o2.getValueRange();
			if (@this == null)
			{
				if (other != null)
				{
					return false;
				}
			}
			else
			{
				if (other == null || !@this.eq(other))
				{
					return false;
				}
			}
			
			return true;
		}
		
		private static bool eqAutoscale(ChartDesc o1, ChartDesc o2)
			
		{
			bool @this = o1.getAutoscale();
			bool other = o2.getAutoscale();
			return (@this == other);
		}
		
		private static bool eqIs3D(ChartDesc o1, ChartDesc o2)
			
		{
			bool @this = o1.getIs3D();
			bool other = o2.getIs3D();
			return (@this == other);
		}
		
		private static bool eqLimit(ChartDesc o1, ChartDesc o2)
			
		{
			ChartDataSizeLimit @this = o1.getLimit();
			ChartDataSizeLimit other = o2.getLimit();
			if (@this == null)
			{
				if (other != null)
				{
					return false;
				}
			}
			else
			{
				if (other == null || !@this.eq(other))
				{
					return false;
				}
			}
			
			return true;
		}
		
        /// <summary>
        /// This and the other three flag helpers are the only comparisons with no null handling.
        /// </summary>
        private static bool eqRotation(ChartDesc o1, ChartDesc o2)
            
        {
            bool @this = o1.getRotation();
            bool other = o2.getRotation();
            return (@this == other);
        }
		
		private static bool eqVGridWall(ChartDesc o1, ChartDesc o2)
			
		{
			RSChartGridWall @this = o1.getVGridWall();
			RSChartGridWall other = o2.getVGridWall();
			if (@this == null)
			{
				if (other != null)
				{
					return false;
				}
			}
			else
			{
				if (other == null || !@this.eq(other))
				{
					return false;
				}
			}
			
			return true;
		}
		
		private static bool eqHGridWall(ChartDesc o1, ChartDesc o2)
			
		{
			RSChartGridWall @this = o1.getHGridWall();
			RSChartGridWall other = o2.getHGridWall();
			if (@this == null)
			{
				if (other != null)
				{
					return false;
				}
			}
			else
			{
				if (other == null || !@this.eq(other))
				{
					return false;
				}
			}
			
			return true;
		}
		
		private static bool eqHAlign(ChartDesc o1, ChartDesc o2)
			
		{
			RSHAlign @this = o1.getHAlign();
			RSHAlign other = o2.getHAlign();
			if (@this == null)
			{
				if (other != null)
				{
					return false;
				}
			}
			else
			{
				if (other == null || !@this.eq(other))
				{
					return false;
				}
			}
			
			return true;
		}
		
		private static bool eqIndent(ChartDesc o1, ChartDesc o2)
			
		{
			Length @this = o1.getIndent();
			Length other = o2.getIndent();
			if (@this == null)
			{
				if (other != null)
				{
					return false;
				}
			}
			else
			{
				if (other == null || !@this.eq(other))
				{
					return false;
				}
			}
			
			return true;
		}
		
		/// <summary>
		/// Last in the chain, so it runs only when all 22 earlier fields matched.
		/// </summary>
		private static bool eqSortOrder(ChartDesc o1, ChartDesc o2)
			
		{
			SortOrderText @this = o1.getSortOrder();
			SortOrderText other = o2.getSortOrder();
			if (@this == null)
			{
				if (other != null)
				{
					return false;
				}
			}
			else
			{
				if (other == null || !@this.eq(other))
				{
					return false;
				}
			}
			
			return true;
		}
		
		/// <summary>
		/// Appends the fields in declaration order as {type=..., title=..., ..., sortOrder=...}.
		/// Reference fields go through StringBuilder.Append, which writes each object's own
		/// ToString and appends nothing for null.
		/// </summary>
		public override string ToString()
			
		{
			StringBuilder buf = new StringBuilder();
			buf.Append("{");
			buf.Append("type=");
			buf.Append(getType());
			buf.Append(", ");
			buf.Append("title=");
			buf.Append(getTitle());
			buf.Append(", ");
			buf.Append("width=");
			buf.Append(getWidth());
			buf.Append(", ");
			buf.Append("height=");
			buf.Append(getHeight());
			buf.Append(", ");
			buf.Append("base=");
			buf.Append(getBase());
			buf.Append(", ");
			buf.Append("baseChanged=");
			// Bools are written as the lowercase literals true and false rather than through
			// bool.ToString, which would give True or False.
			buf.Append(getBaseChanged() ? "true" : "false");
			buf.Append(", ");
			buf.Append("labels=");
			buf.Append(getLabels());
			buf.Append(", ");
			buf.Append("modifiers=");
			buf.Append(getModifiers());
			buf.Append(", ");
			buf.Append("series=");
			buf.Append(getSeries());
			buf.Append(", ");
			buf.Append("background=");
			buf.Append(getBackground());
			buf.Append(", ");
			buf.Append("dataArea=");
			buf.Append(getDataArea());
			buf.Append(", ");
			buf.Append("legend=");
			buf.Append(getLegend());
			buf.Append(", ");
			buf.Append("axes=");
			buf.Append(getAxes());
			buf.Append(", ");
			buf.Append("valueRange=");
			buf.Append(getValueRange());
			buf.Append(", ");
			buf.Append("autoscale=");
			buf.Append(getAutoscale() ? "true" : "false");
			buf.Append(", ");
			buf.Append("is3D=");
			buf.Append(getIs3D() ? "true" : "false");
			buf.Append(", ");
			buf.Append("limit=");
			buf.Append(getLimit());
			buf.Append(", ");
			buf.Append("rotation=");
			buf.Append(getRotation() ? "true" : "false");
			buf.Append(", ");
			buf.Append("vGridWall=");
			buf.Append(getVGridWall());
			buf.Append(", ");
			buf.Append("hGridWall=");
			buf.Append(getHGridWall());
			buf.Append(", ");
			buf.Append("hAlign=");
			buf.Append(getHAlign());
			buf.Append(", ");
			buf.Append("indent=");
			buf.Append(getIndent());
			buf.Append(", ");
			buf.Append("sortOrder=");
			buf.Append(getSortOrder());
			buf.Append("}");
			return buf.ToString();
		}
		
		/// <summary>
		/// XORs all 23 fields into a seed of TYPE_HASH. Each reference field's hash is first offset
		/// by its own constant, so swapping the width and height values generally changes the
		/// result even though XOR alone ignores order. The additions wrap on overflow under C#'s
		/// default unchecked arithmetic.
		/// </summary>
		public override int GetHashCode()
		{
			// Computed only while the cache is zero. Every input field is readonly, so a repeat
			// computation gives the same value.
			if (hash == 0)
			{
				int result = TYPE_HASH;
				// Calls GetHashCode on each reference field with no null test, relying on the
				// non-null checks in create and the setters.
				result ^= type.GetHashCode() + -605623158;
				result ^= title.GetHashCode() + -1594921208;
				result ^= width.GetHashCode() + -1592165770;
				result ^= height.GetHashCode() + 1749473911;
				// The string goes through StringImpl.hashCode instead of string.GetHashCode.
				result ^= com.ms.vjsharp.lang.StringImpl.hashCode(@base) + -606182367;
				// The true and false constants for each flag are bitwise complements (~1758208172
				// == -1758208173), so toggling the flag changes every bit of its contribution.
				result ^= baseChanged ? -1758208173 : 1758208172;
				result ^= labels.GetHashCode() + 1860086095;
				result ^= modifiers.GetHashCode() + -1137324756;
				result ^= series.GetHashCode() + 2064664519;
				result ^= background.GetHashCode() + 868316798;
				result ^= dataArea.GetHashCode() + 289113255;
				result ^= legend.GetHashCode() + 1863929181;
				result ^= axes.GetHashCode() + -606190475;
				result ^= valueRange.GetHashCode() + -63694948;
				result ^= autoscale ? -1851992661 : 1851992660;
				result ^= is3D ? -605958549 : 605958548;
				result ^= limit.GetHashCode() + -1602316181;
				result ^= rotation ? -1539685170 : 1539685169;
				result ^= vGridWall.GetHashCode() + -1679720074;
				result ^= hGridWall.GetHashCode() + -2145161368;
				result ^= hAlign.GetHashCode() + 1716318413;
				result ^= indent.GetHashCode() + 1786264060;
				result ^= sortOrder.GetHashCode() + 736946432;
				// A fold that lands on zero is stored as TYPE_HASH, because a stored zero would
				// look uncomputed and the fold would rerun on every call. A field added to eq
				// needs a matching line in this fold, and a field added here needs a matching eq
				// helper.
				hash = result == 0 ? TYPE_HASH : result;
			}
			
			return hash;
		}
		
		public virtual object MemberwiseClone()
			
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// The shallow copy shares every field reference with this instance and carries over
			// whatever value the hash cache holds.
			return base.MemberwiseClone();
		}
	}
}
