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
		public class BarcodeTypes
			: schema.runtime.datatypes.ImmObject
		{
			/// <summary> Cached instance to avoid frequent allocation of empty instances</summary>
			public static readonly BarcodeTypes EMPTY = new BarcodeTypes();
			/// <summary>
			/// Every mutating method returns a new instance built around the array that the array
			/// operation returns; this field is never reassigned after construction.
			/// </summary>
			private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
			
			/// <summary>
			/// Private so that every instance comes from a constructor or a copy method, each of
			/// which has already checked its element for null.
			/// </summary>
			private BarcodeTypes(schema.runtime.@internal.datatypes.ObjectArray arr)
			{
				this.arr = arr;
			}
			
			/// <summary>Construct an empty instance of the type </summary>
			public BarcodeTypes():this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
			{
			}
			
			/// <summary> Equality operator for instances of the type
			/// </summary>
			/// <param name="obj">the object to compare with
			/// </param>
			/// <returns> true if the two instances are known to be structurally
			/// equivalent ('weak' equality)
			/// </returns>
			public virtual bool eq(BarcodeTypes obj)
			{
				// Equality is delegated to the backing array, so two lists are equal when the
				// array reports them equal. A null argument is dereferenced here rather than
				// returning false, unlike the other types.
				return arr.Equals(obj.arr) ? true : false;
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
				return (obj is BarcodeTypes && eq((BarcodeTypes) obj)) ? true : false;
			}
			
			/// <summary>Get the number of elements in the collection</summary>
			public virtual int size()
			{
				return arr.size();
			}
			
			/// <summary>Return a copy of the collection with an added element</summary>
			public virtual BarcodeTypes add(genrap.reportschema.document.RSBarcodeType elem)
			{
				// Null elements are rejected so that get never hands back null and ToString never
				// prints an empty slot.
				schema.runtime.err.SchemaException.ensure(elem != null);
				return new BarcodeTypes(arr.add(elem));
			}
			
			/// <summary>Return a copy of the collection with an element replaced at a
			/// certain position
			/// </summary>
			public virtual BarcodeTypes put(int i, genrap.reportschema.document.RSBarcodeType elem)
			{
				schema.runtime.err.SchemaException.ensure(elem != null);
				return new BarcodeTypes(arr.put(i, elem));
			}
			
			/// <summary>Return a copy of the collection with an added element inserted
			/// at a position
			/// </summary>
			public virtual BarcodeTypes insert(int pos, genrap.reportschema.document.RSBarcodeType elem)
			{
				schema.runtime.err.SchemaException.ensure(elem != null);
				return new BarcodeTypes(arr.insert(pos, elem));
			}
			
			/// <summary>Return a copy of the collection with the element at the given position removed</summary>
			public virtual BarcodeTypes remove(int index)
			{
				return new BarcodeTypes(arr.remove(index));
			}
			
			/// <summary>Return a copy of the collection with the an element at oldpos inserted at
			/// position newpos
			/// </summary>
			public virtual BarcodeTypes move(int oldpos, int newpos)
			{
				return new BarcodeTypes(arr.move(oldpos, newpos));
			}
			
			/// <summary>Return a copy of the collection with the elements of the other
			/// collection added at end
			/// </summary>
			public virtual BarcodeTypes concat(BarcodeTypes obj)
			{
				// Appends one element at a time, so each step allocates a new instance.
				// Concatenating an empty list returns this same instance unchanged.
				BarcodeTypes result = this;
				for (int i = 0; i < obj.size(); i++)
				{
					result = result.add(obj.get(i));
				}
				return result;
			}
			
			/// <summary>Get element at a given position</summary>
			public virtual genrap.reportschema.document.RSBarcodeType get(int ix)
			{
				// The cast holds because add, put and insert are the only ways in, and they accept
				// only RSBarcodeType.
				return (genrap.reportschema.document.RSBarcodeType) arr.get(ix);
			}
			
			/// <summary>Linear search for given element in the collection, with position
			/// element of the collection is located at
			/// </summary>
			public virtual int find(genrap.reportschema.document.RSBarcodeType elem)
			{
				return arr.find(elem);
			}
			
			/// <summary> Standard string representation of the data.</summary>
			/// <returns> A String representation of this object.
			/// </returns>
			public  override System.String ToString()
			{
				
				System.Text.StringBuilder buff = new System.Text.StringBuilder();
				buff.Append("[");
				for (int i = 0; i < size(); i++)
				{
					buff.Append(get(i));
					// The separator goes between elements only, so three items print as "[a, b,
					// c]" and an empty list prints as "[]".
					if (i < size() - 1)
					{
						buff.Append(", ");
					}
				}
				buff.Append("]");
				return buff.ToString();
			}
			
			public override int GetHashCode()
			/// <summary> Standard hash code function for use by Java code.
			/// Computes a function of the object instance.
			/// </summary>
			/// <returns> the computed hash code.
			/// </returns>
			{
				// The hash comes from the same array that decides equality, so equal lists hash
				// alike.
				return arr.GetHashCode();
			}
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual System.Object MemberwiseClone()
			{
				// Runs the runtime's clone check first, which lets it raise
				// CloneNotSupportedException as the attribute declares.
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
		}
}
