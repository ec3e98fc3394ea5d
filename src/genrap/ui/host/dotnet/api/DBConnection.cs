/*
 * Wraps a data-source Server descriptor built from connection details. Callers pick a database
 * kind through a named factory and later hand the object to Helpers.createDataSource, which reads
 * the descriptor back with getServer and chooses a driver by its kind. Each factory maps its
 * arguments onto the matching Server.mk* call. The SQL kinds pass an empty SQLCommands set, while
 * the XML kind takes only a URI and a schema. The descriptor is fixed when the object is
 * constructed and is never changed afterwards.
 */
namespace genrap.ui.host.dotnet.api
{
    using schema.schemaxml;
    using genrap.fileformat;
    using genrap.fileformat.mapper;
    using genrap.reportschema.@base;
    using genrap.reportschema.fileFormat;
    using genrap.ui.host.dotnet.intf;
    using genrap.ui.appLogic.images;
    using genrap.ui.brireRelmpLib.@base;
    using genrap.ui.host.dotnet.help;
    using genrap.ui.host.dotnet.images;
    using genrap.ui.host.dotnet.mail;
    using genrap.ui.host.dotnet.xml;
    using genrap.ui.brireRelmpLib.dotnet.intf;
    using genrap.ui.lang;
    using genrap.ui.host.converter.xls;
    using genrap.ui.host.dotnet.clipboard;
    using genrap.ui.appLogic.main;
    using genrap.ui.appLogic.dialogs;
    using ocean.models;
    using genrap.odl.intf;
    using genrap.odl.intf.types.server;
    using genrap.reportschema;
    using genrap.ui.appLogic.intf.converter;
    using genrap.odl_sql.sql.types;
    using genrap.odl.intf.types;
    using genrap.ui.appLogic.intf;
    using genrap.ui.appLogic.appargs.types;
    using genrap.ui.framework;
    using genrap.ui.host.resources;
    using genrap.ui.appLogic.fmtr;
    using genrap.ui.host.dotnet.fmtr;
    using genrap.ui.compLib.@base;
    using genrap.renderschema;
    using genrap.pdfgenerator.elements;
    using genrap.ui.host.dotnet.sqldriver.mssql;
    using genrap.ui.host.@base.sqldriver.jdbc.oracle;
    using genrap.ui.host.dotnet.sqldriver.db2;
    using genrap.config.ui.types;
    using File = java.io.File;
    using genrap.odl.intf.types.query;
    using genrap.odl.intf.types.datatypes;
    using ocean.common;
    using genrap.ui.host.@base.images;
    using genrap.odl_sql;
    using genrap.logic.intf;
    using genrap.ui.appLogic.api;
    using System.IO;
    using genrap.config.ui;
    using genrap.ui.appLogic.appargs;
    using genrap.ui.compLib.dotnet.intf;
    using System.Windows.Forms;
    using genrap.lang;
    using genrap.ui.brireRelmpLib.types;
    using genrap.ui.appLogic.intf.types;
    using genrap.ui.appLogic.mgrs;
    using genrap.ui.brireRelmpLib.@base.regex;
    using genrap.ui.brireRelmpLib.dotnet.regex;
    using genrap.ui.appLogic.api.impl;


    public class DBConnection
    {
        /// <summary>
        /// Set once by a constructor. getServer returns this same instance, and
        /// Helpers.doCreateDataSource branches on its kind.
        /// </summary>
        private readonly genrap.odl.intf.types.server.Server server;

        /// <summary>
        /// Private, so the static factories can pass in a descriptor they built with a
        /// kind-specific Server.mk* call.
        /// </summary>
        private DBConnection(genrap.odl.intf.types.server.Server server)
        {
            this.server = server;
        }

        /// <summary>
        /// Public shortcut that builds the same descriptor as createMSSQL from the same four
        /// arguments.
        /// </summary>
        public DBConnection(string address, string database, string user, string password)
        {
            this.server = genrap.odl.intf.types.server.Server.mkServer(address, database, false, user, password, SQLCommands.EMPTY);
        }

        public static DBConnection createMSSQL(string address, string database, string user, string password)
        {
            return new DBConnection(genrap.odl.intf.types.server.Server.mkServer(address, database, false, user, password, SQLCommands.EMPTY));
        }

        public static DBConnection createOracle(string address, string database, string user, string password)
        {
            // The Oracle address and database are first combined into a JDBC thin descriptor, and
            // mkOracle then attaches the credentials.
            return new DBConnection(genrap.odl.intf.types.server.Server.mkOracle(OracleServerDescriptor.mkJdbcThin(address, database), user, password, SQLCommands.EMPTY));
        }

        public static DBConnection createDB2(string address, string database, string user, string password)
        {
            return new DBConnection(genrap.odl.intf.types.server.Server.mkDb2(address, database, user, password, SQLCommands.EMPTY));
        }

        public static DBConnection createXMLDataSource(string uri, string xsd)
        {
            // No user or password here. The source is located by the URI and described by the XSD,
            // and Helpers later passes both to the XML reader's trySetUri.
            return new DBConnection(genrap.odl.intf.types.server.Server.mkXml(uri, xsd));
        }

        public genrap.odl.intf.types.server.Server getServer()
        {
            return this.server;
        }
    }
}
