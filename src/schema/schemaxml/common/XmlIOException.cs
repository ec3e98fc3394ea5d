/*
 * Another BaseRuntimeException subtype whose four constructors only pass an optional message and
 * cause through to the base class.
 */
using System;
using ocean.common;
namespace schema.schemaxml.common
{





public class XmlIOException : BaseRuntimeException {
    public XmlIOException() {
    }
    public XmlIOException(String message) :base(message) {
    }
    public XmlIOException(java.lang.Throwable cause) :base(cause) {
    }
    public XmlIOException(String message, java.lang.Throwable cause) :base(message, cause) {
    }
}
}
