/*
 * Collects named query parameters for a report run into an RSQueryArgs value, which the designer
 * and printout entry points read through getRSQueryArgs.
 */
using genrap.odl.intf.types;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.query;
namespace genrap.ui.host.dotnet.api
{
    public class Parameters
    {
        /// <summary>
        /// Starts empty and is replaced by the result of each add, so parameters accumulate in call
        /// order.
        /// </summary>
        private genrap.odl.intf.types.query.RSQueryArgs args;

        public Parameters()
        {
            this.args = genrap.odl.intf.types.query.RSQueryArgs.EMPTY;
        }

        /// <summary>
        /// A single value becomes a one-element DataValueArray. So addParameter("x", "1") builds
        /// the same arg as addParameter("x", new[] {"1"}).
        /// </summary>
        public void addParameter(string name, string value)
        {
            genrap.odl.intf.types.query.RSQueryArg arg = genrap.odl.intf.types.query.RSQueryArg.create(name, genrap.odl.intf.types.query.RSQueryArgValue.createValue(
                genrap.odl.intf.types.datatypes.DataValueArray.EMPTY.add(value)));
            this.args = this.args.add(arg);
        }

        /// <summary>
        /// Copies the strings into the array in order. An empty array gives an arg with an empty
        /// value list.
        /// </summary>
        public void addParameter(string name, string[] value)
        {
            genrap.odl.intf.types.datatypes.DataValueArray arr = genrap.odl.intf.types.datatypes.DataValueArray.EMPTY;
            for (int i = 0; i < value.Length; i++)
            {
                arr = arr.add(value[i]);
            }
            genrap.odl.intf.types.query.RSQueryArg arg = genrap.odl.intf.types.query.RSQueryArg.create(name, genrap.odl.intf.types.query.RSQueryArgValue.createValue(arr));
            this.args = this.args.add(arg);
        }

        public RSQueryArgs getRSQueryArgs()
        {
            return args;
        }
    }
}
