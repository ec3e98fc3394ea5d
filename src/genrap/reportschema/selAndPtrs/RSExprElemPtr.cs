/*
 * Tagged union of two expression-element pointer kinds: variant 0 holds an RSRegularElemPtr and
 * variant 1 a ContentExprPtr, both stored in one object field. The constructor is private, so the
 * static create and mk methods are the way to build one. The is methods test the tag, and the as
 * methods check it before casting. The hash is computed lazily and cached in the hash field.
 */
namespace genrap.reportschema.selAndPtrs
{
	using System;

	using java.lang;

	public class RSExprElemPtr : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH =  - 1460413399;
		/// <summary>
		/// Zero means not yet computed. GetHashCode never stores zero, so the hash is computed once
		/// per instance.
		/// </summary>
		private int hash;
		/// <summary>
		/// 0 for a regular element, 1 for content; set only by the factory methods.
		/// </summary>
		private readonly int variant;
		private readonly object value;

		private RSExprElemPtr(int variant, object value)
		{
			this.hash = 0;
			// Both variants must carry a value; this is checked through SchemaException.ensure.
			schema.runtime.err.SchemaException.ensure((value != null) ? 
                           true : false);
			this.variant = variant;
			this.value = value;
		}

		public static RSExprElemPtr createRegularElem(
					RSRegularElemPtr value
		)
		{
			return new RSExprElemPtr(0, value);
		}

		public static RSExprElemPtr createContent(ContentExprPtr value)
		{
			return new RSExprElemPtr(1, value);
		}

		public static RSExprElemPtr mkRegularElem(
					int pos, RSRegularElemPtrBody elemBody
		)
		{
			// Builds the RSRegularElemPtr from a position and a body, then wraps it as variant 0.
			return createRegularElem(RSRegularElemPtr.create(pos, elemBody));
		}

		public virtual bool isRegularElem()
		{
			return (this.variant != 0) ? false : true;
		}

		public virtual RSRegularElemPtr asRegularElem()
		{
			// Checking the tag first keeps the cast below from being applied to a ContentExprPtr.
			schema.runtime.err.SchemaException.ensure(this.isRegularElem());
			return (RSRegularElemPtr) this.value;
		}

		public virtual bool isContent()
		{
			return (this.variant == 1) ? true : false;
		}

		public virtual ContentExprPtr asContent()
		{
			schema.runtime.err.SchemaException.ensure(this.isContent());
			return (ContentExprPtr) this.value;
		}

		/// <summary>
		/// Dispatch skeleton over the variants; a tag other than 0 or 1 reaches Err.errM.
		/// </summary>
		public virtual void match()
		{
			if (this.isRegularElem())
			{
			}
			else
			{
				if (this.isContent())
				{
				}
				else
				{
					throw ocean.common.Err.errM(this);
				}
			}
		}

		public virtual void matchUnpack()
		{
			if (this.isRegularElem())
			{
				RSRegularElemPtr p = this.asRegularElem();
			}
			else
			{
				if (this.isContent())
				{
					ContentExprPtr p = this.asContent();
				}
				else
				{
					throw ocean.common.Err.errM(this);
				}
			}
		}

		public override string ToString()
		{
			if (this.isRegularElem())
			{
				return (new StringBuffer()).append("regularElem(").append(
                       (object) this.asRegularElem()).append(")").ToString();
			}
			else
			{
				if (this.isContent())
				{
					return (new StringBuffer()).append("content(").append(
                           (object) this.asContent()).append(")").ToString();
				}
				else
				{
					throw schema.runtime.err.SchemaException.err();
				}
			}
		}

		public virtual bool eq(RSExprElemPtr obj)
		{
			// Equal when the tags match and the payloads compare equal through the payload's own
			// Equals. Identical references are equal at once.
			return ((obj == null) ? false : (((this == obj) ? true : 
                    ((this.variant == obj.variant) && ((this.value == null) ? 
					(obj.value == null) : ((obj.value != null) && 
                    this.value.Equals(obj.value)))))) ? true : false);
		}

		public override bool Equals(object obj)
		{
			return ((! (obj is RSExprElemPtr)) 
						||(! this.eq((RSExprElemPtr) obj)))? 
							false : true;
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Seed derived from the tag: variant 0 gives 0*(0-79)+1601 = 1601, and variant 1
				// gives 1*(1-79)+1601 = 1523.
				int retVal = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					object a = this.value;
					// Strings are hashed through StringImpl.hashCode, and any other payload
					// through ObjectImpl.hashCode.
					retVal ^= (! (a is string)) ? com.ms.vjsharp.lang.ObjectImpl.
                          hashCode(a) : com.ms.vjsharp.lang.StringImpl.
                          hashCode((string) a);
				}
				else
				{
					retVal ^= RSExprElemPtr.TYPE_HASH;
				}
				// A result of 0 is replaced by TYPE_HASH, so the zero marker for "not yet
				// computed" is never stored.
				this.hash = (retVal != 0) ? retVal : RSExprElemPtr.TYPE_HASH;
			}
			return this.hash;
		}
	}
}
