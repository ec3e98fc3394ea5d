/*
 * Implements LdxLib, but every ldx method here throws java.lang.UnsatisfiedLinkError with the
 * message " native method should be Static" and returns no value. The static constructor runs
 * ObjectImpl's class setup first and then LoadCorejava.init(). Any exception from that step
 * surfaces as ExceptionInInitializerError, so the type cannot be used afterwards. ToString and
 * MemberwiseClone go through ObjectImpl helpers.
 */
using System;
using com.ms.vjsharp.lang;
using java.lang;
namespace oracle.sql {
/// <summary>
/// The interface attribute names oracle/sql/LdxLib as the Java interface this class implements.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;oracle/sql/LdxLib;")]
[com.ms.vjsharp.cor.JavaFlags(32)]
internal class LdxLibServer : LdxLib {
    [com.ms.vjsharp.cor.JavaFlags(8)]
    static LdxLibServer()
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ObjectImpl).TypeHandle);
        try {
            // Runs once, on first use of the type, after ObjectImpl's class constructor has run.
            LoadCorejava.init();
        }
        catch(System.Exception exception) {
            // Wraps any System.Exception from the initialization and rethrows it as an initializer
            // error.
            java.lang.ExceptionInInitializerError.checkAndThrowException(ThrowableWrapper.wrapThrowable(exception));
        }
    }

    [com.ms.vjsharp.cor.JavaFlags(0)]
    internal LdxLibServer() { }
    [com.ms.vjsharp.cor.JavaFlags(4227072)]
    public override string ToString() {
        // Gets its text from ObjectImpl.jloToString.
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
    }

    [com.ms.vjsharp.cor.JavaFlags(4227076)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone() {
        // The result of ObjectImpl.clone is discarded. If that call throws, no copy is made;
        // otherwise the method returns the shallow copy from base.MemberwiseClone, which shares
        // all referenced objects with this instance.
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

    [com.ms.vjsharp.cor.JavaFlags(257)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual sbyte[] ldxadm(sbyte[] bytes, int argOff) {
        throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
    }

    [com.ms.vjsharp.cor.JavaFlags(257)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual sbyte[] ldxads(sbyte[] bytes, int arg0, int arg1) {
        throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
    }

    [com.ms.vjsharp.cor.JavaFlags(257)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual int ldxchk(sbyte[] bytes) {
        throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
    }

    [com.ms.vjsharp.cor.JavaFlags(257)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual sbyte[] ldxdfd(int arg0, int arg1) {
        throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
    }

    [com.ms.vjsharp.cor.JavaFlags(257)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void ldxdtd(sbyte[] bytes, int[] arg, int[] arg1) {
        // The two int[] arrays are never written, because the body throws before it could use
        // them.
        throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
    }

    [com.ms.vjsharp.cor.JavaFlags(257)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual string ldxdts(sbyte[] bytes, string str, string str0) {
        // Both ldxdts overloads behave the same way, so the overload chosen makes no difference.
        throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
    }

    [com.ms.vjsharp.cor.JavaFlags(257)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual string ldxdts(sbyte[] bytes, sbyte[] bytes0, string str) {
        throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
    }

    [com.ms.vjsharp.cor.JavaFlags(257)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual sbyte[] ldxdyf(sbyte[] bytes) {
        throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
    }

    [com.ms.vjsharp.cor.JavaFlags(257)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void ldxftd(sbyte[] bytes, int[] arg, int[] arg1) {
        throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
    }

    [com.ms.vjsharp.cor.JavaFlags(257)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual sbyte[] ldxgdt() {
        // Takes no arguments and throws just as the others do.
        throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
    }

    [com.ms.vjsharp.cor.JavaFlags(257)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual sbyte[] ldxldd(sbyte[] bytes) {
        throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
    }

    [com.ms.vjsharp.cor.JavaFlags(257)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual sbyte[] ldxnxd(sbyte[] bytes, int arg) {
        throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
    }

    [com.ms.vjsharp.cor.JavaFlags(257)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual sbyte[] ldxrnd(sbyte[] bytes, string str) {
        throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
    }

    [com.ms.vjsharp.cor.JavaFlags(257)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual sbyte[] ldxsbm(sbyte[] bytes, sbyte[] bytes0) {
        throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
    }

    [com.ms.vjsharp.cor.JavaFlags(257)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual sbyte[] ldxstd(string str, string str0, string str1) {
        throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
    }

    [com.ms.vjsharp.cor.JavaFlags(257)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual sbyte[] ldxsto(string str, string str0) {
        throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
    }

    [com.ms.vjsharp.cor.JavaFlags(257)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void ldxsub(sbyte[] bytes, sbyte[] bytes0, int[] arg, int[] arg0) {
        // Both int[] arrays passed to ldxsub are left unchanged.
        throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
    }

    [com.ms.vjsharp.cor.JavaFlags(257)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual sbyte[] ldxtrn(sbyte[] bytes, string str) {
        // The last ldx method behaves the same way, so no method in this class returns a value.
        throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
    }
}
}
