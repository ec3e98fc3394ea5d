/*
 * Holds one chart series as an immutable record of three required values: an expression, a name
 * and a color. Changes are made by the set methods, which return a new record with one value
 * replaced. The nested Constr builds a record one field at a time in the fixed order expr, name,
 * color: its FieldConstr hands out a sub-constructor for each field and collects that field's
 * finished value when the next step is taken. FieldTraverser walks a finished record in the same
 * index order, so field indexes 0, 1 and 2 must agree between building, traversal and the default
 * check.
 */
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformatold.types.document;

namespace genrap.fileformatold.types.document
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSChartSerie : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSChartSerie));
		public const string TYPE_NAME = "RSChartSerie";
		/// <summary>
		/// Seed for the hash, and the value stored instead when the mixed hash comes out as zero.
		/// </summary>
		private const int TYPE_HASH = -1650561697;
		/// <summary>
		/// Cached hash code; zero means it has not been computed yet.
		/// </summary>
		private int hash;
		private readonly Expr expr;
		private readonly string name;
		private readonly RSChartSerieColor color;
		/// <summary>
		/// Color used when the builder skips the color field, and the value isDefault compares
		/// against.
		/// </summary>
		private static readonly RSChartSerieColor DEFAULT_COLOR_VALUE = RSChartSerieColor.createDefault();
		private RSChartSerie(Expr expr, string name, RSChartSerieColor color)
		{
			hash = 0;
			this.expr = expr;
			this.name = name;
			this.color = color;
		}

		/// <summary>
		/// The only public way to make a record; each value is required and a null fails the ensure
		/// check before anything is built.
		/// </summary>
		public static RSChartSerie create(Expr expr,string name,RSChartSerieColor color)
		{
			schema.runtime.err.SchemaException.ensure(expr!=null);
			schema.runtime.err.SchemaException.ensure(name!=null);
			schema.runtime.err.SchemaException.ensure(color!=null);
			return new RSChartSerie(expr,name,color);
		}

		public virtual Expr getExpr()
		{
			return expr;
		}

		public virtual string getName()
		{
			return name;
		}

		public virtual RSChartSerieColor getColor()
		{
			return color;
		}

		/// <summary>
		/// Like the other setters, this leaves the current record untouched and copies the two
		/// other fields into a new one, so the hash cache starts again at zero.
		/// </summary>
		public virtual RSChartSerie setExpr(Expr expr)
		{
			schema.runtime.err.SchemaException.ensure(expr!=null);
			return new RSChartSerie(expr,name,color);
		}

		public virtual RSChartSerie setName(string name)
		{
			schema.runtime.err.SchemaException.ensure(name!=null);
			return new RSChartSerie(expr,name,color);
		}

		public virtual RSChartSerie setColor(RSChartSerieColor color)
		{
			schema.runtime.err.SchemaException.ensure(color!=null);
			return new RSChartSerie(expr,name,color);
		}

		public override bool Equals(object obj)
		{
			if(!(obj is RSChartSerie) || !eq((RSChartSerie)obj))
			{
				return false;
			}



			else
			{
				return true;
			}
		}

		/// <summary>
		/// Records are equal when all three fields are equal, with expr and color compared through
		/// their own eq and name compared as a string; a null argument gives false rather than
		/// failing.
		/// </summary>
		public virtual bool eq(RSChartSerie obj)
		{
			if(obj==null)
			{
				return false;
			}



			else if((object)this==(object)obj)
			{
				return true;
			}



			else if(!eqExpr(this,obj) || !eqName(this,obj) || !eqColor(this,obj))
			{
				return false;
			}



			else
			{
				return true;
			}
		}

		/// <summary>
		/// Two null values count as equal and a null against a non-null value as unequal; eqName
		/// and eqColor follow the same pattern.
		/// </summary>
		private static bool eqExpr(RSChartSerie o1,RSChartSerie o2)
		{
			Expr o11=o1.getExpr();
			Expr o22=o2.getExpr();
			if(o11==null)
			{
				return o22==null;
			}


			else if(o22==null || !o11.eq(o22))
			{
				return false;
			}



			else
			{
				return true;
			}
		}

		private static bool eqName(RSChartSerie o1,RSChartSerie o2)
		{
			string o11=o1.getName();
			string o22=o2.getName();
			if(o11==null)
			{
				return o22==null;
			}


			else if(o22==null || !StringImpl.equals(o11,(object)o22))
			{
				return false;
			}



			else
			{
				return true;
			}
		}

		private static bool eqColor(RSChartSerie o1,RSChartSerie o2)
		{
			RSChartSerieColor o11=o1.getColor();
			RSChartSerieColor o22=o2.getColor();
			if(o11==null)
			{
				return o22==null;
			}


			else if(o22==null || !o11.eq(o22))
			{
				return false;
			}



			else
			{
				return true;
			}
		}

		public override string ToString()
		{
			java.lang.StringBuffer sb=new java.lang.StringBuffer();
			sb.append("{");
			sb.append("expr=");
			sb.append((object)getExpr());
			sb.append(", ");
			sb.append("name=");
			sb.append(getName());
			sb.append(", ");
			sb.append("color=");
			sb.append((object)getColor());
			sb.append("}");
			return sb.ToString();
		}

		/// <summary>
		/// Computed once and cached. Each field's hash is offset by its own constant and XORed into
		/// TYPE_HASH. If the result is exactly zero, TYPE_HASH is stored instead, because zero in
		/// hash means not computed.
		/// </summary>
		public override int GetHashCode()
		{
			if(hash==(0))
			{
				int hc=TYPE_HASH;
				hc^=getExpr().GetHashCode()+-606070971;
				hc^=StringImpl.hashCode(getName())+-605825061;
				hc^=getColor().GetHashCode()+-1610449901;
				hash=hc!=(0) ? hc : TYPE_HASH;
			}
			return hash;
		}

		/// <summary>
		/// Exposes the fields by index: 0 is expr, 1 is name, 2 is color.
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser((schema.runtime.accessors.traversers.StructTraverser)new RSChartSerie.FieldTraverser(this));
		}

		[JavaFlags(25)]
		public static RSChartSerie.Constr constructor()
		{
			return new RSChartSerie.Constr();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to build. After a step for field k it is k+1, and done
			/// requires it to be 3.
			/// </summary>
			private int next;
			private bool isDone;
			private Expr.Constr exprConstrOrNull;
			private schema.runtime.accessors.constructors.SimpleConstr nameConstrOrNull;
			private RSChartSerieColor.Constr colorConstrOrNull;
			private Expr exprVal;
			private string nameVal;
			private RSChartSerieColor colorVal;
			[JavaFlags(2)]
			public Constr()
			{
				next=0;
				isDone=false;
				exprConstrOrNull=null;
				nameConstrOrNull=null;
				colorConstrOrNull=null;
			}

			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr((schema.runtime.accessors.constructors.StructConstr)new RSChartSerie.Constr.FieldConstr(this));
			}

			/// <summary>
			/// Valid only after done; create then checks again that all three values were set.
			/// </summary>
			public virtual RSChartSerie dispose()
			{
				schema.runtime.err.SchemaException.ensure(isDone);
				return RSChartSerie.create(exprVal,nameVal,colorVal);
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return (string)(ObjectImpl.jloToString(this));
			}

			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[InnerAttribute()]
			public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
			{
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private RSChartSerie.Constr owner;
				/// <summary>
				/// Collects the value of the field started by the previous step, found from next-1;
				/// -1 means no field has been started yet.
				/// </summary>
				private void disposePrevious()
				{
					switch(owner.next-1)
					{
						case -1:
						{
							break;
						}

						case 0:
						{
							schema.runtime.err.SchemaException.ensure(owner.exprConstrOrNull!=null);
							owner.exprVal=owner.exprConstrOrNull.dispose();
							owner.exprConstrOrNull=null;
							break;
						}

						case 1:
						{
							schema.runtime.err.SchemaException.ensure(owner.nameConstrOrNull!=null);
							owner.nameVal=owner.nameConstrOrNull.dispose().asString();
							owner.nameConstrOrNull=null;
							break;
						}

						// The color sub-constructor may be null because skipNextDefField sets
						// colorVal directly without creating one.
						case 2:
						{
							if(owner.colorConstrOrNull!=null)
							{
								owner.colorVal=owner.colorConstrOrNull.dispose();
								owner.colorConstrOrNull=null;
							}


							break;
						}

						default:
						{
							throw schema.runtime.err.SchemaException.err();
						}

					}
				}

				/// <summary>
				/// Finishes the previous field and then starts the next one. Example: the first
				/// call returns an expr constructor with next 0 to 1; the second collects exprVal
				/// and returns a name constructor with next 1 to 2.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					switch(owner.next++)
					{
						case 0:
						{
							owner.exprConstrOrNull=Expr.constructor();
							return owner.exprConstrOrNull.asUntyped();
						}

						case 1:
						{
							owner.nameConstrOrNull=schema.runtime.accessors.constructors.SimpleConstr.create();
							return new schema.runtime.accessors.constructors.UntypedConstr(owner.nameConstrOrNull);
						}

						case 2:
						{
							owner.colorConstrOrNull=RSChartSerieColor.constructor();
							return owner.colorConstrOrNull.asUntyped();
						}

						default:
						{
							throw schema.runtime.err.SchemaException.err();
						}

					}
				}

				/// <summary>
				/// Throws for every index because no field of this record is optional; next is
				/// still advanced first.
				/// </summary>
				public virtual void skipNextOptField()
				{
					disposePrevious();
					switch(owner.next++)
					{
						default:
						{
							throw schema.runtime.err.SchemaException.err();
						}

					}
				}

				/// <summary>
				/// Only the color field, index 2, may be skipped, and it then takes
				/// DEFAULT_COLOR_VALUE; skipping any other index throws. For example, after expr
				/// and name, this call collects nameVal and moves next from 2 to 3.
				/// </summary>
				public virtual void skipNextDefField()
				{
					disposePrevious();
					switch(owner.next++)
					{
						case 2:
						{
							owner.colorVal=RSChartSerie.DEFAULT_COLOR_VALUE;
							break;
						}

						default:
						{
							throw schema.runtime.err.SchemaException.err();
						}

					}
				}

				/// <summary>
				/// Needs all three fields to have been started or skipped. The final
				/// disposePrevious collects the last field, which is a no-op when color was
				/// skipped.
				/// </summary>
				public virtual void done()
				{
					schema.runtime.err.SchemaException.ensure(!owner.isDone);
					schema.runtime.err.SchemaException.ensure(owner.next==3);
					disposePrevious();
					owner.isDone=true;
				}

				public FieldConstr(RSChartSerie.Constr a)
				{
					owner=a;
					if((a)==null)
					{
						ObjectImpl.getClass(a);
					}

				}

				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{
					return (string)(ObjectImpl.jloToString(this));
				}

			}

		}

		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[InnerAttribute()]
		public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
		{
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private RSChartSerie owner;
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
			{
				switch(fieldIndex)
				{
					case 0:
					{
						return owner.getExpr().traverser();
					}

					case 1:
					{
						return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(owner.getName()));
					}

					case 2:
					{
						return owner.getColor().traverser();
					}

					default:
					{
						throw schema.runtime.err.SchemaException.err();
					}

				}
			}

			/// <summary>
			/// Only the color field has a default; it counts as default when it is eq to
			/// DEFAULT_COLOR_VALUE, and every other index reports false.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				switch(fieldIndex)
				{
					case 2:
					{
						if(RSChartSerie.DEFAULT_COLOR_VALUE==null)
						{
							return owner.getColor()==null;
						}


						else if(owner.getColor()==null || !RSChartSerie.DEFAULT_COLOR_VALUE.eq(owner.getColor()))
						{
							return false;
						}



						return true;
					}

					default:
					{
						return false;
					}

				}
			}

			public FieldTraverser(RSChartSerie a)
			{
				owner=a;
				if((a)==null)
				{
					ObjectImpl.getClass(a);
				}

			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return (string)(ObjectImpl.jloToString(this));
			}

		}

	}

}
