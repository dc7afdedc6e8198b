/*
 * Holds the whole game's shared state in static fields and drives it each frame. The state covers
 * up to four player slots, every zone, the monster, item and sound helpers, and the menus. Load
 * must run after gd and vpDefault are set and before the first Update or Draw, because it centres
 * the loading rectangle on vpDefault and creates the objects those methods use. Update picks one
 * path per frame: step a chained per-player save, load boss textures, run the pause menu, reset
 * everyone to town after a lost crystal fight, or run normal play. Draw shows either the saving
 * image or one viewport per present player, then the full-screen overlays. Both methods share the
 * static scratch values Utils.intTest and Utils.vectorTest.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.GamerServices;
namespace Xbox360Deffender
{
    public static class Monde
    {
        #region variables

        /// <summary>
        /// Device whose Viewport is switched many times in Draw; every overlay sets it back to
        /// vpDefault before drawing.
        /// </summary>
        public static GraphicsDevice gd;

        /// <summary>
        /// Full-screen viewport; used to centre the saving image, to place the wave countdown and
        /// for every full-screen overlay.
        /// </summary>
        public static Viewport vpDefault;
        /// <summary>
        /// One viewport per non-null player slot, taken in slot order. Draw indexes it by how many
        /// non-null slots came before, so it must hold at least as many entries as there are
        /// non-null players.
        /// </summary>
        public static List<Viewport> listViewPort;

        /// <summary>
        /// A null slot means no player there; every non-null slot is updated and drawn each frame,
        /// in order 1 to 4.
        /// </summary>
        public static Player player1;
        public static Player player2;
        public static Player player3;
        public static Player player4;

        /// <summary>
        /// Set when the crystal fight is lost; the town reset in Update runs only once both this
        /// and CrystalTerminer are true.
        /// </summary>
        public static bool perdu;

        /// <summary>
        /// While true, each gameplay frame reopens the pause menu for the first present player.
        /// </summary>
        public static bool ShowInfo;

        public static Ville Ville;
        public static Auberge Auberge;
        public static Forge Forge;
        public static UpgradeHouse UpgradeHouse;
        /// <summary>
        /// Crystal combat zones; UpdateZone updates all four every frame, whether or not a player
        /// is in them.
        /// </summary>
        public static CombatZone CrystalZone1;
        public static CombatZone CrystalZone2;
        public static CombatZone CrystalZone3;
        public static CombatZone CrystalZone4;

        public static GestionnaireZoneCombat gestionnaireZoneCombat;

        /// <summary>
        /// Intermediate zones; like the town buildings, each is updated only while its own presence
        /// list is not empty.
        /// </summary>
        public static IntermediaireZone IntermedZone1;
        public static IntermediaireZone IntermedZone2;
        public static IntermediaireZone IntermedZone3;
        public static IntermediaireZone IntermedZone4;
        public static IntermediaireZone IntermedZone5;
        public static IntermediaireZone IntermedZone6;
        public static IntermediaireZone IntermedZone7;
        public static IntermediaireZone IntermedZone8;
        public static IntermediaireZone IntermedZone9;
        public static IntermediaireZone IntermedZone10;

        /// <summary>
        /// Its numeroBossCourant chooses which boss texture set Update loads, and its
        /// DeployerMonstre runs after the town reset.
        /// </summary>
        public static DeployeurDeMonstre deployeurDeMonstre;
        public static GenerateurDeMonstre generateurDeMonstre;
        public static GenerateurItem generateurItem;

        /// <summary>
        /// Updated on every gameplay frame; its wait flag makes Draw show the next-wave countdown.
        /// </summary>
        public static ActivateurDeMonstre activateurDeMonstre;

        /// <summary>
        /// Pool that RetirerParcho returns scrolls to once they leave a crystal zone.
        /// </summary>
        public static ObjectPool objectPool;

        public static int NbPlayer;

        public static bool CrystalTerminer;

        /// <summary>
        /// Players taking part, in the order saves run; index 0 is also the player whose pause menu
        /// ShowInfo opens, so ShowInfo and haveToSave both need at least one entry.
        /// </summary>
        public static List<Player> listJoueursPresents;


        /// <summary>
        /// Request flag for saving all present players; Update consumes it on the next gameplay
        /// frame and starts the save chain at index 0.
        /// </summary>
        public static bool haveToSave;

        /// <summary>
        /// 1024 by 1024 area centred on vpDefault where the saving image is drawn. With a 1280 by
        /// 720 viewport, X = 640 - 512 = 128 and Y = 360 - 512 = -152, so it runs past the top and
        /// bottom edges.
        /// </summary>
        static Rectangle rectangleChargement;

        public static SoundEffectPlayer soundEffectPlayer;

        public static SoundEffectPlayerMonstre soundEffectMonstre;

        /// <summary>
        /// Index in listJoueursPresents of the player whose save was last started; Update raises it
        /// by one each time a save finishes.
        /// </summary>
        public static int numeroDernierPlayerSaved;

        public static bool LoadMonstres;
        /// <summary>
        /// When true, the next frame that is not saving loads the boss textures and then clears
        /// both this and LoadMonstres.
        /// </summary>
        public static bool ReadyToLoadMonstres;

        public static MenuPause menuPause;

        public static CompteurProchaineVague cptProchaineVague;

        /// <summary>
        /// Running viewport index used only inside Draw; reset to 0 every frame before the player
        /// views are drawn.
        /// </summary>
        public static int indexVp;

        /// <summary>
        /// Together with MenuPlayerInUse, makes Draw show playerMenuVisible's menu over the whole
        /// screen; playerMenuVisible must be non-null whenever both are true.
        /// </summary>
        public static bool menuPlayerUnique;
        /// <summary>
        /// Player dont le menu est affiché
        /// </summary>
        public static Player playerMenuVisible;


        /// <summary>
        /// si un joueur utilise le menu
        /// </summary>
        public static bool MenuPlayerInUse;


        #region Test Save
        /// <summary>
        /// Save record built by the latest SavePlayer call; each call replaces it with a new
        /// instance.
        /// </summary>
        static SauvegardePlayer playerSaveTest;


        #endregion

        #endregion
        #region Load
        /// <summary>
        /// Creates the helpers, empty lists and start flags. It runs in a fixed order: vpDefault
        /// must already hold the full-screen viewport because rectangleChargement is computed from
        /// it here. Zones, players and viewports are not created here, so they must be set up
        /// before Update or Draw runs.
        /// </summary>
        public static void Load()
        {
            generateurDeMonstre = new GenerateurDeMonstre();
            objectPool = new ObjectPool();
            generateurItem = new GenerateurItem();

            haveToSave = false;
            listJoueursPresents = new List<Player>();
            rectangleChargement = new Rectangle((vpDefault.Width / 2) - 512, (vpDefault.Height / 2) - 512, 1024, 1024);
            soundEffectPlayer = new SoundEffectPlayer();
            gestionnaireZoneCombat = new GestionnaireZoneCombat();
            deployeurDeMonstre = new DeployeurDeMonstre();
            activateurDeMonstre = new ActivateurDeMonstre();
            soundEffectMonstre = new SoundEffectPlayerMonstre();
            // The monster sound player is loaded as soon as it is built, so it is ready before any
            // monster can play a sound.
            soundEffectMonstre.Load();
            menuPause = new MenuPause();
            perdu = false;
            CrystalTerminer = false;
            cptProchaineVague = new CompteurProchaineVague();
            // Starts empty; one viewport per present player must be added before Draw runs with
            // players set.
            listViewPort = new List<Viewport>();

        }
        #endregion
        #region Update
        /// <summary>
        /// Runs one frame. The buy screen is handled first in every state. After that, only one of
        /// these runs: a save in progress, a pending boss texture load, the pause menu, the
        /// post-defeat reset, or normal play, in that order of priority. Gameplay, zones and
        /// players are frozen while any earlier branch is taken.
        /// </summary>
        public static void Update(GameTime gameTime)
        {
            // In trial mode the buy screen updates every frame; once the game is no longer a
            // trial, a buy screen still showing is hidden.
            if (Guide.IsTrialMode)
            {
                BuyScreen.Update(gameTime);
            }
            else if (BuyScreen.visible)
                BuyScreen.visible = false;

            // A save or load is in progress: nothing else in the game updates until the chain
            // finishes.
            if (Main.gestionaireSauvegarde.savingState != SavingState.NotSavingOrLoad)
            {
                Main.gestionaireSauvegarde.UpdateSaving();
                // Saves are chained one player at a time. With 3 present players, haveToSave
                // starts index 0; each time the state reaches Saved the index goes to 1, then 2;
                // when the index equals Count - 1 = 2, the state returns to NotSavingOrLoad and a
                // collection is forced.
                if (Main.gestionaireSauvegarde.savingState == SavingState.Saved)
                {
                    if (numeroDernierPlayerSaved < listJoueursPresents.Count - 1)
                    {
                        numeroDernierPlayerSaved++;
                        // Saving the next player is expected to move savingState away from Saved,
                        // so the index advances only once per finished save.
                        SavePlayer(listJoueursPresents[numeroDernierPlayerSaved]);
                    }
                    else
                    {
                        Main.gestionaireSauvegarde.savingState = SavingState.NotSavingOrLoad;
                        GC.Collect();
                    }
                }
            }

            else
            {
                // A pending boss load takes a whole frame by itself; no gameplay runs that frame.
                if (ReadyToLoadMonstres)
                {
                    // Boss numbers 4, 3 and 2 load their own textures; any other value, including
                    // 0 or numbers above 4, loads boss 1.
                    if (deployeurDeMonstre.numeroBossCourant == 4)
                        GestionnaireTexture.LoadBoss4();
                    else if (deployeurDeMonstre.numeroBossCourant == 3)
                        GestionnaireTexture.LoadBoss3();
                    else if (deployeurDeMonstre.numeroBossCourant == 2)
                        GestionnaireTexture.LoadBoss2();
                    else
                        GestionnaireTexture.LoadBoss1();
                    // Forced right after the texture swap so memory is reclaimed before play
                    // resumes.
                    GC.Collect();
                    LoadMonstres = false;
                    ReadyToLoadMonstres = false;
                }

                else if (menuPause.visible)
                    menuPause.Update();
                else
                {
                    // The fight was lost and the crystal sequence is over. Monster content is
                    // unloaded, then every present player is sent to town with full health and an
                    // idle animation. The music switches to the village track, both flags are
                    // cleared and monsters are deployed again.
                    if (perdu && CrystalTerminer)
                    {
                        GestionnaireTexture.UnloadMonstreContent();
                        // The counter is the shared static Utils.intTest, so if any call in the
                        // body changed it, players would be skipped or handled twice.
                        for (Utils.intTest = 0; Utils.intTest < listJoueursPresents.Count; Utils.intTest++)
                        {
                            listJoueursPresents[Utils.intTest].perso.ViderItemSol();
                            listJoueursPresents[Utils.intTest].ChangementZone(NomZone.Ville);
                            listJoueursPresents[Utils.intTest].perso.etat = EtatPersonnage.Attente;
                            // The state is set to Attente before ChangerAnimation so the animation
                            // is chosen from the new idle state.
                            listJoueursPresents[Utils.intTest].perso.gestionaireAnimation.ChangerAnimation();
                            listJoueursPresents[Utils.intTest].perso.Vie = listJoueursPresents[Utils.intTest].perso.VieMAximum;
                        }
                        GestionaireSound.CombatLoop.Stop(true);
                        MediaPlayer.Play(GestionaireSound.VillageSound);
                        perdu = false;
                        CrystalTerminer = false;
                        // Runs after both flags are cleared, so the next frame starts normal play
                        // instead of repeating the reset.
                        deployeurDeMonstre.DeployerMonstre();
                    }
                    else if (!BuyScreen.visible)
                    {
                        if (ShowInfo && !menuPause.visible)
                        {
                            // The pause menu opens for the first present player, so ShowInfo needs
                            // at least one entry in listJoueursPresents.
                            menuPause.Show(listJoueursPresents[0].playerIndex, true);
                        }


                        // Zones update before the monster activator and the players, so the
                        // players see zone state already moved on for this frame.
                        UpdateZone(gameTime);

                        activateurDeMonstre.Update(gameTime);

                        if (player1 != null)
                            player1.Update(gameTime);
                        if (player2 != null)
                            player2.Update(gameTime);
                        if (player3 != null)
                            player3.Update(gameTime);
                        if (player4 != null)
                            player4.Update(gameTime);

                        // A save request starts the chain with the first present player; the
                        // following frames run the save branch above until every player is saved.
                        if (haveToSave)
                        {
                            numeroDernierPlayerSaved = 0;
                            SavePlayer(listJoueursPresents[numeroDernierPlayerSaved]);
                            haveToSave = false;
                        }

                        if (Utils.AfficherUnderAttack)
                        {
                            // The under-attack banner stays up for 6 seconds of game time after
                            // Utils.debutAttack, then hides itself.
                            if (gameTime.TotalGameTime - Utils.debutAttack >= TimeSpan.FromSeconds(6))
                            {
                                Utils.AfficherUnderAttack = false;
                            }
                        }

                    }
                }


            }
        }

        /// <summary>
        /// Takes every non-null player out of the presence list of the zone named by its
        /// zoneCourante. The player slots and Monde.listJoueursPresents are left unchanged. A zone
        /// value with no case here leaves the player in its list.
        /// </summary>
        public static void RetirrerPlayer()
        {
            if (player1 != null)
            {
                switch (player1.zoneCourante)
                {
                    case NomZone.Ville:
                        Ville.listJoueursPresents.Remove(player1);
                        break;
                    case NomZone.Auberge:
                        Auberge.listJoueursPresents.Remove(player1);
                        break;
                    case NomZone.Forge:
                        Forge.listJoueursPresents.Remove(player1);
                        break;
                    case NomZone.CrystalZone1:
                        CrystalZone1.listJoueursPresents.Remove(player1);
                        break;
                    case NomZone.CrystalZone2:
                        CrystalZone2.listJoueursPresents.Remove(player1);
                        break;
                    case NomZone.CrystalZone3:
                        CrystalZone3.listJoueursPresents.Remove(player1);
                        break;
                    case NomZone.CrystalZone4:
                        CrystalZone4.listJoueursPresents.Remove(player1);
                        break;
                    case NomZone.IntermedZone1:
                        IntermedZone1.listJoueursPresents.Remove(player1);
                        break;
                    case NomZone.IntermedZone2:
                        IntermedZone2.listJoueursPresents.Remove(player1);
                        break;
                    case NomZone.IntermedZone3:
                        IntermedZone3.listJoueursPresents.Remove(player1);
                        break;
                    case NomZone.IntermedZone4:
                        IntermedZone4.listJoueursPresents.Remove(player1);
                        break;
                    case NomZone.IntermedZone5:
                        IntermedZone5.listJoueursPresents.Remove(player1);
                        break;
                    case NomZone.IntermedZone6:
                        IntermedZone6.listJoueursPresents.Remove(player1);
                        break;
                    case NomZone.IntermedZone7:
                        IntermedZone7.listJoueursPresents.Remove(player1);
                        break;
                    case NomZone.IntermedZone8:
                        IntermedZone8.listJoueursPresents.Remove(player1);
                        break;
                    case NomZone.IntermedZone9:
                        IntermedZone9.listJoueursPresents.Remove(player1);
                        break;
                    case NomZone.IntermedZone10:
                        IntermedZone10.listJoueursPresents.Remove(player1);
                        break;
                    case NomZone.UpgradeHouse:
                        UpgradeHouse.listJoueursPresents.Remove(player1);
                        break;
                }

            }
            if (player2 != null)
            {
                switch (player2.zoneCourante)
                {
                    case NomZone.Ville:
                        Ville.listJoueursPresents.Remove(player2);
                        break;
                    case NomZone.Auberge:
                        Auberge.listJoueursPresents.Remove(player2);
                        break;
                    case NomZone.Forge:
                        Forge.listJoueursPresents.Remove(player2);
                        break;
                    case NomZone.CrystalZone1:
                        CrystalZone1.listJoueursPresents.Remove(player2);
                        break;
                    case NomZone.CrystalZone2:
                        CrystalZone2.listJoueursPresents.Remove(player2);
                        break;
                    case NomZone.CrystalZone3:
                        CrystalZone3.listJoueursPresents.Remove(player2);
                        break;
                    case NomZone.CrystalZone4:
                        CrystalZone4.listJoueursPresents.Remove(player2);
                        break;
                    case NomZone.IntermedZone1:
                        IntermedZone1.listJoueursPresents.Remove(player2);
                        break;
                    case NomZone.IntermedZone2:
                        IntermedZone2.listJoueursPresents.Remove(player2);
                        break;
                    case NomZone.IntermedZone3:
                        IntermedZone3.listJoueursPresents.Remove(player2);
                        break;
                    case NomZone.IntermedZone4:
                        IntermedZone4.listJoueursPresents.Remove(player2);
                        break;
                    case NomZone.IntermedZone5:
                        IntermedZone5.listJoueursPresents.Remove(player2);
                        break;
                    case NomZone.IntermedZone6:
                        IntermedZone6.listJoueursPresents.Remove(player2);
                        break;
                    case NomZone.IntermedZone7:
                        IntermedZone7.listJoueursPresents.Remove(player2);
                        break;
                    case NomZone.IntermedZone8:
                        IntermedZone8.listJoueursPresents.Remove(player2);
                        break;
                    case NomZone.IntermedZone9:
                        IntermedZone9.listJoueursPresents.Remove(player2);
                        break;
                    case NomZone.IntermedZone10:
                        IntermedZone10.listJoueursPresents.Remove(player2);
                        break;
                    case NomZone.UpgradeHouse:
                        UpgradeHouse.listJoueursPresents.Remove(player2);
                        break;

                }

            }
            if (player3 != null)
            {
                switch (player3.zoneCourante)
                {
                    case NomZone.Ville:
                        Ville.listJoueursPresents.Remove(player3);
                        break;
                    case NomZone.Auberge:
                        Auberge.listJoueursPresents.Remove(player3);
                        break;
                    case NomZone.Forge:
                        Forge.listJoueursPresents.Remove(player3);
                        break;
                    case NomZone.CrystalZone1:
                        CrystalZone1.listJoueursPresents.Remove(player3);
                        break;
                    case NomZone.CrystalZone2:
                        CrystalZone2.listJoueursPresents.Remove(player3);
                        break;
                    case NomZone.CrystalZone3:
                        CrystalZone3.listJoueursPresents.Remove(player3);
                        break;
                    case NomZone.CrystalZone4:
                        CrystalZone4.listJoueursPresents.Remove(player3);
                        break;
                    case NomZone.IntermedZone1:
                        IntermedZone1.listJoueursPresents.Remove(player3);
                        break;
                    case NomZone.IntermedZone2:
                        IntermedZone2.listJoueursPresents.Remove(player3);
                        break;
                    case NomZone.IntermedZone3:
                        IntermedZone3.listJoueursPresents.Remove(player3);
                        break;
                    case NomZone.IntermedZone4:
                        IntermedZone4.listJoueursPresents.Remove(player3);
                        break;
                    case NomZone.IntermedZone5:
                        IntermedZone5.listJoueursPresents.Remove(player3);
                        break;
                    case NomZone.IntermedZone6:
                        IntermedZone6.listJoueursPresents.Remove(player3);
                        break;
                    case NomZone.IntermedZone7:
                        IntermedZone7.listJoueursPresents.Remove(player3);
                        break;
                    case NomZone.IntermedZone8:
                        IntermedZone8.listJoueursPresents.Remove(player3);
                        break;
                    case NomZone.IntermedZone9:
                        IntermedZone9.listJoueursPresents.Remove(player3);
                        break;
                    case NomZone.IntermedZone10:
                        IntermedZone10.listJoueursPresents.Remove(player3);
                        break;
                    case NomZone.UpgradeHouse:
                        UpgradeHouse.listJoueursPresents.Remove(player3);
                        break;

                }
            }
            if (player4 != null)
            {
                switch (player4.zoneCourante)
                {
                    case NomZone.Ville:
                        Ville.listJoueursPresents.Remove(player4);
                        break;
                    case NomZone.Auberge:
                        Auberge.listJoueursPresents.Remove(player4);
                        break;
                    case NomZone.Forge:
                        Forge.listJoueursPresents.Remove(player4);
                        break;
                    case NomZone.CrystalZone1:
                        CrystalZone1.listJoueursPresents.Remove(player4);
                        break;
                    case NomZone.CrystalZone2:
                        CrystalZone2.listJoueursPresents.Remove(player4);
                        break;
                    case NomZone.CrystalZone3:
                        CrystalZone3.listJoueursPresents.Remove(player4);
                        break;
                    case NomZone.CrystalZone4:
                        CrystalZone4.listJoueursPresents.Remove(player4);
                        break;
                    case NomZone.IntermedZone1:
                        IntermedZone1.listJoueursPresents.Remove(player4);
                        break;
                    case NomZone.IntermedZone2:
                        IntermedZone2.listJoueursPresents.Remove(player4);
                        break;
                    case NomZone.IntermedZone3:
                        IntermedZone3.listJoueursPresents.Remove(player4);
                        break;
                    case NomZone.IntermedZone4:
                        IntermedZone4.listJoueursPresents.Remove(player4);
                        break;
                    case NomZone.IntermedZone5:
                        IntermedZone5.listJoueursPresents.Remove(player4);
                        break;
                    case NomZone.IntermedZone6:
                        IntermedZone6.listJoueursPresents.Remove(player4);
                        break;
                    case NomZone.IntermedZone7:
                        IntermedZone7.listJoueursPresents.Remove(player4);
                        break;
                    case NomZone.IntermedZone8:
                        IntermedZone8.listJoueursPresents.Remove(player4);
                        break;
                    case NomZone.IntermedZone9:
                        IntermedZone9.listJoueursPresents.Remove(player4);
                        break;
                    case NomZone.IntermedZone10:
                        IntermedZone10.listJoueursPresents.Remove(player4);
                        break;
                    case NomZone.UpgradeHouse:
                        UpgradeHouse.listJoueursPresents.Remove(player4);
                        break;

                }

            }
        }

        /// <summary>
        /// Takes every active scroll out of the four crystal zones. Each scroll's rectangleDegat is
        /// removed from the zone map's fixed non-traversable list, the scroll is removed from the
        /// active list, and then it goes back to the object pool.
        /// </summary>
        public static void RetirerParcho()
        {


            // Removing the element and then lowering the index makes the loop always read index 0.
            // With 3 scrolls: i = 0 removes one, leaving 2; i drops to -1 and the ++ brings it
            // back to 0; this repeats until the count is 0.
            for (Utils.intTest = 0; Utils.intTest < CrystalZone1.listParchoActif.Count; Utils.intTest++)
            {
                Utils.parchoTest = CrystalZone1.listParchoActif[Utils.intTest];
                // Rectangle is a value type, so Remove drops the first entry with the same
                // position and size; this clears the blocking area the scroll added to the map.
                CrystalZone1.map.listRectangleNonTraversableFixeMap.Remove(Utils.parchoTest.rectangleDegat);
                CrystalZone1.listParchoActif.Remove(Utils.parchoTest);
                objectPool.ReturnParcho(Utils.parchoTest);
                Utils.intTest--;
            }


            // Same drain-from-index-0 pattern for the second crystal zone.
            for (Utils.intTest = 0; Utils.intTest < CrystalZone2.listParchoActif.Count; Utils.intTest++)
            {
                Utils.parchoTest = CrystalZone2.listParchoActif[Utils.intTest];
                CrystalZone2.map.listRectangleNonTraversableFixeMap.Remove(Utils.parchoTest.rectangleDegat);
                CrystalZone2.listParchoActif.Remove(Utils.parchoTest);
                objectPool.ReturnParcho(Utils.parchoTest);
                Utils.intTest--;
            }


            // Same drain-from-index-0 pattern for the third crystal zone.
            for (Utils.intTest = 0; Utils.intTest < CrystalZone3.listParchoActif.Count; Utils.intTest++)
            {
                Utils.parchoTest = CrystalZone3.listParchoActif[Utils.intTest];
                CrystalZone3.map.listRectangleNonTraversableFixeMap.Remove(Utils.parchoTest.rectangleDegat);
                CrystalZone3.listParchoActif.Remove(Utils.parchoTest);
                objectPool.ReturnParcho(Utils.parchoTest);
                Utils.intTest--;
            }


            // Same drain-from-index-0 pattern for the fourth crystal zone.
            for (Utils.intTest = 0; Utils.intTest < CrystalZone4.listParchoActif.Count; Utils.intTest++)
            {
                Utils.parchoTest = CrystalZone4.listParchoActif[Utils.intTest];
                CrystalZone4.map.listRectangleNonTraversableFixeMap.Remove(Utils.parchoTest.rectangleDegat);
                CrystalZone4.listParchoActif.Remove(Utils.parchoTest);
                objectPool.ReturnParcho(Utils.parchoTest);
                Utils.intTest--;
            }
        }
        /// <summary>
        /// The town, its buildings and the intermediate zones update only while at least one player
        /// is inside. The four crystal zones update on every frame, so their state keeps advancing
        /// with nobody there.
        /// </summary>
        private static void UpdateZone(GameTime gameTime)
        {
            if (Ville.listJoueursPresents.Count > 0)
                Ville.Update(gameTime);
            if (Auberge.listJoueursPresents.Count > 0)
                Auberge.Update(gameTime);
            if (Forge.listJoueursPresents.Count > 0)
                Forge.Update(gameTime);
            if (UpgradeHouse.listJoueursPresents.Count > 0)
                UpgradeHouse.Update(gameTime);
            if (IntermedZone1.listJoueursPresents.Count > 0)
                IntermedZone1.Update(gameTime);
            if (IntermedZone2.listJoueursPresents.Count > 0)
                IntermedZone2.Update(gameTime);
            if (IntermedZone3.listJoueursPresents.Count > 0)
                IntermedZone3.Update(gameTime);
            if (IntermedZone4.listJoueursPresents.Count > 0)
                IntermedZone4.Update(gameTime);
            if (IntermedZone5.listJoueursPresents.Count > 0)
                IntermedZone5.Update(gameTime);
            if (IntermedZone6.listJoueursPresents.Count > 0)
                IntermedZone6.Update(gameTime);
            if (IntermedZone7.listJoueursPresents.Count > 0)
                IntermedZone7.Update(gameTime);
            if (IntermedZone8.listJoueursPresents.Count > 0)
                IntermedZone8.Update(gameTime);
            if (IntermedZone9.listJoueursPresents.Count > 0)
                IntermedZone9.Update(gameTime);
            if (IntermedZone10.listJoueursPresents.Count > 0)
                IntermedZone10.Update(gameTime);




            CrystalZone1.Update(gameTime);
            CrystalZone2.Update(gameTime);
            CrystalZone3.Update(gameTime);
            CrystalZone4.Update(gameTime);



        }
        #endregion
        #region Draw
        /// <summary>
        /// Draws one frame. While a save or load runs, only the saving image fills the screen;
        /// otherwise each present player draws into its own viewport, followed by the pause menu
        /// and the wave countdown. The player menu, buy screen, under-attack banner and info
        /// overlay are drawn after either case, each in its own batch, so later ones appear on top
        /// of earlier ones.
        /// </summary>
        public static void Draw(SpriteBatch spriteBatch)
        {
            if (Main.gestionaireSauvegarde.savingState != SavingState.NotSavingOrLoad)
            {
                gd.Viewport = vpDefault;
                // The rectangle is centred again on every frame from vpDefault, so it follows any
                // change made to vpDefault after Load.
                rectangleChargement.X = (vpDefault.Width / 2) - 512;
                rectangleChargement.Y = (vpDefault.Height / 2) - 512;
                spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
                spriteBatch.Draw(GestionnaireTexture.TextureSaving, rectangleChargement, null, Color.White, 0f, Vector2.Zero, SpriteEffects.None, 0);
                spriteBatch.End();
            }
            else
            {


                // Viewports are handed out in slot order and skip empty slots: with player1 and
                // player3 null, player2 uses listViewPort[0] and player4 uses listViewPort[1].
                indexVp = 0;

                if (player1 != null)
                {
                    gd.Viewport = listViewPort[indexVp];
                    player1.Draw(spriteBatch);
                    indexVp++;
                }

                if (player2 != null)
                {
                    gd.Viewport = listViewPort[indexVp];
                    player2.Draw(spriteBatch);
                    indexVp++;
                }


                if (player3 != null)
                {
                    gd.Viewport = listViewPort[indexVp];
                    player3.Draw(spriteBatch);
                    indexVp++;
                }
                if (player4 != null)
                {
                    gd.Viewport = listViewPort[indexVp];
                    player4.Draw(spriteBatch);
                    indexVp++;
                }


                // Set back to full screen so the pause menu and countdown are not clipped to the
                // last player's viewport.
                gd.Viewport = vpDefault;
                if (menuPause.visible)
                    menuPause.Draw(spriteBatch);


                if (activateurDeMonstre.wait && !menuPause.visible)
                {
                    // The countdown sits 100 pixels left of centre and halfway between the top
                    // edge and the top of the title-safe area; at 1280 wide X = 640 - 100 = 540.
                    Utils.vectorTest.X = (vpDefault.Width / 2) - 100;
                    Utils.vectorTest.Y = ((vpDefault.TitleSafeArea.Y / 2));
                    cptProchaineVague.AfficherCptNextWave(spriteBatch, Utils.vectorTest);
                }

            }

            // The shared player menu is drawn full screen on top of all player views; it is also
            // drawn during saving, because this check sits outside the if/else.
            if (menuPlayerUnique && MenuPlayerInUse)
            {
                gd.Viewport = vpDefault;
                spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend, SamplerState.PointClamp, null, null);
                playerMenuVisible.menuPlayer.Draw(spriteBatch);
                spriteBatch.End();
            }

            if (BuyScreen.visible)
            {
                gd.Viewport = vpDefault;
                spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend, SamplerState.PointClamp, null, null);
                Utils.vectorTest.X = 0;
                Utils.vectorTest.Y = 0;
                // The buy image is drawn at the top-left corner and sized by Main.scale rather
                // than stretched to the viewport.
                spriteBatch.Draw(GestionnaireTexture.TextureBuyScreen, Utils.vectorTest, null, Color.White, 0f, Vector2.Zero, Main.scale, SpriteEffects.None, 0);
                spriteBatch.End();

            }
            DrawUnderAttack(spriteBatch);
            DrawInfoMenuPlayer(spriteBatch);
        }

        /// <summary>
        /// Shows the crystal-attack banner while Utils.AfficherUnderAttack is set; Update clears
        /// the flag 6 seconds after the attack began.
        /// </summary>
        private static void DrawUnderAttack(SpriteBatch spriteBatch)
        {
            if (Utils.AfficherUnderAttack)
            {
                gd.Viewport = vpDefault;

                spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend, SamplerState.PointClamp, null, null);
                // The position is given in unscaled coordinates and multiplied by Main.scale; with
                // a scale of 0.5 the banner is drawn at (367.5, 233.5).
                Utils.vectorTest.X = 735 * Main.scale;
                Utils.vectorTest.Y = 467 * Main.scale;
                spriteBatch.Draw(GestionnaireTexture.TextureCrystalAttack, Utils.vectorTest, null, Color.White, 0f, Vector2.Zero, Main.scale, SpriteEffects.None, 0);
                spriteBatch.End();

            }
        }

        /// <summary>
        /// Draws the help image for one open player menu. Only the first player in slot order whose
        /// menu is visible with AfficherInfo set gets an image, even if other players also have
        /// theirs open. The batch is begun and ended on every call, even when nothing is drawn.
        /// </summary>
        private static void DrawInfoMenuPlayer(SpriteBatch spriteBatch)
        {
            gd.Viewport = vpDefault;
            spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend, SamplerState.PointClamp, null, null);
            if (player1 != null && player1.menuPlayer.visible && player1.menuPlayer.AfficherInfo)
            {

                Utils.vectorTest.X = 0;
                Utils.vectorTest.Y = 0;
                // Equipement and SellItem share the inventory image, and PotionParcho and
                // BuyPotionParcho share the potion image; any other state draws nothing.
                switch (player1.menuPlayer.etat)
                {
                    case EtatMenuPlayer.Equipement:
                        spriteBatch.Draw(GestionnaireTexture.TextureInfoMenuInventaire, Utils.vectorTest, null, Color.White, 0f, Vector2.Zero, Main.scale, SpriteEffects.None, 0);

                        break;
                    case EtatMenuPlayer.Stat:
                        spriteBatch.Draw(GestionnaireTexture.TextureInfoMenuStat, Utils.vectorTest, null, Color.White, 0f, Vector2.Zero, Main.scale, SpriteEffects.None, 0);
                        break;
                    case EtatMenuPlayer.Competance:
                        spriteBatch.Draw(GestionnaireTexture.TextureInfoMenuCompetance, Utils.vectorTest, null, Color.White, 0f, Vector2.Zero, Main.scale, SpriteEffects.None, 0);
                        break;
                    case EtatMenuPlayer.PotionParcho:
                        spriteBatch.Draw(GestionnaireTexture.TextureInfoMenuPotion, Utils.vectorTest, null, Color.White, 0f, Vector2.Zero, Main.scale, SpriteEffects.None, 0);
                        break;
                    case EtatMenuPlayer.SellItem:
                        spriteBatch.Draw(GestionnaireTexture.TextureInfoMenuInventaire, Utils.vectorTest, null, Color.White, 0f, Vector2.Zero, Main.scale, SpriteEffects.None, 0);

                        break;
                    case EtatMenuPlayer.BuyPotionParcho:
                        spriteBatch.Draw(GestionnaireTexture.TextureInfoMenuPotion, Utils.vectorTest, null, Color.White, 0f, Vector2.Zero, Main.scale, SpriteEffects.None, 0);

                        break;

                    case EtatMenuPlayer.UpgradeScreen:

                        spriteBatch.Draw(GestionnaireTexture.TextureInfoMenuUpgrade, Utils.vectorTest, null, Color.White, 0f, Vector2.Zero, Main.scale, SpriteEffects.None, 0);

                        break;
                }
            }
            else if (player2 != null && player2.menuPlayer.visible && player2.menuPlayer.AfficherInfo)
            {
                Utils.vectorTest.X = 0;
                Utils.vectorTest.Y = 0;
                switch (player2.menuPlayer.etat)
                {
                    case EtatMenuPlayer.Equipement:
                        spriteBatch.Draw(GestionnaireTexture.TextureInfoMenuInventaire, Utils.vectorTest, null, Color.White, 0f, Vector2.Zero, Main.scale, SpriteEffects.None, 0);

                        break;
                    case EtatMenuPlayer.Stat:
                        spriteBatch.Draw(GestionnaireTexture.TextureInfoMenuStat, Utils.vectorTest, null, Color.White, 0f, Vector2.Zero, Main.scale, SpriteEffects.None, 0);
                        break;
                    case EtatMenuPlayer.Competance:
                        spriteBatch.Draw(GestionnaireTexture.TextureInfoMenuCompetance, Utils.vectorTest, null, Color.White, 0f, Vector2.Zero, Main.scale, SpriteEffects.None, 0);
                        break;
                    case EtatMenuPlayer.PotionParcho:
                        spriteBatch.Draw(GestionnaireTexture.TextureInfoMenuPotion, Utils.vectorTest, null, Color.White, 0f, Vector2.Zero, Main.scale, SpriteEffects.None, 0);
                        break;
                    case EtatMenuPlayer.SellItem:
                        spriteBatch.Draw(GestionnaireTexture.TextureInfoMenuInventaire, Utils.vectorTest, null, Color.White, 0f, Vector2.Zero, Main.scale, SpriteEffects.None, 0);

                        break;
                    case EtatMenuPlayer.BuyPotionParcho:
                        spriteBatch.Draw(GestionnaireTexture.TextureInfoMenuPotion, Utils.vectorTest, null, Color.White, 0f, Vector2.Zero, Main.scale, SpriteEffects.None, 0);

                        break;

                }
            }
            else if (player3 != null && player3.menuPlayer.visible && player3.menuPlayer.AfficherInfo)
            {
                Utils.vectorTest.X = 0;
                Utils.vectorTest.Y = 0;
                switch (player3.menuPlayer.etat)
                {
                    case EtatMenuPlayer.Equipement:
                        spriteBatch.Draw(GestionnaireTexture.TextureInfoMenuInventaire, Utils.vectorTest, null, Color.White, 0f, Vector2.Zero, Main.scale, SpriteEffects.None, 0);

                        break;
                    case EtatMenuPlayer.Stat:
                        spriteBatch.Draw(GestionnaireTexture.TextureInfoMenuStat, Utils.vectorTest, null, Color.White, 0f, Vector2.Zero, Main.scale, SpriteEffects.None, 0);
                        break;
                    case EtatMenuPlayer.Competance:
                        spriteBatch.Draw(GestionnaireTexture.TextureInfoMenuCompetance, Utils.vectorTest, null, Color.White, 0f, Vector2.Zero, Main.scale, SpriteEffects.None, 0);
                        break;
                    case EtatMenuPlayer.PotionParcho:
                        spriteBatch.Draw(GestionnaireTexture.TextureInfoMenuPotion, Utils.vectorTest, null, Color.White, 0f, Vector2.Zero, Main.scale, SpriteEffects.None, 0);
                        break;
                    case EtatMenuPlayer.SellItem:
                        spriteBatch.Draw(GestionnaireTexture.TextureInfoMenuInventaire, Utils.vectorTest, null, Color.White, 0f, Vector2.Zero, Main.scale, SpriteEffects.None, 0);

                        break;
                    case EtatMenuPlayer.BuyPotionParcho:
                        spriteBatch.Draw(GestionnaireTexture.TextureInfoMenuPotion, Utils.vectorTest, null, Color.White, 0f, Vector2.Zero, Main.scale, SpriteEffects.None, 0);

                        break;

                }
            }
            else if (player4 != null && player4.menuPlayer.visible && player4.menuPlayer.AfficherInfo)
            {
                Utils.vectorTest.X = 0;
                Utils.vectorTest.Y = 0;
                switch (player4.menuPlayer.etat)
                {
                    case EtatMenuPlayer.Equipement:
                        spriteBatch.Draw(GestionnaireTexture.TextureInfoMenuInventaire, Utils.vectorTest, null, Color.White, 0f, Vector2.Zero, Main.scale, SpriteEffects.None, 0);

                        break;
                    case EtatMenuPlayer.Stat:
                        spriteBatch.Draw(GestionnaireTexture.TextureInfoMenuStat, Utils.vectorTest, null, Color.White, 0f, Vector2.Zero, Main.scale, SpriteEffects.None, 0);
                        break;
                    case EtatMenuPlayer.Competance:
                        spriteBatch.Draw(GestionnaireTexture.TextureInfoMenuCompetance, Utils.vectorTest, null, Color.White, 0f, Vector2.Zero, Main.scale, SpriteEffects.None, 0);
                        break;
                    case EtatMenuPlayer.PotionParcho:
                        spriteBatch.Draw(GestionnaireTexture.TextureInfoMenuPotion, Utils.vectorTest, null, Color.White, 0f, Vector2.Zero, Main.scale, SpriteEffects.None, 0);
                        break;
                    case EtatMenuPlayer.SellItem:
                        spriteBatch.Draw(GestionnaireTexture.TextureInfoMenuInventaire, Utils.vectorTest, null, Color.White, 0f, Vector2.Zero, Main.scale, SpriteEffects.None, 0);

                        break;
                    case EtatMenuPlayer.BuyPotionParcho:
                        spriteBatch.Draw(GestionnaireTexture.TextureInfoMenuPotion, Utils.vectorTest, null, Color.White, 0f, Vector2.Zero, Main.scale, SpriteEffects.None, 0);

                        break;

                }
            }

            // Ends the batch begun at the top of the method, whichever branch ran.
            spriteBatch.End();
        }
        #endregion

        #region Save
        /// <summary>
        /// Copies one player's character, drop, spell, inventory and upgrade data into a new
        /// SauvegardePlayer and passes it to the save manager. Update calls it once per player in
        /// the chain and waits for savingState to reach Saved before moving to the next player.
        /// </summary>
        static void SavePlayer(Player player)
        {
            playerSaveTest = new SauvegardePlayer();
            playerSaveTest.nomPerso = player.perso.nomPerso;
            playerSaveTest.type = player.perso.type;
            playerSaveTest.orTotal = player.perso.OrTotal;
            playerSaveTest.nbPtStatPrincipal = player.perso.nbPointStatPrincipal;
            playerSaveTest.nbPtCompetance = player.perso.nbPointCompetance;
            playerSaveTest.nbPtStatAttack = player.perso.nbPointStatAtt;
            playerSaveTest.nbParchoCactus = player.perso.nbParchoCactus;
            playerSaveTest.nbParchoTronc = player.perso.nbParchoTronc;
            playerSaveTest.nbParchoColonne = player.perso.nbParchoColonne;
            playerSaveTest.nbParchoBaril = player.perso.nbParchoBaril;
            playerSaveTest.nbPotionSointPetite = player.perso.nbPetitePotionSoin;
            playerSaveTest.nbPotionSoin = player.perso.nbPotionSoin;
            playerSaveTest.nbPotionResurec = player.perso.nbPotionResurec;
            playerSaveTest.nbPotionStopCoolDown = player.perso.nbPotionStopCoolDown;
            playerSaveTest.vitaliteBase = player.perso.VitaliteBase;
            // The current VieMAximum is stored in the base maximum-health field of the save
            // record.
            playerSaveTest.VieMAximumBase = player.perso.VieMAximum;
            playerSaveTest.ForceBase = player.perso.ForceBase;
            playerSaveTest.DexBase = player.perso.DexBase;
            playerSaveTest.IntelBase = player.perso.IntelBase;
            playerSaveTest.ArmureBase = player.perso.ArmureBase;
            playerSaveTest.Level = player.perso.Level;
            // Drop progress comes from the player's drop manager, not from the character, so it is
            // kept together with the character stats.
            playerSaveTest.statPrincipalDroped = player.gestionaireDrop.statPrincipalDroped;
            playerSaveTest.statSecondaireDroped = player.gestionaireDrop.statSecondaireDroped;
            playerSaveTest.competanceDroped = player.gestionaireDrop.competanceDroped;
            playerSaveTest.nbMonstreToDrop = player.gestionaireDrop.nbMonstreToDrop;
            playerSaveTest.poucentageDrop = player.gestionaireDrop.poucentageDrop;
            playerSaveTest.bossCourrant = player.perso.numeroBossCourrant;
            playerSaveTest.meilleurFacteurDiff = player.perso.FacteurDiffCourrant;
            // The four spell slots hold the levels of that class's four spells in a fixed order
            // for each class; a type not listed here leaves the slot fields at the values the new
            // record starts with.
            switch (player.perso.type)
            {
                case TypePerso.Archer:
                    playerSaveTest.niveauSort1 = player.perso.multifleche.niveau;
                    playerSaveTest.niveauSort2 = player.perso.cercleDeFleche.niveau;
                    playerSaveTest.niveauSort3 = player.perso.flecheFeux.niveau;
                    playerSaveTest.niveauSort4 = player.perso.flecheGlace.niveau;
                    break;
                case TypePerso.Guerrier:
                    playerSaveTest.niveauSort1 = player.perso.encouragement.niveau;
                    playerSaveTest.niveauSort2 = player.perso.tornade.niveau;
                    playerSaveTest.niveauSort3 = player.perso.tremblement.niveau;
                    playerSaveTest.niveauSort4 = player.perso.protection.niveau;
                    break;
                case TypePerso.Mage:
                    playerSaveTest.niveauSort1 = player.perso.lanceurBouleEnergie.niveau;
                    playerSaveTest.niveauSort2 = player.perso.soin.niveau;
                    playerSaveTest.niveauSort3 = player.perso.cure.niveau;
                    playerSaveTest.niveauSort4 = player.perso.bouleExplosive.niveau;
                    break;
            }
            playerSaveTest.PourcentageHeadShotBase = player.perso.PourcentageHeadShotBase;
            playerSaveTest.nomPerso = player.perso.nomPerso;
            // The inventory is turned into save form by the record's own helper instead of being
            // copied field by field.
            playerSaveTest.sauvegardeInventaire.SauvegarderInventaire(player.perso.itemInventaire);
            // PrepareToSave must run before savedUpgradeStatus is read, so the record gets the
            // upgrade state as it is now.
            player.UpgradeStatus.PrepareToSave();
            playerSaveTest.upgradeStatus = player.UpgradeStatus.savedUpgradeStatus;
            // Handing the record to the save manager starts the write that Update waits on through
            // savingState.
            Main.gestionaireSauvegarde.SauvegardePlayer(playerSaveTest);
        }
        #endregion


    }
}
