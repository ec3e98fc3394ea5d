/*
 * Holds one immutable entry made of a name, an optional Integer index and a required PackageIndex,
 * with value-based equality and a cached hash. Instances come from create, which checks the
 * required fields. Each set method returns a fresh copy with one field replaced and leaves this
 * entry unchanged. eq compares the three fields through null-tolerant helpers, and GetHashCode
 * folds the same three fields together.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl_sql.metadata.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class NameIndexEntry : ImmObject
	{

		/// <summary>
		/// Fallback hash, cached when the combined value comes out as 0, because a hash of 0 means
		/// the hash has not been computed yet.
		/// </summary>
		private const System.Int32 TYPE_HASH = -671067189;

		/// <summary>
		/// Lazily filled hash cache. It is the only field that is not readonly, and GetHashCode
		/// writes it from fields that never change afterwards.
		/// </summary>
		private System.Int32 hash;

		private readonly System.String name;

		private readonly java.lang.Integer idxVal;

		private readonly genrap.odl_sql.metadata.types.PackageIndex packageVal;

		private NameIndexEntry(System.String name, java.lang.Integer idxVal, genrap.odl_sql.metadata.types.PackageIndex packageVal)
		{
			this.hash = 0;
			this.name = name;
			this.idxVal = idxVal;
			this.packageVal = packageVal;
		}

		/// <summary>
		/// Name and packageVal must be non-null and are checked through SchemaException.ensure
		/// before construction. idxValOrNull may be null, and tryGetIdxVal then returns null.
		/// </summary>
		public static NameIndexEntry create(System.String name, java.lang.Integer idxValOrNull, genrap.odl_sql.metadata.types.PackageIndex packageVal)
		{
			SchemaException.ensure(!((System.Object)name == null));
			SchemaException.ensure(!((System.Object)packageVal == null));
			return new NameIndexEntry(name, idxValOrNull, packageVal);
		}

		public virtual System.String getName()
		{
			return this.name;
		}

		public virtual java.lang.Integer tryGetIdxVal()
		{
			return this.idxVal;
		}

		public virtual genrap.odl_sql.metadata.types.PackageIndex getPackageVal()
		{
			return this.packageVal;
		}

		public virtual NameIndexEntry setName(System.String name)
		{
			SchemaException.ensure(!((System.Object)name == null));
			return new NameIndexEntry(name, this.idxVal, this.packageVal);
		}

		/// <summary>
		/// There is no check here because the index is the one optional field; passing null clears
		/// it in the returned copy.
		/// </summary>
		public virtual NameIndexEntry setIdxVal(java.lang.Integer idxValOrNull)
		{
			return new NameIndexEntry(this.name, idxValOrNull, this.packageVal);
		}

		public virtual NameIndexEntry setPackageVal(genrap.odl_sql.metadata.types.PackageIndex packageVal)
		{
			SchemaException.ensure(!((System.Object)packageVal == null));
			return new NameIndexEntry(this.name, this.idxVal, packageVal);
		}

		public override System.Boolean Equals(System.Object obj)
		{
			return obj is NameIndexEntry && this.eq((NameIndexEntry)obj);
		}

		/// <summary>
		/// Returns false for null and true at once for the same reference. Otherwise it compares
		/// name, then index, then package, and stops at the first mismatch.
		/// </summary>
		public virtual System.Boolean eq(NameIndexEntry obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((System.Object)this == (System.Object)obj)
			{
				return true;
			}
			return (NameIndexEntry.eqName(this, obj) && NameIndexEntry.eqIdxVal(this, obj)) && NameIndexEntry.eqPackageVal(this, obj);
		}

		private static System.Boolean eqName(NameIndexEntry o1, NameIndexEntry o2)
		{
			System.String obj = o1.getName();
			System.String str = o2.getName();
			if (obj == null)
			{
				if (str != null)
				{
					return false;
				}
			}
			else if (str == null || !obj.Equals(str))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Two null indexes count as equal, and a null against a non-null value does not; otherwise
		/// Integer.Equals decides.
		/// </summary>
		private static System.Boolean eqIdxVal(NameIndexEntry o1, NameIndexEntry o2)
		{
			java.lang.Integer obj = o1.tryGetIdxVal();
			java.lang.Integer integer = o2.tryGetIdxVal();
			if ((System.Object)obj == null)
			{
				if ((System.Object)integer != null)
				{
					return false;
				}
			}
			else if ((System.Object)integer == null || !obj.Equals((System.Object)integer))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Unlike the other two helpers, the package comparison goes through PackageIndex.eq rather
		/// than Equals.
		/// </summary>
		private static System.Boolean eqPackageVal(NameIndexEntry o1, NameIndexEntry o2)
		{
			genrap.odl_sql.metadata.types.PackageIndex obj = o1.getPackageVal();
			genrap.odl_sql.metadata.types.PackageIndex packageIndex = o2.getPackageVal();
			if (obj == null)
			{
				if (packageIndex != null)
				{
					return false;
				}
			}
			else if (packageIndex == null || !obj.eq(packageIndex))
			{
				return false;
			}
			return true;
		}

		public override System.String ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("name=");
			stringBuffer.append(this.getName());
			stringBuffer.append(", ");
			stringBuffer.append("idxVal=");
			stringBuffer.append((System.Object)this.tryGetIdxVal());
			stringBuffer.append(", ");
			stringBuffer.append("packageVal=");
			stringBuffer.append((System.Object)this.getPackageVal());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}

		public override System.Int32 GetHashCode()
		{
			// Each field's hash is offset by its own constant before the XOR, and a null index
			// contributes only its constant. If the XOR happens to yield 0, TYPE_HASH is cached
			// instead, so later calls return at once rather than recomputing.
			if (this.hash == 0)
			{
				System.Int32 i = -671067189;
				i ^= StringImpl.hashCode(this.name) + -605825061;
				i ^= ((System.Object)this.idxVal != null ? this.idxVal.GetHashCode() + 1777609844 : 1777609844);
				i ^= this.packageVal.GetHashCode() + -2065134005;
				this.hash = (i == 0 ? NameIndexEntry.TYPE_HASH : i);
			}
			return this.hash;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
