/*
 * Holds exactly one of three outcomes for a double input: a valid number, a semantically invalid
 * case carrying an InvalidDouble, or a syntactically invalid case carrying an Invalid. The variant
 * field selects the case, and value holds its payload as an object, with a valid number boxed in
 * java.lang.Double. The create methods fix the variant, and the mk methods first build the payload
 * from an error text and a value. Callers test a case with an is method before reading it with the
 * matching as method, which checks the case again through SchemaException.ensure. Equality and the
 * cached hash both use variant and payload together.
 */
using System;
using ocean.common;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.ui.appLogic.dialog.types
{
	public class DoubleInputBody : ImmObject
	{
		private static readonly int TYPE_HASH = -806148197;
		
		private int hash;
		
		/// <summary>
		/// 0 means valid, 1 semantically invalid and 2 syntactically invalid; the is methods,
		/// ToString and match all branch on it.
		/// </summary>
		private readonly int variant;
		private readonly System.Object value;
		
		private DoubleInputBody(int variant, System.Object value)
		{
			hash = 0;
			// A null payload, for example from createSemInvalid(null), is rejected here before any
			// field is set.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static genrap.ui.appLogic.dialog.types.DoubleInputBody createValid(System.Double value)
		{
			// Boxes the double so that eq and GetHashCode can treat all three payloads as objects.
			return new genrap.ui.appLogic.dialog.types.DoubleInputBody(0, new java.lang.Double(value));
		}
		public static genrap.ui.appLogic.dialog.types.DoubleInputBody createSemInvalid(genrap.ui.appLogic.dialog.types.InvalidDouble value)
		{
			return new genrap.ui.appLogic.dialog.types.DoubleInputBody(1, value);
		}
		public static genrap.ui.appLogic.dialog.types.DoubleInputBody createSynInvalid(genrap.ui.appLogic.dialog.types.Invalid value)
		{
			return new genrap.ui.appLogic.dialog.types.DoubleInputBody(2, value);
		}
		public static genrap.ui.appLogic.dialog.types.DoubleInputBody mkSemInvalid(System.String error, System.Double value)
		{
			return createSemInvalid(genrap.ui.appLogic.dialog.types.InvalidDouble.create(error, value));
		}
		public static genrap.ui.appLogic.dialog.types.DoubleInputBody mkSynInvalid(System.String error, System.String value)
		{
			return createSynInvalid(genrap.ui.appLogic.dialog.types.Invalid.create(error, value));
		}
		
		public virtual bool isValid()
		{
			return variant == 0;
		}
		public virtual System.Double asValid()
		{
			genrap.ui.appLogic.dialog.types.DoubleInputBody asserted = this;
			SchemaException.ensure(asserted.isValid());
			// Unboxes the java.lang.Double stored by createValid.
			return ((java.lang.Double) asserted.value).doubleValue();
		}
		public virtual bool isSemInvalid()
		{
			return variant == 1;
		}
		public virtual genrap.ui.appLogic.dialog.types.InvalidDouble asSemInvalid()
		{
			genrap.ui.appLogic.dialog.types.DoubleInputBody asserted = this;
			SchemaException.ensure(asserted.isSemInvalid());
			return (genrap.ui.appLogic.dialog.types.InvalidDouble) asserted.value;
		}
		public virtual bool isSynInvalid()
		{
			return variant == 2;
		}
		public virtual genrap.ui.appLogic.dialog.types.Invalid asSynInvalid()
		{
			genrap.ui.appLogic.dialog.types.DoubleInputBody asserted = this;
			SchemaException.ensure(asserted.isSynInvalid());
			return (genrap.ui.appLogic.dialog.types.Invalid) asserted.value;
		}
		
		public virtual void  match()
		{
			if (isValid())
			{}
			else if (isSemInvalid())
			{}
			else if (isSynInvalid())
			{}
			else throw Err.errM(this);
		}
		
		/// <summary>
		/// Like match, but also calls the as accessor for the current case and discards the result;
		/// an unknown variant throws the error built by Err.errM.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isValid())
				asValid();
			else if (isSemInvalid())
				asSemInvalid();
			else if (isSynInvalid())
				asSynInvalid();
			else throw Err.errM(this);
		}
		
		public  override System.String ToString()
		{
			// The number is formatted with java.lang.Double.toString, e.g. valid(2.5).
			if (isValid())return "valid("+java.lang.Double.toString(asValid())+")";
			if (isSemInvalid())return "semInvalid("+asSemInvalid()+")";
			if (isSynInvalid())return "synInvalid("+asSynInvalid()+")";
			throw SchemaException.err();
		}
		
		public virtual bool eq(genrap.ui.appLogic.dialog.types.DoubleInputBody obj)
		{
			if (obj == null)return false;
			if (this == (System.Object) obj)return true;
			// Both the variant and the payload must match, so a valid 2.5 never equals a
			// semantically invalid entry holding 2.5.
			return variant == obj.variant && (value != null?value.Equals(obj.value):obj.value == null)?true:false;
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is genrap.ui.appLogic.dialog.types.DoubleInputBody && eq((genrap.ui.appLogic.dialog.types.DoubleInputBody) obj);
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				// The seed depends on the variant: 0 gives 1601, 1 gives 1*(1-79)+1601 = 1523, and
				// 2 gives 2*(2-79)+1601 = 1447. The payload's hash is XORed in next.
				int hh = variant * (variant - 79) + 1601;
				if (value != null)
					hh = hh ^ (!(value is System.String)?com.ms.vjsharp.lang.ObjectImpl.hashCode(value):com.ms.vjsharp.lang.StringImpl.hashCode((System.String) value));
				else
					hh = hh ^ TYPE_HASH;
				// Zero is reserved for "not computed", so a zero result is replaced with
				// TYPE_HASH.
				hash = hh != 0?hh:TYPE_HASH;
			}
			return hash;
		}
	}
}
