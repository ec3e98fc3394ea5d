/*
 * Pairs a data-limit kind with an integer limit input in an immutable value. Both parts are
 * checked for null at creation and in each setter, and each setter returns a new instance.
 * Equality compares the two parts with their own eq methods, and the hash combines them once and
 * then caches the result.
 */
using System;

namespace genrap.ui.appLogic.mgrs.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DataLimitInputs : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for the hash, and the value stored instead when the mixed hash is 0.
		/// </summary>
		private const int TYPE_HASH = 246072154;
		/// <summary>
		/// Lazily filled hash cache; 0 means not computed yet.
		/// </summary>
		private int hash;
		private readonly genrap.ui.appLogic.mgrs.types.DataLimitKind kind;
		private readonly genrap.ui.appLogic.dialog.types.IntInput limit;
		private DataLimitInputs(genrap.ui.appLogic.mgrs.types.DataLimitKind kind, genrap.ui.appLogic.dialog.types.IntInput limit)
		{
			hash = 0;
			this.kind = kind;
			this.limit = limit;
		}
		/// <summary>
		/// Both arguments go through SchemaException.ensure as non-null checks; there is no
		/// optional field in this type.
		/// </summary>
		public static genrap.ui.appLogic.mgrs.types.DataLimitInputs create(genrap.ui.appLogic.mgrs.types.DataLimitKind kind, genrap.ui.appLogic.dialog.types.IntInput limit)
		{
			schema.runtime.err.SchemaException.ensure(((kind != null?1:0)) != 0);
			schema.runtime.err.SchemaException.ensure(((limit != null?1:0)) != 0);
			return new genrap.ui.appLogic.mgrs.types.DataLimitInputs(kind, limit);
		}
		
		public virtual genrap.ui.appLogic.mgrs.types.DataLimitKind getKind()
		{
			return kind;
		}
		
		public virtual genrap.ui.appLogic.dialog.types.IntInput getLimit()
		{
			return limit;
		}
		
		/// <summary>
		/// Returns a copy with only the kind replaced, under the same non-null check.
		/// </summary>
		public virtual genrap.ui.appLogic.mgrs.types.DataLimitInputs setKind(genrap.ui.appLogic.mgrs.types.DataLimitKind kind)
		{
			schema.runtime.err.SchemaException.ensure(((kind != null?1:0)) != 0);
			return new genrap.ui.appLogic.mgrs.types.DataLimitInputs(kind, limit);
		}
		
		/// <summary>
		/// Returns a copy with only the limit replaced, under the same non-null check.
		/// </summary>
		public virtual genrap.ui.appLogic.mgrs.types.DataLimitInputs setLimit(genrap.ui.appLogic.dialog.types.IntInput limit)
		{
			schema.runtime.err.SchemaException.ensure(((limit != null?1:0)) != 0);
			return new genrap.ui.appLogic.mgrs.types.DataLimitInputs(kind, limit);
		}
		
		public  override  bool Equals(object obj)
		{
			return (((obj is genrap.ui.appLogic.mgrs.types.DataLimitInputs) && eq((genrap.ui.appLogic.mgrs.types.DataLimitInputs) obj)?1:0)) != 0;
		}
		
		/// <summary>
		/// Returns false for null and true for the same reference. Otherwise kind and then limit
		/// must both match.
		/// </summary>
		public virtual  bool eq(genrap.ui.appLogic.mgrs.types.DataLimitInputs obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (((System.Object) this == (System.Object) obj))
			{
				return true;
			}
			 return (((!eqKind(this, obj) || 
				 !eqLimit(this, obj))?0:1)) != 0;
		}
		
		private static  bool eqKind(genrap.ui.appLogic.mgrs.types.DataLimitInputs o1, genrap.ui.appLogic.mgrs.types.DataLimitInputs o2)
		{
			genrap.ui.appLogic.mgrs.types.DataLimitKind v1 = o1.getKind();
			genrap.ui.appLogic.mgrs.types.DataLimitKind v2 = o2.getKind();
			// The null branches treat two nulls as equal, although create and the setters never
			// store null here.
			return  ((v1 == null)?((v2 == null?1:0)):(((v2 != null) && v1.eq(v2)?1:0))) != 0;
		}
		
		private static  bool eqLimit(genrap.ui.appLogic.mgrs.types.DataLimitInputs o1, genrap.ui.appLogic.mgrs.types.DataLimitInputs o2)
		{
			genrap.ui.appLogic.dialog.types.IntInput v1 = o1.getLimit();
			genrap.ui.appLogic.dialog.types.IntInput v2 = o2.getLimit();
			return  ((v1 == null)?((v2 == null?1:0)):(((v2 != null) && v1.eq(v2)?1:0))) != 0;
		}
		
		public  override System.String ToString()
		{
		  	java.lang.StringBuffer result = new java.lang.StringBuffer();
			result.append("{");
			result.append("kind=");
			result.append((System.Object) getKind());
			result.append(", ");
			result.append("limit=");
			result.append((System.Object) getLimit());
			result.append("}");
			return result.ToString();
		}
		
		/// <summary>
		/// Each field hash is offset by its own constant before the XOR, so swapping equal hashes
		/// between kind and limit still changes the result.
		/// </summary>
		public  override int GetHashCode()
		{
			if ((hash == 0))
			{
				int r = TYPE_HASH;
				r = r ^ (kind.GetHashCode() + - 605906716);
				r = r ^ (limit.GetHashCode() + - 1602316181);
				// The zero fallback means a computed cache never reads as 0, so it is not
				// recomputed on every call.
				hash = ((r != 0?r:TYPE_HASH));
			}
			return hash;
		}
		
		/// <summary>
		/// A shallow copy: the clone shares kind and limit and carries over the cached hash.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return (System.Object) base.MemberwiseClone();
		}
	}
}
