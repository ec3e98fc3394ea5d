/*
 * Holds an immutable Oracle server setting made of a descriptor, a user name, an optional password
 * and a set of SQL commands, with value equality and a cached hash. Each set method returns a new
 * instance and leaves the receiver unchanged. Constr builds an instance field by field. A caller
 * asks FieldConstr for each field's sub-constructor in order 0 to 3, may skip the password, then
 * calls done and dispose. FieldTraverser walks an existing instance using the same field indices.
 */
using System.ComponentModel;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.ufn
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class OracleDatabaseServer : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(OracleDatabaseServer));
		public const string TYPE_NAME = "OracleDatabaseServer";
		private const int TYPE_HASH = 1862757852;
		/// <summary>
		/// Cached hash code, where 0 means not yet computed; because every other field is readonly,
		/// a cached value stays valid for the instance's lifetime.
		/// </summary>
		private int hash;
		private readonly OracleDatabaseServerDescriptor descriptor;
		private readonly string user;
		private readonly string password;
		private readonly SQLCommands commands;
		/// <summary>
		/// Performs no checks itself: create and the set methods check their arguments, and pass on
		/// fields that were already checked, before calling it, so descriptor, user and commands
		/// are non-null in every instance they make.
		/// </summary>
		private OracleDatabaseServer(OracleDatabaseServerDescriptor descriptor, string user, string password, SQLCommands commands)
		{
			hash = 0;
			this.descriptor = descriptor;
			this.user = user;
			this.password = password;
			this.commands = commands;
		}

		/// <summary>
		/// Only the password may be null; a null descriptor, user or commands fails
		/// SchemaException.ensure before any instance is made.
		/// </summary>
		public static OracleDatabaseServer create(OracleDatabaseServerDescriptor descriptor, string user, string passwordOrNull, SQLCommands commands)
		{
			SchemaException.ensure(descriptor != null);
			SchemaException.ensure(user != null);
			SchemaException.ensure(commands != null);
			return new OracleDatabaseServer(descriptor, user, passwordOrNull, commands);
		}

		public virtual OracleDatabaseServerDescriptor getDescriptor()
		{
			return descriptor;
		}

		public virtual string getUser()
		{
			return user;
		}

		/// <summary>
		/// Returns null when the instance was made without a password.
		/// </summary>
		public virtual string tryGetPassword()
		{
			return password;
		}

		public virtual SQLCommands getCommands()
		{
			return commands;
		}

		/// <summary>
		/// Copies the other three fields into a new instance; the receiver keeps its old
		/// descriptor, as with every set method here.
		/// </summary>
		public virtual OracleDatabaseServer setDescriptor(OracleDatabaseServerDescriptor descriptor)
		{
			SchemaException.ensure(descriptor != null);
			return new OracleDatabaseServer(descriptor, user, password, commands);
		}

		public virtual OracleDatabaseServer setUser(string user)
		{
			SchemaException.ensure(user != null);
			return new OracleDatabaseServer(descriptor, user, password, commands);
		}

		/// <summary>
		/// Unlike the other setters this one accepts null, which clears the password in the
		/// returned copy.
		/// </summary>
		public virtual OracleDatabaseServer setPassword(string passwordOrNull)
		{
			return new OracleDatabaseServer(descriptor, user, passwordOrNull, commands);
		}

		public virtual OracleDatabaseServer setCommands(SQLCommands commands)
		{
			SchemaException.ensure(commands != null);
			return new OracleDatabaseServer(descriptor, user, password, commands);
		}

		public override bool Equals(object obj)
		{
			return obj is OracleDatabaseServer && eq((OracleDatabaseServer)obj);
		}

		/// <summary>
		/// A reference match returns true at once; otherwise all four fields must match, with
		/// descriptor and commands compared through their own eq and the strings through
		/// StringImpl.equals.
		/// </summary>
		public virtual bool eq(OracleDatabaseServer obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			return eqDescriptor(this, obj) && eqUser(this, obj) && eqPassword(this, obj) && eqCommands(this, obj);
		}

		private static bool eqDescriptor(OracleDatabaseServer o1, OracleDatabaseServer o2)
		{
			OracleDatabaseServerDescriptor first = o1.getDescriptor();
			OracleDatabaseServerDescriptor second = o2.getDescriptor();
			return first == null ? second == null : second != null && first.eq(second);
		}

		private static bool eqUser(OracleDatabaseServer o1, OracleDatabaseServer o2)
		{
			string first = o1.getUser();
			string second = o2.getUser();
			return first == null ? second == null : second != null && StringImpl.equals(first, second);
		}

		/// <summary>
		/// Password is the one field that may be null, so two missing passwords compare equal while
		/// a missing and a present one differ.
		/// </summary>
		private static bool eqPassword(OracleDatabaseServer o1, OracleDatabaseServer o2)
		{
			string first = o1.tryGetPassword();
			string second = o2.tryGetPassword();
			return first == null ? second == null : second != null && StringImpl.equals(first, second);
		}

		private static bool eqCommands(OracleDatabaseServer o1, OracleDatabaseServer o2)
		{
			SQLCommands first = o1.getCommands();
			SQLCommands second = o2.getCommands();
			return first == null ? second == null : second != null && first.eq(second);
		}

		/// <summary>
		/// Writes every field, the password included, in the form {descriptor=..., user=...,
		/// password=..., commands=...}.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append("{");
			buffer.append("descriptor=");
			buffer.append(getDescriptor());
			buffer.append(", ");
			buffer.append("user=");
			buffer.append(getUser());
			buffer.append(", ");
			buffer.append("password=");
			buffer.append(tryGetPassword());
			buffer.append(", ");
			buffer.append("commands=");
			buffer.append(getCommands());
			buffer.append("}");
			return buffer.ToString();
		}

		/// <summary>
		/// Computed on the first call: the result starts from TYPE_HASH and XORs in each field's
		/// hash plus a fixed per-field offset, so instances that are equal under eq get equal
		/// hashes. A null password contributes the offset alone.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int result = TYPE_HASH;
				result ^= descriptor.GetHashCode() + 1452143807;
				result ^= StringImpl.hashCode(user) + -605599461;
				result ^= password != null ? StringImpl.hashCode(password) + -282398741 : -282398741;
				result ^= commands.GetHashCode() + -2101919784;
				// A result of exactly 0 is replaced by TYPE_HASH, because 0 marks the hash as not
				// computed and would force recomputation on every call.
				hash = result != 0 ? result : TYPE_HASH;
			}
			return hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new OracleDatabaseServer.FieldTraverser(this));
		}

		[JavaFlags(25)]
		public static OracleDatabaseServer.Constr constructor()
		{
			return new OracleDatabaseServer.Constr();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Mutable builder driven through FieldConstr; done may run only once, since it checks and
		/// then sets isDone.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to start, from 0 to 4; field next - 1 is the one currently
			/// under construction.
			/// </summary>
			private int next;
			private bool isDone;
			/// <summary>
			/// Sub-constructor of a field in progress: it is set when the field starts and cleared
			/// back to null once its value is taken.
			/// </summary>
			private OracleDatabaseServerDescriptor.Constr descriptorConstrOrNull;
			private SimpleConstr userConstrOrNull;
			private SimpleConstr passwordConstrOrNull;
			private SQLCommands.Constr commandsConstrOrNull;
			private OracleDatabaseServerDescriptor descriptorVal;
			private string userVal;
			private string passwordVal;
			private SQLCommands commandsVal;

			[JavaFlags(2)]
			public Constr()
			{
				next = 0;
				isDone = false;
				descriptorConstrOrNull = null;
				userConstrOrNull = null;
				passwordConstrOrNull = null;
				commandsConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new OracleDatabaseServer.Constr.FieldConstr(this));
			}

			/// <summary>
			/// Requires done to have run; create then checks again that descriptor, user and
			/// commands were supplied.
			/// </summary>
			public virtual OracleDatabaseServer dispose()
			{
				SchemaException.ensure(isDone);
				return OracleDatabaseServer.create(descriptorVal, userVal, passwordVal, commandsVal);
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
				return ObjectImpl.jloToString(this);
			}

			[InnerAttribute]
			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class FieldConstr : StructConstr
			{
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private OracleDatabaseServer.Constr owner;

				/// <summary>
				/// Finishes the field started by the previous call and moves its sub-constructor's
				/// result into the matching value field. Example: with next = 2 the user field,
				/// index 1, is finished; with next = 0 nothing has started yet, so case -1 does
				/// nothing.
				/// </summary>
				private void disposePrevious()
				{
					switch (owner.next - 1)
					{
					case -1:
						break;
					case 0:
						SchemaException.ensure(owner.descriptorConstrOrNull != null);
						owner.descriptorVal = owner.descriptorConstrOrNull.dispose();
						owner.descriptorConstrOrNull = null;
						break;
					case 1:
						SchemaException.ensure(owner.userConstrOrNull != null);
						owner.userVal = owner.userConstrOrNull.dispose().asString();
						owner.userConstrOrNull = null;
						break;
					case 2:
						// The password sub-constructor is null when skipNextOptField was used for
						// index 2, and passwordVal was then already set to null.
						if (owner.passwordConstrOrNull != null)
						{
							owner.passwordVal = owner.passwordConstrOrNull.dispose().asString();
							owner.passwordConstrOrNull = null;
						}
						break;
					case 3:
						SchemaException.ensure(owner.commandsConstrOrNull != null);
						owner.commandsVal = owner.commandsConstrOrNull.dispose();
						owner.commandsConstrOrNull = null;
						break;
					// Reached once next has gone past 4, which happens after a call asked for a
					// fifth field.
					default:
						throw SchemaException.err();
					}
				}

				public virtual UntypedConstr nextFieldConstr()
				{
					// Runs before the increment because disposePrevious reads next - 1 to find the
					// field still in progress.
					disposePrevious();
					// Post-increment: index is the field being started and next now points past
					// it. An index of 4 or more still advances next before the throw below.
					int index = owner.next++;
					switch (index)
					{
					case 0:
						owner.descriptorConstrOrNull = OracleDatabaseServerDescriptor.constructor();
						return owner.descriptorConstrOrNull.asUntyped();
					case 1:
						owner.userConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(owner.userConstrOrNull);
					case 2:
						owner.passwordConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(owner.passwordConstrOrNull);
					case 3:
						owner.commandsConstrOrNull = SQLCommands.constructor();
						return owner.commandsConstrOrNull.asUntyped();
					}
					throw SchemaException.err();
				}

				/// <summary>
				/// Only index 2, the password, is optional, and skipping it records a null
				/// password. Any other index throws, although next has already advanced.
				/// </summary>
				public virtual void skipNextOptField()
				{
					disposePrevious();
					int index = owner.next++;
					if (index != 2)
					{
						throw SchemaException.err();
					}
					owner.passwordVal = null;
				}

				/// <summary>
				/// No field of this type has a default value, so skipping a field as defaulted
				/// always fails.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// Requires all four fields to have been started (next == 4), then finishes the
				/// last one, commands, through disposePrevious.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!owner.isDone);
					SchemaException.ensure(owner.next == 4);
					disposePrevious();
					owner.isDone = true;
				}

				public FieldConstr(OracleDatabaseServer.Constr owner)
				{
					this.owner = owner;
					if (owner == null)
					{
						ObjectImpl.getClass(owner);
					}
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
					return ObjectImpl.jloToString(this);
				}
			}
		}

		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[JavaFlags(32)]
		[InnerAttribute]
		public class FieldTraverser : StructTraverser
		{
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private OracleDatabaseServer server;

			/// <summary>
			/// Field indices follow the constructor order: 0 descriptor, 1 user, 2 password, 3
			/// commands. A missing password yields null rather than a traverser, and any other
			/// index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
				case 0:
					return server.getDescriptor().traverser();
				case 1:
					return new SchemaTraverser(SimpleVal.createString(server.getUser()));
				case 2:
					if (server.tryGetPassword() == null)
					{
						return null;
					}
					return new SchemaTraverser(SimpleVal.createString(server.tryGetPassword()));
				case 3:
					return server.getCommands().traverser();
				}
				throw SchemaException.err();
			}

			/// <summary>
			/// Every field is reported as non-default, which agrees with skipNextDefField rejecting
			/// every field.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			public FieldTraverser(OracleDatabaseServer server)
			{
				this.server = server;
				if (server == null)
				{
					ObjectImpl.getClass(server);
				}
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
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
