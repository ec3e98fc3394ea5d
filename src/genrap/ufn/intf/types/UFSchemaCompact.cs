/*
 * Holds an immutable schema description made of fourteen parts: eleven required ones (entityNames,
 * attrNames, relNames, exprs, relDefault, rels, userEnts, folders, properties, userDefKeys,
 * funNames) and three optional ones (server, privileges, oddlSchema). Callers get instances only
 * from create, which checks the eleven required parts for null, or from the set methods, each of
 * which copies the other thirteen parts into a new instance. Equality walks the fourteen parts in
 * declaration order, using one null-aware helper per part. GetHashCode folds the per-part hashes
 * into a value and caches it in hash, the only field written after construction.
 */
namespace genrap.ufn.intf.types
{
	using System.Text;
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using SchemaException = schema.runtime.err.SchemaException;
	using genrap.odl.intf.types.expr;

	/// <summary>
	/// Every field except hash is readonly, so the parts of an instance never change once it is
	/// constructed.
	/// </summary>
	public class UFSchemaCompact : ImmObject
	{
		/// <summary>
		/// Private, so create and the set methods are the only ways to get an instance. It stores
		/// its arguments as given without any checks, which is why those callers check for null
		/// before calling it.
		/// </summary>
		private UFSchemaCompact(UFEntityArray entityNames, UFAttrArray attrNames, UFRelArray relNames, UFExprs exprs, UFRelDefaultArray relDefault, UFUserDefRelArray rels, UFUserDefEntArray userEnts, DatabaseServerOption server, genrap.odl.intf.types.erschema.SchemaPrivileges privileges, UFFolderArray folders, UFPropertyArray properties, UFUserDefKeysArray userDefKeys, UFFunArray funNames, genrap.odl.intf.types.erschema.ODDLSchema oddlSchema)
		{
			
			// Zero marks the cached hash as not yet computed; the first call to GetHashCode fills
			// it in.
			hash = 0;

			this.entityNames = entityNames;
			this.attrNames = attrNames;
			this.relNames = relNames;
			this.exprs = exprs;
			this.relDefault = relDefault;
			this.rels = rels;
			this.userEnts = userEnts;
			this.server = server;
			this.privileges = privileges;
			this.folders = folders;
			this.properties = properties;
			this.userDefKeys = userDefKeys;
			this.funNames = funNames;
			this.oddlSchema = oddlSchema;
			return ;
		}
		
		/// <summary>
		/// Checks each of the eleven required parts through SchemaException.ensure, in parameter
		/// order from entityNames to funNames. serverOrNull, privilegesOrNull and oddlSchemaOrNull
		/// are passed through unchecked and may be null.
		/// </summary>
		public static UFSchemaCompact create(UFEntityArray entityNames, UFAttrArray attrNames, UFRelArray relNames, UFExprs exprs, UFRelDefaultArray relDefault, UFUserDefRelArray rels, UFUserDefEntArray userEnts, DatabaseServerOption serverOrNull, genrap.odl.intf.types.erschema.SchemaPrivileges privilegesOrNull, UFFolderArray folders, UFPropertyArray properties, UFUserDefKeysArray userDefKeys, UFFunArray funNames, genrap.odl.intf.types.erschema.ODDLSchema oddlSchemaOrNull)
		{
			int local2;
			int local3;
			int local4;
			int local5;
			int local6;
			int local7;
			int local8;
			int local9;
			int local10;
			int local11;
			int local12;
			// Each flag is 1 when its argument is present, so ensure receives true only for a
			// non-null argument.
			if (entityNames == null)
			{
				local2 = 0;
			}
			else
			{
				local2 = 1;
			}
			SchemaException.ensure(local2 != 0);
			if (attrNames == null)
			{
				local3 = 0;
			}
			else
			{
				local3 = 1;
			}
			SchemaException.ensure(local3 != 0);
			if (relNames == null)
			{
				local4 = 0;
			}
			else
			{
				local4 = 1;
			}
			SchemaException.ensure(local4 != 0);
			if (exprs == null)
			{
				local5 = 0;
			}
			else
			{
				local5 = 1;
			}
			SchemaException.ensure(local5 != 0);
			if (relDefault == null)
			{
				local6 = 0;
			}
			else
			{
				local6 = 1;
			}
			SchemaException.ensure(local6 != 0);
			if (rels == null)
			{
				local7 = 0;
			}
			else
			{
				local7 = 1;
			}
			SchemaException.ensure(local7 != 0);
			if (userEnts == null)
			{
				local8 = 0;
			}
			else
			{
				local8 = 1;
			}
			SchemaException.ensure(local8 != 0);
			if (folders == null)
			{
				local9 = 0;
			}
			else
			{
				local9 = 1;
			}
			SchemaException.ensure(local9 != 0);
			if (properties == null)
			{
				local10 = 0;
			}
			else
			{
				local10 = 1;
			}
			SchemaException.ensure(local10 != 0);
			if (userDefKeys == null)
			{
				local11 = 0;
			}
			else
			{
				local11 = 1;
			}
			SchemaException.ensure(local11 != 0);
			if (funNames == null)
			{
				local12 = 0;
			}
			else
			{
				local12 = 1;
			}
			SchemaException.ensure(local12 != 0);
			// Argument order matches the constructor; the optional parts sit in positions 8, 9 and
			// 14.
			return new UFSchemaCompact(entityNames, attrNames, relNames, exprs, relDefault, rels, userEnts, serverOrNull, privilegesOrNull, folders, properties, userDefKeys, funNames, oddlSchemaOrNull);
		}
		
		/// <summary>
		/// The getters for required parts always return non-null values, because create and the
		/// setters never let null into those fields.
		/// </summary>
		public virtual UFEntityArray getEntityNames()
		{
			return this.entityNames;
		}
		
		public virtual UFAttrArray getAttrNames()
		{
			return this.attrNames;
		}
		
		public virtual UFRelArray getRelNames()
		{
			return this.relNames;
		}
		
		public virtual UFExprs getExprs()
		{
			return this.exprs;
		}
		
		public virtual UFRelDefaultArray getRelDefault()
		{
			return this.relDefault;
		}
		
		public virtual UFUserDefRelArray getRels()
		{
			return this.rels;
		}
		
		public virtual UFUserDefEntArray getUserEnts()
		{
			return this.userEnts;
		}
		
		/// <summary>
		/// Returns null when the instance was created, or last set, without a server option.
		/// </summary>
		public virtual DatabaseServerOption tryGetServer()
		{
			return this.server;
		}
		
		/// <summary>
		/// Returns null when no privileges were supplied to create or to setPrivileges.
		/// </summary>
		public virtual genrap.odl.intf.types.erschema.SchemaPrivileges tryGetPrivileges()
		{
			return this.privileges;
		}
		
		public virtual UFFolderArray getFolders()
		{
			return this.folders;
		}
		
		public virtual UFPropertyArray getProperties()
		{
			return this.properties;
		}
		
		public virtual UFUserDefKeysArray getUserDefKeys()
		{
			return this.userDefKeys;
		}
		
		public virtual UFFunArray getFunNames()
		{
			return this.funNames;
		}

		/// <summary>
		/// Returns null when no oddlSchema was supplied to create or to setOddlSchema.
		/// </summary>
		public virtual genrap.odl.intf.types.erschema.ODDLSchema tryGetOddlSchema()
		{
			return this.oddlSchema;
		}
		
		/// <summary>
		/// Returns a new instance with entityNames replaced and the other thirteen parts shared by
		/// reference with this one, which stays unchanged. The new instance starts with hash 0, so
		/// its hash is worked out afresh on demand. A null argument goes to SchemaException.ensure
		/// just as in create.
		/// </summary>
		public virtual UFSchemaCompact setEntityNames(UFEntityArray entityNames)
		{
			int local2;
			if (entityNames == null)
			{
				local2 = 0;
			}
			else
			{
				local2 = 1;
			}
			SchemaException.ensure(local2 != 0);
			return new UFSchemaCompact(entityNames, this.attrNames, this.relNames, this.exprs, this.relDefault, this.rels, this.userEnts, this.server, this.privileges, this.folders, this.properties, this.userDefKeys, this.funNames, this.oddlSchema);
		}
		
		/// <summary>
		/// Same copy-with-one-change pattern as setEntityNames, applied to attrNames, with the same
		/// null check.
		/// </summary>
		public virtual UFSchemaCompact setAttrNames(UFAttrArray attrNames)
		{
			int local2;
			if (attrNames == null)
			{
				local2 = 0;
			}
			else
			{
				local2 = 1;
			}
			SchemaException.ensure(local2 != 0);
			return new UFSchemaCompact(this.entityNames, attrNames, this.relNames, this.exprs, this.relDefault, this.rels, this.userEnts, this.server, this.privileges, this.folders, this.properties, this.userDefKeys, this.funNames, this.oddlSchema);
		}
		
		public virtual UFSchemaCompact setRelNames(UFRelArray relNames)
		{
			int local2;
			if (relNames == null)
			{
				local2 = 0;
			}
			else
			{
				local2 = 1;
			}
			SchemaException.ensure(local2 != 0);
			return new UFSchemaCompact(this.entityNames, this.attrNames, relNames, this.exprs, this.relDefault, this.rels, this.userEnts, this.server, this.privileges, this.folders, this.properties, this.userDefKeys, this.funNames, this.oddlSchema);
		}
		
		/// <summary>
		/// The new instance gets exprs in the fourth constructor slot; all other parts, the
		/// optional ones included, carry over as they are.
		/// </summary>
		public virtual UFSchemaCompact setExprs(UFExprs exprs)
		{
			int local2;
			if (exprs == null)
			{
				local2 = 0;
			}
			else
			{
				local2 = 1;
			}
			SchemaException.ensure(local2 != 0);
			return new UFSchemaCompact(this.entityNames, this.attrNames, this.relNames, exprs, this.relDefault, this.rels, this.userEnts, this.server, this.privileges, this.folders, this.properties, this.userDefKeys, this.funNames, this.oddlSchema);
		}
		
		public virtual UFSchemaCompact setRelDefault(UFRelDefaultArray relDefault)
		{
			int local2;
			if (relDefault == null)
			{
				local2 = 0;
			}
			else
			{
				local2 = 1;
			}
			SchemaException.ensure(local2 != 0);
			return new UFSchemaCompact(this.entityNames, this.attrNames, this.relNames, this.exprs, relDefault, this.rels, this.userEnts, this.server, this.privileges, this.folders, this.properties, this.userDefKeys, this.funNames, this.oddlSchema);
		}
		
		public virtual UFSchemaCompact setRels(UFUserDefRelArray rels)
		{
			int local2;
			if (rels == null)
			{
				local2 = 0;
			}
			else
			{
				local2 = 1;
			}
			SchemaException.ensure(local2 != 0);
			return new UFSchemaCompact(this.entityNames, this.attrNames, this.relNames, this.exprs, this.relDefault, rels, this.userEnts, this.server, this.privileges, this.folders, this.properties, this.userDefKeys, this.funNames, this.oddlSchema);
		}
		
		public virtual UFSchemaCompact setUserEnts(UFUserDefEntArray userEnts)
		{
			int local2;
			if (userEnts == null)
			{
				local2 = 0;
			}
			else
			{
				local2 = 1;
			}
			SchemaException.ensure(local2 != 0);
			return new UFSchemaCompact(this.entityNames, this.attrNames, this.relNames, this.exprs, this.relDefault, this.rels, userEnts, this.server, this.privileges, this.folders, this.properties, this.userDefKeys, this.funNames, this.oddlSchema);
		}
		
		/// <summary>
		/// Has no null check: passing null yields a copy without a server option, which
		/// tryGetServer then reports as null.
		/// </summary>
		public virtual UFSchemaCompact setServer(DatabaseServerOption serverOrNull)
		{
			return new UFSchemaCompact(this.entityNames, this.attrNames, this.relNames, this.exprs, this.relDefault, this.rels, this.userEnts, serverOrNull, this.privileges, this.folders, this.properties, this.userDefKeys, this.funNames, this.oddlSchema);
		}
		
		/// <summary>
		/// Accepts null like setServer, giving a copy whose tryGetPrivileges returns null.
		/// </summary>
		public virtual UFSchemaCompact setPrivileges(genrap.odl.intf.types.erschema.SchemaPrivileges privilegesOrNull)
		{
			return new UFSchemaCompact(this.entityNames, this.attrNames, this.relNames, this.exprs, this.relDefault, this.rels, this.userEnts, this.server, privilegesOrNull, this.folders, this.properties, this.userDefKeys, this.funNames, this.oddlSchema);
		}
		
		public virtual UFSchemaCompact setFolders(UFFolderArray folders)
		{
			int local2;
			if (folders == null)
			{
				local2 = 0;
			}
			else
			{
				local2 = 1;
			}
			SchemaException.ensure(local2 != 0);
			return new UFSchemaCompact(this.entityNames, this.attrNames, this.relNames, this.exprs, this.relDefault, this.rels, this.userEnts, this.server, this.privileges, folders, this.properties, this.userDefKeys, this.funNames, this.oddlSchema);
		}
		
		public virtual UFSchemaCompact setProperties(UFPropertyArray properties)
		{
			int local2;
			if (properties == null)
			{
				local2 = 0;
			}
			else
			{
				local2 = 1;
			}
			SchemaException.ensure(local2 != 0);
			return new UFSchemaCompact(this.entityNames, this.attrNames, this.relNames, this.exprs, this.relDefault, this.rels, this.userEnts, this.server, this.privileges, this.folders, properties, this.userDefKeys, this.funNames, this.oddlSchema);
		}
		
		public virtual UFSchemaCompact setUserDefKeys(UFUserDefKeysArray userDefKeys)
		{
			int local2;
			if (userDefKeys == null)
			{
				local2 = 0;
			}
			else
			{
				local2 = 1;
			}
			SchemaException.ensure(local2 != 0);
			return new UFSchemaCompact(this.entityNames, this.attrNames, this.relNames, this.exprs, this.relDefault, this.rels, this.userEnts, this.server, this.privileges, this.folders, this.properties, userDefKeys, this.funNames, this.oddlSchema);
		}
		
		public virtual UFSchemaCompact setFunNames(UFFunArray funNames)
		{
			int local2;
			if (funNames == null)
			{
				local2 = 0;
			}
			else
			{
				local2 = 1;
			}
			SchemaException.ensure(local2 != 0);
			return new UFSchemaCompact(this.entityNames, this.attrNames, this.relNames, this.exprs, this.relDefault, this.rels, this.userEnts, this.server, this.privileges, this.folders, this.properties, this.userDefKeys, funNames, this.oddlSchema);
		}
		
		/// <summary>
		/// Accepts null, giving a copy whose tryGetOddlSchema returns null; the other thirteen
		/// parts are kept.
		/// </summary>
		public virtual UFSchemaCompact setOddlSchema(genrap.odl.intf.types.erschema.ODDLSchema oddlSchemaOrNull)
		{
			return new UFSchemaCompact(this.entityNames, this.attrNames, this.relNames, this.exprs, this.relDefault, this.rels, this.userEnts, this.server, this.privileges, this.folders, this.properties, this.userDefKeys, this.funNames, oddlSchemaOrNull);
		}

		/// <summary>
		/// The is test fails for null and for any other type, so both give false; otherwise the
		/// result comes from eq.
		/// </summary>
		public override bool Equals(object obj)
		{
			int local2;
			if (!(obj is UFSchemaCompact) || !this.eq((UFSchemaCompact)obj))
			{
				local2 = 0;
			}
			else
			{
				local2 = 1;
			}
			return local2 != 0;
		}
		
		/// <summary>
		/// Structural equality. It is true for the same reference, and otherwise only when all
		/// fourteen parts compare equal through their eqX helpers. Checking stops at the first
		/// mismatch, in the order entityNames, attrNames, relNames, exprs, relDefault, rels,
		/// userEnts, server, privileges, folders, properties, userDefKeys, funNames, oddlSchema.
		/// </summary>
		public virtual bool eq(UFSchemaCompact obj)
		{
			int local2;
			if (obj == null)
			{
				return false;
			}
			// The reference shortcut skips all fourteen part comparisons when an instance is
			// compared with itself.
			if (this == obj)
			{
				return true;
			}
			if (UFSchemaCompact.eqEntityNames(this, obj))
			{
				if (UFSchemaCompact.eqAttrNames(this, obj))
				{
					if (UFSchemaCompact.eqRelNames(this, obj))
					{
						if (UFSchemaCompact.eqExprs(this, obj))
						{
							if (UFSchemaCompact.eqRelDefault(this, obj))
							{
								if (UFSchemaCompact.eqRels(this, obj))
								{
									if (UFSchemaCompact.eqUserEnts(this, obj))
									{
										if (UFSchemaCompact.eqServer(this, obj))
										{
											if (UFSchemaCompact.eqPrivileges(this, obj))
											{
												if (UFSchemaCompact.eqFolders(this, obj))
												{
													if (UFSchemaCompact.eqProperties(this, obj))
													{
														if (UFSchemaCompact.eqUserDefKeys(this, obj))
														{
															if (UFSchemaCompact.eqFunNames(this, obj))
															{
																if (UFSchemaCompact.eqOddlSchema(this, obj))
																{
																	local2 = 1;
																}
																else
																{
																	local2 = 0;
																}
															}
															else
															{
																local2 = 0;
															}
														}
														else
														{
															local2 = 0;
														}
													}
													else
													{
														local2 = 0;
													}
												}
												else
												{
													local2 = 0;
												}
											}
											else
											{
												local2 = 0;
											}
										}
										else
										{
											local2 = 0;
										}
									}
									else
									{
										local2 = 0;
									}
								}
								else
								{
									local2 = 0;
								}
							}
							else
							{
								local2 = 0;
							}
						}
						else
						{
							local2 = 0;
						}
					}
					else
					{
						local2 = 0;
					}
				}
				else
				{
					local2 = 0;
				}
			}
			else
			{
				local2 = 0;
			}
			return local2 != 0;
		}
		
		/// <summary>
		/// Null-aware part comparison used by eq: two nulls are equal, null against non-null is
		/// unequal, and otherwise the part type's own eq decides. For required parts the null
		/// branches are not reached with instances built by create or a setter.
		/// </summary>
		private static bool eqEntityNames(UFSchemaCompact o1, UFSchemaCompact o2)
		{
			int local2;
			UFEntityArray local3 = o1.getEntityNames();
			UFEntityArray local4 = o2.getEntityNames();
			if (local3 == null)
			{
				// Both null counts as equal for this part.
				local2 = (null == local4) ? 1 : 0;
			}
			else if (null == local4 || !local3.eq(local4))
			{
				local2 = 0;
			}
			else
			{
				local2 = 1;
			}
			return local2 != 0;
		}
		
		private static bool eqAttrNames(UFSchemaCompact o1, UFSchemaCompact o2)
		{
			int local2;
			UFAttrArray local3 = o1.getAttrNames();
			UFAttrArray local4 = o2.getAttrNames();
			if (local3 == null)
			{
				local2 = (null == local4) ? 1 : 0;
			}
			else if (null == local4 || !local3.eq(local4))
			{
				local2 = 0;
			}
			else
			{
				local2 = 1;
			}
			return local2 != 0;
		}
		
		private static bool eqRelNames(UFSchemaCompact o1, UFSchemaCompact o2)
		{
			int local2;
			UFRelArray local3 = o1.getRelNames();
			UFRelArray local4 = o2.getRelNames();
			if (local3 == null)
			{
				local2 = (null == local4) ? 1 : 0;
			}
			else if (null == local4 || !local3.eq(local4))
			{
				local2 = 0;
			}
			else
			{
				local2 = 1;
			}
			return local2 != 0;
		}
		
		private static bool eqExprs(UFSchemaCompact o1, UFSchemaCompact o2)
		{
			int local2;
			UFExprs local3 = o1.getExprs();
			UFExprs local4 = o2.getExprs();
			if (local3 == null)
			{
				local2 = (null == local4) ? 1 : 0;
			}
			else if (null == local4 || !local3.eq(local4))
			{
				local2 = 0;
			}
			else
			{
				local2 = 1;
			}
			return local2 != 0;
		}
		
		private static bool eqRelDefault(UFSchemaCompact o1, UFSchemaCompact o2)
		{
			int local2;
			UFRelDefaultArray local3 = o1.getRelDefault();
			UFRelDefaultArray local4 = o2.getRelDefault();
			if (local3 == null)
			{
				local2 = (null == local4) ? 1 : 0;
			}
			else if (null == local4 || !local3.eq(local4))
			{
				local2 = 0;
			}
			else
			{
				local2 = 1;
			}
			return local2 != 0;
		}
		
		private static bool eqRels(UFSchemaCompact o1, UFSchemaCompact o2)
		{
			int local2;
			UFUserDefRelArray local3 = o1.getRels();
			UFUserDefRelArray local4 = o2.getRels();
			if (local3 == null)
			{
				local2 = (null == local4) ? 1 : 0;
			}
			else if (null == local4 || !local3.eq(local4))
			{
				local2 = 0;
			}
			else
			{
				local2 = 1;
			}
			return local2 != 0;
		}
		
		private static bool eqUserEnts(UFSchemaCompact o1, UFSchemaCompact o2)
		{
			int local2;
			UFUserDefEntArray local3 = o1.getUserEnts();
			UFUserDefEntArray local4 = o2.getUserEnts();
			if (local3 == null)
			{
				local2 = (null == local4) ? 1 : 0;
			}
			else if (null == local4 || !local3.eq(local4))
			{
				local2 = 0;
			}
			else
			{
				local2 = 1;
			}
			return local2 != 0;
		}
		
		/// <summary>
		/// Here the null branches matter. Two instances without a server option are equal on this
		/// part, while one with a server option and one without are not.
		/// </summary>
		private static bool eqServer(UFSchemaCompact o1, UFSchemaCompact o2)
		{
			int local2;
			DatabaseServerOption local3 = o1.tryGetServer();
			DatabaseServerOption local4 = o2.tryGetServer();
			if (local3 == null)
			{
				local2 = (null == local4) ? 1 : 0;
			}
			else if (null == local4 || !local3.eq(local4))
			{
				local2 = 0;
			}
			else
			{
				local2 = 1;
			}
			return local2 != 0;
		}
		
		/// <summary>
		/// privileges is optional, so two absent values compare equal and a present value never
		/// equals an absent one.
		/// </summary>
		private static bool eqPrivileges(UFSchemaCompact o1, UFSchemaCompact o2)
		{
			int local2;
			genrap.odl.intf.types.erschema.SchemaPrivileges local3 = o1.tryGetPrivileges();
			genrap.odl.intf.types.erschema.SchemaPrivileges local4 = o2.tryGetPrivileges();
			if (local3 == null)
			{
				local2 = (null == local4) ? 1 : 0;
			}
			else if (null == local4 || !local3.eq(local4))
			{
				local2 = 0;
			}
			else
			{
				local2 = 1;
			}
			return local2 != 0;
		}
		
		private static bool eqFolders(UFSchemaCompact o1, UFSchemaCompact o2)
		{
			int local2;
			UFFolderArray local3 = o1.getFolders();
			UFFolderArray local4 = o2.getFolders();
			if (local3 == null)
			{
				local2 = (null == local4) ? 1 : 0;
			}
			else if (null == local4 || !local3.eq(local4))
			{
				local2 = 0;
			}
			else
			{
				local2 = 1;
			}
			return local2 != 0;
		}
		
		private static bool eqProperties(UFSchemaCompact o1, UFSchemaCompact o2)
		{
			int local2;
			UFPropertyArray local3 = o1.getProperties();
			UFPropertyArray local4 = o2.getProperties();
			if (local3 == null)
			{
				local2 = (null == local4) ? 1 : 0;
			}
			else if (null == local4 || !local3.eq(local4))
			{
				local2 = 0;
			}
			else
			{
				local2 = 1;
			}
			return local2 != 0;
		}
		
		private static bool eqUserDefKeys(UFSchemaCompact o1, UFSchemaCompact o2)
		{
			int local2;
			UFUserDefKeysArray local3 = o1.getUserDefKeys();
			UFUserDefKeysArray local4 = o2.getUserDefKeys();
			if (local3 == null)
			{
				local2 = (null == local4) ? 1 : 0;
			}
			else if (null == local4 || !local3.eq(local4))
			{
				local2 = 0;
			}
			else
			{
				local2 = 1;
			}
			return local2 != 0;
		}
		
		private static bool eqFunNames(UFSchemaCompact o1, UFSchemaCompact o2)
		{
			int local2;
			UFFunArray local3 = o1.getFunNames();
			UFFunArray local4 = o2.getFunNames();
			if (local3 == null)
			{
				local2 = (null == local4) ? 1 : 0;
			}
			else if (null == local4 || !local3.eq(local4))
			{
				local2 = 0;
			}
			else
			{
				local2 = 1;
			}
			return local2 != 0;
		}

		/// <summary>
		/// The same null rule as eqServer applies to the optional oddlSchema part; this is the last
		/// comparison eq makes.
		/// </summary>
		private static bool eqOddlSchema(UFSchemaCompact o1, UFSchemaCompact o2)
		{
			int local2;
			genrap.odl.intf.types.erschema.ODDLSchema local3 = o1.tryGetOddlSchema();
			genrap.odl.intf.types.erschema.ODDLSchema local4 = o2.tryGetOddlSchema();
			if (local3 == null)
			{
				local2 = (null == local4) ? 1 : 0;
			}
			else if (null == local4 || !local3.eq(local4))
			{
				local2 = 0;
			}
			else
			{
				local2 = 1;
			}
			return local2 != 0;
		}

		/// <summary>
		/// Builds text such as {entityNames=..., attrNames=..., ..., oddlSchema=...}. Parts appear
		/// in declaration order, each in its own ToString form.
		/// </summary>
		public override string ToString()
		{
			StringBuilder local2 = new StringBuilder();
			local2.Append("{");
			local2.Append("entityNames=");
			local2.Append(this.getEntityNames());
			local2.Append(", ");
			local2.Append("attrNames=");
			local2.Append(this.getAttrNames());
			local2.Append(", ");
			local2.Append("relNames=");
			local2.Append(this.getRelNames());
			local2.Append(", ");
			local2.Append("exprs=");
			local2.Append(this.getExprs());
			local2.Append(", ");
			local2.Append("relDefault=");
			local2.Append(this.getRelDefault());
			local2.Append(", ");
			local2.Append("rels=");
			local2.Append(this.getRels());
			local2.Append(", ");
			local2.Append("userEnts=");
			local2.Append(this.getUserEnts());
			local2.Append(", ");
			local2.Append("server=");
			// Optional parts print the word null when absent. The cast to object lets ?? combine
			// the part with a string fallback.
			local2.Append((object)this.tryGetServer() ?? "null");
			local2.Append(", ");
			local2.Append("privileges=");
			local2.Append((object)this.tryGetPrivileges() ?? "null");
			local2.Append(", ");
			local2.Append("folders=");
			local2.Append(this.getFolders());
			local2.Append(", ");
			local2.Append("properties=");
			local2.Append(this.getProperties());
			local2.Append(", ");
			local2.Append("userDefKeys=");
			local2.Append(this.getUserDefKeys());
			local2.Append(", ");
			local2.Append("funNames=");
			local2.Append(this.getFunNames());
			local2.Append(", ");
			local2.Append("oddlSchema=");
			local2.Append((object)this.tryGetOddlSchema() ?? "null");
			local2.Append("}");
			return local2.ToString();
		}
		
		/// <summary>
		/// Computed once, then cached in hash. It starts from TYPE_HASH and XORs in each part's
		/// hash plus a constant for that part. For an absent optional part only its constant is
		/// XORed, so absence still affects the result.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int local2 = TYPE_HASH;
				// Required parts are dereferenced without a null check, relying on create and the
				// setters having rejected null.
				local2 ^= this.entityNames.GetHashCode() + 761790933;
				local2 ^= this.attrNames.GetHashCode() + 751833223;
				local2 ^= this.relNames.GetHashCode() + -2071929985;
				local2 ^= this.exprs.GetHashCode() + -1608330802;
				local2 ^= this.relDefault.GetHashCode() + 1562945720;
				local2 ^= this.rels.GetHashCode() + -605702070;
				local2 ^= this.userEnts.GetHashCode() + -1766306653;
				// Example: with server null this XORs 2064677011 alone. With a server whose hash
				// is h it XORs h + 2064677011, and that sum wraps around on overflow in the
				// default unchecked context.
				local2 ^= (this.server != null) ? this.server.GetHashCode() + 2064677011 : 2064677011;
				local2 ^= (this.privileges != null) ? this.privileges.GetHashCode() + 546111794 : 546111794;
				local2 ^= this.folders.GetHashCode() + 1208046197;
				local2 ^= this.properties.GetHashCode() + 1274457731;
				local2 ^= this.userDefKeys.GetHashCode() + 738625022;
				local2 ^= this.funNames.GetHashCode() + -138402215;
				local2 ^= (this.oddlSchema != null) ? this.oddlSchema.GetHashCode() + -770100626 : -770100626;
				// A result of 0 would look like "not computed" and be recalculated on every call,
				// so it is stored as TYPE_HASH (-572207311) instead.
				this.hash = (local2 != 0) ? local2 : TYPE_HASH;
			}
			return this.hash;
		}
		
		/// <summary>
		/// Seed for GetHashCode, and the value stored when the mixed hash comes out as 0.
		/// </summary>
		private const int TYPE_HASH = -572207311;
		
		/// <summary>
		/// Lazily filled cache in which 0 means not computed. It is not readonly because
		/// GetHashCode writes it after construction.
		/// </summary>
		private int hash;

		/// <summary>
		/// This field and the other required parts are never null once set through create or a
		/// setter.
		/// </summary>
		private readonly UFEntityArray entityNames;

		private readonly UFAttrArray attrNames;

		private readonly UFRelArray relNames;

		private readonly UFExprs exprs;

		private readonly UFRelDefaultArray relDefault;

		private readonly UFUserDefRelArray rels;

		private readonly UFUserDefEntArray userEnts;

		/// <summary>
		/// server, privileges and oddlSchema are the only fields that may hold null.
		/// </summary>
		private readonly DatabaseServerOption server;

		private readonly genrap.odl.intf.types.erschema.SchemaPrivileges privileges;

		private readonly UFFolderArray folders;

		private readonly UFPropertyArray properties;

		private readonly UFUserDefKeysArray userDefKeys;

		private readonly UFFunArray funNames;
		
		private readonly genrap.odl.intf.types.erschema.ODDLSchema oddlSchema;
	}
}
