/*
 * Holds eleven schema parts as readonly fields: entity, attribute and relation names, expressions,
 * relation defaults, user-defined relations, entities and keys, function names, and optional
 * server and privileges values. The nested Constr builds a record in strict index order 0 to 10.
 * For each index it hands out a sub-constructor, collects that sub-constructor's result when the
 * next step begins, and then uses done and dispose to produce the record through create. Field
 * values never change after construction: each set method returns a new record, and only server
 * and privileges may be null. FieldTraverser gives the runtime per-index access to each field,
 * while eq, GetHashCode and ToString cover all eleven fields.
 */
#pragma warning disable 108, 109
using com.ms.vjsharp.cor;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformatold.types.ufn
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UFSchemaCompact : ImmObject
	{
		/// <summary>
		/// Builder that collects field values one index at a time. All of its progress lives here,
		/// so every FieldConstr wrapper made by asUntyped sees and advances the same state.
		/// </summary>
		public class Constr
		{
			/// <summary>
			/// Drives the owning Constr through its fields and keeps no state of its own, so a call
			/// on any wrapper moves the shared next counter.
			/// </summary>
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class FieldConstr : StructConstr
			{
				private Constr owner;

				/// <summary>
				/// Finishes the field opened by the previous step. It switches on next - 1, calls
				/// dispose on that field's sub-constructor, stores the result in the matching Val
				/// field and clears the sub-constructor reference. Before any field has been
				/// opened, next is 0, so the case is -1 and nothing happens.
				/// </summary>
				private void disposePrevious()
				{
					switch (owner.next - 1)
					{
						case -1: 
							break;
						
						// Fields 0 to 4 can only be filled through nextFieldConstr, since neither
						// skip method accepts them. A missing sub-constructor here therefore means
						// the call order was broken, and ensure throws.
						case 0: 
							SchemaException.ensure((owner.entityNamesConstrOrNull != null ? 1 : 0) != 0);
							owner.entityNamesVal = owner.entityNamesConstrOrNull.dispose();
							owner.entityNamesConstrOrNull = null;
							break;
						
						case 1: 
							SchemaException.ensure((owner.attrNamesConstrOrNull != null ? 1 : 0) != 0);
							owner.attrNamesVal = owner.attrNamesConstrOrNull.dispose();
							owner.attrNamesConstrOrNull = null;
							break;
						
						case 2: 
							SchemaException.ensure((owner.relNamesConstrOrNull != null ? 1 : 0) != 0);
							owner.relNamesVal = owner.relNamesConstrOrNull.dispose();
							owner.relNamesConstrOrNull = null;
							break;
						
						case 3: 
							SchemaException.ensure((owner.exprsConstrOrNull != null ? 1 : 0) != 0);
							owner.exprsVal = owner.exprsConstrOrNull.dispose();
							owner.exprsConstrOrNull = null;
							break;
						
						case 4: 
							SchemaException.ensure((owner.relDefaultConstrOrNull != null ? 1 : 0) != 0);
							owner.relDefaultVal = owner.relDefaultConstrOrNull.dispose();
							owner.relDefaultConstrOrNull = null;
							break;
						
						// From field 5 on, the field may have been skipped. In that case no
						// sub-constructor exists, and the Val already set by the skip method must
						// be kept rather than overwritten.
						case 5: 
							if (owner.relsConstrOrNull != null)
							{
								owner.relsVal = owner.relsConstrOrNull.dispose();
								owner.relsConstrOrNull = null;
							}
							break;
						
						case 6: 
							if (owner.userEntsConstrOrNull != null)
							{
								owner.userEntsVal = owner.userEntsConstrOrNull.dispose();
								owner.userEntsConstrOrNull = null;
							}
							break;
						
						case 7: 
							if (owner.serverConstrOrNull != null)
							{
								owner.serverVal = owner.serverConstrOrNull.dispose();
								owner.serverConstrOrNull = null;
							}
							break;
						
						case 8: 
							if (owner.privilegesConstrOrNull != null)
							{
								owner.privilegesVal = owner.privilegesConstrOrNull.dispose();
								owner.privilegesConstrOrNull = null;
							}
							break;
						
						case 9: 
							if (owner.userDefKeysConstrOrNull != null)
							{
								owner.userDefKeysVal = owner.userDefKeysConstrOrNull.dispose();
								owner.userDefKeysConstrOrNull = null;
							}
							break;
						
						case 10: 
							if (owner.funNamesConstrOrNull != null)
							{
								owner.funNamesVal = owner.funNamesConstrOrNull.dispose();
								owner.funNamesConstrOrNull = null;
							}
							break;
						
						// Indices above 10 have no field, so the call fails.
						default: 
							throw SchemaException.err();
						
					}
				}

				/// <summary>
				/// Closes the previous field, then opens field number next and post-increments the
				/// counter. The new sub-constructor is returned wrapped as UntypedConstr for the
				/// caller to fill, and it must be filled before the next step, because that step
				/// disposes it. Example: after fields 0 to 2, next is 3; this call disposes the
				/// relNames sub-constructor into relNamesVal, creates a UFExprs constructor and
				/// leaves next at 4.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					switch ((owner.next++))
					{
						case 0: 
							owner.entityNamesConstrOrNull = UFEntityArray.constructor();
							return owner.entityNamesConstrOrNull.asUntyped();
						
						case 1: 
							owner.attrNamesConstrOrNull = UFAttrArray.constructor();
							return owner.attrNamesConstrOrNull.asUntyped();
						
						case 2: 
							owner.relNamesConstrOrNull = UFRelArray.constructor();
							return owner.relNamesConstrOrNull.asUntyped();
						
						case 3: 
							owner.exprsConstrOrNull = UFExprs.constructor();
							return owner.exprsConstrOrNull.asUntyped();
						
						case 4: 
							owner.relDefaultConstrOrNull = UFRelDefaultArray.constructor();
							return owner.relDefaultConstrOrNull.asUntyped();
						
						case 5: 
							owner.relsConstrOrNull = UFUserDefRelArray.constructor();
							return owner.relsConstrOrNull.asUntyped();
						
						case 6: 
							owner.userEntsConstrOrNull = UFUserDefEntArray.constructor();
							return owner.userEntsConstrOrNull.asUntyped();
						
						case 7: 
							owner.serverConstrOrNull = DatabaseServerOption.constructor();
							return owner.serverConstrOrNull.asUntyped();
						
						case 8: 
							owner.privilegesConstrOrNull = genrap.fileformatold.types.erschema.SchemaPrivileges.constructor();
							return owner.privilegesConstrOrNull.asUntyped();
						
						case 9: 
							owner.userDefKeysConstrOrNull = UFUserDefKeysArray.constructor();
							return owner.userDefKeysConstrOrNull.asUntyped();
						
						case 10: 
							owner.funNamesConstrOrNull = UFFunArray.constructor();
							return owner.funNamesConstrOrNull.asUntyped();
						
						// Calling after field 10 raises next to 12 and throws. done can then never
						// succeed, because it needs next to be exactly 11.
						default: 
							throw SchemaException.err();
						
					}
				}

				/// <summary>
				/// Omits the next field, which is allowed only for indices 7 and 8, the two values
				/// create accepts as null. The Val is set to null and no sub-constructor is made,
				/// so the following disposePrevious leaves that null in place.
				/// </summary>
				public virtual void skipNextOptField()
				{
					disposePrevious();
					switch ((owner.next++))
					{
						case 7: 
							owner.serverVal = null;
							break;
						
						case 8: 
							owner.privilegesVal = null;
							break;
						
						// The counter has already been incremented when this throws.
						default: 
							throw SchemaException.err();
						
					}
				}

				/// <summary>
				/// Fills the next field with its static default instead of building one; only
				/// indices 5, 6, 9 and 10 have defaults. Example: with next at 5 (field 4 open),
				/// this disposes the relDefault sub-constructor, stores DEFAULT_RELS_VALUE in
				/// relsVal and moves next to 6. When the following step runs disposePrevious for
				/// index 5, relsConstrOrNull is still null, so the default survives.
				/// </summary>
				public virtual void skipNextDefField()
				{
					disposePrevious();
					switch ((owner.next++))
					{
						case 5: 
							owner.relsVal = UFSchemaCompact.DEFAULT_RELS_VALUE;
							break;
						
						case 6: 
							owner.userEntsVal = UFSchemaCompact.DEFAULT_USERENTS_VALUE;
							break;
						
						case 9: 
							owner.userDefKeysVal = UFSchemaCompact.DEFAULT_USERDEFKEYS_VALUE;
							break;
						
						case 10: 
							owner.funNamesVal = UFSchemaCompact.DEFAULT_FUNNAMES_VALUE;
							break;
						
						default: 
							throw SchemaException.err();
						
					}
				}

				/// <summary>
				/// Ends construction. It requires that done has not run yet and that every index 0
				/// to 10 was either opened or skipped (next exactly 11). It then disposes the
				/// sub-constructor of field 10 if one was opened. A second call fails the first
				/// check.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!owner.isDone);
					SchemaException.ensure((owner.next == 11 ? 1 : 0) != 0);
					disposePrevious();
					owner.isDone = true;
				}

				public FieldConstr(Constr a)
				{
					this.owner = a;
				}
			}

			/// <summary>
			/// Index of the next field to open, from 0 to 11; next - 1 is the field currently open.
			/// </summary>
			private int next;

			/// <summary>
			/// Set by done; dispose refuses to build until it is true.
			/// </summary>
			private bool isDone;

			/// <summary>
			/// Sub-constructor of the field currently open. At most one of these is non-null at a
			/// time, because disposePrevious clears each one before the next is created.
			/// </summary>
			private UFEntityArray.Constr entityNamesConstrOrNull;

			private UFAttrArray.Constr attrNamesConstrOrNull;

			private UFRelArray.Constr relNamesConstrOrNull;

			private UFExprs.Constr exprsConstrOrNull;

			private UFRelDefaultArray.Constr relDefaultConstrOrNull;

			private UFUserDefRelArray.Constr relsConstrOrNull;

			private UFUserDefEntArray.Constr userEntsConstrOrNull;

			private DatabaseServerOption.Constr serverConstrOrNull;

			private genrap.fileformatold.types.erschema.SchemaPrivileges.Constr privilegesConstrOrNull;

			private UFUserDefKeysArray.Constr userDefKeysConstrOrNull;

			private UFFunArray.Constr funNamesConstrOrNull;

			/// <summary>
			/// Finished field values, filled either by disposePrevious or by the skip methods, and
			/// read only by dispose.
			/// </summary>
			private UFEntityArray entityNamesVal;

			private UFAttrArray attrNamesVal;

			private UFRelArray relNamesVal;

			private UFExprs exprsVal;

			private UFRelDefaultArray relDefaultVal;

			private UFUserDefRelArray relsVal;

			private UFUserDefEntArray userEntsVal;

			private DatabaseServerOption serverVal;

			private genrap.fileformatold.types.erschema.SchemaPrivileges privilegesVal;

			private UFUserDefKeysArray userDefKeysVal;

			private UFFunArray funNamesVal;

			/// <summary>
			/// Each call wraps a fresh FieldConstr around this same builder, so several wrappers
			/// share and advance one set of fields.
			/// </summary>
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldConstr(this));
			}

			/// <summary>
			/// Builds the record from the collected values once done has run. create repeats the
			/// null checks for the nine required values.
			/// </summary>
			public virtual UFSchemaCompact dispose()
			{
				SchemaException.ensure(isDone);
				return UFSchemaCompact.create(entityNamesVal, attrNamesVal, relNamesVal, exprsVal, relDefaultVal, relsVal, userEntsVal, serverVal, privilegesVal, userDefKeysVal, funNamesVal);
			}

			/// <summary>
			/// Starts at field 0 with no sub-constructor open; the Val fields stay null until
			/// filled.
			/// </summary>
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.entityNamesConstrOrNull = null;
				this.attrNamesConstrOrNull = null;
				this.relNamesConstrOrNull = null;
				this.exprsConstrOrNull = null;
				this.relDefaultConstrOrNull = null;
				this.relsConstrOrNull = null;
				this.userEntsConstrOrNull = null;
				this.serverConstrOrNull = null;
				this.privilegesConstrOrNull = null;
				this.userDefKeysConstrOrNull = null;
				this.funNamesConstrOrNull = null;
			}
		}

		/// <summary>
		/// Read-only view that lets the schema runtime walk a finished record field by field, using
		/// the same indices 0 to 10 as the builder.
		/// </summary>
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		public class FieldTraverser : StructTraverser
		{
			private UFSchemaCompact owner;

			/// <summary>
			/// Returns the traverser of the field at fieldIndex. Required fields are dereferenced
			/// directly, relying on create having refused nulls. For the optional fields 7 and 8, a
			/// missing value yields null instead of a traverser. Indices outside 0 to 10 throw.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0: 
						return owner.getEntityNames().traverser();
					
					case 1: 
						return owner.getAttrNames().traverser();
					
					case 2: 
						return owner.getRelNames().traverser();
					
					case 3: 
						return owner.getExprs().traverser();
					
					case 4: 
						return owner.getRelDefault().traverser();
					
					case 5: 
						return owner.getRels().traverser();
					
					case 6: 
						return owner.getUserEnts().traverser();
					
					case 7: 
						if (owner.tryGetServer() == null)
						{
							return null;
						}
						return owner.tryGetServer().traverser();
					
					case 8: 
						if (owner.tryGetPrivileges() == null)
						{
							return null;
						}
						return owner.tryGetPrivileges().traverser();
					
					case 9: 
						return owner.getUserDefKeys().traverser();
					
					case 10: 
						return owner.getFunNames().traverser();
					
					default: 
						throw SchemaException.err();
					
				}
			}

			/// <summary>
			/// Tells whether a defaulted field still equals its default. Only indices 5, 6, 9 and
			/// 10 have defaults; every other index, including out-of-range ones, gives false. Each
			/// case treats two nulls as equal and one null as different, and otherwise compares
			/// with eq.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 5: 
						if (UFSchemaCompact.DEFAULT_RELS_VALUE == null)
						{
							if (owner.getRels() != null)
							{
								return false;
							}
							return true;
						}
						if (owner.getRels() == null)
						{
							return false;
						}
						if (!UFSchemaCompact.DEFAULT_RELS_VALUE.eq(owner.getRels()))
						{
							return false;
						}
						return true;
					
					case 6: 
						if (UFSchemaCompact.DEFAULT_USERENTS_VALUE == null)
						{
							if (owner.getUserEnts() != null)
							{
								return false;
							}
							return true;
						}
						if (owner.getUserEnts() == null)
						{
							return false;
						}
						if (!UFSchemaCompact.DEFAULT_USERENTS_VALUE.eq(owner.getUserEnts()))
						{
							return false;
						}
						return true;
					
					case 9: 
						if (UFSchemaCompact.DEFAULT_USERDEFKEYS_VALUE == null)
						{
							if (owner.getUserDefKeys() != null)
							{
								return false;
							}
							return true;
						}
						if (owner.getUserDefKeys() == null)
						{
							return false;
						}
						if (!UFSchemaCompact.DEFAULT_USERDEFKEYS_VALUE.eq(owner.getUserDefKeys()))
						{
							return false;
						}
						return true;
					
					case 10: 
						if (UFSchemaCompact.DEFAULT_FUNNAMES_VALUE == null)
						{
							if (owner.getFunNames() != null)
							{
								return false;
							}
							return true;
						}
						if (owner.getFunNames() == null)
						{
							return false;
						}
						if (!UFSchemaCompact.DEFAULT_FUNNAMES_VALUE.eq(owner.getFunNames()))
						{
							return false;
						}
						return true;
					
					default: 
						return false;
					
				}
			}

			public FieldTraverser(UFSchemaCompact a)
			{
				this.owner = a;
			}
		}

		/// <summary>
		/// Runtime schema descriptor built from this class's Type.
		/// </summary>
		public static readonly Schema SCHEMA = new Schema(typeof(UFSchemaCompact));

		public const string TYPE_NAME = "UFSchemaCompact";

		/// <summary>
		/// Seed for GetHashCode, also stored in place of a computed hash of 0.
		/// </summary>
		private const int TYPE_HASH = -572207311;

		/// <summary>
		/// Cached hash code, where 0 means not yet computed. It is not readonly because GetHashCode
		/// fills it lazily.
		/// </summary>
		private int hash;

		/// <summary>
		/// Field values set once in the constructor; among them only server and privileges may be
		/// null.
		/// </summary>
		private readonly UFEntityArray entityNames;

		private readonly UFAttrArray attrNames;

		private readonly UFRelArray relNames;

		private readonly UFExprs exprs;

		private readonly UFRelDefaultArray relDefault;

		private readonly UFUserDefRelArray rels;

		private readonly UFUserDefEntArray userEnts;

		private readonly DatabaseServerOption server;

		private readonly genrap.fileformatold.types.erschema.SchemaPrivileges privileges;

		private readonly UFUserDefKeysArray userDefKeys;

		private readonly UFFunArray funNames;

		/// <summary>
		/// Defaults written by skipNextDefField and compared by isDefault; each is the EMPTY
		/// instance of its array type.
		/// </summary>
		private static readonly UFUserDefRelArray DEFAULT_RELS_VALUE = UFUserDefRelArray.EMPTY;

		private static readonly UFUserDefEntArray DEFAULT_USERENTS_VALUE = UFUserDefEntArray.EMPTY;

		private static readonly UFUserDefKeysArray DEFAULT_USERDEFKEYS_VALUE = UFUserDefKeysArray.EMPTY;

		private static readonly UFFunArray DEFAULT_FUNNAMES_VALUE = UFFunArray.EMPTY;

		/// <summary>
		/// Stores values without checks. Every caller in this class is create or a set method, and
		/// those perform the null checks first.
		/// </summary>
		private UFSchemaCompact(UFEntityArray entityNames, UFAttrArray attrNames, UFRelArray relNames, UFExprs exprs, UFRelDefaultArray relDefault, UFUserDefRelArray rels, UFUserDefEntArray userEnts, DatabaseServerOption server, genrap.fileformatold.types.erschema.SchemaPrivileges privileges, UFUserDefKeysArray userDefKeys, UFFunArray funNames)
		{
			this.hash = 0;
			this.entityNames = entityNames;
			this.attrNames = attrNames;
			this.relNames = relNames;
			this.exprs = exprs;
			this.relDefault = relDefault;
			this.rels = rels;
			this.userEnts = userEnts;
			this.server = server;
			this.privileges = privileges;
			this.userDefKeys = userDefKeys;
			this.funNames = funNames;
		}

		/// <summary>
		/// Public entry for building a record directly. Each required argument must be non-null or
		/// ensure throws, while serverOrNull and privilegesOrNull pass through unchecked.
		/// </summary>
		public static UFSchemaCompact create(UFEntityArray entityNames, UFAttrArray attrNames, UFRelArray relNames, UFExprs exprs, UFRelDefaultArray relDefault, UFUserDefRelArray rels, UFUserDefEntArray userEnts, DatabaseServerOption serverOrNull, genrap.fileformatold.types.erschema.SchemaPrivileges privilegesOrNull, UFUserDefKeysArray userDefKeys, UFFunArray funNames)
		{
			SchemaException.ensure((entityNames != null ? 1 : 0) != 0);
			SchemaException.ensure((attrNames != null ? 1 : 0) != 0);
			SchemaException.ensure((relNames != null ? 1 : 0) != 0);
			SchemaException.ensure((exprs != null ? 1 : 0) != 0);
			SchemaException.ensure((relDefault != null ? 1 : 0) != 0);
			SchemaException.ensure((rels != null ? 1 : 0) != 0);
			SchemaException.ensure((userEnts != null ? 1 : 0) != 0);
			SchemaException.ensure((userDefKeys != null ? 1 : 0) != 0);
			SchemaException.ensure((funNames != null ? 1 : 0) != 0);
			return new UFSchemaCompact(entityNames, attrNames, relNames, exprs, relDefault, rels, userEnts, serverOrNull, privilegesOrNull, userDefKeys, funNames);
		}

		public virtual UFEntityArray getEntityNames()
		{
			return entityNames;
		}

		public virtual UFAttrArray getAttrNames()
		{
			return attrNames;
		}

		public virtual UFRelArray getRelNames()
		{
			return relNames;
		}

		public virtual UFExprs getExprs()
		{
			return exprs;
		}

		public virtual UFRelDefaultArray getRelDefault()
		{
			return relDefault;
		}

		public virtual UFUserDefRelArray getRels()
		{
			return rels;
		}

		public virtual UFUserDefEntArray getUserEnts()
		{
			return userEnts;
		}

		/// <summary>
		/// May return null, as the field is optional; tryGetPrivileges behaves the same way.
		/// </summary>
		public virtual DatabaseServerOption tryGetServer()
		{
			return server;
		}

		public virtual genrap.fileformatold.types.erschema.SchemaPrivileges tryGetPrivileges()
		{
			return privileges;
		}

		public virtual UFUserDefKeysArray getUserDefKeys()
		{
			return userDefKeys;
		}

		public virtual UFFunArray getFunNames()
		{
			return funNames;
		}

		/// <summary>
		/// Returns a new record with one field replaced and the rest shared. This instance and its
		/// cached hash are left as they were, and the other set methods follow the same pattern.
		/// </summary>
		public virtual UFSchemaCompact setEntityNames(UFEntityArray entityNames)
		{
			SchemaException.ensure((entityNames != null ? 1 : 0) != 0);
			return new UFSchemaCompact(entityNames, attrNames, relNames, exprs, relDefault, rels, userEnts, server, privileges, userDefKeys, funNames);
		}

		public virtual UFSchemaCompact setAttrNames(UFAttrArray attrNames)
		{
			SchemaException.ensure((attrNames != null ? 1 : 0) != 0);
			return new UFSchemaCompact(entityNames, attrNames, relNames, exprs, relDefault, rels, userEnts, server, privileges, userDefKeys, funNames);
		}

		public virtual UFSchemaCompact setRelNames(UFRelArray relNames)
		{
			SchemaException.ensure((relNames != null ? 1 : 0) != 0);
			return new UFSchemaCompact(entityNames, attrNames, relNames, exprs, relDefault, rels, userEnts, server, privileges, userDefKeys, funNames);
		}

		public virtual UFSchemaCompact setExprs(UFExprs exprs)
		{
			SchemaException.ensure((exprs != null ? 1 : 0) != 0);
			return new UFSchemaCompact(entityNames, attrNames, relNames, exprs, relDefault, rels, userEnts, server, privileges, userDefKeys, funNames);
		}

		public virtual UFSchemaCompact setRelDefault(UFRelDefaultArray relDefault)
		{
			SchemaException.ensure((relDefault != null ? 1 : 0) != 0);
			return new UFSchemaCompact(entityNames, attrNames, relNames, exprs, relDefault, rels, userEnts, server, privileges, userDefKeys, funNames);
		}

		public virtual UFSchemaCompact setRels(UFUserDefRelArray rels)
		{
			SchemaException.ensure((rels != null ? 1 : 0) != 0);
			return new UFSchemaCompact(entityNames, attrNames, relNames, exprs, relDefault, rels, userEnts, server, privileges, userDefKeys, funNames);
		}

		public virtual UFSchemaCompact setUserEnts(UFUserDefEntArray userEnts)
		{
			SchemaException.ensure((userEnts != null ? 1 : 0) != 0);
			return new UFSchemaCompact(entityNames, attrNames, relNames, exprs, relDefault, rels, userEnts, server, privileges, userDefKeys, funNames);
		}

		/// <summary>
		/// Accepts null to clear the optional field, so there is no check; setPrivileges works the
		/// same way.
		/// </summary>
		public virtual UFSchemaCompact setServer(DatabaseServerOption serverOrNull)
		{
			return new UFSchemaCompact(entityNames, attrNames, relNames, exprs, relDefault, rels, userEnts, serverOrNull, privileges, userDefKeys, funNames);
		}

		public virtual UFSchemaCompact setPrivileges(genrap.fileformatold.types.erschema.SchemaPrivileges privilegesOrNull)
		{
			return new UFSchemaCompact(entityNames, attrNames, relNames, exprs, relDefault, rels, userEnts, server, privilegesOrNull, userDefKeys, funNames);
		}

		public virtual UFSchemaCompact setUserDefKeys(UFUserDefKeysArray userDefKeys)
		{
			SchemaException.ensure((userDefKeys != null ? 1 : 0) != 0);
			return new UFSchemaCompact(entityNames, attrNames, relNames, exprs, relDefault, rels, userEnts, server, privileges, userDefKeys, funNames);
		}

		public virtual UFSchemaCompact setFunNames(UFFunArray funNames)
		{
			SchemaException.ensure((funNames != null ? 1 : 0) != 0);
			return new UFSchemaCompact(entityNames, attrNames, relNames, exprs, relDefault, rels, userEnts, server, privileges, userDefKeys, funNames);
		}

		/// <summary>
		/// Delegates to eq after a type test, so a null argument or one of another type gives
		/// false.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (!(obj is UFSchemaCompact && eq((UFSchemaCompact)obj)))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// A reference match returns true without looking at fields. Otherwise fields are compared
		/// in declaration order, stopping at the first difference.
		/// </summary>
		public virtual bool eq(UFSchemaCompact obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == obj)
			{
				return true;
			}
			if (!eqEntityNames(this, obj) || !eqAttrNames(this, obj) || !eqRelNames(this, obj) || !eqExprs(this, obj) || !eqRelDefault(this, obj) || !eqRels(this, obj) || !eqUserEnts(this, obj) || !eqServer(this, obj) || !eqPrivileges(this, obj) || !eqUserDefKeys(this, obj) || !eqFunNames(this, obj))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null-aware comparison: two nulls are equal, one null is not, and otherwise the field's
		/// own eq decides. The ten helpers below work the same way, although within this class only
		/// server and privileges can actually hold null.
		/// </summary>
		private static bool eqEntityNames(UFSchemaCompact o1, UFSchemaCompact o2)
		{
			UFEntityArray entityNames = o1.getEntityNames();
			UFEntityArray entityNames2 = o2.getEntityNames();
			if (entityNames == null)
			{
				if (entityNames2 != null)
				{
					return false;
				}
				return true;
			}
			if (entityNames2 == null)
			{
				return false;
			}
			if (!entityNames.eq(entityNames2))
			{
				return false;
			}
			return true;
		}

		private static bool eqAttrNames(UFSchemaCompact o1, UFSchemaCompact o2)
		{
			UFAttrArray attrNames = o1.getAttrNames();
			UFAttrArray attrNames2 = o2.getAttrNames();
			if (attrNames == null)
			{
				if (attrNames2 != null)
				{
					return false;
				}
				return true;
			}
			if (attrNames2 == null)
			{
				return false;
			}
			if (!attrNames.eq(attrNames2))
			{
				return false;
			}
			return true;
		}

		private static bool eqRelNames(UFSchemaCompact o1, UFSchemaCompact o2)
		{
			UFRelArray relNames = o1.getRelNames();
			UFRelArray relNames2 = o2.getRelNames();
			if (relNames == null)
			{
				if (relNames2 != null)
				{
					return false;
				}
				return true;
			}
			if (relNames2 == null)
			{
				return false;
			}
			if (!relNames.eq(relNames2))
			{
				return false;
			}
			return true;
		}

		private static bool eqExprs(UFSchemaCompact o1, UFSchemaCompact o2)
		{
			UFExprs exprs = o1.getExprs();
			UFExprs exprs2 = o2.getExprs();
			if (exprs == null)
			{
				if (exprs2 != null)
				{
					return false;
				}
				return true;
			}
			if (exprs2 == null)
			{
				return false;
			}
			if (!exprs.eq(exprs2))
			{
				return false;
			}
			return true;
		}

		private static bool eqRelDefault(UFSchemaCompact o1, UFSchemaCompact o2)
		{
			UFRelDefaultArray relDefault = o1.getRelDefault();
			UFRelDefaultArray relDefault2 = o2.getRelDefault();
			if (relDefault == null)
			{
				if (relDefault2 != null)
				{
					return false;
				}
				return true;
			}
			if (relDefault2 == null)
			{
				return false;
			}
			if (!relDefault.eq(relDefault2))
			{
				return false;
			}
			return true;
		}

		private static bool eqRels(UFSchemaCompact o1, UFSchemaCompact o2)
		{
			UFUserDefRelArray rels = o1.getRels();
			UFUserDefRelArray rels2 = o2.getRels();
			if (rels == null)
			{
				if (rels2 != null)
				{
					return false;
				}
				return true;
			}
			if (rels2 == null)
			{
				return false;
			}
			if (!rels.eq(rels2))
			{
				return false;
			}
			return true;
		}

		private static bool eqUserEnts(UFSchemaCompact o1, UFSchemaCompact o2)
		{
			UFUserDefEntArray userEnts = o1.getUserEnts();
			UFUserDefEntArray userEnts2 = o2.getUserEnts();
			if (userEnts == null)
			{
				if (userEnts2 != null)
				{
					return false;
				}
				return true;
			}
			if (userEnts2 == null)
			{
				return false;
			}
			if (!userEnts.eq(userEnts2))
			{
				return false;
			}
			return true;
		}

		private static bool eqServer(UFSchemaCompact o1, UFSchemaCompact o2)
		{
			DatabaseServerOption databaseServerOption = o1.tryGetServer();
			DatabaseServerOption databaseServerOption2 = o2.tryGetServer();
			if (databaseServerOption == null)
			{
				if (databaseServerOption2 != null)
				{
					return false;
				}
				return true;
			}
			if (databaseServerOption2 == null)
			{
				return false;
			}
			if (!databaseServerOption.eq(databaseServerOption2))
			{
				return false;
			}
			return true;
		}

		private static bool eqPrivileges(UFSchemaCompact o1, UFSchemaCompact o2)
		{
			genrap.fileformatold.types.erschema.SchemaPrivileges schemaPrivilegesVal = o1.tryGetPrivileges();
			genrap.fileformatold.types.erschema.SchemaPrivileges schemaPrivilegesVal2 = o2.tryGetPrivileges();
			if (schemaPrivilegesVal == null)
			{
				if (schemaPrivilegesVal2 != null)
				{
					return false;
				}
				return true;
			}
			if (schemaPrivilegesVal2 == null)
			{
				return false;
			}
			if (!schemaPrivilegesVal.eq(schemaPrivilegesVal2))
			{
				return false;
			}
			return true;
		}

		private static bool eqUserDefKeys(UFSchemaCompact o1, UFSchemaCompact o2)
		{
			UFUserDefKeysArray userDefKeys = o1.getUserDefKeys();
			UFUserDefKeysArray userDefKeys2 = o2.getUserDefKeys();
			if (userDefKeys == null)
			{
				if (userDefKeys2 != null)
				{
					return false;
				}
				return true;
			}
			if (userDefKeys2 == null)
			{
				return false;
			}
			if (!userDefKeys.eq(userDefKeys2))
			{
				return false;
			}
			return true;
		}

		private static bool eqFunNames(UFSchemaCompact o1, UFSchemaCompact o2)
		{
			UFFunArray funNames = o1.getFunNames();
			UFFunArray funNames2 = o2.getFunNames();
			if (funNames == null)
			{
				if (funNames2 != null)
				{
					return false;
				}
				return true;
			}
			if (funNames2 == null)
			{
				return false;
			}
			if (!funNames.eq(funNames2))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Renders all fields as {entityNames=..., attrNames=..., ...} in declaration order, using
		/// each value's own text form.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append("{");
			buffer.append("entityNames=");
			buffer.append((object)getEntityNames());
			buffer.append(", ");
			buffer.append("attrNames=");
			buffer.append((object)getAttrNames());
			buffer.append(", ");
			buffer.append("relNames=");
			buffer.append((object)getRelNames());
			buffer.append(", ");
			buffer.append("exprs=");
			buffer.append((object)getExprs());
			buffer.append(", ");
			buffer.append("relDefault=");
			buffer.append((object)getRelDefault());
			buffer.append(", ");
			buffer.append("rels=");
			buffer.append((object)getRels());
			buffer.append(", ");
			buffer.append("userEnts=");
			buffer.append((object)getUserEnts());
			buffer.append(", ");
			buffer.append("server=");
			buffer.append((object)tryGetServer());
			buffer.append(", ");
			buffer.append("privileges=");
			buffer.append((object)tryGetPrivileges());
			buffer.append(", ");
			buffer.append("userDefKeys=");
			buffer.append((object)getUserDefKeys());
			buffer.append(", ");
			buffer.append("funNames=");
			buffer.append((object)getFunNames());
			buffer.append("}");
			return buffer.ToString();
		}

		/// <summary>
		/// Computes the hash once and caches it. Starting from TYPE_HASH, it XORs in each field's
		/// hash plus a fixed per-field offset; an absent server or privileges contributes only its
		/// offset. The required fields are dereferenced without null checks, relying on create.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// These additions can overflow; in C#'s default unchecked context they wrap around
				// instead of throwing.
				h ^= entityNames.GetHashCode() + 761790933;
				h ^= attrNames.GetHashCode() + 751833223;
				h ^= relNames.GetHashCode() + -2071929985;
				h ^= exprs.GetHashCode() + -1608330802;
				h ^= relDefault.GetHashCode() + 1562945720;
				h ^= rels.GetHashCode() + -605702070;
				h ^= userEnts.GetHashCode() + -1766306653;
				h ^= server != null ? server.GetHashCode() + 2064677011 : 2064677011;
				h ^= privileges != null ? privileges.GetHashCode() + 546111794 : 546111794;
				h ^= userDefKeys.GetHashCode() + 738625022;
				h ^= funNames.GetHashCode() + -138402215;
				// A result of 0 would look like an empty cache and be recomputed on every call, so
				// it is replaced by TYPE_HASH; any other value is stored as is.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}

		/// <summary>
		/// Each call wraps a new FieldTraverser around this record.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FieldTraverser(this));
		}

		/// <summary>
		/// Starting point for building: fill the fields through asUntyped and the returned
		/// FieldConstr, call done, then dispose.
		/// </summary>
		public static Constr constructor()
		{
			return new Constr();
		}
	}
}
