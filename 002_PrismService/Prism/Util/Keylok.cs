// Stand-in for the store's Keylok licence dongle, a device this machine does not have.
namespace Prism.Util
{
    /// <summary>
    /// Stand-in for the store's Keylok licence dongle, a device this machine does not have: it
    /// reports that no dongle is attached (serial number 0), always. Nothing may make it report
    /// another serial.
    /// </summary>
    public sealed class Keylok
    {
        static readonly Keylok _Instance = new Keylok();

        private Keylok()
        {
        }

        public static Keylok Get()
        {
            return _Instance;
        }

        /// <summary>The dongle's serial number; 0 means no dongle is attached.</summary>
        public int iSerialNo
        {
            get { return 0; }
        }
    }
}
