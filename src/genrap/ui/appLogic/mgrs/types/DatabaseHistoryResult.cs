/*
 * Represents a two-way result: either cancel, or ok carrying a DatabaseServerOption. A variant
 * number picks the case (0 for cancel, 1 for ok), and value holds the payload for ok. Callers test
 * the case with isCancel or isOk before reading it with asOk. Equality and hashing look at both
 * the variant and the payload.
 */
using System;

namespace genrap.ui.appLogic.mgrs.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DatabaseHistoryResult : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 1946368010;
		private int hash;
		/// <summary>
		/// A single shared cancel instance. Cancel carries no value, so createCancel hands out this
		/// same object every time.
		/// </summary>
		private static readonly genrap.ui.appLogic.mgrs.types.DatabaseHistoryResult CONST_CANCEL = new genrap.ui.appLogic.mgrs.types.DatabaseHistoryResult(0);
		private readonly int variant;
		private readonly System.Object value;
		/// <summary>
		/// Used only for cancel; value stays null.
		/// </summary>
		private DatabaseHistoryResult(int variant)
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}
		/// <summary>
		/// Payload constructor. SchemaException.ensure is applied to the non-null payload, so an ok
		/// result always has a value.
		/// </summary>
		private DatabaseHistoryResult(int variant, System.Object value)
		{
			hash = 0;
			schema.runtime.err.SchemaException.ensure(((value != null?1:0)) != 0);
			this.variant = variant;
			this.value = value;
		}
		public static genrap.ui.appLogic.mgrs.types.DatabaseHistoryResult createCancel()
		{
			return genrap.ui.appLogic.mgrs.types.DatabaseHistoryResult.CONST_CANCEL;
		}
		public static genrap.ui.appLogic.mgrs.types.DatabaseHistoryResult createOk(genrap.config.DatabaseServerOption value)
		{
			// Variant 1 marks ok, and the option passes through the non-null check in the
			// two-argument constructor.
			return new genrap.ui.appLogic.mgrs.types.DatabaseHistoryResult(1, value);
		}
		public virtual bool isCancel()
		{
			return (((variant == 0)?1:0)) != 0;
		}
		public virtual bool isOk()
		{
			return (((variant == 1)?1:0)) != 0;
		}
		/// <summary>
		/// Guarded by isOk through SchemaException.ensure before the cast, so reading the option of
		/// a cancel result does not return data.
		/// </summary>
		public virtual genrap.config.DatabaseServerOption asOk()
		{
			schema.runtime.err.SchemaException.ensure(isOk());
			return ((genrap.config.DatabaseServerOption) value);
		}
		/// <summary>
		/// Dispatches on the variant; any value other than 0 or 1 goes to Err.errM.
		/// </summary>
		public virtual void match()
		{
			if (isCancel()){}
			else if (isOk()){}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		/// <summary>
		/// Like match, but the ok branch also calls asOk, so the payload check and cast run.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isCancel())
			{
			}
			else if (isOk())
			{
				asOk();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		/// <summary>
		/// Gives "cancel", or "ok(" plus the option's text plus ")".
		/// </summary>
		public  override System.String ToString()
		{
			if (isCancel())
			{
			    return "cancel";
			}
			else if (isOk())
			{
			    return new java.lang.StringBuffer().append("ok(").append((System.Object) asOk()).append(")").ToString();
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
		}
		
		public virtual  bool eq(genrap.ui.appLogic.mgrs.types.DatabaseHistoryResult obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (((System.Object) this == (System.Object) obj))
			{
				return true;
			}
			 // Variants must match, and payloads are compared with Equals. Both cancel payloads
			 // are null, so any two cancel results are equal.
			 return (((variant == obj.variant && 
					((value == null?(obj.value == null?1:0):((obj.value != null) && value.Equals(obj.value)?1:0))) != 0)?1:0)) != 0;
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (((obj is genrap.ui.appLogic.mgrs.types.DatabaseHistoryResult) && eq((genrap.ui.appLogic.mgrs.types.DatabaseHistoryResult) obj)?1:0)) != 0;
		}
		
		public  override int GetHashCode()
		{
			if ((hash == 0))
			{
				// The base value depends only on the variant: 0·(0−79)+1601 = 1601 for cancel, and
				// 1·(1−79)+1601 = 1523 for ok.
				int r = variant * (variant - 79) + 1601;
				if ((value != null))
				{
				    System.Object oX = value;
				    // String payloads are hashed through StringImpl.hashCode; any other payload
				    // goes through ObjectImpl.hashCode.
				    r = r ^ (((oX is System.String)?com.ms.vjsharp.lang.StringImpl.hashCode((System.String) oX):com.ms.vjsharp.lang.ObjectImpl.hashCode(oX)));
				}
				else
				{
					// Only cancel reaches here, so its hash is 1601 XOR TYPE_HASH.
					r = r ^ TYPE_HASH;
				}
				hash = ((r != 0?r:TYPE_HASH));
			}
			return hash;
		}
		
		/// <summary>
		/// A shallow copy that shares the payload object with the source.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return (System.Object) base.MemberwiseClone();
		}
	}
}
