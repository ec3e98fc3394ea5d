/*
 * Resolves environment references and query arguments into the values an XML query engine uses.
 * resolveEnvRef builds an entity element from a named parameter or reads an element already on the
 * local environment stack. The arg lookups all go through findRSQueryArg, which finds an argument
 * by name. They then convert the argument with RSQueryArgHelper against an expected type. Value
 * arguments also pass through formatConst, which formats each element by the parameter's simple
 * type.
 */
namespace genrap.odl_xml.engine.helpers
{

using System;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.odl_common;
using genrap.odl_xml.types;
using ocean.common;

public class XmlEnvRefHelper
{
    public static XmlEnvElem resolveEnvRef(EnvRef envRef, RSQueryArgs args, XmlEnvStack stack, RSQueryParams @params)
    {
        XmlEnvElem env;
        // Parameter refs become a fresh entity element typed as string; its value comes from the
        // args and its entity name from the declared params. Local refs index first the stack
        // frame, then the item within that frame.
        if (envRef.isParam())
        {
            String param = envRef.asParam();
            EntityRef entityType = @params.tryGet(param);
            // A parameter missing from the params still yields an element, built on an entity ref
            // created from an empty name.
            if (entityType == null)
            {
                entityType = EntityRef.create("");
            }
            String value = findEntityArgValue(param, args);
            env = XmlEnvElem.create(EnvElemType.mkEntity(value, entityType.getEntityName()), DataType.createString());
        }
        else if (envRef.isLocal())
        {
            LocalEnvRef localEnv = envRef.asLocal();
            env = stack.get(localEnv.getStackIx()).getItems().get(localEnv.getItemIx());
        }
        else
        {
            throw ocean.common.Err.errM((object)envRef);
        }
        return env;
    }

    private static String findEntityArgValue(String name, RSQueryArgs args)
    {
        // The argument must exist in args, since findRSQueryArg throws when the name is absent; it
        // is read as a single string-typed value.
        RSQueryArg arg = findRSQueryArg(name, args);
        DataTypeArray types = DataTypeArray.EMPTY.add(DataType.createString());
        RSQueryArgValue argValue = RSQueryArgHelper.getEntityArgValue(arg, types);
        String v;
        // A missing value and an empty value list both produce the empty string. Otherwise only
        // the first value is used, so any further values are dropped.
        if (argValue.isNone())
        {
            v = "";
        }
        else if (argValue.isValue())
        {
            DataValueArray values = argValue.asValue();
            if (values.size() == 0)
            {
                v = "";
            }
            else
            {
                v = values.get(0);
            }
        }
        else
        {
            throw ocean.common.Err.errM((object)argValue);
        }
        return v;
    }

    public static String tryFindValueArgValue(String name, RSQueryArgs args, RSQueryValueParams valueParams)
    {
        RSQueryArg arg = findRSQueryArg(name, args);
        String argName = RSQueryArgHelper.getArgName(arg);
        // Null is returned without reading the argument when the name is not a declared value
        // parameter, when the argument has no value, or when the formatted list is empty.
        ParamDataType type = valueParams.tryGet(argName);
        String constValue;
        if (type == null)
        {
            constValue = null;
        }
        else
        {
            RSQueryArgValue argValue = RSQueryArgHelper.getValueArgValue(arg, type);
            if (argValue.isNone())
            {
                constValue = null;
            }
            else if (argValue.isValue())
            {
                DataValueArray v = argValue.asValue();
                v = formatConst(v, type);
                // Formatted values are joined with ", ". For example, values 1 and 2 give "1, 2",
                // and a single value is returned unchanged.
                if (v.size() > 0)
                {
                    String val = v.get(0);
                    for (int j = 1; j < v.size(); j++)
                    {
                        val = val + ", " + v.get(j);
                    }
                    constValue = val;
                }
                else
                {
                    constValue = null;
                }
            }
            else
            {
                throw ocean.common.Err.errM((object)argValue);
            }
        }
        return constValue;
    }

    private static RSQueryArg findRSQueryArg(String name, RSQueryArgs args)
    {
        // This is a linear scan by argument name that returns the first match. An absent name ends
        // in Err.err() being thrown, so callers may assume a non-null result.
        for (int j = 0; j < args.size(); j++)
        {
            if (name.Equals(RSQueryArgHelper.getArgName(args.get(j))))
            {
                return args.get(j);
            }
        }
        throw ocean.common.Err.err();
    }

    public static DataValueArray tryFindValueArgValueList(String name, RSQueryArgs args, RSQueryValueParams valueParams)
    {
        RSQueryArg arg = findRSQueryArg(name, args);
        String argName = RSQueryArgHelper.getArgName(arg);
        // Same lookup as tryFindValueArgValue, but the formatted values are returned as a list
        // instead of joined into one string; null covers the same three cases.
        ParamDataType type = valueParams.tryGet(argName);
        DataValueArray constValueList;
        if (type == null)
        {
            constValueList = null;
        }
        else
        {
            RSQueryArgValue argValue = RSQueryArgHelper.getValueArgValue(arg, type);
            if (argValue.isNone())
            {
                constValueList = null;
            }
            else if (argValue.isValue())
            {
                DataValueArray v = argValue.asValue();
                constValueList = formatConst(v, type);
            }
            else
            {
                throw ocean.common.Err.errM((object)argValue);
            }
        }
        return constValueList;
    }

    private static DataValueArray formatConst(DataValueArray arg, ParamDataType type)
    {
        // Each element is replaced by DataTypesHelper.formatConstDate under the parameter's simple
        // type. The array returned by put is reassigned on every pass, and that result is what
        // gets returned.
        DataType f = type.getSimpleType();
        for (int i = 0; i < arg.size(); i++)
        {
            arg = arg.put(i, DataTypesHelper.formatConstDate(f, arg.get(i)));
        }
        return arg;
    }
}
}
