/*
 * Describes a gap detection setting as an immutable record of four parts: a DetectionType held in
 * field, an integer gap, AdditionalOptions and a DataTypeExt. create and the setters require the
 * three object parts to be non-null but accept any gap value. Each setter copies the other three
 * parts into a new instance. Equality compares the parts in declaration order through each nested
 * type's eq, and the hash is computed once from all four parts and cached.
 */
using System;
using java.lang;

namespace genrap.manip.intf.types
{
	/*package*/ using System;

	/*package*/ /*public*/ /*final*/ /*class*/ public class GapDetectionDesc : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 2019253344;
		/*private*/ /*transient*/ private int hash;
		/// <summary>
		/// Typed DetectionType despite its name; it is non-null after create or setField.
		/// </summary>
		private readonly DetectionType field;
		/// <summary>
		/// No range check is applied anywhere, so zero and negative values are kept as given.
		/// </summary>
		private readonly int gap;
		private readonly AdditionalOptions additionalOptions;
		private readonly genrap.odl.intf.types.query.DataTypeExt dataType;
		private GapDetectionDesc(DetectionType field, int gap, AdditionalOptions additionalOptions, genrap.odl.intf.types.query.DataTypeExt dataType)
		{
			hash = 0;
			this.field = field;
			this.gap = gap;
			this.additionalOptions = additionalOptions;
			this.dataType = dataType;
		}
		public static GapDetectionDesc create(DetectionType field, int gap, AdditionalOptions additionalOptions, genrap.odl.intf.types.query.DataTypeExt dataType)
		{
			schema.runtime.err.SchemaException.ensure(field != null);
			// This check on gap always passes; every int is accepted.
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(additionalOptions != null);
			schema.runtime.err.SchemaException.ensure(dataType != null);
			return new GapDetectionDesc(field, gap, additionalOptions, dataType);
		}
		public virtual DetectionType getField()
		{
			return field;
		}
		public virtual int getGap()
		{
			return gap;
		}
		public virtual AdditionalOptions getAdditionalOptions()
		{
			return additionalOptions;
		}
		public virtual genrap.odl.intf.types.query.DataTypeExt getDataType()
		{
			return dataType;
		}
		public virtual GapDetectionDesc setField(DetectionType field)
		{
			schema.runtime.err.SchemaException.ensure(field != null);
			return new GapDetectionDesc(field, gap, additionalOptions, dataType);
		}
		public virtual GapDetectionDesc setGap(int gap)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new GapDetectionDesc(field, gap, additionalOptions, dataType);
		}
		public virtual GapDetectionDesc setAdditionalOptions(AdditionalOptions additionalOptions)
		{
			schema.runtime.err.SchemaException.ensure(additionalOptions != null);
			return new GapDetectionDesc(field, gap, additionalOptions, dataType);
		}
		public virtual GapDetectionDesc setDataType(genrap.odl.intf.types.query.DataTypeExt dataType)
		{
			schema.runtime.err.SchemaException.ensure(dataType != null);
			return new GapDetectionDesc(field, gap, additionalOptions, dataType);
		}
		public  override bool Equals(System.Object obj)
		{
			return obj is GapDetectionDesc && eq((GapDetectionDesc) obj);
		}
		public virtual bool eq(GapDetectionDesc obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((System.Object) this == (System.Object) obj)
			{
				return true;
			}
			// Comparison stops at the first part that differs, so later nested eq calls are
			// skipped once field or gap differ.
			return eqField(this, obj) && eqGap(this, obj) && eqAdditionalOptions(this, obj) && eqDataType(this, obj);
		}
		/*private*/ /*static*/ private static bool eqField(GapDetectionDesc o1, GapDetectionDesc o2)
		{
			DetectionType v1 = o1.getField();
			DetectionType v2 = o2.getField();
			// Both null counts as equal and exactly one null as unequal; otherwise
			// DetectionType.eq decides.
			return v1 == null?v2 == null:(v2 != null && v1.eq(v2));
		}
		/*private*/ /*static*/ private static bool eqGap(GapDetectionDesc o1, GapDetectionDesc o2)
		{
			int v1 = o1.getGap();
			int v2 = o2.getGap();
			return v1 == v2;
		}
		/*private*/ /*static*/ private static bool eqAdditionalOptions(GapDetectionDesc o1, GapDetectionDesc o2)
		{
			AdditionalOptions v1 = o1.getAdditionalOptions();
			AdditionalOptions v2 = o2.getAdditionalOptions();
			return v1 == null?v2 == null:(v2 != null && v1.eq(v2));
		}
		/*private*/ /*static*/ private static bool eqDataType(GapDetectionDesc o1, GapDetectionDesc o2)
		{
			genrap.odl.intf.types.query.DataTypeExt v1 = o1.getDataType();
			genrap.odl.intf.types.query.DataTypeExt v2 = o2.getDataType();
			return v1 == null?v2 == null:(v2 != null && v1.eq(v2));
		}
		public override System.String ToString()
		{
			java.lang.StringBuffer buf;
			buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("field=");
			buf.append((System.Object) getField());
			buf.append(", ");
			buf.append("gap=");
			// gap is appended as a number, while the object parts use their own ToString.
			buf.append(getGap());
			buf.append(", ");
			buf.append("additionalOptions=");
			buf.append((System.Object) getAdditionalOptions());
			buf.append(", ");
			buf.append("dataType=");
			buf.append((System.Object) getDataType());
			buf.append("}");
			return buf.ToString();
		}
		public  override int GetHashCode()
		{
			// Lazily filled cache. All parts are set at construction, so the value computed on the
			// first call stays valid.
			if (hash == 0)
			{
				int hc;
				hc = TYPE_HASH;
				hc ^= field.GetHashCode() + - 1607864918;
				// Adding the offset to gap can go past int.MaxValue. In C#'s default unchecked
				// context the sum wraps to a negative value and the XOR still proceeds.
				hc ^= gap + 1227376518;
				hc ^= additionalOptions.GetHashCode() + 277004583;
				hc ^= dataType.GetHashCode() + 289686356;
				// Zero is stored as TYPE_HASH so that 0 can keep meaning "not yet computed".
				hash = (hc != 0)?hc:TYPE_HASH;
			}
			return hash;
		}
		/*protected*/ public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
		    return base.MemberwiseClone();
		}
	}
}
