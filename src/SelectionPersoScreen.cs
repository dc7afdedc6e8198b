/*
 * Runs a four-pad character selection screen, where Update advances a set of shared flags by one
 * step per call and Draw paints the result. Update first loads the saved name list through
 * Main.gestionaireSauvegarde, then loads the character file for each name, one at a time. After
 * that, each pad can join, browse the existing characters and lock one. Creating a new character
 * through the keyboard Guide pauses every pad. A new character is appended to the parallel name
 * and save lists, then written back in two polled steps, names first. Draw places one 450x225
 * panel per pad, cut from a strip of 450-pixel frames.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
#endregion

namespace Xbox360Deffender
{
    /// <summary>
    /// Classe qui représente l'écran de sélection de personnage
    /// </summary>
    public class SelectionPersoScreen
    {
        #region Variables

        /// <summary>
        /// Les sauvegardes du joueur 1.
        /// </summary>
        public SauvegardePlayer persoP1;

        /// <summary>
        /// Les sauvegardes du joueur 2.
        /// </summary>
        public SauvegardePlayer persoP2;

        /// <summary>
        /// Les sauvegardes du joueur 3.
        /// </summary>
        public SauvegardePlayer persoP3;

        /// <summary>
        /// Les sauvegardes du joueur 4.
        /// </summary>
        public SauvegardePlayer persoP4;

        /// <summary>
        /// Index du type de sélection en cours de création de personnage
        /// </summary>
        private int indexSelectionType;

        /// <summary>
        /// Boolean indiquant si le joueur 1 à choisi son perso ou non.
        /// </summary>
        public bool PersoChoisiP1;

        /// <summary>
        /// Boolean indiquant si le joueur 2 à choisi son perso ou non.
        /// </summary>
        public bool PersoChoisiP2;

        /// <summary>
        /// Boolean indiquant si le joueur 3 à choisi son perso ou non.
        /// </summary>
        public bool PersoChoisiP3;

        /// <summary>
        /// Boolean indiquant si le joueur 4 à choisi son perso ou non.
        /// </summary>
        public bool PersoChoisiP4;

        /// <summary>
        /// Index du personnage sélectionné par le joueur 1.
        /// </summary>
        private int indexSelectionP1 = -1;

        /// <summary>
        /// Index du personnage sélectionné par le joueur 2.
        /// </summary>
        private int indexSelectionP2 = -1;

        /// <summary>
        /// Index du personnage sélectionné par le joueur 3.
        /// </summary>
        private int indexSelectionP3 = -1;

        /// <summary>
        /// Index du personnage sélectionné par le joueur 4.
        /// </summary>
        private int indexSelectionP4 = -1;

        /// <summary>
        /// Boolean indiquant si le joueur 1 est connecté.
        /// </summary>
        public bool player1Conected;

        /// <summary>
        /// Boolean indiquant si le joueur 2 est connecté.
        /// </summary>
        public bool player2Conected;

        /// <summary>
        /// Boolean indiquant si le joueur 3 est connecté.
        /// </summary>
        public bool player3Conected;

        /// <summary>
        /// Boolean indiquant si le joueur 4 est connecté.
        /// </summary>
        public bool player4Conected;

        /// <summary>
        /// Boolean indiquant si l'écran de sélection est en train de chargés, utilisé par le loading screen.
        /// </summary>
        private bool loading = false;

        /// <summary>
        /// Boolean indiquant si l'utilisateur doit créer un personnage.
        /// </summary>
        private bool createPlayer = false;

        /// <summary>
        /// Boolean indiquant si l'utilisateur a choisi un type de personnage à créer.
        /// </summary>
        private bool typeChoisi = false;

        /// <summary>
        /// Boolean indiquant si la la sauvegarde du nom du nouveau personnage a été faite sur la capsule.
        /// </summary>
        private bool listSave = false;

        /// <summary>
        /// Boolean indiquant si la la sauvegarde du nouveau personnage a été faite sur la capsule.
        /// </summary>
        private bool playersave = false;

        /// <summary>
        /// Boolean indiquant si la liste des noms de personnage a été chargé.
        /// </summary>
        private bool listPlayerLoaded = false;

        /// <summary>
        /// Boolean indiquant si tous les personnages ont été chargés.
        /// </summary>
        private bool allPlayerLoaded = false;

        /// <summary>
        /// Liste des noms de personnages existants.
        /// </summary>
        private List<string> listPlayerName;

        /// <summary>
        /// Liste des sauvegardes de personnages existants, dans le même ordre que les noms.
        /// </summary>
        private List<SauvegardePlayer> listPlayerSave;

        /// <summary>
        /// La sauvegarde temporaire du nouveau perso.
        /// </summary>
        private SauvegardePlayer sauvegardePlayerTest;

        /// <summary>
        /// Modificateur de taille de la fenêtre.
        /// </summary>
        public Point modificateurLargeurHauteur;

        /// <summary>
        /// Index du joueur actuellement en création de personnage.
        /// </summary>
        private PlayerIndex playerIndexCreatePlayer;

        /// <summary>
        /// Boolean indiquant si il faut sauvegarder ou vérifier la sauvegarde.
        /// </summary>
        private bool saving;

        /// <summary>
        /// Index de la dernière sauvegarde à charger
        /// </summary>
        private int indexPlayerToLoad = 0;

        /// <summary>
        /// Entier temporaire.
        /// </summary>
        private int intTest;

        /// <summary>
        /// String temporaire.
        /// </summary>
        private string stringTest;

        /// <summary>
        /// Nombre de joueurs.
        /// </summary>
        public int nbPlayer;

        /// <summary>
        /// Position de l'affichage de l'état d'un joueur.
        /// </summary>
        private Point p;

        /// <summary>
        /// Rectangle de background d'affichage de l'état d'un joueur.
        /// </summary>
        private Rectangle rectangleAffichageBackground;

        /// <summary>
        /// Rectangle du sélecteur de type de personnage a créer.
        /// </summary>
        private Rectangle rectangleAffichageSelection;

        /// <summary>
        /// Rectangle de la source pour la texture en background.
        /// </summary>
        private Rectangle sourceRectangle;

        /// <summary>
        /// Vector temporaire.
        /// </summary>
        Vector2 vectorTest;

        /// <summary>
        /// color temporaire;
        /// </summary>
        Color colorTest;

        /// <summary>
        /// Liste des index de personnages utilisés par les joueurs loqué.
        /// </summary>
        public List<int> listIndexPersoChoisi;

        /// <summary>
        /// Boolean indiquant si le joueur en cours de création de perso doit changer son nom.
        /// </summary>
        private bool doitChangerNom = false;

        /// <summary>
        /// Boolean indiquant si on quitte l'écran de sélection.
        /// </summary>
        public bool terminer = false;

        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur pour la classe SelectionPersoScreen, prends la taille de la fenêtre en argument.
        /// </summary>
        /// <param name="_largeurHauteur">Les dimentions de la fenêtre.</param>
        public SelectionPersoScreen(Point _largeurHauteur)
        {
            // The constructor sets loading, so the first Update goes to UpdateLoading and no pad
            // input is read until the name list and every character file are in memory.
            listPlayerLoaded = false;
            loading = true;
            // listPlayerSave is only ever appended to, by UpdateLoading and SetName, always in
            // step with listPlayerName, so entry i of one list belongs to entry i of the other.
            listPlayerSave = new List<SauvegardePlayer>();
            // The panel is 450x225, the same size as sourceRectangle, so each frame is drawn
            // unscaled; DrawSelectionPerso only moves its Location.
            rectangleAffichageBackground = new Rectangle(0,0,450,225);
            // The 120x120 cursor drawn over one of the three character types while a pad is
            // creating a character.
            rectangleAffichageSelection = new Rectangle(0, 0, 120, 120);
            // Only X of this source rectangle changes later, always to a multiple of 450 (0 to
            // 2250), which selects one 450-wide frame of the panel strip.
            sourceRectangle = new Rectangle(0, 0, 450, 225);
            // A quarter of the window size; the panels are centred on the quarter and
            // three-quarter points. For example, 1280x720 gives 320x180, so panel centres fall at
            // x 320 or 960 and y 180 or 540.
            modificateurLargeurHauteur.X = _largeurHauteur.X / 4;
            modificateurLargeurHauteur.Y = _largeurHauteur.Y / 4;
            // Holds the listPlayerSave index of every locked character. A pad may lock an index
            // only if it is absent here, so each index appears at most once.
            listIndexPersoChoisi = new List<int>();
            listPlayerName = new List<string>();
            // UpdateLoading only starts a load when the manager reports NotSavingOrLoad, so the
            // state is reset here in case an earlier operation left it Saved or Loaded.
            Main.gestionaireSauvegarde.savingState = SavingState.NotSavingOrLoad;
            // Starts the manager's name list empty before the load fills it; UpdateLoading still
            // treats a null list as an empty one.
            Main.gestionaireSauvegarde.listPlayer = new List<string>();
        }
        #endregion

        #region Update

        /// <summary>
        /// Méthode qui update l'écran de sélection de personnage.
        /// </summary>
        public void Update()
        {
            // Exactly one branch runs per call, by priority: loading, then saving, then character
            // creation, then normal selection. Pad input is therefore ignored while loading or
            // saving.
            if (loading)
            {
                UpdateLoading();
            }
            else if (saving)
            {
                // Saving waits while the Guide overlay is open, such as the keyboard still closing
                // after SetName.
                if (!Guide.IsVisible)
                {
                    // First stage writes the whole name list, including the new name, before the
                    // character file itself.
                    if (!listSave)
                    {
                        // When the manager is idle, the list save is started. Later calls land in
                        // the else branch and pump UpdateSaving until the state reaches Saved.
                        if (Main.gestionaireSauvegarde.savingState == SavingState.NotSavingOrLoad)
                        {
                            Main.gestionaireSauvegarde.SauvegardeListPlayer(listPlayerName);
                        }
                        else if (Main.gestionaireSauvegarde.savingState == SavingState.Saved)
                        {
                            // The state is reset to NotSavingOrLoad so that the second stage's
                            // first check starts a fresh save; left at Saved, the next call would
                            // mark the character file written without ever writing it.
                            listSave = true;
                            Main.gestionaireSauvegarde.savingState = SavingState.NotSavingOrLoad;
                        }
                        else
                            Main.gestionaireSauvegarde.UpdateSaving();

                    }
                    else if (!playersave)
                    {
                        // Second stage writes sauvegardePlayerTest, the character SetName just
                        // named, using the same start, pump and finish pattern as the list stage.
                        if (Main.gestionaireSauvegarde.savingState == SavingState.NotSavingOrLoad)
                        {
                            Main.gestionaireSauvegarde.SauvegardePlayer(sauvegardePlayerTest);
                        }
                        else if (Main.gestionaireSauvegarde.savingState == SavingState.Saved)
                        {
                            // Both stages are done, so saving is cleared and the next Update
                            // returns to selection. The new character is only highlighted, not
                            // locked: the creating pad still has to press A on it.
                            playersave = true;
                            saving = false;
                            Main.gestionaireSauvegarde.savingState = SavingState.NotSavingOrLoad;
                            // Recomputes terminer now that the creation pause has ended; the
                            // creating pad has not locked anything yet, so this alone does not
                            // finish the screen while that pad is connected.
                            VerifierTerminer();
                        }
                        else
                            Main.gestionaireSauvegarde.UpdateSaving();
                    }
                }

            }
            else
            {
                // createPlayer is one flag for the whole screen, so while any pad creates a
                // character, UpdateSelection is not called and every other pad's input is paused.
                if (createPlayer)
                {
                    // SetName sets doitChangerNom when the typed name has a character the font
                    // lacks or matches an existing name. The keyboard is then reopened here with
                    // an explanatory prompt.
                    if (doitChangerNom)
                    {
                        // Reopening waits until the previous Guide keyboard has fully closed,
                        // since the overlay can only show one dialog at a time.
                        if (!Guide.IsVisible)
                        {
                            // The retry prompt goes back to SetName through the same callback;
                            // sauvegardePlayerTest and its chosen type are kept, so only the name
                            // is asked again.
                            if (Utils.isFrench)
                                Guide.BeginShowKeyboardInput(playerIndexCreatePlayer, "Nom", "Personnage déjà existant ou caractère non pris en charge (Lettres et chiffres seulement). Entrer un autre nom.", "perso", new AsyncCallback(SetName), "SetNomPerso");
                            else
                                Guide.BeginShowKeyboardInput(playerIndexCreatePlayer, "Name", "Player name already exist or unsupported characters (letters and numbers only).", "perso", new AsyncCallback(SetName), "SetNomPerso");
                            // Cleared right after opening so the keyboard is requested once per
                            // rejection rather than on every frame while the flag stays set.
                            doitChangerNom = false;
                        }
                    }
                    else
                        UpdateCreatePlayer();

                }
                else
                {
                    // Only reached when nothing is loading, saving or being created.
                    UpdateSelection();
                }
            }
        }

        /// <summary>
        /// Méthode qui vérifie si le choix des joueur est fini.
        /// </summary>
        private void VerifierTerminer()
        {
            // Starts from true and clears it for any connected pad that has not locked a
            // character. With pads one and three connected and only one locked, terminer ends
            // false. A pad that is not connected never blocks it.
            terminer = true;
            if (player1Conected && !PersoChoisiP1)
                terminer = false;
            if (player2Conected && !PersoChoisiP2)
                terminer = false;
            if (player3Conected && !PersoChoisiP3)
                terminer = false;
            if (player4Conected && !PersoChoisiP4)
                terminer = false;
        }

        /// <summary>
        /// Méthode qui update l'écran de sélection.
        /// </summary>
        private void UpdateSelection()
        {
            // All four pads are ignored while the Guide overlay is visible, so presses made in the
            // keyboard do not also move or lock selections.
            if (!Guide.IsVisible)
            {

                // Each pad is in one of three states, not connected, browsing, or locked, and only
                // the matching branch runs for it in a given call. B therefore steps back one
                // state at a time: unlock, then disconnect, then, for the menu pad only, leave the
                // screen.
                if (!player1Conected)
                {
                    UpdateConectionPlayer(PlayerIndex.One);
                }
                else
                {
                    if (!PersoChoisiP1)
                    {
                        // B while browsing disconnects the pad; its selection index keeps its
                        // value, so it reappears if the pad joins again.
                        if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.B, PlayerIndex.One))
                        {
                            player1Conected = false;
                        }
                        else
                            UpdateSelectionPerso(PlayerIndex.One);
                    }
                    else
                    {
                        // B on a locked pad unlocks it and frees its character for other pads by
                        // removing the index from listIndexPersoChoisi.
                        if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.B, PlayerIndex.One))
                        {
                            PersoChoisiP1 = false;
                            nbPlayer--;
                            // List.Remove removes the first match; since a lock is refused when
                            // the index is already present, that match is the only one.
                            listIndexPersoChoisi.Remove(indexSelectionP1);
                        }
                    }
                }

                // Pad two follows the same three-state rules as pad one, with its own flags and
                // index.
                if (!player2Conected)
                {
                    UpdateConectionPlayer(PlayerIndex.Two);
                }
                else
                {
                    if (!PersoChoisiP2)
                    {
                        if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.B, PlayerIndex.Two))
                        {
                            player2Conected = false;
                        }
                        else
                            UpdateSelectionPerso(PlayerIndex.Two);
                    }
                    else
                    {
                        if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.B, PlayerIndex.Two))
                        {
                            PersoChoisiP2 = false;
                            nbPlayer--;
                            listIndexPersoChoisi.Remove(indexSelectionP2);
                        }
                    }
                }

                // Pad three follows the same three-state rules as pad one.
                if (!player3Conected)
                {
                    UpdateConectionPlayer(PlayerIndex.Three);
                }
                else
                {
                    if (!PersoChoisiP3)
                    {
                        if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.B, PlayerIndex.Three))
                        {
                            player3Conected = false;
                        }
                        else
                            UpdateSelectionPerso(PlayerIndex.Three);
                    }
                    else
                    {
                        if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.B, PlayerIndex.Three))
                        {
                            PersoChoisiP3 = false;
                            nbPlayer--;
                            listIndexPersoChoisi.Remove(indexSelectionP3);
                        }
                    }
                }

                // Pad four follows the same three-state rules as pad one.
                if (!player4Conected)
                {
                    UpdateConectionPlayer(PlayerIndex.Four);
                }
                else
                {
                    if (!PersoChoisiP4)
                    {
                        if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.B, PlayerIndex.Four))
                        {
                            player4Conected = false;
                        }
                        else
                            UpdateSelectionPerso(PlayerIndex.Four);
                    }
                    else
                    {
                        if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.B, PlayerIndex.Four))
                        {
                            PersoChoisiP4 = false;
                            nbPlayer--;
                            listIndexPersoChoisi.Remove(indexSelectionP4);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Méthode qui update la connexion d'un joueur sur l'écran de sélection.
        /// </summary>
        /// <param name="_playerIndex">Joueur a update.</param>
        private void UpdateConectionPlayer(PlayerIndex _playerIndex)
        {
            // Only the pad stored in Main.menu.playerIndex can leave the screen, and only while it
            // is not connected here; B then switches Main.etat back to the main menu.
            if (_playerIndex == Main.menu.playerIndex)
            {
                if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.B, _playerIndex))
                {
                    Main.etat = EtatMain.MenuPrincipal;
                }
            }
            // A connects the pad; it starts browsing from whatever index it last had, -1 (New) at
            // first.
            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.A, _playerIndex))
            {
                switch (_playerIndex)
                {
                    case PlayerIndex.Four:

                        player4Conected = true;
                        break;
                    case PlayerIndex.One:
                        player1Conected = true;
                        break;
                    case PlayerIndex.Three:
                        player3Conected = true;
                        break;
                    case PlayerIndex.Two:
                        player2Conected = true;
                        break;
                }

            }
        }

        /// <summary>
        /// Méthode qui update la création d'un nouveau personnage.
        /// </summary>
        private void UpdateCreatePlayer()
        {
            
                // Runs only until a type is confirmed. After that, typeChoisi stays true and this
                // method does nothing until SetName clears createPlayer.
                if (!typeChoisi)
                {
                    // B abandons creation and returns all pads to selection; no save is created.
                    if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.B, playerIndexCreatePlayer))
                    {
                        createPlayer = false;
                    }
                    // Right, either DPadRight or the thumbstick in Direction.Est, moves the type
                    // cursor up to at most 2. From 0, two presses give 2, and further presses stay
                    // at 2.
                    if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadRight, playerIndexCreatePlayer) || ServiceHelper.Get<IGamepadService>().DirectionPressedThumbStickDirection(playerIndexCreatePlayer, Direction.Est))
                    {
                        if (indexSelectionType < 2)
                        {
                            indexSelectionType++;
                        }
                    }
                    // Left moves the cursor down to at least 0, so indexSelectionType always stays
                    // within the three cases drawn and mapped below.
                    if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadLeft, playerIndexCreatePlayer) || ServiceHelper.Get<IGamepadService>().DirectionPressedThumbStickDirection(playerIndexCreatePlayer, Direction.Ouest))
                    {
                        if (indexSelectionType > 0)
                        {
                            indexSelectionType--;
                        }
                    }
                    // A fixes the type and opens the name keyboard. The name is filled in later by
                    // SetName, on the object built here.
                    if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.A, playerIndexCreatePlayer))
                    {
                        sauvegardePlayerTest = new SauvegardePlayer();
                        // Cursor positions map to types left to right: 0 Archer, 1 Guerrier, 2
                        // Mage. DrawSelectionPerso places the cursor at the matching panel
                        // offsets.
                        switch (indexSelectionType)
                        {
                            case 0:
                                sauvegardePlayerTest.type = TypePerso.Archer;
                                break;
                            case 1:
                                sauvegardePlayerTest.type = TypePerso.Guerrier;
                                break;
                            case 2:
                                sauvegardePlayerTest.type = TypePerso.Mage;
                                break;
                        }
                        // SetNewPlayer is called after the type is set, so the character is
                        // initialised for the chosen type.
                        sauvegardePlayerTest.SetNewPlayer();

                        // Set before the keyboard opens, so later calls to this method do not open
                        // it again while the Guide is showing.
                        typeChoisi = true;
                        if (Utils.isFrench)
                            Guide.BeginShowKeyboardInput(playerIndexCreatePlayer, "Nom", "Entrer le nom du personnage(Lettres et chiffres seulement).", "perso", new AsyncCallback(SetName), "SetNomPerso");
                        else
                            Guide.BeginShowKeyboardInput(playerIndexCreatePlayer, "Name", "Enter player name (letters and numbers only).", "perso", new AsyncCallback(SetName), "SetNomPerso");
                    }    
                }
        }
        
        /// <summary>
        /// Méthode qui set le nom d'un nouveau joueur.
        /// </summary>
        /// <param name="result">nom du joueur.</param>
        public void SetName(IAsyncResult result)
        {
            // Reads the text typed into the keyboard opened by UpdateCreatePlayer or by the retry
            // prompt in Update.
            stringTest = Guide.EndShowKeyboardInput(result);

            // Null or blank input ends creation without saving, and the pad returns to browsing on
            // the New slot.
            if(stringTest == null || stringTest.Trim() == "")
            {
                createPlayer = false;
                return;
            }
            // Every character of the name must exist in TextBoxFont, the font DrawSelectionPerso
            // draws names with, so a name that font cannot render is refused and the retry prompt
            // is shown.
            for (int i = 0; i < stringTest.Length; i++)
            {
                if (!GestionnaireTexture.TextBoxFont.Characters.Contains(stringTest[i]))
                {
                    doitChangerNom = true;                    
                    return;
                }
            }
            // The duplicate check uses exact, case-sensitive string equality against every loaded
            // or created name, so "Bob" is refused if "Bob" exists but "bob" is accepted.
            // UpdateLoading loads each character file by name, which is why names must differ.
            intTest = 0;
            while (intTest < listPlayerName.Count)
            {
                if (stringTest == listPlayerName[intTest])
                {
                    doitChangerNom = true;
                    return;
                }
                intTest++;
            }

            // Validation passed, so the name is committed to the object that will be written in
            // the saving stages.
            sauvegardePlayerTest.nomPerso = stringTest;
            // Both lists are appended together, which keeps a name and its save at the same index,
            // as the selection indices require.
            listPlayerSave.Add(sauvegardePlayerTest);
            listPlayerName.Add(stringTest);
            // Moves the creating pad's cursor onto the new entry, Count - 1. With three existing
            // characters the new one gets index 3, so the panel shows it straight away, ready to
            // lock.
            switch (playerIndexCreatePlayer)
            {
                case PlayerIndex.Four:
                    indexSelectionP4 = listPlayerSave.Count - 1;
                    break;
                case PlayerIndex.One:
                    indexSelectionP1 = listPlayerSave.Count - 1;
                    break;
                case PlayerIndex.Three:
                    indexSelectionP3 = listPlayerSave.Count - 1;
                    break;
                case PlayerIndex.Two:
                    indexSelectionP2 = listPlayerSave.Count - 1;
                    break;
            }
            // Leaves creation and resets both stage flags, so the saving branch in Update writes
            // the name list and then this character from the start.
            createPlayer = false;
            listSave = false;
            playersave = false;
            saving = true;
        }

        /// <summary>
        /// Méthode qui update la sélection du personnage des joueurs.
        /// </summary>
        /// <param name="_playerIndex">Index du joueur que l'on update.</param>
        private void UpdateSelectionPerso(PlayerIndex _playerIndex)
        {
            // Each pad's index runs from -1, the New slot, up to listPlayerSave.Count - 1. The
            // four cases repeat the same logic with that pad's own fields.
            switch (_playerIndex)
            {
                case PlayerIndex.Four:
                    // Right stops at the last character. With two characters the index stops at 1;
                    // with none it stays at -1, so only New can be chosen.
                    if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadRight, _playerIndex) || ServiceHelper.Get<IGamepadService>().DirectionPressedThumbStickDirection(_playerIndex, Direction.Est))
                    {
                        if (indexSelectionP4 < listPlayerSave.Count - 1)
                        {
                            indexSelectionP4++;
                        }
                    }
                    // Left stops at -1, the New slot, so the index never drops below the values
                    // DrawSelectionPerso handles.
                    if(ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadLeft, _playerIndex) || ServiceHelper.Get<IGamepadService>().DirectionPressedThumbStickDirection(_playerIndex, Direction.Ouest))
                    {
                        if (indexSelectionP4 > -1)
                        {
                            indexSelectionP4--;
                        }
                    }
                    // A on New starts creation for this pad; A on a character locks it, unless
                    // another pad already holds it.
                    if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.A, _playerIndex))
                    {
                        // Entering creation resets typeChoisi so UpdateCreatePlayer shows the type
                        // cursor again; indexSelectionType keeps its last position.
                        if (indexSelectionP4 == -1)
                        {
                            createPlayer = true;
                            typeChoisi = false;
                            playerIndexCreatePlayer = _playerIndex;
                        }
                        else if(!listIndexPersoChoisi.Contains(indexSelectionP4))
                        {
                            // Locks the chosen save for this pad and records its index, which
                            // other pads then see as taken and cannot lock.
                            persoP4 = listPlayerSave[indexSelectionP4];
                            PersoChoisiP4 = true;
                            listIndexPersoChoisi.Add(indexSelectionP4);
                            // nbPlayer counts locked players; unlocking with B lowers it again.
                            nbPlayer++;
                            // May set terminer once every connected pad has a character.
                            VerifierTerminer();
                        }
                    }
                    break;
                // Pad one, same rules as pad four.
                case PlayerIndex.One:
                    if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadRight, _playerIndex) || ServiceHelper.Get<IGamepadService>().DirectionPressedThumbStickDirection(_playerIndex, Direction.Est))
                    {
                        if (indexSelectionP1 < listPlayerSave.Count - 1)
                        {
                            indexSelectionP1++;
                        }
                    }
                    if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadLeft, _playerIndex) || ServiceHelper.Get<IGamepadService>().DirectionPressedThumbStickDirection(_playerIndex, Direction.Ouest))
                    {
                        if (indexSelectionP1 > -1)
                        {
                            indexSelectionP1--;
                        }
                    }
                    if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.A, _playerIndex))
                    {
                        if (indexSelectionP1 == -1)
                        {
                            createPlayer = true;
                            typeChoisi = false;
                            playerIndexCreatePlayer = _playerIndex;

                        }
                        else if (!listIndexPersoChoisi.Contains(indexSelectionP1))
                        {
                            // Order of the lock steps differs from pad four's case but has the
                            // same effect within this call.
                            persoP1 = listPlayerSave[indexSelectionP1];
                            listIndexPersoChoisi.Add(indexSelectionP1);
                            PersoChoisiP1 = true;
                            nbPlayer++;
                            VerifierTerminer();
                        }
                    }
                    break;
                // Pad three, same rules as pad four.
                case PlayerIndex.Three:
                    if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadRight, _playerIndex) || ServiceHelper.Get<IGamepadService>().DirectionPressedThumbStickDirection(_playerIndex, Direction.Est))
                    {
                        if (indexSelectionP3 < listPlayerSave.Count - 1)
                        {
                            indexSelectionP3++;
                        }
                    }
                    if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadLeft, _playerIndex) || ServiceHelper.Get<IGamepadService>().DirectionPressedThumbStickDirection(_playerIndex, Direction.Ouest))
                    {
                        if (indexSelectionP3 > -1)
                        {
                            indexSelectionP3--;
                        }
                    }
                    if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.A, _playerIndex))
                    {
                        if (indexSelectionP3 == -1)
                        {
                            createPlayer = true;
                            typeChoisi = false;
                            playerIndexCreatePlayer = _playerIndex;

                        }
                        else if (!listIndexPersoChoisi.Contains(indexSelectionP3))
                        {
                            persoP3 = listPlayerSave[indexSelectionP3];
                            listIndexPersoChoisi.Add(indexSelectionP3);
                            PersoChoisiP3 = true;
                            nbPlayer++;
                            VerifierTerminer();
                        }
                    }
                    break;
                // Pad two, same rules as pad four.
                case PlayerIndex.Two:
                    if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadRight, _playerIndex) || ServiceHelper.Get<IGamepadService>().DirectionPressedThumbStickDirection(_playerIndex, Direction.Est))
                    {
                        if (indexSelectionP2 < listPlayerSave.Count - 1)
                        {
                            indexSelectionP2++;
                        }
                    }
                    if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadLeft, _playerIndex) || ServiceHelper.Get<IGamepadService>().DirectionPressedThumbStickDirection(_playerIndex, Direction.Ouest))
                    {
                        if (indexSelectionP2 > -1)
                        {
                            indexSelectionP2--;
                        }
                    }
                    if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.A, _playerIndex))
                    {
                        if (indexSelectionP2 == -1)
                        {
                            createPlayer = true;
                            typeChoisi = false;
                            playerIndexCreatePlayer = _playerIndex;
                        }
                        else if (!listIndexPersoChoisi.Contains(indexSelectionP2))
                        {
                            persoP2 = listPlayerSave[indexSelectionP2];
                            listIndexPersoChoisi.Add(indexSelectionP2);
                            PersoChoisiP2 = true;
                            nbPlayer++;
                            VerifierTerminer();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Méthode qui update le chargement des noms des personnages.
        /// </summary>
        private void UpdateLoading()
        {
            // First loading stage fetches the list of character names, using the same start, pump
            // and finish pattern the saving stages use.
            if (!listPlayerLoaded)
            {
                if (Main.gestionaireSauvegarde.savingState == SavingState.NotSavingOrLoad)
                {
                    Main.gestionaireSauvegarde.LoadListPlayer();
                }
                else if (Main.gestionaireSauvegarde.savingState == SavingState.Loaded)
                {
                    // A missing name list is treated as empty, so a first run with no saves goes
                    // straight to selection with only the New slot.
                    listPlayerName = Main.gestionaireSauvegarde.listPlayer;
                    if (listPlayerName == null)
                        listPlayerName = new List<string>();
                    // Reset so the second stage's first check starts a character load instead of
                    // seeing Loaded and reading a save that was never requested.
                    Main.gestionaireSauvegarde.savingState = SavingState.NotSavingOrLoad;
                    listPlayerLoaded = true;
                }
                else
                    Main.gestionaireSauvegarde.UpdateLoading();
            }
            else if (!allPlayerLoaded)
            {
                // With no names there is nothing to load. Returning here also avoids indexing
                // listPlayerName[0] on an empty list.
                if (listPlayerName.Count == 0)
                {
                    allPlayerLoaded = true;
                    loading = false;
                    return;
                }
                // Starts loading the first character; indexPlayerToLoad begins at 0.
                if (Main.gestionaireSauvegarde.savingState == SavingState.NotSavingOrLoad)
                {
                    Main.gestionaireSauvegarde.loadPlayer(listPlayerName[indexPlayerToLoad]);
                }
                else if (Main.gestionaireSauvegarde.savingState == SavingState.Loaded)
                {
                    // Each loaded save is appended in name order, keeping listPlayerSave aligned
                    // with listPlayerName.
                    listPlayerSave.Add(Main.gestionaireSauvegarde.sauvegardePlayer);
                    indexPlayerToLoad++;
                    // The next load starts straight from this branch. With names A and B: load A,
                    // append, index 1, load B; then append, index 2 equals Count, so loading ends.
                    if (indexPlayerToLoad < listPlayerName.Count)
                    {
                        Main.gestionaireSauvegarde.loadPlayer(listPlayerName[indexPlayerToLoad]);
                    }
                    else
                    {
                        allPlayerLoaded = true;
                        loading = false;
                        // Returns the manager to idle so a later save from this screen can start.
                        Main.gestionaireSauvegarde.savingState = SavingState.NotSavingOrLoad;
                    }
                }
                else
                    Main.gestionaireSauvegarde.UpdateLoading();

            }

        }
        #endregion

        #region Draw

        /// <summary>
        /// Méthode qui dessine l'écran de sélection.
        /// </summary>
        /// <param name="spriteBatch">SpriteBatch pour le dessin.</param>
        public void Draw(SpriteBatch spriteBatch)
        {
            // With BackToFront, a higher layerDepth draws first. The panels at 0.5 end up behind
            // the type cursor at 0.4, and DrawString without a depth draws at 0, in front,
            // whatever the call order.
            spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);

            // Pads map to quadrants: one top-left, two top-right, three bottom-left, four
            // bottom-right.
            DrawSelectionPerso(spriteBatch, PlayerIndex.One);
            DrawSelectionPerso(spriteBatch, PlayerIndex.Two);
            DrawSelectionPerso(spriteBatch, PlayerIndex.Three);
            DrawSelectionPerso(spriteBatch, PlayerIndex.Four);

            spriteBatch.End();
        } 

        /// <summary>
        /// Méthode qui dessine l'état de sélection d'un joueur.
        /// </summary>
        /// <param name="spriteBatch">SpriteBatch pour le dessin.</param>
        /// <param name="_playerIndex">Joueur dont l'état est dessiné.</param>
        private void DrawSelectionPerso(SpriteBatch spriteBatch, PlayerIndex _playerIndex)
        {
            // Each case computes the panel's top-left corner, then picks a frame and overlay text
            // from the pad's state: not connected, creating, on New, or on a character.
            switch (_playerIndex)
            {
                case PlayerIndex.Four:
                    // Bottom-right panel, centred at three quarters of the window: 225 and 112 are
                    // half the 450x225 panel, rounded down. For 1280x720 the corner is (735, 428).
                    p.X = modificateurLargeurHauteur.X * 3 - 225;
                    p.Y = modificateurLargeurHauteur.Y * 3 - 112;
                    rectangleAffichageBackground.Location = p;
                    // A pad that has not joined shows the frame at X 1800 with no text.
                    if (player4Conected)
                    {
                        // Only the pad that is creating sees the creation frame; other connected
                        // pads keep showing their own selection.
                        if (createPlayer && playerIndexCreatePlayer == PlayerIndex.Four)
                        {
                            // Moves the 120x120 cursor over type 0, 1 or 2 at horizontal offsets
                            // 27, 166 and 309 inside the panel, in the same order as
                            // UpdateCreatePlayer maps Archer, Guerrier and Mage.
                            switch (indexSelectionType)
                            {
                                case 0:
                                    rectangleAffichageSelection.X = p.X + 27;
                                    break;
                                case 1:
                                    rectangleAffichageSelection.X = p.X + 166;
                                    break;
                                case 2:
                                    rectangleAffichageSelection.X = p.X + 309;
                                    break;
                            }
                            rectangleAffichageSelection.Y = p.Y + 48;
                            sourceRectangle.X = 1350;
                            spriteBatch.Draw(GestionnaireTexture.TextureSelecteurPersoMenu, rectangleAffichageSelection, null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.4f);
                            spriteBatch.Draw(GestionnaireTexture.TextureSelectionPersoMenu, rectangleAffichageBackground, sourceRectangle, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.5f);
                        }
                        else
                        {
                            // Index -1 shows the New frame at X 2250 with a green label.
                            if (indexSelectionP4 == -1)
                            {
                                sourceRectangle.X = 2250;
                                vectorTest.X = p.X + 68;
                                vectorTest.Y = p.Y + 31;
                                spriteBatch.DrawString(GestionnaireTexture.TextBoxFont, Utils.isFrench?"Nouveau":"New", vectorTest, Color.Green);
                            }
                            else
                            {
                                // The panel frame follows the character's type: Archer 0, Guerrier
                                // 450, Mage 900.
                                switch (listPlayerSave[indexSelectionP4].type)
                                {
                                    case TypePerso.Archer:
                                        sourceRectangle.X = 0;
                                        break;
                                    case TypePerso.Guerrier:
                                        sourceRectangle.X = 450;
                                        break;
                                    case TypePerso.Mage:
                                        sourceRectangle.X = 900;
                                        break;
                                }
                                vectorTest.X = p.X + 68;
                                // 031 here and 091 below are plain decimal literals in C#, equal
                                // to the 31 and 91 used by the other pads.
                                vectorTest.Y = p.Y + 031;
                                // Green means this pad locked the shown character. Red means it is
                                // in listIndexPersoChoisi while this pad is unlocked, so another
                                // pad holds it. Black means it is free to lock.
                                if (PersoChoisiP4)
                                    colorTest = Color.Green;
                                else
                                {
                                    if (listIndexPersoChoisi.Contains(indexSelectionP4))
                                        colorTest = Color.Red;
                                    else
                                        colorTest = Color.Black;
                                }
                                spriteBatch.DrawString(GestionnaireTexture.TextBoxFont, listPlayerSave[indexSelectionP4].nomPerso, vectorTest, colorTest);
                                vectorTest.X = p.X + 190;
                                vectorTest.Y = p.Y + 091;
                                // Shows meilleurFacteurDiff from the save, with a label in the
                                // current language.
                                spriteBatch.DrawString(GestionnaireTexture.TextBoxFont, (Utils.isFrench?"Difficulte : ":"Difficulty : ")+listPlayerSave[indexSelectionP4].meilleurFacteurDiff.ToString(), vectorTest, colorTest);
                                vectorTest.X = p.X + 190;
                                vectorTest.Y = p.Y + 151;
                                // bossCourrant values 1 to 4 name the current boss. For any other
                                // value the switch leaves stringTest unchanged and draws its
                                // previous content.
                                switch (listPlayerSave[indexSelectionP4].bossCourrant)
                                {
                                    case 1:
                                        stringTest = "Demon";
                                        break;
                                    case 2:
                                        stringTest = Utils.isFrench ? "Dragon Rouge" : "Red Dragon";
                                        break;
                                    case 3:
                                        stringTest = Utils.isFrench ? "Dragon Blanc" : "White Dragon";
                                        break;
                                    case 4:
                                        stringTest = Utils.isFrench ? "Dragon Bleu" : "Blue Dragon";
                                        break;
                                }
                                spriteBatch.DrawString(GestionnaireTexture.TextBoxFont, stringTest, vectorTest, colorTest);
                            }
                            // The panel background is drawn after the text but stays behind it
                            // because of its 0.5 depth.
                            spriteBatch.Draw(GestionnaireTexture.TextureSelectionPersoMenu, rectangleAffichageBackground, sourceRectangle, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.5f);
                        }
                    }
                    else
                    {
                        sourceRectangle.X = 1800;
                        spriteBatch.Draw(GestionnaireTexture.TextureSelectionPersoMenu, rectangleAffichageBackground, sourceRectangle, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.5f);
                    }
                    break;
                // Top-left panel. For 1280x720 its corner is (320 - 225, 180 - 112) = (95, 68).
                case PlayerIndex.One:
                    p.X = modificateurLargeurHauteur.X - 225;
                    p.Y = modificateurLargeurHauteur.Y - 112;
                    rectangleAffichageBackground.Location = p;
                    if (player1Conected)
                    {
                        if (createPlayer && playerIndexCreatePlayer == PlayerIndex.One)
                        {
                            switch (indexSelectionType)
                            {
                                case 0:
                                    rectangleAffichageSelection.X = p.X + 27;
                                    break;
                                case 1:
                                    rectangleAffichageSelection.X = p.X + 166;
                                    break;
                                case 2:
                                    rectangleAffichageSelection.X = p.X + 309;
                                    break;
                            }
                            rectangleAffichageSelection.Y = p.Y + 48;
                            sourceRectangle.X = 1350;
                            spriteBatch.Draw(GestionnaireTexture.TextureSelecteurPersoMenu, rectangleAffichageSelection, null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.4f);
                            spriteBatch.Draw(GestionnaireTexture.TextureSelectionPersoMenu, rectangleAffichageBackground, sourceRectangle, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.5f);
                        }
                        else
                        {
                            // Pad one's panel uses the same states, frames and offsets as pad
                            // four's.
                            if (indexSelectionP1 == -1)
                            {
                                sourceRectangle.X = 2250;
                                vectorTest.X = p.X + 68;
                                vectorTest.Y = p.Y + 31;
                                spriteBatch.DrawString(GestionnaireTexture.TextBoxFont, Utils.isFrench?"Nouveau":"New", vectorTest, Color.Green);
                            }
                            else
                            {
                                switch (listPlayerSave[indexSelectionP1].type)
                                {
                                    case TypePerso.Archer:
                                        sourceRectangle.X = 0;
                                        break;
                                    case TypePerso.Guerrier:
                                        sourceRectangle.X = 450;
                                        break;
                                    case TypePerso.Mage:
                                        sourceRectangle.X = 900;
                                        break;
                                }
                                vectorTest.X = p.X + 68;
                                vectorTest.Y = p.Y + 31;
                                if (PersoChoisiP1)
                                    colorTest = Color.Green;
                                else
                                {
                                    if (listIndexPersoChoisi.Contains(indexSelectionP1))
                                        colorTest = Color.Red;
                                    else
                                        colorTest = Color.Black;
                                }
                                spriteBatch.DrawString(GestionnaireTexture.TextBoxFont, listPlayerSave[indexSelectionP1].nomPerso, vectorTest, colorTest);
                                vectorTest.X = p.X + 190;
                                vectorTest.Y = p.Y + 91;
                                spriteBatch.DrawString(GestionnaireTexture.TextBoxFont, (Utils.isFrench?"Difficulte : ":"Difficulty : ")+listPlayerSave[indexSelectionP1].meilleurFacteurDiff.ToString(), vectorTest, colorTest);
                                vectorTest.X = p.X + 190;
                                vectorTest.Y = p.Y + 151;
                                switch (listPlayerSave[indexSelectionP1].bossCourrant)
                                {
                                    case 1:
                                        stringTest = "Demon";
                                        break;
                                    case 2:
                                        stringTest = Utils.isFrench ? "Dragon Rouge" : "Red Dragon";
                                        break;
                                    case 3:
                                        stringTest = Utils.isFrench ? "Dragon Blanc" : "White Dragon";
                                        break;
                                    case 4:
                                        stringTest = Utils.isFrench ? "Dragon Bleu" : "Blue Dragon";
                                        break;
                                }
                                spriteBatch.DrawString(GestionnaireTexture.TextBoxFont, stringTest, vectorTest, colorTest);
                            }
                            spriteBatch.Draw(GestionnaireTexture.TextureSelectionPersoMenu, rectangleAffichageBackground, sourceRectangle, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.5f);
                        }
                    }
                    else
                    {
                        sourceRectangle.X = 1800;
                        spriteBatch.Draw(GestionnaireTexture.TextureSelectionPersoMenu, rectangleAffichageBackground, sourceRectangle, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.5f);
                    }
                    break;
                case PlayerIndex.Three:
                    // Bottom-left panel. For 1280x720 its corner is (95, 428).
                    p.X = modificateurLargeurHauteur.X - 225;
                    p.Y = modificateurLargeurHauteur.Y * 3 - 112;
                    rectangleAffichageBackground.Location = p;
                    if (player3Conected)
                    {
                        if (createPlayer && playerIndexCreatePlayer == PlayerIndex.Three)
                        {
                            switch (indexSelectionType)
                            {
                                case 0:
                                    rectangleAffichageSelection.X = p.X + 27;
                                    break;
                                case 1:
                                    rectangleAffichageSelection.X = p.X + 166;
                                    break;
                                case 2:
                                    rectangleAffichageSelection.X = p.X + 309;
                                    break;
                            }
                            rectangleAffichageSelection.Y = p.Y + 48;
                            sourceRectangle.X = 1350;
                            spriteBatch.Draw(GestionnaireTexture.TextureSelecteurPersoMenu, rectangleAffichageSelection, null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.4f);
                            spriteBatch.Draw(GestionnaireTexture.TextureSelectionPersoMenu, rectangleAffichageBackground, sourceRectangle, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.5f);
                        }
                        else
                        {
                            // Pad three's panel uses the same states, frames and offsets as pad
                            // four's.
                            if (indexSelectionP3 == -1)
                            {
                                sourceRectangle.X = 2250;
                                vectorTest.X = p.X + 68;
                                vectorTest.Y = p.Y + 31;
                                spriteBatch.DrawString(GestionnaireTexture.TextBoxFont, Utils.isFrench?"Nouveau":"New", vectorTest, Color.Green);
                            }
                            else
                            {
                                switch (listPlayerSave[indexSelectionP3].type)
                                {
                                    case TypePerso.Archer:
                                        sourceRectangle.X = 0;
                                        break;
                                    case TypePerso.Guerrier:
                                        sourceRectangle.X = 450;
                                        break;
                                    case TypePerso.Mage:
                                        sourceRectangle.X = 900;
                                        break;
                                }
                                vectorTest.X = p.X + 68;
                                vectorTest.Y = p.Y + 31;
                                if (PersoChoisiP3)
                                    colorTest = Color.Green;
                                else
                                {
                                    if (listIndexPersoChoisi.Contains(indexSelectionP3))
                                        colorTest = Color.Red;
                                    else
                                        colorTest = Color.Black;

                                }
                                spriteBatch.DrawString(GestionnaireTexture.TextBoxFont, listPlayerSave[indexSelectionP3].nomPerso, vectorTest, colorTest);
                                vectorTest.X = p.X + 190;
                                vectorTest.Y = p.Y + 91;
                                spriteBatch.DrawString(GestionnaireTexture.TextBoxFont, (Utils.isFrench?"Difficulte : ":"Difficulty : ")+listPlayerSave[indexSelectionP3].meilleurFacteurDiff.ToString(), vectorTest, colorTest);
                                vectorTest.X = p.X + 190;
                                vectorTest.Y = p.Y + 151;
                                switch (listPlayerSave[indexSelectionP3].bossCourrant)
                                {
                                    case 1:
                                        stringTest = "Demon";
                                        break;
                                    case 2:
                                        stringTest = Utils.isFrench ? "Dragon Rouge" : "Red Dragon";
                                        break;
                                    case 3:
                                        stringTest = Utils.isFrench ? "Dragon Blanc" : "White Dragon";
                                        break;
                                    case 4:
                                        stringTest = Utils.isFrench ? "Dragon Bleu" : "Blue Dragon";
                                        break;
                                }
                                spriteBatch.DrawString(GestionnaireTexture.TextBoxFont, stringTest, vectorTest, colorTest);
                            }
                            spriteBatch.Draw(GestionnaireTexture.TextureSelectionPersoMenu, rectangleAffichageBackground, sourceRectangle, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.5f);
                        }
                    }
                    else
                    {
                        sourceRectangle.X = 1800;
                        spriteBatch.Draw(GestionnaireTexture.TextureSelectionPersoMenu, rectangleAffichageBackground, sourceRectangle, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.5f);
                    }
                    break;
                case PlayerIndex.Two:
                    // Top-right panel. For 1280x720 its corner is (735, 68).
                    p.X = modificateurLargeurHauteur.X * 3 - 225;
                    p.Y = modificateurLargeurHauteur.Y - 112;
                    rectangleAffichageBackground.Location = p;
                    if (player2Conected)
                    {
                        if (createPlayer && playerIndexCreatePlayer == PlayerIndex.Two)
                        {
                            switch (indexSelectionType)
                            {
                                case 0:
                                    rectangleAffichageSelection.X = p.X + 27;
                                    break;
                                case 1:
                                    rectangleAffichageSelection.X = p.X + 166;
                                    break;
                                case 2:
                                    rectangleAffichageSelection.X = p.X + 309;
                                    break;
                            }
                            rectangleAffichageSelection.Y = p.Y + 48;
                            sourceRectangle.X = 1350;
                            spriteBatch.Draw(GestionnaireTexture.TextureSelecteurPersoMenu, rectangleAffichageSelection, null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.4f);
                            spriteBatch.Draw(GestionnaireTexture.TextureSelectionPersoMenu, rectangleAffichageBackground, sourceRectangle, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.5f);
                        }
                        else
                        {
                            // Pad two's panel uses the same states, frames and offsets as pad
                            // four's.
                            if (indexSelectionP2 == -1)
                            {
                                sourceRectangle.X = 2250;
                                vectorTest.X = p.X + 68;
                                vectorTest.Y = p.Y + 31;
                                spriteBatch.DrawString(GestionnaireTexture.TextBoxFont, Utils.isFrench ? "Nouveau" : "New", vectorTest, Color.Green);
                            }
                            else
                            {
                                switch (listPlayerSave[indexSelectionP2].type)
                                {
                                    case TypePerso.Archer:
                                        sourceRectangle.X = 0;
                                        break;
                                    case TypePerso.Guerrier:
                                        sourceRectangle.X = 450;
                                        break;
                                    case TypePerso.Mage:
                                        sourceRectangle.X = 900;
                                        break;
                                }
                                vectorTest.X = p.X + 68;
                                vectorTest.Y = p.Y + 31;
                                if (PersoChoisiP2)
                                    colorTest = Color.Green;
                                else
                                {
                                    if (listIndexPersoChoisi.Contains(indexSelectionP2))
                                        colorTest = Color.Red;
                                    else
                                        colorTest = Color.Black;
                                }
                                spriteBatch.DrawString(GestionnaireTexture.TextBoxFont, listPlayerSave[indexSelectionP2].nomPerso, vectorTest, colorTest);
                                vectorTest.X = p.X + 190;
                                vectorTest.Y = p.Y + 91;
                                spriteBatch.DrawString(GestionnaireTexture.TextBoxFont, (Utils.isFrench ? "Difficulte : " : "Difficulty : ") + listPlayerSave[indexSelectionP2].meilleurFacteurDiff.ToString(), vectorTest, colorTest);
                                vectorTest.X = p.X + 190;
                                vectorTest.Y = p.Y + 151;
                                switch (listPlayerSave[indexSelectionP2].bossCourrant)
                                {
                                    case 1:
                                        stringTest = "Demon";
                                        break;
                                    case 2:
                                        stringTest = Utils.isFrench ? "Dragon Rouge" : "Red Dragon";
                                        break;
                                    case 3:
                                        stringTest = Utils.isFrench ? "Dragon Blanc" : "White Dragon";
                                        break;
                                    case 4:
                                        stringTest = Utils.isFrench ? "Dragon Bleu" : "Blue Dragon";
                                        break;
                                }
                                spriteBatch.DrawString(GestionnaireTexture.TextBoxFont, stringTest, vectorTest, colorTest);
                            }
                            spriteBatch.Draw(GestionnaireTexture.TextureSelectionPersoMenu, rectangleAffichageBackground, sourceRectangle, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.5f);
                        }
                    }
                    else
                    {
                        sourceRectangle.X = 1800;
                        spriteBatch.Draw(GestionnaireTexture.TextureSelectionPersoMenu, rectangleAffichageBackground, sourceRectangle, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.5f);
                    }
                    break;
            }

        }


        #endregion

    }
}
