/*
 * Reads a report file and exposes its parameters to callers by index, as strings. They are split
 * into value parameters, list parameters and entity parameters whose keys come from the report's
 * schema mapping. mkFunc builds the three descriptor arrays plus the report's stored argument
 * list; if the file cannot be read, all three arrays are empty. Getters and setters map an index
 * to a descriptor and then look the argument up by name in that list. Setters check the type
 * first, rewrite the argument and flag its position. GetParameters returns only flagged arguments.
 */
namespace com.dalnerix.genrap.api.v1sdk.dotnet
{
	using EntitiesSQLMapping = global::genrap.odl.intf.types.erschema.EntitiesSQLMapping;
	using EntitiesXMLMapping = global::genrap.odl.intf.types.erschema.EntitiesXMLMapping;
	using EntitySQLMapping = global::genrap.odl.intf.types.erschema.EntitySQLMapping;
	using EntityXMLMapping = global::genrap.odl.intf.types.erschema.EntityXMLMapping;
	using Mapping = global::genrap.odl.intf.types.erschema.Mapping;
	using ODDLSchema = global::genrap.odl.intf.types.erschema.ODDLSchema;
	using PKColumn = global::genrap.odl.intf.types.erschema.PKColumn;
	using PKColumns = global::genrap.odl.intf.types.erschema.PKColumns;
	using AttrRef = global::genrap.odl.intf.types.expr.AttrRef;
	using DataType = global::genrap.odl.intf.types.datatypes.DataType;
	using DataValueArray = global::genrap.odl.intf.types.datatypes.DataValueArray;
	using RSQueryArg = global::genrap.odl.intf.types.query.RSQueryArg;
	using RSQueryArgHelper = global::genrap.odl.intf.types.query.RSQueryArgHelper;
	using RSQueryArgs = global::genrap.odl.intf.types.query.RSQueryArgs;
	using RSQueryArgValue = global::genrap.odl.intf.types.query.RSQueryArgValue;
	using RSQueryValueParams = global::genrap.odl.intf.types.query.RSQueryValueParams;
	using GenrapGrs = global::genrap.reportschema.fileFormat.GenrapGrs;
	using RSEntityParams = global::genrap.reportschema.document.RSEntityParams;
	using FileOperationsHandlerImpl = global::genrap.ui.host.dotnet.fileop.FileOperationsHandlerImpl;
	using ErrorIntf = global::genrap.ui.appLogic.intf.ErrorIntf;
	using ErrorImpl = global::genrap.ui.appLogic.intf.ErrorImpl;
	using FSPath = global::genrap.ui.compLib.types.FSPath;
	using DictionaryLoader = global::genrap.ui.host.resources.DictionaryLoader;

	/// <summary>
	/// Report parameters supporting function names.
	/// </summary>
	public class ParametersFunc
	{
		/// <summary>
		/// Suffix appended to an entity name to make the fallback key used when the mapping has no
		/// entry for that entity.
		/// </summary>
		private static readonly string ID = "ID";

		private readonly RSValueParam[] vParamsData;

		private readonly RSEntityParam[] eParamsData;

		private readonly RSValueParam[] lParamsData;

		/// <summary>
		/// Working copy of the report's arguments, replaced by each setter; paramsSetState holds
		/// one flag per position in it and is sized once in the constructor.
		/// </summary>
		private RSQueryArgs paramsArgs;
		private bool[] paramsSetState;

		/// <summary>
		/// Make function from .grs file.
		/// </summary>
		public static ParametersFunc mkFunc(string file)
		{
			// A missing or unreadable file yields null here, and the result is then an object with
			// no parameters of any kind.
			GenrapGrs grs = tryReadGrs(file);
			if (grs == null)
			{
				return new ParametersFunc(new RSValueParam[0], new RSEntityParam[0], new RSValueParam[0], RSQueryArgs.EMPTY);
			}
			else
			{
				RSQueryArgs args = grs.getArgs();
				RSQueryValueParams vparams = grs.getRpt().getValueParams();
				RSValueParam[] vParamsData = getValueParamsData(vparams);
				// The same value parameter collection is split in two by its list flag, so each
				// parameter lands in exactly one of the value and list arrays.
				RSValueParam[] lParamsData = getListParamsData(vparams);

				RSEntityParams eParams = grs.getRpt().getEntityParams();
				// The mapping comes from the report's schema; without one, entity parameters are
				// dropped and the fact is only logged, not treated as an error.
				EntitiesMapping mapping = tryGetEntitiesMapping(grs.tryGetOddlSchema());

				RSEntityParam[] eParamsData;
				if (mapping == null)
				{
					eParamsData = new RSEntityParam[0];
					ocean.common.Err.info("Cann't get mapping from schema. Settings entity params are not allowed.");
				}
				else
				{
					eParamsData = getEntityParamsData(eParams, mapping);
				}

				return new ParametersFunc(vParamsData, eParamsData, lParamsData, args);
			}
		}

		private ParametersFunc(RSValueParam[] vParamsData, RSEntityParam[] eParamsData, RSValueParam[] lParamsData, RSQueryArgs paramsArgs)
		{
			this.vParamsData = vParamsData;
			this.eParamsData = eParamsData;
			this.lParamsData = lParamsData;
			this.paramsArgs = paramsArgs;

			// Every flag starts false, so a freshly built object contributes nothing to
			// GetParameters until setters run.
			this.paramsSetState = new bool[paramsArgs.size()];
		}

		// value parameters

		/// <summary>
		/// Value parameter count.
		/// </summary>
		public int GetValueParametersCount()
		{
			return vParamsData.Length;
		}

		/// <summary>
		/// Value parameter name.
		/// </summary>
		public string GetValueParameterName(int _ndx)
		{
			return getValueParam(_ndx).name;
		}

		/// <summary>
		/// Value parameter type : "integer", "boolean", "decimal", "string", "datetime".
		/// </summary>
		public string GetValueParameterType(int _ndx)
		{
			return getValueParam(_ndx).getTypeDesc();
		}

		/// <summary>
		/// Value parameter value.
		/// </summary>
		public string GetValueParameterValue(int _ndx)
		{
			string name = getValueParam(_ndx).name;
			// A value parameter holds one element, so index 0 is read; an argument holding no
			// value reads as an empty string.
			return getParamValue(name, 0);
		}

		/// <summary>
		/// Set value parameter value.
		/// </summary>
		public void SetValueParameterValue(int _ndx, string _value)
		{
			RSValueParam param = getValueParam(_ndx);
			// The type check runs before the lookup, so a rejected value leaves the argument and
			// its set flag untouched.
			checkType(param, _value, true);

			string name = param.name;
			// Non-elastic: the argument must either be empty, so that index 0 starts it, or
			// already hold element 0.
			setParamValue(name, 0, _value, false);
		}

		private RSValueParam getValueParam(int _ndx)
		{
			if (_ndx < 0 || _ndx >= vParamsData.Length)
			{
				throw err("Index out of bounds: " + _ndx);
			}
			else
			{
				return vParamsData[_ndx];
			}
		}

		//end value parameters

		// entity parameters

		/// <summary>
		/// Number of entity parameters.
		/// </summary>
		public int GetEntityParametersCount()
		{
			return eParamsData.Length;
		}

		/// <summary>
		/// Entity parameter name.
		/// </summary>
		public string GetEntityParameterName(int _ndx)
		{
			return getEntityParam(_ndx).name;
		}

		/// <summary>
		/// Entity mapping type.
		/// </summary>
		public string GetEntityParameterType(int _ndx)
		{
			return getEntityParam(_ndx).type;
		}

		/// <summary>
		/// Number of entity keys.
		/// </summary>
		public int GetEntityParameterKeysCount(int _ndx)
		{
			return getEntityParam(_ndx).keys.Length;
		}

		/// <summary>
		/// Entity key name.
		/// </summary>
		public string GetEntityParameterKeyName(int _entity_ndx, int _key_ndx)
		{
			RSEntityParam entity = getEntityParam(_entity_ndx);
			RSValueParam key = getEntityKey(entity, _key_ndx);
			return key.name;
		}

		/// <summary>
		/// Entity key type.
		/// </summary>
		public string GetEntityParameterKeyType(int _entity_ndx, int _key_ndx)
		{
			RSEntityParam entity = getEntityParam(_entity_ndx);
			RSValueParam key = getEntityKey(entity, _key_ndx);
			return key.getTypeDesc();
		}

		/// <summary>
		/// Entity (one of its key) value.
		/// </summary>
		public string GetEntityParameterKeyValue(int _entity_ndx, int _key_ndx)
		{
			// Key values are stored as elements of the single argument named after the entity, at
			// the key's index.
			string name = getEntityParam(_entity_ndx).name;
			return getParamValue(name, _key_ndx);
		}

		/// <summary>
		/// Set entity key value.
		/// </summary>
		public void SetEntityParameterKeyValue(int _entity_ndx, int _key_ndx, string _value)
		{
			RSEntityParam entity = getEntityParam(_entity_ndx);
			string name = entity.name;
			RSValueParam key = getEntityKey(entity, _key_ndx);

			// Passing false makes null fail for every entity key, whatever its type.
			checkType(key, _value, false);

			// Non-elastic, so key index k can be written only if the argument already holds more
			// than k elements, or if it is empty and k is 0.
			setParamValue(name, _key_ndx, _value, false);
		}

		private RSEntityParam getEntityParam(int _ndx)
		{
			if (_ndx < 0 || _ndx >= eParamsData.Length)
			{
				throw err("Index out of bounds: " + _ndx);
			}
			else
			{
				return eParamsData[_ndx];
			}
		}

		private RSValueParam getEntityKey(RSEntityParam entity, int _key_ndx)
		{
			RSValueParam[] keys = entity.keys;
			if (_key_ndx < 0 || _key_ndx >= keys.Length)
			{
				throw err("Index out of bounds: " + _key_ndx);
			}
			else
			{
				return keys[_key_ndx];
			}
		}

		//end entity parameters

		// list parameters

		/// <summary>
		/// List parameter count.
		/// </summary>
		public int GetListParametersCount()
		{
			return lParamsData.Length;
		}

		/// <summary>
		/// List parameter name.
		/// </summary>
		public string GetListParameterName(int _ndx)
		{
			return getListParam(_ndx).name;
		}

		/// <summary>
		/// List parameter type : "integer", "boolean", "decimal", "string", "datetime".
		/// </summary>
		public string GetListParameterType(int _ndx)
		{
			return getListParam(_ndx).getTypeDesc();
		}

		/// <summary>
		/// List parameter items count.
		/// </summary>
		public int GetListParameterItemsCount(int _ndx)
		{
			string name = getListParam(_ndx).name;
			// Counts the elements stored in the argument, not the descriptors; an argument holding
			// no value counts as 0.
			return getParamSize(name);
		}

		/// <summary>
		/// List parameter value according to item index.
		/// </summary>
		public string GetListParameterValue(int _ndx, int _list_ndx)
		{
			string name = getListParam(_ndx).name;
			return getParamValue(name, _list_ndx);
		}

		/// <summary>
		/// Set list parameter value.
		/// </summary>
		public void SetListParameterValue(int _ndx, int _list_ndx, string _value)
		{
			RSValueParam param = getListParam(_ndx);
			// Null passes the check for a boolean list parameter, and setParamValue then clears
			// the whole list rather than one item.
			checkType(param, _value, true);

			string name = param.name;
			// Elastic: writing at an index equal to the current length appends, so a two-item list
			// accepts index 2 and grows to three items, while index 3 fails.
			setParamValue(name, _list_ndx, _value, true);
		}

		private RSValueParam getListParam(int _ndx)
		{
			if (_ndx < 0 || _ndx >= lParamsData.Length)
			{
				throw err("Index out of bounds: " + _ndx);
			}
			else
			{
				return lParamsData[_ndx];
			}
		}

		//end list parameters

		public Parameters GetParameters()
		{
			// Builds a fresh collection in argument order; with three arguments where only the
			// second was set, the result holds just that one.
			RSQueryArgs args = RSQueryArgs.EMPTY;
			for (int i = 0; i < this.paramsArgs.size(); i++)
			{
				if (paramsSetState[i])
				{
					args = args.add(this.paramsArgs.get(i));
				}
			}
			return new Parameters(args);
		}

		/// <summary>
		/// Matches by name and uses the first argument found; a value kind that is neither none nor
		/// value is thrown via Err.errM.
		/// </summary>
		private int getParamSize(string name)
		{
			for (int ndx = 0; ndx < this.paramsArgs.size(); ndx++)
			{
				RSQueryArg arg = this.paramsArgs.get(ndx);
				string argname = arg.getName();
				if (argname.Equals(name))
				{
					RSQueryArgValue argValue = arg.getValue();
					if (argValue.isNone())
					{
						return 0;
					}
					else if (argValue.isValue())
					{
						return argValue.asValue().size();
					}
					else
					{
						throw ocean.common.Err.errM(argValue);
					}
				}
			}
			throw err("cann't find param " + name);
		}

		private string getParamValue(string name, int _ndx)
		{
			for (int i = 0; i < this.paramsArgs.size(); i++)
			{
				RSQueryArg arg = this.paramsArgs.get(i);
				string argname = arg.getName();
				if (argname.Equals(name))
				{
					RSQueryArgValue argValue = arg.getValue();
					if (argValue.isNone())
					{
						return "";
					}
					else if (argValue.isValue())
					{
						DataValueArray vals = argValue.asValue();
						// An index at or past the number of stored elements throws rather than
						// returning an empty string.
						if (_ndx >= vals.size())
						{
							throw err("index out of bounds for param " + name);
						}
						else
						{
							return vals.get(_ndx);
						}
					}
					else
					{
						throw ocean.common.Err.errM(argValue);
					}
				}
			}
			throw err("cann't find param " + name);
		}

		private void setParamValue(string name, int _ndx, string value, bool elastic)
		{
			for (int i = 0; i < this.paramsArgs.size(); i++)
			{
				RSQueryArg arg = this.paramsArgs.get(i);
				string argname = arg.getName();
				if (argname.Equals(name))
				{
					// The new value is computed before the write-back, so a thrown error leaves
					// both the argument and its flag unchanged.
					RSQueryArgValue newValue = updParamValue(arg.getValue(), _ndx, value, elastic);
					this.paramsArgs = this.paramsArgs.put(i, RSQueryArg.create(arg.getName(), newValue));
					// Flags the position, not the name; GetParameters uses these flags to pick the
					// arguments it returns.
					this.paramsSetState[i] = true;
					return;
				}
			}
			throw err("cann't find param " + name);
		}

		private static RSQueryArgValue updParamValue(RSQueryArgValue argValue, int _ndx, string value, bool elastic)
		{
			// Empty argument: only index 0 may be written; a null keeps it empty, and any other
			// value starts a one-element array.
			if (argValue.isNone())
			{
				if (_ndx != 0)
				{
					throw err("setting arguments must be done incrementaly");
				}
				if (value == null)
				{
					return argValue;
				}
				else
				{
					return RSQueryArgValue.createValue(DataValueArray.EMPTY.add(value));
				}
			}
			else if (argValue.isValue())
			{
				DataValueArray vals = argValue.asValue();
				// A null clears the whole argument to none, whatever index was given.
				if (value == null)
				{
					return RSQueryArgValue.createNone();
				}
				else if (_ndx < vals.size())
				{
					return RSQueryArgValue.createValue(vals.put(_ndx, value));
				}
				else if (elastic)
				{
					// Appending only at the end keeps the array free of gaps; skipping ahead
					// throws.
					if (_ndx > vals.size())
					{
						throw err("setting arguments must be done incrementaly");
					}
					else
					{
						return RSQueryArgValue.createValue(vals.add(value));
					}
				}
				else
				{
					// Non-elastic writes past the end fail, so setting a value parameter or entity
					// key never grows an existing array.
					throw err("index " + _ndx + " out of bounds for param ");
				}
			}
			else
			{
				throw ocean.common.Err.errM(argValue);
			}
		}

		private static void checkType(RSValueParam param, string value, bool valueParam)
		{
			if (value == null)
			{
				// Null is accepted only when the caller passes true and the parameter is boolean;
				// the value and list setters pass true, and the entity key setter passes false.
				if (!valueParam || !param.type.eq(DataType.createBoolean()))
				{
					throw err("null value can be set only for boolean value parameter");
				}
			}
			else if (!RSQueryArgHelper.isTypeCorrect(value, param.type))
			{
				throw err("Value '" + value + "' isn't " + param.getTypeDesc() + " type");
			}
		}

		private static System.Exception err(string desc)
		{
			// Logs the message and returns the exception, so callers can write throw err(...) in
			// one expression.
			ocean.common.Err.info(desc);
			return new System.Exception(desc);
		}

		/// <summary>
		/// Holds either an SQL or an XML entity mapping, depending on which constructor was used,
		/// and answers key-column lookups for both.
		/// </summary>
		private class EntitiesMapping
		{
			private readonly EntitiesSQLMapping sqlOrNull;

			private readonly EntitiesXMLMapping xmlOrNull;

			public EntitiesMapping(EntitiesSQLMapping sql)
			{
				sqlOrNull = sql;
				xmlOrNull = null;
			}

			public EntitiesMapping(EntitiesXMLMapping xml)
			{
				sqlOrNull = null;
				xmlOrNull = xml;
			}

			public PKColumns tryGetPKColumns(string entity)
			{
				if (sqlOrNull != null)
				{
					return tryGetSQLPKColumns(sqlOrNull, entity);
				}
				else if (xmlOrNull != null)
				{
					return tryGetXMLPKColumns(xmlOrNull, entity);
				}
				else
				{
					// Reached only when the chosen constructor was given null.
					throw ocean.common.Err.err();
				}
			}

			private static PKColumns tryGetSQLPKColumns(EntitiesSQLMapping sql, string entity)
			{
				EntitySQLMapping mapping = sql.tryGet(entity);
				if (mapping != null)
				{
					return mapping.getPkCols();
				}
				else
				{
					return null;
				}
			}

			private static PKColumns tryGetXMLPKColumns(EntitiesXMLMapping xml, string entity)
			{
				EntityXMLMapping mapping = xml.tryGet(entity);
				if (mapping != null)
				{
					// Wraps the XML entity's key in a PKColumns collection so that callers handle
					// both mapping kinds the same way.
					return PKColumns.EMPTY.add(mapping.getPkCols());
				}
				else
				{
					return null;
				}
			}
		}

		private class RSValueParam
		{
			/// <summary>
			/// Position of the parameter in its own group: the filtered value or list collection,
			/// or the entity's key list.
			/// </summary>
			public readonly int ix;

			public readonly string name;

			public readonly DataType type;

			public RSValueParam(int ix, string name, DataType type)
			{
				this.ix = ix;
				this.name = name;
				this.type = type;
			}

			/// <summary>
			/// Returns the names listed in the public type comments, plus "error" for the error
			/// type; any other type throws.
			/// </summary>
			public string getTypeDesc()
			{
				if (type.isInteger())
				{
					return "integer";
				}
				if (type.isBoolean())
				{
					return "boolean";
				}
				if (type.isDecimal())
				{
					return "decimal";
				}
				if (type.isString())
				{
					return "string";
				}
				if (type.isDatetime())
				{
					return "datetime";
				}
				if (type.isError())
				{
					return "error";
				}
				throw ocean.common.Err.errM(type);
			}
		}

		private class RSEntityParam
		{
			public readonly int ix;

			public readonly string name;

			public readonly string type;

			/// <summary>
			/// Key descriptors taken from the mapping; the array is empty when the mapping lists no
			/// key columns.
			/// </summary>
			public readonly RSValueParam[] keys;

			public RSEntityParam(int ix, string name, string type, RSValueParam[] keys)
			{
				this.ix = ix;
				this.name = name;
				this.type = type;
				this.keys = keys;
			}
		}

		private static EntitiesMapping tryGetEntitiesMapping(ODDLSchema oddlOrNull)
		{
			if (oddlOrNull != null)
			{
				Mapping mapping = oddlOrNull.getMapping();
				if (mapping.isSql())
				{
					return new EntitiesMapping(mapping.asSql().getEntities());
				}
				else if (mapping.isXml())
				{
					return new EntitiesMapping(mapping.asXml().getEntities());
				}
				else
				{
					throw ocean.common.Err.errM(mapping);
				}
			}
			else
			{
				return null;
			}
		}

		private static RSValueParam[] getValueParamsData(RSQueryValueParams vparams)
		{
			return mkRSValueParams(getValueParams(false, vparams));
		}

		private static RSValueParam[] getListParamsData(RSQueryValueParams vparams)
		{
			return mkRSValueParams(getValueParams(true, vparams));
		}

		private static RSQueryValueParams getValueParams(bool list, RSQueryValueParams vparams)
		{
			RSQueryValueParams result = RSQueryValueParams.EMPTY;
			// Keeps the entries whose list flag matches the requested kind, adding them by key to
			// a new collection.
			RSQueryValueParams.Entry[] entries = vparams.getAll();
			for (int i = 0; i < entries.Length; i++)
			{
				RSQueryValueParams.Entry entry = entries[i];
				if (list == entry.value.getList())
				{
					result = result.put(entry.key, entry.value);
				}
			}
			return result;
		}

		private static RSValueParam[] mkRSValueParams(RSQueryValueParams vparams)
		{
			RSValueParam[] result = new RSValueParam[vparams.size()];
			RSQueryValueParams.Entry[] entries = vparams.getAll();
			for (int i = 0; i < entries.Length; i++)
			{
				RSQueryValueParams.Entry entry = entries[i];
				// The entry's position becomes ix, so ix equals the array index that the public
				// getters use.
				result[i] = new RSValueParam(i, entry.key, entry.value.getSimpleType());
			}
			return result;
		}

		private static RSEntityParam[] getEntityParamsData(RSEntityParams eparams, EntitiesMapping mapping)
		{
			RSEntityParam[] result = new RSEntityParam[eparams.size()];
			RSEntityParams.Entry[] entries = eparams.getAll();
			for (int i = 0; i < entries.Length; i++)
			{
				RSEntityParams.Entry entry = entries[i];
				// The type string returned by GetEntityParameterType is the referenced entity
				// name, not the parameter name.
				string entity = entry.value.getRef().getEntityName();
				RSValueParam[] keys = getEntityKeys(entity, mapping);
				result[i] = new RSEntityParam(i, entry.key, entity, keys);
			}
			return result;
		}

		private static RSValueParam[] getEntityKeys(string entity, EntitiesMapping mapping)
		{
			PKColumns cols = mapping.tryGetPKColumns(entity);
			if (cols == null)
			{
				// With no mapping entry for the entity, a single string key is built from the
				// entity name plus "ID"; for example "Customer" gives the reference "CustomerID".
				cols = PKColumns.EMPTY.add(PKColumn.create(AttrRef.create(entity + ID), DataType.createString(), ""));
			}

			RSValueParam[] keys = new RSValueParam[cols.size()];
			for (int i = 0; i < keys.Length; i++)
			{
				PKColumn col = cols.get(i);
				keys[i] = new RSValueParam(i, col.getAttrRef().getKey(), col.getErType());
			}

			if (keys.Length == 0)
			{
				// An entity found in the mapping with no key columns is only logged; its key count
				// is then 0, and its key setters always throw.
				ocean.common.Err.info("entity " + entity + " doesn't have key");
			}
			return keys;
		}

		private static GenrapGrs tryReadGrs(string file)
		{
			try
			{
				// Each call creates its own file handler, with a freshly loaded dictionary for
				// error reporting.
				FileOperationsHandlerImpl fileOp = new FileOperationsHandlerImpl((ErrorIntf)new ErrorImpl(DictionaryLoader.loadDictionary()));
				global::genrap.reportschema.GenrapGrsOrError grsOrError = fileOp.tryReadGrs(FSPath.create(file));
				if (grsOrError == null)
				{
					return null;
				}
				else if (grsOrError.isGrs())
				{
					return grsOrError.asGrs();
				}
				else if (grsOrError.isError())
				{
					// A read error becomes null without being logged here, the same outcome as a
					// missing file.
					return null;
				}
				else
				{
					throw ocean.common.Err.errM(grsOrError);
				}
			}
			catch (System.Exception e)
			{
				// Any exception is logged and swallowed, so mkFunc falls back to an empty
				// parameter set.
				ocean.common.Err.info(e);
				return null;
			}
		}
	}

}
