/*
 * Bundles a LayoutDataArray with an ImmOption layout constraint into an immutable value. create
 * and the two setters refuse null parts and return a fresh instance, leaving the receiver as it
 * is. eq compares the array with LayoutDataArray.eq and the constraint with ImmOption.eq.
 * GetHashCode mixes both parts' hashes into a value that is cached after the first call.
 */
using com.ms.vjsharp.lang;
using genrap.ui.framework.types;

namespace genrap.ui.framework.types
{
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class LayoutDataComp : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -492400829;
	
		/// <summary>
		/// 0 means the hash has not been computed yet.
		/// </summary>
		private int hash;
		private readonly genrap.ui.framework.types.LayoutDataArray layoutDataArray;
		private readonly genrap.ui.framework.types.ImmOption layoutConstrain;
		private LayoutDataComp(genrap.ui.framework.types.LayoutDataArray layoutDataArray, genrap.ui.framework.types.ImmOption layoutConstrain)
		{
			hash = 0;
			this.layoutDataArray = layoutDataArray;
			this.layoutConstrain = layoutConstrain;
		}
		public static genrap.ui.framework.types.LayoutDataComp create(genrap.ui.framework.types.LayoutDataArray layoutDataArray, genrap.ui.framework.types.ImmOption layoutConstrain)
		{
			// Non-null parts are an invariant that GetHashCode relies on, since it dereferences
			// both fields directly.
			schema.runtime.err.SchemaException.ensure(layoutDataArray != null);
			schema.runtime.err.SchemaException.ensure(layoutConstrain != null);
			return new genrap.ui.framework.types.LayoutDataComp(layoutDataArray, layoutConstrain);
		}
	
		public virtual genrap.ui.framework.types.LayoutDataArray getLayoutDataArray()
		{
			return layoutDataArray;
		}
	
		public virtual genrap.ui.framework.types.ImmOption getLayoutConstrain()
		{
			return layoutConstrain;
		}
	
		/// <summary>
		/// Copies the current constraint into the new instance, so only the array is replaced.
		/// </summary>
		public virtual genrap.ui.framework.types.LayoutDataComp setLayoutDataArray(genrap.ui.framework.types.LayoutDataArray layoutDataArray)
		{
			schema.runtime.err.SchemaException.ensure(layoutDataArray != null);
			return new genrap.ui.framework.types.LayoutDataComp(layoutDataArray, layoutConstrain);
		}
	
		/// <summary>
		/// Copies the current array, so only the constraint is replaced.
		/// </summary>
		public virtual genrap.ui.framework.types.LayoutDataComp setLayoutConstrain(genrap.ui.framework.types.ImmOption layoutConstrain)
		{
			schema.runtime.err.SchemaException.ensure(layoutConstrain != null);
			return new genrap.ui.framework.types.LayoutDataComp(layoutDataArray, layoutConstrain);
		}
	
		public override bool Equals(System.Object obj)
		{
			return ((obj is genrap.ui.framework.types.LayoutDataComp) && eq((genrap.ui.framework.types.LayoutDataComp) (genrap.ui.framework.types.LayoutDataComp) obj))?true:false;
		}

		/// <summary>
		/// Returns early when both are the same reference, then requires both the array and the
		/// constraint to match, checking the array first.
		/// </summary>
		public virtual bool eq(genrap.ui.framework.types.LayoutDataComp obj)
		{
			if (((System.Object)obj) == null)
				return false;
			if (this == obj)
				return true;
			if (!eqLayoutDataArray(this, obj))
				return false;
			if (!eqLayoutConstrain(this, obj))
				return false;
			return true;
		}
	
		private static bool eqLayoutDataArray(genrap.ui.framework.types.LayoutDataComp o1, genrap.ui.framework.types.LayoutDataComp o2)
		{
			genrap.ui.framework.types.LayoutDataArray f1 = o1.getLayoutDataArray();
			genrap.ui.framework.types.LayoutDataArray f2 = o2.getLayoutDataArray();
			// Two null arrays compare equal and a single null makes them unequal; otherwise
			// LayoutDataArray.eq decides.
			return f1 == null?f2 == null:((f2 == null) || !f1.eq(f2))?false:true;
		}
	
		private static bool eqLayoutConstrain(genrap.ui.framework.types.LayoutDataComp o1, genrap.ui.framework.types.LayoutDataComp o2)
		{
			genrap.ui.framework.types.ImmOption f1 = o1.getLayoutConstrain();
			genrap.ui.framework.types.ImmOption f2 = o2.getLayoutConstrain();
			// A none constraint equals only another none, and a value constraint equals only one
			// whose carried value is equal under Equals.
			return f1 == null?f2 == null:((f2 == null) || !f1.eq(f2))?false:true;
		}
		
		public override System.String ToString()
		{
			// Gives text such as {layoutDataArray=..., layoutConstrain=none}, with each part
			// rendered by its own ToString.
			java.lang.StringBuffer b = new java.lang.StringBuffer();
			b.append("{");
			b.append("layoutDataArray=");
			b.append(((System.Object) getLayoutDataArray()));
			b.append(", ");
			b.append("layoutConstrain=");
			b.append(((System.Object) getLayoutConstrain()));
			b.append("}");
			return b.ToString();
		}
		public override int GetHashCode()
		{
			if (hash == 0) 
			{
				int val = TYPE_HASH;
				// Each part's hash gets its own constant before the XOR, which keeps the two
				// contributions from cancelling when the parts' hashes happen to coincide.
				val ^= layoutDataArray.GetHashCode() + -1805315723;
				val ^= layoutConstrain.GetHashCode() + -1835966947;
				// A zero result becomes TYPE_HASH so that the cache test above stays meaningful.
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
