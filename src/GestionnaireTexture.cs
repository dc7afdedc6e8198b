/*
 * Loads the game's images and one font into public static fields, so any class can draw them
 * without passing references around. Two ContentManager fields split ownership: Content keeps
 * menus, heroes, items, map art and a few monsters for the whole session, while MonstreContent
 * holds only the monster groups loaded by LoadBoss1 to LoadBoss4 and can be emptied with
 * UnloadMonstreContent. The public loaders fill the fields in groups: LoadTextureMenuPrincipal for
 * the main menu, RemplirAnimationPersonnage for gameplay sprites and player menus, and
 * LoadGrundVari for crystal, portal and map art. Several loaders choose a French or English asset
 * from Utils.isFrench, so a language change only shows once the matching loader runs again.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

namespace Xbox360Deffender
{
    /// <summary>
    /// Every member is static and there is no instance state. Nothing here stops a field from being
    /// read before its loader has run, and in that case the field is still null. So whoever draws a
    /// texture depends on the right loader having been called first.
    /// </summary>
    public class GestionnaireTexture
    {

        #region Champ

        /// <summary>
        /// This is the session-wide ContentManager and it is assigned outside this class. It must
        /// be set before any loader runs, or the first Content.Load call throws a
        /// NullReferenceException. Asset names passed to it are relative to its RootDirectory and
        /// carry no file extension. A missing asset makes Load throw a ContentLoadException.
        /// </summary>
        public static ContentManager Content;
        /// <summary>
        /// This is a separate manager so that Unload can free the boss monster sheets without
        /// touching anything loaded through Content. It must also be assigned outside this class
        /// before any LoadBossN call.
        /// </summary>
        public static ContentManager MonstreContent;
        /// <summary>
        /// These main-menu textures are filled by LoadTextureMenuPrincipal. Some of them take a
        /// language-specific asset there.
        /// </summary>
        public static Texture2D TextureSelectionPersoMenu;
        public static Texture2D TextureSelecteurPersoMenu;
        /// <summary>
        /// This field gets LoadingFR or LoadingEn depending on Utils.isFrench at the time
        /// LoadTextureMenuPrincipal runs.
        /// </summary>
        public static Texture2D TextureChargement;                      
        public static Texture2D TextureInfo;                       
        public static Texture2D TextureCredit;                       
        /// <summary>
        /// In French this field gets the asset sauvegarde, and in English it gets sauvegardeEN.
        /// </summary>
        public static Texture2D TextureSaving;
        public static Texture2D TextureBackGroundMain;
        public static Texture2D TextureBouttonMenu;
        public static Texture2D TextureInfoMenuInventaire;
        public static Texture2D TextureInfoMenuStat;
        public static Texture2D TextureInfoMenuCompetance;
        public static Texture2D TextureInfoMenuPotion;
        public static Texture2D TextureInfoMenuUpgrade;
        /// <summary>
        /// The buy screen and its button are only loaded while Guide.IsTrialMode is true. In a full
        /// version both fields are left untouched by this class.
        /// </summary>
        public static Texture2D TextureBuyScreen;
        public static Texture2D TextureBoutonBuy;
        public static Texture2D TextureBoutonExit;
        public static Texture2D TextureCrystalAttack;
        /// <summary>
        /// This field is filled by LoadTextureMenuPlayer, not by the main-menu loader, with an FR
        /// or EN asset.
        /// </summary>
        public static Texture2D BackGroundUpgrade;
            
        #region MenuPlayerTexture
        /// <summary>
        /// The fields in this region are filled by LoadTextureMenuPlayer and by the private
        /// LoadTextureMenuPerso. Both are reached through RemplirAnimationPersonnage.
        /// </summary>
        public static Texture2D SheetBackGroundMenuPlayer;
        public static Texture2D TexturePlusPotionParcho;
        public static Texture2D TextureSelectionPotionParcho;
        public static Texture2D TextureItemBackPetit;
        public static Texture2D TextureItemBackGrand;
        /// <summary>
        /// The pause button asset is chosen by language: BoutonMenuPause for French and
        /// BoutonMenuPauseEN otherwise.
        /// </summary>
        public static Texture2D TextureBouttonMenuPause;

        #region IconeInventaire
            /// <summary>
            /// These icon fields are loaded only by the private LoadTextureIconeInventaire. That
            /// method runs solely inside LoadTextureMenuPerso.
            /// </summary>
            public static Texture2D textureIconeArme;
            public static Texture2D textureIconeArmurePrincipale;
            public static Texture2D textureIconeArmureSecondaire;
            public static Texture2D textureIconeBijoux;
            public static Texture2D textureIconeSelection;
	    #endregion
            /// <summary>
            /// This field is filled by LoadTexturePotionParco from the PersoInterface folder.
            /// </summary>
            public static Texture2D texturePotionParchoBackground;
        #region Stat
            /// <summary>
            /// These stat panel textures, including the normal and greyed Up arrows, are loaded
            /// together by LoadTextureStat.
            /// </summary>
            public static Texture2D textureStatBackGround;
            public static Texture2D textureStatUp;
            public static Texture2D textureStatUpGray;
            public static Texture2D textureSelectionStat;
	    #endregion
        #region ContourInventaire
            /// <summary>
            /// The frame is an FR or EN asset chosen in LoadTextureContourInventaire. The selector
            /// asset is the same for both languages.
            /// </summary>
            public static Texture2D TextureContourInventaire;
            public static Texture2D TextureSelecteurInventaire;
	    #endregion
        #region DetailObjet
            /// <summary>
            /// There are two sets of three pieces, loaded from the Entete, Corps and Pied assets
            /// and their Item variants. LoadTextureDetailObjet fills all six in one call.
            /// </summary>
            public static Texture2D TextureDetailInfoEntete;
            public static Texture2D TextureDetailInfoCorp;
            public static Texture2D TextureDetailInfoPied;
            public static Texture2D TextureDetailItemEntete;
            public static Texture2D TextureDetailItemCorp;
            public static Texture2D TextureDetailItemPied;
	    #endregion
        #region MenuMagasin
            /// <summary>
            /// These shop textures are filled by LoadMagasin.
            /// </summary>
            public static Texture2D SheetMagasin;
            public static Texture2D SelecteurMagasin;
	    #endregion
            public static Texture2D SheetIconeSort;

            public static Texture2D texturePotionVide;
            public static Texture2D textureInterfaceJoueur;
            /// <summary>
            /// This texture is built in code rather than read from the content pipeline, so neither
            /// ContentManager owns it. Unload on either manager leaves it alone.
            /// </summary>
            public static Texture2D BlankTexture;
	    #endregion

        #region ItemTexture
            /// <summary>
            /// The item textures in this region are all loaded through Content by LoadTextureItem.
            /// They therefore survive UnloadMonstreContent.
            /// </summary>
            public static Texture2D textureArmesInventaire;
            public static Texture2D textureArmesSol;
            public static Texture2D textureArmuresSecondairesInventaire;
            public static Texture2D textureArmuresPrincipalesInventaire;
            public static Texture2D textureArmuresSol;
            public static Texture2D sheetOr;
            public static Texture2D sheetLivre;
            public static Texture2D sheetCoffre;
            public static Texture2D sheetUpgradeStone;
        #endregion

        #region Texture perso
        /// <summary>
        /// There is one sheet per hero animation. The archer has a shooting sheet, the warrior an
        /// extra tornado sheet and the mage an extra cast sheet. SheetAura is loaded by
        /// RemplirAnimationPersonnage, not by a hero loader.
        /// </summary>
        public static Texture2D SheetArcherMeurt;
        public static Texture2D SheetArcherMarche;
        public static Texture2D SheetArcherTir;
        public static Texture2D SheetArcherPause;
        public static Texture2D SheetArcherToucher;
        public static Texture2D SheetAura;

        /// <summary>
        /// SheetFleche comes from the AllFleche asset, while the separate Fleche field below comes
        /// from flechen. Both are loaded in RemplirAnimationPersonnage.
        /// </summary>
        public static Texture2D SheetFleche;

        public static Texture2D SheetGuerrierMeurt;
        public static Texture2D SheetGuerrierMarche;
        public static Texture2D SheetGuerrierAttack;
        public static Texture2D SheetGuerrierPause;
        public static Texture2D SheetGuerrierToucher;
        public static Texture2D SheetGuerrierTornade;

        public static Texture2D SheetMageMeurt;
        public static Texture2D SheetMageMarche;
        public static Texture2D SheetMageAttack;
        public static Texture2D SheetMagePause;
        public static Texture2D SheetMageToucher;
        public static Texture2D SheetMageCast;

        /// <summary>
        /// These non-player sheets come from the Paysant folder and are loaded in
        /// RemplirAnimationPersonnage.
        /// </summary>
        public static Texture2D SheetServeuse;
        public static Texture2D SheetForgeron;
        public static Texture2D SheetMagicien;
        public static Texture2D SheetEnchanteur;
        public static Texture2D SheetParcho;

        /// <summary>
        /// The two countdown sheets come from different assets, decompteNexWave and
        /// ChifreDecompteMort.
        /// </summary>
        public static Texture2D SheetDecompteMort;
        public static Texture2D SheetDecompteNextWave;
        public static Texture2D TextureBarreDeVie;
        #endregion

        #region Magie
        /// <summary>
        /// The energy ball has three stage sheets loaded from separate assets. They load alongside
        /// the fire ball and explosion in RemplirAnimationPersonnage.
        /// </summary>
        public static Texture2D sheetBouleFeux;
        public static Texture2D sheetExplosion;

        public static Texture2D sheetBouleEnergieStade1;
        public static Texture2D sheetBouleEnergieStade2;
        public static Texture2D sheetBouleEnergieStade3;
        #endregion

        public static Texture2D Fleche;
        public static Texture2D Viseur;

        /// <summary>
        /// The font is loaded by LoadTextureMenuPrincipal, but the box texture is loaded by
        /// RemplirAnimationPersonnage. Drawing a text box with both therefore needs both loaders to
        /// have run.
        /// </summary>
        public static SpriteFont TextBoxFont;
        public static Texture2D TextBoxTexture;


        #region Texture monstre
        /// <summary>
        /// These monster spell effects are loaded through Content in LoadMonstreSheet, so they stay
        /// valid after UnloadMonstreContent.
        /// </summary>
        public static Texture2D SheetPoisonBlop;
        public static Texture2D SheetRocheTroll;
        public static Texture2D SheetFlameApear;
        public static Texture2D SheetFlameBurn;
        public static Texture2D SheetFlameDisapear;
        public static Texture2D SheetLave;

        #region ArcherSkelet
        /// <summary>
        /// Archer skeleton sheets go through Content, unlike most monster groups, and so survive
        /// UnloadMonstreContent.
        /// </summary>
        public static Texture2D SheetArcherSkeletMeurt;
        public static Texture2D SheetArcherSkeletMarche;
        public static Texture2D SheetArcherSkeletAttack;
        public static Texture2D SheetArcherSkeletPause;
        public static Texture2D SheetArcherSkeletToucher;
        public static Texture2D SheetArcherSkeletTir;
        #endregion
        #region DragonRouge
        /// <summary>
        /// The dragon sheets load from the Big variants of their assets through MonstreContent, via
        /// LoadDragonRouge, LoadDragonBlanc and LoadDragonBleu.
        /// </summary>
        public static Texture2D SheetDragonRougeMeurt;
        public static Texture2D SheetDragonRougeMarche;
        public static Texture2D SheetDragonRougeAttack;
        public static Texture2D SheetDragonRougePause;
        public static Texture2D SheetDragonRougeToucher;
        #endregion
        #region DragonBlanc
        public static Texture2D SheetDragonBlancMeurt;
        public static Texture2D SheetDragonBlancMarche;
        public static Texture2D SheetDragonBlancAttack;
        public static Texture2D SheetDragonBlancPause;
        public static Texture2D SheetDragonBlancToucher;
        #endregion
        #region DragonBleu
        public static Texture2D SheetDragonBleuMeurt;
        public static Texture2D SheetDragonBleuMarche;
        public static Texture2D SheetDragonBleuAttack;
        public static Texture2D SheetDragonBleuPause;
        public static Texture2D SheetDragonBleuToucher;
        #endregion
        #region Orc
        public static Texture2D SheetOrcMeurt;
        public static Texture2D SheetOrcMarche;
        public static Texture2D SheetOrcAttack;
        public static Texture2D SheetOrcPause;
        public static Texture2D SheetOrcToucher;
        #endregion
        #region Demon
        /// <summary>
        /// The demon has six sheets, one more than most monsters, because LoadDemon also fills
        /// SheetDemonDisparait.
        /// </summary>
        public static Texture2D SheetDemonMeurt;
        public static Texture2D SheetDemonMarche;
        public static Texture2D SheetDemonAttack;
        public static Texture2D SheetDemonPause;
        public static Texture2D SheetDemonToucher;
        public static Texture2D SheetDemonDisparait;
        #endregion
        #region GreenZombie
        public static Texture2D SheetGreenZombieMeurt;
        public static Texture2D SheetGreenZombieMarche;
        public static Texture2D SheetGreenZombieAttack;
        public static Texture2D SheetGreenZombiePause;
        public static Texture2D SheetGreenZombieToucher;
        #endregion
        #region IceTroll
        public static Texture2D SheetIceTrollMeurt;
        public static Texture2D SheetIceTrollMarche;
        public static Texture2D SheetIceTrollAttack;
        public static Texture2D SheetIceTrollPause;
        public static Texture2D SheetIceTrollToucher;
        #endregion
        #region LavaTroll
        public static Texture2D SheetLavaTrollMeurt;
        public static Texture2D SheetLavaTrollMarche;
        public static Texture2D SheetLavaTrollAttack;
        public static Texture2D SheetLavaTrollPause;
        public static Texture2D SheetLavaTrollToucher;
        #endregion
        #region Mummy
        public static Texture2D SheetMummyMeurt;
        public static Texture2D SheetMummyMarche;
        public static Texture2D SheetMummyAttack;
        public static Texture2D SheetMummyPause;
        public static Texture2D SheetMummyToucher;
        #endregion
        #region MushyMan
        public static Texture2D SheetMushyManMeurt;
        public static Texture2D SheetMushyManMarche;
        public static Texture2D SheetMushyManAttack;
        public static Texture2D SheetMushyManPause;
        public static Texture2D SheetMushyManToucher;
        #endregion
        #region Ogre
        public static Texture2D SheetOgreMeurt;
        public static Texture2D SheetOgreMarche;
        public static Texture2D SheetOgreAttack;
        public static Texture2D SheetOgrePause;
        public static Texture2D SheetOgreToucher;
        #endregion
        #region RedSpyder
        public static Texture2D SheetRedSpyderMeurt;
        public static Texture2D SheetRedSpyderMarche;
        public static Texture2D SheetRedSpyderAttack;
        public static Texture2D SheetRedSpyderPause;
        public static Texture2D SheetRedSpyderToucher;
        public static Texture2D SheetRedSpyderSpit;
        #endregion
        #region RedZombie
        public static Texture2D SheetRedZombieMeurt;
        public static Texture2D SheetRedZombieMarche;
        public static Texture2D SheetRedZombieAttack;
        public static Texture2D SheetRedZombiePause;
        public static Texture2D SheetRedZombieToucher;
        #endregion
        #region Skelet
        /// <summary>
        /// Plain skeleton sheets are loaded through Content in LoadSkelet. The sword skeleton below
        /// uses MonstreContent.
        /// </summary>
        public static Texture2D SheetSkeletMeurt;
        public static Texture2D SheetSkeletMarche;
        public static Texture2D SheetSkeletAttack;
        public static Texture2D SheetSkeletPause;
        public static Texture2D SheetSkeletToucher;
        #endregion
        #region SwordSkelet
        /// <summary>
        /// These fields are filled only by LoadSwordSkelet through MonstreContent, which both
        /// LoadBoss1 and LoadBoss2 call.
        /// </summary>
        public static Texture2D SheetSwordSkeletMeurt;
        public static Texture2D SheetSwordSkeletMarche;
        public static Texture2D SheetSwordSkeletAttack;
        public static Texture2D SheetSwordSkeletPause;
        public static Texture2D SheetSwordSkeletToucher;
        #endregion
        #endregion


        #region Grund

        #region Decoration
            /// <summary>
            /// The map decoration sheets come from the MapCreator folder and are all loaded by
            /// LoadGrundVari.
            /// </summary>
            public static Texture2D Arbres;
        public static Texture2D Batisse;
        public static Texture2D Batisse2;
        public static Texture2D Buisson;
        public static Texture2D Fourniture;
        public static Texture2D Interrieur;
        public static Texture2D Shop;
        public static Texture2D TileMap;
        public static Texture2D Town;
	    #endregion

        /// <summary>
        /// Crystal, socket, portal and zone changer are loaded through Content by LoadGrundVari,
        /// alongside the decoration sheets.
        /// </summary>
        public static Texture2D textureCrystal;
        public static Texture2D textureCrystalSoket;
        public static Texture2D texturePortal;

        public static Texture2D textureChangeurDeZone;
	    #endregion

        #endregion

        #region Load Monstre

        /// <summary>
        /// Loads the demon, green zombie and sword skeleton sheets through MonstreContent.
        /// ContentManager caches by asset name, so if these sheets are already loaded and not
        /// unloaded, the fields simply receive the cached instances again.
        /// </summary>
        public static void LoadBoss1()
        {
            LoadDemon();
            LoadGreenZombie();
            LoadSwordSkelet();
        }

        /// <summary>
        /// Loads six monster groups. The green zombie and sword skeleton groups are shared with
        /// LoadBoss1, and they come from the cache if no UnloadMonstreContent ran in between.
        /// LavaTroll is the loader for the lava troll, despite lacking the Load prefix.
        /// </summary>
        public static void LoadBoss2()
        {
            LoadOrc();
            LoadGreenZombie();
            LavaTroll();
            LoadMushyMan();
            LoadDragonRouge();
            LoadSwordSkelet();
        }

        /// <summary>
        /// Loads five groups: mushy man, mummy, white dragon, red zombie and orc. The mushy man and
        /// orc groups also appear in other boss loaders.
        /// </summary>
        public static void LoadBoss3()
        {
            LoadMushyMan();
            LoadMummy();
            LoadDragonBlanc();
            LoadRedZombie();
            LoadOrc();
        }

        /// <summary>
        /// Loads five groups. IceTroll is the ice troll loader, despite lacking the Load prefix.
        /// The mushy man and red zombie groups are shared with LoadBoss3.
        /// </summary>
        public static void LoadBoss4()
        {
            IceTroll();
            LoadMushyMan();
            LoadRedZombie();
            LoadOgre();
            LoadDragonBleu();
        }

        /// <summary>
        /// ContentManager.Unload disposes every asset MonstreContent loaded, but the static fields
        /// keep their references. A LoadBossN must reassign a monster's sheets before that monster
        /// is drawn again. Sheets loaded through Content, such as skeletons and spell effects, are
        /// not affected.
        /// </summary>
        public static void UnloadMonstreContent()
        {
            MonstreContent.Unload();
            // This forces a full collection so that the managed objects freed by the unload are
            // reclaimed now rather than at an arbitrary later point.
            GC.Collect();
        }
        #endregion

        #region Main Menu
        /// <summary>
        /// Loads everything the main menu needs, plus the player-menu info panels and the text box
        /// font. Language-specific assets are chosen once, from the value of Utils.isFrench at call
        /// time.
        /// </summary>
        public static void LoadTextureMenuPrincipal()
        {
            TextureSelectionPersoMenu = Content.Load<Texture2D>("Images/MenuPrincipal/AffichageSelectionPerso");                      //chargement de la texture de l'affichage des perso pour la selection
            TextureSelecteurPersoMenu = Content.Load<Texture2D>("Images/MenuPrincipal/SelecteurPerso");                                //chargement de la texture du selecteur de perso pour le menu
            TextureBackGroundMain = Content.Load<Texture2D>("Images/MenuPrincipal/MainBackGround");                                    //chargement de la texture du back groun du menu principal
            TextureBouttonMenu = Content.Load<Texture2D>("Images/MenuPrincipal/SheetBouton");                                          //chargement de la texture du boutton du menu

            // Each branch assigns the same set of fields, so the fields filled here are the same
            // in French and in English. Only the asset names differ.
            if(Utils.isFrench == true)
            {  
                TextureInfo = Content.Load<Texture2D>("Images/MenuPrincipal/InfoScreenFR");                                         //chargement de la texture du menu d'info
                TextureChargement = Content.Load<Texture2D>("Images/MenuPrincipal/LoadingFR");                                      //chargement de la texture de l'ecran de chargement
                TextureInfoMenuInventaire = Content.Load<Texture2D>("Images/MenuPlayer/InfoInventaireFR");
                TextureInfoMenuStat = Content.Load<Texture2D>("Images/MenuPlayer/InfoStatFR");
                TextureInfoMenuCompetance = Content.Load<Texture2D>("Images/MenuPlayer/InfoCompetanceFR");
                TextureInfoMenuPotion = Content.Load<Texture2D>("Images/MenuPlayer/InfoPotionFR");
                TextureInfoMenuUpgrade = Content.Load<Texture2D>("Images/MenuPlayer/InfoUpgradeFR");
                TextureBoutonExit = Content.Load<Texture2D>("Images/MenuPlayer/QuitFR");
                TextureSaving = Content.Load<Texture2D>("Images/sauvegarde");
                TextureCrystalAttack = Content.Load<Texture2D>("Images/MenuPrincipal/UnderAttackFR");     

                // Guide.IsTrialMode is read each time this method runs. If the game leaves trial
                // mode later, calling this loader again does not clear the buy textures loaded
                // earlier.
                if(Guide.IsTrialMode == true)
                { 
                    TextureBuyScreen = Content.Load<Texture2D>("Images/MenuPlayer/BuyScreenFR");
                    TextureBoutonBuy = Content.Load<Texture2D>("Images/MenuPlayer/BoutonBuyFR");
                }
            }
            else
            {
                TextureInfo = Content.Load<Texture2D>("Images/MenuPrincipal/InfoScreenEN");                                         //chargement de la texture du menu d'info
                TextureChargement = Content.Load<Texture2D>("Images/MenuPrincipal/LoadingEn");                                      //chargement de la texture de l'ecran de chargement
                TextureInfoMenuInventaire = Content.Load<Texture2D>("Images/MenuPlayer/InfoInventaireEN");
                TextureInfoMenuStat = Content.Load<Texture2D>("Images/MenuPlayer/InfoStatEN");
                TextureInfoMenuCompetance = Content.Load<Texture2D>("Images/MenuPlayer/InfoCompetanceEN");
                TextureInfoMenuPotion = Content.Load<Texture2D>("Images/MenuPlayer/InfoPotionEN");
                TextureInfoMenuUpgrade = Content.Load<Texture2D>("Images/MenuPlayer/InfoUpgradeEN");
                TextureSaving = Content.Load<Texture2D>("Images/sauvegardeEN");
                TextureBoutonExit = Content.Load<Texture2D>("Images/MenuPlayer/QuitEN");
                TextureCrystalAttack = Content.Load<Texture2D>("Images/MenuPrincipal/UnderAttackEN");     

                if(Guide.IsTrialMode == true)
                {
                    TextureBuyScreen = Content.Load<Texture2D>("Images/MenuPlayer/BuyScreenEN");
                    TextureBoutonBuy = Content.Load<Texture2D>("Images/MenuPlayer/BoutonBuyEN");
                }
            }

            // The credits and the font do not depend on language, so they load after the branch.
            TextureCredit = Content.Load<Texture2D>("Images/MenuPrincipal/Credits");                                          //chargement de la texture des crdit


            TextBoxFont = Content.Load<SpriteFont>("Font/TextBoxFont");                                                 //chargement de la font de la textbox
        }
        #endregion

        #region Menu
        /// <summary>
        /// Loads the pause menu button and upgrade background in the current language, then the
        /// player menu background, the potion and scroll selectors and the two item background
        /// sizes. It is called from RemplirAnimationPersonnage.
        /// </summary>
        public static void LoadTextureMenuPlayer()
        {
            if (Utils.isFrench == true)
            {
                TextureBouttonMenuPause = Content.Load<Texture2D>("Images/MenuPrincipal/BoutonMenuPause");
                BackGroundUpgrade = Content.Load<Texture2D>("Images/MenuPlayer/BackGroundUpgradeFR");
            }
            else
            {
                TextureBouttonMenuPause = Content.Load<Texture2D>("Images/MenuPrincipal/BoutonMenuPauseEN");
                BackGroundUpgrade = Content.Load<Texture2D>("Images/MenuPlayer/BackGroundUpgradeEN");
            }
            // These five assets are shared by both languages.
            SheetBackGroundMenuPlayer = Content.Load<Texture2D>("Images/MenuPlayer/MenuPlayerBackGround");
            TexturePlusPotionParcho = Content.Load<Texture2D>("Images/MenuPlayer/PlusPotionParcho");
            TextureSelectionPotionParcho = Content.Load<Texture2D>("Images/MenuPlayer/SelectionPlusPotionParcho");
            TextureItemBackPetit = Content.Load<Texture2D>("Images/Inventaire/ItemInventaireBackPetit");
            TextureItemBackGrand = Content.Load<Texture2D>("Images/Inventaire/ItemInventaireBackGrand");
        }

        /// <summary>
        /// This is a private helper, reached only through LoadTextureMenuPerso, that fills the five
        /// inventory icon fields.
        /// </summary>
        static void LoadTextureIconeInventaire()
        {
            textureIconeArme = Content.Load<Texture2D>("Images/Inventaire/IconeArme");
            textureIconeArmurePrincipale = Content.Load<Texture2D>("Images/Inventaire/IconeArmurePrincipale");
            textureIconeArmureSecondaire = Content.Load<Texture2D>("Images/Inventaire/IconeArmureSecondaire");
            textureIconeBijoux = Content.Load<Texture2D>("Images/Inventaire/IconeBijoux");
            textureIconeSelection = Content.Load<Texture2D>("Images/Inventaire/SelectionIcone");
        }

        /// <summary>
        /// Loads the single potion and scroll background used by the character interface. It is
        /// public, so it can also be called outside LoadTextureMenuPerso.
        /// </summary>
        public static void LoadTexturePotionParco()
        {

            texturePotionParchoBackground = Content.Load<Texture2D>("Images/PersoInterface/PotionPersoBackground");
        }

        /// <summary>
        /// This is a private helper for the stat panel: the background, the active and greyed
        /// increase arrows, and the selection frame.
        /// </summary>
        static void LoadTextureStat()
        {

            textureStatBackGround = Content.Load<Texture2D>("Images/StatPerso/StatPersoBackground");
            textureStatUp = Content.Load<Texture2D>("Images/StatPerso/Up");
            textureStatUpGray = Content.Load<Texture2D>("Images/StatPerso/UpGray");
            textureSelectionStat = Content.Load<Texture2D>("Images/StatPerso/SelectionStat");
        }

        /// <summary>
        /// The inventory frame has FR and EN assets chosen from Utils.isFrench. The category
        /// selector is shared.
        /// </summary>
        public static void LoadTextureContourInventaire()
        {
            if (Utils.isFrench == true) TextureContourInventaire = Content.Load<Texture2D>("Images/PersoInterface/BackGroundStat/ContourInventaireFR");
            else TextureContourInventaire = Content.Load<Texture2D>("Images/PersoInterface/BackGroundStat/ContourInventaireEN");

            TextureSelecteurInventaire = Content.Load<Texture2D>("Images/PersoInterface/BackGroundStat/SelecteurCatego");
        }

        /// <summary>
        /// Loads the three info pieces and three item pieces from the DetailObjet folder, in one
        /// call with no language choice.
        /// </summary>
        public static void LoadTextureDetailObjet()
        {

            TextureDetailInfoEntete = Content.Load<Texture2D>("Images/PersoInterface/DetailObjet/Entete");
            TextureDetailInfoCorp = Content.Load<Texture2D>("Images/PersoInterface/DetailObjet/Corps");
            TextureDetailInfoPied = Content.Load<Texture2D>("Images/PersoInterface/DetailObjet/Pied");
            TextureDetailItemEntete = Content.Load<Texture2D>("Images/PersoInterface/DetailObjet/EnteteItem");
            TextureDetailItemCorp = Content.Load<Texture2D>("Images/PersoInterface/DetailObjet/CorpsItem");
            TextureDetailItemPied = Content.Load<Texture2D>("Images/PersoInterface/DetailObjet/PiedItem");
        }

        /// <summary>
        /// Loads the shop display and its purchase selector through Content.
        /// </summary>
        public static void LoadMagasin()
        {

            SheetMagasin = Content.Load<Texture2D>("Images/Magasin/AffichageMagasin");
            SelecteurMagasin = Content.Load<Texture2D>("Images/Magasin/SelectionAchatPotion");
        }

        /// <summary>
        /// Runs the interface sub-loaders first and then creates the blank texture. The blank
        /// texture needs Game1.Instance and its GraphicsDevice to exist when this runs.
        /// </summary>
        private static void LoadTextureMenuPerso()
        {

            LoadTextureContourInventaire();
            LoadTextureStat();
            LoadTexturePotionParco();
            LoadTextureIconeInventaire();
            LoadTextureDetailObjet();
            LoadMagasin();

            SheetIconeSort = Content.Load<Texture2D>("Images/PersoInterface/IconeSortSheet");
            texturePotionVide = Content.Load<Texture2D>("Images/PersoInterface/CarrePotionVide");
            textureInterfaceJoueur = Content.Load<Texture2D>("Images/PersoInterface/SheetInterfaceJoueur");

            // This makes a 1 by 1 texture with no mipmaps in Color format. SpriteBatch can stretch
            // it to any rectangle and tint it with its color argument.
            BlankTexture = new Texture2D(Game1.Instance.GraphicsDevice, 1, 1, false, SurfaceFormat.Color);
            // SetData needs exactly one element per pixel. For a 1 by 1 texture that is an array
            // of length 1, so the loop runs once and sets that pixel to white.
            Color[] TabColor = new Color[1];
            for (int i = 0; i < TabColor.Length; i++)
            {
                TabColor[i] = Color.White;
            }

            // Each call builds a new texture and replaces the previous reference in BlankTexture.
            BlankTexture.SetData(TabColor);
        }

        #region Item
        /// <summary>
        /// Loads the item textures: upgrade stone, chest, book and gold sheets, plus the inventory
        /// and ground sheets for weapons and for main and secondary armour.
        /// </summary>
        private static void LoadTextureItem()
        {
            
            sheetUpgradeStone = Content.Load<Texture2D>("Images/Items/UpgradeStone/UpgradeStone");
            sheetCoffre = Content.Load<Texture2D>("Images/Items/coffreDepart");
            sheetLivre = Content.Load<Texture2D>("Images/Items/Livre/sheetLivre");
            sheetOr = Content.Load<Texture2D>("Images/Items/Or/sheetOr");

            textureArmesInventaire = Content.Load<Texture2D>("Images/Items/ArmesInventaire");
            textureArmesSol = Content.Load<Texture2D>("Images/Items/ArmesSol");
            textureArmuresSecondairesInventaire = Content.Load<Texture2D>("Images/Items/ArmuresPetiteInventaire");
            textureArmuresPrincipalesInventaire = Content.Load<Texture2D>("Images/Items/ArmuresInventaire");
            textureArmuresSol = Content.Load<Texture2D>("Images/Items/ArmuresSol");
        }
        #endregion
        #endregion

        /// <summary>
        /// This is the main gameplay loader. It fills spell, text box, aim, health bar, countdown,
        /// aura, scroll and arrow sheets and the non-player sheets directly. It then delegates to
        /// the hero, shared monster, player menu, character interface and item loaders. Everything
        /// here goes through Content, so none of it is freed by UnloadMonstreContent.
        /// </summary>
        public  static void RemplirAnimationPersonnage()
        {

            sheetBouleEnergieStade1 = Content.Load<Texture2D>("Images/Magie/BouleEnergie/bouleenergieStade1");
            sheetBouleEnergieStade2 = Content.Load<Texture2D>("Images/Magie/BouleEnergie/bouleenergieStade2");
            sheetBouleEnergieStade3 = Content.Load<Texture2D>("Images/Magie/BouleEnergie/bouleenergieStade3");

            sheetBouleFeux = Content.Load<Texture2D>("Images/BouleMagie/bouleFeux");
            sheetExplosion = Content.Load<Texture2D>("Images/BouleMagie/explosionBig");
            TextBoxTexture = Content.Load<Texture2D>("Images/TextBox/sheetMessageBox");
            Viseur = Content.Load<Texture2D>("Images/Personages/viseur");
            TextureBarreDeVie = Content.Load<Texture2D>("Images/BarreDeVie/BarreDeVie");
            SheetDecompteNextWave = Content.Load<Texture2D>("Images/AffichageDecompte/decompteNexWave");
            SheetDecompteMort = Content.Load<Texture2D>("Images/AffichageDecompte/ChifreDecompteMort");
            SheetAura = Content.Load<Texture2D>("Images/Aura/Aura");
            SheetParcho = Content.Load<Texture2D>("Images/ParchoBlockage/sheetBlockable");

            SheetFleche = Content.Load<Texture2D>("Images/Fleche/AllFleche");

            SheetEnchanteur = Content.Load<Texture2D>("Images/Paysant/Enchanteur/sheetEnchanteur");
            SheetMagicien = Content.Load<Texture2D>("Images/Paysant/Magicien/sheetMagicien");
            SheetServeuse = Content.Load<Texture2D>("Images/Paysant/Serveuse/sheetServeuse");
            SheetForgeron = Content.Load<Texture2D>("Images/Paysant/Forgeron/sheetforgeron");

            Fleche = Content.Load<Texture2D>("Images/Fleche/flechen");

            // The loaders below touch disjoint fields, so only LoadTextureMenuPerso depends on
            // outside state, namely the graphics device used to build BlankTexture.
            LoadTextureArcher();

            LoadTextureGuerrier();

            // Only the Content-backed monster sheets load here. Boss monster groups still need a
            // LoadBossN call.
            LoadMonstreSheet();

            LoadTextureMage();

            LoadTextureMenuPlayer();

            LoadTextureMenuPerso();

            LoadTextureItem();
        }

        #region Texture perso
        /// <summary>
        /// Loads the six mage sheets, from die through cast, out of the Personages/Mage folder.
        /// </summary>
        private static void LoadTextureMage()
        {
            SheetMageMeurt = Content.Load<Texture2D>("Images/Personages/Mage/die");
            SheetMageMarche = Content.Load<Texture2D>("Images/Personages/Mage/walking");
            SheetMageAttack = Content.Load<Texture2D>("Images/Personages/Mage/attack");
            SheetMagePause = Content.Load<Texture2D>("Images/Personages/Mage/paused");
            SheetMageToucher = Content.Load<Texture2D>("Images/Personages/Mage/beenhit");
            SheetMageCast = Content.Load<Texture2D>("Images/Personages/Mage/cast");
        }

        /// <summary>
        /// Loads the six warrior sheets, including the tornado sheet.
        /// </summary>
        private static void LoadTextureGuerrier()
        {
            SheetGuerrierMeurt = Content.Load<Texture2D>("Images/Personages/Guerrier/die");
            SheetGuerrierMarche = Content.Load<Texture2D>("Images/Personages/Guerrier/walking");
            SheetGuerrierAttack = Content.Load<Texture2D>("Images/Personages/Guerrier/attack");
            SheetGuerrierPause = Content.Load<Texture2D>("Images/Personages/Guerrier/paused");
            SheetGuerrierToucher = Content.Load<Texture2D>("Images/Personages/Guerrier/beenhit");
            SheetGuerrierTornade = Content.Load<Texture2D>("Images/Personages/Guerrier/tornade");
        }

        /// <summary>
        /// The archer has five sheets. Its shooting sheet takes the place of the attack sheet the
        /// other heroes use.
        /// </summary>
        private static void LoadTextureArcher()
        {
            SheetArcherMeurt = Content.Load<Texture2D>("Images/Personages/Archer/die");
            SheetArcherMarche = Content.Load<Texture2D>("Images/Personages/Archer/walking");
            SheetArcherTir = Content.Load<Texture2D>("Images/Personages/Archer/shooting");
            SheetArcherPause = Content.Load<Texture2D>("Images/Personages/Archer/paused");
            SheetArcherToucher = Content.Load<Texture2D>("Images/Personages/Archer/beenhit");
            
        }
        #endregion
        
        #region Texture monstre
        /// <summary>
        /// Loads the monster spell effects (lava, rock, the three flame phases and poison blob) and
        /// then the two skeleton groups. All of them go through Content, so they outlive
        /// UnloadMonstreContent.
        /// </summary>
        public static void LoadMonstreSheet()
        {
            SheetLave = Content.Load<Texture2D>("Images/Magie/Lave/Lave");
            SheetRocheTroll = Content.Load<Texture2D>("Images/Magie/Roche/bouleMagieBig");
            SheetFlameApear = Content.Load<Texture2D>("Images/Magie/Flame/FlameApearBig");
            SheetFlameBurn = Content.Load<Texture2D>("Images/Magie/Flame/FlameBurnBig");
            SheetFlameDisapear = Content.Load<Texture2D>("Images/Magie/Flame/FlameDisapearBig");


            SheetPoisonBlop = Content.Load<Texture2D>("Images/Monstres/Sort/BlopPoisonGros");

            LoadArcherSkelet();

            LoadSkelet();
        }

        /// <summary>
        /// Six archer skeleton sheets come through Content, one of them the shoot sheet, so this
        /// group stays loaded for the whole session.
        /// </summary>
        private static void LoadArcherSkelet()
        {
            SheetArcherSkeletMeurt = Content.Load<Texture2D>("Images/Monstres/ArcherSkelet/die");
            SheetArcherSkeletMarche = Content.Load<Texture2D>("Images/Monstres/ArcherSkelet/walking");
            SheetArcherSkeletAttack = Content.Load<Texture2D>("Images/Monstres/ArcherSkelet/attack");
            SheetArcherSkeletPause = Content.Load<Texture2D>("Images/Monstres/ArcherSkelet/paused");
            SheetArcherSkeletToucher = Content.Load<Texture2D>("Images/Monstres/ArcherSkelet/beenhit");
            SheetArcherSkeletTir = Content.Load<Texture2D>("Images/Monstres/ArcherSkelet/shoot");
            
        }
        /// <summary>
        /// Loads the red dragon's five Big sheets through MonstreContent. LoadBoss2 is the only
        /// caller shown.
        /// </summary>
        private static void LoadDragonRouge()
        {
            SheetDragonRougeMeurt = MonstreContent.Load<Texture2D>("Images/Monstres/DragonRouge/dieBig");
            SheetDragonRougeMarche = MonstreContent.Load<Texture2D>("Images/Monstres/DragonRouge/walkingBig");
            SheetDragonRougeAttack = MonstreContent.Load<Texture2D>("Images/Monstres/DragonRouge/attackBig");
            SheetDragonRougePause = MonstreContent.Load<Texture2D>("Images/Monstres/DragonRouge/pausedBig");
            SheetDragonRougeToucher = MonstreContent.Load<Texture2D>("Images/Monstres/DragonRouge/beenhitBig");
        }

        /// <summary>
        /// Loads the white dragon's Big sheets through MonstreContent. LoadBoss3 calls it.
        /// </summary>
        private static void LoadDragonBlanc()
        {
            SheetDragonBlancMeurt = MonstreContent.Load<Texture2D>("Images/Monstres/DragonBlanc/dieBig");
            SheetDragonBlancMarche = MonstreContent.Load<Texture2D>("Images/Monstres/DragonBlanc/walkingBig");
            SheetDragonBlancAttack = MonstreContent.Load<Texture2D>("Images/Monstres/DragonBlanc/attackBig");
            SheetDragonBlancPause = MonstreContent.Load<Texture2D>("Images/Monstres/DragonBlanc/pausedBig");
            SheetDragonBlancToucher = MonstreContent.Load<Texture2D>("Images/Monstres/DragonBlanc/beenhitBig");
        }

        /// <summary>
        /// Loads the blue dragon's Big sheets through MonstreContent. LoadBoss4 calls it.
        /// </summary>
        private static void LoadDragonBleu()
        {
            SheetDragonBleuMeurt = MonstreContent.Load<Texture2D>("Images/Monstres/DragonBleu/dieBig");
            SheetDragonBleuMarche = MonstreContent.Load<Texture2D>("Images/Monstres/DragonBleu/walkingBig");
            SheetDragonBleuAttack = MonstreContent.Load<Texture2D>("Images/Monstres/DragonBleu/attackBig");
            SheetDragonBleuPause = MonstreContent.Load<Texture2D>("Images/Monstres/DragonBleu/pausedBig");
            SheetDragonBleuToucher = MonstreContent.Load<Texture2D>("Images/Monstres/DragonBleu/beenhitBig");
        }

        /// <summary>
        /// Loads the orc's five sheets through MonstreContent. Both LoadBoss2 and LoadBoss3 call
        /// it, so the second call reuses the cache unless an unload happened in between.
        /// </summary>
        private static void LoadOrc()
        {
            SheetOrcMeurt = MonstreContent.Load<Texture2D>("Images/Monstres/Orc/die");
            SheetOrcMarche = MonstreContent.Load<Texture2D>("Images/Monstres/Orc/walking");
            SheetOrcAttack = MonstreContent.Load<Texture2D>("Images/Monstres/Orc/attack");
            SheetOrcPause = MonstreContent.Load<Texture2D>("Images/Monstres/Orc/paused");
            SheetOrcToucher = MonstreContent.Load<Texture2D>("Images/Monstres/Orc/beenhit");
        }
        /// <summary>
        /// Loads six demon sheets through MonstreContent, from the appearing, walking, attack,
        /// paused, beenhit and disappearing assets. LoadBoss1 calls it.
        /// </summary>
        private static void LoadDemon()
        {
            SheetDemonMeurt = MonstreContent.Load<Texture2D>("Images/Monstres/Demon/appearing");
            SheetDemonMarche = MonstreContent.Load<Texture2D>("Images/Monstres/Demon/walking");
            SheetDemonAttack = MonstreContent.Load<Texture2D>("Images/Monstres/Demon/attack");
            SheetDemonPause = MonstreContent.Load<Texture2D>("Images/Monstres/Demon/paused");
            SheetDemonToucher = MonstreContent.Load<Texture2D>("Images/Monstres/Demon/beenhit");
            SheetDemonDisparait = MonstreContent.Load<Texture2D>("Images/Monstres/Demon/disappearing");
        }
        /// <summary>
        /// The green zombie's death sheet comes from an asset named mort. Its other four sheets use
        /// the same names as the other monsters.
        /// </summary>
        private static void LoadGreenZombie()
        {
            SheetGreenZombieMeurt = MonstreContent.Load<Texture2D>("Images/Monstres/GreenZombie/mort");
            SheetGreenZombieMarche = MonstreContent.Load<Texture2D>("Images/Monstres/GreenZombie/walking");
            SheetGreenZombieAttack = MonstreContent.Load<Texture2D>("Images/Monstres/GreenZombie/attack");
            SheetGreenZombiePause = MonstreContent.Load<Texture2D>("Images/Monstres/GreenZombie/paused");
            SheetGreenZombieToucher = MonstreContent.Load<Texture2D>("Images/Monstres/GreenZombie/beenhit");
        }
        /// <summary>
        /// This is called by LoadBoss4 and fills the five ice troll fields through MonstreContent.
        /// </summary>
        private static void IceTroll()
        {
            SheetIceTrollMeurt = MonstreContent.Load<Texture2D>("Images/Monstres/IceTroll/die");
            SheetIceTrollMarche = MonstreContent.Load<Texture2D>("Images/Monstres/IceTroll/walking");
            SheetIceTrollAttack = MonstreContent.Load<Texture2D>("Images/Monstres/IceTroll/attack");
            SheetIceTrollPause = MonstreContent.Load<Texture2D>("Images/Monstres/IceTroll/paused");
            SheetIceTrollToucher = MonstreContent.Load<Texture2D>("Images/Monstres/IceTroll/beenhit");
        }
        /// <summary>
        /// This is called by LoadBoss2 and fills the five lava troll fields through MonstreContent.
        /// </summary>
        private static void LavaTroll()
        {
            SheetLavaTrollMeurt = MonstreContent.Load<Texture2D>("Images/Monstres/LavaTroll/die");
            SheetLavaTrollMarche = MonstreContent.Load<Texture2D>("Images/Monstres/LavaTroll/walking");
            SheetLavaTrollAttack = MonstreContent.Load<Texture2D>("Images/Monstres/LavaTroll/attack");
            SheetLavaTrollPause = MonstreContent.Load<Texture2D>("Images/Monstres/LavaTroll/paused");
            SheetLavaTrollToucher = MonstreContent.Load<Texture2D>("Images/Monstres/LavaTroll/beenhit");
        }
        /// <summary>
        /// Loads the five mummy sheets through MonstreContent. LoadBoss3 calls it.
        /// </summary>
        private static void LoadMummy()
        {
            SheetMummyMeurt = MonstreContent.Load<Texture2D>("Images/Monstres/Mummy/die");
            SheetMummyMarche = MonstreContent.Load<Texture2D>("Images/Monstres/Mummy/walking");
            SheetMummyAttack = MonstreContent.Load<Texture2D>("Images/Monstres/Mummy/attack");
            SheetMummyPause = MonstreContent.Load<Texture2D>("Images/Monstres/Mummy/paused");
            SheetMummyToucher = MonstreContent.Load<Texture2D>("Images/Monstres/Mummy/beenhit");
        }
        /// <summary>
        /// The mushy man group is loaded by LoadBoss2, LoadBoss3 and LoadBoss4, which makes it the
        /// most shared boss monster group.
        /// </summary>
        private static void LoadMushyMan()
        {
            SheetMushyManMeurt = MonstreContent.Load<Texture2D>("Images/Monstres/MushyMan/die");
            SheetMushyManMarche = MonstreContent.Load<Texture2D>("Images/Monstres/MushyMan/walking");
            SheetMushyManAttack = MonstreContent.Load<Texture2D>("Images/Monstres/MushyMan/attack");
            SheetMushyManPause = MonstreContent.Load<Texture2D>("Images/Monstres/MushyMan/paused");
            SheetMushyManToucher = MonstreContent.Load<Texture2D>("Images/Monstres/MushyMan/beenhit");
        }
        /// <summary>
        /// Loads the five ogre sheets through MonstreContent. LoadBoss4 calls it.
        /// </summary>
        private static void LoadOgre()
        {
            SheetOgreMeurt = MonstreContent.Load<Texture2D>("Images/Monstres/Ogre/die");
            SheetOgreMarche = MonstreContent.Load<Texture2D>("Images/Monstres/Ogre/walking");
            SheetOgreAttack = MonstreContent.Load<Texture2D>("Images/Monstres/Ogre/attack");
            SheetOgrePause = MonstreContent.Load<Texture2D>("Images/Monstres/Ogre/paused");
            SheetOgreToucher = MonstreContent.Load<Texture2D>("Images/Monstres/Ogre/beenhit");
        }
        private static void LoadRedSpyder()
        {
            SheetRedSpyderMeurt = MonstreContent.Load<Texture2D>("Images/Monstres/RedSpyder/die");
            SheetRedSpyderMarche = MonstreContent.Load<Texture2D>("Images/Monstres/RedSpyder/walking");
            SheetRedSpyderAttack = MonstreContent.Load<Texture2D>("Images/Monstres/RedSpyder/attack");
            SheetRedSpyderToucher = MonstreContent.Load<Texture2D>("Images/Monstres/RedSpyder/beenhit");
            SheetRedSpyderSpit = MonstreContent.Load<Texture2D>("Images/Monstres/RedSpyder/spit");
        }
        /// <summary>
        /// Loads the five red zombie sheets through MonstreContent. Both LoadBoss3 and LoadBoss4
        /// call it.
        /// </summary>
        private static void LoadRedZombie()
        {
            SheetRedZombieMeurt = MonstreContent.Load<Texture2D>("Images/Monstres/RedZombie/die");
            SheetRedZombieMarche = MonstreContent.Load<Texture2D>("Images/Monstres/RedZombie/walking");
            SheetRedZombieAttack = MonstreContent.Load<Texture2D>("Images/Monstres/RedZombie/attack");
            SheetRedZombiePause = MonstreContent.Load<Texture2D>("Images/Monstres/RedZombie/paused");
            SheetRedZombieToucher = MonstreContent.Load<Texture2D>("Images/Monstres/RedZombie/beenhit");
        }
        /// <summary>
        /// This loads through Content, not MonstreContent, so the plain skeleton survives
        /// UnloadMonstreContent. It is reached from LoadMonstreSheet.
        /// </summary>
        private static void LoadSkelet()
        {
            SheetSkeletMeurt = Content.Load<Texture2D>("Images/Monstres/Skelet/die");
            SheetSkeletMarche = Content.Load<Texture2D>("Images/Monstres/Skelet/walking");
            SheetSkeletAttack = Content.Load<Texture2D>("Images/Monstres/Skelet/attack");
            SheetSkeletPause = Content.Load<Texture2D>("Images/Monstres/Skelet/paused");
            SheetSkeletToucher = Content.Load<Texture2D>("Images/Monstres/Skelet/beenhit");
        }
        /// <summary>
        /// The sword skeleton goes through MonstreContent and is reloaded by LoadBoss1 or LoadBoss2
        /// after an unload.
        /// </summary>
        private static void LoadSwordSkelet()
        {
            SheetSwordSkeletMeurt = MonstreContent.Load<Texture2D>("Images/Monstres/SwordSkelet/die");
            SheetSwordSkeletMarche = MonstreContent.Load<Texture2D>("Images/Monstres/SwordSkelet/walking");
            SheetSwordSkeletAttack = MonstreContent.Load<Texture2D>("Images/Monstres/SwordSkelet/attack");
            SheetSwordSkeletPause = MonstreContent.Load<Texture2D>("Images/Monstres/SwordSkelet/paused");
            SheetSwordSkeletToucher = MonstreContent.Load<Texture2D>("Images/Monstres/SwordSkelet/beenhit");
        } 
        #endregion

        /// <summary>
        /// Loads the crystal, its socket and the portal, then every MapCreator decoration sheet and
        /// the zone changer tile, all through Content.
        /// </summary>
        public static void LoadGrundVari()
        {
            textureCrystal = Content.Load<Texture2D>("Images/Crystal/Crystal");
            textureCrystalSoket = Content.Load<Texture2D>("Images/Crystal/Soket");
            texturePortal = Content.Load<Texture2D>("Images/Portal/Portal");

            Arbres = Content.Load<Texture2D>("Images/MapCreator/Arbres");
            Batisse = Content.Load<Texture2D>("Images/MapCreator/Batisse");
            Batisse2 = Content.Load<Texture2D>("Images/MapCreator/batisse2");
            Buisson = Content.Load<Texture2D>("Images/MapCreator/buisson");
            Fourniture = Content.Load<Texture2D>("Images/MapCreator/furniture");
            Interrieur = Content.Load<Texture2D>("Images/MapCreator/Interrieur");
            Shop = Content.Load<Texture2D>("Images/MapCreator/shops");
            TileMap = Content.Load<Texture2D>("Images/MapCreator/TileMap");
            Town = Content.Load<Texture2D>("Images/MapCreator/town");
            // This asset name contains a space, and Load must receive it exactly as written.
            textureChangeurDeZone = Content.Load<Texture2D>("Images/MapCreator/TileSet/Changeur Zone");
        }
    }
}
