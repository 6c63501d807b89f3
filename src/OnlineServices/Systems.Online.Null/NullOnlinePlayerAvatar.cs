/*
 * Avatar with no image: raw data and descriptor are empty, Width and Height stay at 0, and IsVaid
 * is always false.
 */
using Carbon.Online.Profile;

namespace Systems.Online.Null
{
    public class NullOnlinePlayerAvatar : IPlayerAvatar

    {
        public byte[] RawData { get; } = new byte[0];

        public string AssetDescriptor { get; } = string.Empty;

        public int Width { get; }

        public int Height { get; }

        public bool IsVaid => (false);
    }
}
