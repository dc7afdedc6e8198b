/*
 * Models one player's character: its stats and the health derived from them, the inventory and
 * equipped items, loot lying on the ground, timed effects, and the skills of an archer, warrior or
 * mage. The constructor rebuilds everything from a SauvegardePlayer. After that, Update runs once
 * per frame and reads the gamepad to drive, in order, potions and scrolls, timed effects, class
 * attacks, movement, pickup, wall push-back and draw depth. Draw then picks a sprite sheet from
 * the class and the current EtatPersonnage. Most steps share etat, disponible, direction and
 * gestionaireAnimation: an action sets etat, calls ChangerAnimation and clears disponible, and
 * attacks deliver their effect when the animation reaches a fixed frame. One Degat instance is
 * refilled by every damage roll and handed out by reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using System.Xml.Serialization;

namespace Xbox360Deffender
{
    public class Personnage
    {
        /// <summary>
        /// Chosen from the save in the constructor. It decides which of CreerArcher, CreerGuerrier
        /// or CreerMage builds skill objects. Each frame it also picks the attack updater, the
        /// skill overlay drawer and the sprite-sheet branch of Draw, so the skill fields of the
        /// other two classes stay null.
        /// </summary>
        public TypePerso type;
        public GestionaireAnimation gestionaireAnimation;
        /// <summary>
        /// The character's current action. It does more than pick the animation through
        /// ChangerAnimation: Mort sends Update to UpdateMort, Meurt freezes all input, and several
        /// attacks compare it with an animation frame number before they deal damage.
        /// </summary>
        public EtatPersonnage etat;
        public Direction direction;
        /// <summary>
        /// Holds the facing from before this frame's stick read. Update and UpdateDeplacement both
        /// refresh it, and it restores the facing when the stick is centred so the character keeps
        /// looking the way it last moved. A change between the two directions also restarts the
        /// walk animation.
        /// </summary>
        public Direction oldDirection;
        /// <summary>
        /// Owning player, which supplies the gamepad index, the current zone, the menu, the
        /// interface and the upgrade status. Update and Draw both read it unconditionally and the
        /// constructor does not set it, so it has to be assigned before the first frame.
        /// </summary>
        public Player player;

        /// <summary>
        /// World position of the top-left corner of the 96 by 96 sprite box. Every rectangle, the
        /// centre point and the draw depth are derived from it through fixed offsets, which the
        /// code repeats in several methods.
        /// </summary>
        public Vector2 position = new Vector2();
        /// <summary>
        /// The 96 by 96 sprite box. It is the area tested against gold, upgrade stones, items and
        /// books during pickup, so loot is collected anywhere under the sprite and not just under
        /// the feet.
        /// </summary>
        public Rectangle rectangle = new Rectangle();
        /// <summary>
        /// A 25 by 25 box placed at (+32, +57) from position. It is the only shape checked against
        /// the zone map, so walls block the character at this small footprint rather than at the
        /// full sprite.
        /// </summary>
        public Rectangle rectangleCollision = new Rectangle();
        public Rectangle rectangleAffichage = new Rectangle();
        public List<EffetTemp> listEffetTempActif = new List<EffetTemp>();
        /// <summary>
        /// A 24 by 62 box whose location UpdateDeplacement moves to (+36, +21) from position. It
        /// stays at the world origin until the first movement update runs.
        /// </summary>
        public Rectangle rectangleDetectionDegat = new Rectangle();
        /// <summary>
        /// Layer depth passed to every SpriteBatch.Draw of the body. SetEtageAffichage recomputes
        /// it from pointCentrale each live frame so characters lower on the map get a smaller
        /// value.
        /// </summary>
        public float ettageAffichage = 0.9999f;
        public PlaceurParcho placeurParcho;
        /// <summary>
        /// Fixed point at (+50, +70) from position. It drives the draw depth and places the
        /// teleport bar.
        /// </summary>
        public Point pointCentrale = new Point();
        public BarreTeleport barreTeleport;

        /// <summary>
        /// Movement applied this frame, equal to speed times the cosine and sine of angle in
        /// radians.
        /// </summary>
        public Vector2 directionDeplacement = new Vector2();
        public Rectangle sourceRectangle = new Rectangle();
        /// <summary>
        /// World units moved per frame while walking. A Gelle effect lowers it by a fraction and
        /// later restores it from speedTemp.
        /// </summary>
        public float speed = 3;
        /// <summary>
        /// Angle in degrees, shared by two conventions. Movement uses 0 for Est and 90 for Sud. The
        /// archer and mage shot tables use 0 for Nord and 90 for Est. Whichever code wrote it last
        /// sets the value the other reads.
        /// </summary>
        public float angle = 0;
        /// <summary>
        /// True when the character accepts a new action. Movement, pickup and most attack starts
        /// require it, and every action started here sets it to false. Nothing in this class sets
        /// it back to true, so whatever ends an action must restore it.
        /// </summary>
        public bool disponible = true;
        public Texture2D textureCourante;
        /// <summary>
        /// Aiming indicator, switched on while the right trigger is held by an archer or mage and
        /// positioned from the left stick angle.
        /// </summary>
        public Viseur viseur;
        /// <summary>
        /// Colour multiplier for the body sprite. White leaves it untouched, light blue marks a
        /// freeze, and light green then green marks poison. The timed effects set it and Draw reads
        /// it.
        /// </summary>
        private Color teinteEffetTemp = Color.White;
        /// <summary>
        /// Copied from the save's meilleurFacteurDiff when loading.
        /// </summary>
        public int FacteurDiffCourrant;
        public int numeroBossCourrant;

        //mort
        public TimeSpan debutMort;
        /// <summary>
        /// Seconds left before the dead character is sent back to Ville. UpdateMort recomputes it
        /// each dead frame from debutMort.
        /// </summary>
        public TimeSpan tempRestantMort;

        #region date
        /// <summary>
        /// Default base vitality. The field initializer does not compute maximum health, which
        /// stays 0 until the VitaliteBase or VitaliteBonus setter runs; LoadPersonnage does this
        /// through the setter.
        /// </summary>
        private int _vitaliteBase = 35;
        private int _vieMaximum = 0;
        private int _level = 0;
        //stat principal
        private int _forceBase = 1;
        private int _dexBase = 1;
        private int _intelBase = 3;

        //stat compétance
        public int ArmureBase = 1;
        /// <summary>
        /// Headshot chance in percent, summed with PourcentageHeadShotBonus and compared to a roll
        /// starting at 1. A headshot doubles the rolled damage.
        /// </summary>
        public int PourcentageHeadShotBase = 1;

        //stat stuff
        private int _vitaliteBonus = 0;
        private int _vie;
        private int _forceBonus = 0;
        private int _dexBonus = 0;
        private int _intelBonus = 0;
        public int ArmureBonus = 0;
        /// <summary>
        /// Flat amount added to both bounds of every class's damage roll, with or without a weapon.
        /// </summary>
        public int degatMinMaxBonus=0;
        public int PourcentageHeadShotBonus = 0;
        public float VitesseAttackBonus = 0;

        /// <summary>
        /// Unspent stat, attack and skill points. They are loaded from the save and raised by one
        /// each time a matching book is picked up.
        /// </summary>
        public int nbPointStatPrincipal = 0;
        public int nbPointCompetance = 0;
        public int nbPointStatAtt = 0;
        public int nbPetitePotionSoin = 3;

        //item
        public List<Item> listItemSol = new List<Item>();
        /// <summary>
        /// Owned items. It is rebuilt from the save in LoadPersonnage and extended by pickups.
        /// </summary>
        public List<Item> itemInventaire = new List<Item>();
        /// <summary>
        /// Gold drops in every zone. Each one is updated every frame and collected by overlap
        /// alone.
        /// </summary>
        public List<Or> listOrSol = new List<Or>();
        public List<Livre> listLivreSol = new List<Livre>();
        /// <summary>
        /// Reusable upgrade stones, marked busy through InUse. ActiverUpgradeStone reuses an idle
        /// one before adding another.
        /// </summary>
        public List<UpgradeStone> listUpgradeStoneSol = new List<UpgradeStone>();

        /// <summary>
        /// Equipment slots. Only arme is read in this class, by the damage rolls, which fall back
        /// to stat-only damage when it is null.
        /// </summary>
        public Item casque;
        public Item collier;
        public Item arme;
        public Item torse;
        public Item mainGauche;
        public Item botte;
        public Item anneau1;
        public Item anneau2;
        public Item anneau3;
        public Item anneau4;

        /// <summary>
        /// Remaining scrolls per kind and potion counts. UpdatePotionPlaceurParcho checks a count
        /// before placing a scroll or drinking a potion, and drinking lowers the potion count.
        /// </summary>
        public int nbParchoCactus = 0;
        public int nbParchoTronc = 0;
        public int nbParchoColonne = 0;
        public int nbParchoBaril = 0;
        public int nbPotionSoin = 0;
        public int nbPotionResurec = 0;
        public int nbPotionStopCoolDown = 0;

        /// <summary>
        /// Scratch item used while rebuilding the inventory. Loops elsewhere that declare a local i
        /// hide this field inside their bodies.
        /// </summary>
        Item i;

        //gold
        public int OrTotal = 0;
        #endregion
        #region accesseur
        /// <summary>
        /// Plain storage. Only the vitality setters recompute it, and writing it directly does not
        /// trim the current Vie until the next write to Vie.
        /// </summary>
        public int VieMAximum
        {
            get { return _vieMaximum; }
            set { _vieMaximum = value; }
        }
        /// <summary>
        /// Setting base vitality recomputes maximum health as (base + bonus) × 6. Base 35 with
        /// bonus 5 gives 240. The current Vie is left as it is.
        /// </summary>
        public int VitaliteBase
        {
            get { return _vitaliteBase; }
            set
            {
                _vitaliteBase = value;
                VieMAximum = (_vitaliteBase + _vitaliteBonus) * 6;
            }
        }
        /// <summary>
        /// All health changes in this class go through here. A result at or below zero calls Mourir
        /// on every such write, even while already dying, and negative values are stored unchanged;
        /// with Vie 5 and a 12-point hit, -7 is stored. Values above the maximum are trimmed, so
        /// with a maximum of 210 a write of 230 stores 210.
        /// </summary>
        public int Vie
        {
            get { return _vie; }
            set
            {
                _vie = value;

                if (_vie <= 0)
                {
                    Mourir();
                }
                if (_vie > VieMAximum)
                {
                    _vie = VieMAximum;
                }
            }
        }

        /// <summary>
        /// Enters the dying state, switches animation and marks every timed effect as ending.
        /// Update skips UpdateEffetTemp while Meurt or Mort, so those effects are only removed,
        /// with speed and tint restored, on the first effect update after the character is live
        /// again.
        /// </summary>
        private void Mourir()
        {
            etat = EtatPersonnage.Meurt;
            gestionaireAnimation.ChangerAnimation();
            TerminerEffetTemp();
        }

        public int Level
        {
            get { return _level; }
            set { _level = value;}
        }
        public int ForceBase
        {
            get { return _forceBase; }
            set { _forceBase = value; }
        }
        public int DexBase
        {
            get { return _dexBase; }
            set { _dexBase = value; }
        }
        public int IntelBase
        {
            get { return _intelBase; }
            set { _intelBase = value; }
        }
        /// <summary>
        /// Gear vitality uses the same formula as VitaliteBase: base 35 and bonus 10 give a maximum
        /// of 270.
        /// </summary>
        public int VitaliteBonus
        {
            get { return _vitaliteBonus; }
            set
            {
                _vitaliteBonus = value;
                VieMAximum = (_vitaliteBase + _vitaliteBonus) * 6;
            }
        }
        public int ForceBonus
        {
            get { return _forceBonus; }
            set { _forceBonus = value; }
        }
        public int DexBonus
        {
            get { return _dexBonus; }
            set { _dexBonus = value; }
        }
        public int IntelBonus
        {
            get { return _intelBonus; }
            set { _intelBonus = value; }
        }
        #endregion
        #region constructor
        /// <summary>
        /// Builds a character from a save, and the order of steps matters. The lists and
        /// gestionaireAnimation must exist before LoadPersonnage because setting Vie there can call
        /// Mourir, which uses both. etat is forced to Attente after loading, which overrides any
        /// Meurt set during the load. degat exists before any damage roll, and the class skills are
        /// created before SetSort raises their levels.
        /// </summary>
        public Personnage(SauvegardePlayer sauvegarde)
        {
            viseur = new Viseur();
            itemInventaire= new List<Item>();
            listItemSol= new List<Item>();
            listOrSol = new List<Or>();
            listLivreSol = new List<Livre>();
            listUpgradeStoneSol = new List<UpgradeStone>();
            // Preallocates five idle stones so early drops reuse them. ActiverUpgradeStone adds
            // more only when all are in use.
            for (int i = 0; i < 5;i++)
            {
                listUpgradeStoneSol.Add(new UpgradeStone());
            }
            // The animation manager receives this character and must exist before LoadPersonnage,
            // since a zero maximum health there leads to Mourir, which calls ChangerAnimation.
            gestionaireAnimation = new GestionaireAnimation(this);
            LoadPersonnage(sauvegarde);

            direction = Direction.Est;
            etat = EtatPersonnage.Attente;

            // Collision box at the same (+32, +57) offset and 25 by 25 size used by
            // UpdateCollision, UpdateDeplacement and SetEtageAffichage. Changing the offset here
            // requires changing it in all of them.
            rectangleCollision = new Rectangle((int)position.X + 32, (int)position.Y + 57, 25, 25);
            rectangle = new Rectangle((int)position.X, (int)position.Y, 96, 96);
            rectangle.X = (int)position.X;
            rectangle.Y = (int)position.Y;

            // Size only. Its location stays at the origin until the first UpdateDeplacement moves
            // it to (+36, +21) from position.
            rectangleDetectionDegat = new Rectangle(0,0,24,62);

            // The single damage object that all three CalculDegat methods refill and return, so
            // callers share one instance.
            degat = new Degat();

            listEffetTempActif = new List<EffetTemp>();

            // The type comes from the save. A value outside the three cases below creates no skill
            // objects.
            type = sauvegarde.type;          

            switch (type)
            {
                case TypePerso.Archer:
                    CreerArcher();
                    break;
                case TypePerso.Guerrier:
                    CreerGuerrier();
                    break;
                case TypePerso.Mage:
                    CreerMage();
                    break;
            }

            // Drawn only while player.teleport is set.
            barreTeleport = new BarreTeleport();
            // Must run after the Creer call above, because it calls ChangerNiveau on the skill
            // objects that call creates.
            SetSort(sauvegarde);
            // Shows the Attente animation chosen two steps earlier.
            gestionaireAnimation.ChangerAnimation();
        }

        /// <summary>
        /// Replays saved skill levels by calling ChangerNiveau once per stored level. Slots 1 to 4
        /// map to different skills per class, so niveauSort2 = 3 raises cercleDeFleche three times
        /// for an archer, tornade three times for a warrior and soin three times for a mage. A
        /// level of 0 leaves the skill at its starting level.
        /// </summary>
        private void SetSort(SauvegardePlayer playerSave)
        {
            switch (type)
            {
                case TypePerso.Archer:
                    for (int i = 0; i < playerSave.niveauSort1; i++)
                    {
                        multifleche.ChangerNiveau();
                    }
                    for (int i = 0; i < playerSave.niveauSort2; i++)
                    {
                        cercleDeFleche.ChangerNiveau();
                    }
                    for (int i = 0; i < playerSave.niveauSort3; i++)
                    {
                        flecheFeux.ChangerNiveau();
                    }
                    for (int i = 0; i < playerSave.niveauSort4; i++)
                    {
                        flecheGlace.ChangerNiveau();
                    }
                    break;
                case TypePerso.Guerrier:
                    for (int i = 0; i < playerSave.niveauSort1; i++)
                    {
                        encouragement.ChangerNiveau();
                    }
                    for (int i = 0; i < playerSave.niveauSort2; i++)
                    {
                        tornade.ChangerNiveau();
                    }
                    for (int i = 0; i < playerSave.niveauSort3; i++)
                    {
                        tremblement.ChangerNiveau();
                    }
                    for (int i = 0; i < playerSave.niveauSort4; i++)
                    {
                        protection.ChangerNiveau();
                    }
                    break;
                case TypePerso.Mage:
                    for (int i = 0; i < playerSave.niveauSort1; i++)
                    {
                        lanceurBouleEnergie.ChangerNiveau();
                    }
                    for (int i = 0; i < playerSave.niveauSort2; i++)
                    {
                        soin.ChangerNiveau();
                    }
                    for (int i = 0; i < playerSave.niveauSort3; i++)
                    {
                        cure.ChangerNiveau();
                    }
                    for (int i = 0; i < playerSave.niveauSort4; i++)
                    {
                        bouleExplosive.ChangerNiveau();
                    }
                    break;
            }
        }

        /// <summary>
        /// Copies counters, stats and inventory out of the save. The base stats go through their
        /// properties, so VitaliteBase recomputes maximum health here. The bonus is still 0, so a
        /// saved base of 35 gives a maximum of 210 before Vie is filled at the end.
        /// </summary>
        private void LoadPersonnage(SauvegardePlayer playerSave)
        {            
            FacteurDiffCourrant = playerSave.meilleurFacteurDiff;
            numeroBossCourrant = playerSave.bossCourrant;
            //level
            OrTotal = playerSave.orTotal;
            nbPointStatPrincipal = playerSave.nbPtStatPrincipal;
            nbPointCompetance = playerSave.nbPtCompetance;
            nbPointStatAtt = playerSave.nbPtStatAttack;
            //parcho
            nbParchoCactus = playerSave.nbParchoCactus;
            nbParchoTronc = playerSave.nbParchoTronc;
            nbParchoColonne = playerSave.nbParchoColonne;
            nbParchoBaril = playerSave.nbParchoBaril;
            nbPetitePotionSoin = playerSave.nbPotionSointPetite;
            nbPotionSoin = playerSave.nbPotionSoin;
            nbPotionResurec= playerSave.nbPotionResurec;
            nbPotionStopCoolDown= playerSave.nbPotionStopCoolDown;
            Level = playerSave.Level;
            nomPerso = playerSave.nomPerso;
            // The only stat set here whose setter has a side effect: it sets VieMAximum, which the
            // Vie write at the end of this method depends on.
            VitaliteBase = playerSave.vitaliteBase;
            ForceBase = playerSave.ForceBase;
            DexBase = playerSave.DexBase;
            IntelBase = playerSave.IntelBase;
            ArmureBase = playerSave.ArmureBase;
            PourcentageHeadShotBase= playerSave.PourcentageHeadShotBase;

                // Each saved item is loaded by name and level with the Ville zone, then its type,
                // damage range, value, id, equipped flag and armour are overwritten from the save.
                Bonus b;
                foreach (SauvegardeItem s in playerSave.sauvegardeInventaire.listItem)
                {
                    i = new Item();
                    i.Load(s.nomItem, s.level, NomZone.Ville);
                    i.typeItem = s.typeItem;
                    i.specificTypeItem = s.specificTypeItem;
                    i.degatMin = s.degatMin;
                    i.degatMax = s.degatMax;
                    i.value = s.value;
                    // The sale price equals the saved value, and its display text is formatted
                    // once here with Utils.GetStringChiffre.
                    i.prixVente = s.value;
                    i.prixVenteString = Utils.GetStringChiffre(s.value);
                    i.id = s.id;
                    i.equiper = s.equiper;
                    i.armure = s.armure;

                    int compteur = 0;
                    // Bonuses are recreated in saved order from type and value.
                    foreach (SauvegardeItemBonus bo in s.listBonus)
                    {
                        b = new Bonus(bo.typeBonus, bo.value);
                        i.listBonus.Add(b);
                        ++compteur;
                    }

                    // The saved description text is appended to the item's info.
                    i.info.Append(s.info);

                    itemInventaire.Add(i);
                }
            

            // Starts at full health. If the saved vitality is 0, this sets Vie to 0, which calls
            // Mourir, and the constructor then overwrites etat with Attente.
            Vie = VieMAximum;
            // A brand-new character turns on Monde.ShowInfo.
            if (playerSave.newPerso)            Monde.ShowInfo = true;            
        }
        #endregion
        #region update
        /// <summary>
        /// The field initializer runs before the constructor body, so LoadPersonnage replaces this
        /// value with the saved name.
        /// </summary>
        public string nomPerso = "Fred";

        /// <summary>
        /// Per-frame driver. The display manager, upgrade stones and gold always update. A dead
        /// character goes to UpdateMort. An open menu freezes the character in Attente. Otherwise
        /// the order is potions or scrolls, timed effects, class attacks, movement with pickup,
        /// wall push-back and depth. Collision follows movement so the box is pushed out of walls
        /// before depth is computed from the final position.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            // Runs even while dead or in the menu.
            player.gestionaireAffichage.Update(gameTime);

            // Records the facing before anything this frame can change it.
            oldDirection = direction;            

            // Stones and gold update in every state, menu or not, and in every zone.
            UpdateUpgradeStone(gameTime);
            UpdateOrSol(gameTime);
                        
            if (etat != EtatPersonnage.Mort)
            {                
                gestionaireAnimation.Update(gameTime);

                // While the player menu is open, only the state is forced to Attente, once. No
                // input, effects, movement or collision run.
                if (player.menuPlayer.visible)
                {
                    if (etat != EtatPersonnage.Attente)
                    {
                        etat = EtatPersonnage.Attente;
                        gestionaireAnimation.ChangerAnimation();
                    }                    
                }else if (etat != EtatPersonnage.Meurt)
                {
                    // The condition has no braces, so dPadDisponible gates only the potion and
                    // scroll handling. Timed effects below update regardless.
                    if (dPadDisponible)
                    UpdatePotionPlaceurParcho(gameTime);
                    UpdateEffetTemp(gameTime);

                    // A burn or poison tick may have killed the character. Returning here also
                    // skips the ButtonIntercepted reset at the end of Update for this frame.
                    if (etat == EtatPersonnage.Meurt)
                        return;
                    // Attacks and skills run only outside the four town zones, and not on a frame
                    // where another handler has taken the button input.
                    if (player.zoneCourante != NomZone.Ville && player.zoneCourante != NomZone.Auberge && player.zoneCourante != NomZone.Forge && player.zoneCourante != NomZone.UpgradeHouse && !ButtonIntercepted)
                    {
                        switch (type)
                        {
                            case TypePerso.Archer:
                                UpdateAttackArcher(gameTime);
                                break;
                            case TypePerso.Guerrier:
                                UpdateAttackGuerrier(gameTime);
                                break;
                            case TypePerso.Mage:
                                UpdateAttackMage(gameTime);
                                break;
                        }
                    }
                    // Walking and pickup need the character to be free. Collision and depth below
                    // run on every live frame.
                    if (disponible)
                    {
                        UpdateDeplacement(gameTime);
                        UpdateItemSolRamasse(gameTime);
                    }
                    UpdateCollision();
                    SetEtageAffichage();

                }
            }
            else
                UpdateMort(gameTime);

            //c'est important car le bouton a et le stick D sont tjr acceptés pour sortir
            ButtonIntercepted = false;
        }

        /// <summary>
        /// gest la soule d'upgarde
        /// </summary>
        /// <param name="gameTime"></param>
        private void UpdateUpgradeStone(GameTime gameTime)
        {
            // Idle stones are skipped. Only stones marked InUse are advanced.
            for (int i = 0; i < listUpgradeStoneSol.Count; i++)
            {
                upgradeStoneTest = listUpgradeStoneSol[i];
                if (upgradeStoneTest.InUse)
                    upgradeStoneTest.Update(gameTime);
            }
        }

        #region mort
        /// <summary>
        /// While dead, pressing the d-pad down with a resurrection potion left revives on the spot
        /// at full health and uses the potion. Otherwise the countdown runs, and when it passes
        /// zero the character respawns in Ville at full health.
        /// </summary>
        private void UpdateMort(GameTime gameTime)
        {
            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadDown, player.playerIndex) && nbPotionResurec>0)
            {
                etat = EtatPersonnage.Attente;
                gestionaireAnimation.ChangerAnimation();
                Vie = VieMAximum;
                nbPotionResurec--;
            }
            else
            {
                // The wait is 11 seconds minus the upgrade level. At level 2 it is 9 seconds; with
                // death at 100 s game time and now 104 s, 9 − 4 leaves 5 seconds.
                tempRestantMort = TimeSpan.FromSeconds(11 - player.UpgradeStatus.NiveauNbSecondMort) - (gameTime.TotalGameTime - debutMort);
            }

            // Only the other branch refreshes the countdown, so on the frame a potion is used this
            // check sees the value from the previous frame.
            if (tempRestantMort.TotalSeconds < 0)
            {
                etat = EtatPersonnage.Attente;
                gestionaireAnimation.ChangerAnimation();
                Vie = VieMAximum;
                player.ChangementZone(NomZone.Ville);
            }
        }
        #endregion
        /// <summary>
        /// Places a stone at a position in the current crystal zone. It reuses the first stone not
        /// in use and only grows the list when all are busy, so the list never shrinks.
        /// </summary>
        public void ActiverUpgradeStone(Point _position)
        {
            for (int i = 0; i < listUpgradeStoneSol.Count; i++)
            {
                if (!listUpgradeStoneSol[i].InUse)
                {
                    listUpgradeStoneSol[i].Load(_position, Monde.deployeurDeMonstre.zoneCrystalCourrante);
                    return;
                }
            }
            upgradeStoneTest = new UpgradeStone();
            listUpgradeStoneSol.Add(upgradeStoneTest);
            upgradeStoneTest.Load(_position, Monde.deployeurDeMonstre.zoneCrystalCourrante);
        }

        #region effetTemp
        /// <summary>
        /// Marks every active effect as finished and clears its pending tick, so no burn, poison or
        /// heal applies. Removal, speed restore and tint reset happen later in UpdateEffetTemp.
        /// </summary>
        public void TerminerEffetTemp()
        {
            for (int i = 0; i < listEffetTempActif.Count; i++)
            {
                listEffetTempActif[i].faitEffet = false;
                listEffetTempActif[i].etat = EtatEffetTemp.Terminer;
            }
        }

        /// <summary>
        /// Shared scratch reference for the effect loops. CurePoison on another character writes
        /// that character's own copy.
        /// </summary>
        EffetTemp effetTempTest;
        bool dejaPresent;

        /// <summary>
        /// Adds a timed effect unless an active effect of the same type is already Gelle or Poison;
        /// those two types never stack. Other types do stack, so two heal potions drunk in a row
        /// run side by side. A rejected effect goes straight back to the object pool, and the
        /// caller must not keep using it.
        /// </summary>
        public void AjouterEffetTemp(EffetTemp _effetTemp)
        {            
            dejaPresent = false;

            for (int i = 0; i < listEffetTempActif.Count; i++)
            {
                effetTempTest = listEffetTempActif[i];
                if (effetTempTest.type == _effetTemp.type)
                {
                    // The types are equal at this point, so testing the incoming type here and the
                    // existing type below catch the same cases.
                    if (_effetTemp.type == TypeEffetTemp.Gelle)
                    {
                        dejaPresent = true;
                    }
                    if (effetTempTest.type == TypeEffetTemp.Poison)
                        dejaPresent = true;
                }
            }
            if (dejaPresent)
            {
                Monde.objectPool.ReturnEffetTemp(_effetTemp);
            }
            else
            {
                listEffetTempActif.Add(_effetTemp);                
            }
        }

        /// <summary>
        /// Speed before a Gelle effect slowed it, restored when that effect ends.
        /// </summary>
        float speedTemp;

        /// <summary>
        /// Advances every active effect and then acts on its phase. In Debut, Gelle, Brulure, Soin
        /// and Poison apply their start-up and move to EnCours; the other types are left in Debut
        /// by this method. EnCours applies one tick whenever faitEffet is raised and then clears
        /// it. Terminer undoes any start-up change, removes the effect and returns it to the pool.
        /// </summary>
        private void UpdateEffetTemp(GameTime gameTime)
        {
            for (int i = 0; i < listEffetTempActif.Count; i++)
            {
                effetTempTest = listEffetTempActif[i];
                // The effect's own Update runs before its state and faitEffet are read below.
                effetTempTest.Update(gameTime);
                switch (effetTempTest.etat)
                {
                    case EtatEffetTemp.Debut:
                        switch (effetTempTest.type)
                        {
                            case TypeEffetTemp.Stunt:
                                break;
                            // Slows by a fraction of current speed. With speed 3 and Valeur 0.4,
                            // speed becomes 1.8, and the old 3 is kept in speedTemp for the end
                            // phase.
                            case TypeEffetTemp.Gelle:
                                effetTempTest.etat = EtatEffetTemp.EnCours;
                                speedTemp = speed;
                                speed -= speed * effetTempTest.Valeur;
                                teinteEffetTemp = Color.LightBlue;
                                break;
                            case TypeEffetTemp.Ralenti:
                                break;
                            // Burn and heal need no start-up and go straight to EnCours.
                            case TypeEffetTemp.Brulure:
                                effetTempTest.etat = EtatEffetTemp.EnCours;
                                break;
                            case TypeEffetTemp.Soin:
                                effetTempTest.etat = EtatEffetTemp.EnCours;
                                break;
                            case TypeEffetTemp.Bleed:
                                break;
                            case TypeEffetTemp.BonusHeadShot:
                                break;
                            case TypeEffetTemp.BonusVitesseAttack:
                                break;
                            // Poison starts with a light green tint, which the running phase
                            // replaces with green.
                            case TypeEffetTemp.Poison:
                                teinteEffetTemp = Color.LightGreen;
                                effetTempTest.etat = EtatEffetTemp.EnCours;
                                break;
                            case TypeEffetTemp.Aucun:
                                break;
                        }
                        break;
                    case EtatEffetTemp.EnCours:

                        switch (effetTempTest.type)
                        {
                            case TypeEffetTemp.Stunt:
                                break;
                            // Reapplied each frame because a poison ending sets the tint back to
                            // White while the freeze is still running.
                            case TypeEffetTemp.Gelle:
                                if (teinteEffetTemp != Color.LightBlue)
                                    teinteEffetTemp = Color.LightBlue;
                                break;
                            case TypeEffetTemp.Ralenti:
                                break;
                            // Burn damage is truncated and bypasses armour and the one-point
                            // minimum: Valeur 2.7 removes 2 health, and a value below 1 removes
                            // nothing.
                            case TypeEffetTemp.Brulure:
                                if (effetTempTest.faitEffet)
                                {
                                    Vie -= (int)effetTempTest.Valeur;
                                    effetTempTest.faitEffet = false;
                                }
                                break;
                            // A heal tick goes through the Vie setter, so it stops at VieMAximum.
                            // A Valeur of 6 on 207 of 210 health gives 210.
                            case TypeEffetTemp.Soin:
                                if (effetTempTest.faitEffet)
                                {
                                    Vie += (int)effetTempTest.Valeur;
                                    effetTempTest.faitEffet = false;
                                }
                                break;
                            case TypeEffetTemp.Bleed:
                                break;
                            case TypeEffetTemp.BonusHeadShot:
                                break;
                            case TypeEffetTemp.BonusVitesseAttack:
                                break;
                            case TypeEffetTemp.Poison:
                                if (teinteEffetTemp != Color.Green)
                                    teinteEffetTemp = Color.Green;
                                // Each poison tick goes through the float RecoitDegat, without
                                // armour, then interrupts the character.
                                if (effetTempTest.faitEffet)
                                {
                                    RecoitDegat(effetTempTest.Valeur);
                                    effetTempTest.faitEffet = false;
                                    // The hit animation replaces the current one unless the
                                    // character is spinning in Tornade or casting. Either way
                                    // disponible is cleared, so the tick cancels movement and new
                                    // actions.
                                    if (etat != EtatPersonnage.Tornade && etat != EtatPersonnage.Cast)
                                    {
                                        etat = EtatPersonnage.Toucher;
                                        gestionaireAnimation.ChangerAnimation();
                                    }
                                    disponible = false;
                                }
                                break;
                            case TypeEffetTemp.Aucun:
                                break;
                        }
                        break;
                    // End phase: undo the start-up changes of this type before the effect leaves
                    // the list.
                    case EtatEffetTemp.Terminer:

                        switch (effetTempTest.type)
                        {
                            case TypeEffetTemp.Stunt:
                                break;
                            case TypeEffetTemp.Gelle:
                                // Restores the speed saved when the freeze began. With the 1.8
                                // example above, speed returns to 3.
                                speed = speedTemp;
                                teinteEffetTemp = Color.White;
                                break;
                            case TypeEffetTemp.Ralenti:
                                break;
                            case TypeEffetTemp.Brulure:
                                break;
                            case TypeEffetTemp.Soin:
                                break;
                            case TypeEffetTemp.Bleed:
                                break;
                            case TypeEffetTemp.BonusHeadShot:
                                break;
                            case TypeEffetTemp.BonusVitesseAttack:
                                break;
                            case TypeEffetTemp.Poison:
                                teinteEffetTemp = Color.White;
                                break;
                            case TypeEffetTemp.Aucun:
                                break;
                        }
                        // The removal shifts later entries down by one. Stepping the index back
                        // keeps the next effect from being skipped, and the returned effect goes
                        // back to the shared pool.
                        listEffetTempActif.Remove(effetTempTest);
                        Monde.objectPool.ReturnEffetTemp(effetTempTest);
                        i--;
                        break;
                }
                // Stops after the effect that killed the character. Effects not yet visited wait
                // until the character is live again.
                if (etat == EtatPersonnage.Meurt)
                    return;
            }
        }
        #endregion  
        /// <summary>
        /// Handles the d-pad consumables. With the left trigger held, the d-pad places scrolls, but
        /// only in the zone where monsters are currently deployed. Without it, up drinks a heal
        /// potion, right drinks a cooldown potion and left drinks a small heal potion; down is left
        /// to UpdateMort. While a scroll is being placed, only the placer runs and the character
        /// stays busy.
        /// </summary>
        private void UpdatePotionPlaceurParcho(GameTime gameTime)
        {
            if (etat != EtatPersonnage.PlaceParcho)
            {

                // The trigger is read as a held button from the raw gamepad state, while each
                // d-pad direction goes through HasBeenPressed and so acts once per press.
                if (GamePad.GetState(player.playerIndex).IsButtonDown(Buttons.LeftTrigger))
                {
                    player.interfaceJoueur.AfficherParcho = true;
                    // A scroll is allowed only when the current zone matches the deployer's active
                    // crystal zone; the other three directions below use the same test.
                    if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadUp, player.playerIndex) && player.zoneCourante == Monde.deployeurDeMonstre.zoneCrystalCourrante)
                    {
                        if (nbParchoCactus > 0)
                        {
                            // Starts placement through placeurParcho and locks the character. With
                            // no scroll of that kind left, an error sound plays instead.
                            placeurParcho.PlacerParcho(TypeParcho.Cactus);
                            etat = EtatPersonnage.PlaceParcho;
                            disponible = false;
                        }
                        else
                            Monde.soundEffectPlayer.PlayError();
                    }
                    if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadRight, player.playerIndex) && player.zoneCourante == Monde.deployeurDeMonstre.zoneCrystalCourrante)
                    {
                        if (nbParchoTronc > 0)
                        {
                            placeurParcho.PlacerParcho(TypeParcho.Tronc);
                            etat = EtatPersonnage.PlaceParcho;
                            disponible = false;
                        }
                        else
                            Monde.soundEffectPlayer.PlayError();
                    }
                    if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadDown, player.playerIndex) && player.zoneCourante == Monde.deployeurDeMonstre.zoneCrystalCourrante)
                    {
                        if (nbParchoBaril > 0)
                        {
                            placeurParcho.PlacerParcho(TypeParcho.Baril);
                            etat = EtatPersonnage.PlaceParcho;
                            disponible = false;
                        }
                        else
                            Monde.soundEffectPlayer.PlayError();
                    }
                    if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadLeft, player.playerIndex) && player.zoneCourante == Monde.deployeurDeMonstre.zoneCrystalCourrante)
                    {
                        if (nbParchoColonne > 0)
                        {
                            placeurParcho.PlacerParcho(TypeParcho.Colonne);
                            etat = EtatPersonnage.PlaceParcho;
                            disponible = false;
                        }
                        else
                            Monde.soundEffectPlayer.PlayError();
                    }
                }
                else
                {
                    // The scroll panel hides as soon as the trigger is released.
                    player.interfaceJoueur.AfficherParcho = false;
                    if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadUp, player.playerIndex))
                    {
                        if (nbPotionSoin > 0)
                        {
                            // The potion is used before the effect is built. A pooled Soin effect
                            // is loaded with 5 s and 0.05 s timings and a value of 6, then added
                            // through AjouterEffetTemp, so it can run alongside other heals.
                            nbPotionSoin--;                            
                                effetTempTest = Monde.objectPool.GetEffetTemp();
                                effetTempTest.Load(TypeEffetTemp.Soin, TimeSpan.FromSeconds(5), TimeSpan.FromSeconds(0.05), 6);
                                AjouterEffetTemp(effetTempTest);
                                Monde.soundEffectPlayer.PlayPotionDrink();
                        }
                        else
                             Monde.soundEffectPlayer.PlayError();
                    }
                    // Right on the d-pad uses a cooldown potion, which cuts every running skill
                    // cooldown; with none left, an error sound plays.
                    if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadRight, player.playerIndex))
                    {
                        if (nbPotionStopCoolDown > 0)
                        {
                            nbPotionStopCoolDown--;
                        DrinkPotionStopCoolDown();
                        Monde.soundEffectPlayer.PlayPotionDrink();
                        }
                            else
                                Monde.soundEffectPlayer.PlayError();
                    }
                    // Same as the large potion but with a value of 3 per tick.
                    if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadLeft, player.playerIndex))
                    {
                        if (nbPetitePotionSoin > 0)
                        {
                            nbPetitePotionSoin--;
                            effetTempTest = Monde.objectPool.GetEffetTemp();
                            effetTempTest.Load(TypeEffetTemp.Soin, TimeSpan.FromSeconds(5), TimeSpan.FromSeconds(0.05), 3);
                            AjouterEffetTemp(effetTempTest);
                            Monde.soundEffectPlayer.PlayPotionDrink();
                        }
                        else
                            Monde.soundEffectPlayer.PlayError();
                    }
                }
            }
            else
            {
                // While placing, the placer updates and disponible stays false every frame.
                placeurParcho.Update(gameTime);
                disponible = false;
            }
        }

        /// <summary>
        /// Moves the cooldown start of each of the class's four skills that is on cooldown 10
        /// seconds earlier, so a skill timed from that start finishes 10 seconds sooner. With a
        /// 30-second cooldown started 5 seconds ago, it then looks 15 seconds old and has 15
        /// seconds left. Skills not on cooldown are left untouched.
        /// </summary>
        public void DrinkPotionStopCoolDown()
        {
            switch (type)
            {
                case TypePerso.Archer:
                    if (multifleche.coolDown)
                    {
                        multifleche.debutTempCoolDown -= TimeSpan.FromSeconds(10);
                    }
                    if (cercleDeFleche.coolDown)
                    {
                        cercleDeFleche.debutTempCoolDown -= TimeSpan.FromSeconds(10);
                    }
                    if (flecheGlace.coolDown)
                    {
                        flecheGlace.debutTempCoolDown -= TimeSpan.FromSeconds(10);
                    }
                    if (flecheFeux.coolDown)
                    {
                        flecheFeux.debutTempCoolDown -= TimeSpan.FromSeconds(10);
                    }
                    break;
                case TypePerso.Guerrier:
                    if (encouragement.coolDown)
                    {
                        encouragement.debutTempCoolDown -= TimeSpan.FromSeconds(10);
                    }
                    if (protection.coolDown)
                    {
                        protection.debutTempCoolDown -= TimeSpan.FromSeconds(10);
                    }
                    if (tornade.coolDown)
                    {
                        tornade.debutTempCoolDown -= TimeSpan.FromSeconds(10);
                    }
                    if (tremblement.coolDown)
                    {
                        tremblement.debutTempCoolDown -= TimeSpan.FromSeconds(10);
                    }
                    break;
                case TypePerso.Mage:
                    if (lanceurBouleEnergie.coolDown)
                    {
                       lanceurBouleEnergie.debutTempCoolDown -= TimeSpan.FromSeconds(10);
                    }
                    if (soin.coolDown)
                    {
                       soin.debutTempCoolDown -= TimeSpan.FromSeconds(10);
                    }
                    if (cure.coolDown)
                    {
                       cure.debutTempCoolDown -= TimeSpan.FromSeconds(10);
                    }
                    if (bouleExplosive.coolDown)
                    {
                       bouleExplosive.debutTempCoolDown -= TimeSpan.FromSeconds(10);
                    }
                    break;
            }
        }

        /// <summary>
        /// When false, Update skips the potion and scroll handling entirely.
        /// </summary>
        public bool dPadDisponible = true;
        /// <summary>
        /// Set from outside when a button press was used for something else. While true, the class
        /// attack update is skipped. Update clears it at the end of every frame that does not
        /// return early.
        /// </summary>
        public bool ButtonIntercepted = false;

        /// <summary>
        /// Every gold drop is advanced each frame, whatever its zone or state.
        /// </summary>
        private void UpdateOrSol(GameTime gameTime)
        {
            for (int i = 0; i < listOrSol.Count;i++ )
            {
                listOrSol[i].Update(gameTime);
            }
        }

        /// <summary>
        /// Scratch references reused by the pickup, stone and cleanup loops.
        /// </summary>
        Item itemTest;
        Or orTest;
        Livre livreTest;
        UpgradeStone upgradeStoneTest;
        int intTest;

#region collision
        /// <summary>
        /// Gold is collected by overlap alone. The left shoulder button then collects, in one
        /// press, every upgrade stone, item and book in the current zone that overlaps the sprite
        /// box.
        /// </summary>
        private void UpdateItemSolRamasse(GameTime gameTime)
        {            
            for (int i = 0; i < listOrSol.Count; i++)
            {
                orTest = listOrSol[i];
                // Only gold lying on the ground, in the state Sol, in the current zone can be
                // collected.
                if (orTest.etat == EtatOr.Sol && orTest.zoneSol == player.zoneCourante)
                {
                    if (this.rectangle.Intersects(orTest.rectangle))
                    {
                        // Shows the amount as floating text at the drop position, stamped with the
                        // current game time, before adding it to OrTotal.
                        this.player.ActiverAfficheurOr(Utils.GetStringChiffre(orTest.valeur), gameTime.TotalGameTime, orTest.position);
                        OrTotal += orTest.valeur;
                        // After removal the gold goes back to the pool, and the index steps back
                        // so the next drop is not skipped.
                        listOrSol.Remove(orTest);
                        Monde.soundEffectPlayer.PlayOrDrop();
                        Monde.objectPool.ReturnOr(orTest);
                        i--;
                    }
                }
            }
            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.LeftShoulder, player.playerIndex))
            {
                for (int i = 0; i < listUpgradeStoneSol.Count; i++)
                {
                    upgradeStoneTest = listUpgradeStoneSol[i];
                    if (upgradeStoneTest.InUse && upgradeStoneTest.zoneSol == player.zoneCourante)
                    {
                        if (upgradeStoneTest.rectangle.Intersects(this.rectangle))
                        {
                            // Each stone grants one upgrade point. Dispose releases it, but it
                            // stays in the list and is reused through its InUse flag.
                            player.UpgradeStatus.NbPointUpgrade++;
                            upgradeStoneTest.Dispose();                            
                        }
                    }
                }
                for (int i = 0; i < listItemSol.Count; i++)
                {
                    itemTest = listItemSol[i];
                    if (itemTest.zoneSol == player.zoneCourante)
                    {
                        if (itemTest.rectangle.Intersects(this.rectangle))
                        {
                            // Items move into the inventory itself rather than back to a pool, and
                            // the index steps back after the removal.
                            itemInventaire.Add(itemTest);
                            listItemSol.Remove(itemTest);
                            i--;
                        }
                    }
                }
                for (int i = 0; i < listLivreSol.Count; i++)
                {
                    livreTest = listLivreSol[i];
                    if (livreTest.zoneSol == player.zoneCourante)
                    {
                        if (livreTest.rectangle.Intersects(this.rectangle))
                        {
                            // The book type decides which point counter grows. The book is then
                            // returned to the pool.
                            switch (livreTest.type)
                            {
                                case TypeLivre.StatBase:
                                    nbPointStatPrincipal++;
                                    break;
                                case TypeLivre.StatAtt:
                                    nbPointStatAtt++;
                                    break;
                                case TypeLivre.Competance:
                                    nbPointCompetance++;
                                    break;
                            }
                            listLivreSol.Remove(livreTest);
                            Monde.objectPool.ReturnLivre(livreTest);
                            i--;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// détecte la collision en fonction de la zone
        /// </summary>
        private void UpdateCollision()
        {
            // One case per zone, each reading that zone's own map.
            switch (player.zoneCourante)
            {
                case NomZone.Ville:
                    while (Monde.Ville.map.detectCollision(rectangleCollision))
                    {
                        // Opposite of the facing: Nord pushes down, Est pushes left, and diagonals
                        // move both axes. Aucune does not move the character.
                        switch (direction)
                        {
                            case Direction.Nord:
                                position.Y += 1f;
                                break;
                            case Direction.Sud:
                                position.Y -= 1f;
                                break;
                            case Direction.Est:
                                position.X -= 1f;
                                break;
                            case Direction.Ouest:
                                position.X += 1f;
                                break;
                            case Direction.NordEst:
                                position.Y += 1f;
                                position.X -= 1f;
                                break;
                            case Direction.NordOuest:
                                position.Y += 1f;
                                position.X += 1f;
                                break;
                            case Direction.SudOuest:
                                position.Y -= 1f;
                                position.X += 1f;
                                break;
                            case Direction.SudEst:
                                position.Y -= 1f;
                                position.X -= 1f;
                                break;
                            case Direction.Aucune:
                                break;
                        }
                        // The box must be rebuilt after each step, because detectCollision reads
                        // rectangleCollision and not position.
                        rectangleCollision.X = (int)position.X + 32;
                        rectangleCollision.Y = (int)position.Y + 57;
                    }
                    break;
                // Same push-back against the inn map.
                case NomZone.Auberge:
                    while (Monde.Auberge.map.detectCollision(rectangleCollision))
                    {
                        switch (direction)
                        {
                            case Direction.Nord:
                                position.Y += 1f;
                                break;
                            case Direction.Sud:
                                position.Y -= 1f;
                                break;
                            case Direction.Est:
                                position.X -= 1f;
                                break;
                            case Direction.Ouest:
                                position.X += 1f;
                                break;
                            case Direction.NordEst:
                                position.Y += 1f;
                                position.X -= 1f;
                                break;
                            case Direction.NordOuest:
                                position.Y += 1f;
                                position.X += 1f;
                                break;
                            case Direction.SudOuest:
                                position.Y -= 1f;
                                position.X += 1f;
                                break;
                            case Direction.SudEst:
                                position.Y -= 1f;
                                position.X -= 1f;
                                break;
                            case Direction.Aucune:
                                break;
                        }
                        rectangleCollision.X = (int)position.X + 32;
                        rectangleCollision.Y = (int)position.Y + 57;
                    }
                    break;
                // Same push-back against the forge map.
                case NomZone.Forge:
                    while (Monde.Forge.map.detectCollision(rectangleCollision))
                    {
                        switch (direction)
                        {
                            case Direction.Nord:
                                position.Y += 1f;
                                break;
                            case Direction.Sud:
                                position.Y -= 1f;
                                break;
                            case Direction.Est:
                                position.X -= 1f;
                                break;
                            case Direction.Ouest:
                                position.X += 1f;
                                break;
                            case Direction.NordEst:
                                position.Y += 1f;
                                position.X -= 1f;
                                break;
                            case Direction.NordOuest:
                                position.Y += 1f;
                                position.X += 1f;
                                break;
                            case Direction.SudOuest:
                                position.Y -= 1f;
                                position.X += 1f;
                                break;
                            case Direction.SudEst:
                                position.Y -= 1f;
                                position.X -= 1f;
                                break;
                            case Direction.Aucune:
                                break;
                        }
                        rectangleCollision.X = (int)position.X + 32;
                        rectangleCollision.Y = (int)position.Y + 57;
                    }
                    break;
                // Same push-back against the upgrade house map.
                case NomZone.UpgradeHouse:
                    while (Monde.UpgradeHouse.map.detectCollision(rectangleCollision))
                    {
                        switch (direction)
                        {
                            case Direction.Nord:
                                position.Y += 1f;
                                break;
                            case Direction.Sud:
                                position.Y -= 1f;
                                break;
                            case Direction.Est:
                                position.X -= 1f;
                                break;
                            case Direction.Ouest:
                                position.X += 1f;
                                break;
                            case Direction.NordEst:
                                position.Y += 1f;
                                position.X -= 1f;
                                break;
                            case Direction.NordOuest:
                                position.Y += 1f;
                                position.X += 1f;
                                break;
                            case Direction.SudOuest:
                                position.Y -= 1f;
                                position.X += 1f;
                                break;
                            case Direction.SudEst:
                                position.Y -= 1f;
                                position.X -= 1f;
                                break;
                            case Direction.Aucune:
                                break;
                        }
                        rectangleCollision.X = (int)position.X + 32;
                        rectangleCollision.Y = (int)position.Y + 57;
                    }
                    break;
                // The four crystal zones repeat the push-back with their own maps.
                case NomZone.CrystalZone1:
                    while (Monde.CrystalZone1.map.detectCollision(rectangleCollision))
                    {
                        switch (direction)
                        {
                            case Direction.Nord:
                                position.Y += 1f;
                                break;
                            case Direction.Sud:
                                position.Y -= 1f;
                                break;
                            case Direction.Est:
                                position.X -= 1f;
                                break;
                            case Direction.Ouest:
                                position.X += 1f;
                                break;
                            case Direction.NordEst:
                                position.Y += 1f;
                                position.X -= 1f;
                                break;
                            case Direction.NordOuest:
                                position.Y += 1f;
                                position.X += 1f;
                                break;
                            case Direction.SudOuest:
                                position.Y -= 1f;
                                position.X += 1f;
                                break;
                            case Direction.SudEst:
                                position.Y -= 1f;
                                position.X -= 1f;
                                break;
                            case Direction.Aucune:
                                break;
                        }
                        rectangleCollision.X = (int)position.X + 32;
                        rectangleCollision.Y = (int)position.Y + 57;
                    }
                    break;
                case NomZone.CrystalZone2:
                    while (Monde.CrystalZone2.map.detectCollision(rectangleCollision))
                    {
                        switch (direction)
                        {
                            case Direction.Nord:
                                position.Y += 1f;
                                break;
                            case Direction.Sud:
                                position.Y -= 1f;
                                break;
                            case Direction.Est:
                                position.X -= 1f;
                                break;
                            case Direction.Ouest:
                                position.X += 1f;
                                break;
                            case Direction.NordEst:
                                position.Y += 1f;
                                position.X -= 1f;
                                break;
                            case Direction.NordOuest:
                                position.Y += 1f;
                                position.X += 1f;
                                break;
                            case Direction.SudOuest:
                                position.Y -= 1f;
                                position.X += 1f;
                                break;
                            case Direction.SudEst:
                                position.Y -= 1f;
                                position.X -= 1f;
                                break;
                            case Direction.Aucune:
                                break;
                        }
                        rectangleCollision.X = (int)position.X + 32;
                        rectangleCollision.Y = (int)position.Y + 57;
                    }
                    break;
                case NomZone.CrystalZone3:
                    while (Monde.CrystalZone3.map.detectCollision(rectangleCollision))
                    {
                        switch (direction)
                        {
                            case Direction.Nord:
                                position.Y += 1f;
                                break;
                            case Direction.Sud:
                                position.Y -= 1f;
                                break;
                            case Direction.Est:
                                position.X -= 1f;
                                break;
                            case Direction.Ouest:
                                position.X += 1f;
                                break;
                            case Direction.NordEst:
                                position.Y += 1f;
                                position.X -= 1f;
                                break;
                            case Direction.NordOuest:
                                position.Y += 1f;
                                position.X += 1f;
                                break;
                            case Direction.SudOuest:
                                position.Y -= 1f;
                                position.X += 1f;
                                break;
                            case Direction.SudEst:
                                position.Y -= 1f;
                                position.X -= 1f;
                                break;
                            case Direction.Aucune:
                                break;
                        }
                        rectangleCollision.X = (int)position.X + 32;
                        rectangleCollision.Y = (int)position.Y + 57;
                    }
                    break;
                case NomZone.CrystalZone4:
                    while (Monde.CrystalZone4.map.detectCollision(rectangleCollision))
                    {
                        switch (direction)
                        {
                            case Direction.Nord:
                                position.Y += 1f;
                                break;
                            case Direction.Sud:
                                position.Y -= 1f;
                                break;
                            case Direction.Est:
                                position.X -= 1f;
                                break;
                            case Direction.Ouest:
                                position.X += 1f;
                                break;
                            case Direction.NordEst:
                                position.Y += 1f;
                                position.X -= 1f;
                                break;
                            case Direction.NordOuest:
                                position.Y += 1f;
                                position.X += 1f;
                                break;
                            case Direction.SudOuest:
                                position.Y -= 1f;
                                position.X += 1f;
                                break;
                            case Direction.SudEst:
                                position.Y -= 1f;
                                position.X -= 1f;
                                break;
                            case Direction.Aucune:
                                break;
                        }
                        rectangleCollision.X = (int)position.X + 32;
                        rectangleCollision.Y = (int)position.Y + 57;
                    }
                    break;
                // The ten intermediate zones repeat the push-back with their own maps.
                case NomZone.IntermedZone1:
                    while (Monde.IntermedZone1.map.detectCollision(rectangleCollision))
                    {
                        switch (direction)
                        {
                            case Direction.Nord:
                                position.Y += 1f;
                                break;
                            case Direction.Sud:
                                position.Y -= 1f;
                                break;
                            case Direction.Est:
                                position.X -= 1f;
                                break;
                            case Direction.Ouest:
                                position.X += 1f;
                                break;
                            case Direction.NordEst:
                                position.Y += 1f;
                                position.X -= 1f;
                                break;
                            case Direction.NordOuest:
                                position.Y += 1f;
                                position.X += 1f;
                                break;
                            case Direction.SudOuest:
                                position.Y -= 1f;
                                position.X += 1f;
                                break;
                            case Direction.SudEst:
                                position.Y -= 1f;
                                position.X -= 1f;
                                break;
                            case Direction.Aucune:
                                break;
                        }
                        rectangleCollision.X = (int)position.X + 32;
                        rectangleCollision.Y = (int)position.Y + 57;
                    }
                    break;
                case NomZone.IntermedZone2:
                    while (Monde.IntermedZone2.map.detectCollision(rectangleCollision))
                    {
                        switch (direction)
                        {
                            case Direction.Nord:
                                position.Y += 1f;
                                break;
                            case Direction.Sud:
                                position.Y -= 1f;
                                break;
                            case Direction.Est:
                                position.X -= 1f;
                                break;
                            case Direction.Ouest:
                                position.X += 1f;
                                break;
                            case Direction.NordEst:
                                position.Y += 1f;
                                position.X -= 1f;
                                break;
                            case Direction.NordOuest:
                                position.Y += 1f;
                                position.X += 1f;
                                break;
                            case Direction.SudOuest:
                                position.Y -= 1f;
                                position.X += 1f;
                                break;
                            case Direction.SudEst:
                                position.Y -= 1f;
                                position.X -= 1f;
                                break;
                            case Direction.Aucune:
                                break;
                        }
                        rectangleCollision.X = (int)position.X + 32;
                        rectangleCollision.Y = (int)position.Y + 57;
                    }
                    break;
                case NomZone.IntermedZone3:
                    while (Monde.IntermedZone3.map.detectCollision(rectangleCollision))
                    {
                        switch (direction)
                        {
                            case Direction.Nord:
                                position.Y += 1f;
                                break;
                            case Direction.Sud:
                                position.Y -= 1f;
                                break;
                            case Direction.Est:
                                position.X -= 1f;
                                break;
                            case Direction.Ouest:
                                position.X += 1f;
                                break;
                            case Direction.NordEst:
                                position.Y += 1f;
                                position.X -= 1f;
                                break;
                            case Direction.NordOuest:
                                position.Y += 1f;
                                position.X += 1f;
                                break;
                            case Direction.SudOuest:
                                position.Y -= 1f;
                                position.X += 1f;
                                break;
                            case Direction.SudEst:
                                position.Y -= 1f;
                                position.X -= 1f;
                                break;
                            case Direction.Aucune:
                                break;
                        }
                        rectangleCollision.X = (int)position.X + 32;
                        rectangleCollision.Y = (int)position.Y + 57;
                    }
                    break;
                case NomZone.IntermedZone4:
                    while (Monde.IntermedZone4.map.detectCollision(rectangleCollision))
                    {
                        switch (direction)
                        {
                            case Direction.Nord:
                                position.Y += 1f;
                                break;
                            case Direction.Sud:
                                position.Y -= 1f;
                                break;
                            case Direction.Est:
                                position.X -= 1f;
                                break;
                            case Direction.Ouest:
                                position.X += 1f;
                                break;
                            case Direction.NordEst:
                                position.Y += 1f;
                                position.X -= 1f;
                                break;
                            case Direction.NordOuest:
                                position.Y += 1f;
                                position.X += 1f;
                                break;
                            case Direction.SudOuest:
                                position.Y -= 1f;
                                position.X += 1f;
                                break;
                            case Direction.SudEst:
                                position.Y -= 1f;
                                position.X -= 1f;
                                break;
                            case Direction.Aucune:
                                break;
                        }
                        rectangleCollision.X = (int)position.X + 32;
                        rectangleCollision.Y = (int)position.Y + 57;
                    }
                    break;
                case NomZone.IntermedZone5:
                    while (Monde.IntermedZone5.map.detectCollision(rectangleCollision))
                    {
                        switch (direction)
                        {
                            case Direction.Nord:
                                position.Y += 1f;
                                break;
                            case Direction.Sud:
                                position.Y -= 1f;
                                break;
                            case Direction.Est:
                                position.X -= 1f;
                                break;
                            case Direction.Ouest:
                                position.X += 1f;
                                break;
                            case Direction.NordEst:
                                position.Y += 1f;
                                position.X -= 1f;
                                break;
                            case Direction.NordOuest:
                                position.Y += 1f;
                                position.X += 1f;
                                break;
                            case Direction.SudOuest:
                                position.Y -= 1f;
                                position.X += 1f;
                                break;
                            case Direction.SudEst:
                                position.Y -= 1f;
                                position.X -= 1f;
                                break;
                            case Direction.Aucune:
                                break;
                        }
                        rectangleCollision.X = (int)position.X + 32;
                        rectangleCollision.Y = (int)position.Y + 57;
                    }
                    break;
                case NomZone.IntermedZone6:
                    while (Monde.IntermedZone6.map.detectCollision(rectangleCollision))
                    {
                        switch (direction)
                        {
                            case Direction.Nord:
                                position.Y += 1f;
                                break;
                            case Direction.Sud:
                                position.Y -= 1f;
                                break;
                            case Direction.Est:
                                position.X -= 1f;
                                break;
                            case Direction.Ouest:
                                position.X += 1f;
                                break;
                            case Direction.NordEst:
                                position.Y += 1f;
                                position.X -= 1f;
                                break;
                            case Direction.NordOuest:
                                position.Y += 1f;
                                position.X += 1f;
                                break;
                            case Direction.SudOuest:
                                position.Y -= 1f;
                                position.X += 1f;
                                break;
                            case Direction.SudEst:
                                position.Y -= 1f;
                                position.X -= 1f;
                                break;
                            case Direction.Aucune:
                                break;
                        }
                        rectangleCollision.X = (int)position.X + 32;
                        rectangleCollision.Y = (int)position.Y + 57;
                    }
                    break;
                case NomZone.IntermedZone7:
                    while (Monde.IntermedZone7.map.detectCollision(rectangleCollision))
                    {
                        switch (direction)
                        {
                            case Direction.Nord:
                                position.Y += 1f;
                                break;
                            case Direction.Sud:
                                position.Y -= 1f;
                                break;
                            case Direction.Est:
                                position.X -= 1f;
                                break;
                            case Direction.Ouest:
                                position.X += 1f;
                                break;
                            case Direction.NordEst:
                                position.Y += 1f;
                                position.X -= 1f;
                                break;
                            case Direction.NordOuest:
                                position.Y += 1f;
                                position.X += 1f;
                                break;
                            case Direction.SudOuest:
                                position.Y -= 1f;
                                position.X += 1f;
                                break;
                            case Direction.SudEst:
                                position.Y -= 1f;
                                position.X -= 1f;
                                break;
                            case Direction.Aucune:
                                break;
                        }
                        rectangleCollision.X = (int)position.X + 32;
                        rectangleCollision.Y = (int)position.Y + 57;
                    }
                    break;
                case NomZone.IntermedZone8:
                    while (Monde.IntermedZone8.map.detectCollision(rectangleCollision))
                    {
                        switch (direction)
                        {
                            case Direction.Nord:
                                position.Y += 1f;
                                break;
                            case Direction.Sud:
                                position.Y -= 1f;
                                break;
                            case Direction.Est:
                                position.X -= 1f;
                                break;
                            case Direction.Ouest:
                                position.X += 1f;
                                break;
                            case Direction.NordEst:
                                position.Y += 1f;
                                position.X -= 1f;
                                break;
                            case Direction.NordOuest:
                                position.Y += 1f;
                                position.X += 1f;
                                break;
                            case Direction.SudOuest:
                                position.Y -= 1f;
                                position.X += 1f;
                                break;
                            case Direction.SudEst:
                                position.Y -= 1f;
                                position.X -= 1f;
                                break;
                            case Direction.Aucune:
                                break;
                        }
                        rectangleCollision.X = (int)position.X + 32;
                        rectangleCollision.Y = (int)position.Y + 57;
                    }
                    break;
                case NomZone.IntermedZone9:
                    while (Monde.IntermedZone9.map.detectCollision(rectangleCollision))
                    {
                        switch (direction)
                        {
                            case Direction.Nord:
                                position.Y += 1f;
                                break;
                            case Direction.Sud:
                                position.Y -= 1f;
                                break;
                            case Direction.Est:
                                position.X -= 1f;
                                break;
                            case Direction.Ouest:
                                position.X += 1f;
                                break;
                            case Direction.NordEst:
                                position.Y += 1f;
                                position.X -= 1f;
                                break;
                            case Direction.NordOuest:
                                position.Y += 1f;
                                position.X += 1f;
                                break;
                            case Direction.SudOuest:
                                position.Y -= 1f;
                                position.X += 1f;
                                break;
                            case Direction.SudEst:
                                position.Y -= 1f;
                                position.X -= 1f;
                                break;
                            case Direction.Aucune:
                                break;
                        }
                        rectangleCollision.X = (int)position.X + 32;
                        rectangleCollision.Y = (int)position.Y + 57;
                    }
                    break;
                case NomZone.IntermedZone10:
                    while (Monde.IntermedZone10.map.detectCollision(rectangleCollision))
                    {
                        switch (direction)
                        {
                            case Direction.Nord:
                                position.Y += 1f;
                                break;
                            case Direction.Sud:
                                position.Y -= 1f;
                                break;
                            case Direction.Est:
                                position.X -= 1f;
                                break;
                            case Direction.Ouest:
                                position.X += 1f;
                                break;
                            case Direction.NordEst:
                                position.Y += 1f;
                                position.X -= 1f;
                                break;
                            case Direction.NordOuest:
                                position.Y += 1f;
                                position.X += 1f;
                                break;
                            case Direction.SudOuest:
                                position.Y -= 1f;
                                position.X += 1f;
                                break;
                            case Direction.SudEst:
                                position.Y -= 1f;
                                position.X -= 1f;
                                break;
                            case Direction.Aucune:
                                break;
                        }
                        rectangleCollision.X = (int)position.X + 32;
                        rectangleCollision.Y = (int)position.Y + 57;
                    }
                    break;
            }
        }
#endregion

        /// <summary>
        /// lorsqu'on gagne ou on perd le jeu reset la list d'item dépop
        /// </summary>
        public void ViderItemSol()
        {
            // Every ground item goes back to the pool. The index steps back after each removal, so
            // the list empties from the front. Books and upgrade stones are left untouched.
            for (int i = 0; i < listItemSol.Count; i++)
            {
                itemTest = listItemSol[i];

                listItemSol.Remove(itemTest);
                Monde.objectPool.ReturnItem(itemTest);
                // decrement our iterator because we removed an element and elements will be shifting
                i--;
            }
            // Gold is emptied and returned to the pool the same way.
            for (int i = 0; i < listOrSol.Count; i++)
            {
                orTest = listOrSol[i];

                listOrSol.Remove(orTest);
                Monde.objectPool.ReturnOr(orTest);
                // decrement our iterator because we removed an element and elements will be shifting
                i--;
            }
        }
        #endregion
        #region draw
        /// <summary>
        /// Reused screen position, so Draw allocates no vector each frame.
        /// </summary>
        private Vector2 vectorTest = new Vector2();
        /// <summary>
        /// Draws the teleport bar while teleporting, then the class's skill overlays, then the
        /// body. The body sheet is chosen from the class and etat, with the current tint and depth.
        /// States without a case for a class, such as an archer in Attack, draw no body that frame.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Point _positionEcran, float scale)
        {
            if (player.teleport)
            {
                // The bar is given the teleport time in milliseconds and pointCentrale, and it
                // scales and places itself.
                barreTeleport.Draw(spriteBatch, player.TempsTeleport.TotalMilliseconds, pointCentrale, _positionEcran, scale);
            }
            // World to screen: scale the position, subtract the camera and round to whole pixels.
            // Position 100.4 at scale 2 with the camera at 150 gives round(200.8 − 150) = 51.
            vectorTest.X = (float)Math.Round(position.X * scale - _positionEcran.X);
            vectorTest.Y = (float)Math.Round(position.Y * scale - _positionEcran.Y);
            switch (type)
            {
                case TypePerso.Archer:
                    // The overlays receive only the camera position and not the scale.
                    DrawArcher(spriteBatch, _positionEcran);
                    switch (etat)
                    {
                        case EtatPersonnage.Attack:
                            break;
                        case EtatPersonnage.Marche:
                            spriteBatch.Draw(GestionnaireTexture.SheetArcherMarche, vectorTest, sourceRectangle, teinteEffetTemp, 0f, new Vector2(0, 0), scale, SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatPersonnage.PretCombat:
                            break;
                        case EtatPersonnage.Attente:
                            spriteBatch.Draw(GestionnaireTexture.SheetArcherPause, vectorTest, sourceRectangle, teinteEffetTemp, 0f, new Vector2(0, 0), scale, SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatPersonnage.Course:
                            break;
                        case EtatPersonnage.Tir:
                            spriteBatch.Draw(GestionnaireTexture.SheetArcherTir, vectorTest, sourceRectangle, teinteEffetTemp, 0f, new Vector2(0, 0), scale, SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatPersonnage.Arreter:
                            break;
                        case EtatPersonnage.Toucher:
                            spriteBatch.Draw(GestionnaireTexture.SheetArcherToucher, vectorTest, sourceRectangle, teinteEffetTemp, 0f, new Vector2(0, 0), scale, SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatPersonnage.Apparait:
                            break;
                        case EtatPersonnage.Meurt:
                            // These sheets are drawn 16 world units further up and left, scaled
                            // with everything else; at scale 1.5 the shift is 24 pixels on each
                            // axis.
                            vectorTest.X -= 16*scale;
                            vectorTest.Y -= 16*scale;
                            spriteBatch.Draw(GestionnaireTexture.SheetArcherMeurt, vectorTest, sourceRectangle, teinteEffetTemp, 0f, new Vector2(0, 0), scale, SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatPersonnage.Mort:
                            vectorTest.X -= 16 * scale;
                            vectorTest.Y -= 16 * scale;
                            spriteBatch.Draw(GestionnaireTexture.SheetArcherMeurt, vectorTest, sourceRectangle, teinteEffetTemp, 0f, new Vector2(0, 0), scale, SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatPersonnage.Stunt:
                            break;
                        case EtatPersonnage.Multifleche:
                            // Multi-arrow reuses the plain shot sheet.
                            spriteBatch.Draw(GestionnaireTexture.SheetArcherTir, vectorTest, sourceRectangle, teinteEffetTemp, 0f, new Vector2(0, 0), scale, SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatPersonnage.Tornade:
                            break;
                        case EtatPersonnage.Cast:
                            break;
                        // Placing a scroll shows the idle sheet.
                        case EtatPersonnage.PlaceParcho:
                            spriteBatch.Draw(GestionnaireTexture.SheetArcherPause, vectorTest, sourceRectangle, teinteEffetTemp, 0f, new Vector2(0, 0), scale, SpriteEffects.None, ettageAffichage);
                            break;
                    }
                    break;
                case TypePerso.Guerrier:
                    DrawGuerrier(spriteBatch, _positionEcran);
                    switch (etat)
                    {
                        // The warrior's attack, quick attack, hit, death and tornado sheets all
                        // take the 16-unit shift; its walk and idle sheets do not.
                        case EtatPersonnage.Attack:
                            vectorTest.X -= 16 * scale;
                            vectorTest.Y -= 16 * scale;
                            spriteBatch.Draw(GestionnaireTexture.SheetGuerrierAttack, vectorTest, sourceRectangle, teinteEffetTemp, 0f, new Vector2(0, 0), scale, SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatPersonnage.Marche:
                            spriteBatch.Draw(GestionnaireTexture.SheetGuerrierMarche, vectorTest, sourceRectangle, teinteEffetTemp, 0f, new Vector2(0, 0), scale, SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatPersonnage.PretCombat:
                            break;
                        case EtatPersonnage.Attente:
                            spriteBatch.Draw(GestionnaireTexture.SheetGuerrierPause, vectorTest, sourceRectangle, teinteEffetTemp, 0f, new Vector2(0, 0), scale, SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatPersonnage.Course:
                            break;
                        case EtatPersonnage.PlaceParcho:
                            spriteBatch.Draw(GestionnaireTexture.SheetGuerrierPause, vectorTest, sourceRectangle, teinteEffetTemp, 0f, new Vector2(0, 0), scale, SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatPersonnage.AttackRapide:
                            vectorTest.X -= 16 * scale;
                            vectorTest.Y -= 16 * scale;
                            spriteBatch.Draw(GestionnaireTexture.SheetGuerrierAttack, vectorTest, sourceRectangle, teinteEffetTemp, 0f, new Vector2(0, 0), scale, SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatPersonnage.Toucher:
                            vectorTest.X -= 16 * scale;
                            vectorTest.Y -= 16 * scale;
                            spriteBatch.Draw(GestionnaireTexture.SheetGuerrierToucher, vectorTest, sourceRectangle, teinteEffetTemp, 0f, new Vector2(0, 0), scale, SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatPersonnage.Apparait:
                            break;
                        case EtatPersonnage.Meurt:
                            vectorTest.X -= 16 * scale;
                            vectorTest.Y -= 16 * scale;
                            spriteBatch.Draw(GestionnaireTexture.SheetGuerrierMeurt, vectorTest, sourceRectangle, teinteEffetTemp, 0f, new Vector2(0, 0), scale, SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatPersonnage.Mort:
                            vectorTest.X -= 16 * scale;
                            vectorTest.Y -= 16 * scale;
                            spriteBatch.Draw(GestionnaireTexture.SheetGuerrierMeurt, vectorTest, sourceRectangle, teinteEffetTemp, 0f, new Vector2(0, 0), scale, SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatPersonnage.Stunt:
                            break;
                        case EtatPersonnage.Multifleche:
                            break;
                        case EtatPersonnage.Tornade:
                            vectorTest.X -= 16 * scale;
                            vectorTest.Y -= 16 * scale;
                            spriteBatch.Draw(GestionnaireTexture.SheetGuerrierTornade, vectorTest, sourceRectangle, teinteEffetTemp, 0f, new Vector2(0, 0), scale, SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatPersonnage.Cast:
                            break;
                    }                    
                    break;
                case TypePerso.Mage:
                    // For the mage, only the dying and dead sheets take the 16-unit shift.
                    DrawMage(spriteBatch, _positionEcran);
                    switch (etat)
                    {
                        case EtatPersonnage.Attack:
                            spriteBatch.Draw(GestionnaireTexture.SheetMageAttack, vectorTest, sourceRectangle, teinteEffetTemp, 0f, new Vector2(0, 0), scale, SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatPersonnage.Marche:
                            spriteBatch.Draw(GestionnaireTexture.SheetMageMarche, vectorTest, sourceRectangle, teinteEffetTemp, 0f, new Vector2(0, 0), scale, SpriteEffects.None, ettageAffichage);
                            break;                        
                        case EtatPersonnage.PretCombat:
                            break;
                        case EtatPersonnage.Attente:
                            spriteBatch.Draw(GestionnaireTexture.SheetMagePause, vectorTest, sourceRectangle, teinteEffetTemp, 0f, new Vector2(0, 0), scale, SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatPersonnage.Course:
                            break;
                        case EtatPersonnage.Tir:
                            break;
                        case EtatPersonnage.Arreter:
                            break;
                        case EtatPersonnage.Toucher:
                            spriteBatch.Draw(GestionnaireTexture.SheetMageToucher, vectorTest, sourceRectangle, teinteEffetTemp, 0f, new Vector2(0, 0), scale, SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatPersonnage.Apparait:
                            break;
                        case EtatPersonnage.Meurt:
                            vectorTest.X -= 16 * scale;
                            vectorTest.Y -= 16 * scale;
                            spriteBatch.Draw(GestionnaireTexture.SheetMageMeurt, vectorTest, sourceRectangle, teinteEffetTemp, 0f, new Vector2(0, 0), scale, SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatPersonnage.Mort:
                            vectorTest.X -= 16 * scale;
                            vectorTest.Y -= 16 * scale;
                            spriteBatch.Draw(GestionnaireTexture.SheetMageMeurt, vectorTest, sourceRectangle, teinteEffetTemp, 0f, new Vector2(0, 0), scale, SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatPersonnage.Stunt:
                            break;
                        case EtatPersonnage.Multifleche:
                            break;
                        case EtatPersonnage.Tornade:
                            break;
                        case EtatPersonnage.Cast:
                            // Every mage cast, whether heal, cure or energy charge, uses this one
                            // sheet.
                            spriteBatch.Draw(GestionnaireTexture.SheetMageCast, vectorTest, sourceRectangle, teinteEffetTemp, 0f, new Vector2(0, 0), scale, SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatPersonnage.PlaceParcho:
                            spriteBatch.Draw(GestionnaireTexture.SheetMagePause, vectorTest, sourceRectangle, teinteEffetTemp, 0f, new Vector2(0, 0), scale, SpriteEffects.None, ettageAffichage);
                            break;
                    }
                    break;
            }
        }
        #endregion
        /// <summary>
        /// calcul l'ettage d'affichaque en fonction du pointCentral du perso
        /// ce qui permet un exacte calcul d l'oder affichage
        /// </summary>
        public void SetEtageAffichage()
        {
            pointCentrale.X = (int)position.X + 50;
            pointCentrale.Y = (int)position.Y + 70;
            ettageAffichage = 0.9999f - (pointCentrale.Y * 0.0001f);
            rectangleCollision.X = (int)position.X + 32;
            rectangleCollision.Y = (int)position.Y + 57;
            rectangle.X = (int)position.X;
            rectangle.Y = (int)position.Y;
        }

        #region deplacement
        /// <summary>
        /// Reads the left stick as one of eight directions and sets the facing and the movement
        /// angle in degrees, with 0 for Est and 90 for Sud. With the right trigger up, the
        /// character walks or idles. With it held, the character stands still in Attente so the
        /// stick only turns or aims. The hit-detection box then follows the position.
        /// </summary>
        private void UpdateDeplacement(GameTime gameTime)
        {            
            oldDirection = direction;
            // The movement angles go clockwise on screen because screen Y grows downward, so Nord
            // is 270.
            switch (ServiceHelper.Get<IGamepadService>().GetThumbStickDirection(player.playerIndex))
            {    
                case Direction.Nord:
                    direction = Direction.Nord;
                    angle = 270f;
                    break;
                case Direction.Sud:
                    direction = Direction.Sud;
                    angle = 90f;
                    break;
                case Direction.Est:
                    direction = Direction.Est;
                    angle = 0f;
                    break;
                case Direction.Ouest:
                    direction = Direction.Ouest;
                    angle = 180f;
                    break;
                case Direction.NordEst:
                    direction = Direction.NordEst;
                    angle = 315f;
                    break;
                case Direction.NordOuest:
                    direction = Direction.NordOuest;
                    angle = 225f;
                    break;
                case Direction.SudOuest:
                    direction = Direction.SudOuest;
                    angle = 135f;
                    break;
                case Direction.SudEst:
                    direction = Direction.SudEst;
                    angle = 45f;
                    break;
                case Direction.Aucune:
                    direction = Direction.Aucune;
                    angle = 0f;
                    break;
            }

            // The right trigger turns the stick into aiming only, with no walking.
            if (!ServiceHelper.Get<IGamepadService>().IsPressed(Buttons.RightTrigger, player.playerIndex))
            {  
                if (direction != Direction.Aucune)
                {

                    // A walk starts from any state except Tornade. A spinning warrior keeps the
                    // tornado animation but still moves.
                    if (etat != EtatPersonnage.Marche && etat != EtatPersonnage.Tornade)
                    {
                        etat = EtatPersonnage.Marche;
                        gestionaireAnimation.ChangerAnimation();
                    }
                    else if (oldDirection != direction && etat != EtatPersonnage.Tornade)
                    {
                        // A change of facing while already walking restarts the animation so the
                        // sprite row matches the new direction.
                        gestionaireAnimation.ChangerAnimation();
                    }
                    // At speed 3 and angle 315, the step is (3·cos 315°, 3·sin 315°) ≈ (2.12,
                    // −2.12), so diagonals cover the same distance per frame as straight moves.
                    directionDeplacement.X = speed * (float)Math.Cos(MathHelper.ToRadians(angle));
                    directionDeplacement.Y = speed * (float)Math.Sin(MathHelper.ToRadians(angle));
                    position.X += directionDeplacement.X;
                    position.Y += directionDeplacement.Y;
                }
                else if(etat != EtatPersonnage.Tornade)
                {
                    // With the stick centred, the previous facing is kept so the idle sprite looks
                    // the way the character last moved.
                    direction = oldDirection;
                    if (etat != EtatPersonnage.Attente)
                    {
                        etat = EtatPersonnage.Attente;
                        gestionaireAnimation.ChangerAnimation();
                    }
                }
                // The boxes are resynced right after moving so the same frame's pickup and
                // collision use the new position.
                rectangleCollision.X = (int)position.X + 32;
                rectangleCollision.Y = (int)position.Y + 57;
                rectangle.X = (int)position.X;
                rectangle.Y = (int)position.Y;
            }
            else if (etat != EtatPersonnage.Attente || oldDirection != direction)
            {
                // With the trigger held and the stick centred, the old facing is kept. Any change
                // of state or facing restarts Attente, even during Tornade.
                if (direction == Direction.Aucune)
                {
                    direction = oldDirection;
                }
                etat = EtatPersonnage.Attente;
                gestionaireAnimation.ChangerAnimation();
            }

            // The hit-detection box sits at (+36, +21) from position.
            p.X = (int)position.X + 36;
            p.Y = (int)position.Y + 21;

            rectangleDetectionDegat.Location = p;
        }
        /// <summary>
        /// Scratch point for placing the hit-detection box.
        /// </summary>
        Point p = new Point();
        #endregion

        #region degat recu
        /// <summary>
        /// Direct health loss for timed effects. The amount is truncated, with no armour, no
        /// minimum and no cap, so 0.9 removes nothing.
        /// </summary>
        public void RecoitDegat(float _degat)
        {
            Vie -= (int)_degat;
        }
        /// <summary>
        /// Share of damage absorbed, from 0 up to the 0.95 cap.
        /// </summary>
        float pourcentageTemp;
        /// <summary>
        /// Applies armour and any active warrior protection, then takes at least one point of
        /// health.
        /// </summary>
        public Degat RecoitDegat(Degat _degat)
        {
            //applique l'armure au degat
            //c'est le nb fixe
            pourcentageTemp = (ArmureBase + ArmureBonus) * 0.0004f;
            //si protection deja activer on update ce nb la
            if (type == TypePerso.Guerrier)
                if (protection.actif)
                    pourcentageTemp += protection.pourcentageAbsorptionDegat;
            //on a jamais d'immunité
            if (pourcentageTemp > 0.95)
                pourcentageTemp = 0.95f;
            // Armour lowers the damage taken; the caller's Degat object is left unchanged.
            int degatRecu = _degat.nbDegatNormaux - (int)(_degat.nbDegatNormaux * pourcentageTemp);
           
            //le joueur prendra toujours au minium 1
            if (degatRecu < 1)
                degatRecu = 1;
            // Example: armour 100 + 25 gives 0.05. A 40-point hit loses (int)2.0 = 2, so Vie drops
            // by 38. A 1-point hit keeps 1 − 0 = 1.
            Vie -= degatRecu;
            // The same object passed in is handed back.
            return _degat;
        }
        #endregion  

        #region GUERRIER
        /// <summary>
        /// Warrior skills. They are created only for a warrior and remain null for the other
        /// classes.
        /// </summary>
        public Encouragement encouragement;
        public Tremblement tremblement;
        public Tornade tornade;
        public Protection protection;
        /// <summary>
        /// Melee hit box, sized 50 by 50 here and placed by SetRectangle from the facing and
        /// position.
        /// </summary>
        public DetecteurDeCible detecteurCible;
        ZoneDegat zoneDegatTest;

        /// <summary>
        /// Builds the melee detector with eight offset points and the four warrior skills, each
        /// bound to this character.
        /// </summary>
        private void CreerGuerrier()
        {
            detecteurCible = new DetecteurDeCible();
            detecteurCible.rectangle.Width = 50;
            detecteurCible.rectangle.Height = 50;
            // The eight offsets are given to the detector as listed.
            detecteurCible.Load(new Point(63, -19), new Point(-17, 68), new Point(-23, -19), new Point(63, 68), new Point(-33, 25), new Point(76, 24), new Point(21, -32), new Point(23, 73));
            encouragement = new Encouragement(this);
            tremblement = new Tremblement(this);
            tornade = new Tornade(this);
            protection = new Protection(this);
        }

        /// <summary>
        /// A press of A while free starts a swing facing the stick, or the previous facing. When
        /// the swing or quick-attack animation reaches frame 9, one damage zone is registered, with
        /// degatFait allowing a single hit per swing. X, Y, B and right trigger plus B then drive
        /// encouragement, tornado, quake and protection, and each skill updates every frame
        /// whatever is pressed.
        /// </summary>
        public void UpdateAttackGuerrier(GameTime gameTime)
        {
            if (ServiceHelper.Get<IGamepadService>().IsPressed(Buttons.A, player.playerIndex) && disponible)
            {
                direction = ServiceHelper.Get<IGamepadService>().GetThumbStickDirection(player.playerIndex);
                if (direction == Direction.Aucune)
                    direction = oldDirection;
                etat = EtatPersonnage.Attack;
                degatFait = false;
                gestionaireAnimation.ChangerAnimation();
                disponible = false;
            }

            // degatFait lets only one hit land per pass through frame 9, even though the animation
            // may stay on that frame for several updates.
            if ((etat == EtatPersonnage.Attack || etat == EtatPersonnage.AttackRapide) && gestionaireAnimation.FrameCourante == 9 && !degatFait)
            {
                detecteurCible.SetRectangle(direction, position);
                zoneDegatTest = Monde.objectPool.GetZoneDegat();
                // A pooled damage zone takes the detector rectangle and a fresh damage roll, and
                // is registered for the current zone under this player's index.
                zoneDegatTest.Load(detecteurCible.rectangle, CalculDegatGuerrier(), true, player.playerIndex);
                Monde.gestionnaireZoneCombat.AjouterZoneDegatJoueur(zoneDegatTest, player.zoneCourante);
                pretDegat = true;
                degatFait = true;

                Monde.soundEffectPlayer.PlayAttackGuerrier();
            }            
            encouragement.Update(gameTime);
            // Holding X while off cooldown keeps the character in quick attack. It stays busy for
            // as long as X is held.
            if (ServiceHelper.Get<IGamepadService>().IsPressed(Buttons.X, player.playerIndex) && encouragement.learned)
            {
                if (!encouragement.coolDown)
                {
                    disponible = false;
                    if (etat != EtatPersonnage.AttackRapide)
                    {
                        etat = EtatPersonnage.AttackRapide;
                        gestionaireAnimation.ChangerAnimation();
                    }
                    encouragement.actif = true;                                        
                    // Each time Activer reports true, degatFait is cleared so the next pass
                    // through frame 9 lands another hit.
                    if (encouragement.Activer(gameTime))
                    {
                        degatFait = false;
                    }
                }
                else
                {
                    // Pressing X during the cooldown only switches the skill off.
                    encouragement.actif = false;
                }
            }

            tornade.Update(gameTime);
            // Tornado lasts while Y is held. It is started once while inactive and off cooldown.
            if (ServiceHelper.Get<IGamepadService>().IsPressed(Buttons.Y, player.playerIndex) && tornade.learned)
            {
                if (!tornade.coolDown)
                {
                    if (!tornade.actif)
                    {
                        tornade.Activer(gameTime);
                    }
                }
            }
            else if (tornade.actif)
            {
                // Releasing Y ends an active tornado and returns to idle.
                tornade.actif = false;
                etat = EtatPersonnage.Attente;
                gestionaireAnimation.ChangerAnimation();
            }

            tremblement.Update(gameTime);
            // B without the right trigger casts the quake. The trigger splits B between two
            // skills.
            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.B, player.playerIndex) && !ServiceHelper.Get<IGamepadService>().IsPressed(Buttons.RightTrigger, player.playerIndex) && tremblement.learned)
            {
                if (!tremblement.coolDown)
                {
                    tremblement.Activer();
                }
            }

            protection.Update(gameTime);
            // The right trigger held plus a B press raises protection, whose absorption
            // RecoitDegat adds while it is active.
            if (ServiceHelper.Get<IGamepadService>().IsPressed(Buttons.RightTrigger, player.playerIndex) && ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.B, player.playerIndex) && protection.learned)
            {
                if (!protection.coolDown)
                {
                    protection.Activer(gameTime);
                    Monde.soundEffectPlayer.PlayBuff();
                }
            }
        }
        
        /// <summary>
        /// Draws the quake animation until it reports finished, and the protection effect while
        /// active.
        /// </summary>
        private void DrawGuerrier(SpriteBatch spriteBatch, Point _posititonEcran)
        {
            if (!tremblement.animationTerminer)
                tremblement.Draw(spriteBatch, _posititonEcran);
            if (protection.actif)
                protection.Draw(spriteBatch, _posititonEcran);
        }

        /// <summary>
        /// Starts true so no hit is emitted before the first swing clears it.
        /// </summary>
        private bool degatFait = true;
        /// <summary>
        /// Raised each time a warrior hit zone is emitted.
        /// </summary>
        public bool pretDegat = false;
        /// <summary>
        /// Rolls warrior damage from strength. Without a weapon, with strength 4 and no flat bonus,
        /// the bounds are 4 and 8. With a 5–10 weapon they are 9 and 18. A headshot doubles the
        /// result: a roll of 12 becomes 24.
        /// </summary>
        public Degat CalculDegatGuerrier()
        { 
            // With base chance 1 and no bonus, only a roll of 1 counts as a headshot.
            degat.isHeadShot = RandomGenerator.GetRandom(1, 100) <= PourcentageHeadShotBase + PourcentageHeadShotBonus ? true : false;
            if (arme != null)
            {
                degat.nbDegatNormaux = RandomGenerator.GetRandom(arme.degatMin + _forceBase + _forceBonus + degatMinMaxBonus, (arme.degatMax) + (_forceBase + _forceBonus) * 2 + degatMinMaxBonus);
            }
            else
            {
                degat.nbDegatNormaux = RandomGenerator.GetRandom(_forceBase + _forceBonus + degatMinMaxBonus, (_forceBase + _forceBonus) * 2 + degatMinMaxBonus);
            }

            if (degat.isHeadShot)
            {
                degat.nbDegatNormaux = degat.nbDegatNormaux * 2;
            }
            return degat;
        }
        #endregion
        #region ARCHER
        /// <summary>
        /// Starts true so no plain arrow leaves until an A press clears it.
        /// </summary>
        public bool flecheLancer;
        public Fleche fleche;
        public MultiFleche multifleche;        
        public CercleDeFleche cercleDeFleche;
        /// <summary>
        /// Set by the Y skill so the next frame-7 release fires the arrow circle instead of a plain
        /// arrow.
        /// </summary>
        private bool activerCercleFleche = false;
        public FlecheFeux flecheFeux;
        public FlecheGlace flecheGlace;
        /// <summary>
        /// Creates the four archer skills bound to this character and marks no arrow pending.
        /// </summary>
        private void CreerArcher()
        {
            flecheLancer = true;
            multifleche = new MultiFleche(this);            
            cercleDeFleche = new CercleDeFleche(this);
            flecheFeux = new FlecheFeux(this);
            flecheGlace = new FlecheGlace(this);
        }


        /// <summary>
        /// The right trigger shows the aim. An A press starts the shot animation, and at frame 7
        /// either the arrow circle or one arrow is released. X fires a multi-arrow volley, Y queues
        /// the circle, and B chooses fire arrows, or ice arrows with the trigger held. Fire and ice
        /// arrows each switch the other off. Each skill updates every frame.
        /// </summary>
        private void UpdateAttackArcher(GameTime gameTime)
        {
            if (ServiceHelper.Get<IGamepadService>().IsPressed(Buttons.RightTrigger, player.playerIndex))
            {
                viseur.actif = true;
                viseur.Update(ServiceHelper.Get<IGamepadService>().GetThumbStickLeftAngle(player.playerIndex), position);
            }
            else
                viseur.actif = false;
            // Frame 7 of the shot animation is the release point. The flags ensure one release per
            // shot.
            if (etat == EtatPersonnage.Tir && gestionaireAnimation.FrameCourante == 7)
            {
                if (activerCercleFleche)
                {
                    cercleDeFleche.Activer();
                    activerCercleFleche = false;
                }
                else if (!flecheLancer)
                {
                    // With the stick centred, the facing is turned into a shot angle with 0 for
                    // Nord, going clockwise. Otherwise the raw left-stick angle is used.
                    if (ServiceHelper.Get<IGamepadService>().GetThumbStickDirection(player.playerIndex) == Direction.Aucune)
                    {
                        switch (direction)
                        {
                            case Direction.Nord:
                                angle = 0;
                                break;
                            case Direction.Sud:
                                angle = 180;
                                break;
                            case Direction.Est:
                                angle = 90;
                                break;
                            case Direction.Ouest:
                                angle = 270;
                                break;
                            case Direction.NordEst:
                                angle = 45;
                                break;
                            case Direction.NordOuest:
                                angle = 315;
                                break;
                            case Direction.SudOuest:
                                angle = 225;
                                break;
                            case Direction.SudEst:
                                angle = 135;
                                break;
                            case Direction.Aucune:
                                break;
                        }
                    }
                    else
                        angle = ServiceHelper.Get<IGamepadService>().GetThumbStickLeftAngle(player.playerIndex);

                    // An active fire arrow takes priority over ice. Each enhanced arrow is counted
                    // on its skill, and a plain arrow carries no effect and a white colour.
                    if (flecheFeux.actif)
                    {
                        Monde.gestionnaireZoneCombat.ActiverFleche(position, angle, CalculDegatArcher(), flecheFeux.effetTemp, Color.Red, 0, player.playerIndex, player.zoneCourante);
                        flecheFeux.nbFlecheLancer += 1;
                    }
                    else if (flecheGlace.actif)
                    {
                        Monde.gestionnaireZoneCombat.ActiverFleche(position, angle, CalculDegatArcher(), flecheGlace.effetTemp, Color.Blue, 0, player.playerIndex, player.zoneCourante);
                        flecheGlace.nbFlecheLancer += 1;
                    }
                    else
                        Monde.gestionnaireZoneCombat.ActiverFleche(position, angle, CalculDegatArcher(), null, Color.White, 0, player.playerIndex, player.zoneCourante);
                    Monde.soundEffectPlayer.PlayAttackArcher();
                    flecheLancer = true;
                }
            }

            // A starts a shot only when free. The shot faces the stick, or the previous facing if
            // the stick is centred.
            if (ServiceHelper.Get<IGamepadService>().IsPressed(Buttons.A, player.playerIndex) && disponible)
            {
                direction = ServiceHelper.Get<IGamepadService>().GetThumbStickDirection(player.playerIndex);
                if (direction == Direction.Aucune)
                    direction = oldDirection;
                etat = EtatPersonnage.Tir;
                flecheLancer = false;
                gestionaireAnimation.ChangerAnimation();
                disponible = false;
            }

            multifleche.Update(gameTime);
            // Holding X while off cooldown and not being hit keeps the volley going. Each time
            // Activer reports true, an arrow fires at the raw stick angle and the animation frame
            // is set to 7.
            if (ServiceHelper.Get<IGamepadService>().IsPressed(Buttons.X, player.playerIndex) && multifleche.learned && etat != EtatPersonnage.Toucher)
            {
                if (!multifleche.coolDown)
                {
                    disponible = false;
                    if (etat != EtatPersonnage.Multifleche)
                    {
                        etat = EtatPersonnage.Multifleche;
                        gestionaireAnimation.ChangerAnimation();
                    }
                    direction = ServiceHelper.Get<IGamepadService>().GetThumbStickDirection(player.playerIndex);
                    if (direction == Direction.Aucune)
                        direction = oldDirection;

                    multifleche.actif = true;
                    if (multifleche.Activer(gameTime))
                    {
                        gestionaireAnimation.FrameCourante = 7;
                        if (flecheFeux.actif)
                        {
                            Monde.gestionnaireZoneCombat.ActiverFleche(position, ServiceHelper.Get<IGamepadService>().GetThumbStickLeftAngle(player.playerIndex), CalculDegatArcher(), flecheFeux.effetTemp, Color.Red, 0, player.playerIndex, player.zoneCourante);
                            flecheFeux.nbFlecheLancer += 1;
                        }
                        else if (flecheGlace.actif)
                        {
                            Monde.gestionnaireZoneCombat.ActiverFleche(position, ServiceHelper.Get<IGamepadService>().GetThumbStickLeftAngle(player.playerIndex), CalculDegatArcher(), flecheGlace.effetTemp, Color.Blue, 0, player.playerIndex, player.zoneCourante);
                            flecheGlace.nbFlecheLancer += 1;
                        }
                        else
                            Monde.gestionnaireZoneCombat.ActiverFleche(position, ServiceHelper.Get<IGamepadService>().GetThumbStickLeftAngle(player.playerIndex), CalculDegatArcher(), null, Color.White, 0, player.playerIndex, player.zoneCourante);
                        Monde.soundEffectPlayer.PlayAttackArcher();
                    }
                }
            }
            else
            {
                // Releasing X, or being hit, switches the volley off.
                multifleche.actif = false;
            }

            cercleDeFleche.Update(gameTime);
            // Y while free and off cooldown queues the circle and plays the shot animation. The
            // circle is released at frame 7 in place of a plain arrow.
            if (ServiceHelper.Get<IGamepadService>().IsPressed(Buttons.Y, player.playerIndex) && cercleDeFleche.learned && disponible)
            {
                if (!cercleDeFleche.coolDown)
                {
                    activerCercleFleche = true;
                    etat = EtatPersonnage.Tir;
                    disponible = false;
                    gestionaireAnimation.ChangerAnimation();
                    Monde.soundEffectPlayer.PlayAttackArcher();
                }
            }
            flecheFeux.Update(gameTime);
            // B without the trigger starts fire arrows and switches off ice arrows.
            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.B, player.playerIndex) && !ServiceHelper.Get<IGamepadService>().IsPressed(Buttons.RightTrigger, player.playerIndex) && flecheFeux.learned && disponible)
            {
                if (!flecheFeux.coolDown)
                {
                    if (flecheGlace.actif) flecheGlace.actif = false;                    
                    flecheFeux.Activer(gameTime);
                    Monde.soundEffectPlayer.PlayBuff();
                }
            }
            flecheGlace.Update(gameTime);
            // B with the trigger held starts ice arrows and switches off fire arrows.
            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.B, player.playerIndex) && ServiceHelper.Get<IGamepadService>().IsPressed(Buttons.RightTrigger, player.playerIndex) && flecheGlace.learned && disponible)
            {
                if (!flecheGlace.coolDown)
                {
                    if(flecheFeux.actif)flecheFeux.actif=false;
                    flecheGlace.Activer(gameTime);
                    Monde.soundEffectPlayer.PlayBuff();
                }
            }
        }

        /// <summary>
        /// Draws the fire or ice indicator while that mode is active.
        /// </summary>
        private void DrawArcher(SpriteBatch spriteBatch, Point _cameraPosition)
        {
            if (flecheFeux.actif)
                flecheFeux.Draw(spriteBatch, _cameraPosition);
            if (flecheGlace.actif)
                flecheGlace.Draw(spriteBatch, _cameraPosition);
        }

        /// <summary>
        /// Rolls archer damage from dexterity. With dexterity 3 and no weapon or flat bonus, the
        /// bounds are 3 and 6. With a 4–8 weapon they are 7 and 14. A headshot doubles the result.
        /// </summary>
        public Degat CalculDegatArcher()
        {
             degat.isHeadShot = RandomGenerator.GetRandom(1, 100) <= PourcentageHeadShotBase + PourcentageHeadShotBonus ? true : false;
            if (arme != null)
            {
                degat.nbDegatNormaux = RandomGenerator.GetRandom(arme.degatMin + _dexBase + _dexBonus + degatMinMaxBonus, arme.degatMax + degatMinMaxBonus + ((_dexBase + _dexBonus) * 2));
            }
            else
            {
                degat.nbDegatNormaux = RandomGenerator.GetRandom(_dexBase + _dexBonus + degatMinMaxBonus, ((_dexBase + _dexBonus) * 2) + degatMinMaxBonus);
            }

            if (degat.isHeadShot)
            {
                degat.nbDegatNormaux = degat.nbDegatNormaux * 2;
            }
            return degat;
        }
        #endregion
        #region MAGE
        public LanceurBouleEnergie lanceurBouleEnergie;
        public BouleExplosive bouleExplosive;
        public Soin soin;
        public Cure cure;

        /// <summary>
        /// Creates the four mage skills bound to this character.
        /// </summary>
        private void CreerMage()
        {
            lanceurBouleEnergie = new LanceurBouleEnergie(this);
            bouleExplosive = new BouleExplosive(this);
            soin = new Soin(this);
            cure = new Cure(this);
        }
        /// <summary>
        /// The right trigger shows the aim. A press of A starts a magic bolt released at frame 9.
        /// Holding X charges an energy ball that fires on release. Y heals and B cures every player
        /// in the zone at frame 11 of the cast, and the trigger plus B enables explosive bolts.
        /// Each skill updates every frame.
        /// </summary>
        private void UpdateAttackMage(GameTime gameTime)
        {
            if (ServiceHelper.Get<IGamepadService>().IsPressed(Buttons.RightTrigger, player.playerIndex))
            {
                viseur.actif = true;
                viseur.Update(ServiceHelper.Get<IGamepadService>().GetThumbStickLeftAngle(player.playerIndex), position);
            }
            else
                viseur.actif = false;

            if (ServiceHelper.Get<IGamepadService>().IsPressed(Buttons.A, player.playerIndex) && disponible)
            {
                direction = ServiceHelper.Get<IGamepadService>().GetThumbStickDirection(player.playerIndex);
                if (direction == Direction.Aucune)
                    direction = oldDirection;
                etat = EtatPersonnage.Attack;
                // Arms the bolt so frame 9 releases exactly one.
                lancerBouleMagie = true;
                gestionaireAnimation.ChangerAnimation();
                disponible = false;
            }

            // Frame 9 of the attack animation releases the bolt, aimed with the same facing table
            // as the archer when the stick is centred.
            if ((etat == EtatPersonnage.Attack) && gestionaireAnimation.FrameCourante == 9 && lancerBouleMagie)
            {

                if (ServiceHelper.Get<IGamepadService>().GetThumbStickDirection(player.playerIndex) == Direction.Aucune)
                {
                    switch (direction)
                    {
                        case Direction.Nord:
                            angle = 0;
                            break;
                        case Direction.Sud:
                            angle = 180;
                            break;
                        case Direction.Est:
                            angle = 90;
                            break;
                        case Direction.Ouest:
                            angle = 270;
                            break;
                        case Direction.NordEst:
                            angle = 45;
                            break;
                        case Direction.NordOuest:
                            angle = 315;
                            break;
                        case Direction.SudOuest:
                            angle = 225;
                            break;
                        case Direction.SudEst:
                            angle = 135;
                            break;
                        case Direction.Aucune:
                            break;
                    }
                }
                else
                    angle = ServiceHelper.Get<IGamepadService>().GetThumbStickLeftAngle(player.playerIndex);
                if (bouleExplosive.actif)
                {
                    // While explosive bolts are on, the bolt is launched with extra arguments.
                    // CalculDegatMage returns degat itself, so both damage arguments are the same
                    // object. Each launch is counted on the skill.
                    Monde.gestionnaireZoneCombat.ActiverBouleMagie(angle, position, CalculDegatMage(), degat, player.playerIndex, player.zoneCourante);
                    bouleExplosive.nbBouleLancer++;
                }
                else
                    Monde.gestionnaireZoneCombat.ActiverBouleMagie(angle, position, CalculDegatMage(), player.playerIndex, player.zoneCourante);                
                Monde.soundEffectPlayer.PlayAttackMage();

                lancerBouleMagie = false;
            }


            lanceurBouleEnergie.Update(gameTime);
            if (ServiceHelper.Get<IGamepadService>().IsPressed(Buttons.X, player.playerIndex) && lanceurBouleEnergie.learned && etat != EtatPersonnage.Toucher)
            {
                if (!lanceurBouleEnergie.coolDown)
                {
                    // The charge starts on the first frame X is held and builds while X stays
                    // down. The character stays busy for the whole charge.
                    if (!lanceurBouleEnergie.charging)
                    {
                        lanceurBouleEnergie.Activer(gameTime);
                        disponible = false;
                    }
                    if (etat != EtatPersonnage.Cast)
                    {
                        etat = EtatPersonnage.Cast;
                        gestionaireAnimation.ChangerAnimation();
                    }
                    // While charging, the facing follows the stick, and every frame the stick is
                    // tilted restarts the cast animation.
                    direction = ServiceHelper.Get<IGamepadService>().GetThumbStickDirection(player.playerIndex);

                    if (direction == Direction.Aucune)
                        direction = oldDirection;
                    else
                    {
                        gestionaireAnimation.ChangerAnimation();
                        disponible = false;
                    }
                }
            }
            else
            {
                // Releasing X, or being hit, fires the energy ball only if at least one charge
                // stage was reached. The charge ends in either case.
                if (lanceurBouleEnergie.charging && lanceurBouleEnergie.stadeCourant > 0)
                {
                    // The ball uses the skill's own damage, a 0.1 s timing, the reached stage and
                    // the left-stick angle.
                    Monde.gestionnaireZoneCombat.ActiverBouleEnergie(lanceurBouleEnergie.degat, TimeSpan.FromSeconds(0.1), position, lanceurBouleEnergie.stadeCourant, ServiceHelper.Get<IGamepadService>().GetThumbStickLeftAngle(player.playerIndex), player.playerIndex, player.zoneCourante);
                    lanceurBouleEnergie.nbFoisFait++;
                }
                lanceurBouleEnergie.charging = false;
            }

            soin.Update(gameTime);
            // Y while free and off cooldown starts the heal cast. The heal itself lands later, at
            // frame 11.
            if (ServiceHelper.Get<IGamepadService>().IsPressed(Buttons.Y, player.playerIndex) && soin.learned && disponible)
            {
                if (!soin.coolDown)
                {
                    etat = EtatPersonnage.Cast;
                    gestionaireAnimation.ChangerAnimation();
                    soin.actif = true;
                    disponible = false;
                }
            }

            //le soin se font quand l'animation est a la frame 11
            if (soin.actif && gestionaireAnimation.FrameCourante == 11)
            {
                soin.actif = false;
                // Every player present in the current zone, the caster included, gains nbVieSoin
                // health through the Vie setter, which stops at each one's maximum. Only crystal
                // and intermediate zones are listed. In any other zone nobody is healed, though
                // the sound plays and the use is still counted.
                switch (player.zoneCourante)
                {
                    case NomZone.CrystalZone1:
                        for (int i = 0; i < Monde.CrystalZone1.listJoueursPresents.Count; i++)
                        {
                            Monde.CrystalZone1.listJoueursPresents[i].perso.Vie += soin.nbVieSoin;
                        }
                        break;
                    case NomZone.CrystalZone2:
                        for (int i = 0; i < Monde.CrystalZone2.listJoueursPresents.Count; i++)
                        {
                            Monde.CrystalZone2.listJoueursPresents[i].perso.Vie += soin.nbVieSoin;
                        }
                        break;
                    case NomZone.CrystalZone3:
                        for (int i = 0; i < Monde.CrystalZone3.listJoueursPresents.Count; i++)
                        {
                            Monde.CrystalZone3.listJoueursPresents[i].perso.Vie += soin.nbVieSoin;
                        }
                        break;
                    case NomZone.CrystalZone4:
                        for (int i = 0; i < Monde.CrystalZone4.listJoueursPresents.Count; i++)
                        {
                            Monde.CrystalZone4.listJoueursPresents[i].perso.Vie += soin.nbVieSoin;
                        }
                        break;
                    case NomZone.IntermedZone1:
                        for (int i = 0; i < Monde.IntermedZone1.listJoueursPresents.Count; i++)
                        {
                            Monde.IntermedZone1.listJoueursPresents[i].perso.Vie += soin.nbVieSoin;
                        }
                        break;
                    case NomZone.IntermedZone2:
                        for (int i = 0; i < Monde.IntermedZone2.listJoueursPresents.Count; i++)
                        {
                            Monde.IntermedZone2.listJoueursPresents[i].perso.Vie += soin.nbVieSoin;
                        }
                        break;
                    case NomZone.IntermedZone3:
                        for (int i = 0; i < Monde.IntermedZone3.listJoueursPresents.Count; i++)
                        {
                            Monde.IntermedZone3.listJoueursPresents[i].perso.Vie += soin.nbVieSoin;
                        }
                        break;
                    case NomZone.IntermedZone4:
                        for (int i = 0; i < Monde.IntermedZone4.listJoueursPresents.Count; i++)
                        {
                            Monde.IntermedZone4.listJoueursPresents[i].perso.Vie += soin.nbVieSoin;
                        }
                        break;
                    case NomZone.IntermedZone5:
                        for (int i = 0; i < Monde.IntermedZone5.listJoueursPresents.Count; i++)
                        {
                            Monde.IntermedZone5.listJoueursPresents[i].perso.Vie += soin.nbVieSoin;
                        }
                        break;
                    case NomZone.IntermedZone6:
                        for (int i = 0; i < Monde.IntermedZone6.listJoueursPresents.Count; i++)
                        {
                            Monde.IntermedZone6.listJoueursPresents[i].perso.Vie += soin.nbVieSoin;
                        }
                        break;
                    case NomZone.IntermedZone7:
                        for (int i = 0; i < Monde.IntermedZone7.listJoueursPresents.Count; i++)
                        {
                            Monde.IntermedZone7.listJoueursPresents[i].perso.Vie += soin.nbVieSoin;
                        }
                        break;
                    case NomZone.IntermedZone8:
                        for (int i = 0; i < Monde.IntermedZone8.listJoueursPresents.Count; i++)
                        {
                            Monde.IntermedZone8.listJoueursPresents[i].perso.Vie += soin.nbVieSoin;
                        }
                        break;
                    case NomZone.IntermedZone9:
                        for (int i = 0; i < Monde.IntermedZone9.listJoueursPresents.Count; i++)
                        {
                            Monde.IntermedZone9.listJoueursPresents[i].perso.Vie += soin.nbVieSoin;
                        }
                        break;
                    case NomZone.IntermedZone10:
                        for (int i = 0; i < Monde.IntermedZone10.listJoueursPresents.Count; i++)
                        {
                            Monde.IntermedZone10.listJoueursPresents[i].perso.Vie += soin.nbVieSoin;
                        }
                        break;
                }
                Monde.soundEffectPlayer.PlayHeal();
                soin.nbFoisFait++;
            }

            bouleExplosive.Update(gameTime);
            // B with the trigger held enables explosive bolts while free and off cooldown.
            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.B, player.playerIndex) && ServiceHelper.Get<IGamepadService>().IsPressed(Buttons.RightTrigger, player.playerIndex) && bouleExplosive.learned && disponible)
            {
                if (!bouleExplosive.coolDown)
                {
                    bouleExplosive.Activer(gameTime);
                    Monde.soundEffectPlayer.PlayBuff();
                }
            }

            cure.Update(gameTime);
            // B without the trigger starts the cure cast. The cure itself lands at frame 11.
            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.B, player.playerIndex) && !ServiceHelper.Get<IGamepadService>().IsPressed(Buttons.RightTrigger, player.playerIndex) && cure.learned && disponible)
            {
                if (!cure.coolDown)
                {
                    cure.actif = true;
                    etat = EtatPersonnage.Cast;
                    gestionaireAnimation.ChangerAnimation();
                    disponible = false;
                }
            }

            //la cure se fait quand l'animation est a la frame 11
            if (cure.actif && gestionaireAnimation.FrameCourante == 11)
            {

                // Every player present in the current zone, the caster included, has their poison
                // ended. The same list of zones applies as for the heal.
                switch (player.zoneCourante)
                {
                    case NomZone.CrystalZone1:
                        for (int i = 0; i < Monde.CrystalZone1.listJoueursPresents.Count; i++)
                        {
                            Monde.CrystalZone1.listJoueursPresents[i].perso.CurePoison();
                        }
                        break;
                    case NomZone.CrystalZone2:
                        for (int i = 0; i < Monde.CrystalZone2.listJoueursPresents.Count; i++)
                        {
                            Monde.CrystalZone2.listJoueursPresents[i].perso.CurePoison();
                        }
                        break;
                    case NomZone.CrystalZone3:
                        for (int i = 0; i < Monde.CrystalZone3.listJoueursPresents.Count; i++)
                        {
                            Monde.CrystalZone3.listJoueursPresents[i].perso.CurePoison();
                        }
                        break;
                    case NomZone.CrystalZone4:
                        for (int i = 0; i < Monde.CrystalZone4.listJoueursPresents.Count; i++)
                        {
                            Monde.CrystalZone4.listJoueursPresents[i].perso.CurePoison();
                        }
                        break;
                    case NomZone.IntermedZone1:
                        for (int i = 0; i < Monde.IntermedZone1.listJoueursPresents.Count; i++)
                        {
                            Monde.IntermedZone1.listJoueursPresents[i].perso.CurePoison();
                        }
                        break;
                    case NomZone.IntermedZone2:
                        for (int i = 0; i < Monde.IntermedZone2.listJoueursPresents.Count; i++)
                        {
                            Monde.IntermedZone2.listJoueursPresents[i].perso.CurePoison();
                        }
                        break;
                    case NomZone.IntermedZone3:
                        for (int i = 0; i < Monde.IntermedZone3.listJoueursPresents.Count; i++)
                        {
                            Monde.IntermedZone3.listJoueursPresents[i].perso.CurePoison();
                        }
                        break;
                    case NomZone.IntermedZone4:
                        for (int i = 0; i < Monde.IntermedZone4.listJoueursPresents.Count; i++)
                        {
                            Monde.IntermedZone4.listJoueursPresents[i].perso.CurePoison();
                        }
                        break;
                    case NomZone.IntermedZone5:
                        for (int i = 0; i < Monde.IntermedZone5.listJoueursPresents.Count; i++)
                        {
                            Monde.IntermedZone5.listJoueursPresents[i].perso.CurePoison();
                        }
                        break;
                    case NomZone.IntermedZone6:
                        for (int i = 0; i < Monde.IntermedZone6.listJoueursPresents.Count; i++)
                        {
                            Monde.IntermedZone6.listJoueursPresents[i].perso.CurePoison();
                        }
                        break;
                    case NomZone.IntermedZone7:
                        for (int i = 0; i < Monde.IntermedZone7.listJoueursPresents.Count; i++)
                        {
                            Monde.IntermedZone7.listJoueursPresents[i].perso.CurePoison();
                        }
                        break;
                    case NomZone.IntermedZone8:
                        for (int i = 0; i < Monde.IntermedZone8.listJoueursPresents.Count; i++)
                        {
                            Monde.IntermedZone8.listJoueursPresents[i].perso.CurePoison();
                        }
                        break;
                    case NomZone.IntermedZone9:
                        for (int i = 0; i < Monde.IntermedZone9.listJoueursPresents.Count; i++)
                        {
                            Monde.IntermedZone9.listJoueursPresents[i].perso.CurePoison();
                        }
                        break;
                    case NomZone.IntermedZone10:
                        for (int i = 0; i < Monde.IntermedZone10.listJoueursPresents.Count; i++)
                        {
                            Monde.IntermedZone10.listJoueursPresents[i].perso.CurePoison();
                        }
                        break;
                }
                cure.nbFoisFait++;
                cure.actif = false;
            }
        }
        /// <summary>
        /// Draws the charge effect while charging, and the explosive indicator while that mode is
        /// on.
        /// </summary>
        public void DrawMage(SpriteBatch spriteBatch,Point _positionCamera)
        {
            if (lanceurBouleEnergie.charging)
                lanceurBouleEnergie.Draw(spriteBatch, _positionCamera);
            if (   bouleExplosive.actif)
                bouleExplosive.Draw(spriteBatch, _positionCamera);
        }

        /// <summary>
        /// True from the A press until the bolt leaves at frame 9.
        /// </summary>
        bool lancerBouleMagie = false;


        /// <summary>
        /// Shared damage object refilled by every CalculDegat call. A caller that keeps it will see
        /// it change on the next roll.
        /// </summary>
        Degat degat;

        /// <summary>
        /// Rolls mage damage from intelligence. With intelligence 3, the starting base, and no
        /// weapon or flat bonus, the bounds are 3 and 6. With a 2–5 weapon they are 5 and 11. A
        /// headshot doubles the result.
        /// </summary>
        public Degat CalculDegatMage()
        {            
            degat.isHeadShot = RandomGenerator.GetRandom(1, 100) <= PourcentageHeadShotBase + PourcentageHeadShotBonus ? true : false;
            if (arme != null)
            {
                degat.nbDegatNormaux = RandomGenerator.GetRandom(arme.degatMin + _intelBase + _intelBonus + degatMinMaxBonus, arme.degatMax + (_intelBase + _intelBonus) * 2 + degatMinMaxBonus);
            }
            else
            {
                degat.nbDegatNormaux = RandomGenerator.GetRandom(_intelBase + _intelBonus + degatMinMaxBonus, (_intelBase + _intelBonus) * 2 + degatMinMaxBonus);
            }

            if (degat.isHeadShot)
            {
                degat.nbDegatNormaux = degat.nbDegatNormaux * 2;
            }
            return degat;
        }
        /// <summary>
        /// Loop index kept on this character, so a cure cast by another player writes this
        /// character's own field.
        /// </summary>
        int intTest2;

        /// <summary>
        /// Marks each active poison as finished with no pending tick. The next effect update of
        /// this character removes it and resets the tint. A Gelle still running sets light blue
        /// again on its following frame.
        /// </summary>
        public void CurePoison()
        {
            for (intTest2 = 0; intTest2 < listEffetTempActif.Count; intTest2++)
            {
                effetTempTest = listEffetTempActif[intTest2];
                if (effetTempTest.type == TypeEffetTemp.Poison)
                {
                    effetTempTest.faitEffet = false;
                    effetTempTest.etat = EtatEffetTemp.Terminer;
                }
            }
        }
        #endregion
    }
}
