/*
 * ColWidthArrayOrInt is an immutable value holding either a ColWidthArray (variant 0) or an int
 * index (variant 1). The index is boxed as java.lang.Integer so both cases fit in the one object
 * field. createColWidthArray and createIndex are the only ways to build one. Readers test
 * isColWidthArray or isIndex and then call the matching as method, which checks the case before
 * casting. There is no empty case, so every instance carries a value.
 */
using genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types;
using java.io;
using java.lang;
using java.util;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.scaling.tablescaling.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ColWidthArrayOrInt : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 354950425;

		private int hash;

		private readonly int variant;

		private readonly object value;

		/// <summary>
		/// The value must be non-null; the factories always pass a non-null object, since
		/// createIndex boxes its int.
		/// </summary>
		private ColWidthArrayOrInt(int variant, object value)
		{
			this.hash = 0;
			int num;
			if (value == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			this.variant = variant;
			this.value = value;
		}

		public static ColWidthArrayOrInt createColWidthArray(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray value)
		{
			return new ColWidthArrayOrInt(0, value);
		}

		/// <summary>
		/// Any int is accepted, including negatives; it is boxed so it can share the value field
		/// with the array case.
		/// </summary>
		public static ColWidthArrayOrInt createIndex(int value)
		{
			return new ColWidthArrayOrInt(1, new java.lang.Integer(value));
		}

		public virtual bool isColWidthArray()
		{
			int num;
			if (this.variant != 0)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return num != 0;
		}

		public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray asColWidthArray()
		{
			SchemaException.ensure(this.isColWidthArray());
			return (genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidthArray)this.value;
		}

		public virtual bool isIndex()
		{
			return this.variant == 1;
		}

		/// <summary>
		/// Unboxes the stored Integer after the case check, e.g. createIndex(4).asIndex() returns
		/// 4.
		/// </summary>
		public virtual int asIndex()
		{
			SchemaException.ensure(this.isIndex());
			return ((java.lang.Integer)this.value).intValue();
		}

		public virtual void match()
		{
			if (!this.isColWidthArray() && !this.isIndex())
			{
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// An array value is read through asColWidthArray. Otherwise the index case is required,
		/// and if variant is neither case, Err.errM is thrown before asIndex runs.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (this.isColWidthArray())
			{
				this.asColWidthArray();
			}
			else
			{
				if (!this.isIndex())
				{
					throw Err.errM(this);
				}
				this.asIndex();
			}
		}

		public override string ToString()
		{
			if (this.isColWidthArray())
			{
				return new java.lang.StringBuffer().append("colWidthArray(").append(this.asColWidthArray()).append(")")
					.ToString();
			}
			if (this.isIndex())
			{
				return new java.lang.StringBuffer().append("index(").append(this.asIndex()).append(")")
					.ToString();
			}
			throw SchemaException.err();
		}

		public virtual bool eq(ColWidthArrayOrInt obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// A case mismatch is unequal at once; within a case the payloads are compared with
			// Equals, so two index values holding 4 compare as equal.
			if (this.variant != obj.variant)
			{
				return false;
			}
			int num;
			if (this.value == null)
			{
				if (obj.value != null)
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
			}
			else if (obj.value == null || !this.value.Equals(obj.value))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return num != 0;
		}

		public override bool Equals(object obj)
		{
			int num;
			if (!(obj is ColWidthArrayOrInt) || !this.eq((ColWidthArrayOrInt)obj))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return num != 0;
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// The seed is 1601 for the array case and 1*(1-79)+1601 = 1523 for the index case.
				// The payload's hash is then XORed in, strings via StringImpl and other objects
				// via ObjectImpl.
				int num = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					int num2 = num;
					object obj = this.value;
					num = num2 ^ ((!(obj is string)) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(obj) : com.ms.vjsharp.lang.StringImpl.hashCode((string)obj));
				}
				else
				{
					num ^= 354950425;
				}
				// A zero result is swapped for the constant so the cached hash never reads as "not
				// yet computed".
				this.hash = ((num != 0) ? num : 354950425);
			}
			return this.hash;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
