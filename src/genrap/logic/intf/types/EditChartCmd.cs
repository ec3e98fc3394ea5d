/*
 * Bundles the four inputs of a chart edit request: a user id string, an ERSchema, a UFNames and a
 * ChartDesc. create rejects any null argument, and each set method returns a new command with one
 * field swapped after the same check. As a result, every instance built through them holds four
 * non-null references. eq compares the id with StringImpl.equals and the other three fields
 * through their own eq methods. Equals adds a type test, and GetHashCode mixes all four fields
 * into a cached value.
 */
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.odl.intf.types.erschema;
using genrap.ufn.intf.types;
using genrap.reportschema.document;

namespace genrap.logic.intf.types
{
	public class EditChartCmd : ImmObject
	{
	    private const int TYPE_HASH = -153995066;
	    /// <summary>
	    /// Lazily filled hash cache, where 0 marks it empty. A new command from a setter recomputes
	    /// its hash.
	    /// </summary>
	    private int hash;

	    private readonly string userId;
	    private readonly ERSchema schema;
	    private readonly UFNames ufn;
	    private readonly ChartDesc chart;

	    private EditChartCmd(string userId, ERSchema schema, UFNames ufn, ChartDesc chart)
	    {
	        this.hash = 0;
	        this.userId = userId;
	        this.schema = schema;
	        this.ufn = ufn;
	        this.chart = chart;
	    }
	    public static EditChartCmd create(string userId, ERSchema schema, UFNames ufn, ChartDesc chart)
	    {
	        // These checks let GetHashCode dereference schema, ufn and chart without its own null
	        // tests.
	        SchemaException.ensure(userId != null);
	        SchemaException.ensure(schema != null);
	        SchemaException.ensure(ufn != null);
	        SchemaException.ensure(chart != null);
	        return new EditChartCmd(userId, schema, ufn, chart);
	    }

	    public virtual string getUserId()
	    {
	        return this.userId;
	    }
	    public virtual ERSchema getSchema()
	    {
	        return this.schema;
	    }
	    public virtual UFNames getUfn()
	    {
	        return this.ufn;
	    }
	    public virtual ChartDesc getChart()
	    {
	        return this.chart;
	    }

	    /// <summary>
	    /// Each setter checks its argument like create and copies the other three references into a
	    /// new command. The receiver is left unchanged.
	    /// </summary>
	    public virtual EditChartCmd setUserId(string userId)
	    {
	        SchemaException.ensure(userId != null);
	        return new EditChartCmd(userId, schema, ufn, chart);
	    }
	    public virtual EditChartCmd setSchema(ERSchema schema)
	    {
	        SchemaException.ensure(schema != null);
	        return new EditChartCmd(userId, schema, ufn, chart);
	    }
	    public virtual EditChartCmd setUfn(UFNames ufn)
	    {
	        SchemaException.ensure(ufn != null);
	        return new EditChartCmd(userId, schema, ufn, chart);
	    }
	    public virtual EditChartCmd setChart(ChartDesc chart)
	    {
	        SchemaException.ensure(chart != null);
	        return new EditChartCmd(userId, schema, ufn, chart);
	    }

	    public override bool Equals(object obj)
	    {
	        return (obj is EditChartCmd) && eq((EditChartCmd) obj);
	    }

	    public virtual bool eq(EditChartCmd obj)
	    {
	        if (obj == null)
	            return false;
	        if (this == obj)
	            return true;
	        // The user id is compared first. The nested eq calls on schema, ufn and chart only run
	        // while the earlier fields match.
	        return eqUserId(this, obj) && eqSchema(this, obj) && 
	                eqUfn(this, obj) && eqChart(this, obj);
	    }

	    private static bool eqUserId(EditChartCmd o1, EditChartCmd o2)
	    {
	        string l = o1.getUserId();
	        string r = o2.getUserId();
	        if (l == null)
	            return r == null;
	        // StringImpl.equals compares the string contents, so two ids with the same characters
	        // match even when they are different string objects.
	        return r != null && StringImpl.equals(l, r);
	    }

	    private static bool eqSchema(EditChartCmd o1, EditChartCmd o2)
	    {
	        ERSchema l = o1.getSchema();
	        ERSchema r = o2.getSchema();
	        if (l == null)
	            return r == null;
	        return r != null && l.eq(r);
	    }

	    private static bool eqUfn(EditChartCmd o1, EditChartCmd o2)
	    {
	        UFNames l = o1.getUfn();
	        UFNames r = o2.getUfn();
	        if (l == null)
	            return r == null;
	        return r != null && l.eq(r);
	    }

	    private static bool eqChart(EditChartCmd o1, EditChartCmd o2)
	    {
	        ChartDesc l = o1.getChart();
	        ChartDesc r = o2.getChart();
	        if (l == null)
	            return r == null;
	        return r != null && l.eq(r);
	    }

	    public override string ToString()
	    {
	        // The output looks like {userId=..., schema=..., ufn=..., chart=...}, with each nested
	        // value in its own ToString form.
	        StringBuffer buf = new StringBuffer();
	        buf.append("{");
	        buf.append("userId=");
	        buf.append(getUserId());
	        buf.append(", ");
	        buf.append("schema=");
	        buf.append(getSchema());
	        buf.append(", ");
	        buf.append("ufn=");
	        buf.append(getUfn());
	        buf.append(", ");
	        buf.append("chart=");
	        buf.append(getChart());
	        buf.append("}");
	        return buf.ToString();
	    }

	    public override int GetHashCode()
	    {
	        if (this.hash == 0) {
	            int h = TYPE_HASH;
	            // The id is hashed with StringImpl.hashCode, so equal id strings give equal
	            // hashes, in line with the content comparison in eqUserId.
	            h ^= StringImpl.hashCode(this.userId) + 2134472598;
	            // Each nested hash is shifted by its own fixed offset before the XOR.
	            h ^= this.schema.GetHashCode() + 2062515953;
	            h ^= this.ufn.GetHashCode() + 1227390125;
	            h ^= this.chart.GetHashCode() + -1610668914;
	            // A computed 0 would look like an empty cache, so it becomes TYPE_HASH.
	            this.hash = h != 0 ? h : TYPE_HASH;
	        }
	        return this.hash;
	    }

	    [JavaFlags(4227077)]
	    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	    public new virtual object MemberwiseClone()
	    {
	        // The copy from base.MemberwiseClone shares schema, ufn and chart with this command
	        // and keeps the cached hash.
	        ObjectImpl.clone(this);
	        return base.MemberwiseClone();
	    }
	}
}
