/*
 * Adapts an Xceed compression object to the ICompression interface, passing each packet through
 * its Compress or Uncompress call.
 */
using System;

namespace PacketCompressionX32
{
	public class CompressionX32 : ICompression.ICompression
	{
		/// <summary>
		/// Holds the result of the latest Decompress call, so every Decompress on one instance
		/// writes to this same field.
		/// </summary>
		private object objReturnPacket;
		private XceedZipLib.XceedCompressionClass XceedZipLib;

		public CompressionX32()
		{
			// Created once here and reused by both methods.
			XceedZipLib = new XceedZipLib.XceedCompressionClass();
			XceedZipLib.License("YOUR-XCEED-LICENSE-KEY");
		}

	
	public object Compress(object objPacket)
	{
		object objPacketCompressed;

		try
		{
			XceedZipLib.Compress(ref objPacket, out objPacketCompressed, true);
			return objPacketCompressed;
		}
		catch (Exception ex)
		{
			throw ex;
		}
	}

	public object Decompress(object objPacket)
	{
		try
		{
			XceedZipLib.Uncompress(ref objPacket, out objReturnPacket, true);
			return objReturnPacket;
		}
		catch (Exception ex)
		{
			throw ex;
		}
	}

	}
}
