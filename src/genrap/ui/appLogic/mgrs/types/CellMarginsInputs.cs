#region Using directives

#endregion

namespace genrap.ui.appLogic.mgrs.types
{
	
		/// <summary>
		///*
		///* cdef
		///* impl common 
		///* data pers 
		///*
		/// </summary>
		/// <remarks>
		///* cdef
		///* impl common 
		///* data pers 
		///*
		/// </remarks>
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
		public class CellMarginsInputs
			: schema.runtime.datatypes.ImmObject
		{
			
			/// <summary>
			/// Seeds the hash so that instances of different types holding similar parts are less
			/// likely to collide.
			/// </summary>
			private const int TYPE_HASH = 1163148396;
			
			/// <summary>
			/// Zero means not yet computed. The field is not readonly because GetHashCode fills it
			/// in lazily.
			/// </summary>
			private int hash;
			private readonly genrap.ui.appLogic.dialog.types.StringInput left;
			private readonly genrap.ui.appLogic.dialog.types.StringInput right;
			private readonly genrap.ui.appLogic.dialog.types.StringInput top;
			private readonly genrap.ui.appLogic.dialog.types.StringInput bottom;
			
			private CellMarginsInputs(genrap.ui.appLogic.dialog.types.StringInput left, genrap.ui.appLogic.dialog.types.StringInput right, genrap.ui.appLogic.dialog.types.StringInput top, genrap.ui.appLogic.dialog.types.StringInput bottom)
			{
				// Copies start with a cleared cache, because a cached hash belongs to the old
				// field values.
				hash = 0;
				this.left = left;
				this.right = right;
				this.top = top;
				this.bottom = bottom;
			}
			
			/// <summary> Constructor with named arguments (everything must be defined)</summary>
			public static CellMarginsInputs create(genrap.ui.appLogic.dialog.types.StringInput left, genrap.ui.appLogic.dialog.types.StringInput right, genrap.ui.appLogic.dialog.types.StringInput top, genrap.ui.appLogic.dialog.types.StringInput bottom)
			{
				// All four margins must be present. Because create and the setters enforce this,
				// GetHashCode can call each field without a null check.
				schema.runtime.err.SchemaException.ensure(left != null);
				schema.runtime.err.SchemaException.ensure(right != null);
				schema.runtime.err.SchemaException.ensure(top != null);
				schema.runtime.err.SchemaException.ensure(bottom != null);
				return new CellMarginsInputs(left, right, top, bottom);
			}
			
			/// <summary>Retrurn component 'left'</summary>
			public virtual genrap.ui.appLogic.dialog.types.StringInput getLeft()
			{
				return left;
			}
			
			/// <summary>Retrurn component 'right'</summary>
			public virtual genrap.ui.appLogic.dialog.types.StringInput getRight()
			{
				return right;
			}
			
			/// <summary>Retrurn component 'top'</summary>
			public virtual genrap.ui.appLogic.dialog.types.StringInput getTop()
			{
				return top;
			}
			
			/// <summary>Retrurn component 'bottom'</summary>
			public virtual genrap.ui.appLogic.dialog.types.StringInput getBottom()
			{
				return bottom;
			}
			
			/// <summary>Copy with component 'left' replaced</summary>
			public virtual CellMarginsInputs setLeft(genrap.ui.appLogic.dialog.types.StringInput left)
			{
				schema.runtime.err.SchemaException.ensure(left != null);
				// Only left changes; the other three fields are shared with the original instance.
				return new CellMarginsInputs(left, right, top, bottom);
			}
			
			/// <summary>Copy with component 'right' replaced</summary>
			public virtual CellMarginsInputs setRight(genrap.ui.appLogic.dialog.types.StringInput right)
			{
				schema.runtime.err.SchemaException.ensure(right != null);
				return new CellMarginsInputs(left, right, top, bottom);
			}
			
			/// <summary>Copy with component 'top' replaced</summary>
			public virtual CellMarginsInputs setTop(genrap.ui.appLogic.dialog.types.StringInput top)
			{
				schema.runtime.err.SchemaException.ensure(top != null);
				return new CellMarginsInputs(left, right, top, bottom);
			}
			
			/// <summary>Copy with component 'bottom' replaced</summary>
			public virtual CellMarginsInputs setBottom(genrap.ui.appLogic.dialog.types.StringInput bottom)
			{
				schema.runtime.err.SchemaException.ensure(bottom != null);
				return new CellMarginsInputs(left, right, top, bottom);
			}
			
			public  override bool Equals(System.Object obj)
			/// <summary> Equality function for use from normal Java code.  Must behave according
			/// to general equals contract.
			/// </summary>
			/// <param name="obj">the object to compare with
			/// </param>
			/// <returns> true iff the object is an instance of this class with
			/// equivalent contents
			/// </returns>
			{
				return (obj is CellMarginsInputs && eq((CellMarginsInputs) obj)) ? true : false;
			}
			
			/// <summary> Equality operator for instances of the type
			/// </summary>
			/// <param name="obj">the object to compare with
			/// </param>
			/// <returns> true if the two instances are known to be structurally
			/// equivalent ('weak' equality)
			/// </returns>
			public virtual bool eq(CellMarginsInputs obj)
			{
				// Null is never equal, and the identity check skips the field-by-field comparison
				// for the same instance.
				if (obj == null)
				{
					return false;
				}
				if (this == obj)
				{
					return true;
				}
				// Fields are compared in declaration order, and the first mismatch stops the
				// comparison.
				return eqLeft(this, obj) && eqRight(this, obj) && eqTop(this, obj) && eqBottom(this, obj) ? true : false;
			}
			
			private static bool eqLeft(CellMarginsInputs o1, CellMarginsInputs o2)
			{
				genrap.ui.appLogic.dialog.types.StringInput v1 = o1.getLeft();
				genrap.ui.appLogic.dialog.types.StringInput v2 = o2.getLeft();
				// Null-tolerant comparison, even though the factory methods never store null.
				return v1 == null ? (v2 == null) : (v2 != null && v1.eq(v2)) ? true : false;
			}
			
			private static bool eqRight(CellMarginsInputs o1, CellMarginsInputs o2)
			{
				genrap.ui.appLogic.dialog.types.StringInput v1 = o1.getRight();
				genrap.ui.appLogic.dialog.types.StringInput v2 = o2.getRight();
				return v1 == null ? (v2 == null) : (v2 != null && v1.eq(v2)) ? true : false;
			}
			
			private static bool eqTop(CellMarginsInputs o1, CellMarginsInputs o2)
			{
				genrap.ui.appLogic.dialog.types.StringInput v1 = o1.getTop();
				genrap.ui.appLogic.dialog.types.StringInput v2 = o2.getTop();
				return v1 == null ? (v2 == null) : (v2 != null && v1.eq(v2)) ? true : false;
			}
			
			private static bool eqBottom(CellMarginsInputs o1, CellMarginsInputs o2)
			{
				genrap.ui.appLogic.dialog.types.StringInput v1 = o1.getBottom();
				genrap.ui.appLogic.dialog.types.StringInput v2 = o2.getBottom();
				return v1 == null ? (v2 == null) : (v2 != null && v1.eq(v2)) ? true : false;
			}
			
			/// <summary> Standard string representation of the data.</summary>
			/// <returns> A String representation of this object.
			/// </returns>
			public  override System.String ToString()
			{
				System.Text.StringBuilder buff = new System.Text.StringBuilder();
				buff.Append("{");
				buff.Append("left=");
				buff.Append(getLeft());
				buff.Append(", ");
				buff.Append("right=");
				buff.Append(getRight());
				buff.Append(", ");
				buff.Append("top=");
				buff.Append(getTop());
				buff.Append(", ");
				buff.Append("bottom=");
				buff.Append(getBottom());
				buff.Append("}");
				return buff.ToString();
			}
			
			public override int GetHashCode()
			/// <summary> Standard hash code function for use by Java code.
			/// Computes a function of the object instance.
			/// </summary>
			/// <returns> the computed hash code.
			/// </returns>
			{
				// The cache is filled on first use. A race can only compute the same value twice.
				if (hash == 0)
				{
					int h = TYPE_HASH;
					// Each field gets its own offset before being XORed in, so swapping two
					// equal-hashed margins (left with right, say) changes the result.
					h ^= left.GetHashCode() + - 605881001;
					h ^= right.GetHashCode() + - 1596780852;
					h ^= top.GetHashCode() + 1227389445;
					h ^= bottom.GetHashCode() + 1587274619;
					// A computed zero is replaced by TYPE_HASH. Otherwise zero would be mistaken
					// for "not computed" and the hash recomputed on every call.
					hash = (h != 0) ? h : TYPE_HASH;
				}
				return hash;
			}
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
		}
}
