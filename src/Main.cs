/*
 * Runs the top-level state machine that takes the game from the press-start screen through the
 * main menu and character selection into loading and play. Load must run first: it creates the
 * screens and the save manager, loads menu textures, sounds and digit glyphs, starts the menu
 * music, computes a scale from the screen width and fills the localized stat help texts. Update
 * and Draw both dispatch on etat. MenuPause also writes Main.etat to return to press-start.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace Xbox360Deffender
{
    public static class Main
    {
        public static EtatMain etat;

        public static PressStartScreen pressStartScreen;
        public static MenuDepart menu;
        public static CreateurPerso createurPerso;

        public static GestionnaireLoading gestLoad;
        public static Point LargeurHauteurScreen;

        public static SelectionPersoScreen selectionPersoMenu;
        public static Vector2 positionChargement;
        public static float scale;
        public static bool FirstTime;

        public static GestionnaireSauvegarde gestionaireSauvegarde;
        public static bool Exit;
        public static void Load(Point _LargeurHauteurScreen)
        {
            Exit = false;
            FirstTime = true;
            gestionaireSauvegarde = new GestionnaireSauvegarde();
            LargeurHauteurScreen = _LargeurHauteurScreen;
            pressStartScreen = new PressStartScreen();
            menu = new MenuDepart();
            gestLoad = new GestionnaireLoading();
            createurPerso = new CreateurPerso();
            GestionnaireTexture.LoadTextureMenuPrincipal();
            GestionaireSound.LoadSound();
            Utils.LoadChiffre();

            MediaPlayer.Play(GestionaireSound.MenuSound);
            MediaPlayer.IsRepeating = true;

            selectionPersoMenu = new SelectionPersoScreen(LargeurHauteurScreen);
            createurPerso = new CreateurPerso();
            // Scale is relative to a 1920-pixel-wide layout, rounded to two decimals: a 1280-wide
            // screen gives 0.67, and 1920 gives 1.
            Main.scale = (float)Math.Round((LargeurHauteurScreen.X / 1920f),2);
            Main.etat = EtatMain.PressStart;

            Main.positionChargement = new Vector2(0,0);

            // Chooses which filler writes the six shared help lists kept in Utils.
            if (Utils.isFrench)
                RemplirInfoStatFr();
            else
                RemplirInfoStatEn();
        }

        /// <summary>
        /// Each list holds the stat title first, then one or two description lines.
        /// </summary>
        static void RemplirInfoStatEn()
        {
            Utils.infoForce = new List<string>();
            Utils.infoForce.Add("Strength");
            Utils.infoForce.Add("Incrases the Warrior");
            Utils.infoForce.Add("damages.");

            Utils.infoDex = new List<string>();
            Utils.infoDex.Add("Dexterity");
            Utils.infoDex.Add("Incrases the Archer");
            Utils.infoDex.Add("damages.");
            Utils.infoIntel = new List<string>();
            Utils.infoIntel.Add("intelligence");
            Utils.infoIntel.Add("Incrases the Mage");
            Utils.infoIntel.Add("damages.");
            Utils.infoArmure = new List<string>();
            Utils.infoArmure.Add("Armor");
            Utils.infoArmure.Add("Incrases protection.");
            Utils.infoHeadShot=new List<string>();
            Utils.infoHeadShot.Add("Head shot");
            Utils.infoHeadShot.Add("Incrase the chance");
            Utils.infoHeadShot.Add("of double damage.");
            Utils.infoVita= new List<string>();
            Utils.infoVita.Add("Vita");
            Utils.infoVita.Add("Incrase maximum life.");
        }
        /// <summary>
        /// Fills the same six lists in the same order as the English filler, so the title stays at
        /// index 0 in either language.
        /// </summary>
        static void RemplirInfoStatFr()
        {
            Utils.infoForce = new List<string>();
            Utils.infoForce.Add("Force");
            Utils.infoForce.Add("Augmente les degats du");
            Utils.infoForce.Add("Guerrier.");

            Utils.infoDex = new List<string>();
            Utils.infoDex.Add("Dexterite");
            Utils.infoDex.Add("Augmente les degats de");
            Utils.infoDex.Add("l'Archer.");
            Utils.infoIntel = new List<string>();
            Utils.infoIntel.Add("Intelligence");
            Utils.infoIntel.Add("Augmente les degats du");
            Utils.infoIntel.Add("Magicien.");
            Utils.infoArmure = new List<string>();
            Utils.infoArmure.Add("Armure");
            Utils.infoArmure.Add("Augmente la protection.");
            Utils.infoHeadShot = new List<string>();
            Utils.infoHeadShot.Add("Chance coup a la tete");
            Utils.infoHeadShot.Add("Augmente les chance de");
            Utils.infoHeadShot.Add("doubler les degats.");
            Utils.infoVita = new List<string>();
            Utils.infoVita.Add("Vita");
            Utils.infoVita.Add("Augmente la vie maximum");
        }

        public static void Update(GameTime gameTime)
        {
            switch (etat)
            {
                case EtatMain.PressStart:
                    // Update returns true once a player presses start. That controller's index is
                    // copied to the menu, the save manager and BuyScreen so they all read the same
                    // pad.
                    if (pressStartScreen.Update())
                    {
                        menu.playerIndex =  pressStartScreen.playerIndex;
                        gestionaireSauvegarde.playerIndex = pressStartScreen.playerIndex;
                        BuyScreen.playerIndex = pressStartScreen.playerIndex;
                        Main.etat = EtatMain.MenuPrincipal;
                    }

                    break;
                case EtatMain.MenuPrincipal:
                    menu.Update();

                    break;
                // When selection finishes, the next Update enters LoadGame, which does all of its
                // work in a single call.
                case EtatMain.SelectionPerso:
                    selectionPersoMenu.Update();
                    if (selectionPersoMenu.terminer)
                    {
                        etat = EtatMain.LoadGame;
                    }
                    break;
                case EtatMain.Running:
                    Monde.Update(gameTime);

                    break;
                case EtatMain.LoadGame:
                    // The first load builds the character animations and the world. Later loads,
                    // after a quit back to press-start, reuse the world and only hide the pause
                    // menu and empty every player slot before new players are created.
                    if (Main.FirstTime)
                    {
                        Main.FirstTime = false;
                        GestionnaireTexture.RemplirAnimationPersonnage();
                      
                        gestLoad.LoadMonde();
                    }
                    else
                    {
                        
                        Monde.menuPause.visible = false;
                        Monde.listJoueursPresents.Clear();
                        Monde.player1 = null;
                        Monde.player2 = null;
                        Monde.player3 = null;
                        Monde.player4 = null;
                    }
                    // Players are created from the selection screen's result before monsters are
                    // deployed for the current crystal zone.
                    createurPerso.CreerPlayer(selectionPersoMenu);
                    Monde.deployeurDeMonstre.SetZoneCrystalCourante();
                    Monde.deployeurDeMonstre.DeployerMonstre();
                    // Screens narrower than 1920 pixels have a scale below 1 and take this branch.
                    if (scale < 1)
                    {
                        Monde.menuPlayerUnique = true;
                        Monde.MenuPlayerInUse = false;
                    }

                    // Collects garbage once after loading, then swaps the menu music for the
                    // looping village track before play begins.
                    System.GC.Collect();
                    MediaPlayer.Stop();
                    MediaPlayer.Play(GestionaireSound.VillageSound);
                    MediaPlayer.IsRepeating = true;

                    Main.etat = EtatMain.Running;
                    break;

            }
        }
        /// <summary>
        /// Only the two loading-image paths begin and end a batch here; the other screens receive
        /// the batch as it is.
        /// </summary>
        public static void Draw(SpriteBatch spriteBatch)
        {
            switch (etat)
            {
                case EtatMain.PressStart:
                    pressStartScreen.Draw(spriteBatch);
                    break;
                case EtatMain.MenuPrincipal:
                    menu.Draw(spriteBatch);
                    break;
                case EtatMain.SelectionPerso:
                    selectionPersoMenu.Draw(spriteBatch);
                    break;
                case EtatMain.Running:
                    // While Monde.LoadMonstres is set, only the loading image is drawn, and
                    // ReadyToLoadMonstres is raised for Monde to act on.
                    if (Monde.LoadMonstres)
                    {
                        Monde.ReadyToLoadMonstres = true;
                        spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
                        spriteBatch.Draw(GestionnaireTexture.TextureChargement, positionChargement, null, Color.White, 0, Vector2.Zero, scale, SpriteEffects.None, 0);
                        spriteBatch.End();
                    }
                    else
                        Monde.Draw(spriteBatch);
                    break;
                case EtatMain.LoadGame:
                    spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
                    spriteBatch.Draw(GestionnaireTexture.TextureChargement, positionChargement, null, Color.White, 0, Vector2.Zero, scale, SpriteEffects.None, 0);
                    spriteBatch.End();
                    break;
            }


        }

        
    }
}
