/*
 * Pairs a preferred size (a Dim) with an ImmOption constraint as an immutable value. create and
 * both setters require non-null arguments and return new instances, so every LayoutData they
 * produce holds two non-null parts. Equality delegates to each part's eq, and the cached hash
 * combines the two parts' own hash codes.
 */
using com.ms.vjsharp.lang;

using genrap.ui.framework.types;

namespace genrap.ui.framework.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class LayoutData : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1960339948;
	
		private int hash;
		private readonly genrap.ui.framework.types.Dim prefSize;
		private readonly genrap.ui.framework.types.ImmOption constrain;
		private LayoutData(genrap.ui.framework.types.Dim prefSize, genrap.ui.framework.types.ImmOption constrain)
		{
			hash = 0;
			this.prefSize = prefSize;
			this.constrain = constrain;
		}
		public static genrap.ui.framework.types.LayoutData create(genrap.ui.framework.types.Dim prefSize, genrap.ui.framework.types.ImmOption constrain)
		{
			// Both parts are checked here and in the setters; GetHashCode relies on this, because
			// it calls GetHashCode on them without a null test.
			schema.runtime.err.SchemaException.ensure(prefSize != null);
			schema.runtime.err.SchemaException.ensure(constrain != null);
			return new genrap.ui.framework.types.LayoutData(prefSize, constrain);
		}
	
		public virtual genrap.ui.framework.types.Dim getPrefSize()
		{
			return prefSize;
		}
	
		public virtual genrap.ui.framework.types.ImmOption getConstrain()
		{
			return constrain;
		}
	
		/// <summary>
		/// Returns a new LayoutData that keeps the current constrain; this instance is left as it
		/// is.
		/// </summary>
		public virtual genrap.ui.framework.types.LayoutData setPrefSize(genrap.ui.framework.types.Dim prefSize)
		{
			schema.runtime.err.SchemaException.ensure(prefSize != null);
			return new genrap.ui.framework.types.LayoutData(prefSize, constrain);
		}
	
		public virtual genrap.ui.framework.types.LayoutData setConstrain(genrap.ui.framework.types.ImmOption constrain)
		{
			schema.runtime.err.SchemaException.ensure(constrain != null);
			return new genrap.ui.framework.types.LayoutData(prefSize, constrain);
		}
	
		public override bool Equals(System.Object obj)
		{
			return ((obj is genrap.ui.framework.types.LayoutData) && eq((genrap.ui.framework.types.LayoutData) (genrap.ui.framework.types.LayoutData) obj))?true:false;
		}
	
		public virtual bool eq(genrap.ui.framework.types.LayoutData obj)
		{
			if (((System.Object)obj) == null)
				return false;
			if (this == obj)
				return true;
			if (!eqPrefSize(this, obj))
				return false;
			if (!eqConstrain(this, obj))
				return false;
			return true;
		}
	
		private static bool eqPrefSize(genrap.ui.framework.types.LayoutData o1, genrap.ui.framework.types.LayoutData o2)
		{
			genrap.ui.framework.types.Dim f1 = o1.getPrefSize();
			genrap.ui.framework.types.Dim f2 = o2.getPrefSize();
			// Null-tolerant comparison: two nulls count as equal, a single null as unequal, and
			// otherwise Dim.eq decides.
			return f1 == null?f2 == null:((f2 == null) || !f1.eq(f2))?false:true;
		}
	
		private static bool eqConstrain(genrap.ui.framework.types.LayoutData o1, genrap.ui.framework.types.LayoutData o2)
		{
			genrap.ui.framework.types.ImmOption f1 = o1.getConstrain();
			genrap.ui.framework.types.ImmOption f2 = o2.getConstrain();
			// Uses the same null handling as eqPrefSize; for ImmOption, eq compares the variant
			// and the carried value.
			return f1 == null?f2 == null:((f2 == null) || !f1.eq(f2))?false:true;
		}
	
		public override System.String ToString()
		{
			java.lang.StringBuffer b = new java.lang.StringBuffer();
			b.append("{");
			b.append("prefSize=");
			// Nested parts print through their own ToString, so constrain shows as none or
			// value(...).
			b.append(((System.Object) getPrefSize()));
			b.append(", ");
			b.append("constrain=");
			b.append(((System.Object) getConstrain()));
			b.append("}");
			return b.ToString();
		}
		public override int GetHashCode()
		{
			if (hash == 0) 
			{
				int val = TYPE_HASH;
				// The combined hash is cached, so it assumes the parts' hash codes do not change
				// after construction.
				val ^= prefSize.GetHashCode() + 1506370068;
				val ^= constrain.GetHashCode() + 341937703;
				// Zero is swapped for TYPE_HASH because 0 marks an empty cache.
				hash = val != 0?val:TYPE_HASH;
			}
			return hash;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(0x408005)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
