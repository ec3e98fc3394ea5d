// Schema runtime: the named immediate types the generated variant initialisers register in their schema (Schema.addImm / addImmOf / getImmDefinition, Variant.find).
using System.Collections.Generic;

namespace schema.runtime.types
{
	/// <summary>An immediate type known to a schema by its name: a simple type, or a variant with its arguments.</summary>
	public class ImmType
	{
		private readonly string name;

		public ImmType(string name)
		{
			this.name = name;
		}

		public virtual string getName()
		{
			return name;
		}

		public override string ToString()
		{
			return name;
		}
	}

	/// <summary>
	/// One variant of a generated variant type: its label, the name of its generated class, the
	/// schema it belongs to and its arguments.
	/// </summary>
	public class Variant : ImmType
	{
		/// <summary>One argument of a variant: its simple type, its schema-side value and the labels it stands for.</summary>
		public class Arg
		{
			private readonly simple.SimpleType type;
			private readonly string value;
			private readonly string[] labels;

			public Arg(simple.SimpleType type, string value, string[] labels)
			{
				this.type = type;
				this.value = value;
				this.labels = labels;
			}

			public virtual simple.SimpleType getType()
			{
				return type;
			}

			public virtual string getValue()
			{
				return value;
			}

			public virtual string[] getLabels()
			{
				return labels;
			}
		}

		private readonly string label;
		private readonly Schema owner;
		private readonly java.util.List args;

		private Variant(string label, string typeName, Schema owner, java.util.List args) : base(typeName)
		{
			this.label = label;
			this.owner = owner;
			this.args = args;
		}

		/// <summary>The variant labelled label (class typeName) of the schema owner, with its arguments.</summary>
		public static Variant find(string label, string typeName, Schema owner, java.util.List args)
		{
			return new Variant(label, typeName, owner, args);
		}

		public virtual string getLabel()
		{
			return label;
		}

		public virtual Schema getOwner()
		{
			return owner;
		}

		public virtual java.util.List getArgs()
		{
			return args;
		}
	}

	public partial class Schema
	{
		private Dictionary<string, ImmType> imms;

		/// <summary>Registers the immediate type t under its own name.</summary>
		public virtual void addImm(ImmType t)
		{
			addImmOf(t.getName(), t);
		}

		/// <summary>Registers the immediate type t under the label name.</summary>
		public virtual void addImmOf(string name, ImmType t)
		{
			lock (this)
			{
				if (imms == null)
					imms = new Dictionary<string, ImmType>();
				imms[name] = t;
			}
		}

		/// <summary>The immediate type registered under name; a type never registered is known by its name alone.</summary>
		public virtual ImmType getImmDefinition(string name)
		{
			lock (this)
			{
				ImmType t;
				if (imms != null && imms.TryGetValue(name, out t))
					return t;
			}
			return new ImmType(name);
		}
	}
}
