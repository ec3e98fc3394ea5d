/*
 * Holds nine values as one immutable record. Four of them (rpt, data, args, server) are required
 * and checked to be non-null when an instance is created or replaced; the other five may be null.
 * Each set method returns a new instance with one field swapped, and equality and hashing work
 * field by field in a fixed order. TraverserImpl exposes the fields by index 0 to 8 for generic
 * schema walking. The nested Constr builds an instance in that same index order: call
 * nextFieldConstr or skipNextOptField once per index, then done, then dispose.
 */
#pragma warning disable 109
using schema.runtime.err;

namespace genrap.fileformatold
{
/// <summary>
/// No field changes after the constructor runs, so the set methods copy and the hash can be cached.
/// </summary>
public class GenrapGrs
	: schema.runtime.datatypes.ImmObject
{
	public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(GenrapGrs));
	public const System.String TYPE_NAME="GenrapGrs";
	/// <summary>
	/// Seeds the hash, and also stands in for a computed hash of zero so that zero can mean "not
	/// computed".
	/// </summary>
	const int TYPE_HASH=-1647160265;
	/// <summary>
	/// Lazily filled cache for GetHashCode, where 0 means not yet computed. It is not readonly
	/// because it is written after construction.
	/// </summary>
	int hash;
	readonly genrap.fileformatold.types.document.ReportSchema rpt;
	readonly genrap.fileformatold.types.datatypes.TreeData data;
	readonly genrap.fileformatold.types.datatypes.TreeDataLimits dataLimits;
	readonly genrap.fileformatold.types.erschema.ODDLCompact oddl;
	readonly genrap.fileformatold.types.erschema.ODDLSchema oddlSchema;
	readonly genrap.fileformatold.types.query.RSQueryArgs args;
	readonly genrap.fileformatold.types.query.DataLimit dataLimit;
	readonly genrap.fileformatold.types.ufn.DatabaseServerOption server;
	readonly UFNFilePath ufnFile;
	/// <summary>
	/// Does no null checks itself. create and the set methods check the required fields before
	/// calling it, and Constr.dispose reaches it through create.
	/// </summary>
	GenrapGrs(genrap.fileformatold.types.document.ReportSchema rpt,genrap.fileformatold.types.datatypes.TreeData data,genrap.fileformatold.types.datatypes.TreeDataLimits dataLimits,genrap.fileformatold.types.erschema.ODDLCompact oddl,genrap.fileformatold.types.erschema.ODDLSchema oddlSchema,genrap.fileformatold.types.query.RSQueryArgs args,genrap.fileformatold.types.query.DataLimit dataLimit,genrap.fileformatold.types.ufn.DatabaseServerOption server,UFNFilePath ufnFile)
	{
		this.rpt=rpt;
		this.data=data;
		this.dataLimits=dataLimits;
		this.oddl=oddl;
		this.oddlSchema=oddlSchema;
		this.args=args;
		this.dataLimit=dataLimit;
		this.server=server;
		this.ufnFile=ufnFile;
	}
	/// <summary>
	/// The OrNull parameters may be null and pass through unchecked. The four required ones are
	/// rejected through SchemaException.ensure when null.
	/// </summary>
	public static GenrapGrs create(genrap.fileformatold.types.document.ReportSchema rpt,genrap.fileformatold.types.datatypes.TreeData data,genrap.fileformatold.types.datatypes.TreeDataLimits dataLimitsOrNull,genrap.fileformatold.types.erschema.ODDLCompact oddlOrNull,genrap.fileformatold.types.erschema.ODDLSchema oddlSchemaOrNull,genrap.fileformatold.types.query.RSQueryArgs args,genrap.fileformatold.types.query.DataLimit dataLimitOrNull,genrap.fileformatold.types.ufn.DatabaseServerOption server,UFNFilePath ufnFileOrNull)
	{
		schema.runtime.err.SchemaException.ensure(rpt!=null);
		schema.runtime.err.SchemaException.ensure(data!=null);
		schema.runtime.err.SchemaException.ensure(args!=null);
		schema.runtime.err.SchemaException.ensure(server!=null);
		return new GenrapGrs(rpt,data,dataLimitsOrNull,oddlOrNull,oddlSchemaOrNull,args,dataLimitOrNull,server,ufnFileOrNull);
	}
	public virtual genrap.fileformatold.types.document.ReportSchema getRpt()
	{
		return rpt;
	}
	public virtual genrap.fileformatold.types.datatypes.TreeData getData()
	{
		return data;
	}
	/// <summary>
	/// A tryGet prefix marks a field that may return null; a get prefix marks a required field that
	/// create keeps non-null.
	/// </summary>
	public virtual genrap.fileformatold.types.datatypes.TreeDataLimits tryGetDataLimits()
	{
		return dataLimits;
	}
	public virtual genrap.fileformatold.types.erschema.ODDLCompact tryGetOddl()
	{
		return oddl;
	}
	public virtual genrap.fileformatold.types.erschema.ODDLSchema tryGetOddlSchema()
	{
		return oddlSchema;
	}
	public virtual genrap.fileformatold.types.query.RSQueryArgs getArgs()
	{
		return args;
	}
	public virtual genrap.fileformatold.types.query.DataLimit tryGetDataLimit()
	{
		return dataLimit;
	}
	public virtual genrap.fileformatold.types.ufn.DatabaseServerOption getServer()
	{
		return server;
	}
	public virtual UFNFilePath tryGetUfnFile()
	{
		return ufnFile;
	}
	/// <summary>
	/// Copy-on-write: the current instance keeps its old value and the new one starts with hash 0.
	/// For example, g.setRpt(r) returns an instance with r and g's other eight fields, and g itself
	/// still has its old rpt.
	/// </summary>
	public virtual GenrapGrs setRpt(genrap.fileformatold.types.document.ReportSchema rpt)
	{
		schema.runtime.err.SchemaException.ensure(rpt!=null);
		return new GenrapGrs(rpt,this.data,this.dataLimits,this.oddl,this.oddlSchema,this.args,this.dataLimit,this.server,this.ufnFile);
	}
	public virtual GenrapGrs setData(genrap.fileformatold.types.datatypes.TreeData data)
	{
		schema.runtime.err.SchemaException.ensure(data!=null);
		return new GenrapGrs(this.rpt,data,this.dataLimits,this.oddl,this.oddlSchema,this.args,this.dataLimit,this.server,this.ufnFile);
	}
	/// <summary>
	/// Optional setters accept null, so passing null clears the field in the returned copy.
	/// </summary>
	public virtual GenrapGrs setDataLimits(genrap.fileformatold.types.datatypes.TreeDataLimits dataLimitsOrNull)
	{
		return new GenrapGrs(this.rpt,this.data,dataLimitsOrNull,this.oddl,this.oddlSchema,this.args,this.dataLimit,this.server,this.ufnFile);
	}
	public virtual GenrapGrs setOddl(genrap.fileformatold.types.erschema.ODDLCompact oddlOrNull)
	{
		return new GenrapGrs(this.rpt,this.data,this.dataLimits,oddlOrNull,this.oddlSchema,this.args,this.dataLimit,this.server,this.ufnFile);
	}
	public virtual GenrapGrs setOddlSchema(genrap.fileformatold.types.erschema.ODDLSchema oddlSchemaOrNull)
	{
		return new GenrapGrs(this.rpt,this.data,this.dataLimits,this.oddl,oddlSchemaOrNull,this.args,this.dataLimit,this.server,this.ufnFile);
	}
	public virtual GenrapGrs setArgs(genrap.fileformatold.types.query.RSQueryArgs args)
	{
		schema.runtime.err.SchemaException.ensure(args!=null);
		return new GenrapGrs(this.rpt,this.data,this.dataLimits,this.oddl,this.oddlSchema,args,this.dataLimit,this.server,this.ufnFile);
	}
	public virtual GenrapGrs setDataLimit(genrap.fileformatold.types.query.DataLimit dataLimitOrNull)
	{
		return new GenrapGrs(this.rpt,this.data,this.dataLimits,this.oddl,this.oddlSchema,this.args,dataLimitOrNull,this.server,this.ufnFile);
	}
	public virtual GenrapGrs setServer(genrap.fileformatold.types.ufn.DatabaseServerOption server)
	{
		schema.runtime.err.SchemaException.ensure(server!=null);
		return new GenrapGrs(this.rpt,this.data,this.dataLimits,this.oddl,this.oddlSchema,this.args,this.dataLimit,server,this.ufnFile);
	}
	public virtual GenrapGrs setUfnFile(UFNFilePath ufnFileOrNull)
	{
		return new GenrapGrs(this.rpt,this.data,this.dataLimits,this.oddl,this.oddlSchema,this.args,this.dataLimit,this.server,ufnFileOrNull);
	}
	public override bool Equals(System.Object obj)
	{
		// Null and any object that is not a GenrapGrs give false; otherwise the typed comparison
		// decides.
		return (obj is GenrapGrs) && eq((GenrapGrs)obj);
	}
	public virtual bool eq(GenrapGrs obj)
	{
		if (obj==null)
		{
			return false;
		}
		// Reference shortcut that skips the nine field comparisons.
		if (this==obj)
		{
			return true;
		}
		// Fields are compared in index order, and the first mismatch stops the chain.
		return eqRpt(this,obj) && eqData(this,obj) && eqDataLimits(this,obj) && eqOddl(this,obj) && eqOddlSchema(this,obj) && eqArgs(this,obj) && eqDataLimit(this,obj) && eqServer(this,obj) && eqUfnFile(this,obj);
	}
	static bool eqRpt(GenrapGrs o1,GenrapGrs o2)
	{
		genrap.fileformatold.types.document.ReportSchema v1=o1.getRpt();
		genrap.fileformatold.types.document.ReportSchema v2=o2.getRpt();
		// Two nulls count as equal and a null against a non-null as unequal. Required fields are
		// never null after create, so this path matters only for the optional fields.
		if (v1==null)
		{
			return (v2==null);
		}
		return (v2!=null) && v1.eq(v2);
	}
	static bool eqData(GenrapGrs o1,GenrapGrs o2)
	{
		genrap.fileformatold.types.datatypes.TreeData v1=o1.getData();
		genrap.fileformatold.types.datatypes.TreeData v2=o2.getData();
		if (v1==null)
		{
			return (v2==null);
		}
		return (v2!=null) && v1.eq(v2);
	}
	static bool eqDataLimits(GenrapGrs o1,GenrapGrs o2)
	{
		genrap.fileformatold.types.datatypes.TreeDataLimits v1=o1.tryGetDataLimits();
		genrap.fileformatold.types.datatypes.TreeDataLimits v2=o2.tryGetDataLimits();
		if (v1==null)
		{
			return (v2==null);
		}
		return (v2!=null) && v1.eq(v2);
	}
	static bool eqOddl(GenrapGrs o1,GenrapGrs o2)
	{
		genrap.fileformatold.types.erschema.ODDLCompact v1=o1.tryGetOddl();
		genrap.fileformatold.types.erschema.ODDLCompact v2=o2.tryGetOddl();
		if (v1==null)
		{
			return (v2==null);
		}
		return (v2!=null) && v1.eq(v2);
	}
	static bool eqOddlSchema(GenrapGrs o1,GenrapGrs o2)
	{
		genrap.fileformatold.types.erschema.ODDLSchema v1=o1.tryGetOddlSchema();
		genrap.fileformatold.types.erschema.ODDLSchema v2=o2.tryGetOddlSchema();
		if (v1==null)
		{
			return (v2==null);
		}
		return (v2!=null) && v1.eq(v2);
	}
	static bool eqArgs(GenrapGrs o1,GenrapGrs o2)
	{
		genrap.fileformatold.types.query.RSQueryArgs v1=o1.getArgs();
		genrap.fileformatold.types.query.RSQueryArgs v2=o2.getArgs();
		if (v1==null)
		{
			return (v2==null);
		}
		return (v2!=null) && v1.eq(v2);
	}
	static bool eqDataLimit(GenrapGrs o1,GenrapGrs o2)
	{
		genrap.fileformatold.types.query.DataLimit v1=o1.tryGetDataLimit();
		genrap.fileformatold.types.query.DataLimit v2=o2.tryGetDataLimit();
		if (v1==null)
		{
			return (v2==null);
		}
		return (v2!=null) && v1.eq(v2);
	}
	static bool eqServer(GenrapGrs o1,GenrapGrs o2)
	{
		genrap.fileformatold.types.ufn.DatabaseServerOption v1=o1.getServer();
		genrap.fileformatold.types.ufn.DatabaseServerOption v2=o2.getServer();
		if (v1==null)
		{
			return (v2==null);
		}
		return (v2!=null) && v1.eq(v2);
	}
	static bool eqUfnFile(GenrapGrs o1,GenrapGrs o2)
	{
		UFNFilePath v1=o1.tryGetUfnFile();
		UFNFilePath v2=o2.tryGetUfnFile();
		if (v1==null)
		{
			return (v2==null);
		}
		return (v2!=null) && v1.eq(v2);
	}
	/// <summary>
	/// Produces a brace-wrapped "name=value" list in field index order.
	/// </summary>
	public override System.String ToString()
	{
		System.Text.StringBuilder buf=new System.Text.StringBuilder();
		buf.Append("{");
		buf.Append("rpt=");
		buf.Append(getRpt());
		buf.Append(", ");
		buf.Append("data=");
		buf.Append(getData());
		buf.Append(", ");
		buf.Append("dataLimits=");
		// StringBuilder.Append with a null object appends nothing, so the ?? makes an absent
		// optional field print as "null" rather than as an empty value.
		buf.Append((object)tryGetDataLimits() ?? "null");
		buf.Append(", ");
		buf.Append("oddl=");
		buf.Append((object)tryGetOddl() ?? "null");
		buf.Append(", ");
		buf.Append("oddlSchema=");
		buf.Append((object)tryGetOddlSchema() ?? "null");
		buf.Append(", ");
		buf.Append("args=");
		buf.Append(getArgs());
		buf.Append(", ");
		buf.Append("dataLimit=");
		buf.Append((object)tryGetDataLimit() ?? "null");
		buf.Append(", ");
		buf.Append("server=");
		buf.Append(getServer());
		buf.Append(", ");
		buf.Append("ufnFile=");
		buf.Append((object)tryGetUfnFile() ?? "null");
		buf.Append("}");
		return buf.ToString();
	}
	/// <summary>
	/// Computed once and then served from hash. Required fields are dereferenced without checks
	/// because create guarantees them.
	/// </summary>
	public override int GetHashCode()
	{
		if (hash==0)
		{
			int h0=TYPE_HASH;
			// Each field's hash is offset by its own fixed constant before the XOR, so equal
			// sub-hashes in different fields do not simply cancel.
			h0^=rpt.GetHashCode()+1227387558;
			h0^=data.GetHashCode()-606122758;
			// An absent optional field still contributes its constant. A null dataLimits therefore
			// changes h0 by the constant alone, not by nothing.
			h0^=((dataLimits!=null) ? (dataLimits.GetHashCode()-1028177486) : -1028177486);
			h0^=((oddl!=null) ? (oddl.GetHashCode()-605792659) : -605792659);
			h0^=((oddlSchema!=null) ? (oddlSchema.GetHashCode()-770100626) : -770100626);
			h0^=args.GetHashCode()-606196179;
			h0^=((dataLimit!=null) ? (dataLimit.GetHashCode()+382474977) : 382474977);
			h0^=server.GetHashCode()+2064677011;
			h0^=((ufnFile!=null) ? (ufnFile.GetHashCode()+1378994121) : 1378994121);
			// A result of exactly 0 is replaced by TYPE_HASH. Otherwise that instance would look
			// uncached and be recomputed on every call.
			hash=((h0==0) ? TYPE_HASH : h0);
		}
		return hash;
	}
	/// <summary>
	/// Each call wraps a new TraverserImpl around this instance.
	/// </summary>
	public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
	{
		return new schema.runtime.accessors.traversers.SchemaTraverser(new TraverserImpl(this));
	}
	public static GenrapGrs.Constr constructor()
	{
		return new GenrapGrs.Constr();
	}
	/// <summary>
	/// Maps field indexes to traversers in this order: 0 rpt, 1 data, 2 dataLimits, 3 oddl, 4
	/// oddlSchema, 5 args, 6 dataLimit, 7 server, 8 ufnFile. Constr follows the same order, so both
	/// must change together.
	/// </summary>
	class TraverserImpl
		: schema.runtime.accessors.traversers.StructTraverser
	{
		GenrapGrs self;
		public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
		{
			switch(fieldIndex)
			{
				case 0: 
				{
					return self.getRpt().traverser();
				}
				
				case 1: 
				{
					return self.getData().traverser();
				}
				
				// For an optional field, null is returned when the value is absent, in place of a
				// traverser.
				case 2: 
				{
					if (self.tryGetDataLimits()==null)
					{
						return null;
					}
					return self.tryGetDataLimits().traverser();
				}
				
				case 3: 
				{
					if (self.tryGetOddl()==null)
					{
						return null;
					}
					return self.tryGetOddl().traverser();
				}
				
				case 4: 
				{
					if (self.tryGetOddlSchema()==null)
					{
						return null;
					}
					return self.tryGetOddlSchema().traverser();
				}
				
				case 5: 
				{
					return self.getArgs().traverser();
				}
				
				case 6: 
				{
					if (self.tryGetDataLimit()==null)
					{
						return null;
					}
					return self.tryGetDataLimit().traverser();
				}
				
				case 7: 
				{
					return self.getServer().traverser();
				}
				
				case 8: 
				{
					if (self.tryGetUfnFile()==null)
					{
						return null;
					}
					return self.tryGetUfnFile().traverser();
				}
				
				// Any index outside 0 to 8 raises the schema error.
				default: 
				{
					throw schema.runtime.err.SchemaException.err();
				}
				
			}
		}
		/// <summary>
		/// Every index reports false, which matches Constr.skipNextDefField always throwing.
		/// </summary>
		public virtual bool isDefault(int fieldIndex)
		{
			return false;
		}
		public TraverserImpl(GenrapGrs a)
		{
			self=a;
		}
	}
	#pragma warning restore 109
	#pragma warning disable 109
	/// <summary>
	/// Mutable builder. next counts the indexes already started or skipped. The ConstrOrNull fields
	/// hold the child builder for the field in progress, and the Val fields hold finished values.
	/// </summary>
	public sealed class Constr
	{
		int next;
		/// <summary>
		/// Set only by done(). dispose refuses to run until it is true.
		/// </summary>
		bool isDone;
		genrap.fileformatold.types.document.ReportSchema.Constr rptConstrOrNull;
		genrap.fileformatold.types.datatypes.TreeData.Constr dataConstrOrNull;
		genrap.fileformatold.types.datatypes.TreeDataLimits.Constr dataLimitsConstrOrNull;
		genrap.fileformatold.types.erschema.ODDLCompact.Constr oddlConstrOrNull;
		genrap.fileformatold.types.erschema.ODDLSchema.Constr oddlSchemaConstrOrNull;
		genrap.fileformatold.types.query.RSQueryArgs.Constr argsConstrOrNull;
		genrap.fileformatold.types.query.DataLimit.Constr dataLimitConstrOrNull;
		genrap.fileformatold.types.ufn.DatabaseServerOption.Constr serverConstrOrNull;
		UFNFilePath.Constr ufnFileConstrOrNull;
		genrap.fileformatold.types.document.ReportSchema rptVal;
		genrap.fileformatold.types.datatypes.TreeData dataVal;
		genrap.fileformatold.types.datatypes.TreeDataLimits dataLimitsVal;
		genrap.fileformatold.types.erschema.ODDLCompact oddlVal;
		genrap.fileformatold.types.erschema.ODDLSchema oddlSchemaVal;
		genrap.fileformatold.types.query.RSQueryArgs argsVal;
		genrap.fileformatold.types.query.DataLimit dataLimitVal;
		genrap.fileformatold.types.ufn.DatabaseServerOption serverVal;
		UFNFilePath ufnFileVal;
		/// <summary>
		/// The Val fields are left at their default null. A skipped optional field is also set to
		/// null explicitly in skipNextOptField.
		/// </summary>
		public Constr()
		{
			next=0;
			isDone=false;
			rptConstrOrNull=null;
			dataConstrOrNull=null;
			dataLimitsConstrOrNull=null;
			oddlConstrOrNull=null;
			oddlSchemaConstrOrNull=null;
			argsConstrOrNull=null;
			dataLimitConstrOrNull=null;
			serverConstrOrNull=null;
			ufnFileConstrOrNull=null;
		}
		public schema.runtime.accessors.constructors.UntypedConstr asUntyped()
		{
			return new schema.runtime.accessors.constructors.UntypedConstr(new StructConstrImpl(this));
		}
		/// <summary>
		/// Requires done() first. Handing the values to create runs the required non-null checks
		/// once more on the finished values.
		/// </summary>
		public GenrapGrs dispose()
		{
			schema.runtime.err.SchemaException.ensure(isDone);
			return GenrapGrs.create(rptVal,dataVal,dataLimitsVal,oddlVal,oddlSchemaVal,argsVal,dataLimitVal,serverVal,ufnFileVal);
		}
		class StructConstrImpl
			: schema.runtime.accessors.constructors.StructConstr
		{
			GenrapGrs.Constr self;
			/// <summary>
			/// Finishes the field begun by the previous step, whose index is next-1, by disposing
			/// its child builder into the matching Val field.
			/// </summary>
			void disposePrevious()
			{
				switch(self.next-1)
				{
					// next is 0, so nothing has been started and there is nothing to finish.
					case -1: 
					{
						break;
					}
					
					case 0: 
					{
						// A required field must have a child builder here, because
						// skipNextOptField throws for required indexes.
						schema.runtime.err.SchemaException.ensure(self.rptConstrOrNull!=null);
						self.rptVal=self.rptConstrOrNull.dispose();
						self.rptConstrOrNull=null;
						break;
					}
					
					case 1: 
					{
						schema.runtime.err.SchemaException.ensure(self.dataConstrOrNull!=null);
						self.dataVal=self.dataConstrOrNull.dispose();
						self.dataConstrOrNull=null;
						break;
					}
					
					case 2: 
					{
						// An optional field that was skipped has no child builder, so its Val
						// keeps the null written by the skip.
						if (self.dataLimitsConstrOrNull!=null)
						{
							self.dataLimitsVal=self.dataLimitsConstrOrNull.dispose();
							self.dataLimitsConstrOrNull=null;
						}
						break;
					}
					
					case 3: 
					{
						if (self.oddlConstrOrNull!=null)
						{
							self.oddlVal=self.oddlConstrOrNull.dispose();
							self.oddlConstrOrNull=null;
						}
						break;
					}
					
					case 4: 
					{
						if (self.oddlSchemaConstrOrNull!=null)
						{
							self.oddlSchemaVal=self.oddlSchemaConstrOrNull.dispose();
							self.oddlSchemaConstrOrNull=null;
						}
						break;
					}
					
					case 5: 
					{
						schema.runtime.err.SchemaException.ensure(self.argsConstrOrNull!=null);
						self.argsVal=self.argsConstrOrNull.dispose();
						self.argsConstrOrNull=null;
						break;
					}
					
					case 6: 
					{
						if (self.dataLimitConstrOrNull!=null)
						{
							self.dataLimitVal=self.dataLimitConstrOrNull.dispose();
							self.dataLimitConstrOrNull=null;
						}
						break;
					}
					
					case 7: 
					{
						schema.runtime.err.SchemaException.ensure(self.serverConstrOrNull!=null);
						self.serverVal=self.serverConstrOrNull.dispose();
						self.serverConstrOrNull=null;
						break;
					}
					
					case 8: 
					{
						if (self.ufnFileConstrOrNull!=null)
						{
							self.ufnFileVal=self.ufnFileConstrOrNull.dispose();
							self.ufnFileConstrOrNull=null;
						}
						break;
					}
					
					// Reached when next is already past 9, for example on a further call after all
					// nine indexes have been handled.
					default: 
					{
						throw schema.runtime.err.SchemaException.err();
					}
					
				}
			}
			/// <summary>
			/// First finishes the previous field, then starts a child builder for index next and
			/// advances next through the post-increment. For example, with next at 2 this call
			/// disposes the data builder into dataVal, returns the dataLimits builder and leaves
			/// next at 3.
			/// </summary>
			public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
			{
				this.disposePrevious();
				switch(self.next++)
				{
					case 0: 
					{
						// The child builder is kept in rptConstrOrNull so that the following
						// disposePrevious can finish it, and only its untyped view goes back to
						// the caller.
						return (self.rptConstrOrNull=genrap.fileformatold.types.document.ReportSchema.constructor()).asUntyped();
					}
					
					case 1: 
					{
						return (self.dataConstrOrNull=genrap.fileformatold.types.datatypes.TreeData.constructor()).asUntyped();
					}
					
					case 2: 
					{
						return (self.dataLimitsConstrOrNull=genrap.fileformatold.types.datatypes.TreeDataLimits.constructor()).asUntyped();
					}
					
					case 3: 
					{
						return (self.oddlConstrOrNull=genrap.fileformatold.types.erschema.ODDLCompact.constructor()).asUntyped();
					}
					
					case 4: 
					{
						return (self.oddlSchemaConstrOrNull=genrap.fileformatold.types.erschema.ODDLSchema.constructor()).asUntyped();
					}
					
					case 5: 
					{
						return (self.argsConstrOrNull=genrap.fileformatold.types.query.RSQueryArgs.constructor()).asUntyped();
					}
					
					case 6: 
					{
						return (self.dataLimitConstrOrNull=genrap.fileformatold.types.query.DataLimit.constructor()).asUntyped();
					}
					
					case 7: 
					{
						return (self.serverConstrOrNull=genrap.fileformatold.types.ufn.DatabaseServerOption.constructor()).asUntyped();
					}
					
					case 8: 
					{
						return (self.ufnFileConstrOrNull=UFNFilePath.constructor()).asUntyped();
					}
					
					default: 
					{
						throw schema.runtime.err.SchemaException.err();
					}
					
				}
			}
			/// <summary>
			/// Skips only the optional indexes 2, 3, 4, 6 and 8. For a required index the default
			/// case throws, but next has already been incremented by then.
			/// </summary>
			public virtual void skipNextOptField()
			{
				this.disposePrevious();
				switch(self.next++)
				{
					case 2: 
					{
						self.dataLimitsVal=null;
						break;
					}
					
					case 3: 
					{
						self.oddlVal=null;
						break;
					}
					
					case 4: 
					{
						self.oddlSchemaVal=null;
						break;
					}
					
					case 6: 
					{
						self.dataLimitVal=null;
						break;
					}
					
					case 8: 
					{
						self.ufnFileVal=null;
						break;
					}
					
					default: 
					{
						throw schema.runtime.err.SchemaException.err();
					}
					
				}
			}
			/// <summary>
			/// No field has a default value, so a default skip is always an error.
			/// </summary>
			public virtual void skipNextDefField()
			{
				throw schema.runtime.err.SchemaException.err();
			}
			/// <summary>
			/// Allowed once, and only after all nine indexes are handled (next == 9). The final
			/// disposePrevious finishes index 8. A full run is nine nextFieldConstr or
			/// skipNextOptField calls, then done, then dispose.
			/// </summary>
			public virtual void done()
			{
				schema.runtime.err.SchemaException.ensure(!self.isDone);
				schema.runtime.err.SchemaException.ensure(self.next==9);
				this.disposePrevious();
				self.isDone=true;
			}
			/// <summary>
			/// Shares state with the outer Constr through self, so this view and Constr.dispose see
			/// the same fields.
			/// </summary>
			public StructConstrImpl(GenrapGrs.Constr a)
			{
				self=a;
			}
		}
	}
	#pragma warning restore 109
}
} //namespace genrap.fileformatold
