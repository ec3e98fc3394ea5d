/*
 * Defines two immutable tagged-union values. PSFontsCheckRes is either ok with no payload or wrong
 * carrying a PSFontDescs, and PSReturnCode is either ok carrying a PSFontsCheckRes or error
 * carrying a PSError. Each stores an integer variant beside an object payload, builds instances
 * through static factories, and guards every payload accessor with SchemaException.ensure so that
 * reading the wrong case fails. Equality compares the variant first and then the payloads, string
 * forms follow the serialization patterns in the summaries, and hash codes are computed lazily and
 * cached in the only mutable field.
 */
namespace genrap.psgenerator.errors
{
	using System;
	
	
	
	
	
	/// <summary>
	/// serializacja
	///  regexp:
	///  ok<br/>
	///wrong((.*))
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class PSFontsCheckRes : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Mixed into the hash when there is no payload, and stored instead of a computed zero so
		/// the cache never keeps its "not computed" marker.
		/// </summary>
		private const int TYPE_HASH = -2095890599;
		/// <summary>
		/// Cached hash code; 0 means it has not been computed yet, and the first GetHashCode call
		/// fills it.
		/// </summary>
		private int hash;
		
		#region For class
		/// <summary>
		/// Shared instance for the payload-less ok case, so createOk returns the same object every
		/// time.
		/// </summary>
		private static readonly PSFontsCheckRes CONST_OK = new PSFontsCheckRes(0);
		#endregion
		/// <summary>
		/// 0 is ok and 1 is wrong; any other value makes match, matchUnpack and ToString throw.
		/// </summary>
		private readonly int variant;
		private readonly object value;
		private PSFontsCheckRes(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		/// <summary>
		/// Payload-carrying variants must get a non-null value, or ensure fails.
		/// </summary>
		private PSFontsCheckRes(int variant, object value)
		{
			this.hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static PSFontsCheckRes createOk()
		{
			return CONST_OK;
		}
		public static PSFontsCheckRes createWrong(PSFontDescs value)
		{
			return new PSFontsCheckRes(1, value);
		}
		public virtual bool isOk()
		{
			return this.variant==0?true:false;
		}
		public virtual bool isWrong()
		{
			return this.variant==1?true:false;
		}
		/// <summary>
		/// Fails through ensure unless this is the wrong variant, so test isWrong first.
		/// </summary>
		public virtual PSFontDescs asWrong()
		{
			schema.runtime.err.SchemaException.ensure(this.isWrong());
			return (PSFontDescs)this.value;
		}
		/// <summary>
		/// Only confirms that the variant is a known case; an unknown variant throws through
		/// Err.errM.
		/// </summary>
		public virtual void match()
		{
			if(this.isOk())
				{
					return ;
				}
			if(this.isWrong())
				{
					return ;
				}
			throw ocean.common.Err.errM(this);
		}
		/// <summary>
		/// Like match, but for wrong it also reads the payload through asWrong, which repeats the
		/// variant check.
		/// </summary>
		public virtual void matchUnpack()
		{
			if(this.isOk())
				{
					return ;
				}
			if(this.isWrong())
				{
					object _tmp = this.asWrong();
					return ;
				}
			throw ocean.common.Err.errM(this);
		}
		public override string ToString()
		{
			if(this.isOk())
				{
					return "ok";
				}
			if(this.isWrong())
				{
					return new System.Text.StringBuilder().Append("wrong(").Append(this.asWrong()).Append(")").ToString();
				}
			throw schema.runtime.err.SchemaException.err();
		}
		/// <summary>
		/// Structural comparison: same variant, and either both payloads null or payloads equal by
		/// Equals; a null argument gives false.
		/// </summary>
		public virtual bool eq(PSFontsCheckRes obj)
		{
			if(obj==null)
				{
					return false;
				}
			if(this==obj)
				{
					return true;
				}
			if(this.variant!=obj.variant)
				{
					return false;
				}
			if(this.value==null)
				{
					return obj.value==null;
				}
			if(obj.value==null)
				{
					return false;
				}
			if(this.value.Equals(obj.value))
				{
					return true;
				}
			return false;
		}
		public override bool Equals(object obj)
		{
			return obj is PSFontsCheckRes && this.eq((PSFontsCheckRes)obj);
		}
		public override int GetHashCode()
		{
			if(this.hash==0)
				{
					// Worked seeds: variant 0 gives 0*(0-79)+1601 = 1601 and variant 1 gives
					// 1*(1-79)+1601 = 1523, so the ok singleton hashes to 1601 ^ TYPE_HASH and a
					// wrong value to 1523 ^ the payload's hash.
					int res = this.variant*(this.variant-79)+1601;
					if(this.value!=null)
						{
							int _1 = this.variant*(this.variant-79)+1601;
							object _2 = this.value;
							res = _1 ^(_2 is string?com.ms.vjsharp.lang.StringImpl.hashCode((string)_2):com.ms.vjsharp.lang.ObjectImpl.hashCode(_2));
						}
					else
						{
							res = res ^ TYPE_HASH;
						}
					// A zero result is replaced by TYPE_HASH so the next call does not recompute
					// it.
					this.hash = res!=0?res:TYPE_HASH;
				}
			return this.hash;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// Runs the runtime library's clone call, then returns a shallow copy that shares the
			// payload reference and the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
	
	/// <summary>
	/// serializacja
	///  regexp:
	///  ok\((.*)\)<br/>
	///error\((.*)\)
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class PSReturnCode : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1948763552;
		private int hash;
		private readonly int variant;
		private readonly object value;
		/// <summary>
		/// Sole constructor, so every PSReturnCode carries a non-null payload and there is no
		/// shared singleton as in PSFontsCheckRes.
		/// </summary>
		private PSReturnCode(int variant, object value)
		{
			this.hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static PSReturnCode createOk(PSFontsCheckRes value)
		{
			return new PSReturnCode(0, value);
		}
		public static PSReturnCode createError(PSError value)
		{
			return new PSReturnCode(1, value);
		}
		public virtual bool isOk()
		{
			return this.variant==0?true:false;
		}
		/// <summary>
		/// asOk and asError each fail through ensure when called on the other variant.
		/// </summary>
		public virtual PSFontsCheckRes asOk()
		{
			schema.runtime.err.SchemaException.ensure(this.isOk());
			return (PSFontsCheckRes)this.value;
		}
		public virtual bool isError()
		{
			return this.variant==1?true:false;
		}
		public virtual PSError asError()
		{
			schema.runtime.err.SchemaException.ensure(this.isError());
			return (PSError)this.value;
		}
		public virtual void match()
		{
			if(this.isOk())
				{
					return ;
				}
			if(this.isError())
				{
					return ;
				}
			throw ocean.common.Err.errM(this);
		}
		public virtual void matchUnpack()
		{
			if(this.isOk())
				{
					object _tmp = this.asOk();
					return ;
				}
			if(this.isError())
				{
					object _tmp = this.asError();
					return ;
				}
			throw ocean.common.Err.errM(this);
		}
		public override string ToString()
		{
			if(this.isOk())
				{
					// Output nests the inner value's text; an ok code wrapping the ok check prints
					// as ok(ok).
					return new System.Text.StringBuilder().Append("ok(").Append(this.asOk()).Append(")").ToString();
				}
			if(this.isError())
				{
					return new System.Text.StringBuilder().Append("error(").Append(this.asError()).Append(")").ToString();
				}
			throw schema.runtime.err.SchemaException.err();
		}
		public virtual bool eq(PSReturnCode obj)
		{
			if(obj==null)
				{
					return false;
				}
			if(this==obj)
				{
					return true;
				}
			if(this.variant!=obj.variant)
				{
					return false;
				}
			if(this.value==null)
				{
					return obj.value==null;
				}
			if(obj.value==null)
				{
					return false;
				}
			if(this.value.Equals(obj.value))
				{
					return true;
				}
			return false;
		}
		public override bool Equals(object obj)
		{
			return obj is PSReturnCode && this.eq((PSReturnCode)obj);
		}
		public override int GetHashCode()
		{
			if(this.hash==0)
				{
					int res = this.variant*(this.variant-79)+1601;
					if(this.value!=null)
						{
							int _1 = this.variant*(this.variant-79)+1601;
							object _2 = this.value;
							// Variant 0 seeds with 1601 and variant 1 with 1523 before the XOR;
							// strings are hashed through StringImpl.hashCode and other payloads
							// through ObjectImpl.hashCode.
							res = _1 ^(_2 is string?com.ms.vjsharp.lang.StringImpl.hashCode((string)_2):com.ms.vjsharp.lang.ObjectImpl.hashCode(_2));
						}
					else
						{
							res = res ^ TYPE_HASH;
						}
					this.hash = res!=0?res:TYPE_HASH;
				}
			return this.hash;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
