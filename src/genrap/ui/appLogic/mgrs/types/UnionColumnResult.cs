/*
 * An immutable pair of a UnionColumn and its related UnionSelectedColumns. create and both setters
 * reject null for the field they take, and each setter returns a new instance with only that field
 * replaced. Equality compares the two fields through their own eq methods. The hash mixes both
 * field hashes, each offset by its own constant, and is cached after the first call.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UnionColumnResult : schema.runtime.datatypes.ImmObject
	{
        private const int TYPE_HASH = -403416222;
		/// <summary>
		/// Cached hash; 0 means not yet computed.
		/// </summary>
		private int hash;
		private readonly UnionColumn column;
		private readonly UnionSelectedColumns relatedColumns;
		/// <summary>
		/// Does no null checks, so create and the setters are the only paths that guard the fields.
		/// </summary>
		private UnionColumnResult(UnionColumn column, UnionSelectedColumns relatedColumns)
		{
			this.hash = 0;
			this.column = column;
			this.relatedColumns = relatedColumns;
		}
		public static UnionColumnResult create(UnionColumn column, UnionSelectedColumns relatedColumns)
		{
			schema.runtime.err.SchemaException.ensure(column != null);
			schema.runtime.err.SchemaException.ensure(relatedColumns != null);
			return new UnionColumnResult(column, relatedColumns);
		}
		
		////////////////////////////////////////
		// methods
		
		public virtual UnionColumn getColumn()
		{
			return this.column;
		}
		public virtual UnionSelectedColumns getRelatedColumns()
		{
			return this.relatedColumns;
		}
		/// <summary>
		/// The receiver keeps its old column; only the returned copy has the new one.
		/// </summary>
		public virtual UnionColumnResult setColumn(UnionColumn column)
		{
			schema.runtime.err.SchemaException.ensure(column != null);
			return new UnionColumnResult(column, this.relatedColumns);
		}
		public virtual UnionColumnResult setRelatedColumns(UnionSelectedColumns relatedColumns)
		{
			schema.runtime.err.SchemaException.ensure(relatedColumns != null);
			return new UnionColumnResult(this.column, relatedColumns);
		}
		public override bool Equals(object obj) {
	if ((obj is UnionColumnResult) && this.eq((UnionColumnResult) obj)) {
		return true;
	} else {
		return false;
	}
}
		public virtual bool eq(UnionColumnResult obj)
		{
			if ((obj == null)) {
				return false;
			}
			if ((this == obj)) {
				return true;
			}
			if ((UnionColumnResult.eqColumn(this, obj) && UnionColumnResult.eqRelatedColumns(this, obj))) {
				return true;
			}
			return false;
		}
		private static bool eqColumn(UnionColumnResult o1, UnionColumnResult o2)
		{
			UnionColumn v1 = o1.getColumn();
			UnionColumn v2 = o2.getColumn();
			// Null-tolerant comparison that falls back to the element type's eq when both values
			// are present.
			return ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)));
		}
		private static bool eqRelatedColumns(UnionColumnResult o1, UnionColumnResult o2)
		{
			UnionSelectedColumns v1 = o1.getRelatedColumns();
			UnionSelectedColumns v2 = o2.getRelatedColumns();
			return ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)));
		}
		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("column=");
			sb.append(this.getColumn());
			sb.append(", ");
			sb.append("relatedColumns=");
			sb.append(this.getRelatedColumns());
			sb.append("}");
			return sb.ToString();
		}
		public override int GetHashCode() {
			if ((this.hash == 0)) {
				int result = UnionColumnResult.TYPE_HASH;
				// Each field hash is shifted by a different constant before the xor, so two equal
				// field hashes do not simply cancel out.
				result = (result ^ (this.column.GetHashCode() + 1615666342));
				result = (result ^ (this.relatedColumns.GetHashCode() + 1412929154));
				// A zero result becomes TYPE_HASH so the cache sentinel stays unambiguous.
				this.hash = (result != 0) ? result : UnionColumnResult.TYPE_HASH;
			}
			return this.hash;
		}
		
		////////////////////////////////////////
		// clone
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}}
