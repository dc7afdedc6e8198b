/*
 * Waits for a player to press Start on any of four gamepads and makes sure that pad has a
 * signed-in profile before reporting success. Update returns true on the frame the chosen pad is
 * ready. If the pad has no profile, Update opens the sign-in guide and sets waitForConnection. On
 * later calls, once the guide has closed, it returns whether that player signed in. Draw fills the
 * screen with the background image in its own sprite batch.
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
    public class PressStartScreen
    {
        /// <summary>
        /// Pad that last pressed Start; it is set even when sign-in then fails.
        /// </summary>
        public PlayerIndex playerIndex;
        /// <summary>
        /// True while the sign-in guide opened by this screen may still be up.
        /// </summary>
        private bool waitForConnection;
        private Rectangle sourceRectangle = new Rectangle(0, 0, 1920, 1080);
        private Vector2 vectorTest;


        public bool Update()
        {
          

                // While the guide is visible, the method falls through and returns false. Once the
                // guide closes, the flag is cleared either way, so a cancelled sign-in sends the
                // screen back to polling.
                if (waitForConnection)
                {
                  if (!Guide.IsVisible)
                    {
                        if (Gamer.SignedInGamers[playerIndex] != null)
                        {
                            waitForConnection = false;
                            return true;
                        }
                        waitForConnection = false;
                        return false;
                    }

                }
                else
                {
                    // Pads are checked from One to Four and the first match returns, so if two
                    // pads press Start on the same frame the lower index wins.
                    if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.Start, PlayerIndex.One))
                    {
                        playerIndex = PlayerIndex.One;
                        if (Gamer.SignedInGamers[PlayerIndex.One] == null)
                        {
                            if (!Guide.IsVisible)
                            {
                                waitForConnection = true;
                                // Opens one sign-in pane and allows local profiles. If the guide
                                // is already up, no new one opens and the flag stays false, so the
                                // press is ignored.
                                Guide.ShowSignIn(1, false);
                            }
                            return false;
                        }
                        else
                        {
                            return true;
                        }

                    }
                    if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.Start, PlayerIndex.Two))
                    {
                        playerIndex = PlayerIndex.Two;
                        if (Gamer.SignedInGamers[PlayerIndex.Two] == null)
                        {
                            if (!Guide.IsVisible)
                            {
                                waitForConnection = true;
                                Guide.ShowSignIn(1, false);
                            }
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                    if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.Start, PlayerIndex.Three))
                    {
                        playerIndex = PlayerIndex.Three;
                        if (Gamer.SignedInGamers[PlayerIndex.Three] == null)
                        {
                            if (!Guide.IsVisible)
                            {
                                waitForConnection = true;
                                Guide.ShowSignIn(1, false);
                            }
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                    if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.Start, PlayerIndex.Four))
                    {
                        playerIndex = PlayerIndex.Four;
                        if (Gamer.SignedInGamers[PlayerIndex.Four] == null)
                        {
                            if (!Guide.IsVisible)
                            {
                                waitForConnection = true;
                                Guide.ShowSignIn(1, false);
                            }
                            return false;
                        }
                        else
                        {
                            return true;
                        }

                    }
                }
           
            return false;

        }

        public void Draw(SpriteBatch spriteBatch)
        {
          
            #region imageEtTitre
            sourceRectangle.Width = 1920;
            sourceRectangle.Height = 1080;
            sourceRectangle.Y = 0;
            vectorTest.X = 0;
            vectorTest.Y = 0;

            #endregion

            // Opens and closes its own batch, so it cannot be called while another Begin on the
            // same SpriteBatch is active.
            spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);

            // The 1920 by 1080 source is drawn from the origin and scaled by Main.scale to fit the
            // display.
            spriteBatch.Draw(GestionnaireTexture.TextureBackGroundMain, vectorTest, sourceRectangle, Color.White, 0, Vector2.Zero, Main.scale, SpriteEffects.None, 0);

            spriteBatch.End();

        }
    }
}
