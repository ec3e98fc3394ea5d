/*
 * Holds a width and a height as an immutable pair. create and the two setters each build a new
 * instance instead of changing fields, so one instance can be shared freely. Equals, eq and
 * GetHashCode work on the two values, and the hash is computed once and kept in a field.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

using schema.runtime;

using ocean.common;

using StringBuffer = java.lang.StringBuffer;
using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;

namespace genrap.config
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PromptingDialogConfig : ImmObject
	{
		private const int TYPE_HASH = 1507918248;
		/// <summary>
		/// Zero means the hash has not been computed yet. GetHashCode fills it on the first call,
		/// which is sound because width and height never change after construction.
		/// </summary>
		private int hash = 0;
		private readonly int width;
		private readonly int height;
		private PromptingDialogConfig(int width, int height) {
			this.width = width;
			this.height = height;
		}
		/// <summary>
		/// Any int is accepted for either dimension; no range is checked.
		/// </summary>
		public static PromptingDialogConfig create(int width, int height) {
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new PromptingDialogConfig(width, height);
		}
		public virtual int getWidth() {
			return width;
		}
		public virtual int getHeight() {
			return height;
		}
		/// <summary>
		/// Returns a copy with the new width and the current height, and leaves the receiver as it
		/// was, so callers must use the returned object.
		/// </summary>
		public virtual PromptingDialogConfig setWidth(int width) {
			SchemaException.ensure(true);
			return new PromptingDialogConfig(width, height);
		}
		public virtual PromptingDialogConfig setHeight(int height) {
			SchemaException.ensure(true);
			return new PromptingDialogConfig(width, height);
		}
		public override bool Equals(Object obj) {
			return (obj is PromptingDialogConfig ? eq((PromptingDialogConfig)obj) : false);
		}
		public virtual bool eq(PromptingDialogConfig obj) {
			if (obj == null) {
				return false;
			}
			// The same reference is equal without comparing fields. Otherwise both values must
			// match: 300x200 equals another 300x200 but not 300x201.
			if (this == obj) {
				return true;
			}
			return (eqWidth(this, obj) && 
				eqHeight(this, obj));
		}
		private static bool eqWidth(PromptingDialogConfig o1, PromptingDialogConfig o2) {
			int v1 = o1.getWidth();
			int v2 = o2.getWidth();
			return v1==v2;
		}
		private static bool eqHeight(PromptingDialogConfig o1, PromptingDialogConfig o2) {
			int v1 = o1.getHeight();
			int v2 = o2.getHeight();
			return v1==v2;
		}
		public override String ToString() {
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("width="); sb.append(getWidth()); sb.append(", ");
			sb.append("height="); sb.append(getHeight()); sb.append("}");
			return sb.ToString();
		}
		public override int GetHashCode() {
			if (hash == 0) {
				int h = 1507918248;
				h ^= width + -1592165770;
				h ^= height + 1749473911;
				// A computed zero would read as "not computed yet" and be recomputed on every
				// call, so the type constant is stored in its place.
				hash = (h!=0 ? h : 1507918248);
			}
			return hash;
		}
		/// <summary>
		/// Hides Object.MemberwiseClone with a public virtual method that returns a shallow copy,
		/// cached hash field included.
		/// </summary>
		public new virtual Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
