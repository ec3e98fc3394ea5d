/*
 * Holds one of three outcomes for an int input: valid with a ValidInt payload, semantically
 * invalid with an InvalidInt, or syntactically invalid with an Invalid. The variant field picks
 * the case, and value stores the payload as an object, which the constructor requires to be
 * non-null. The mk helpers build the payload from its parts, including the original text, and pass
 * it to the matching create method. Each as accessor checks its case with SchemaException.ensure
 * before casting. Equality asks the payload's own Equals, and the hash is cached after first use.
 */
using System;
using ocean.common;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.ui.appLogic.dialog.types
{
	public class IntInput : ImmObject
	{
		private static readonly int TYPE_HASH = 609079611;
		
		private int hash;
		
		/// <summary>
		/// 0 means valid, 1 semantically invalid and 2 syntactically invalid; the value is fixed by
		/// whichever create method built the instance.
		/// </summary>
		private readonly int variant;
		private readonly System.Object value;
		
		private IntInput(int variant, System.Object value)
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static genrap.ui.appLogic.dialog.types.IntInput createValid(genrap.ui.appLogic.dialog.types.ValidInt value)
		{
			return new genrap.ui.appLogic.dialog.types.IntInput(0, value);
		}
		public static genrap.ui.appLogic.dialog.types.IntInput createSemInvalid(genrap.ui.appLogic.dialog.types.InvalidInt value)
		{
			return new genrap.ui.appLogic.dialog.types.IntInput(1, value);
		}
		public static genrap.ui.appLogic.dialog.types.IntInput createSynInvalid(genrap.ui.appLogic.dialog.types.Invalid value)
		{
			return new genrap.ui.appLogic.dialog.types.IntInput(2, value);
		}
		/// <summary>
		/// Passes both the number and its source text to ValidInt.create, then tags the result as
		/// variant 0.
		/// </summary>
		public static genrap.ui.appLogic.dialog.types.IntInput mkValid(System.Int32 value, System.String strValue)
		{
			return createValid(genrap.ui.appLogic.dialog.types.ValidInt.create(value, strValue));
		}
		public static genrap.ui.appLogic.dialog.types.IntInput mkSemInvalid(System.String error, System.Int32 value, System.String strValue)
		{
			return createSemInvalid(genrap.ui.appLogic.dialog.types.InvalidInt.create(error, value, strValue));
		}
		public static genrap.ui.appLogic.dialog.types.IntInput mkSynInvalid(System.String error, System.String value)
		{
			return createSynInvalid(genrap.ui.appLogic.dialog.types.Invalid.create(error, value));
		}
		
		public virtual bool isValid()
		{
			return variant == 0;
		}
		/// <summary>
		/// Fails the ensure check when called on a non-valid instance, so test with isValid first.
		/// </summary>
		public virtual genrap.ui.appLogic.dialog.types.ValidInt asValid()
		{
			genrap.ui.appLogic.dialog.types.IntInput asserted = this;
			SchemaException.ensure(asserted.isValid());
			return (genrap.ui.appLogic.dialog.types.ValidInt) asserted.value;
		}
		public virtual bool isSemInvalid()
		{
			return variant == 1;
		}
		public virtual genrap.ui.appLogic.dialog.types.InvalidInt asSemInvalid()
		{
			genrap.ui.appLogic.dialog.types.IntInput asserted = this;
			SchemaException.ensure(asserted.isSemInvalid());
			return (genrap.ui.appLogic.dialog.types.InvalidInt) asserted.value;
		}
		public virtual bool isSynInvalid()
		{
			return variant == 2;
		}
		public virtual genrap.ui.appLogic.dialog.types.Invalid asSynInvalid()
		{
			genrap.ui.appLogic.dialog.types.IntInput asserted = this;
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
		/// Walks the same three cases as match but also reads the current payload through its as
		/// accessor; an unknown variant throws the error from Err.errM.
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
			// Each case delegates to its payload's ToString, e.g. semInvalid({error=...,
			// value=..., strValue=...}) for an InvalidInt.
			if (isValid())return "valid("+asValid()+")";
			if (isSemInvalid())return "semInvalid("+asSemInvalid()+")";
			if (isSynInvalid())return "synInvalid("+asSynInvalid()+")";
			throw SchemaException.err();
		}
		
		public virtual bool eq(genrap.ui.appLogic.dialog.types.IntInput obj)
		{
			if (obj == null)return false;
			if (this == (System.Object) obj)return true;
			// Equal only when the variants match and the payloads are equal by their own Equals.
			return variant == obj.variant && (value != null?value.Equals(obj.value):obj.value == null)?true:false;
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is genrap.ui.appLogic.dialog.types.IntInput && eq((genrap.ui.appLogic.dialog.types.IntInput) obj);
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				// The seed is 1601, 1523 or 1447 for variants 0, 1 and 2, and the payload hash is
				// XORed in. A zero result is swapped for TYPE_HASH because zero marks an empty
				// cache.
				int hh = variant * (variant - 79) + 1601;
				if (value != null)
					hh = hh ^ (!(value is System.String)?com.ms.vjsharp.lang.ObjectImpl.hashCode(value):com.ms.vjsharp.lang.StringImpl.hashCode((System.String) value));
				else
					hh = hh ^ TYPE_HASH;
				hash = hh != 0?hh:TYPE_HASH;
			}
			return hash;
		}
	}
}
