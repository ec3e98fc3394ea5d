namespace oracle.net.ns;

using System;
using java.io;
using oracle.net.nt;
using oracle.net.ano;

/// 
/// * Base type class to track session attributes.
/// 
/// 
public class SessionAtts : SQLnetDef
{
   private int sdu;
   private int tdu;
   public bool onBreakReset; //indicator for serverRefuseConnection
   protected internal NTAdapter nt;
   protected internal InputStream ntInputStream;
   protected internal OutputStream ntOutputStream;
   protected internal NetInputStream nsInputStream;
   protected internal NetOutputStream nsOutputStream;
   protected internal ConnOption cOption;

   public ClientProfile profile; // maintains the client profile info
   protected internal bool dataEOF;
   protected internal bool connected;
   public Ano ano;    // may be null
   public bool anoEnabled;
   public bool isEncryptionActive;
   public bool isChecksumActive;
   public bool areEncryptionAndChecksumActive;

   /// <summary>
   /// Stores the values as given, without the clamping setSDU and setTDU apply.
   /// </summary>
   public SessionAtts(int sdu, int tdu)
   {
	  this.sdu = sdu;
	  this.tdu = tdu;
   }

   // SDU supported by the client connection !
   public virtual void setSDU(int value)
   {
	  // Non-positive means default 2048; otherwise clamped into 512..32767, e.g. 100 gives 512 and
	  // 40000 gives 32767.
	  if (value <= 0)
	  {
		 sdu = 2048;
	  }
	  else if (value > 32767)
	  {
		 sdu = 32767;
	  }
	  else if(value <512)
	  {
		 sdu = 512;
	  }
      else
      {
	     sdu = value;
      }
   }

   public virtual int getSDU()
   {
	  return sdu;
   }

   // TDU supported by the client connection !
   public virtual void setTDU(int value)
   {
	  // Non-positive means 32767; otherwise clamped into 255..32767, e.g. 100 gives 255.
	  if (value <= 0)
	  {
		 tdu = 32767;
	  }
	  else if (value > 32767)
	  {
		 tdu = 32767;
	  }
	  else if( value < 255)
	  {
		 tdu = 255;
	  }
      else
      {
	     tdu = value;
      }
   }

   public virtual int getTDU()
   {
	  return tdu;
   }

   public virtual NTAdapter getNTAdapter()
   {
	  return this.nt;
   }

   public virtual void print()
   {
      Console.Out.WriteLine("Session Attributes: ");
	  Console.Out.WriteLine("sdu            : " + sdu);
	  Console.Out.WriteLine("tdu            : " + tdu);
	  Console.Out.WriteLine("nt             : " + show(this.nt));
	  Console.Out.WriteLine("ntInputStream  : " + show(ntInputStream));
	  Console.Out.WriteLine("ntOutputStream : " + show(ntOutputStream));
	  Console.Out.WriteLine("nsInputStream  : " + show(nsInputStream));
	  Console.Out.WriteLine("nsOutputStream : " + show(nsOutputStream));
	  Console.Out.WriteLine("profile        : " + show(profile));
	  Console.Out.WriteLine("cOption        : " + show(cOption));
	  Console.Out.WriteLine("onBreakReset   : " + show(onBreakReset));
	  Console.Out.WriteLine("dataEOF        : " + show(dataEOF));
	  Console.Out.WriteLine("connected      : " + show(connected));
   }	// End of print

   // text of a value as printed in the session dump
   private static string show(object value)
   {
      if (value == null)
      {
         return "null";
      }
      // Booleans print as lowercase true/false rather than bool.ToString's "True"/"False".
      if (value is bool)
      {
         return (bool) value ? "true" : "false";
      }
      return value.ToString();
   }

   /// 
   /// TNS has negotiated the network packet level encryption for this
   /// connection.  Initialize the input stream and output stream.
   /// 
   /// @param network input stream that handles encryption with this ani
   /// @param network output stream that handles encrytion
   /// 
   public virtual void turnEncryptionOn(NetInputStream in_Renamed, NetOutputStream out_Renamed)
   {
      // Both streams are required; on a null one neither field is replaced and NetException(300)
      // is thrown.
      if (in_Renamed == null || out_Renamed == null)
      {
		 NetException oe = new NetException(300);
         throw oe;
      }
      else
      {
         nsInputStream = in_Renamed;
	     nsOutputStream = out_Renamed;
      }
   }

   public virtual int getANOFlags()
   {
	   // Without an Ano object the flags value is 1.
	   int netFlags = 1;
	   if (ano != null)
		   netFlags = ano.getNAFlags();
	   return netFlags;
   }

   /// <summary>
   /// Returns the NS stream, not the raw nt stream that Packet writes to.
   /// </summary>
   public virtual OutputStream getOutputStream()
   {
	  return nsOutputStream;
   }

   /// <summary>
   /// Returns the NS stream, not the raw nt stream that Packet reads from.
   /// </summary>
   public virtual InputStream getInputStream()
   {
	  return nsInputStream;
   }

}	// End of class SessionAtts
