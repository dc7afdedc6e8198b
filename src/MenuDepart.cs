/*
 * Runs a two-entry start menu for one gamepad. Update reads single presses for playerIndex to move
 * the selection, open or close a credits overlay, start character selection, return to the
 * press-start state, exit, or, in trial mode, open the marketplace. Draw renders the background,
 * the overlay and both entries. It picks their sprites from the selection, whether A is held, and
 * the language. Both methods share indexSelection and afficherCredit, and only Update changes
 * them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;

namespace Xbox360Deffender
{
    public class MenuDepart
    {
        public PlayerIndex playerIndex;
        /// <summary>
        /// Holds only 0 or 1: 0 is the upper entry at Y 360, and 1 is the lower entry at Y 452.
        /// </summary>
        int indexSelection;
        /// <summary>
        /// While true, the credits image covers the menu, and A or B only close it.
        /// </summary>
        bool afficherCredit;
        Rectangle sourceRectangle = new Rectangle();
        Point p;
        Vector2 vectorTest;

        #region Methodes

        public void Update()
        {
            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadDown, playerIndex) || ServiceHelper.Get<IGamepadService>().DirectionPressedThumbStickDirection(playerIndex, Direction.Sud))
            {
                // With two entries, Down and Up both just swap 0 and 1. Pressing both in one frame
                // swaps twice and leaves the selection unchanged.
                if (indexSelection == 0)
                    indexSelection++;
                else
                    indexSelection = 0;
            }
            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadUp, playerIndex) || ServiceHelper.Get<IGamepadService>().DirectionPressedThumbStickDirection(playerIndex, Direction.Nord))
            {
                if (indexSelection == 1)
                    indexSelection--;
                else
                    indexSelection = 1;
            }
            // A is handled before B. If the credits are open and both are pressed in one frame, A
            // closes them and B then returns to PressStart.
            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.A, playerIndex))
            {
                if (afficherCredit)
                {
                    afficherCredit = false;
                }
                else if (indexSelection == 0)
                {
                    // A new screen, sized from Main.LargeurHauteurScreen, is built each time
                    // before the state switch.
                    Main.selectionPersoMenu = new SelectionPersoScreen(Main.LargeurHauteurScreen);
                    Main.etat = EtatMain.SelectionPerso;
                }
                else
                    afficherCredit = true;
            }
            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.B, playerIndex))
            {
                if (afficherCredit)
                {
                    afficherCredit = false;
                }
                else
                    Main.etat = EtatMain.PressStart;
            }
            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.Y, playerIndex))
            {
                Main.Exit = true;
            }
            if (Guide.IsTrialMode)
            {
                if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.X, playerIndex))
                {
                    // X opens the marketplace only when a profile is signed in on this controller
                    // and is on Live.
                    if (Gamer.SignedInGamers[playerIndex] != null && Gamer.SignedInGamers[playerIndex].IsSignedInToLive)
                        Guide.ShowMarketplace(playerIndex);
                }
            }

        }

        public void Draw(SpriteBatch spriteBatch)
        {

            // BackToFront draws higher depths first. The background at 0.5 lies under the entries
            // at 0.4, and the buy, exit and credits images at 0 draw on top.
            spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
            if (Guide.IsTrialMode)
            {
                // Positions use an unscaled 1920 by 1080 layout multiplied by Main.scale, so at
                // scale 0.5 the point 250, 730 becomes 125, 365.
                vectorTest.X = 250 * Main.scale;
                vectorTest.Y = 730 * Main.scale;

                spriteBatch.Draw(GestionnaireTexture.TextureBoutonBuy, vectorTest, null, Color.White, 0f, Vector2.Zero, Main.scale, SpriteEffects.None, 0f);
            }
            vectorTest.X = 1320 * Main.scale;
            vectorTest.Y = 730 * Main.scale;
            spriteBatch.Draw(GestionnaireTexture.TextureBoutonExit, vectorTest, null, Color.White, 0f, Vector2.Zero, Main.scale, SpriteEffects.None, 0f);

            p.Y = 0; 
            p.X = 0;
            sourceRectangle.Width = 1920;
            sourceRectangle.Height = 1080;
                sourceRectangle.X = 0;
                // The background is the 1920 by 1080 region of TextureBackGroundMain that starts
                // at Y 1080.
                sourceRectangle.Y = 1080;
            vectorTest.X = p.X;
            vectorTest.Y = p.Y;
            spriteBatch.Draw(GestionnaireTexture.TextureBackGroundMain, vectorTest, sourceRectangle, Color.White, 0f, Vector2.Zero, Main.scale, SpriteEffects.None, 0.5f);

            if (afficherCredit)
            {
                // vectorTest is still 0, 0 from the background, so the credits image is placed at
                // the screen corner.
                spriteBatch.Draw(GestionnaireTexture.TextureCredit, vectorTest, null, Color.White, 0f, Vector2.Zero, Main.scale, SpriteEffects.None, 0f);
            }

                // Entry cells in TextureBouttonMenu are 384 by 96 in its top row; only X changes
                // between cells.
                sourceRectangle.Y = 0;
                sourceRectangle.Width = 384;
                sourceRectangle.Height = 96;
                if (indexSelection == 0)
                {
                    // IsPressed checks the held state, so the selected entry shows its pressed
                    // cell for as long as A is down.
                    if (ServiceHelper.Get<IGamepadService>().IsPressed(Buttons.A, playerIndex))
                    {
                        if (Utils.isFrench)
                            sourceRectangle.X = 768;
                        else
                            sourceRectangle.X = 3072;
                    }
                    else
                    {
                        if (Utils.isFrench)
                            sourceRectangle.X = 384;
                        else
                            sourceRectangle.X = 2688;
                    }
                    vectorTest.X = p.X + 768 * Main.scale;
                    vectorTest.Y = p.Y + 360 * Main.scale;
                    spriteBatch.Draw(GestionnaireTexture.TextureBouttonMenu, vectorTest, sourceRectangle, Color.White, 0f, Vector2.Zero, Main.scale, SpriteEffects.None, 0.4f);
                    sourceRectangle.X = 1152;
                    vectorTest.X = p.X + 768 * Main.scale;
                    vectorTest.Y = p.Y + 452 * Main.scale;
                    spriteBatch.Draw(GestionnaireTexture.TextureBouttonMenu, vectorTest, sourceRectangle, Color.White, 0f, Vector2.Zero, Main.scale, SpriteEffects.None, 0.4f);
                }
                else
                {
                    if (ServiceHelper.Get<IGamepadService>().IsPressed(Buttons.A, playerIndex))
                    {
                        sourceRectangle.X = 1920;
                    }
                    else
                        sourceRectangle.X = 1536;

                    vectorTest.X = p.X + 768 * Main.scale;
                    vectorTest.Y = p.Y + 452 * Main.scale;
                    spriteBatch.Draw(GestionnaireTexture.TextureBouttonMenu, vectorTest, sourceRectangle, Color.White, 0f, Vector2.Zero, Main.scale, SpriteEffects.None, 0.4f);
                    // The unselected upper entry depends on the language, while the lower entry's
                    // cells do not.
                    if (Utils.isFrench)
                        sourceRectangle.X = 0;
                    else
                        sourceRectangle.X = 2304;

                    vectorTest.X = p.X + 768 * Main.scale;
                    vectorTest.Y = p.Y + 360 * Main.scale;
                    spriteBatch.Draw(GestionnaireTexture.TextureBouttonMenu, vectorTest, sourceRectangle, Color.White, 0f, Vector2.Zero, Main.scale, SpriteEffects.None, 0.4f);
                }
            spriteBatch.End();
        }

        #endregion


    }
}
