// Stand-in for FTDI's D2XX managed wrapper (FTD2XX_NET.FTDI), written from what the program
// calls. It drives no USB hardware: a simulated temperature logger (Logger.cs) sits behind it,
// loaded from the text file named by the environment variable LOGGER_STANDIN (read again when
// the variable names another file). With the variable unset or the file missing, no device is
// attached.
//
// Replies are produced synchronously inside Write(); streamed data (real-time frames, memory
// pages in streaming mode) is produced when the program polls GetRxBytesAvailable() or Read().
using System;

namespace FTD2XX_NET
{
	public class FTDI
	{
		public enum FT_STATUS
		{
			FT_OK = 0,
			FT_DEVICE_NOT_FOUND,
			FT_DEVICE_NOT_OPENED,
			FT_OTHER_ERROR
		}

		// Masks for Purge().
		public class FT_PURGE
		{
			public const byte FT_PURGE_RX = 1;
			public const byte FT_PURGE_TX = 2;
		}

		// The one simulated logger of this process; shared by every FTDI instance so that what
		// the program wrote survives a close and reopen.
		static Logger device;
		static string loaded;   // the file the device was loaded from; another file is another logger
		static FTDI owner;   // instance that has the device open, or null

		static Logger Device
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("LOGGER_STANDIN") ?? "";
				if (path != loaded)
				{
					loaded = path;
					device = Logger.Load(path);
					owner = null;
				}
				return device;
			}
		}

		// The last valid request frame with this command code the logger received, or null.
		public static byte[] LastFrame(byte code)
		{
			byte[] f = null;
			if (device != null) device.Received.TryGetValue(code, out f);
			return f;
		}

		public bool IsOpen { get { return owner == this; } }

		// 1 when a logger file is attached, 0 otherwise.
		public FT_STATUS GetNumberOfDevices(ref uint n)
		{
			n = Device != null ? 1u : 0u;
			return FT_STATUS.FT_OK;
		}

		public FT_STATUS OpenByIndex(uint index)
		{
			if (Device == null || index != 0) return FT_STATUS.FT_DEVICE_NOT_FOUND;
			if (owner != null) return FT_STATUS.FT_DEVICE_NOT_OPENED;   // already in use
			owner = this;
			return FT_STATUS.FT_OK;
		}

		public FT_STATUS Close()
		{
			if (!IsOpen) return FT_STATUS.FT_DEVICE_NOT_OPENED;
			device.Rx.Clear();   // the driver's receive buffer goes with the handle
			owner = null;
			return FT_STATUS.FT_OK;
		}

		public FT_STATUS SetBaudRate(uint baud)
		{
			return IsOpen ? FT_STATUS.FT_OK : FT_STATUS.FT_DEVICE_NOT_OPENED;
		}

		public FT_STATUS Purge(uint mask)
		{
			if (!IsOpen) return FT_STATUS.FT_DEVICE_NOT_OPENED;
			if ((mask & FT_PURGE.FT_PURGE_RX) != 0) device.Rx.Clear();
			return FT_STATUS.FT_OK;
		}

		// Each call carries one whole request frame; the logger queues its reply at once.
		public FT_STATUS Write(byte[] buf, int n, ref uint written)
		{
			written = 0;
			if (!IsOpen) return FT_STATUS.FT_DEVICE_NOT_OPENED;
			byte[] frame = new byte[n];
			Array.Copy(buf, frame, n);
			device.Receive(frame);
			written = (uint)n;
			return FT_STATUS.FT_OK;
		}

		public FT_STATUS GetRxBytesAvailable(ref uint n)
		{
			n = 0;
			if (!IsOpen) return FT_STATUS.FT_DEVICE_NOT_OPENED;
			device.Poll();
			n = (uint)device.Rx.Count;
			return FT_STATUS.FT_OK;
		}

		// Returns at most what is queued.
		public FT_STATUS Read(byte[] buf, uint n, ref uint read)
		{
			read = 0;
			if (!IsOpen) return FT_STATUS.FT_DEVICE_NOT_OPENED;
			device.Poll();
			int k = Math.Min((int)n, device.Rx.Count);
			device.Rx.CopyTo(0, buf, 0, k);
			device.Rx.RemoveRange(0, k);
			read = (uint)k;
			return FT_STATUS.FT_OK;
		}
	}
}
