namespace com.dalnerix.genrap.api.v1sdk.dotnet
{
	using DataValueArray = global::genrap.odl.intf.types.datatypes.DataValueArray;
	using RSQueryArg = global::genrap.odl.intf.types.query.RSQueryArg;
	using RSQueryArgs = global::genrap.odl.intf.types.query.RSQueryArgs;
	using RSQueryArgValue = global::genrap.odl.intf.types.query.RSQueryArgValue;

	/// <summary>
	/// Report parameters. All values are stored as string.
	/// </summary>
	public class Parameters
	{
		/// <summary>
		/// Treated as immutable: each add returns a new collection, which is stored back in this
		/// field.
		/// </summary>
		private RSQueryArgs args;

		/// <summary>
		/// Allocate empty params.
		/// </summary>
		public Parameters()
		{
			args = RSQueryArgs.EMPTY;
		}

		/// <summary>
		/// Params with initial value.
		/// </summary>
		public Parameters(RSQueryArgs args)
		{
			this.args = args;
		}

		/// <summary>
		/// Add new string parameter.
		/// </summary>
		public void addParameter(string name, string value)
		{
			// A single value is stored as a one-element list, so it has the same shape as a list
			// parameter.
			RSQueryArg arg = RSQueryArg.create(name, RSQueryArgValue.createValue(DataValueArray.EMPTY.add(value)));
			// Adding a name twice adds a second argument; nothing here replaces an earlier one.
			args = args.add(arg);
		}

		/// <summary>
		/// Add new string list parameter.
		/// </summary>
		public void addParameter(string name, string[] value)
		{
			DataValueArray dvarr = DataValueArray.EMPTY;
			// A null array throws here; an empty array gives an argument with an empty value list.
			for (int i = 0; i < value.Length; i++)
			{
				dvarr = dvarr.add(value[i]);
			}
			RSQueryArg arg = RSQueryArg.create(name, RSQueryArgValue.createValue(dvarr));
			args = args.add(arg);
		}

		public RSQueryArgs getRSQueryArgs()
		{
			return args;
		}
	}

}
