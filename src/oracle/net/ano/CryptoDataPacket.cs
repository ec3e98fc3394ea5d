/*
 * Applies the session's integrity and cipher algorithms from the Ano service to a data packet's
 * payload, on both send and receive. send first derives a session key while keyState is below 2.
 * checksumAndEncrypt then appends a checksum to the payload, passes it through encryptionAlg.d and
 * adds one flag byte before the base class sends it. On receive, type 6 packets lose that flag
 * byte, pass through encryptionAlg.e, and have their tail checksum split off and compared before
 * the data is written back at dataOff. trailerSize is kept free at the end of buffer by
 * putDataInBuffer.
 */
using System;
using com.ms.vjsharp.cor;
using oracle.net.aso;
using oracle.net.ns;

namespace oracle.net.ano;

[JavaInterfaces("1;oracle/net/ns/SQLnetDef;")]
public class CryptoDataPacket : DataPacket, SQLnetDef {
    private C09 integrityAlg;
    private Ano anoService;
    /// <summary>
    /// Bytes held back at the end of buffer: the value of encryptionAlg.b(), plus
    /// integrityAlg.size(), plus one for the flag byte.
    /// </summary>
    private int trailerSize;
    /// <summary>
    /// Below 2 means send still tries to derive the session key. setupSessionKey sets it to 3,
    /// which also turns the appended flag byte from 0 into 1.
    /// </summary>
    private int keyState;
    private C00 encryptionAlg;

    [JavaThrownExceptions("2;java/io/IOException;oracle/net/ns/NetException;")]
    protected internal override void receive() {
        base.receive();
        // Only type 6 packets are decrypted and checked here; other types stay as base.receive
        // left them.
        if (this.type == 6) {
            this.anoService = this.sAtts.ano;
            if (this.anoService.encryptionAlg != null) {
                this.encryptionAlg = this.anoService.encryptionAlg;
                this.trailerSize += this.encryptionAlg.b();
                // When the Ano service has the renew flag set, the cipher gets a(null, null) and
                // the integrity algorithm gets renew(). The flag is cleared below, so only the
                // first packet that sees it does this.
                if (this.anoService.getRenewKey()) {
                    this.encryptionAlg.a(null, null);
                }
            }

            if (this.anoService.dataIntegrityAlg != null) {
                this.integrityAlg = this.anoService.dataIntegrityAlg;
                this.trailerSize += this.integrityAlg.size();
                if (this.anoService.getRenewKey()) {
                    this.integrityAlg.renew();
                }
            }

            // The extra byte is the flag byte that the sender appends after the transformed
            // payload.
            ++this.trailerSize;
            this.anoService.setRenewKey(false);
            try {
                this.decryptAndChecksum();
            } catch (java.io.IOException ex) {
                throw ex;
            }
        }
    }

    /// <summary>
    /// Computes the same trailer reserve as receive, from whichever algorithms the session already
    /// has, but does no key renewal.
    /// </summary>
    public CryptoDataPacket(SessionAtts sessionAtts) : base(sessionAtts) {
        this.anoService = sessionAtts.ano;
        if (sessionAtts.ano.encryptionAlg != null) {
            this.encryptionAlg = sessionAtts.ano.encryptionAlg;
            this.trailerSize += this.encryptionAlg.b();
        }

        if (sessionAtts.ano.dataIntegrityAlg != null) {
            this.integrityAlg = sessionAtts.ano.dataIntegrityAlg;
            this.trailerSize += this.integrityAlg.size();
        }

        ++this.trailerSize;
    }

    [JavaThrownExceptions("1;java/io/IOException;")]
    [JavaFlags(4)]
    protected internal virtual void decryptAndChecksum() {
        bool failed = true;
        // The last payload byte is the flag byte, so it is dropped before decryption; e.g. dataLen
        // 25 leaves 24 bytes for e().
        int payloadLength = this.dataLen - 1;
        if (payloadLength <= -1) {
            throw new java.lang.NegativeArraySizeException();
        } else {
            sbyte[] received = new sbyte[payloadLength];
            --this.dataLen;
            java.lang.System.arraycopy(this.buffer, this.dataOff, received, 0, this.dataLen);
            sbyte[] decrypted;
            if (this.encryptionAlg != null) {
                decrypted = this.encryptionAlg.e(received);
            } else {
                decrypted = received;
            }

            if (decrypted == null) {
                java.io.IOException decryptError = new java.io.IOException("Bad buffer - Fail to decrypt buffer");
                throw decryptError;
            } else {
                // From here dataLen follows the decrypted length, which may differ from the
                // received one.
                this.dataLen = decrypted.Length;
                if (this.integrityAlg != null) {
                    int checksumSize = this.integrityAlg.size();
                    if (checksumSize <= -1) {
                        throw new java.lang.NegativeArraySizeException();
                    } else {
                        sbyte[] checksum = new sbyte[checksumSize];
                        // The checksum is the tail of the decrypted bytes. For example, 40 bytes
                        // with a 16-byte size() give checksum bytes 24..39 and data bytes 0..23. A
                        // compare result of true is treated as failure.
                        this.dataLen -= this.integrityAlg.size();
                        java.lang.System.arraycopy(decrypted, this.dataLen, checksum, 0, this.integrityAlg.size());
                        int dataSize = this.dataLen;
                        if (dataSize <= -1) {
                            throw new java.lang.NegativeArraySizeException();
                        } else {
                            sbyte[] data = new sbyte[dataSize];
                            java.lang.System.arraycopy(decrypted, 0, data, 0, this.dataLen);
                            if (this.integrityAlg.compare(data, checksum) == failed) {
                                java.io.IOException checksumError = new java.io.IOException("Checksum fail");
                                throw checksumError;
                            } else {
                                // The checked data overwrites the packet body in place, length
                                // ends at the last data byte, and pktOffset goes back to 10.
                                java.lang.System.arraycopy(data, 0, this.buffer, this.dataOff, this.dataLen);
                                this.length = this.dataOff + this.dataLen;
                                this.pktOffset = 10;
                            }
                        }
                    }
                } else {
                    java.lang.System.arraycopy(decrypted, 0, this.buffer, this.dataOff, this.dataLen);
                    this.length = this.dataOff + this.dataLen;
                    this.pktOffset = 10;
                }
            }
        }
    }

    [JavaFlags(4)]
    [JavaThrownExceptions("1;java/io/IOException;")]
    protected internal virtual void checksumAndEncrypt() {
        // availableBytesToSend is the byte count that putDataInBuffer placed after dataOff.
        int dataSize = this.availableBytesToSend;
        if (dataSize <= -1) {
            throw new java.lang.NegativeArraySizeException();
        } else {
            sbyte[] data = new sbyte[dataSize];
            java.lang.System.arraycopy(this.buffer, this.dataOff, data, 0, data.Length);
            this.dataLen = this.availableBytesToSend;
            sbyte[] checksum = null;
            if (this.integrityAlg != null) {
                checksum = this.integrityAlg.compute(data, data.Length);
                if (checksum != null) {
                    this.dataLen += checksum.Length;
                }
            }

            // The plain block is the data followed by the checksum, if any; e.g. 24 data bytes
            // plus a 16-byte checksum give 40.
            int totalSize = this.dataLen;
            if (totalSize <= -1) {
                throw new java.lang.NegativeArraySizeException();
            } else {
                sbyte[] plain = new sbyte[totalSize];
                java.lang.System.arraycopy(data, 0, plain, 0, data.Length);
                if (checksum != null) {
                    java.lang.System.arraycopy(checksum, 0, plain, data.Length, checksum.Length);
                }

                if (this.encryptionAlg != null) {
                    sbyte[] encrypted = this.encryptionAlg.d(plain);
                    if (encrypted == null) {
                        java.io.IOException encryptError = new java.io.IOException("Fail to encrypt buffer");
                        throw encryptError;
                    }

                    this.dataLen = encrypted.Length;
                    java.lang.System.arraycopy(encrypted, 0, this.buffer, this.dataOff, this.dataLen);
                } else if (this.integrityAlg != null) {
                    java.lang.System.arraycopy(plain, 0, this.buffer, this.dataOff, this.dataLen);
                }

                // The flag byte goes right after the payload. It is 1 only once keyState is 2 or
                // more, and send tries to reach that state before calling this method.
                this.buffer[this.dataOff + this.dataLen] = (sbyte)(this.keyState < 2 ? 0 : 1);
                ++this.dataLen;
                // Both pktOffset and length point just past the flag byte, counted from 10 plus
                // dataLen.
                this.pktOffset = 10 + this.dataLen;
                this.length = 10 + this.dataLen;
            }
        }
    }

    [JavaFlags(4)]
    [JavaThrownExceptions("1;java/io/IOException;")]
    protected internal override void send(int flags) {
        CryptoDataPacket packet = this;
        java.io.IOException error;
        // Key setup is retried on every send until keyState reaches 2 or more. setupSessionKey
        // only sets it when a logon key exists.
        if (this.keyState < 2) {
            try {
                packet.setupSessionKey();
            } catch (java.io.IOException keyError) {
                error = keyError;
                throw error;
            }
        }

        try {
            this.checksumAndEncrypt();
        } catch (java.io.IOException encryptError) {
            error = encryptError;
            throw error;
        }

        base.send(flags);
    }

    [JavaThrownExceptions("1;java/io/IOException;")]
    private void setupSessionKey() {
        sbyte[] sessionKey = this.anoService.getSessionKey();
        sbyte[] logonKey = this.anoService.getO3logSessionKey();
        // Without a logon key nothing is derived, keyState stays below 2, and the algorithms keep
        // their current keys.
        if (logonKey != null) {
            int keySize = Math.Max(logonKey.Length, sessionKey.Length);
            if (keySize <= -1) {
                throw new java.lang.NegativeArraySizeException();
            } else {
                sbyte[] newKey = new sbyte[keySize];
                // newKey starts as a copy of the longer key, and its first 8 bytes are then
                // replaced by the XOR of both keys. For example, 8- and 16-byte keys give a
                // 16-byte key whose bytes 8..15 come from the session key. Either key shorter than
                // 8 bytes raises an IOException.
                sbyte[] longerKey = logonKey.Length <= sessionKey.Length ? sessionKey : logonKey;
                java.lang.System.arraycopy(longerKey, 0, newKey, 0, longerKey.Length);
                if (logonKey.Length < 8 || sessionKey.Length < 8) {
                    java.io.IOException sizeError = new java.io.IOException("Key is too small");
                    throw sizeError;
                } else {
                    for (int index = 0; index < 8; ++index) {
                        newKey[index] = (sbyte)((logonKey[index] ^ sessionKey[index]) & 255);
                    }

                    sbyte[] initVector = this.anoService.getInitializationVector();
                    // Both algorithms receive the same derived key and the initialization vector
                    // from the Ano service.
                    if (this.encryptionAlg != null) {
                        this.encryptionAlg.a(newKey, initVector);
                    }

                    if (this.integrityAlg != null) {
                        this.integrityAlg.takeSessionKey(newKey, initVector);
                    }

                    this.keyState = 3;
                }
            }
        }
    }

    [JavaThrownExceptions("1;java/io/IOException;")]
    [JavaFlags(4)]
    protected internal override int putDataInBuffer(sbyte[] source, int offset, int count) {
        // Copies only what fits before the trailer reserve. With buffer 100, trailerSize 21 and
        // pktOffset 70, at most 9 bytes are taken even if count is larger. A result of 0 or less
        // copies nothing and leaves the state unchanged.
        int copied = Math.Min(this.buffer.Length - this.trailerSize - this.pktOffset, count);
        if (copied > 0) {
            java.lang.System.arraycopy(source, offset, this.buffer, this.pktOffset, copied);
            this.pktOffset += copied;
            // The buffer counts as full exactly when pktOffset reaches the start of the trailer
            // reserve.
            this.isBufferFull = this.pktOffset + this.trailerSize == this.buffer.Length;
            // Tracks how many payload bytes lie between dataOff and pktOffset; checksumAndEncrypt
            // reads this value.
            this.availableBytesToSend = this.dataOff >= this.pktOffset ? 0 : this.pktOffset - this.dataOff;
        }

        return copied;
    }
}
