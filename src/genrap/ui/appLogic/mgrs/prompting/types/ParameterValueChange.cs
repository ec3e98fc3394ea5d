/*
 * Tagged union for one parameter value change, whose payload is a BooleanValue, a string, an int,
 * a PromptSetFromStaticListCmd or an EntityValueChanged. Each create method stores its payload
 * with a fixed tag from 0 to 4, and each as method checks that tag with SchemaException.ensure
 * before casting the payload back. MM and MMIntf are two visitor shapes: MM takes the whole change
 * through invoke, while MMIntf has one method per case. MMConv adapts each shape into the other,
 * so code written against one can be driven by the other.
 */
using java.lang;
namespace genrap.ui.appLogic.mgrs.prompting.types
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ParameterValueChange : ImmObject
	{
		private const int TYPE_HASH = -1175425736;
		
		private int hash;
		/// <summary>
		/// Tag that selects the case: 0 BooleanValueChanged, 1 SingleValueChanged, 2
		/// SingleValueFromListChanged, 3 EditableValueListChanged, 4 EntityValueChanged. The
		/// private constructor is called only from the create methods.
		/// </summary>
		private readonly int variant;
		private readonly System.Object value;
		
		private ParameterValueChange(int variant, System.Object value)
		{
			this.hash = 0;
			// Every case needs a payload, so a null BooleanValue, string, command or entity change
			// is rejected here; the int case cannot be null because it is boxed first.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static ParameterValueChange createBooleanValueChanged(BooleanValue value)
		{
			return new ParameterValueChange(0, value);
		}
		
		public static ParameterValueChange createSingleValueChanged(System.String value)
		{
			return new ParameterValueChange(1, value);
		}
		
		public static ParameterValueChange createSingleValueFromListChanged(int value)
		{
			// The int is boxed as a java.lang.Integer so it fits the shared object field;
			// asSingleValueFromListChanged unboxes it with intValue.
			return new ParameterValueChange(2, new Integer(value));
		}
		
		public static ParameterValueChange createEditableValueListChanged(PromptSetFromStaticListCmd value)
		{
			return new ParameterValueChange(3, value);
		}
		
		public static ParameterValueChange createEntityValueChanged(EntityValueChanged value)
		{
			return new ParameterValueChange(4, value);
		}
		
		public virtual bool isBooleanValueChanged()
		{
			return variant == 0;
		}
		
		public virtual BooleanValue asBooleanValueChanged()
		{
			// Calling an as method for the wrong case fails this ensure check before the cast is
			// attempted.
			SchemaException.ensure(isBooleanValueChanged());
			return (BooleanValue) value;
		}
		
		public virtual bool isSingleValueChanged()
		{
			return variant == 1;
		}
		
		public virtual System.String asSingleValueChanged()
		{
			SchemaException.ensure(isSingleValueChanged());
			return ((System.String) value);
		}
		
		public virtual bool isSingleValueFromListChanged()
		{
			return variant == 2;
		}
		
		public virtual int asSingleValueFromListChanged()
		{
			SchemaException.ensure(isSingleValueFromListChanged());
			return ((Integer) value).intValue();
		}
		
		public virtual bool isEditableValueListChanged()
		{
			return variant == 3;
		}
		
		public virtual PromptSetFromStaticListCmd asEditableValueListChanged()
		{
			SchemaException.ensure(isEditableValueListChanged());
			return (PromptSetFromStaticListCmd) value;
		}
		
		public virtual bool isEntityValueChanged()
		{
			return variant == 4;
		}
		
		public virtual EntityValueChanged asEntityValueChanged()
		{
			SchemaException.ensure(isEntityValueChanged());
			return (EntityValueChanged) value;
		}
		
		public virtual void match()
		{
			// Throws through ocean.common.Err.errM only when the tag is none of the five cases;
			// the create methods pass only 0 to 4.
			if (!isBooleanValueChanged()
				&& !isSingleValueChanged()
				&& !isSingleValueFromListChanged()
				&& !isEditableValueListChanged()
				&& !isEntityValueChanged())
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		public virtual void matchUnpack()
		{
			// Calls the as accessor for the current case and discards the payload, which re-runs
			// that case's tag check and cast.
			if (isBooleanValueChanged())
			{
				asBooleanValueChanged();
			}
			else if (isSingleValueChanged())
			{
				asSingleValueChanged();
			}
			else if (isSingleValueFromListChanged())
			{
				asSingleValueFromListChanged();
			}
			else if (isEditableValueListChanged())
			{
				asEditableValueListChanged();
			}
			else if (isEntityValueChanged())
			{
				asEntityValueChanged();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		public  override System.String ToString()
		{
			// Renders the case name followed by the payload in parentheses; for example,
			// createSingleValueFromListChanged(3) prints singleValueFromListChanged(3).
			if (isBooleanValueChanged())
				return new StringBuffer().append("booleanValueChanged(").append(asBooleanValueChanged()).append(")").ToString();
			else if (isSingleValueChanged())
				return new StringBuffer().append("singleValueChanged(").append(asSingleValueChanged()).append(")").ToString();
			else if (isSingleValueFromListChanged())
				return new StringBuffer().append("singleValueFromListChanged(").append(asSingleValueFromListChanged()).append(")").ToString();
			else if (isEditableValueListChanged())
				return new StringBuffer().append("editableValueListChanged(").append(asEditableValueListChanged()).append(")").ToString();
			else if (isEntityValueChanged())
				return new StringBuffer().append("entityValueChanged(").append(asEntityValueChanged()).append(")").ToString();
			throw SchemaException.err();
		}
		
		public virtual bool eq(ParameterValueChange obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Two changes are equal only when both tag and payload match. The payload uses its own
			// Equals, so two boxed ints with the same value compare equal.
			if (variant == obj.variant)
			{
				bool sameValue = value == null?obj.value == null:!(obj.value == null) && value.Equals(obj.value);
				if (sameValue)
					return true;
			}
			return false;
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is ParameterValueChange && eq(((ParameterValueChange) obj));
		}
		
		public  override int GetHashCode()   
		{
			if (hash == 0)
			{
				// The seed depends on the tag: tag 0 gives 0*(0-79)+1601 = 1601, and tag 2 gives
				// 2*(2-79)+1601 = 1447. The payload's hash is then XORed in, and a final zero is
				// stored as TYPE_HASH so it stays distinct from the lazy cache marker.
				int m = variant * (variant - 79) + 1601;
				if (value != null)
				{
					m = m ^ (!(value is System.String)?ObjectImpl.hashCode(value):StringImpl.hashCode((System.String) value));
				}
				else
				{
					m ^= TYPE_HASH;
				}
				hash = m != 0?m:TYPE_HASH;
			}
			return hash;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class MMConv
		{
			/// <summary>
			/// Wraps an MM so it can be called case by case: each MMIntf method rebuilds a
			/// ParameterValueChange and passes it to the MM's invoke.
			/// </summary>
			public static ParameterValueChange.MMIntf asIntf(ParameterValueChange.MM mm)
			{
				return new MyMMIntf(mm);
			}
			
			/// <summary>
			/// Wraps an MMIntf so it can be given a whole change: invoke inspects the tag and calls
			/// the matching MMIntf method with the unpacked payload.
			/// </summary>
			public static ParameterValueChange.MM asSimple(ParameterValueChange.MMIntf mm)
			{
				return new MyMM(mm);
			}
			
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public  override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			
			[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/ParameterValueChange+MM;")]
			[com.ms.vjsharp.cor.JavaFlags(42)]
			private class MyMM : ParameterValueChange.MM
			{
				private readonly ParameterValueChange.MMIntf mm;
				
				public MyMM(ParameterValueChange.MMIntf mm)
				{
					this.mm = mm;
				}
				
				public virtual void invoke(ParameterValueChange cmd)
				{
					// Dispatches on the tag in the same order as matchUnpack; the final branch
					// throws through Err.err when no tag matches.
					if (cmd.isBooleanValueChanged())
					{
						mm.booleanValueChanged(cmd.asBooleanValueChanged());
					}
					else if (cmd.isSingleValueChanged())
					{
						mm.singleValueChanged(cmd.asSingleValueChanged());
					}
					else if (cmd.isSingleValueFromListChanged())
					{
						mm.singleValueFromListChanged(cmd.asSingleValueFromListChanged());
					}
					else if (cmd.isEditableValueListChanged())
					{
						mm.editableValueListChanged(cmd.asEditableValueListChanged());
					}
					else if (cmd.isEntityValueChanged())
					{
						mm.entityValueChanged(cmd.asEntityValueChanged());
					}
					else
					{
						throw ocean.common.Err.err();
					}
				}
				
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				public virtual System.Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public  override System.String ToString()
				{
					return ObjectImpl.jloToString(this);
				}

			}
			[com.ms.vjsharp.cor.JavaFlags(42)]
			[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/ParameterValueChange+MMIntf;")]
			private class MyMMIntf : ParameterValueChange.MMIntf
			{
				private readonly ParameterValueChange.MM mm;
				
				public MyMMIntf(ParameterValueChange.MM mm)
				{
					this.mm = mm;
				}
				
				public virtual void booleanValueChanged(BooleanValue value)
				{
					// Wrapping an MM with asIntf and then wrapping the result with asSimple gives
					// an MM whose invoke unpacks the change and then repacks it through the
					// matching create method before it reaches the original MM.
					mm.invoke(ParameterValueChange.createBooleanValueChanged(value));
				}
				
				public virtual void singleValueChanged(System.String value)
				{
					mm.invoke(ParameterValueChange.createSingleValueChanged(value));
				}
				
				public virtual void singleValueFromListChanged(int value)
				{
					mm.invoke(ParameterValueChange.createSingleValueFromListChanged(value));
				}
				
				public virtual void editableValueListChanged(PromptSetFromStaticListCmd value)
				{
					mm.invoke(ParameterValueChange.createEditableValueListChanged(value));
				}
				
				public virtual void entityValueChanged(EntityValueChanged value)
				{
					mm.invoke(ParameterValueChange.createEntityValueChanged(value));
				}
				
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				public virtual System.Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public  override System.String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}
		
		[com.ms.vjsharp.cor.JavaFlags(1545)]
		[com.ms.vjsharp.cor.JavaInterface]
		public interface MM
		{
			/// <summary>
			/// Visitor that receives a change whole and works out the case itself.
			/// </summary>
			void invoke(ParameterValueChange cmd);
		}
		[com.ms.vjsharp.cor.JavaInterface]
		[com.ms.vjsharp.cor.JavaFlags(1545)]
		public interface MMIntf
		{
			/// <summary>
			/// Visitor with one method per case, each receiving the already unpacked payload; the
			/// int case receives the unboxed value.
			/// </summary>
			void booleanValueChanged(BooleanValue value);
			void singleValueChanged(System.String value);
			void singleValueFromListChanged(int value);
			void editableValueListChanged(PromptSetFromStaticListCmd value);
			void entityValueChanged(EntityValueChanged value);
		}
	}
}
