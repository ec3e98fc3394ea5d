using System;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using genrap.ufn.intf.types;
using genrap.reportschema;
using genrap.reportschema.selAndPtrs;
using genrap.odl.intf.types.erschema;
namespace genrap.logic.intf.types
{

	/// <summary>
	/// Immutable command asking for a link from a selection to another report destination; all six
	/// values are required.
	/// </summary>
	public class CreateRptLinkCmd : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1627861574;//for serialization

		private int hash = 0;

		readonly private System.String userId;
		readonly private System.String title;
		readonly private RSSel sel;
		readonly private RptLinkDest dest;
		readonly private ERSchema schema;
		readonly private UFNames ufn;

		private CreateRptLinkCmd(System.String userId,System.String title,RSSel sel,RptLinkDest dest,ERSchema schema,UFNames ufn) : base()
		{
			this.userId = userId;
			this.title = title;
			this.sel = sel;
			this.dest = dest;
			this.schema = schema;
			this.ufn = ufn;
		}

		//warning: java type java.lang.String is mapped to C# type System.String
		public static CreateRptLinkCmd create(System.String userId,System.String title,RSSel sel,RptLinkDest dest,ERSchema schema,UFNames ufn)
		{
			// Every argument is mandatory, so the lazy hash and the text form never see a null
			// field when the command is made through this factory.
			SchemaException.ensure(!(userId == null));
			SchemaException.ensure(!(title == null));
			SchemaException.ensure(!(sel == null));
			SchemaException.ensure(!(dest == null));
			SchemaException.ensure(!(schema == null));
			SchemaException.ensure(!(ufn == null));
		
			return new CreateRptLinkCmd(userId,title,sel,dest,schema,ufn);
		}

		//warning: java type java.lang.String is mapped to C# type System.String
		public virtual System.String getUserId()
		{
			return userId;
		}
		//warning: java type java.lang.String is mapped to C# type System.String
		public virtual System.String getTitle()
		{
			return title;
		}
		public virtual RSSel getSel()
		{
			return sel;
		}
		public virtual RptLinkDest getDest()
		{
			return dest;
		}
		public virtual ERSchema getSchema()
		{
			return schema;
		}
		public virtual UFNames getUfn()
		{
			return ufn;
		}

		//warning: java type java.lang.String is mapped to C# type System.String
		public virtual CreateRptLinkCmd setUserId(System.String userId)
		{
			SchemaException.ensure(!(userId == null));
		
			return new CreateRptLinkCmd(userId,title,sel,dest,schema,ufn);
		}
		//warning: java type java.lang.String is mapped to C# type System.String
		public virtual CreateRptLinkCmd setTitle(System.String title)
		{
			SchemaException.ensure(!(title == null));
		
			return new CreateRptLinkCmd(userId,title,sel,dest,schema,ufn);
		}
		public virtual CreateRptLinkCmd setSel(RSSel sel)
		{
			SchemaException.ensure(!(sel == null));
		
			return new CreateRptLinkCmd(userId,title,sel,dest,schema,ufn);
		}
		public virtual CreateRptLinkCmd setDest(RptLinkDest dest)
		{
			SchemaException.ensure(!(dest == null));
		
			return new CreateRptLinkCmd(userId,title,sel,dest,schema,ufn);
		}
		public virtual CreateRptLinkCmd setSchema(ERSchema schema)
		{
			SchemaException.ensure(!(schema == null));
		
			return new CreateRptLinkCmd(userId,title,sel,dest,schema,ufn);
		}
		public virtual CreateRptLinkCmd setUfn(UFNames ufn)
		{
			SchemaException.ensure(!(ufn == null));
		
			return new CreateRptLinkCmd(userId,title,sel,dest,schema,ufn);
		}

		//warning: java type java.lang.Object is mapped to C# type System.Object
		public override bool Equals(System.Object obj)
		{
			// Equality is limited to the same command type; a CreateChartCmd with matching shared
			// fields is never equal to this one.
			return (((obj is CreateRptLinkCmd)) && eq((CreateRptLinkCmd)obj));
		}
		public virtual bool eq(CreateRptLinkCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			// Cheap string comparisons come first in the chain, before the structural eq calls on
			// the selection, destination and schema.
			return
				eqUserId(this,obj) &&
				eqTitle(this,obj) &&
				eqSel(this,obj) &&
				eqDest(this,obj) &&
				eqSchema(this,obj) &&
				eqUfn(this,obj);
		}
		private static bool eqUserId(CreateRptLinkCmd o1,CreateRptLinkCmd o2)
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
		private static bool eqTitle(CreateRptLinkCmd o1,CreateRptLinkCmd o2)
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
		private static bool eqSel(CreateRptLinkCmd o1,CreateRptLinkCmd o2)
		{
			RSSel v1 = o1.getSel();
			RSSel v2 = o2.getSel();
			return 
				(v1 == null ? v2 == null : 
				(v2 == null ? false :
				v1.eq(v2)));
		}
		private static bool eqDest(CreateRptLinkCmd o1,CreateRptLinkCmd o2)
		{
			RptLinkDest v1 = o1.getDest();
			RptLinkDest v2 = o2.getDest();
			return 
				(v1 == null ? v2 == null : 
				(v2 == null ? false :
				v1.eq(v2)));
		}
		private static bool eqSchema(CreateRptLinkCmd o1,CreateRptLinkCmd o2)
		{
			ERSchema v1 = o1.getSchema();
			ERSchema v2 = o2.getSchema();
			return 
				(v1 == null ? v2 == null : 
				(v2 == null ? false :
				v1.eq(v2)));
		}
		private static bool eqUfn(CreateRptLinkCmd o1,CreateRptLinkCmd o2)
		{
			UFNames v1 = o1.getUfn();
			UFNames v2 = o2.getUfn();
			return 
				(v1 == null ? v2 == null : 
				(v2 == null ? false :
				v1.eq(v2)));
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
			buff += ("title=");
			buff += (getTitle());
			buff += (", ");
			buff += ("sel=");
			buff += (getSel());
			buff += (", ");
			buff += ("dest=");
			buff += (getDest());
			buff += (", ");
			buff += ("schema=");
			buff += (getSchema());
			buff += (", ");
			buff += ("ufn=");
			buff += (getUfn());
			buff += ("}");
			//warning: java type java.lang.String is mapped to C# type System.String
			return ((System.String)buff);
		}

		public override int GetHashCode()
		{
			// The hash is computed once and cached; this is reliable only because every field is
			// readonly.
			if (hash == 0)
			{
				int code = TYPE_HASH;
				code ^= ((userId == null ? 0 : StringImpl.hashCode(userId)) + 2134472598);
				code ^= ((title == null ? 0 : StringImpl.hashCode(title)) + -1594921208);
				code ^= ((sel == null ? 0 : (sel).GetHashCode()) + 1227388170);
				// The offset is unique to dest; the other offsets are shared with the same-named
				// fields in the sibling commands.
				code ^= ((dest == null ? 0 : (dest).GetHashCode()) + -606118926);
				code ^= ((schema == null ? 0 : (schema).GetHashCode()) + 2062515953);
				code ^= ((ufn == null ? 0 : (ufn).GetHashCode()) + 1227390125);
				int code2 = code;
				// A result of 0 is swapped for TYPE_HASH so that the cache sentinel stays
				// unambiguous.
				hash = code2 != 0 ? code2 : TYPE_HASH;
			}
			return hash;
		}
	}
}
