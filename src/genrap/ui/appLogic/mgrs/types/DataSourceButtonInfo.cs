/*
 * Records whether the next, previous and OK buttons are enabled, as three plain booleans in an
 * immutable value. Each set method returns a new instance with one flag changed. Equality compares
 * the flags pairwise, and the hash code is built from one fixed constant per flag state and cached
 * after first use.
 */
using System;

namespace genrap.ui.appLogic.mgrs.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DataSourceButtonInfo : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for the hash, and the value stored instead when the mixed hash is 0.
		/// </summary>
		private const int TYPE_HASH = - 465499803;
		/// <summary>
		/// Hash cache; 0 means not computed yet.
		/// </summary>
		private int hash;
		private readonly bool nextEnabled;
		private readonly bool prevEnabled;
		private readonly bool okEnabled;
		private DataSourceButtonInfo(bool nextEnabled, bool prevEnabled, bool okEnabled)
		{
			hash = 0;
			this.nextEnabled = nextEnabled;
			this.prevEnabled = prevEnabled;
			this.okEnabled = okEnabled;
		}
		/// <summary>
		/// bool arguments cannot be null, so each SchemaException.ensure call is passed the literal
		/// true.
		/// </summary>
		public static genrap.ui.appLogic.mgrs.types.DataSourceButtonInfo create(bool nextEnabled, bool prevEnabled, bool okEnabled)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.ui.appLogic.mgrs.types.DataSourceButtonInfo(nextEnabled, prevEnabled, okEnabled);
		}
		
		public virtual bool getNextEnabled()
		{
			return nextEnabled;
		}
		
		public virtual bool getPrevEnabled()
		{
			return prevEnabled;
		}
		
		public virtual bool getOkEnabled()
		{
			return okEnabled;
		}
		
		/// <summary>
		/// Returns a copy with only nextEnabled replaced; prevEnabled and okEnabled carry over
		/// unchanged.
		/// </summary>
		public virtual genrap.ui.appLogic.mgrs.types.DataSourceButtonInfo setNextEnabled(bool nextEnabled)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.ui.appLogic.mgrs.types.DataSourceButtonInfo(nextEnabled, prevEnabled, okEnabled);
		}
		
		public virtual genrap.ui.appLogic.mgrs.types.DataSourceButtonInfo setPrevEnabled(bool prevEnabled)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.ui.appLogic.mgrs.types.DataSourceButtonInfo(nextEnabled, prevEnabled, okEnabled);
		}
		
		public virtual genrap.ui.appLogic.mgrs.types.DataSourceButtonInfo setOkEnabled(bool okEnabled)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.ui.appLogic.mgrs.types.DataSourceButtonInfo(nextEnabled, prevEnabled, okEnabled);
		}
		
		public  override  bool Equals(object obj)
		{
			return (((obj is genrap.ui.appLogic.mgrs.types.DataSourceButtonInfo) && eq((genrap.ui.appLogic.mgrs.types.DataSourceButtonInfo) obj)?1:0)) != 0;
		}
		
		/// <summary>
		/// Returns false for null and true for the same reference. Otherwise all three flags must
		/// be equal.
		/// </summary>
		public virtual  bool eq(genrap.ui.appLogic.mgrs.types.DataSourceButtonInfo obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (((System.Object) this == (System.Object) obj))
			{
				return true;
			}
			 return (((!eqNextEnabled(this, obj) || 
				 !eqPrevEnabled(this, obj) || 
				 !eqOkEnabled(this, obj))?0:1)) != 0;
		}
		
		private static  bool eqNextEnabled(genrap.ui.appLogic.mgrs.types.DataSourceButtonInfo o1, genrap.ui.appLogic.mgrs.types.DataSourceButtonInfo o2)
		{
			bool v1 = o1.getNextEnabled();
			bool v2 = o2.getNextEnabled();
			return  ((v1 == v2?1:0)) != 0;
		}
		
		private static  bool eqPrevEnabled(genrap.ui.appLogic.mgrs.types.DataSourceButtonInfo o1, genrap.ui.appLogic.mgrs.types.DataSourceButtonInfo o2)
		{
			bool v1 = o1.getPrevEnabled();
			bool v2 = o2.getPrevEnabled();
			return  ((v1 == v2?1:0)) != 0;
		}
		
		private static  bool eqOkEnabled(genrap.ui.appLogic.mgrs.types.DataSourceButtonInfo o1, genrap.ui.appLogic.mgrs.types.DataSourceButtonInfo o2)
		{
			bool v1 = o1.getOkEnabled();
			bool v2 = o2.getOkEnabled();
			return  ((v1 == v2?1:0)) != 0;
		}
		
		/// <summary>
		/// Produces text such as {nextEnabled=true, prevEnabled=false, okEnabled=true}, using
		/// StringBuffer's boolean append.
		/// </summary>
		public  override System.String ToString()
		{
		  	java.lang.StringBuffer result = new java.lang.StringBuffer();
			result.append("{");
			result.append("nextEnabled=");
			result.append(getNextEnabled());
			result.append(", ");
			result.append("prevEnabled=");
			result.append(getPrevEnabled());
			result.append(", ");
			result.append("okEnabled=");
			result.append(getOkEnabled());
			result.append("}");
			return result.ToString();
		}
		
		public  override int GetHashCode()
		{
			if ((hash == 0))
			{
				int r = TYPE_HASH;
				// For each flag, the true constant is the bitwise complement of the false one; for
				// example ~761398913 = -761398914. Flipping any one flag therefore inverts every
				// bit of the final r.
				r = r ^ ((!nextEnabled?761398913:- 761398914));
				r = r ^ ((!prevEnabled?- 852507199:852507198));
				r = r ^ ((!okEnabled?443057546:- 443057547));
				// Storing TYPE_HASH in place of 0 keeps 0 free to mean "not computed".
				hash = ((r != 0?r:TYPE_HASH));
			}
			return hash;
		}
		
		/// <summary>
		/// A shallow copy carrying the three flags and the cached hash.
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
