/*
 * Holds an immutable price format made of a currency string, a BaseNumberFormat and a CurrencyPos,
 * with value equality, a cached hash and a text form. create rejects nulls, and each setter
 * returns a new instance rather than changing this one. Constr assembles an instance field by
 * field in index order 0 to 2 and hands the two nested fields to their own Constr types. Field 2
 * may instead be skipped, which fills in DEFAULT_CURRENCYPOS_VALUE. StructTraverserImpl reads
 * fields back by the same indexes and reports field 2 as default when it equals that value.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using com.ms.vjsharp.lang;
using schema.runtime.types;
using schema.runtime.err;
using schema.runtime.datatypes;
using genrap.fileformat.types.ufn;
using schema.runtime.accessors.types;
using java.lang;
namespace genrap.fileformat.types.ufn
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PriceFormat:ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(PriceFormat));
		/**
		 * @hidden
		 */
		public new const System.String TYPE_NAME = "PriceFormat";
		/// <summary>
		/// Seed for GetHashCode, and also the stored value when the mixed hash comes out as exactly
		/// zero, since zero marks the cache as empty.
		/// </summary>
		private const int TYPE_HASH = -1460903296;
		/// <summary>
		/// Lazily computed hash cache, where 0 means not computed yet.
		/// </summary>
		private int hash;
		
		private readonly System.String curency;
		private readonly BaseNumberFormat numer;
		private readonly CurrencyPos currencyPos;
		
		/// <summary>
		/// Value used when the builder skips field 2.
		/// </summary>
		private static readonly CurrencyPos DEFAULT_CURRENCYPOS_VALUE = CurrencyPos.createAfter();
		private PriceFormat(System.String curency, BaseNumberFormat numer, CurrencyPos currencyPos)
		{
			hash = 0;
			this.curency = curency;
			this.numer = numer;
			this.currencyPos = currencyPos;
		}
		
		/// <summary>
		/// Public factory that requires all three arguments to be non-null. The setters apply the
		/// same check to the field they replace, so every instance they produce has non-null
		/// fields.
		/// </summary>
		public static PriceFormat create(System.String curency, BaseNumberFormat numer, CurrencyPos currencyPos)
		{
			SchemaException.ensure(curency != null);
			SchemaException.ensure(numer != null);
			SchemaException.ensure(currencyPos != null);
			return new PriceFormat(curency, numer, currencyPos);
		}
		
		public virtual System.String getCurency()
		{
			return curency;
		}
		
		public virtual BaseNumberFormat getNumer()
		{
			return numer;
		}
		
		public virtual CurrencyPos getCurrencyPos()
		{
			return currencyPos;
		}
		
		public virtual PriceFormat setCurency(System.String curency)
		{
			SchemaException.ensure(curency != null);
			return new PriceFormat(curency, numer, currencyPos);
		}
		
		/// <summary>
		/// Copy-on-write setter that keeps the currency and position and swaps only the number
		/// format, returning a new PriceFormat.
		/// </summary>
		public virtual PriceFormat setNumer(BaseNumberFormat numer)
		{
			SchemaException.ensure(numer != null);
			return new PriceFormat(curency, numer, currencyPos);
		}
		
		public virtual PriceFormat setCurrencyPos(CurrencyPos currencyPos)
		{
			SchemaException.ensure(currencyPos != null);
			return new PriceFormat(curency, numer, currencyPos);
		}
		
		public override bool Equals(System.Object obj)
		{
			return (obj is PriceFormat) && eq((PriceFormat) obj);
		}
		
		public virtual bool eq(PriceFormat obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Comparison short-circuits in field order, so the nested eq calls run only after the
			// currency strings already match.
			return eqCurency(this, obj) && eqNumer(this, obj) && eqCurrencyPos(this, obj);
		}
		
		private static bool eqCurency(PriceFormat o1, PriceFormat o2)
		{
			System.String fld1 = o1.getCurency();
			System.String fld2 = o2.getCurency();
			if (fld1 == null) {
				if (fld2 != null)
					return false;
			}
			else {
				if (fld2 == null || !fld1.Equals(fld2))
					return false;
			}
			return true;
		}
		
		/// <summary>
		/// Follows the same null rules as eqCurency, but nested values are compared with their own
		/// eq instead of Equals.
		/// </summary>
		private static bool eqNumer(PriceFormat o1, PriceFormat o2)
		{
			BaseNumberFormat fld1 = o1.getNumer();
			BaseNumberFormat fld2 = o2.getNumer();
			if (fld1 == null) {
				if (fld2 != null)
					return false;
			}
			else {
				if (fld2 == null || !fld1.eq(fld2))
					return false;
			}
			return true;
		}
		
		private static bool eqCurrencyPos(PriceFormat o1, PriceFormat o2)
		{
			CurrencyPos fld1 = o1.getCurrencyPos();
			CurrencyPos fld2 = o2.getCurrencyPos();
			if (fld1 == null) {
				if (fld2 != null)
					return false;
			}
			else {
				if (fld2 == null || !fld1.eq(fld2))
					return false;
			}
			return true;
		}
		
		/// <summary>
		/// The nested fields are appended through their own text form, giving output shaped like
		/// {curency=X, numer=..., currencyPos=...}.
		/// </summary>
		public override System.String ToString()
		{
			StringBuffer res = new StringBuffer();
			res.append("{");
			res.append("curency=");
			res.append(getCurency());
			res.append(", ");
			res.append("numer=");
			res.append(getNumer());
			res.append(", ");
			res.append("currencyPos=");
			res.append(getCurrencyPos());
			res.append("}");
			return res.ToString();
		}
		
		/// <summary>
		/// Each field hash is added to its own offset before the XOR, because + binds tighter than
		/// ^. Nested hashes are taken directly from numer and currencyPos, which create and the
		/// setters guarantee are non-null. A zero result is replaced by TYPE_HASH so the cache is
		/// not left empty.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0) {
				int result = TYPE_HASH;
				result = result ^ com.ms.vjsharp.lang.StringImpl.hashCode(curency) + -1277110833;
				result = result ^ numer.GetHashCode() + -1600111773;
				result = result ^ currencyPos.GetHashCode() + 82971955;
				hash = result == 0 ? TYPE_HASH : result;
			}
			return hash;
		}
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new StructTraverserImpl(this));
		}
		
		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(41)]
		public class Constr
		{
			
			/// <summary>
			/// Number of fields opened or skipped so far, so next - 1 indexes the field that
			/// disposePrevious must finish.
			/// </summary>
			private int next;
			private bool isDone;
			private SimpleConstr curencyConstrOrNull;
			private BaseNumberFormat.Constr numerConstrOrNull;
			/// <summary>
			/// Stays null when field 2 is skipped through skipNextDefField, which is why case 2 of
			/// disposePrevious accepts a null builder.
			/// </summary>
			private CurrencyPos.Constr currencyPosConstrOrNull;
			private System.String curencyVal;
			private BaseNumberFormat numerVal;
			/// <summary>
			/// Holds either the value built by currencyPosConstrOrNull or, after a skip,
			/// DEFAULT_CURRENCYPOS_VALUE.
			/// </summary>
			private CurrencyPos currencyPosVal;
			
			[JavaFlags(2)]
			public Constr()
			{
				next = 0;
				isDone = false;
				curencyConstrOrNull = null;
				numerConstrOrNull = null;
				currencyPosConstrOrNull = null;
			}
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new StructConstrImpl(this));
			}
			
			/// <summary>
			/// Allowed only after done(), and create rechecks that all three collected values are
			/// non-null.
			/// </summary>
			public virtual PriceFormat dispose()
			{
				SchemaException.ensure(isDone);
				return PriceFormat.create(curencyVal, numerVal, currencyPosVal);
			}
			
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			
			[JavaFlags(32)]
			[InnerAttribute]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class StructConstrImpl : StructConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private Constr owner;
				private void disposePrevious()
				{
					// Finishes the field opened last. For example, with next at 2, case 1 disposes
					// the nested BaseNumberFormat builder into numerVal and clears it. Case -1
					// means no field has been started yet.
					switch (owner.next - 1)
					{
						case -1:
							break;
						case 0:
							SchemaException.ensure(owner.curencyConstrOrNull != null);
							owner.curencyVal = owner.curencyConstrOrNull.dispose().asString();
							owner.curencyConstrOrNull = null;
							break;
						case 1:
							SchemaException.ensure(owner.numerConstrOrNull != null);
							owner.numerVal = owner.numerConstrOrNull.dispose();
							owner.numerConstrOrNull = null;
							break;
						case 2:
							// A null builder here means field 2 was skipped and currencyPosVal
							// already holds the default, so that value must stay as it is.
							if (owner.currencyPosConstrOrNull != null) {
								owner.currencyPosVal = owner.currencyPosConstrOrNull.dispose();
								owner.currencyPosConstrOrNull = null;
							}
							break;
						default:
							throw SchemaException.err();
					}
				}
				
				/// <summary>
				/// Nested fields return their own Constr wrapped as untyped, and only the currency
				/// uses a plain SimpleConstr. A fourth call arrives with next at 3, increments it
				/// and throws.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					switch (owner.next++)
					{
						case 0:
							owner.curencyConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(owner.curencyConstrOrNull);
						case 1:
							owner.numerConstrOrNull = BaseNumberFormat.constructor();
							return owner.numerConstrOrNull.asUntyped();
						case 2:
							owner.currencyPosConstrOrNull = CurrencyPos.constructor();
							return owner.currencyPosConstrOrNull.asUntyped();
					}
					throw SchemaException.err();
				}
				
				public virtual void  skipNextOptField()
				{
					disposePrevious();
					owner.next++;
					throw SchemaException.err();
				}
				
				/// <summary>
				/// Only field 2 may be skipped. For example, after fields 0 and 1 next is 2, so
				/// disposePrevious stores numerVal, the switch matches 2, and next ends at 3, which
				/// lets done() pass its check. At any other position next is still incremented
				/// before the throw.
				/// </summary>
				public virtual void  skipNextDefField()
				{
					disposePrevious();
					switch (owner.next++)
					{
						case 2:
							owner.currencyPosVal = PriceFormat.DEFAULT_CURRENCYPOS_VALUE;
							return ;
					}
					throw SchemaException.err();
				}
				
				/// <summary>
				/// done may run only once and only when all three fields were opened or skipped
				/// (next == 3). disposePrevious then finishes field 2, or leaves the default in
				/// place, before isDone is set.
				/// </summary>
				public virtual void  done()
				{
					SchemaException.ensure(!owner.isDone);
					SchemaException.ensure(owner.next == 3);
					disposePrevious();
					owner.isDone = true;
				}
				
				public StructConstrImpl(Constr outer)
				{
					owner = outer;
					com.ms.vjsharp.lang.ObjectImpl.getClass((System.Object) outer);
				}
				
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
				public virtual System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(4227073)]
				public override System.String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}
		
		[InnerAttribute]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[JavaFlags(32)]
		public class StructTraverserImpl : StructTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private PriceFormat owner;
			/// <summary>
			/// Indexes follow the constructor order: 0 is the currency, 1 delegates to the number
			/// format's traverser and 2 delegates to the position's traverser. Any other index
			/// throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:  return new SchemaTraverser(SimpleVal.createString(owner.getCurency()));
					case 1:  return owner.getNumer().traverser();
					case 2:  return owner.getCurrencyPos().traverser();
				}
				throw SchemaException.err();
			}
			
			public virtual bool isDefault(int fieldIndex)
			{
				// Only field 2 has a default. It reports true when the stored position is eq to
				// DEFAULT_CURRENCYPOS_VALUE, the same value skipNextDefField fills in, and every
				// other index reports false.
				switch (fieldIndex)
				{
					case 2:
						return PriceFormat.DEFAULT_CURRENCYPOS_VALUE == null ? owner.getCurrencyPos() == null : owner.getCurrencyPos() != null && PriceFormat.DEFAULT_CURRENCYPOS_VALUE.eq(owner.getCurrencyPos());
					
				}
				return false;
			}
			
			public StructTraverserImpl(PriceFormat outer)
			{
				owner = outer;
				com.ms.vjsharp.lang.ObjectImpl.getClass((System.Object) outer);
			}
			
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
