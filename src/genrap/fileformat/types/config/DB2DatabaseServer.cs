/*
 * Holds an immutable record of four required values (address, database and user strings plus a
 * nested SQLCommands) and gives it value equality, a cached hash, a text form, and schema-driven
 * building and walking. Instances come from create, from the setters that return changed copies,
 * or from the nested Constr builder; each of these paths rejects null values before the private
 * constructor runs. Constr fills the fields strictly in the order address, database, user,
 * commands, and dispose turns the collected values into an instance through create. FieldTraverser
 * reads the same four fields back by the same indices 0 to 3.
 */
using genrap.fileformat.types.config;
namespace genrap.fileformat.types.config
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DB2DatabaseServer : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Schema description built from this type, shared by every instance.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(DB2DatabaseServer));
        
        public const string TYPE_NAME = "DB2DatabaseServer";
        
        /// <summary>
        /// Seed for GetHashCode, and also the fallback value when the mixed hash comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 901356850;
        
        /// <summary>
        /// Lazily computed hash cache. Zero means "not yet computed", which is why this field is
        /// not readonly while the four data fields are.
        /// </summary>
        private int hash;
        
        private readonly string address;
        
        private readonly string database;
        
        private readonly string user;
        
        private readonly SQLCommands commands;
        
        /// <summary>
        /// Does no checking of its own. Only create and the setters call it, and each of them
        /// rejects null first, so every instance holds four non-null values.
        /// </summary>
        private DB2DatabaseServer(string address, string database, string user, SQLCommands commands)
        {
            hash = 0;
            this.address = address;
            this.database = database;
            this.user = user;
            this.commands = commands;
        }
        
        /// <summary>
        /// Factory that checks each argument in turn. A null address, database, user or commands
        /// fails its SchemaException.ensure check before any object is built.
        /// </summary>
        public static DB2DatabaseServer create(string address, string database, string user, SQLCommands commands)
        {
            int addressresult;
            if (address == null)
            {
                addressresult = 0;
            }
            else
            {
                addressresult = 1;
            }
            schema.runtime.err.SchemaException.ensure(addressresult != 0);
            int databaseresult;
            if (database == null)
            {
                databaseresult = 0;
            }
            else
            {
                databaseresult = 1;
            }
            schema.runtime.err.SchemaException.ensure(databaseresult != 0);
            int userresult;
            if (user == null)
            {
                userresult = 0;
            }
            else
            {
                userresult = 1;
            }
            schema.runtime.err.SchemaException.ensure(userresult != 0);
            int commandsresult;
            if (commands == null)
            {
                commandsresult = 0;
            }
            else
            {
                commandsresult = 1;
            }
            schema.runtime.err.SchemaException.ensure(commandsresult != 0);
            return new DB2DatabaseServer(address, database, user, commands);
        }
        
        /// <summary>
        /// Plain accessors. The fields never change after construction, so repeated calls return
        /// the same references.
        /// </summary>
        public virtual string getAddress()
        {
            return address;
        }
        
        public virtual string getDatabase()
        {
            return database;
        }
        
        public virtual string getUser()
        {
            return user;
        }
        
        public virtual SQLCommands getCommands()
        {
            return commands;
        }
        
        /// <summary>
        /// Returns a new instance and leaves this one unchanged. The parameter shadows the field,
        /// so the new address is used while database, user and commands come from this object. A
        /// null argument fails the check, just as in create.
        /// </summary>
        public virtual DB2DatabaseServer setAddress(string address)
        {
            int addressresult;
            if (address == null)
            {
                addressresult = 0;
            }
            else
            {
                addressresult = 1;
            }
            schema.runtime.err.SchemaException.ensure(addressresult != 0);
            return new DB2DatabaseServer(address, database, user, commands);
        }
        
        /// <summary>
        /// Copy-with-new-database, with the same shadowing and null rule as setAddress.
        /// </summary>
        public virtual DB2DatabaseServer setDatabase(string database)
        {
            int databaseresult;
            if (database == null)
            {
                databaseresult = 0;
            }
            else
            {
                databaseresult = 1;
            }
            schema.runtime.err.SchemaException.ensure(databaseresult != 0);
            return new DB2DatabaseServer(address, database, user, commands);
        }
        
        /// <summary>
        /// Copy-with-new-user. The other three fields are carried over from this instance.
        /// </summary>
        public virtual DB2DatabaseServer setUser(string user)
        {
            int userresult;
            if (user == null)
            {
                userresult = 0;
            }
            else
            {
                userresult = 1;
            }
            schema.runtime.err.SchemaException.ensure(userresult != 0);
            return new DB2DatabaseServer(address, database, user, commands);
        }
        
        /// <summary>
        /// Copy-with-new-commands. The commands object is passed on as the same reference, not
        /// rebuilt.
        /// </summary>
        public virtual DB2DatabaseServer setCommands(SQLCommands commands)
        {
            int commandsresult;
            if (commands == null)
            {
                commandsresult = 0;
            }
            else
            {
                commandsresult = 1;
            }
            schema.runtime.err.SchemaException.ensure(commandsresult != 0);
            return new DB2DatabaseServer(address, database, user, commands);
        }
        
        /// <summary>
        /// Only another DB2DatabaseServer can be equal. Any other type, or null, fails the is test
        /// and gives false before eq is reached.
        /// </summary>
        public override bool Equals(object obj)
        {
            int eqResult;
            if ((obj is DB2DatabaseServer) && eq(((DB2DatabaseServer)(obj))))
            {
                eqResult = 1;
            }
            else
            {
                eqResult = 0;
            }
            return eqResult != 0;
        }
        
        /// <summary>
        /// Value equality. The reference check returns early for the same object, and the
        /// &amp;&amp; chain stops at the first field that differs, checking address, then database,
        /// then user, then commands.
        /// </summary>
        public virtual bool eq(DB2DatabaseServer obj)
        {
            if (obj == null)
            {
                return false;
            }
			
            if (this == obj)
            {
                return true;
            }
            int result;
            if ((((eqAddress(this, obj) && eqDatabase(this, obj)) && eqUser(this, obj)) && eqCommands(this, obj)))
            {
                result = 1;
            }
            else
            {
                result = 0;
            }
            return result != 0;
        }
        
		/// <summary>
		/// Two nulls count as equal, and one null against a value counts as unequal. Otherwise the
		/// strings are compared by content through StringImpl.equals, not by reference.
		/// </summary>
		private static bool eqAddress(DB2DatabaseServer o1, DB2DatabaseServer o2)
		{
			string x1 = o1.getAddress();
			string x2 = o2.getAddress();
			int eqAddressResult;
			if (x1 == null)
			{
				if (x2 != null)
				{
					eqAddressResult = 0;
				}
				else
				{
					eqAddressResult = 1;
				}
			}
			else if ((x2 == null || (!com.ms.vjsharp.lang.StringImpl.equals(x1, (object)x2))))
			{
				eqAddressResult = 0;
			}
			else
			{
				eqAddressResult = 1;
			}
			return eqAddressResult != 0;
		}
		
		/// <summary>
		/// Same null-aware rule as eqAddress, applied to the database strings.
		/// </summary>
		private static bool eqDatabase(DB2DatabaseServer o1, DB2DatabaseServer o2)
		{
			string x1 = o1.getDatabase();
			string x2 = o2.getDatabase();
			int eqDatabaseResult;
			if (x1 == null)
			{
				if (x2 != null)
				{
					eqDatabaseResult = 0;
				}
				else
				{
					eqDatabaseResult = 1;
				}
			}
			else if ((x2 == null || (!com.ms.vjsharp.lang.StringImpl.equals(x1, (object)x2))))
			{
				eqDatabaseResult = 0;
			}
			else
			{
				eqDatabaseResult = 1;
			}
			return eqDatabaseResult != 0;
		}
		
		/// <summary>
		/// Same null-aware rule as eqAddress, applied to the user strings.
		/// </summary>
		private static bool eqUser(DB2DatabaseServer o1, DB2DatabaseServer o2)
		{
			string x1 = o1.getUser();
			string x2 = o2.getUser();
			int eqUserResult;
			if (x1 == null)
			{
				if (x2 != null)
				{
					eqUserResult = 0;
				}
				else
				{
					eqUserResult = 1;
				}
			}
			else if ((x2 == null || (!com.ms.vjsharp.lang.StringImpl.equals(x1, (object)x2))))
			{
				eqUserResult = 0;
			}
			else
			{
				eqUserResult = 1;
			}
			return eqUserResult != 0;
		}
		
		/// <summary>
		/// Same null handling, but the nested objects are compared with SQLCommands.eq, so equality
		/// reaches into the commands' own fields.
		/// </summary>
		private static bool eqCommands(DB2DatabaseServer o1, DB2DatabaseServer o2)
		{
			SQLCommands x1 = o1.getCommands();
			SQLCommands x2 = o2.getCommands();
			int eqCommandsResult;
			if (x1 == null)
			{
				if (x2 != null)
				{
					eqCommandsResult = 0;
				}
				else
				{
					eqCommandsResult = 1;
				}
			}
			else if ((x2 == null || (!x1.eq(x2))))
			{
				eqCommandsResult = 0;
			}
			else
			{
				eqCommandsResult = 1;
			}
			return eqCommandsResult != 0;
		}
        
        /// <summary>
        /// Produces text of the form {address=A, database=D, user=U, commands=C}, where C is the
        /// commands object's own string form.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer b = new java.lang.StringBuffer();
            b.append("{");
            b.append("address=");
            b.append(getAddress());
            b.append(", ");
            b.append("database=");
            b.append(getDatabase());
            b.append(", ");
            b.append("user=");
            b.append(getUser());
            b.append(", ");
            b.append("commands=");
            b.append((object)getCommands());
            b.append("}");
            return b.ToString();
        }
        
        /// <summary>
        /// The value is computed once and then cached in hash. This is valid only because the four
        /// fields never change after construction.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // Each field's hash plus its own offset is XORed into a running value that starts
                // at TYPE_HASH. The differing offsets make fields with equal strings still
                // contribute differently.
                int hashTmp = TYPE_HASH;
                hashTmp = (hashTmp ^ (((int) (com.ms.vjsharp.lang.StringImpl.hashCode(address))) + 743603364));
                hashTmp = (hashTmp ^ (((int) (com.ms.vjsharp.lang.StringImpl.hashCode(database))) + 290080459));
                hashTmp = (hashTmp ^ (((int) (com.ms.vjsharp.lang.StringImpl.hashCode(user))) + -605599461));
                // commands is never null for a built instance, so calling GetHashCode on it here
                // is not guarded.
                hashTmp = (hashTmp ^ (((int) (commands.GetHashCode())) + -2101919784));
                // A result of exactly 0 would look "not computed" on the next call and be
                // recomputed each time. Such a result is therefore replaced by TYPE_HASH
                // (901356850), which keeps the cache stable.
                hash = (hashTmp != 0 ? hashTmp : TYPE_HASH);
            }
            return hash;
        }
        
        /// <summary>
        /// Wraps a FieldTraverser over this instance so that schema code can read its fields by
        /// index.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new genrap.fileformat.types.config.DB2DatabaseServer.FieldTraverser(this));
        }
        
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static genrap.fileformat.types.config.DB2DatabaseServer.Constr constructor()
        {
            return new genrap.fileformat.types.config.DB2DatabaseServer.Constr();
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Index of the next field to open. The field in progress is always next - 1.
            /// </summary>
            private int next;
            
            /// <summary>
            /// Set only by FieldConstr.done. dispose refuses to build until it is true.
            /// </summary>
            private bool isDone;
            
            private schema.runtime.accessors.constructors.SimpleConstr addressConstrOrNull;
            
            private schema.runtime.accessors.constructors.SimpleConstr databaseConstrOrNull;
            
            private schema.runtime.accessors.constructors.SimpleConstr userConstrOrNull;
            
            private genrap.fileformat.types.config.SQLCommands.Constr commandsConstrOrNull;
            
            private string addressVal;
            
            private string databaseVal;
            
            private string userVal;
            
            private genrap.fileformat.types.config.SQLCommands commandsVal;

            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr()
            {
                next = 0;
                isDone = false;
                addressConstrOrNull = null;
                databaseConstrOrNull = null;
                userConstrOrNull = null;
                commandsConstrOrNull = null;
            }
            
            /// <summary>
            /// Exposes this builder through the untyped constructor interface. All field-by-field
            /// filling happens through the FieldConstr it wraps.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                return new schema.runtime.accessors.constructors.UntypedConstr(new genrap.fileformat.types.config.DB2DatabaseServer.Constr.FieldConstr(this));
            }
            
            /// <summary>
            /// Allowed only after done. The collected values still go through create, so a missing
            /// value still fails there.
            /// </summary>
            public virtual genrap.fileformat.types.config.DB2DatabaseServer dispose()
            {
                schema.runtime.err.SchemaException.ensure(isDone);
                return genrap.fileformat.types.config.DB2DatabaseServer.create(addressVal, databaseVal, userVal, commandsVal);
            }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
			
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
            
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.InnerAttribute()]
            public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
            {
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private genrap.fileformat.types.config.DB2DatabaseServer.Constr owner;
				
				/// <summary>
				/// Finishes the field at index next - 1 by disposing its sub-builder into the
				/// matching *Val and clearing the sub-builder. For example, with next = 2, case 1
				/// stores the database string.
				/// </summary>
				private void disposePrevious()
				{
					switch ((owner.next - 1))
					{
						// next is 0 and no field has been opened yet, so there is nothing to
						// finish.
						case -1:
						{
							break;
						}

						case 0:
						{
							int addressState = 0;
							if ((owner.addressConstrOrNull == null))
							{
								addressState = 2;
							}
							else
							{
								addressState = 3;
							}
							// A field that was already finished, or never opened, has a null
							// sub-builder, and it fails here instead of being disposed a second
							// time.
							schema.runtime.err.SchemaException.ensure((addressState != 2));
							// Address is built as a simple value and read back as a string.
							owner.addressVal = owner.addressConstrOrNull.dispose().asString();
							owner.addressConstrOrNull = null;
							break;
						}

						case 1:
						{
							int databaseState = 0;
							if ((owner.databaseConstrOrNull == null))
							{
								databaseState = 2;
							}
							else
							{
								databaseState = 3;
							}
							schema.runtime.err.SchemaException.ensure((databaseState != 2));
							owner.databaseVal = owner.databaseConstrOrNull.dispose().asString();
							owner.databaseConstrOrNull = null;
							break;
						}

						case 2:
						{
							int userState = 0;
							if ((owner.userConstrOrNull == null))
							{
								userState = 2;
							}
							else
							{
								userState = 3;
							}
							schema.runtime.err.SchemaException.ensure((userState != 2));
							owner.userVal = owner.userConstrOrNull.dispose().asString();
							owner.userConstrOrNull = null;
							break;
						}

						case 3:
						{
							int commandsState = 0;
							if ((owner.commandsConstrOrNull == null))
							{
								commandsState = 2;
							}
							else
							{
								commandsState = 3;
							}
							schema.runtime.err.SchemaException.ensure((commandsState != 2));
							// The nested builder yields an SQLCommands directly, so no string
							// conversion is needed, unlike the first three fields.
							owner.commandsVal = owner.commandsConstrOrNull.dispose();
							owner.commandsConstrOrNull = null;
							break;
						}

						// Reached when next - 1 is past the last field, for example after a fifth
						// nextFieldConstr call has pushed next to 5.
						default:
						{
							throw schema.runtime.err.SchemaException.err();
						}

					}
				}
				
				/// <summary>
				/// Finishes the previous field, then opens the field at the current next and
				/// advances the counter. Trace: the first call opens address (next becomes 1), and
				/// the second stores address and opens database (next becomes 2).
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					genrap.fileformat.types.config.DB2DatabaseServer.Constr.FieldConstr self = this;
					self.disposePrevious();
					int current = owner.next;
					// The counter is advanced before the switch, so even a failing call with
					// current = 4 leaves next at 5.
					owner.next = (current + 1);
					switch (current)
					{
						case 0:
						{
							owner.addressConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							return new schema.runtime.accessors.constructors.UntypedConstr(owner.addressConstrOrNull);
						}

						case 1:
						{
							owner.databaseConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							return new schema.runtime.accessors.constructors.UntypedConstr(owner.databaseConstrOrNull);
						}

						case 2:
						{
							owner.userConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							return new schema.runtime.accessors.constructors.UntypedConstr(owner.userConstrOrNull);
						}

						case 3:
						{
							// The fourth field opens a full SQLCommands builder, not a simple
							// value, and hands it out through its untyped view.
							owner.commandsConstrOrNull = genrap.fileformat.types.config.SQLCommands.constructor();
							return owner.commandsConstrOrNull.asUntyped();
						}

						default:
						{
							throw schema.runtime.err.SchemaException.err();
						}

					}
				}
				
				/// <summary>
				/// Finishes the previous field and moves past the next one, but always ends in a
				/// SchemaException. No field of this type can be skipped.
				/// </summary>
				public virtual void skipNextOptField()
				{
					genrap.fileformat.types.config.DB2DatabaseServer.Constr.FieldConstr self = this;
					self.disposePrevious();
					owner.next = owner.next + 1;
					throw schema.runtime.err.SchemaException.err();
				}
				
				/// <summary>
				/// None of the fields has a default value, so this call always fails.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw schema.runtime.err.SchemaException.err();
				}
				
				/// <summary>
				/// Completes the build. It can be called only once, and only after all four fields
				/// have been opened (next == 4). It then stores the commands value before marking
				/// the builder done.
				/// </summary>
				public virtual void done()
				{
					bool doneValue = true;
					genrap.fileformat.types.config.DB2DatabaseServer.Constr.FieldConstr self = this;
					schema.runtime.err.SchemaException.ensure(((owner.isDone != doneValue)));
					// With fewer than four fields opened, done fails instead of leaving a value
					// unset. For example, stopping after user leaves next at 3.
					schema.runtime.err.SchemaException.ensure((owner.next == 4));
					self.disposePrevious();
					owner.isDone=doneValue;
				}
				                
                public FieldConstr(genrap.fileformat.types.config.DB2DatabaseServer.Constr a)
				{
					owner = a;
					if (a == null)
					{
						com.ms.vjsharp.lang.ObjectImpl.getClass(a);
					}
				}

				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				public virtual object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override string ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}

            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
        {
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private genrap.fileformat.types.config.DB2DatabaseServer owner;
            
            /// <summary>
            /// Maps indices to fields in the same order Constr fills them. The three strings are
            /// wrapped as simple values, and index 3 hands off to the commands object's own
            /// traverser.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
            {
				switch (fieldIndex)
				{
                case 0:
                    return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(owner.getAddress()));
                
                case 1:
                    return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(owner.getDatabase()));
                
                case 2:
                    return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(owner.getUser()));
                
                case 3:
                    return owner.getCommands().traverser();
				
				}
				// Any index outside 0 to 3 falls out of the switch and raises a SchemaException.
				throw schema.runtime.err.SchemaException.err();
            }
            
            /// <summary>
            /// Returns false for every index, which matches skipNextDefField: no field of this type
            /// has a default.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }
            
            public FieldTraverser(genrap.fileformat.types.config.DB2DatabaseServer a)
            {
                owner = a;
                if ((a == null))
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(a);
                }
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
}
