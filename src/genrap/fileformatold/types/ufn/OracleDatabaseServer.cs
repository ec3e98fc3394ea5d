/*
 * An immutable value holding a database server descriptor, a user name and an optional password.
 * It offers value equality, a cached hash and a traverser that exposes the three fields by index.
 * Traversal and construction share one field order: descriptor (0), user (1), password (2). Constr
 * builds an instance step by step through its nested FieldsConstr, where each nextFieldConstr or
 * skipNextOptField call first finalizes the field opened before it. The done call finalizes the
 * last field and marks the Constr complete, and dispose then passes the collected values to
 * create. The set methods return new instances instead of changing the receiver.
 */
using System;
using System.Text;
using System.ComponentModel;
using ocean.common;

namespace genrap.fileformatold.types.ufn
{
    /**
     * Serwer bazy danych Oracle
     * @param descriptor deskryptor
     * @param user uaytkownik
     * @param password haso uytkownika
     *   [Required=no]
     */
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public partial class OracleDatabaseServer 
        : schema.runtime.datatypes.ImmObject
    {
        public const string TYPE_NAME = "OracleDatabaseServer";
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(OracleDatabaseServer));
        /// <summary>
        /// Starting value for GetHashCode, and the value stored instead when the mixed hash comes
        /// out as zero.
        /// </summary>
        private const int TYPE_HASH = 1862757852;

        /**
         * @poleWyliczalne - true: obliczany pole, false: atrybut struktury
         */
        private int hash;

        /**
         * @pole deskryptor
         */
        private readonly OracleDatabaseServerDescriptor descriptor;

        /**
         * @pole uaytkownik
         */
        private readonly string user;

        /**
         * @pole haso uytkownika
         */
        private readonly string password;

        /// <summary>
        /// The constructor itself checks nothing; create and the set methods enforce the non-null
        /// rules before calling it. A hash of 0 means the hash has not been computed yet.
        /// </summary>
        private OracleDatabaseServer(OracleDatabaseServerDescriptor descriptor, string user, string password)
            : base()
        {
            this.hash = 0;
            this.descriptor = descriptor;
            this.user = user;
            this.password = password;
        }

        /// <summary>
        /// Descriptor and user are required and throw SchemaException when null; a null password
        /// means the optional field is absent.
        /// </summary>
        public static OracleDatabaseServer create(OracleDatabaseServerDescriptor descriptor, string user, string passwordOrNull)
        {
            schema.runtime.err.SchemaException.ensure(descriptor != null);
            schema.runtime.err.SchemaException.ensure(user != null);
            return new OracleDatabaseServer(descriptor, user, passwordOrNull);
        }

        /**
         * @geter deskryptor
         */
        public virtual OracleDatabaseServerDescriptor getDescriptor()
        {
            return this.descriptor;
        }

        /**
         * @geter uaytkownik
         */
        public virtual string getUser()
        {
            return this.user;
        }

        /**
         * @geter haso uytkownika
         */
        public virtual string tryGetPassword()
        {
            return this.password;
        }

        /// <summary>
        /// Returns a copy with one field replaced and leaves this instance unchanged; the same null
        /// rule as create applies.
        /// </summary>
        public virtual OracleDatabaseServer setDescriptor(OracleDatabaseServerDescriptor descriptor)
        {
            schema.runtime.err.SchemaException.ensure(descriptor != null);
            return new OracleDatabaseServer(descriptor, this.user, this.password);
        }

        public virtual OracleDatabaseServer setUser(string user)
        {
            schema.runtime.err.SchemaException.ensure(user != null);
            return new OracleDatabaseServer(this.descriptor, user, this.password);
        }
        
        /// <summary>
        /// Accepts null, which yields a copy without a password.
        /// </summary>
        public virtual OracleDatabaseServer setPassword(string passwordOrNull)
        {
            return new OracleDatabaseServer(this.descriptor, this.user, passwordOrNull);
        }

        public override bool Equals(object obj)
        {
            // Non-OracleDatabaseServer arguments, including null, give false without calling eq.
            return obj is OracleDatabaseServer && this.eq((OracleDatabaseServer)obj);
        }

        public virtual bool eq(OracleDatabaseServer obj)
        {
            if (obj == null)
                return false;
            if (System.Object.ReferenceEquals(this, obj))
                return true;
            // Compares descriptors through their eq (variant and value), then user and password
            // with ordinal string Equals, stopping at the first mismatch; two null passwords count
            // as equal.
            return OracleDatabaseServer.eqDescriptor(this, obj)
				&& OracleDatabaseServer.eqUser(this, obj)
				&& OracleDatabaseServer.eqPassword(this, obj);
        }

        private static bool eqDescriptor(OracleDatabaseServer o1, OracleDatabaseServer o2)
        {
			OracleDatabaseServerDescriptor v1 = o1.getDescriptor();
			OracleDatabaseServerDescriptor v2 = o2.getDescriptor();
			if (v1 == null)
				return v2 == null;
			if (v2 == null)
				return false;
			return v1.eq(v2);
        }

        private static bool eqUser(OracleDatabaseServer o1, OracleDatabaseServer o2)
        {
			string v1 = o1.getUser();
			string v2 = o2.getUser();
			if (v1 == null)
				return v2 == null;
			if (v2 == null)
				return false;
			return v1.Equals(v2);
        }

        private static bool eqPassword(OracleDatabaseServer o1, OracleDatabaseServer o2)
        {
			string v1 = o1.tryGetPassword();
			string v2 = o2.tryGetPassword();
			if (v1 == null)
				return v2 == null;
			if (v2 == null)
				return false;
			return v1.Equals(v2);
        }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            result.Append("{");
            result.Append("descriptor=");
            result.Append(this.getDescriptor());
            result.Append(", ");
            result.Append("user=");
            result.Append(this.getUser());
            result.Append(", ");
            result.Append("password=");
            // A missing password prints as "null"; the descriptor prints through its own ToString,
            // such as "jdbcThin(...)".
            result.Append(this.tryGetPassword() ?? "null");
            result.Append("}");
            return result.ToString();
        }

        public override int GetHashCode()
        {
            // The hash is computed lazily on first call and cached, with 0 marking "not yet
            // computed".
            if (this.hash == 0)
            {
        	    int hsh = TYPE_HASH;
				// Each field's hash gets its own constant offset before the XOR. An absent
				// password still contributes its offset, so null and present passwords mix
				// differently. Descriptor and user are never null here because create rejects
				// null.
				hsh ^= this.descriptor.GetHashCode() + 1452143807;
				hsh ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.user) + -605599461;
				hsh ^= this.password != null ? (com.ms.vjsharp.lang.StringImpl.hashCode(this.password) + -282398741) : -282398741;
        	    // A result of 0 would look uncached and be recomputed on every call, so TYPE_HASH
        	    // is stored instead.
        	    this.hash = hsh != 0 ? hsh : TYPE_HASH;
            }
            return this.hash;
        }

        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
			return new schema.runtime.accessors.traversers.SchemaTraverser(
				 (schema.runtime.accessors.traversers.StructTraverser)new OracleDatabaseServer.FieldsTraverser(this)
			);
        }

		/**
		 * combinator tworzenia typu OracleDatabaseServer
		 */
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static OracleDatabaseServer.Constr constructor()
		{
			return new OracleDatabaseServer.Constr();
		}

		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		public class FieldsTraverser
			: schema.runtime.accessors.traversers.StructTraverser
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private OracleDatabaseServer owner;

			/// <summary>
			/// Index 0 hands over the descriptor's variant traverser, and index 1 wraps the user as
			/// a simple string value. Index 2 gives null when the password is absent, which signals
			/// a missing optional field. Any other index throws SchemaException.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:
					{
						return this.owner.getDescriptor().traverser();
					}
					case 1:
					{
						return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.owner.getUser()));
					}
					case 2:
					{
						if (this.owner.tryGetPassword() != null)
						{
							return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.owner.tryGetPassword()));
						}
						else
						{
							return null;
						}
					}
				}
				throw schema.runtime.err.SchemaException.err();
			}

			/// <summary>
			/// No field has a default value, which matches skipNextDefField always throwing.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			public FieldsTraverser(OracleDatabaseServer owner)
			{
				this.owner = owner;
			}
		}

		[com.ms.vjsharp.cor.JavaFlags(41)]
		public partial class Constr
		{
			/// <summary>
			/// Index of the next field to open, from 0 to 3; next - 1 is the field whose
			/// sub-constructor is currently open.
			/// </summary>
			private int next;

			/// <summary>
			/// Set once by FieldsConstr.done; dispose refuses to build until then.
			/// </summary>
			private bool isDone;

			/// <summary>
			/// Sub-constructors of the currently open field; each is set to null once its value has
			/// been moved into the matching ...Val field.
			/// </summary>
			private OracleDatabaseServerDescriptor.Constr descriptorConstrOrNull;

			private schema.runtime.accessors.constructors.SimpleConstr userConstrOrNull;

			private schema.runtime.accessors.constructors.SimpleConstr passwordConstrOrNull;

			private OracleDatabaseServerDescriptor descriptorVal;

			private string userVal;

			private string passwordVal;

			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.descriptorConstrOrNull = null;
				this.userConstrOrNull = null;
				this.passwordConstrOrNull = null;
			}

			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(
					 (schema.runtime.accessors.constructors.StructConstr)new OracleDatabaseServer.Constr.FieldsConstr(this)
				);
			}

			/// <summary>
			/// Throws unless done has run; create then checks again that descriptor and user are
			/// non-null.
			/// </summary>
			public virtual OracleDatabaseServer dispose()
			{
				schema.runtime.err.SchemaException.ensure(this.isDone);
				return OracleDatabaseServer.create(this.descriptorVal, this.userVal, this.passwordVal);
			}

			[com.ms.vjsharp.cor.InnerAttribute]
			[com.ms.vjsharp.cor.JavaFlags(32)]
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class FieldsConstr
				: schema.runtime.accessors.constructors.StructConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				private OracleDatabaseServer.Constr owner;

				private void disposePrevious()
				{
					// Finalizes the field opened by the previous call. For example, after field 1
					// was opened, next is 2, so the user sub-constructor is disposed into userVal.
					// A value of -1 means no field is open yet.
					switch (this.owner.next - 1)
					{
						case -1:
						break;
						case 0:
						{
							// Descriptor and user are required, so their sub-constructor must have
							// been opened with nextFieldConstr; skipping either one fails here.
							schema.runtime.err.SchemaException.ensure(this.owner.descriptorConstrOrNull != null);
							this.owner.descriptorVal = this.owner.descriptorConstrOrNull.dispose();
							this.owner.descriptorConstrOrNull = null;
						}
						break;
						case 1:
						{
							schema.runtime.err.SchemaException.ensure(this.owner.userConstrOrNull != null);
							this.owner.userVal = this.owner.userConstrOrNull.dispose().asString();
							this.owner.userConstrOrNull = null;
						}
						break;
						case 2:
						{
							// The password sub-constructor is null when skipNextOptField skipped
							// the field, and passwordVal then keeps the null set there.
							if (this.owner.passwordConstrOrNull != null)
							{
								this.owner.passwordVal = this.owner.passwordConstrOrNull.dispose().asString();
								this.owner.passwordConstrOrNull = null;
							}
						}
						break;
						default:
						{
							throw schema.runtime.err.SchemaException.err();
						}
					}
				}

				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					// The post-increment switches on the old index, so next already points at the
					// following field when the sub-constructor is returned. A call after field 2
					// throws, but only after next has been incremented.
					switch ((this.owner.next++))
					{
						case 0:
						{
							this.owner.descriptorConstrOrNull = OracleDatabaseServerDescriptor.constructor();
							return this.owner.descriptorConstrOrNull.asUntyped();
						}
						case 1:
						{
							this.owner.userConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.userConstrOrNull);
						}
						case 2:
						{
							this.owner.passwordConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.passwordConstrOrNull);
						}
					}
					throw schema.runtime.err.SchemaException.err();
				}

				/// <summary>
				/// Only field 2, the password, is optional; trying to skip the descriptor or the
				/// user throws.
				/// </summary>
				public virtual void skipNextOptField()
				{
					this.disposePrevious();
					switch ((this.owner.next++))
					{
						case 2:
						{
							this.owner.passwordVal = null;
						}
						break;
						default:
						{
							throw schema.runtime.err.SchemaException.err();
						}
					}
				}

				public virtual void skipNextDefField()
				{
					throw schema.runtime.err.SchemaException.err();
				}

				/// <summary>
				/// Must be called exactly once, after all three fields were opened or skipped. For
				/// example, three nextFieldConstr calls leave next at 3, and done then finalizes
				/// the password sub-constructor before setting isDone.
				/// </summary>
				public virtual void done()
				{
					schema.runtime.err.SchemaException.ensure(!this.owner.isDone);
					schema.runtime.err.SchemaException.ensure(this.owner.next == 3);
					this.disposePrevious();
					this.owner.isDone = true;
				}

				public FieldsConstr(OracleDatabaseServer.Constr owner)
				{
					this.owner = owner;
				}
			}
		}
    }
}
