/*
 * Holds an immutable pair of non-null strings, provider and datasource, and lets the schema
 * runtime both build and read it. A value can come straight from create, or it can be built step
 * by step: constructor() returns a Constr, and its FieldConstr hands out one SimpleConstr per
 * field in a fixed order. Each field is turned into a string when the next one is requested or
 * when done() runs, and Constr.dispose() then builds the result through create. FieldTraverser
 * works the other way and reads the fields as string values by index 0 and 1. Setters return new
 * instances, and equality, hashing and ToString cover exactly the two fields.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformatold.types.ufn
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class OracleDotnetOleDbDatabaseServerDescriptor : ImmObject
	{
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to open: 0 before any field, 1 after provider is opened, 2
			/// after datasource. disposePrevious reads next - 1 as the field still waiting to be
			/// converted.
			/// </summary>
			private int next;

			/// <summary>
			/// Set only by FieldConstr.done(); dispose() refuses to build a value before then.
			/// </summary>
			private bool isDone;

			/// <summary>
			/// Builder for the provider field while it is open; it is set back to null once its
			/// value has moved into providerVal.
			/// </summary>
			private SimpleConstr providerConstrOrNull;

			private SimpleConstr datasourceConstrOrNull;

			/// <summary>
			/// Finished string values, filled in by disposePrevious and read by dispose().
			/// </summary>
			private string providerVal;

			private string datasourceVal;

			[JavaFlags(2)]
			public Constr()
			{
				next = 0;
				isDone = false;
				providerConstrOrNull = null;
				datasourceConstrOrNull = null;
			}

			/// <summary>
			/// The FieldConstr wraps this same Constr, so all progress made through the untyped
			/// view lands in these fields, where dispose() can read it.
			/// </summary>
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldConstr(this));
			}

			/// <summary>
			/// Fails unless done() has run; create then checks again that both collected values are
			/// non-null.
			/// </summary>
			public virtual OracleDotnetOleDbDatabaseServerDescriptor dispose()
			{
				SchemaException.ensure(isDone);
				return OracleDotnetOleDbDatabaseServerDescriptor.create(providerVal, datasourceVal);
			}

			/// <summary>
			/// Shallow copy: a copy taken in the middle of a build shares any open SimpleConstr
			/// with the original.
			/// </summary>
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;"), JavaFlags(32), InnerAttribute()]
			public class FieldConstr : StructConstr
			{
				[JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
				private Constr owner;

				/// <summary>
				/// Finalizes the field opened by the previous call. With next = 1, case 0 disposes
				/// the provider builder into providerVal and drops it. With next = 2, case 1 does
				/// the same for datasource. With next = 0 nothing has been opened yet. Any other
				/// value throws.
				/// </summary>
				private void disposePrevious()
				{
					switch (owner.next - 1)
					{
					case -1:
						break;
					case 0:
						SchemaException.ensure((object)owner.providerConstrOrNull != null);
						owner.providerVal = owner.providerConstrOrNull.dispose().asString();
						owner.providerConstrOrNull = null;
						break;
					case 1:
						SchemaException.ensure((object)owner.datasourceConstrOrNull != null);
						owner.datasourceVal = owner.datasourceConstrOrNull.dispose().asString();
						owner.datasourceConstrOrNull = null;
						break;
					default:
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// Call once per field, in declaration order. From a fresh Constr, the first call
				/// opens provider and sets next to 1. The second finalizes provider, opens
				/// datasource and sets next to 2. A third finalizes datasource and then throws,
				/// because index 2 has no field.
				/// </summary>
				[JavaFlags(0)]
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					int next;
					// Post-increment: the switch uses the old index, while owner.next already
					// points past it.
					owner.next = (next = owner.next) + 1;
					switch (next)
					{
					case 0:
						owner.providerConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(owner.providerConstrOrNull);
					case 1:
						owner.datasourceConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(owner.datasourceConstrOrNull);
					default:
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// Both fields are required, so skipping one throws; the pending field is still
				/// finalized and next is advanced first.
				/// </summary>
				[JavaFlags(0)]
				public virtual void skipNextOptField()
				{
					disposePrevious();
					owner.next = owner.next + 1;
					throw SchemaException.err();
				}

				/// <summary>
				/// No field has a default (isDefault returns false), so this throws on every call.
				/// </summary>
				[JavaFlags(0)]
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// Closes the build. It requires that done() has not run yet and that both fields
				/// are open (next == 2), then finalizes datasource, the one still pending.
				/// Constr.dispose() can succeed only after this.
				/// </summary>
				[JavaFlags(0)]
				public virtual void done()
				{
					bool flag = true;
					// isDone XOR true equals !isDone, so a second done() fails here.
					SchemaException.ensure(owner.isDone ^ flag);
					SchemaException.ensure(owner.next == 2);
					disposePrevious();
					owner.isDone = true;
				}

				public FieldConstr(Constr constr)
				{
					owner = constr;
					if (constr == null)
					{
						ObjectImpl.getClass(constr);
					}
				}

				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}

		[InnerAttribute()]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;"), JavaFlags(32)]
		public class FieldTraverser : StructTraverser
		{
			[JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
			private OracleDotnetOleDbDatabaseServerDescriptor descriptor;

			/// <summary>
			/// Index 0 maps to provider and 1 to datasource, the same order FieldConstr uses when
			/// building; any other index throws.
			/// </summary>
			[JavaFlags(0)]
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				int num = fieldIndex;
				switch (num)
				{
				case 0:
					return new SchemaTraverser(SimpleVal.createString(descriptor.getProvider()));
				case 1:
					return new SchemaTraverser(SimpleVal.createString(descriptor.getDatasource()));
				default:
					throw SchemaException.err();
				}
			}

			/// <summary>
			/// No field has a default value, whatever the index.
			/// </summary>
			[JavaFlags(0)]
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			public FieldTraverser(OracleDotnetOleDbDatabaseServerDescriptor value)
			{
				descriptor = value;
				if (value == null)
				{
					ObjectImpl.getClass(value);
				}
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		/// <summary>
		/// Schema descriptor for this type, built once when the class is initialized.
		/// </summary>
		public static readonly Schema SCHEMA = new Schema(typeof(OracleDotnetOleDbDatabaseServerDescriptor));

		public const string TYPE_NAME = "OracleDotnetOleDbDatabaseServerDescriptor";

		private const int TYPE_HASH = 1522628545;

		/// <summary>
		/// Cached hash; 0 means it has not been computed yet.
		/// </summary>
		private int hash;

		private readonly string provider;

		private readonly string datasource;

		/// <summary>
		/// Makes no null checks; create and the setters check first, so both fields stay non-null.
		/// </summary>
		[JavaFlags(2)]
		private OracleDotnetOleDbDatabaseServerDescriptor(string provider, string datasource)
		{
			hash = 0;
			this.provider = provider;
			this.datasource = datasource;
		}

		/// <summary>
		/// Both arguments must be non-null, or SchemaException.ensure fails.
		/// </summary>
		public static OracleDotnetOleDbDatabaseServerDescriptor create(string provider, string datasource)
		{
			SchemaException.ensure(provider != null);
			SchemaException.ensure(datasource != null);
			return new OracleDotnetOleDbDatabaseServerDescriptor(provider, datasource);
		}

		public virtual string getProvider()
		{
			return provider;
		}

		public virtual string getDatasource()
		{
			return datasource;
		}

		/// <summary>
		/// Returns a new instance with provider replaced; this instance and its cached hash stay
		/// unchanged.
		/// </summary>
		public virtual OracleDotnetOleDbDatabaseServerDescriptor setProvider(string provider)
		{
			SchemaException.ensure(provider != null);
			return new OracleDotnetOleDbDatabaseServerDescriptor(provider, datasource);
		}

		public virtual OracleDotnetOleDbDatabaseServerDescriptor setDatasource(string datasource)
		{
			SchemaException.ensure(datasource != null);
			return new OracleDotnetOleDbDatabaseServerDescriptor(provider, datasource);
		}

		public override bool Equals(object obj)
		{
			// Null and instances of other types compare unequal before eq runs.
			return obj is OracleDotnetOleDbDatabaseServerDescriptor && eq((OracleDotnetOleDbDatabaseServerDescriptor)obj);
		}

		/// <summary>
		/// The same reference returns true at once; otherwise both fields must match by
		/// StringImpl.equals.
		/// </summary>
		public virtual bool eq(OracleDotnetOleDbDatabaseServerDescriptor obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			return eqProvider(this, obj) && eqDatasource(this, obj);
		}

		private static bool eqProvider(OracleDotnetOleDbDatabaseServerDescriptor o1, OracleDotnetOleDbDatabaseServerDescriptor o2)
		{
			string provider = o1.getProvider();
			string provider2 = o2.getProvider();
			if (provider == null)
			{
				return provider2 == null;
			}
			if (provider2 == null)
			{
				return false;
			}
			return StringImpl.equals(provider, provider2);
		}

		private static bool eqDatasource(OracleDotnetOleDbDatabaseServerDescriptor o1, OracleDotnetOleDbDatabaseServerDescriptor o2)
		{
			string datasource = o1.getDatasource();
			string datasource2 = o2.getDatasource();
			if (datasource == null)
			{
				return datasource2 == null;
			}
			if (datasource2 == null)
			{
				return false;
			}
			return StringImpl.equals(datasource, datasource2);
		}

		/// <summary>
		/// For provider P and datasource D this gives {provider=P, datasource=D}.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append("{");
			buffer.append("provider=");
			buffer.append(getProvider());
			buffer.append(", ");
			buffer.append("datasource=");
			buffer.append(getDatasource());
			buffer.append("}");
			return buffer.ToString();
		}

		/// <summary>
		/// Computed lazily and cached in hash. TYPE_HASH is XORed with each field's string hash
		/// plus a fixed offset for that field. If the XOR comes out 0, TYPE_HASH is stored instead,
		/// because 0 marks the cache as empty and would force a recompute on every call.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int num = TYPE_HASH;
				num ^= StringImpl.hashCode(provider) + 1808087873;
				num ^= StringImpl.hashCode(datasource) + 94146965;
				hash = ((num != 0) ? num : TYPE_HASH);
			}
			return hash;
		}

		/// <summary>
		/// Each call returns a new traverser over this instance's fields.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FieldTraverser(this));
		}

		/// <summary>
		/// Starts a step-by-step build; see Constr for the call order.
		/// </summary>
		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}

		/// <summary>
		/// Shallow copy; the fields are immutable strings, so the copy equals the original and
		/// carries over its cached hash.
		/// </summary>
		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
