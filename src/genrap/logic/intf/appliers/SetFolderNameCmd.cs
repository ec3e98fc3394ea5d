/*
 * Pairs a UFFolder with a string name as an immutable value. create and both setters reject null
 * and build new instances, carrying the other field over from the current one. Equality checks the
 * folder through its eq method and the name through StringImpl.equals. The hash mixes both fields
 * and is cached in the hash field after the first call.
 */
namespace genrap.logic.intf.appliers
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using java.lang;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using genrap.ufn.intf.types;

	public class SetFolderNameCmd : ImmObject
	{
	
		private const int TYPE_HASH = 1149380927;

		/// <summary>
		/// hashCode jest liczony lazy, gdy wynosi 0
		/// jest to przepisane na TYPE_HASH
		/// </summary>
		private int hash;

		private readonly UFFolder folder;

		private readonly string name;

		/// <summary>
		/// Private, so both fields have passed the null checks in create or a setter. GetHashCode
		/// relies on this when it calls into folder and name without testing them.
		/// </summary>
		private SetFolderNameCmd(UFFolder folder, string name)
		{
			this.hash = 0;
			this.folder = folder;
			this.name = name;
		}

		public static SetFolderNameCmd create(UFFolder folder, string name)
		{
			SchemaException.ensure((folder != null));
			SchemaException.ensure((name != null));
			return new SetFolderNameCmd(folder, name);
		}

		public virtual UFFolder getFolder()
		{
			return folder;
		}

		public virtual string getName()
		{
			return name;
		}

		public virtual SetFolderNameCmd setFolder(UFFolder folder)
		{
			SchemaException.ensure((folder != null));
			return new SetFolderNameCmd(folder, name);
		}

		/// <summary>
		/// Returns a new command with this folder and the given name. This instance keeps its old
		/// name and its cached hash.
		/// </summary>
		public virtual SetFolderNameCmd setName(string name)
		{
			SchemaException.ensure((name != null));
			return new SetFolderNameCmd(folder, name);
		}

		public override bool Equals(object obj)
		{
			return (obj is SetFolderNameCmd && eq((SetFolderNameCmd)obj));
		}

		public virtual bool eq(SetFolderNameCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return (eqFolder(this, obj) && eqName(this, obj));
		}

		private static bool eqFolder(SetFolderNameCmd o1, SetFolderNameCmd o2)
		{
			UFFolder v1 = o1.getFolder();
			UFFolder v2 = o2.getFolder();
			return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
		}

		/// <summary>
		/// Names are compared by content through StringImpl.equals rather than by reference.
		/// </summary>
		private static bool eqName(SetFolderNameCmd o1, SetFolderNameCmd o2)
		{
			string v1 = o1.getName();
			string v2 = o2.getName();
			return (v1 == null ? v2 == null : (v2 != null && StringImpl.equals(v1, (object)v2)));
		}

		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("folder=");
			buf.append((object)getFolder());
			buf.append(", ");
			buf.append("name=");
			// The name is appended as plain text, so a name of Reports prints as {folder=...,
			// name=Reports}, with no quotes.
			buf.append(getName());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// The folder hash and the name hash are each offset by their own constant before
				// the XOR, since addition binds first. A zero total is replaced with TYPE_HASH.
				int v = TYPE_HASH;
				v = v ^ folder.GetHashCode() + 1701537214;
				v = v ^ StringImpl.hashCode(name) + -605825061;
				this.hash = (v != 0 ? v : TYPE_HASH);
			}
			return hash;
		}

		/// <summary>
		/// Public shallow copy that hides object.MemberwiseClone. The folder and name references
		/// and the cached hash are copied unchanged.
		/// </summary>
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}

}
