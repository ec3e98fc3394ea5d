namespace genrap.htmlparser.urlreader.impl;

using System;
using System.IO;
using com.ms.vjsharp.lang;
using ocean.common;
using genrap.htmlparser.urlreader.intf;
using genrap.htmlparser.urlreader.helpers;


public class URLReaderImpl : URLReader {

    private const int/*=1024*/ BLOCK_SIZE = 1024;

    private const long/*=5000L*/ TIMEOUT = 5000L;

    private string/*%*/ baseURLOrNull;


    public URLReaderImpl() : base() {
        baseURLOrNull = null;
    }

    /// <summary>
    /// Relative addresses are read against basePath, a URL or a local file path (taken as a file:
    /// URL of its full path).
    /// </summary>
    public URLReaderImpl(string basePath) : base() {
        if (basePath == null || StringImpl.indexOf(basePath, ":/") >= 0 && !Path.IsPathRooted(basePath))
            baseURLOrNull = basePath;
        else
            baseURLOrNull = new Uri(Path.GetFullPath(basePath)).AbsoluteUri;
    }


    /// <summary>
    /// Reads exactly length bytes in blocks of up to BLOCK_SIZE. Reaching end of stream early
    /// throws, and a negative length throws before the array is allocated.
    /// </summary>
    private static sbyte[]/*!*/ getBytes(java.io.InputStream/*!*/ @is, int length) {

        // Create the byte array to hold the data
        if (length >= 0)
        {}
        else
            throw new java.lang.NegativeArraySizeException();
        sbyte[] buffer = new sbyte[length];

        // Read in the bytes
        int offset = 0;

        Stopper stopper = new Stopper();
        while (offset < length) {
            // Example: with length 2500, reads request 1024, 1024, then 452 bytes.
            int blockSize = java.lang.Math.min(BLOCK_SIZE, length - offset);
            var bytesRead = @is.read(buffer, offset, blockSize);

            // No more data
            if (bytesRead == -1) {
                // Detect this problem and throw an exception. The
                // function's contract guarantees that a requested
                // length of data will be returned. It does NOT 
                // guarantee it is the *correct* amount.
                throw new java.io.IOException("No enough data in stream");
            }
            // Just a stall in the data (ex. less data available than
            // length we expected.)
            else if (bytesRead == 0)
            {
                // A zero-byte read is retried until the stopper passes TIMEOUT (5000), then
                // throws. The loop spins without sleeping meanwhile.
                if (stopper.getTime() < TIMEOUT) {
                    continue;
                } else {
                    throw new java.io.IOException("Connection Timeout");
                }
            }

            // Valid data, indicate we read it. 
            offset += bytesRead;
        }

        // Verify there isn't *more* data than we read.
        if (offset != length) {
            throw new java.io.IOException("Too much data in the stream");
        }

        // This is probably superfluous since the connection
        // server should have closed the output stream for us.
        // Make sure the connection is closed if necessary.
        @is.close();

        return buffer;
    }


    /// <summary>
    /// Reads the whole resource the URI names (any protocol java.net.URL opens, file: included)
    /// in blocks of BLOCK_SIZE. A malformed URI or a failed read gives null; zero-byte reads are
    /// retried until TIMEOUT passes, as in getBytes.
    /// </summary>
    public virtual sbyte[]/*%*/ tryReadResource(string uri) {
        if (uri == null)
            return null;
        uri = URLHelper.tryResolveURL(baseURLOrNull, uri);
        if (uri == null)
            return null;
        java.io.InputStream @is = null;
        try {
            @is = new java.net.URL(uri).openStream();
            java.io.ByteArrayOutputStream @out = new java.io.ByteArrayOutputStream(BLOCK_SIZE);
            sbyte[] block = new sbyte[BLOCK_SIZE];
            Stopper stopper = new Stopper();
            while (true) {
                int bytesRead = @is.read(block, 0, BLOCK_SIZE);
                if (bytesRead == -1)
                    break;
                if (bytesRead == 0) {
                    if (stopper.getTime() < TIMEOUT)
                        continue;
                    return null;
                }
                @out.write(block, 0, bytesRead);
            }
            return @out.toByteArray();
        } catch (java.io.IOException) {
            return null;
        } finally {
            if (@is != null) {
                try {
                    @is.close();
                } catch (java.io.IOException) {
                }
            }
        }
    }


    /// <summary>
    /// Delegates to URLHelper, so this follows the same resolving rules.
    /// </summary>
    public virtual string tryResolveURL(string @base, string child) {

        return URLHelper.tryResolveURL(@base, child);
    }
}
