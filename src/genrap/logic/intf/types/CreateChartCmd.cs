using System;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using genrap.ufn.intf.types;
using genrap.reportschema.document;
using genrap.odl.intf.types.erschema;
namespace genrap.logic.intf.types
{

	/// <summary>
	/// Immutable command to add a chart; every field is fixed at construction and the setters
	/// return new instances instead of changing this one.
	/// </summary>
	public class CreateChartCmd : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1357042104;//for serialization

		private int hash = 0;

		readonly private System.String userId;
		readonly private ERSchema schema;
		readonly private UFNames ufn;
		readonly private ChartDesc chart;

		private CreateChartCmd(System.String userId,ERSchema schema,UFNames ufn,ChartDesc chart) : base()
		{
			this.userId = userId;
			this.schema = schema;
			this.ufn = ufn;
			this.chart = chart;
		}

		//warning: java type java.lang.String is mapped to C# type System.String
		public static CreateChartCmd create(System.String userId,ERSchema schema,UFNames ufn,ChartDesc chart)
		{
			// All four values are required; a null here throws through SchemaException instead of
			// creating the command.
			SchemaException.ensure(!(userId == null));
			SchemaException.ensure(!(schema == null));
			SchemaException.ensure(!(ufn == null));
			SchemaException.ensure(!(chart == null));
		
			return new CreateChartCmd(userId,schema,ufn,chart);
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
		public virtual UFNames getUfn()
		{
			return ufn;
		}
		public virtual ChartDesc getChart()
		{
			return chart;
		}

		//warning: java type java.lang.String is mapped to C# type System.String
		public virtual CreateChartCmd setUserId(System.String userId)
		{
			SchemaException.ensure(!(userId == null));
		
			return new CreateChartCmd(userId,schema,ufn,chart);
		}
		public virtual CreateChartCmd setSchema(ERSchema schema)
		{
			SchemaException.ensure(!(schema == null));
		
			return new CreateChartCmd(userId,schema,ufn,chart);
		}
		public virtual CreateChartCmd setUfn(UFNames ufn)
		{
			SchemaException.ensure(!(ufn == null));
		
			return new CreateChartCmd(userId,schema,ufn,chart);
		}
		public virtual CreateChartCmd setChart(ChartDesc chart)
		{
			SchemaException.ensure(!(chart == null));
		
			return new CreateChartCmd(userId,schema,ufn,chart);
		}

		//warning: java type java.lang.Object is mapped to C# type System.Object
		public override bool Equals(System.Object obj)
		{
			// Only another CreateChartCmd can be equal; the type test also makes a null argument
			// come back false.
			return (((obj is CreateChartCmd)) && eq((CreateChartCmd)obj));
		}
		public virtual bool eq(CreateChartCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Reference equality short-circuits the field-by-field comparison.
			if ((object)this == (object)obj)
			{
				return true;
			}
			return
				eqUserId(this,obj) &&
				eqSchema(this,obj) &&
				eqUfn(this,obj) &&
				eqChart(this,obj);
		}
		private static bool eqUserId(CreateChartCmd o1,CreateChartCmd o2)
		{
			//warning: java type java.lang.String is mapped to C# type System.String
			System.String v1 = o1.getUserId();
			//warning: java type java.lang.String is mapped to C# type System.String
			System.String v2 = o2.getUserId();
			// Null on both sides counts as equal; the factory and setters never let these fields
			// be null, so this branch only guards against other construction paths.
			return 
				(v1 == null ? v2 == null : 
				(v2 == null ? false :
				v1.Equals(v2)));
		}
		private static bool eqSchema(CreateChartCmd o1,CreateChartCmd o2)
		{
			ERSchema v1 = o1.getSchema();
			ERSchema v2 = o2.getSchema();
			return 
				(v1 == null ? v2 == null : 
				(v2 == null ? false :
				v1.eq(v2)));
		}
		private static bool eqUfn(CreateChartCmd o1,CreateChartCmd o2)
		{
			UFNames v1 = o1.getUfn();
			UFNames v2 = o2.getUfn();
			return 
				(v1 == null ? v2 == null : 
				(v2 == null ? false :
				v1.eq(v2)));
		}
		private static bool eqChart(CreateChartCmd o1,CreateChartCmd o2)
		{
			ChartDesc v1 = o1.getChart();
			ChartDesc v2 = o2.getChart();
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
			buff += ("schema=");
			buff += (getSchema());
			buff += (", ");
			buff += ("ufn=");
			buff += (getUfn());
			buff += (", ");
			buff += ("chart=");
			buff += (getChart());
			buff += ("}");
			//warning: java type java.lang.String is mapped to C# type System.String
			return ((System.String)buff);
		}

		public override int GetHashCode()
		{
			// Zero marks "not yet computed", so the hash is built lazily once; the fields are
			// readonly, so the cached value never goes stale.
			if (hash == 0)
			{
				int code = TYPE_HASH;
				// Each field's hash is offset by its own constant before the XOR, so a null field
				// (hashing as 0) still changes the code and two fields holding equal values do not
				// cancel out.
				code ^= ((userId == null ? 0 : StringImpl.hashCode(userId)) + 2134472598);
				code ^= ((schema == null ? 0 : (schema).GetHashCode()) + 2062515953);
				code ^= ((ufn == null ? 0 : (ufn).GetHashCode()) + 1227390125);
				code ^= ((chart == null ? 0 : (chart).GetHashCode()) + -1610668914);
				int code2 = code;
				// A computed code of 0 would look uncached and be recomputed on every call, so it
				// is replaced by TYPE_HASH, which is nonzero.
				hash = code2 != 0 ? code2 : TYPE_HASH;
			}
			return hash;
		}
	}
}
