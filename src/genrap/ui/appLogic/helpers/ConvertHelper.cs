/*
 * Converts ufn data source definitions into the odl server types, following the same steps as the
 * data source part of ConfigHelper. The public list overload walks every source and converts its
 * ODBC body, driver kind and key/value parameters through private overloads. Results are collected
 * by reassigning put on an EMPTY start value. Unrecognised body or driver variants throw the
 * exception built by Err.errM.
 */
using System.Collections;

using ocean.common;
using ocean.models;

using genrap.ui.appLogic.intf;

using genrap.lang.helpers;
using genrap.odl.intf.types.server;


namespace genrap.ui.appLogic.helpers
{
    public class ConvertHelper
    {
        /// <summary>
        /// Each enumerated source is checked with Err.errN before conversion, and an input with no
        /// sources returns DataSources.EMPTY.
        /// </summary>
        public static genrap.odl.intf.types.server.DataSources convert(genrap.ufn.intf.types.DataSources sources)
        {
            genrap.odl.intf.types.server.DataSources r = genrap.odl.intf.types.server.DataSources.EMPTY;
            IEnumerator en = sources.getAll().GetEnumerator();
            while (en.MoveNext())
            {
                genrap.ufn.intf.types.DataSource source = (genrap.ufn.intf.types.DataSource)en.Current;
                Err.errN(source);
                r = r.put(convert(source));
            }
            return r;
        }

        private static genrap.odl.intf.types.server.DataSource convert(genrap.ufn.intf.types.DataSource source)
        {
            return genrap.odl.intf.types.server.DataSource.create(source.getName(), convert(source.getBody()));
        }

        private static genrap.odl.intf.types.server.DataSourceBody convert(genrap.ufn.intf.types.DataSourceBody body)
        {
            genrap.odl.intf.types.server.DataSourceBody r;
            // ODBC is the only body variant accepted here.
            if (body.isOdbc())
            {
                r = genrap.odl.intf.types.server.DataSourceBody.createOdbc(convert(body.asOdbc()));
            }
            else
            {
                throw Err.errM(body);
            }
            return r;
        }

        /// <summary>
        /// Public, so a single driver description can be converted without a surrounding data
        /// source. The name is copied, while the parameters and the kind are converted.
        /// </summary>
        public static genrap.odl.intf.types.server.ODBCDriverInfo convert(genrap.ufn.intf.types.ODBCDriverInfo info)
        {
            return genrap.odl.intf.types.server.ODBCDriverInfo.create(info.getName(), convert(info.getParameters()), convert(info.getKind()));
        }

        /// <summary>
        /// Dsn, Driver and FileDsn map one to one, and anything else throws.
        /// </summary>
        private static genrap.odl.intf.types.server.ODBCDriverKind convert(genrap.ufn.intf.types.ODBCDriverKind kind)
        {
            genrap.odl.intf.types.server.ODBCDriverKind r;
            if (kind.isDsn())
            {
                r = genrap.odl.intf.types.server.ODBCDriverKind.createDsn();
            }
            else if (kind.isDriver())
            {
                r = genrap.odl.intf.types.server.ODBCDriverKind.createDriver();
            }
            else if (kind.isFileDsn())
            {
                r = genrap.odl.intf.types.server.ODBCDriverKind.createFileDsn();
            }
            else
            {
                throw Err.errM(kind);
            }
            return r;
        }

        /// <summary>
        /// Parameters are rebuilt from their key and value and accumulated with put, starting from
        /// EMPTY.
        /// </summary>
        private static genrap.odl.intf.types.server.ODBCParameters convert(genrap.ufn.intf.types.ODBCParameters parameters)
        {
            genrap.odl.intf.types.server.ODBCParameters r = genrap.odl.intf.types.server.ODBCParameters.EMPTY;
            IEnumerator en = parameters.getAll().GetEnumerator();
            while (en.MoveNext())
            {
                genrap.ufn.intf.types.ODBCParameter param = (genrap.ufn.intf.types.ODBCParameter)en.Current;
                Err.errN(param);
                r = r.put(convert(param));
            }
            return r;
        }

        private static genrap.odl.intf.types.server.ODBCParameter convert(genrap.ufn.intf.types.ODBCParameter param)
        {
            genrap.odl.intf.types.server.ODBCParameter r = genrap.odl.intf.types.server.ODBCParameter.create(
                        param.getKey(), param.getValue());
            return r;
        }
    }
}
