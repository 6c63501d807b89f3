/*
 * Placeholder profile whose Id and DisplayName both return kNullPlayer, and whose avatar is an
 * empty NullOnlinePlayerAvatar created for each profile.
 */
using Carbon.Online;
using Carbon.Online.Profile;

namespace Systems.Online.Null
{
    public class NullOnlinePlayerProfile : IPlayerProfile
    {
        public const string kNullPlayer = "Null_Player";

        public IPlayerAvatar Avatar { get; } = new NullOnlinePlayerAvatar();

        public string Id => (kNullPlayer);

        public string DisplayName => (kNullPlayer);

    }
}
