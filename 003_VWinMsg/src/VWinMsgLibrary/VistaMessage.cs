namespace Caldaria.Utilities.VWinMsgLibrary
{
    /// <summary>
    /// A message from the Vista server: a 12-byte header (signature, length of header and data,
    /// data offset, header version, op code) followed by the data.
    /// </summary>
    public class VistaMessage
    {
        public string signature;
        public int messageLength;
        public short dataOffset;
        public int headerVersion;
        public string headerOpCode;
        public string data;
    }
}
