//******* GENERATED STUB CODE --- DO NOT MODIFY *******
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.types;
using schema.runtime.types;
using schema.runtime.datatypes;
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.fileformat{
using lang = java.lang;
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class UFNFilePath:ImmObject{

	/// <summary>
	/// Schema descriptor built from this type.
	/// </summary>
	public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(UFNFilePath));
	public const String TYPE_NAME = "UFNFilePath";
	/// <summary>
	/// Seed for the hash code and its substitute when the mixed value comes out zero.
	/// </summary>
	private const int TYPE_HASH = (int)1088368318;
	/// <summary>
	/// Cached hash code; 0 means not computed yet, and the readonly fields keep a computed value
	/// valid.
	/// </summary>
	private int hash = 0;
	private readonly String ufnPath;
	private readonly String ufnFile;
	private UFNFilePath(String ufnPath, String ufnFile) {
		this.ufnPath = ufnPath;
		this.ufnFile = ufnFile;
	}

	/// <summary>
	/// Both parts must be non-null; Constr.dispose also builds through here, so it gets the same
	/// checks.
	/// </summary>
	public static UFNFilePath create(String ufnPath, String ufnFile) {
		SchemaException.ensure(ufnPath != null);
		SchemaException.ensure(ufnFile != null);
		return new UFNFilePath(ufnPath, ufnFile);
	}
	public virtual String getUfnPath() {
		return ufnPath;
	}
	public virtual String getUfnFile() {
		return ufnFile;
	}
	/// <summary>
	/// Returns a new path with only ufnPath replaced; setUfnFile does the same for ufnFile.
	/// </summary>
	public virtual UFNFilePath setUfnPath(String ufnPath) {
		SchemaException.ensure(ufnPath != null);
		return new UFNFilePath(ufnPath, ufnFile);
	}
	public virtual UFNFilePath setUfnFile(String ufnFile) {
		SchemaException.ensure(ufnFile != null);
		return new UFNFilePath(ufnPath, ufnFile);
	}

	public override bool Equals(Object obj) {
		return (obj is UFNFilePath) && eq((UFNFilePath)obj);
	}

	/// <summary>
	/// Same reference short-circuits to true; otherwise both parts must be equal by String.Equals.
	/// </summary>
	public virtual bool eq(UFNFilePath obj) {
		if(obj == null){ return false;}
		if(this == obj){return true;}
		return eqUfnPath(this,obj) 
		  && eqUfnFile(this,obj);
	}
	/// <summary>
	/// Treats two nulls as equal, though create and the setters never let a null part in.
	/// </summary>
	private static bool eqUfnPath(UFNFilePath o1, UFNFilePath o2){
		String q1 = o1.getUfnPath();  String q2 = o2.getUfnPath();
		return q1 == null ? q2 == null
			: q2 == null ? false
			: q1.Equals(q2);
	}
	private static bool eqUfnFile(UFNFilePath o1, UFNFilePath o2){
		String q1 = o1.getUfnFile();  String q2 = o2.getUfnFile();
		return q1 == null ? q2 == null
			: q2 == null ? false
			: q1.Equals(q2);
	}

	/// <summary>
	/// Produces e.g. "{ufnPath=a, ufnFile=b}".
	/// </summary>
	public override String ToString() {
		lang.StringBuffer ret = new lang.StringBuffer();
		ret.append("{");
		ret.append("ufnPath=");
		ret.append(this.getUfnPath());
		ret.append(", ");
		ret.append("ufnFile=");
		ret.append(this.getUfnFile());
		ret.append("}");
		return ret.ToString();
	}

	/// <summary>
	/// XORs TYPE_HASH with each part's string hash plus a per-part constant. A zero result is
	/// replaced by TYPE_HASH, so the cache test in the next call does not recompute.
	/// </summary>
	public override int GetHashCode() {
		if(hash == 0) {
			int val = TYPE_HASH;
			val = val ^ 
				(StringImpl.hashCode(ufnPath) + 1379284594);
			val = val ^ 
				(StringImpl.hashCode(ufnFile) + 1378994121);
			hash = val == 0 ? TYPE_HASH : val;
		}
		return hash;
	}

	public virtual SchemaTraverser traverser() {
		return new SchemaTraverser(new StructTraverser(this));
	}

	[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
	[JavaFlags(32)]
	public class StructTraverser : schema.runtime.accessors.traversers.StructTraverser {

		[EditorBrowsable(EditorBrowsableState.Never)]
		[JavaFlags(32770)]
		private UFNFilePath outer;
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override String ToString() {
			return ObjectImpl.jloToString(this);
		}

		/// <summary>
		/// Field 0 is ufnPath and field 1 is ufnFile, the same order Constr fills them in; any
		/// other index throws.
		/// </summary>
		public virtual SchemaTraverser tryGetField(int fieldIndex) {
			switch(fieldIndex){
			case 0: 
				return new SchemaTraverser(
					SimpleVal.createString(outer.getUfnPath()));
			case 1: 
				return new SchemaTraverser(
					SimpleVal.createString(outer.getUfnFile()));
			default: 
				throw SchemaException.err();
			}
		}

		/// <summary>
		/// No field has a default value, so this is always false.
		/// </summary>
		public virtual bool isDefault(int fieldIndex) {
			return false;
		}

		public StructTraverser(UFNFilePath outer) : base()  {
			this.outer = outer;
			if (outer == null)
			{
				ObjectImpl.getClass(outer);
			}
		}
	}

	[JavaFlags(25)]
	public static UFNFilePath.Constr constructor() {
		return new UFNFilePath.Constr();
	}

	[JavaFlags(4227077)]
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual Object MemberwiseClone() {
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

	[JavaFlags(41)]
	public class Constr {

		/// <summary>
		/// Number of fields opened so far: 0 before the first, 1 while ufnPath is open, 2 once
		/// ufnFile is open.
		/// </summary>
		private int next = 0;
		private bool isDone = false;
		/// <summary>
		/// Constructor for the field currently being filled; set when the field is opened and
		/// cleared once its value is taken.
		/// </summary>
		private schema.runtime.accessors.constructors.SimpleConstr 
			ufnPathConstrOrNull = null;
		private schema.runtime.accessors.constructors.SimpleConstr 
			ufnFileConstrOrNull = null;
		/// <summary>
		/// Field values collected as each field constructor is finished.
		/// </summary>
		private String ufnPathVal;
		private String ufnFileVal;
		[JavaFlags(2)]
		public Constr() {
		}

		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
		public class StructConstr : schema.runtime.accessors.constructors.StructConstr {
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private UFNFilePath.Constr outer;

			/// <summary>
			/// Finishes the field opened last, found as next - 1. At -1 nothing was opened yet; at
			/// 0 it stores ufnPathVal, at 1 ufnFileVal, and it clears that constructor either time.
			/// </summary>
			private void disposePrevious() {
				switch(outer.next - 1){
				case -1:
					break;
				case 0:
					SchemaException.ensure(
						outer.ufnPathConstrOrNull != null);
					outer.ufnPathVal = 
						outer.ufnPathConstrOrNull.dispose().asString();
					outer.ufnPathConstrOrNull = null;
					break;
				case 1:
					SchemaException.ensure(
						outer.ufnFileConstrOrNull != null);
					outer.ufnFileVal = 
						outer.ufnFileConstrOrNull.dispose().asString();
					outer.ufnFileConstrOrNull = null;
					break;
				default:
					throw SchemaException.err();
				}
			}
			/// <summary>
			/// First call: nothing to finish, opens ufnPath, next becomes 1. Second call: stores
			/// ufnPathVal, opens ufnFile, next becomes 2. A third call stores ufnFileVal, then hits
			/// the default branch and throws.
			/// </summary>
			public virtual schema.runtime.accessors.constructors.UntypedConstr 
				nextFieldConstr() {
				this.disposePrevious();
				switch(outer.next++){
				case 0:
					outer.ufnPathConstrOrNull = 
						schema.runtime.accessors.constructors.SimpleConstr
						.create();
					return new UntypedConstr(
						outer.ufnPathConstrOrNull);
				case 1:
					outer.ufnFileConstrOrNull = 
						schema.runtime.accessors.constructors.SimpleConstr
						.create();
					return new UntypedConstr(
						outer.ufnFileConstrOrNull);
				default:
					throw SchemaException.err();
				}
			}
			/// <summary>
			/// Neither field is optional, so this finishes any pending field, advances next, and
			/// always throws.
			/// </summary>
			public virtual void skipNextOptField() {
				this.disposePrevious();
				switch(outer.next++){

				default:
					throw SchemaException.err();
				}
			}
			/// <summary>
			/// No field has a default, so skipping one is always an error.
			/// </summary>
			public virtual void skipNextDefField() {
				throw SchemaException.err();
			}

			/// <summary>
			/// Refused a second time, and refused unless exactly two fields were opened; it then
			/// stores ufnFileVal.
			/// </summary>
			public virtual void done() {
				bool b = true;
				SchemaException.ensure(!outer.isDone & b);
				SchemaException.ensure((outer.next == 2 ? 1 : 0) != 0);
				this.disposePrevious();
				outer.isDone = true;
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual Object MemberwiseClone() {
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override String ToString() {
				return ObjectImpl.jloToString(this);
			}
			public StructConstr(UFNFilePath.Constr outer) : base() {
				this.outer = outer;
				if (outer == null)
				{
					ObjectImpl.getClass(outer);
				}
			}
		}

		public virtual UntypedConstr asUntyped() {
			return new UntypedConstr(new StructConstr(this));
		}

		/// <summary>
		/// Refused before done(); create then rejects a null part.
		/// </summary>
		public virtual UFNFilePath dispose() {
			SchemaException.ensure(isDone);
			return UFNFilePath.create(ufnPathVal, ufnFileVal);
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override String ToString() {
			return ObjectImpl.jloToString(this);
		}
	}
}
}
