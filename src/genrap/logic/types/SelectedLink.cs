/*
 * Holds an immutable record of a caret position plus two integers, a content path and an index
 * within that content. Instances come only from create, which rejects a null caret position
 * through SchemaException.ensure. Each set method returns a fresh instance with one field replaced
 * and leaves the original untouched. Equality compares all three fields, using CaretPos.eq for the
 * position, and the hash code is computed on first use and then cached.
 */
namespace genrap.logic.types
{
	
	using System;
	using StringBuffer = java.lang.StringBuffer;
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using SchemaException = schema.runtime.err.SchemaException;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SelectedLink:ImmObject
	{
        /// <summary>
        /// Seeds the hash and stands in for a computed hash of zero, so that zero can keep meaning
        /// "not yet computed".
        /// </summary>
        private const int TYPE_HASH = - 1590385323;
		/// <summary>
		/// Cached hash, zero until GetHashCode first runs; the only field written after
		/// construction.
		/// </summary>
		private int hash;
		private readonly genrap.geom.intf.types.CaretPos caretPos;
		private readonly int contentPath;
		private readonly int indexInContent;
		
		private SelectedLink(genrap.geom.intf.types.CaretPos caretPos, int contentPath, int indexInContent)
		{
			hash = 0;
			this.caretPos = caretPos;
			this.contentPath = contentPath;
			this.indexInContent = indexInContent;
		}
		
		/// <summary>
		/// A null caretPos fails the ensure check before any object is built, so later code such as
		/// GetHashCode can use caretPos without a null test. Both integers accept any value,
		/// negatives included.
		/// </summary>
		public static SelectedLink create(genrap.geom.intf.types.CaretPos caretPos, int contentPath, int indexInContent)
		{
			int dbcTmp1 = 0;
			if (caretPos == null)
				dbcTmp1 = 0;
			else
				dbcTmp1 = 1;
			SchemaException.ensure(dbcTmp1 != 0);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new SelectedLink(caretPos, contentPath, indexInContent);
		}
		
		public virtual genrap.geom.intf.types.CaretPos getCaretPos()
		{
			return caretPos;
		}
		
		public virtual int getContentPath()
		{
			return contentPath;
		}
		
		public virtual int getIndexInContent()
		{
			return indexInContent;
		}
		
		/// <summary>
		/// Builds a new instance with only the caret position swapped and keeps the same non-null
		/// rule as create.
		/// </summary>
		public virtual SelectedLink setCaretPos(genrap.geom.intf.types.CaretPos caretPos)
		{
			int dbcTmp1 = 0;
			if (caretPos == null)
				dbcTmp1 = 0;
			else
				dbcTmp1 = 1;
			SchemaException.ensure(dbcTmp1 != 0);
			return new SelectedLink(caretPos, contentPath, indexInContent);
		}
		
		public virtual SelectedLink setContentPath(int contentPath)
		{
			SchemaException.ensure(true);
			return new SelectedLink(caretPos, contentPath, indexInContent);
		}
		
		public virtual SelectedLink setIndexInContent(int indexInContent)
		{
			SchemaException.ensure(true);
			return new SelectedLink(caretPos, contentPath, indexInContent);
		}
		
		public  override bool Equals(System.Object obj)
		{
			int dbcTmp1 = 0;
			if ((obj is SelectedLink) && eq((SelectedLink) obj))
				dbcTmp1 = 1;
			else
				dbcTmp1 = 0;
			return dbcTmp1 != 0;
		}
		
		/// <summary>
		/// Null gives false and the same reference gives true before any field is compared. Fields
		/// are checked in the order caret position, content path, index, stopping at the first
		/// mismatch.
		/// </summary>
		public virtual bool eq(SelectedLink obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			int dbcTmp1 = 0;
			if (eqCaretPos(this, obj) && eqContentPath(this, obj) && eqIndexInContent(this, obj))
				dbcTmp1 = 1;
			else
				dbcTmp1 = 0;
			return dbcTmp1 != 0;
		}
		
		/// <summary>
		/// Two null positions count as equal and a single null as unequal; otherwise the result
		/// comes from CaretPos.eq.
		/// </summary>
		private static bool eqCaretPos(SelectedLink o1, SelectedLink o2)
		{
			genrap.geom.intf.types.CaretPos tmp1 = o1.getCaretPos();
			genrap.geom.intf.types.CaretPos tmp2 = o2.getCaretPos();
			int dbcTmp1 = 0;
			if (tmp1 == null)
			{
				if (tmp2 != null)
					dbcTmp1 = 0;
				else
					dbcTmp1 = 1;
			}
			else if (tmp2 == null || !tmp1.eq(tmp2))
				dbcTmp1 = 0;
			else
				dbcTmp1 = 1;
			return dbcTmp1 != 0;
		}
		
		private static bool eqContentPath(SelectedLink o1, SelectedLink o2)
		{
			int tmp1 = o1.getContentPath();
			int tmp2 = o2.getContentPath();
			return (tmp1 == tmp2?1:0) != 0;
		}
		
		private static bool eqIndexInContent(SelectedLink o1, SelectedLink o2)
		{
			int tmp1 = o1.getIndexInContent();
			int tmp2 = o2.getIndexInContent();
			return (tmp1 == tmp2?1:0) != 0;
		}
		
        /// <summary>
        /// Yields text like {caretPos=..., contentPath=3, indexInContent=7}, with the position
        /// shown through its own string form.
        /// </summary>
        public  override System.String ToString()
		{
			StringBuffer tmp = new StringBuffer();
			tmp.append("{");
			tmp.append("caretPos=");
			tmp.append((System.Object) getCaretPos());
			tmp.append(", ");
			tmp.append("contentPath=");
			tmp.append(getContentPath());
			tmp.append(", ");
			tmp.append("indexInContent=");
			tmp.append(getIndexInContent());
			tmp.append("}");
            return tmp.ToString();
		}
		
		/// <summary>
		/// Each field is offset by its own constant and XORed into TYPE_HASH. If that result
		/// happens to be 0, TYPE_HASH is stored instead, so later calls still find a cached value.
		/// </summary>
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int dbcTmp1 = TYPE_HASH;
                dbcTmp1 = dbcTmp1 ^ (caretPos.GetHashCode() + - 1505774303);
				dbcTmp1 = dbcTmp1 ^ (contentPath + - 892915474);
				dbcTmp1 = dbcTmp1 ^ (indexInContent + - 2070063054);
				hash = dbcTmp1 != 0?dbcTmp1:TYPE_HASH;
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}
	}
}
