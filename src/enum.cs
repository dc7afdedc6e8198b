/// <summary>
/// Declares the game's enumerations: states for buttons, menus, characters, monsters, items,
/// effects, chests, quests, saving and the map editor, plus kind and name lists for players, items,
/// bonuses, zones, monsters, textures and tile sheets. None sets explicit values, so each member's
/// number is its position counting from 0, and reordering or inserting members changes those
/// numbers. The first member of each is also the value of an unset field of that type. Direction is
/// what Camera turns into a movement angle, and EtatTextBox is what TextBox reads to choose its
/// buttons and final frame.
/// </summary>
public enum EtatBoutton
{
    Sellectionner,
    NonSellectionner,
    Presser
}

public enum EtatMenuPlayer
{
    Equipement,
    Stat,
    Competance,
    PotionParcho,
    SellItem,
    BuyPotionParcho,
    UpgradeScreen
}
public enum EtatMenuPause
{
    SelectBoss,
    Controls,
    Info,
    Pause
}

public enum EtatAnimationSort
{
    Apparait,
    Loop,
    Disparait
}

/// <summary>
/// Seventeen states, from Attack = 0 to PlaceParcho = 16. Members appended at the end keep every
/// existing number.
/// </summary>
public enum EtatPersonnage
{
    Attack,
    Marche,
    PretCombat,
    Attente,
    Course,
    Tir,
    Arreter,
    Toucher,
    Apparait,
    Meurt,
    Mort,
    Stunt,
    Multifleche,
    Tornade,
    Cast,
    AttackRapide,
    PlaceParcho
}

public enum EtatItem
{
    Inventaire,
    Sol,
    SolSelec
}

/// <summary>
/// Sol and SolSelec have the same numbers here as in EtatItem, 1 and 2.
/// </summary>
public enum EtatOr
{
    Tombe,
    Sol,
    SolSelec
}

/// <summary>
/// Fifteen states, from Init = 0 to Tir = 14. Init is what an unset field of this type holds.
/// </summary>
public enum EtatMonstre
{
    Init,
    Meurt,
    Mort,
    Marche,
    Attack,
    Apparait,
    Spit,
    Toucher,
    Attente,
    Stunt,
    Decole,
    Land,
    Vole,
    CracheFeux,
    Tir
}

/// <summary>
/// The trailing comma after Running is allowed and adds no member.
/// </summary>
public enum EtatMain
{
    PressStart,
    MenuPrincipal,
    SelectionPerso,
    Credits,
    LoadGame,
    Running,
}

public enum EtatLivre
{
    Selec,
    NonSelec
}

public enum EtatEffetTemp
{
    Debut,
    EnCours,
    Terminer
}

public enum EtatFleche
{
    Envol,
    Terminer
}

/// <summary>
/// Termine and Terminer are separate members, numbered 2 and 3.
/// </summary>
public enum EtatProtection
{
    Commence,
    EnCours,
    Termine,
    Terminer
}

public enum EtatFlame
{
    Apparait,
    Brule,
    Disparait
}

public enum EtatMapCreator
{
    Creation,
    Test,
    Nul
}

public enum EtatParcho
{
    AuSol,
    DansInventaire,
    Placement,
    Detruit
}

public enum EtatCarteDessin
{
    Tile,
    Collision,
    Dessin,
    DessinMaison,
    Monstre,
    MonstreDestination,
    VagueMonstre,
    SetCrystal,
    InterrieurMurMaison,
    InterrieurObjetMaison,
    Arbre,
    Battisse,
    ExterrieurObjet,
    Deplacer,
    SetNonTravesable
}

/// <summary>
/// Shares names with EtatCarteDessin at different numbers: Collision is 0 here but 1 there, so
/// casting between the two by number changes the meaning.
/// </summary>
public enum EtatSelecteur
{
    Collision,
    Tile,
    Dessin,
    SetNonTraversable
}

public enum EtatMagasin
{
    Potion,
    Parcho
}

public enum EtatMagieMuni
{
    EnMouvement,
    Explose
}

public enum EtatPorteTresor
{
    Fermer,
    Ouverture,
    Ouvert
}

public enum EtatCoffre
{
    Apparait,
    Fermer,
    Ouverture,
    Ouvert,
    Terminer
}

/// <summary>
/// Declaration order is not lifecycle order: EnCours is 1 while Commence is 3.
/// </summary>
public enum EtatQuest
{
    Innactif,
    EnCours,
    Terminer,
    Commence
}

/// <summary>
/// TextBox reads these. Ok waits for A only, OkAnnuler maps A and B to Result true and false, and
/// Achat also opens the marketplace on A and hides the box. On the last page WrapText gives Ok the
/// frame at X 800 and OkAnnuler the frame at X 0.
/// </summary>
public enum EtatTextBox
{
    Ok,
    OkAnnuler,
    Achat
}

/// <summary>
/// Camera.GetDirection sets one of these, and Deplacer turns it into an angle with Y pointing down:
/// Est 0, SudEst 45, Sud 90, SudOuest 135, Ouest 180, NordOuest 225, Nord 270, NordEst 315. Aucune
/// stops movement.
/// </summary>
public enum Direction
{
    Nord,
    Sud,
    Est,
    Ouest,
    NordEst,
    NordOuest,
    SudOuest,
    SudEst,
    Aucune
}

/// <summary>
/// Thirty-three members. The four straight directions are 0 to 3, then each diagonal has seven
/// numbered steps from NordEst0 = 4 through SudEst6 = 31, and Aucune is 32.
/// </summary>
public enum DirectionFleche
{
    Nord,
    Sud,
    Est,
    Ouest,
    NordEst0,
    NordEst1,
    NordEst2,
    NordEst3,
    NordEst4,
    NordEst5,
    NordEst6,
    NordOuest0,
    NordOuest1,
    NordOuest2,
    NordOuest3,
    NordOuest4,
    NordOuest5,
    NordOuest6,
    SudOuest0,
    SudOuest1,
    SudOuest2,
    SudOuest3,
    SudOuest4,
    SudOuest5,
    SudOuest6,
    SudEst0,
    SudEst1,
    SudEst2,
    SudEst3,
    SudEst4,
    SudEst5,
    SudEst6,
    Aucune

}

public enum CategoInventaire
{
    Armes,
    ArmuresPrincipales,
    ArmuresSecondaires,
    Bijoux
}

/// <summary>
/// Same names in the same order as TypePerso, so a numeric cast between the two keeps the name only
/// while both orders stay identical.
/// </summary>
public enum TypeDeJoueur
{
    Archer,
    Guerrier,
    Mage
}

public enum TypePerso
{
    Archer,
    Guerrier,
    Mage
}

public enum TypeTourelle
{
    Fleche,
    VitesseAttack,
    Ralenti,
    AttackMagique,
    Soin,
    BouleMagie,
    AttackNormal,
    Deffense,
    Etourdi

}
public enum TypeRoche
{
    Feux,
    Glace
}

public enum TypeMagieMuni
{
    Feux,
    Terre,
    Eau,
    Vent
}

public enum TypeTile
{
    Tile,
    Dessin,
    Maison
}

public enum TypeCoffre
{
    Baril,
    Coffre1,
    Coffre2,
    Coffre3
}

public enum TypeEssance
{
    EssanceBleu,
    EssanceRouge,
    EssanceVerte,
    EssanceJaune
}

public enum TypeBouclier
{
    Basic
}

public enum TypeEffetTemp
{
    Stunt,
    Gelle,
    Ralenti,
    Brulure,
    Soin,
    Bleed,
    BonusHeadShot,
    BonusVitesseAttack,
    Aucun,
    Poison
}

public enum TypeFlame
{
    Feux,
    Poison,
    Vent,
    Glace
}

public enum TypeSauvegarde
{
    Player,
    Option,
    ListPlayer
}

/// <summary>
/// Blank lines group the storage-device, container and save or load states. NotSavingOrLoad is 0.
/// </summary>
public enum SavingState
{
    NotSavingOrLoad,
    ReadyToSelectStorageDevice,

    SelectingStorageDevice,        
    
    ReadyToOpenStorageContainer,
    OpeningStorageContainer,

    
    ReadyToSave,
    ReadyToLoad,
    NotLoading,
    Loaded,
    Saved


}

/// <summary>
/// HeadShot and AttackMinMax appear in none of the BonusPossible enums below.
/// </summary>
public enum TypeBonus
{
    AttackMin,
    AttackMax,
    Intel,
    Force,
    Dex,
    Armure,
    Vie,
    HeadShot,
    AttackMinMax
}

/// <summary>
/// Each BonusPossible enum numbers its own members, so a shared name such as Dex is 2 here but 0 in
/// BonusPossibleCarquois. Converting between them by number does not keep the name.
/// </summary>
public enum BonusPossibleArme
{
    Intel,
    Force,
    Dex,
    DegatsMagique,
    DegatNormal,
    Vie
}
public enum BonusPossibleAnneau
{
    Intel,
    Force,
    Dex,
    AttackMin,
    AttackMax,
    Armure,
    Vie,
    DegatsMagique,
    DegatNormal,
    DropEssence,
    RegenVie
}
public enum BonusPossibleCarquois
{
    Dex,
    DegatsMagique,
    DegatNormal,
    AttackMin,
    AttackMax,
    Vie
}
public enum BonusPossibleCasque
{
    Intel,
    Force,
    Dex,
    Vie,
    DropEssence
}
public enum BonusPossibleArmure
{
    Intel,
    Force,
    Dex,
    Vie,
    ResistMagie,
    ResisteNonMagique,
    RegenVie
}
public enum BonusPossibleCollier
{
    Intel,
    Force,
    Dex,
    AttackMin,
    AttackMax,
    Armure,
    Vie,
    DegatsMagique,
    DegatNormal,
    DropEssence,
    RegenVie,
    ResistMagie,
    ResisteNonMagique
}

public enum BonusPossibleBouclier
{
    Intel,
    Force,
    Dex,
    DegatsMagique,
    DegatNormal,
    Armure,
    Vie,
    ResisteNonMagique
}

public enum BonusPossibleBotte
{
    Intel,
    Force,
    Dex,
    ResistMagie,
    ResisteNonMagique,
    Vie
}

public enum TypeItem
{
    Arme,
    ArmureSecondaire,
    ArmurePrincipale,
    Bijoux
}

public enum TypeAnimationMagie
{
    ExplosionFeux,
    JetFlamme
}

public enum TypeObjetDefendable
{
    StatueBoule
}

/// <summary>
/// Nineteen zones: Ville is 0, CrystalZone1 to 4 are 3 to 6, IntermedZone1 to 10 are 7 to 16, and
/// DebutGame is 18.
/// </summary>
public enum NomZone
{
    Ville,
    Auberge,
    Forge,
    CrystalZone1,
    CrystalZone2,
    CrystalZone3,
    CrystalZone4,
    IntermedZone1,
    IntermedZone2,
    IntermedZone3,
    IntermedZone4,
    IntermedZone5,
    IntermedZone6,
    IntermedZone7,
    IntermedZone8,
    IntermedZone9,
    IntermedZone10,
    UpgradeHouse,
    DebutGame
}

public enum NomPaysant
{
    Fermier,
    Enchanteur,
    Serveuse,
    Forgeron,
    Magicien

}

public enum NomMaison
{
    Chateau,
    Tour,
    Pub,
    Hotel,
    Maison1,
    Maison2,
    Maison3,
    Maison4,
    Maison5,
    Maison6
    
}

public enum SpecificTypeItem
{
    Eppee,
    Arc,
    Batton,
    Casque,
    ArmureTorse,
    Anneau,
    Collier,
    Botte,
    Carquois,
    Bouclier
}

public enum NomQuest
{
    DragonFeux

}

/// <summary>
/// Items come in blocks: Epee 0 to 4, Arc 5 to 9, Batton 10 to 14, Carquois 15, Casque 16 to 31,
/// Bouclier 32 to 41, ArmureTorse 42 to 51, Botte 52 to 57, Anneau 58 to 65 and Collier 66 to 68.
/// </summary>
public enum NomItem
{
    
    Epee1,
    Epee2,
    Epee3,
    Epee4,
    Epee5,
    Arc1,
    Arc2,
    Arc3,
    Arc4,
    Arc5,
    Batton1,
    Batton2,
    Batton3,
    Batton4,
    Batton5,
    Carquois,
    Casque1,
    Casque2,
    Casque3,
    Casque4,
    Casque5,
    Casque6,
    Casque7,
    Casque8,
    Casque9,
    Casque10,
    Casque11,
    Casque12,
    Casque13,
    Casque14,
    Casque15,
    Casque16,
    Bouclier1,
    Bouclier2,
    Bouclier3,
    Bouclier4,
    Bouclier5,
    Bouclier6,
    Bouclier7,
    Bouclier8,
    Bouclier9,
    Bouclier10,
    ArmureTorse1,
    ArmureTorse2,
    ArmureTorse3,
    ArmureTorse4,
    ArmureTorse5,
    ArmureTorse6,
    ArmureTorse7,
    ArmureTorse8,
    ArmureTorse9,
    ArmureTorse10,
    
    Botte1,
    Botte2,
    Botte3,
    Botte4,
    Botte5,
    Botte6,

    Anneau1,
    Anneau2,
    Anneau3,
    Anneau4,
    Anneau5,
    Anneau6,
    Anneau7,
    Anneau8,

    
    Collier1,
    Collier2,
    Collier3

    

    
}

public enum TypeLivre
{
    StatBase,
    StatDef,
    StatAtt,
    Competance
}

public enum TypeParcho
{
    Cactus,
    Colonne,
    Tronc,
    Baril
}

/// <summary>
/// Sixteen monster kinds, from Orc = 0 to DragonBleu = 15.
/// </summary>
public enum TypeDeMonstre
{
    Orc,
    Demon,
    Skelet,
    GreenZombie,
    IceTroll,
    LavaTroll,
    Mummy,
    MushyMan,
    Ogre,
    RedSpyder,
    RedZombie,
    SwordSkelt,
    DragonRouge,
    ArcherSkelet,
    DragonBlanc,
    DragonBleu
}

public enum NomBoutton
{
    Menu,
    Enregistrer,
    Charger,
    Quitter,
    Mode,
    Tiles,
    Tiles2,
    Dessin,
    Collision,
    Test,
    Fixe,
    NonFixe,
    Decor,
    Batisse,
    Mur,
    Marche,
    Autre,
    Monstre,
    Joueur,
    Objet,
    Collectable,
    Annimaux,
    Coffre,
    Nul,
    MurMaison,
    ObjetMaison,
    ObjetExterrieur,
    ChangeurZone,
    MurChateau,
    ObjetChateau,
    Arbre
}

public enum NomTexture
{
    TileMap,
    Town,
    Shop,
    Interrieur,
    Furniture,
    Buisson,
    Batisse2,
    Batisse,
    Arbres
}

/// <summary>
/// The trailing comma after Monstre adds no member.
/// </summary>
public enum TypeTileSheet
{
    Decor,
    Mur,
    Marche,
    Maison,
    Autre,
    Monstre,
}
