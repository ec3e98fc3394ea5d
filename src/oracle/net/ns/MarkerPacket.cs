/*
 * Builds outgoing marker packets, either a 10-byte form or an 11-byte form carrying one data byte.
 * It also parses a received packet into a marker.
 */
namespace oracle.net.ns
{
	#region Imports


	#endregion

	public class MarkerPacket : Packet, SQLnetDef
	{
		protected internal int type;
		protected internal int oldDataType;
		protected internal int data;
		private bool isReset;
		private bool isBreak;

		public MarkerPacket(SessionAtts session) : base(session)
		{
			createBuffer(10, 12, 0);
			buffer[4] = 12;
			buffer[8] = 0;
		}

		public MarkerPacket(SessionAtts session, int markerData) : base(session)
		{
			createBuffer(11, 12, 0);
			buffer[4] = 12;
			buffer[8] = 1;
			buffer[10] = (sbyte)markerData;
		}

		public MarkerPacket(Packet packet) : base(packet)
		{
			type = buffer[8];
			oldDataType = buffer[9];
			// Type 0 is a break, and type 1 is a reset when its data byte is 2 and a break
			// otherwise. Any other type throws NetException 205.
			switch (type)
			{
				case 0:
					data = 0;
					isBreak = true;
					break;

				case 1:
					data = buffer[10];
					if (data == 2)
						isReset = true;
					else
					{
						isBreak = true;
					}
					break;

				default:
					oracle.net.ns.NetException ex = new oracle.net.ns.NetException(205);
					throw ex;
			}
		}

		public virtual bool isBreakPkt()
		{
			return isBreak;
		}
	}
}
