using System;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using genrap.ufn.intf.types;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using genrap.odl.intf.types.erschema;
namespace genrap.logic.intf.types
{

	/// <summary>
	/// Immutable command asking for a conditional style on a selection; every field except
	/// gridCells is required.
	/// </summary>
	public class CreateCondSelCmd : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -591747458;//for serialization

		private int hash = 0;

		readonly private System.String userId;
		readonly private ERSchema schema;
		readonly private System.String title;
		readonly private System.String expr;
		readonly private RSStyleModifier smod;
		readonly private RSSel sel;
		readonly private UFNames ufn;
		/// <summary>
		/// Optional tri-state flag: null means "not given", which is different from false, so
		/// equality, hashing and the text form all treat null as a value of its own.
		/// </summary>
		readonly private java.lang.Boolean gridCells;

		private CreateCondSelCmd(System.String userId,ERSchema schema,System.String title,System.String expr,RSStyleModifier smod,RSSel sel,UFNames ufn,java.lang.Boolean gridCells) : base()
		{
			this.userId = userId;
			this.schema = schema;
			this.title = title;
			this.expr = expr;
			this.smod = smod;
			this.sel = sel;
			this.ufn = ufn;
			this.gridCells = gridCells;
		}

		//warning: java type java.lang.String is mapped to C# type System.String
		public static CreateCondSelCmd create(System.String userId,ERSchema schema,System.String title,System.String expr,RSStyleModifier smod,RSSel sel,UFNames ufn,java.lang.Boolean gridCellsOrNull)
		{
			SchemaException.ensure(!(userId == null));
			SchemaException.ensure(!(schema == null));
			SchemaException.ensure(!(title == null));
			SchemaException.ensure(!(expr == null));
			SchemaException.ensure(!(smod == null));
			SchemaException.ensure(!(sel == null));
			SchemaException.ensure(!(ufn == null));
		
			// gridCellsOrNull is the one argument not checked, so a command may carry no
			// grid-cells value.
			return new CreateCondSelCmd(userId,schema,title,expr,smod,sel,ufn,gridCellsOrNull);
		}

		//warning: java type java.lang.String is mapped to C# type System.String
		public virtual System.String getUserId()
		{
			return userId;
		}
		public virtual ERSchema getSchema()
		{
			return schema;
		}
		//warning: java type java.lang.String is mapped to C# type System.String
		public virtual System.String getTitle()
		{
			return title;
		}
		//warning: java type java.lang.String is mapped to C# type System.String
		public virtual System.String getExpr()
		{
			return expr;
		}
		public virtual RSStyleModifier getSmod()
		{
			return smod;
		}
		public virtual RSSel getSel()
		{
			return sel;
		}
		public virtual UFNames getUfn()
		{
			return ufn;
		}
		/// <summary>
		/// Named tryGet because the value returned may be null.
		/// </summary>
		public virtual java.lang.Boolean tryGetGridCells()
		{
			return gridCells;
		}

		//warning: java type java.lang.String is mapped to C# type System.String
		public virtual CreateCondSelCmd setUserId(System.String userId)
		{
			SchemaException.ensure(!(userId == null));
		
			return new CreateCondSelCmd(userId,schema,title,expr,smod,sel,ufn,gridCells);
		}
		public virtual CreateCondSelCmd setSchema(ERSchema schema)
		{
			SchemaException.ensure(!(schema == null));
		
			return new CreateCondSelCmd(userId,schema,title,expr,smod,sel,ufn,gridCells);
		}
		//warning: java type java.lang.String is mapped to C# type System.String
		public virtual CreateCondSelCmd setTitle(System.String title)
		{
			SchemaException.ensure(!(title == null));
		
			return new CreateCondSelCmd(userId,schema,title,expr,smod,sel,ufn,gridCells);
		}
		//warning: java type java.lang.String is mapped to C# type System.String
		public virtual CreateCondSelCmd setExpr(System.String expr)
		{
			SchemaException.ensure(!(expr == null));
		
			return new CreateCondSelCmd(userId,schema,title,expr,smod,sel,ufn,gridCells);
		}
		public virtual CreateCondSelCmd setSmod(RSStyleModifier smod)
		{
			SchemaException.ensure(!(smod == null));
		
			return new CreateCondSelCmd(userId,schema,title,expr,smod,sel,ufn,gridCells);
		}
		public virtual CreateCondSelCmd setSel(RSSel sel)
		{
			SchemaException.ensure(!(sel == null));
		
			return new CreateCondSelCmd(userId,schema,title,expr,smod,sel,ufn,gridCells);
		}
		public virtual CreateCondSelCmd setUfn(UFNames ufn)
		{
			SchemaException.ensure(!(ufn == null));
		
			return new CreateCondSelCmd(userId,schema,title,expr,smod,sel,ufn,gridCells);
		}
		/// <summary>
		/// No null check here, unlike the other setters, because null is a legal "unset" value for
		/// this field.
		/// </summary>
		public virtual CreateCondSelCmd setGridCells(java.lang.Boolean gridCellsOrNull)
		{
		
			return new CreateCondSelCmd(userId,schema,title,expr,smod,sel,ufn,gridCellsOrNull);
		}

		//warning: java type java.lang.Object is mapped to C# type System.Object
		public override bool Equals(System.Object obj)
		{
			return (((obj is CreateCondSelCmd)) && eq((CreateCondSelCmd)obj));
		}
		public virtual bool eq(CreateCondSelCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			// Fields are compared in declaration order and the && chain stops at the first field
			// that differs.
			return
				eqUserId(this,obj) &&
				eqSchema(this,obj) &&
				eqTitle(this,obj) &&
				eqExpr(this,obj) &&
				eqSmod(this,obj) &&
				eqSel(this,obj) &&
				eqUfn(this,obj) &&
				eqGridCells(this,obj);
		}
		private static bool eqUserId(CreateCondSelCmd o1,CreateCondSelCmd o2)
		{
			//warning: java type java.lang.String is mapped to C# type System.String
			System.String v1 = o1.getUserId();
			//warning: java type java.lang.String is mapped to C# type System.String
			System.String v2 = o2.getUserId();
			return 
				(v1 == null ? v2 == null : 
				(v2 == null ? false :
				v1.Equals(v2)));
		}
		private static bool eqSchema(CreateCondSelCmd o1,CreateCondSelCmd o2)
		{
			ERSchema v1 = o1.getSchema();
			ERSchema v2 = o2.getSchema();
			return 
				(v1 == null ? v2 == null : 
				(v2 == null ? false :
				v1.eq(v2)));
		}
		private static bool eqTitle(CreateCondSelCmd o1,CreateCondSelCmd o2)
		{
			//warning: java type java.lang.String is mapped to C# type System.String
			System.String v1 = o1.getTitle();
			//warning: java type java.lang.String is mapped to C# type System.String
			System.String v2 = o2.getTitle();
			return 
				(v1 == null ? v2 == null : 
				(v2 == null ? false :
				v1.Equals(v2)));
		}
		private static bool eqExpr(CreateCondSelCmd o1,CreateCondSelCmd o2)
		{
			//warning: java type java.lang.String is mapped to C# type System.String
			System.String v1 = o1.getExpr();
			//warning: java type java.lang.String is mapped to C# type System.String
			System.String v2 = o2.getExpr();
			return 
				(v1 == null ? v2 == null : 
				(v2 == null ? false :
				v1.Equals(v2)));
		}
		private static bool eqSmod(CreateCondSelCmd o1,CreateCondSelCmd o2)
		{
			RSStyleModifier v1 = o1.getSmod();
			RSStyleModifier v2 = o2.getSmod();
			return 
				(v1 == null ? v2 == null : 
				(v2 == null ? false :
				v1.eq(v2)));
		}
		private static bool eqSel(CreateCondSelCmd o1,CreateCondSelCmd o2)
		{
			RSSel v1 = o1.getSel();
			RSSel v2 = o2.getSel();
			return 
				(v1 == null ? v2 == null : 
				(v2 == null ? false :
				v1.eq(v2)));
		}
		private static bool eqUfn(CreateCondSelCmd o1,CreateCondSelCmd o2)
		{
			UFNames v1 = o1.getUfn();
			UFNames v2 = o2.getUfn();
			return 
				(v1 == null ? v2 == null : 
				(v2 == null ? false :
				v1.eq(v2)));
		}
		private static bool eqGridCells(CreateCondSelCmd o1,CreateCondSelCmd o2)
		{
			java.lang.Boolean v1 = o1.tryGetGridCells();
			java.lang.Boolean v2 = o2.tryGetGridCells();
			// The object casts compare references to null and skip any overloaded equality
			// operator on the boxed Boolean, so null is handled before Equals is called.
			return 
				((object)v1 == null ? (object)v2 == null : 
				((object)v2 == null ? false :
				v1.Equals(v2)));
		}

		//warning: java type java.lang.String is mapped to C# type System.String
		public override System.String ToString()
		{
			//warning: java type java.lang.StringBuffer is mapped to C# type System.String
			System.String buff = "";
			buff += ("{");
			buff += ("userId=");
			buff += (getUserId());
			buff += (", ");
			buff += ("schema=");
			buff += (getSchema());
			buff += (", ");
			buff += ("title=");
			buff += (getTitle());
			buff += (", ");
			buff += ("expr=");
			buff += (getExpr());
			buff += (", ");
			buff += ("smod=");
			buff += (getSmod());
			buff += (", ");
			buff += ("sel=");
			buff += (getSel());
			buff += (", ");
			buff += ("ufn=");
			buff += (getUfn());
			buff += (", ");
			buff += ("gridCells=");
			// The null check is needed because calling ToString on a null gridCells would throw;
			// the other fields are appended directly, since string concatenation turns null into
			// an empty string.
			buff += ((object)tryGetGridCells() == null ? "null" : tryGetGridCells().ToString());
			buff += ("}");
			//warning: java type java.lang.String is mapped to C# type System.String
			return ((System.String)buff);
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// The per-field offset constants match those of the same fields in the sibling
				// commands (userId, schema, ufn, sel, title), so equal fields add the same amount
				// to the hash in every command type.
				int code = TYPE_HASH;
				code ^= ((userId == null ? 0 : StringImpl.hashCode(userId)) + 2134472598);
				code ^= ((schema == null ? 0 : (schema).GetHashCode()) + 2062515953);
				code ^= ((title == null ? 0 : StringImpl.hashCode(title)) + -1594921208);
				code ^= ((expr == null ? 0 : StringImpl.hashCode(expr)) + -606070971);
				code ^= ((smod == null ? 0 : (smod).GetHashCode()) + -605664513);
				code ^= ((sel == null ? 0 : (sel).GetHashCode()) + 1227388170);
				code ^= ((ufn == null ? 0 : (ufn).GetHashCode()) + 1227390125);
				// A null gridCells still adds its offset constant, so null and a present value
				// that hashes to 0 are mixed into the code in the same way.
				code ^= (((object)gridCells == null ? 0 : (gridCells).GetHashCode()) + 2017900635);
				int code2 = code;
				// Guards against a result of 0, which would otherwise be taken as "not cached"
				// each time.
				hash = code2 != 0 ? code2 : TYPE_HASH;
			}
			return hash;
		}
	}
}
