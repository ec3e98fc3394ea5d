/*
 * Holds an immutable record of five integers (pos, ixCB, ixRB, ixCE and ixRE) with no object
 * references. Instances come only from create, and each set method returns a new instance.
 * Equality compares the five ints in declaration order, and GetHashCode combines them with XOR
 * into a cached value.
 */
namespace genrap.manip.impl.types {
	using java.lang;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using JavaInterfaces=com.ms.vjsharp.cor.JavaInterfaces;
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TableCellsCutAction : ImmObject {
		/// <summary>
		/// Seed for the hash and the replacement for a zero result. The per-field offsets below
		/// equal those used for the same field names in TableCellsMergeAction.
		/// </summary>
		private const int TYPE_HASH = 758278677;
		
		/// <summary>
		/// Zero means the hash has not been computed yet. Each new instance, including those
		/// returned by set methods, starts at zero.
		/// </summary>
		private int hash;
		private readonly int pos;
		private readonly int ixCB;
		private readonly int ixRB;
		private readonly int ixCE;
		private readonly int ixRE;
		
		/// <summary>
		/// Takes ixRB before ixCE. TableCellsMergeAction orders these two parameters the other way
		/// round, so positional calls must be matched to the type being built.
		/// </summary>
		private TableCellsCutAction(int pos, int ixCB, int ixRB, int ixCE, int ixRE) 
		{
			hash = 0;
			this.pos = pos;
			this.ixCB = ixCB;
			this.ixRB = ixRB;
			this.ixCE = ixCE;
			this.ixRE = ixRE;
		}
		
		/// <summary>
		/// No check here depends on the argument values, so any ints, such as an ixCB larger than
		/// ixCE, are stored as given.
		/// </summary>
		public static TableCellsCutAction create(int pos, int ixCB, int ixRB, int ixCE, int ixRE) 
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new TableCellsCutAction(pos, ixCB, ixRB, ixCE, ixRE);
		}
		
		public virtual int getPos() 
		{
			return pos;
		}
		
		public virtual int getIxCB() 
		{
			return ixCB;
		}
		
		public virtual int getIxRB() 
		{
			return ixRB;
		}
		
		public virtual int getIxCE() 
		{
			return ixCE;
		}
		
		public virtual int getIxRE() 
		{
			return ixRE;
		}
		
		/// <summary>
		/// Returns a copy with pos replaced and leaves the receiver unchanged, as every set method
		/// below does for its own field.
		/// </summary>
		public virtual TableCellsCutAction setPos(int pos) 
		{
			SchemaException.ensure(true);
			return new TableCellsCutAction(pos, ixCB, ixRB, ixCE, ixRE);
		}
		
		public virtual TableCellsCutAction setIxCB(int ixCB) 
		{
			SchemaException.ensure(true);
			return new TableCellsCutAction(pos, ixCB, ixRB, ixCE, ixRE);
		}
		
		public virtual TableCellsCutAction setIxRB(int ixRB) 
		{
			SchemaException.ensure(true);
			return new TableCellsCutAction(pos, ixCB, ixRB, ixCE, ixRE);
		}
		
		public virtual TableCellsCutAction setIxCE(int ixCE) 
		{
			SchemaException.ensure(true);
			return new TableCellsCutAction(pos, ixCB, ixRB, ixCE, ixRE);
		}
		
		public virtual TableCellsCutAction setIxRE(int ixRE) 
		{
			SchemaException.ensure(true);
			return new TableCellsCutAction(pos, ixCB, ixRB, ixCE, ixRE);
		}
		
		/// <summary>
		/// Null or a different type gives false; otherwise the comparison is left to eq.
		/// </summary>
		public override bool Equals(object obj) 
		{
			bool _retval;
			{
				_retval = (obj is TableCellsCutAction) && eq((TableCellsCutAction) obj);
				return _retval;
			}
		}
		
		/// <summary>
		/// After the null and same-reference shortcuts, fields are compared in the order pos, ixCB,
		/// ixRB, ixCE, ixRE, and the first mismatch ends the comparison.
		/// </summary>
		public virtual bool eq(TableCellsCutAction obj) 
		{
			bool _retval;
			if (obj == null) 
			{
				return false;
			}
			
			if (this == obj) 
			{
				return true;
			}
			_retval = eqPos(this, obj) && eqIxCB(this, obj) && eqIxRB(this, obj) && eqIxCE(this, obj) && eqIxRE(this, obj);
			return _retval;
		}
		
		private static bool eqPos(TableCellsCutAction o1, TableCellsCutAction o2) 
		{
			int v1 = o1.getPos();
			int v2 = o2.getPos();
			return v1 == v2;
		}
		
		private static bool eqIxCB(TableCellsCutAction o1, TableCellsCutAction o2) 
		{
			int v1 = o1.getIxCB();
			int v2 = o2.getIxCB();
			return v1 == v2;
		}
		
		private static bool eqIxRB(TableCellsCutAction o1, TableCellsCutAction o2) 
		{
			int v1 = o1.getIxRB();
			int v2 = o2.getIxRB();
			return v1 == v2;
		}
		
		private static bool eqIxCE(TableCellsCutAction o1, TableCellsCutAction o2) 
		{
			int v1 = o1.getIxCE();
			int v2 = o2.getIxCE();
			return v1 == v2;
		}
		
		private static bool eqIxRE(TableCellsCutAction o1, TableCellsCutAction o2) 
		{
			int v1 = o1.getIxRE();
			int v2 = o2.getIxRE();
			return v1 == v2;
		}
		
		/// <summary>
		/// Yields text like {pos=0, ixCB=1, ixRB=2, ixCE=3, ixRE=4}, with fields in the same order
		/// as the constructor's parameters.
		/// </summary>
		public override string ToString() 
		{
			StringBuffer _str = new StringBuffer();
			_str.append("{");
			_str.append("pos=");
			_str.append(getPos());
			_str.append(", ");
			_str.append("ixCB=");
			_str.append(getIxCB());
			_str.append(", ");
			_str.append("ixRB=");
			_str.append(getIxRB());
			_str.append(", ");
			_str.append("ixCE=");
			_str.append(getIxCE());
			_str.append(", ");
			_str.append("ixRE=");
			_str.append(getIxRE());
			_str.append("}");
			return _str.ToString();
		}
		
		/// <summary>
		/// Combines only ints, so no object is dereferenced here. For example, ixCE values 0 and 1
		/// contribute -605953247 and -605953246.
		/// </summary>
		public override int GetHashCode() 
		{
			if (hash == 0) 
			{
				int h = TYPE_HASH;
				h ^= this.pos + 1227385604;
				h ^= this.ixCB - 605953250;
				h ^= this.ixRB - 605952785;
				h ^= this.ixCE - 605953247;
				h ^= this.ixRE - 605952782;
				// A zero result is stored as TYPE_HASH so later calls still see a cached value and
				// skip the recomputation.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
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
