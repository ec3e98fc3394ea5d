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
		public class ChartDialogResult
			: schema.runtime.datatypes.ImmObject
		{
			
			private const int TYPE_HASH = - 1834735005;
			
			private int hash;
			/// <summary>
			/// Cancel carries no payload, so one shared instance serves every createCancel call.
			/// </summary>
			private static readonly ChartDialogResult CONST_CANCEL = new ChartDialogResult(1);
			/// <summary>
			/// Variant 0 means ok, carrying a ChartDesc, and variant 1 means cancel, with no value.
			/// </summary>
			private readonly int variant;
			private readonly System.Object value;
			
			private ChartDialogResult(int variant)
			{
				hash = 0;
				this.variant = variant;
				this.value = null;
			}
			
			private ChartDialogResult(int variant, System.Object value)
			{
				hash = 0;
				// Only the ok variant comes through here, so ok always holds a non-null ChartDesc.
				schema.runtime.err.SchemaException.ensure(value != null);
				this.variant = variant;
				this.value = value;
			}
			
			/// <summary>The ok variant constructor </summary>
			public static ChartDialogResult createOk(genrap.reportschema.document.ChartDesc value)
			{
				return new ChartDialogResult(0, value);
			}
			
			/// <summary>The cancel variant constructor </summary>
			public static ChartDialogResult createCancel()
			{
				return CONST_CANCEL;
			}
			
			/// <summary>Test whether variant is ok</summary>
			public virtual bool isOk()
			{
				return variant == 0 ? true : false;
			}
			
			/// <summary>Unpack the ok variant and return its contents.
			/// Throws an exception if attempting to unpack wrong
			/// variant.
			/// </summary>
			public virtual genrap.reportschema.document.ChartDesc asOk()
			{
				// Unpacking the wrong variant fails here instead of returning null from the cast.
				schema.runtime.err.SchemaException.ensure(isOk());
				return (genrap.reportschema.document.ChartDesc) value;
			}
			
			/// <summary>Test whether variant is cancel</summary>
			public virtual bool isCancel()
			{
				return (variant == 1) ? true : false;
			}
			
			/// <summary>Handle sum according to variant constructor only</summary>
			public virtual void  match()
			{
				// Both branches are empty. The method only checks that the variant is 0 or 1 and
				// throws for any other value.
				if (isOk())
				{
				}
				else if (isCancel())
				{
				}
				else
					throw ocean.common.Err.errM(this);
			}
			
			/// <summary>Handle sum according to variant template only,
			/// unpacking any components</summary>
			public virtual void  matchUnpack()
			{
				if (isOk())
				{
					// Calling asOk re-checks the variant before the value is unpacked.
					asOk();
				}
				else if (isCancel())
				{
				}
				else
					throw ocean.common.Err.errM(this);
			}
			
			/// <summary> Standard string representation of the data.</summary>
			/// <returns> A String representation of this object.
			/// </returns>
			public  override System.String ToString()
			{
				if (isOk())
				{
					return "ok(" + asOk() + ")";
				}
				else if (isCancel())
				{
					return "cancel";
				}
				// Reached only if the variant is neither 0 nor 1, which the private constructors
				// prevent.
				throw schema.runtime.err.SchemaException.err();
			}
			
			public virtual bool eq(ChartDialogResult obj)
			{
				if (obj == null)
				{
					return false;
				}
				if (this == obj)
				{
					return true;
				}
				// Ok results compare their ChartDesc values with Equals. Cancel results compare as
				// both-null, which is also covered by the identity check on the shared instance.
				return (variant == obj.variant && (value == null?obj.value == null:(obj.value != null && value.Equals(obj.value)))) ? true : false;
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
				return (obj is ChartDialogResult && eq((ChartDialogResult) obj)) ? true : false;
			}
			
			public override int GetHashCode()
			/// <summary> Standard hash code function for use by Java code.
			/// Computes a function of the object instance.
			/// </summary>
			/// <returns> the computed hash code.
			/// </returns>
			{
				if (hash == 0)
				{
					// Mixes in the variant number: 0 gives 1601 and 1 gives 1*(1-79)+1601 = 1523.
					int h = variant * (variant - 79) + 1601;
					// When there is no value (cancel), TYPE_HASH is mixed in instead. A string
					// value would be hashed the Java way, and any other value through the
					// runtime's object hash.
					h ^= (value != null) ? ((value is System.String)?com.ms.vjsharp.lang.StringImpl.hashCode((System.String) value):com.ms.vjsharp.lang.ObjectImpl.hashCode(value)) : TYPE_HASH;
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
