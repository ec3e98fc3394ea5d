/*
 * Exception type built on BaseRuntimeException; its four constructors just forward an optional
 * message and cause to the base.
 */
using System;
using ocean.common;
namespace schema.schemaxml.common
{





public class SchemaXMLException : BaseRuntimeException {
    public SchemaXMLException() {
    }
    public SchemaXMLException(String message) :base(message) {
    }
    public SchemaXMLException(java.lang.Throwable cause) :base(cause) {
    }
    public SchemaXMLException(String message, java.lang.Throwable cause) :base(message, cause) {
    }
}
}
