/*
 * Shows a one-time purchase prompt once total game time reaches seven minutes, and handles its
 * buttons for the player whose index the caller stores in playerIndex. X hides the prompt and
 * opens the marketplace when that player is signed in to Live. B only hides it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace Xbox360Deffender
{
    public static class BuyScreen
    {
        public static bool visible;
        public static bool dejavu;
        public static PlayerIndex playerIndex;

        public  static void Update(GameTime gameTime)
        {
            // dejavu latches on the first showing, so the prompt opens at most once while these
            // static fields keep their values.
            if (gameTime.TotalGameTime.Minutes >= 7 && !BuyScreen.visible && !dejavu)
            {
                BuyScreen.visible = true;
                dejavu=true;
            }
            if (visible)
            {
                if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.X, BuyScreen.playerIndex))
                {
                    visible = false;
                    if (Gamer.SignedInGamers[BuyScreen.playerIndex] != null && Gamer.SignedInGamers[BuyScreen.playerIndex].IsSignedInToLive)
                        Guide.ShowMarketplace(BuyScreen.playerIndex);
                }
                if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.B, BuyScreen.playerIndex))
                {
                    visible = false;
                }
            }
        }


    }
}
