/*
 * Ties one gamepad and one character to a viewport and manages that player's time in the world.
 * The constructor builds the camera, interface, drop manager and menu. It loads saved upgrades and
 * equipment, then copies the saved drop counters. Each frame, Update runs the dialog box, reads
 * the gamepad (hold Right Shoulder to return to town, Back for the equipment menu, Start for
 * pause), then refreshes the pooled floating texts and the character. ChangementZone moves the
 * player between zones held in the static Monde, and relies on zoneCourante still naming the
 * origin zone until its last lines.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;

namespace Xbox360Deffender
{
    /// <summary>
    /// One instance per local player; the character, the camera and the menu each keep a reference
    /// back to it.
    /// </summary>
    public class Player
    {
        /// <summary>
        /// The constructor sets perso.player to this instance, so the link runs both ways.
        /// </summary>
        public Personnage perso;
        /// <summary>
        /// Every gamepad query in UpdateGamePad is made for this index, and the pause menu is shown
        /// for it.
        /// </summary>
        public PlayerIndex playerIndex = PlayerIndex.One;
        /// <summary>
        /// Only a host instance changes the music on a zone change.
        /// </summary>
        public bool isHost = false;
        public GestionnaireAffichage gestionaireAffichage;
        /// <summary>
        /// Zone the player is in. ChangementZone reads it to pick the arrival point and the zone
        /// list to leave, and overwrites it only at the end; teleporting is disabled while it is
        /// Ville.
        /// </summary>
        public NomZone zoneCourante;
        public InterfaceJoueur interfaceJoueur;
        public GestionaireDrop gestionaireDrop;
        public Viewport viewPort;
        /// <summary>
        /// Pool of gold-pickup texts, pre-filled with 20 entries; ActiverAfficheurOr appends when
        /// all are busy, and nothing here removes entries.
        /// </summary>
        public List<AfficheurOr> listOrRamasser;
        /// <summary>
        /// Pool of damage texts, filled and grown the same way as listOrRamasser.
        /// </summary>
        public List<AfficheurDegats> listHeadShot;
        public TextBox textBox;
        /// <summary>
        /// While true, a finished dialog box with a positive result sends ground items to town and
        /// makes the wizard act.
        /// </summary>
        public bool ParleAuMagicien = false;
        /// <summary>
        /// True while Right Shoulder is held outside town; ChangementZone also reads it to force
        /// the town spawn point and play the teleport sound.
        /// </summary>
        public bool teleport;
        /// <summary>
        /// Game time at which the current hold of Right Shoulder began.
        /// </summary>
        public TimeSpan debutTeleport;
        /// <summary>
        /// Time the button has been held so far, compared with the three-second threshold.
        /// </summary>
        public TimeSpan TempsTeleport;
        public UpgradeStatus UpgradeStatus;
        public MenuPlayer menuPlayer;

        /// <summary>
        /// Scratch values shared by several methods instead of locals; each loop resets intTest to
        /// 0 before use, so none of these methods may call another that also uses them mid-loop.
        /// </summary>
        Item itemTest;
        Livre livreTest;
        Point p;
        Vector2 vectorTest;
        int intTest;
        AfficheurOr afficheurOrTest;
        AfficheurDegats afficheurHeadShotTest;

        /// <summary>
        /// The order matters: perso.player is set before PlaceurParcho receives this player, and
        /// menuPlayer exists before VerrifierEquipement calls into it. The save data is read twice,
        /// for the upgrade status and for the drop counters.
        /// </summary>
        public Player(Personnage _perso, PlayerIndex _playerIndex, Viewport _viewPort, SauvegardePlayer playerSave)
        {
            viewPort = _viewPort;
            perso = _perso;
            perso.player = this;
            perso.placeurParcho = new PlaceurParcho(this);
            playerIndex = _playerIndex;

            // The camera is sized to the viewport and bounded by the town map, so a new player
            // starts framed for the town.
            gestionaireAffichage = new GestionnaireAffichage(new Camera(viewPort.Width, viewPort.Height, Monde.Ville.map.largeurHauteurPixel), this);
            gestionaireAffichage.camera.ReajusterCamera(Monde.Ville.map.largeurHauteurPixel);
            interfaceJoueur = new InterfaceJoueur(this);
            gestionaireDrop = new GestionaireDrop(this);
            menuPlayer = new MenuPlayer(perso);


            //Initialisation des afficheur
            listHeadShot= new List<AfficheurDegats>();
            listOrRamasser = new List<AfficheurOr>();

            // Pre-creating 20 texts of each kind lets the Activer methods usually reuse an idle
            // entry instead of allocating during play.
            for (int i = 0; i < 20; i++)
            {
                listHeadShot.Add(new AfficheurDegats());
            }

            for (int i = 0; i < 20; i++)
            {
                listOrRamasser.Add(new AfficheurOr());
            }
            //Fin Initialisation des afficheur

            //Initialisation de la sauvegarde des status 
            LoadUpgradeStatus(playerSave);
            //Fin Initialisation de la sauvegarde des status 

            textBox = new TextBox(this);

            // Must run after menuPlayer is built, because each equipped item is passed to
            // menuPlayer.ChangerEquipement.
            VerrifierEquipement();


           

            //INITIALISATION DU GESTIONNAIRE DE DROP
            gestionaireDrop.poucentageDrop = playerSave.poucentageDrop;
            // The drop manager resumes from the saved counters rather than starting from zero.
            gestionaireDrop.nbMonstreToDrop = playerSave.nbMonstreToDrop;
            gestionaireDrop.statPrincipalDroped = playerSave.statPrincipalDroped;
            gestionaireDrop.statSecondaireDroped = playerSave.statSecondaireDroped;
            gestionaireDrop.competanceDroped = playerSave.competanceDroped;
            //FIN;
        }


        /// <summary>
        /// Rebuilds the character's worn slots from inventory flags. Each item marked equiper is
        /// first handed to the menu with null as the item it replaces, then stored in a slot chosen
        /// by its type. Sword, bow and staff share arme, and quiver and shield share mainGauche, so
        /// if two such items are flagged, the later one in the inventory stays on the character.
        /// </summary>
        private void VerrifierEquipement()
        { 
            //TEST DES ITEM
            foreach (Item i in perso.itemInventaire)
            {
                // Items not flagged as equipped are skipped entirely and touch neither the menu
                // nor any slot.
                if (i.equiper)
                {
                    menuPlayer.ChangerEquipement(null, i);
                    switch (i.specificTypeItem)
                    {
                        case SpecificTypeItem.Eppee:
                            perso.arme = i;
                            break;
                        case SpecificTypeItem.Arc:
                            perso.arme = i;
                            break;
                        case SpecificTypeItem.Batton:
                            perso.arme = i;
                            break;
                        case SpecificTypeItem.Casque:
                            perso.casque = i;
                            break;
                        case SpecificTypeItem.ArmureTorse:
                            perso.torse = i;
                            break;
                        // A ring still goes through the menu call above but is not stored in any
                        // field on perso here.
                        case SpecificTypeItem.Anneau:
                            break;
                        case SpecificTypeItem.Collier:
                            perso.collier = i;
                            break;
                        case SpecificTypeItem.Botte:
                            perso.botte = i;
                            break;
                        case SpecificTypeItem.Carquois:
                            perso.mainGauche = i;
                            break;
                        case SpecificTypeItem.Bouclier:
                            perso.mainGauche = i;
                            break;
                    }
                }
            }
            //FIN TEST DE EQUIPEMENT

        }

        /// <summary>
        /// A fresh UpgradeStatus receives the saved data before setLoaded is called, so setLoaded
        /// sees the saved values.
        /// </summary>
        private void LoadUpgradeStatus(SauvegardePlayer playerSave) { 
            //INITIALISATION de l'upgrade des status
            this.UpgradeStatus = new UpgradeStatus();
            this.UpgradeStatus.savedUpgradeStatus = playerSave.upgradeStatus;
            this.UpgradeStatus.setLoaded();
            //FIN
        }


        //------------------------------------  Update  --------------------------------------------//
        public void Update(GameTime gameTime)
        {
            // Order each frame: the dialog, then the gamepad, the menu, the floating texts, and
            // the character last, so the character sees flags set by the steps before it.
            if (textBox.visible)
            {
                UpdateTextBox(gameTime);
                // The character is marked unavailable on every frame the box is shown; nothing in
                // this method sets it back.
                perso.disponible = false;
            }
            UpdateGamePad(gameTime);
            if (menuPlayer.visible) menuPlayer.Update(gameTime);
            UpdateAfficheur(gameTime); 
            perso.Update(gameTime);
        }

        /// <summary>
        /// The box is updated every frame it is visible, but this method only closes it for the
        /// wizard dialog. When ParleAuMagicien is false, the box stays open as far as this code is
        /// concerned.
        /// </summary>
        private void UpdateTextBox(GameTime gameTime)
        {
            textBox.Update(gameTime);
            if (ParleAuMagicien)
            {
                if (textBox.Terminer)
                {
                    if (textBox.Result)
                    {
                        // Items are relocated before the wizard interacts and casts, so the wizard
                        // acts after the town drop zone already holds them.
                        DeplacerObjetDansVille();
                        Monde.Ville.Magicien.Interagir();
                        Monde.Ville.Magicien.MagicienCast();
                    }
                    // Clearing the flag and hiding the box happen whatever the answer, so a
                    // refusal also ends the conversation.
                    ParleAuMagicien = false;
                    textBox.visible = false;
                }
            }
        }

        /// <summary>
        /// Items outside town cost gold and are moved only while the running gold total covers each
        /// one, in list order. With 1000 gold and two level 4 items (600 each), the first moves and
        /// leaves 400, and the second stays where it is. Books are all moved at no cost.
        /// </summary>
        private void DeplacerObjetDansVille()
        {
            //PLACE LES ITEMS ET LES LIVRES DANS LA ZONE DE DROP DE LA VILLE
            intTest = 0;
            for (; intTest < perso.listItemSol.Count; intTest++)
            {
                itemTest = perso.listItemSol[intTest];
                // Moving an item costs its level times 150 gold, so a level 4 item costs 600.
                // Only items lying outside town are moved, and only when the gold covers the cost.
                if (perso.OrTotal >= itemTest.level * 150 && itemTest.zoneSol != NomZone.Ville)
                {
                    // Random.Next excludes its upper bound, so the point lands inside the
                    // rectangle [X, X+Width) by [Y, Y+Height); a zero width gives X itself.
                    p.X = RandomGenerator.rnd.Next(Monde.Ville.ZoneItemDrop.X, Monde.Ville.ZoneItemDrop.X + Monde.Ville.ZoneItemDrop.Width);
                    p.Y = RandomGenerator.rnd.Next(Monde.Ville.ZoneItemDrop.Y, Monde.Ville.ZoneItemDrop.Y + Monde.Ville.ZoneItemDrop.Height);
                    itemTest.position = p;
                    itemTest.rectangle.Location = p;
                    itemTest.zoneSol = NomZone.Ville;
                    perso.OrTotal -= itemTest.level * 150;
                    // The drop sound plays only when the first item in the list is the one moved,
                    // so moving only later items is silent.
                    if (intTest == 0)
                    {
                        Monde.soundEffectPlayer.PlayArmureDrop();
                    } 
                }
            }
            intTest = 0;
            for (; intTest < perso.listLivreSol.Count; intTest++)
            {
                livreTest = perso.listLivreSol[intTest];
                // Books get a new random point in the same drop zone every time, even when already
                // in town; only their rectangle and zone are set.
                p.X = RandomGenerator.rnd.Next(Monde.Ville.ZoneItemDrop.X, Monde.Ville.ZoneItemDrop.X + Monde.Ville.ZoneItemDrop.Width);
                p.Y = RandomGenerator.rnd.Next(Monde.Ville.ZoneItemDrop.Y, Monde.Ville.ZoneItemDrop.Y + Monde.Ville.ZoneItemDrop.Height);
                livreTest.rectangle.Location = p;
                livreTest.zoneSol = NomZone.Ville;
            }      
            //FIN DEPLACEMENT.

        }

        /// <summary>
        /// Only texts flagged InUse are updated; idle entries stay in the pools for reuse.
        /// </summary>
        private void UpdateAfficheur(GameTime gameTime)
        {
            intTest = 0;
            for (; intTest < listOrRamasser.Count; intTest++)
            {
                if (listOrRamasser[intTest].InUse)
                {
                    listOrRamasser[intTest].Update(gameTime);
                }     
            }
            intTest = 0;
            for (; intTest < listHeadShot.Count; intTest++)
            {
                if (listHeadShot[intTest].InUse)
                {
                    listHeadShot[intTest].Update(gameTime); 
                }    
            }
        }


        /// <summary>
        /// Reads this player's controller for the return-to-town hold, the equipment menu and
        /// pause.
        /// </summary>
        private void UpdateGamePad(GameTime gameTime)
        {
            //TELEPORTATION
            if ( !menuPlayer.visible && ServiceHelper.Get<IGamepadService>().IsPressed(Buttons.RightShoulder, playerIndex) && zoneCourante != NomZone.Ville)
            {
                // The first frame of a hold records its start time; later frames measure from it.
                // Pressed at 10.0 s and still held at 13.0 s gives 3 s, which triggers the change
                // to town.
                if (!teleport)
                {
                    teleport = true;
                    debutTeleport = gameTime.TotalGameTime;
                    TempsTeleport = TimeSpan.Zero;
                }
                else
                {
                    TempsTeleport = gameTime.TotalGameTime - debutTeleport;
                    if (TempsTeleport >= TimeSpan.FromSeconds(3))
                    {
                        // teleport is still true when ChangementZone runs, and that method uses it
                        // to place the character at the town spawn, play the sound and clear the
                        // flag.
                        ChangementZone(NomZone.Ville);
                    }
                }
            }
            else if (teleport)
                teleport = false;
            //FIN TELEPORTATION

            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.Back, playerIndex) && !menuPlayer.visible)
            {
                // In single-menu mode, Monde.MenuPlayerInUse works as a shared lock and
                // Monde.playerMenuVisible records its owner. If another player's menu already
                // holds it, Back does nothing for this player.
                if (Monde.menuPlayerUnique)
                {
                    if (menuPlayer.visible)
                    { Monde.MenuPlayerInUse = false; menuPlayer.visible = false; perso.dPadDisponible = true; }
                    if (!Monde.MenuPlayerInUse)
                    {
                        
                        Monde.MenuPlayerInUse = true;
                        Monde.playerMenuVisible = this;
                        menuPlayer.Show(EtatMenuPlayer.Equipement);
                    }
                }
                else
                {
                    // Without single-menu mode, each player opens their own menu independently on
                    // the equipment page.
                    if (menuPlayer.visible)
                    { menuPlayer.visible = false; perso.dPadDisponible = true; }
                    else
                        menuPlayer.Show(EtatMenuPlayer.Equipement);
                }
                   
            }

            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.Start, playerIndex))
            {
                // The pause menu opens for this controller, and the pause start time is stored on
                // activateurDeMonstre.
                Monde.menuPause.Show(playerIndex, false);
                Monde.activateurDeMonstre.tempsDebutPause = gameTime.TotalGameTime;
            }
        }


        //------------------------------------  Draw  --------------------------------------------//
        public void Draw(SpriteBatch spriteBatch)
        {
            // All drawing for this player goes through the display manager and its camera.
            gestionaireAffichage.Draw(spriteBatch);
        }

        //------------------------------------  Changement Zone  --------------------------------------------//
        public void ChangementZone(NomZone _nomZoneDestination)
        {
            //ACTIVER PORTAL
                if (!Monde.Ville.PortalActif)
                {
                    // The town portal turns on the first time a player enters the zone that
                    // deployeurDeMonstre marks as the current crystal zone; once it is on, this
                    // check is skipped.
                    if (_nomZoneDestination == Monde.deployeurDeMonstre.zoneCrystalCourrante)
                        Monde.Ville.PortalActif = true;
                }            
            //FIN

            switch (_nomZoneDestination)
            {
                // Each case adds the player to the destination's list, sets the arrival position
                // and fits the camera to that map. zoneCourante still holds the origin here, so in
                // town the player appears 64 pixels below the door of the building just left. A
                // door at (500, 300) gives (500, 364), and other origins use the first town spawn
                // point.
                case NomZone.Ville:
                    Monde.Ville.listJoueursPresents.Add(this);
                    switch (zoneCourante)
                    {
                        case NomZone.Auberge:
                            vectorTest.X = Monde.Ville.porteAuberge.position.X;
                            vectorTest.Y = Monde.Ville.porteAuberge.position.Y + 64;
                            perso.position = vectorTest;
                            break;
                        case NomZone.Forge:
                            vectorTest.X = Monde.Ville.porteForge.position.X;
                            vectorTest.Y = Monde.Ville.porteForge.position.Y + 64;
                            perso.position = vectorTest;
                            break;
                        case NomZone.CrystalZone1:
                            perso.position = Monde.Ville.listPointApparitionPerso[0];
                            break;
                        case NomZone.UpgradeHouse:
                            vectorTest.X = Monde.Ville.porteUpgradeHouse.position.X;
                            vectorTest.Y = Monde.Ville.porteUpgradeHouse.position.Y + 64;
                            perso.position = vectorTest;
                            break;
                        case NomZone.IntermedZone1:
                            vectorTest.X = Monde.Ville.porteSortie.position.X;
                            vectorTest.Y = Monde.Ville.porteSortie.position.Y + 64;
                            perso.position = vectorTest;
                            break;
                        default:
                            perso.position = Monde.Ville.listPointApparitionPerso[0];
                            break;
                    }

                    gestionaireAffichage.camera.ReajusterCamera(Monde.Ville.map.largeurHauteurPixel);
                    break;
                // The inn and the forge have a single entry point, whatever the origin.
                case NomZone.Auberge:
                    Monde.Auberge.listJoueursPresents.Add(this);
                    perso.position = Monde.Auberge.listPointApparitionPerso[0];
                    gestionaireAffichage.camera.ReajusterCamera(Monde.Auberge.map.largeurHauteurPixel);
                    break;
                case NomZone.Forge:
                    Monde.Forge.listJoueursPresents.Add(this);
                    perso.position = Monde.Forge.listPointApparitionPerso[0];
                    gestionaireAffichage.camera.ReajusterCamera(Monde.Forge.map.largeurHauteurPixel);
                    break;
                // Crystal zones always use their first spawn point, whatever the origin.
                case NomZone.CrystalZone1:
                    perso.position = Monde.CrystalZone1.listPointApparitionPerso[0];
                    gestionaireAffichage.camera.ReajusterCamera(Monde.CrystalZone1.map.largeurHauteurPixel);
                    Monde.CrystalZone1.listJoueursPresents.Add(this);
                    break;
                case NomZone.CrystalZone2:
                    perso.position = Monde.CrystalZone2.listPointApparitionPerso[0];
                    gestionaireAffichage.camera.ReajusterCamera(Monde.CrystalZone2.map.largeurHauteurPixel);
                    Monde.CrystalZone2.listJoueursPresents.Add(this);
                    break;
                case NomZone.CrystalZone3:
                    perso.position = Monde.CrystalZone3.listPointApparitionPerso[0];
                    gestionaireAffichage.camera.ReajusterCamera(Monde.CrystalZone3.map.largeurHauteurPixel);
                    Monde.CrystalZone3.listJoueursPresents.Add(this);
                    break;
                case NomZone.CrystalZone4:
                    perso.position = Monde.CrystalZone4.listPointApparitionPerso[0];
                    gestionaireAffichage.camera.ReajusterCamera(Monde.CrystalZone4.map.largeurHauteurPixel);
                    Monde.CrystalZone4.listJoueursPresents.Add(this);
                    break;
                    
                //INTERMED ZONE.
                //ZONE 1
                case NomZone.IntermedZone1:
                    // Intermediate zones choose a spawn index from the origin zone. Here, from
                    // town it is 0 and from zone 2 it is 1. Any other origin leaves perso.position
                    // unchanged, and each index requires the zone's spawn list to be that long.
                    switch (zoneCourante)
                    {
                        case NomZone.Ville:
                            perso.position = Monde.IntermedZone1.listPointApparitionPerso[0];
                            break;
                        case NomZone.IntermedZone2:
                            perso.position = Monde.IntermedZone1.listPointApparitionPerso[1];
                            break;
                    }
                    Monde.IntermedZone1.listJoueursPresents.Add(this);
                    gestionaireAffichage.camera.ReajusterCamera(Monde.IntermedZone1.map.largeurHauteurPixel);
                    break;
                //ZONE 2
                case NomZone.IntermedZone2:
                        // Zone 2 has four entry points. Arriving from itself or from zone 4 keeps
                        // the current position.
                        switch (zoneCourante)
                        {
                            case NomZone.IntermedZone1:
                                perso.position = Monde.IntermedZone2.listPointApparitionPerso[0];
                                break;
                            case NomZone.IntermedZone5:
                                perso.position = Monde.IntermedZone2.listPointApparitionPerso[1];
                                break;
                            case NomZone.IntermedZone3:
                                perso.position = Monde.IntermedZone2.listPointApparitionPerso[2];
                                break;
                            case NomZone.IntermedZone8:
                                perso.position = Monde.IntermedZone2.listPointApparitionPerso[3];
                                break;
                            case NomZone.IntermedZone2:
                                
                                break;
                            case NomZone.IntermedZone4:
                                break;
                        }
                    Monde.IntermedZone2.listJoueursPresents.Add(this);
                    gestionaireAffichage.camera.ReajusterCamera(Monde.IntermedZone2.map.largeurHauteurPixel);
                    break;
                //ZONE 3
                case NomZone.IntermedZone3:
                        switch (zoneCourante)
                        {
                            case NomZone.IntermedZone2:
                                perso.position = Monde.IntermedZone3.listPointApparitionPerso[0];
                                break;
                            case NomZone.IntermedZone4:
                                perso.position = Monde.IntermedZone3.listPointApparitionPerso[1];
                                break;
                        }
                    Monde.IntermedZone3.listJoueursPresents.Add(this);
                    gestionaireAffichage.camera.ReajusterCamera(Monde.IntermedZone3.map.largeurHauteurPixel);
                    break;
                //ZONE 4
                case NomZone.IntermedZone4:
                        switch (zoneCourante)
                        {
                            case NomZone.IntermedZone3:
                                perso.position = Monde.IntermedZone4.listPointApparitionPerso[0];
                                break;
                            case NomZone.CrystalZone1:
                                perso.position = Monde.IntermedZone4.listPointApparitionPerso[1];
                                break;
                        }
                    Monde.IntermedZone4.listJoueursPresents.Add(this);
                    gestionaireAffichage.camera.ReajusterCamera(Monde.IntermedZone4.map.largeurHauteurPixel);
                    break;
                //ZONE 5
                case NomZone.IntermedZone5:
                        switch (zoneCourante)
                        {
                            case NomZone.IntermedZone2:
                                perso.position = Monde.IntermedZone5.listPointApparitionPerso[0];
                                break;
                            case NomZone.IntermedZone6:
                                perso.position = Monde.IntermedZone5.listPointApparitionPerso[1];
                                break;
                        }
                    Monde.IntermedZone5.listJoueursPresents.Add(this);
                    gestionaireAffichage.camera.ReajusterCamera(Monde.IntermedZone5.map.largeurHauteurPixel);
                    break;
                //ZONE 6
                case NomZone.IntermedZone6:
                        switch (zoneCourante)
                        {
                            case NomZone.IntermedZone5:
                                perso.position = Monde.IntermedZone6.listPointApparitionPerso[0];
                                break;
                            case NomZone.CrystalZone2:
                                perso.position = Monde.IntermedZone6.listPointApparitionPerso[1];
                                break;
                            case NomZone.IntermedZone7:
                                perso.position = Monde.IntermedZone6.listPointApparitionPerso[2];
                                break;
                            // Re-entering zone 6 from itself keeps the current position.
                            case NomZone.IntermedZone6:

                                break;
                        }
                    Monde.IntermedZone6.listJoueursPresents.Add(this);
                    gestionaireAffichage.camera.ReajusterCamera(Monde.IntermedZone6.map.largeurHauteurPixel);
                    break;
                //ZONE 7
                case NomZone.IntermedZone7:
                    // Zone 7 has one entry point, used for every origin.
                    perso.position = Monde.IntermedZone7.listPointApparitionPerso[0];
                    Monde.IntermedZone7.listJoueursPresents.Add(this);
                    gestionaireAffichage.camera.ReajusterCamera(Monde.IntermedZone7.map.largeurHauteurPixel);
                    break;
                //ZONE 8
                case NomZone.IntermedZone8:
                    switch (zoneCourante)
                        {
                            case NomZone.IntermedZone9:
                                perso.position = Monde.IntermedZone8.listPointApparitionPerso[0];
                                break;
                            case NomZone.IntermedZone2:
                                perso.position = Monde.IntermedZone8.listPointApparitionPerso[1];
                                break;
                        }
                    Monde.IntermedZone8.listJoueursPresents.Add(this);
                    gestionaireAffichage.camera.ReajusterCamera(Monde.IntermedZone8.map.largeurHauteurPixel);
                    break;
                //ZONE 9
                case NomZone.IntermedZone9:
                     switch (zoneCourante)
                        {
                            case NomZone.CrystalZone4:
                                perso.position = Monde.IntermedZone9.listPointApparitionPerso[0];
                                break;
                            case NomZone.IntermedZone8:
                                perso.position = Monde.IntermedZone9.listPointApparitionPerso[1];
                                break;
                            case NomZone.IntermedZone10:
                                perso.position = Monde.IntermedZone9.listPointApparitionPerso[2];
                                break;
                            case NomZone.IntermedZone9:
                                
                                break;
                        }
                    Monde.IntermedZone9.listJoueursPresents.Add(this);
                    gestionaireAffichage.camera.ReajusterCamera(Monde.IntermedZone9.map.largeurHauteurPixel);
                    break;
                //ZONE 10
                case NomZone.IntermedZone10:
                    
                    switch (zoneCourante)
                        {
                            case NomZone.IntermedZone9:
                                perso.position = Monde.IntermedZone10.listPointApparitionPerso[0];
                                break;
                            case NomZone.CrystalZone3:
                                perso.position = Monde.IntermedZone10.listPointApparitionPerso[1];
                                break;
                        }
                    Monde.IntermedZone10.listJoueursPresents.Add(this);
                    gestionaireAffichage.camera.ReajusterCamera(Monde.IntermedZone10.map.largeurHauteurPixel);
                    break;  


                //FIN INTERMED ZONE


                case NomZone.UpgradeHouse:
                    // The player appears 30 pixels above the house's first spawn point, so (200,
                    // 400) gives (200, 370).
                    vectorTest.X = Monde.UpgradeHouse.listPointApparitionPerso[0].X;
                    vectorTest.Y = Monde.UpgradeHouse.listPointApparitionPerso[0].Y - 30;
                    perso.position = vectorTest;
                    gestionaireAffichage.camera.ReajusterCamera(Monde.UpgradeHouse.map.largeurHauteurPixel);
                    Monde.UpgradeHouse.listJoueursPresents.Add(this);
                    break;
            }



            // Leaving runs after joining, so a change to the same zone adds a second entry and
            // List.Remove drops the first match, which leaves one entry for this player.
            switch (zoneCourante)
            {
                case NomZone.Ville:
                    Monde.Ville.listJoueursPresents.Remove(this);
                    break;
                case NomZone.Auberge:
                    Monde.Auberge.listJoueursPresents.Remove(this);
                    break;
                case NomZone.Forge:
                    Monde.Forge.listJoueursPresents.Remove(this);
                    break;
                case NomZone.CrystalZone1:
                    Monde.CrystalZone1.listJoueursPresents.Remove(this);
                    break;
                case NomZone.CrystalZone2:
                    Monde.CrystalZone2.listJoueursPresents.Remove(this);
                    break;
                case NomZone.CrystalZone3:
                    Monde.CrystalZone3.listJoueursPresents.Remove(this);
                    break;
                case NomZone.CrystalZone4:
                    Monde.CrystalZone4.listJoueursPresents.Remove(this);
                    break;
                    
                //INTERMED ZONE
                //ZONE 1
                case NomZone.IntermedZone1:
                    Monde.IntermedZone1.listJoueursPresents.Remove(this);
                    break;
                //ZONE 2
                case NomZone.IntermedZone2:
                    Monde.IntermedZone2.listJoueursPresents.Remove(this);
                    break;
                //ZONE 3
                case NomZone.IntermedZone3:
                    Monde.IntermedZone3.listJoueursPresents.Remove(this);
                    break;
                //ZONE 4
                case NomZone.IntermedZone4:
                    Monde.IntermedZone4.listJoueursPresents.Remove(this);
                    break;
                //ZONE 5
                case NomZone.IntermedZone5:
                    Monde.IntermedZone5.listJoueursPresents.Remove(this);
                    break;
                //ZONE 6
                case NomZone.IntermedZone6:
                    Monde.IntermedZone6.listJoueursPresents.Remove(this);
                    break;
                //ZONE 7
                case NomZone.IntermedZone7:
                    Monde.IntermedZone7.listJoueursPresents.Remove(this);
                    break;
                //ZONE 8
                case NomZone.IntermedZone8:
                    Monde.IntermedZone8.listJoueursPresents.Remove(this);
                    break;
                //ZONE 9
                case NomZone.IntermedZone9:
                    Monde.IntermedZone9.listJoueursPresents.Remove(this);
                    break;
                //ZONE 10
                case NomZone.IntermedZone10:
                    Monde.IntermedZone10.listJoueursPresents.Remove(this);
                    break;

                //FIN INTERMED ZONE

                case NomZone.UpgradeHouse:
                    Monde.UpgradeHouse.listJoueursPresents.Remove(this);
                    break;
            }

            //ChangeMusic
            if (isHost)
            {
                // MediaPlayer is a single static player shared by all local players, so only the
                // host switches tracks. ChangeMusic still sees the origin in zoneCourante.
                ChangeMusic(_nomZoneDestination);
            }

            // A return by holding the button overrides the position chosen above with the first
            // town spawn point and re-fits the camera to the town map.
            if (teleport)
            {
                perso.position = Monde.Ville.listPointApparitionPerso[0];
                gestionaireAffichage.camera.ReajusterCamera(Monde.Ville.map.largeurHauteurPixel);
                Monde.soundEffectPlayer.PlayTeleport();
                teleport = false;
            }

            // The aiming reticle is switched off on every zone change.
            perso.viseur.actif = false;

            // Updated last because every step above depends on it still naming the origin;
            // SetEtageAffichage runs after the new zone is set.
            zoneCourante = _nomZoneDestination;
            perso.SetEtageAffichage();
        }

        /// <summary>
        /// Zones other than town, inn and forge leave the current track playing.
        /// </summary>
        private void ChangeMusic(NomZone _nomZoneDestination)
        {
            switch (_nomZoneDestination)
            {
                case NomZone.Ville:
                    // The town music restarts only when coming from the forge or the inn while
                    // the monster activator is waiting. Other arrivals keep the track that is
                    // already playing.
                    if ((zoneCourante == NomZone.Forge || zoneCourante == NomZone.Auberge) && Monde.activateurDeMonstre.wait)
                    {
                        MediaPlayer.Stop();
                        MediaPlayer.Play(GestionaireSound.VillageSound);
                        MediaPlayer.IsRepeating = true;
                    }
                    break;
                // Inn and forge share the shop track and change it only while the monster
                // activator is waiting; the track is set to repeat.
                case NomZone.Auberge:
                    if (Monde.activateurDeMonstre.wait)
                    {
                        MediaPlayer.Stop();
                        MediaPlayer.Play(GestionaireSound.ShopSound);
                        MediaPlayer.IsRepeating = true;
                    } 
                    break;
                case NomZone.Forge:
                    if (Monde.activateurDeMonstre.wait)
                    {
                        MediaPlayer.Stop();
                        MediaPlayer.Play(GestionaireSound.ShopSound);
                        MediaPlayer.IsRepeating = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Reuses the first idle gold text at _position. If every pooled text is busy, a new one is
        /// appended at the character's position instead, and the pool keeps it.
        /// </summary>
        public void ActiverAfficheurOr(string _valeur, TimeSpan _tempDebut, Vector2 _position)
        {
            intTest = 0;
            for (; intTest < listOrRamasser.Count; intTest++)
            {
                if (!listOrRamasser[intTest].InUse)
                {
                    listOrRamasser[intTest].Load(_valeur, _tempDebut, _position);
                    return;
                }  
            }
            afficheurOrTest = new AfficheurOr();
            afficheurOrTest.Load(_valeur, _tempDebut, perso.position);
            listOrRamasser.Add(afficheurOrTest);
        }



        /// <summary>
        /// Same pooling as ActiverAfficheurOr for damage texts; the fallback entry also uses the
        /// character's position rather than _position.
        /// </summary>
        public void ActiverAfficheurHeadShot(string _valeur, TimeSpan _tempDebut, Vector2 _position)
        {
            intTest = 0;
            for (; intTest < listHeadShot.Count; intTest++)
            {
                if (!listHeadShot[intTest].InUse)
                {
                    listHeadShot[intTest].Load(_valeur, _tempDebut, _position);
                    return;
                }
            }
            afficheurHeadShotTest = new AfficheurDegats();
            afficheurHeadShotTest.Load(_valeur, _tempDebut, perso.position);
            listHeadShot.Add(afficheurHeadShotTest);
        }
   

    }
}
