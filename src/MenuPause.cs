/*
 * Drives the in-game pause overlay for the player who opened it, with four views: the pause list,
 * boss and difficulty selection, a controls image and an info image. Show records the player,
 * picks the Info or Pause view and resets the cursor. Update then reads that player's gamepad each
 * frame and moves between views, and Draw renders a dimmed backdrop and the current view.
 * Confirming a boss unloads monster content, sends every present player to town and redeploys
 * monsters at the chosen boss and difficulty. Quitting clears the world and sends Main back to
 * press-start.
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
    public class MenuPause
    {
        public bool visible=false;

        public PlayerIndex playerIndex;

        /// <summary>
        /// Cursor position: 0 to 3 on the pause list, and 0 (difficulty) or 1 (boss) on the boss
        /// view.
        /// </summary>
        int indexSelection=0;

        Vector2 vectorTest;
        Rectangle rectangleAffichage;
        Rectangle sourceRectangle;

        /// <summary>
        /// The chosen boss and difficulty both start at 1 and are kept between showings. Their
        /// upper limits are refreshed by SetMaxBossDiff each time the boss view opens.
        /// </summary>
        int numeroBoss = 1;
        int maxBoss;
        int facteurDiff= 1;
        int maxFacteurDiff;

        EtatMenuPause etat;

        public MenuPause()
        {
            this.rectangleAffichage = new Rectangle(0, 0, 0, 0);
            this.sourceRectangle = new Rectangle(0, 0, 460, 120);

        }

        public void Show(PlayerIndex _playerIndex,bool info)
        {
            this.playerIndex = _playerIndex;
            if (info)
                this.etat = EtatMenuPause.Info;
            else
                this.etat = EtatMenuPause.Pause;
            // The cursor resets on every showing, but the boss and difficulty choices do not.
            indexSelection = 0;
            this.visible = true;
        }
        int intTest;
        Player playerTest;
        public void Update()
        {
            // In trial mode, X opens the marketplace for a signed-in player from any view; it does
            // not close the menu.
            if (Guide.IsTrialMode)
            {
                if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.X, playerIndex))
                {

                    if (Gamer.SignedInGamers[playerIndex] != null && Gamer.SignedInGamers[playerIndex].IsSignedInToLive)
                        Guide.ShowMarketplace(playerIndex);
                }
            }

            // Start closes the menu from any view. The rest of Update still runs this frame, so
            // other buttons pressed in the same frame are still handled.
            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.Start,playerIndex))
            {
                this.visible = false;
            }
            // Down or stick south: on the pause list the cursor wraps from 3 to 0, and on the boss
            // view it toggles between the two rows. The controls and info views ignore it.
            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadDown, playerIndex)
                || ServiceHelper.Get<IGamepadService>().DirectionPressedThumbStickDirection(playerIndex, Direction.Sud))
            {
                switch (this.etat)
                {
                    case EtatMenuPause.SelectBoss:
                        if (indexSelection == 0)
                            indexSelection++;
                        else
                            indexSelection--;
                        break;
                    case EtatMenuPause.Controls:
                        break;
                    case EtatMenuPause.Info:
                        break;
                    case EtatMenuPause.Pause:
                        if (indexSelection < 3)
                            indexSelection++;
                        else
                            indexSelection = 0;
                        break;
                }
                
            }
            // Up mirrors Down: on the pause list 0 wraps to 3, and the boss view toggles because
            // it has only two rows.
            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadUp, playerIndex)
                || ServiceHelper.Get<IGamepadService>().DirectionPressedThumbStickDirection(playerIndex, Direction.Nord))
            {
                switch (this.etat)
                {
                    case EtatMenuPause.SelectBoss:
                        if (indexSelection == 0)
                            indexSelection++;
                        else
                            indexSelection--;
                        break;
                    case EtatMenuPause.Controls:
                        break;
                    case EtatMenuPause.Info:
                        break;
                    case EtatMenuPause.Pause:
                        if (indexSelection > 0)
                            indexSelection--;
                        else
                            indexSelection = 3;
                        break;
                }

            }
            // B backs out one level. The boss and controls views return to the pause list, the
            // pause list closes the menu, and the info view ignores B.
            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.B, playerIndex))
            {
                switch (this.etat)
                {
                    case EtatMenuPause.SelectBoss:
                        etat = EtatMenuPause.Pause;
                        break;
                    case EtatMenuPause.Controls:
                        etat = EtatMenuPause.Pause;
                        break;
                    case EtatMenuPause.Info:
                        break;
                    case EtatMenuPause.Pause:
                        this.visible = false;
                        break;
                }
            }

            // Left and right change the value on the selected row, kept between 1 and the limits
            // from SetMaxBossDiff. For example, with maxBoss 3, pressing right on boss 3 leaves it
            // at 3.
            if (etat == EtatMenuPause.SelectBoss)
            {
                if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadLeft, playerIndex)
                    || ServiceHelper.Get<IGamepadService>().DirectionPressedThumbStickDirection(playerIndex, Direction.Ouest))
                {
                    if (indexSelection == 0)
                    {
                        if (this.facteurDiff > 1)
                            this.facteurDiff--;
                    }
                    else
                    {
                        if (this.numeroBoss > 1)
                            this.numeroBoss--;
                    }
                }
                if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadRight, playerIndex)
                    || ServiceHelper.Get<IGamepadService>().DirectionPressedThumbStickDirection(playerIndex, Direction.Est))
                {
                    if (indexSelection == 0)
                    {
                        if (this.facteurDiff < this.maxFacteurDiff)
                            this.facteurDiff++;
                    }
                    else
                    {
                        if (this.numeroBoss < this.maxBoss)
                            this.numeroBoss++;
                    }
                }
            }

            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.A, playerIndex))
            {
                switch (this.etat)
                {
                    // Monster content is unloaded and each player's ground items are cleared and
                    // the player moved to town. Only then are the chosen difficulty and boss given
                    // to the deployer and monsters deployed.
                    case EtatMenuPause.SelectBoss:
                        GestionnaireTexture.UnloadMonstreContent();
                        for (intTest = 0; intTest < Monde.listJoueursPresents.Count; intTest++)
                        {
                            Monde.listJoueursPresents[intTest].perso.ViderItemSol();
                            Monde.listJoueursPresents[intTest].ChangementZone(NomZone.Ville);

                        }

                        Monde.deployeurDeMonstre.FacteurDiff = facteurDiff;
                        Monde.deployeurDeMonstre.numeroBossCourant = numeroBoss;
                        Monde.RetirerParcho();
                        Monde.deployeurDeMonstre.DeployerMonstre();
                        this.visible = false;
                        break;
                    case EtatMenuPause.Controls:
                        etat = EtatMenuPause.Pause;
                        break;
                    // From info, A closes the whole menu only when Monde.ShowInfo is set, clearing
                    // that flag. Either way the view returns to the pause list.
                    case EtatMenuPause.Info:
                        if (Monde.ShowInfo)
                        {
                            Monde.ShowInfo = false;
                            this.visible = false;
                        }
                        etat = EtatMenuPause.Pause;
                        break;
                    case EtatMenuPause.Pause:
                        switch (indexSelection)
                        {
                            // Limits are computed on entering the boss view, so the arrows can
                            // only reach values every present player has unlocked.
                            case 0:
                                etat = EtatMenuPause.SelectBoss;
                                SetMaxBossDiff();

                                break;
                            case 1:
                                etat = EtatMenuPause.Controls;
                                break;
                            // Quit calls RetirrerPlayer and RetirerParcho, resets the monster
                            // activator, restarts the menu music and sends Main to press-start.
                            // visible stays set here; LoadGame clears it on the next game start.
                            case 2:
                                Monde.RetirrerPlayer();
                                Monde.RetirerParcho();
                                Monde.activateurDeMonstre.Reset();
                                MediaPlayer.Stop();
                                MediaPlayer.Play(GestionaireSound.MenuSound);
                                Main.etat = EtatMain.PressStart;
                                break;
                            case 3:
                                etat = EtatMenuPause.Info;
                                break;
                        }


                        break;
                    

                }

            }
        }

        /// <summary>
        /// Takes the lowest progress among present players. The lowest FacteurDiffCourrant wins,
        /// and on a tie the lower numeroBossCourrant wins. For example, players at (diff 2, boss 4)
        /// and (diff 1, boss 3) give maxFacteurDiff 1 and maxBoss 3. Index 0 is read directly, so
        /// at least one player must be present.
        /// </summary>
        private void SetMaxBossDiff()
        {
            this.maxBoss = Monde.listJoueursPresents[0].perso.numeroBossCourrant;
            this.maxFacteurDiff = Monde.listJoueursPresents[0].perso.FacteurDiffCourrant;

            for (intTest = 1; intTest < Monde.listJoueursPresents.Count; intTest++)
            {
                playerTest = Monde.listJoueursPresents[intTest];
                if (this.maxFacteurDiff > playerTest.perso.FacteurDiffCourrant)
                {
                    this.maxFacteurDiff = playerTest.perso.FacteurDiffCourrant;
                    this.maxBoss = playerTest.perso.numeroBossCourrant;
                }
                else 
                if(this.maxFacteurDiff==playerTest.perso.FacteurDiffCourrant&& this.maxBoss >playerTest.perso.numeroBossCourrant)
                {

                    this.maxBoss = playerTest.perso.numeroBossCourrant;
                }
            }
        }

        /// <summary>
        /// Uses its own sprite batch with BackToFront sorting. The buttons at depth .0001 therefore
        /// land above the half-transparent gray backdrop at .0002, which covers the default
        /// viewport.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend, SamplerState.PointClamp, null, null);
            this.rectangleAffichage.Width = Monde.vpDefault.Width;
            this.rectangleAffichage.Height = Monde.vpDefault.Height;
            spriteBatch.Draw(GestionnaireTexture.BlankTexture, this.rectangleAffichage, null, Color.Gray * .5f, 0, Vector2.Zero, SpriteEffects.None, .0002f);

            if (Guide.IsTrialMode)
            {
                vectorTest.X = 250 * Main.scale;
                vectorTest.Y = 730 * Main.scale;
                spriteBatch.Draw(GestionnaireTexture.TextureBoutonBuy , vectorTest, null, Color.White, 0, Vector2.Zero, Main.scale, SpriteEffects.None, .0001f);
            }

            switch (this.etat)
            {
                case EtatMenuPause.SelectBoss:
                    // Buttons are 460-by-120 cells of one sheet: X picks the button (1840 for both
                    // boss rows), and Y 120 picks its highlighted look. Subtracting 230, half of
                    // 460, centers each row, which is drawn at scale 1.
                    vectorTest.X = (this.rectangleAffichage.Width / 2) - 230;
                    vectorTest.Y = 120;
                    if (indexSelection == 0)
                        this.sourceRectangle.Y = 120;
                    else
                        this.sourceRectangle.Y = 0;
                    this.sourceRectangle.X = 1840;
                    spriteBatch.Draw(GestionnaireTexture.TextureBouttonMenuPause, vectorTest, this.sourceRectangle, Color.White, 0, Vector2.Zero, 1, SpriteEffects.None, .0001f);
                    
                    vectorTest.X += 40;
                    vectorTest.Y += 45;
                    spriteBatch.DrawString(GestionnaireTexture.TextBoxFont, "Difficulte : " + Utils.GetStringChiffre(this.facteurDiff), vectorTest, Color.Black);
                    vectorTest.X -= 40;

                    vectorTest.Y = 240;
                    if (indexSelection == 1)
                        this.sourceRectangle.Y = 120;
                    else
                        this.sourceRectangle.Y = 0;
                    this.sourceRectangle.X = 1840;
                    spriteBatch.Draw(GestionnaireTexture.TextureBouttonMenuPause, vectorTest, this.sourceRectangle, Color.White, 0, Vector2.Zero, 1, SpriteEffects.None, .0001f);
                    vectorTest.X += 40;
                    vectorTest.Y += 45;
                    // Boss numbers 1 to 4 map to fixed names; any other value leaves the row
                    // without text.
                    switch (this.numeroBoss)
                    {
                        case 1:
                            spriteBatch.DrawString(GestionnaireTexture.TextBoxFont, "Demon", vectorTest, Color.Black);
                            break;
                        case 2:
                            spriteBatch.DrawString(GestionnaireTexture.TextBoxFont, "Dragon Rouge", vectorTest, Color.Black);
                            break;
                        case 3:
                            spriteBatch.DrawString(GestionnaireTexture.TextBoxFont, "Dragon Blanc", vectorTest, Color.Black);
                            break;
                        case 4:
                            spriteBatch.DrawString(GestionnaireTexture.TextBoxFont, "Dragon Bleu", vectorTest, Color.Black);
                            break;
                    }
                   
                    break;
                case EtatMenuPause.Controls:
                    
                    // The controls view draws the loading image as its picture.
                    vectorTest.X = 0;
                    vectorTest.Y = 0;
                    spriteBatch.Draw(GestionnaireTexture.TextureChargement, vectorTest, null, Color.White, 0, Vector2.Zero, Main.scale, SpriteEffects.None, 0);
                    break;
                case EtatMenuPause.Info:
                    vectorTest.X = 0;
                    vectorTest.Y = 0;
                    spriteBatch.Draw(GestionnaireTexture.TextureInfo, vectorTest, null, Color.White, 0, Vector2.Zero, Main.scale, SpriteEffects.None, 0);
                    break;
                // Pause list cells sit at X 460, 920, 1380 and 0 for rows 0 to 3. These rows match
                // Update's A actions: boss selection, controls, quit and info.
                case EtatMenuPause.Pause:
                    vectorTest.X = (this.rectangleAffichage.Width / 2) - 230;
                    vectorTest.Y = 120;
                    if (indexSelection == 0)
                        this.sourceRectangle.Y = 120;
                    else
                        this.sourceRectangle.Y = 0;
                    this.sourceRectangle.X = 460;
                    spriteBatch.Draw(GestionnaireTexture.TextureBouttonMenuPause, vectorTest, this.sourceRectangle, Color.White, 0, Vector2.Zero, 1, SpriteEffects.None, .0001f);

                    vectorTest.Y = 240;
                    if (indexSelection == 1)
                        this.sourceRectangle.Y = 120;
                    else
                        this.sourceRectangle.Y = 0;
                    this.sourceRectangle.X = 920;
                    spriteBatch.Draw(GestionnaireTexture.TextureBouttonMenuPause, vectorTest, this.sourceRectangle, Color.White, 0, Vector2.Zero, 1, SpriteEffects.None, .0001f);

                    vectorTest.Y = 360;
                    if (indexSelection == 2)
                        this.sourceRectangle.Y = 120;
                    else
                        this.sourceRectangle.Y = 0;
                    this.sourceRectangle.X = 1380;
                    spriteBatch.Draw(GestionnaireTexture.TextureBouttonMenuPause, vectorTest, this.sourceRectangle, Color.White, 0, Vector2.Zero, 1, SpriteEffects.None, .0001f);

                    vectorTest.Y = 480;
                    if (indexSelection == 3)
                        this.sourceRectangle.Y = 120;
                    else
                        this.sourceRectangle.Y = 0;
                    this.sourceRectangle.X = 0;
                    spriteBatch.Draw(GestionnaireTexture.TextureBouttonMenuPause, vectorTest, this.sourceRectangle, Color.White, 0, Vector2.Zero, 1, SpriteEffects.None, .0001f);
                    break;
            }
            spriteBatch.End();

        }


        
    }
}
