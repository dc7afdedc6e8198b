// Stand-in for the Xbox 360 sign-in service (Gamer.SignedInGamers): local profiles that count as on Live.
namespace Microsoft.Xna.Framework.GamerServices
{
    public class SignedInGamer
    {
        public SignedInGamer(string gamertag)
        {
            Gamertag = gamertag;
        }

        public string Gamertag { get; private set; }

        /// <summary>A profile signed in by Guide.ShowSignIn counts as on Xbox Live.</summary>
        public bool IsSignedInToLive { get { return true; } }
    }

    public class SignedInGamerCollection
    {
        readonly SignedInGamer[] gamers = new SignedInGamer[4];

        public SignedInGamer this[PlayerIndex index] { get { return gamers[(int)index]; } }

        internal void SignIn(PlayerIndex index, SignedInGamer gamer)
        {
            gamers[(int)index] = gamer;
        }
    }

    public static class Gamer
    {
        public static readonly SignedInGamerCollection SignedInGamers = new SignedInGamerCollection();
    }

    /// <summary>Stand-in for the component that pumped the Xbox guide; the stand-in guide needs no pump.</summary>
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game)
            : base(game)
        {
        }
    }
}
