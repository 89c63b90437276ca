namespace FTD2XX_NET
{
	public class FTDI
	{
		public enum FT_STATUS { FT_OK = 0, FT_DEVICE_NOT_FOUND }
		public class FT_PURGE { public const byte FT_PURGE_RX = 1; public const byte FT_PURGE_TX = 2; }
		public bool IsOpen { get { return false; } }
		public FT_STATUS GetNumberOfDevices(ref uint n) { n = 0; return FT_STATUS.FT_OK; }
		public FT_STATUS OpenByIndex(uint i) { return FT_STATUS.FT_DEVICE_NOT_FOUND; }
		public FT_STATUS Purge(uint m) { return FT_STATUS.FT_OK; }
		public FT_STATUS Close() { return FT_STATUS.FT_OK; }
		public FT_STATUS Write(byte[] b, int n, ref uint w) { return FT_STATUS.FT_OK; }
		public FT_STATUS Read(byte[] b, uint n, ref uint r) { return FT_STATUS.FT_OK; }
		public FT_STATUS GetRxBytesAvailable(ref uint n) { n = 0; return FT_STATUS.FT_OK; }
	}
}
