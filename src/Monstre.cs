/*
 * Models one enemy: its health, position, movement, per-type attack behaviour, temporary status
 * effects and sprite drawing. Load prepares an instance for a new spawn. Update then runs once per
 * frame: it advances the animation, applies status effects, and either chases a followed player or
 * runs the type's own attack routine followed by path movement (wave monsters) or player scanning
 * (roaming monsters). An attack takes effect on a fixed animation frame, either by raising
 * PretDega or by asking Monde.gestionnaireZoneCombat for arrows, rocks, lava, explosions or
 * flames. Many methods share scratch fields such as intTest, directionTest and playerTest, so none
 * of them may call another from inside its own loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Xbox360Deffender
{
    /// <summary>
    /// One enemy instance whose fields are set up once by the constructor and then refreshed by
    /// Load for each spawn. Its behaviour is chosen by switching on type throughout, so adding a
    /// TypeDeMonstre value means adding a case to Update (twice), Draw, SetDegat,
    /// LoadAttackDistance and MonstreMort where that type needs behaviour.
    /// </summary>
    public class Monstre
    {
        #region declaration test
        /// <summary>
        /// Selects the attack routine in Update, the sprite sheets in Draw, the ranged cooldown in
        /// LoadAttackDistance, the death sound and the on-death effect in MonstreMort. Load assigns
        /// it before anything reads it.
        /// </summary>
        public TypeDeMonstre type;

        /// <summary>
        /// Backing store for Vie. Draw reads it directly for the health bar; every write in this
        /// class goes through the Vie setter so that the death check runs.
        /// </summary>
        private int _vie;

        /// <summary>
        /// Health points. RecoitDegat and the burn effect lower it; the dragon routines compare it
        /// against half of maxVie to decide when to summon MushyMen.
        /// </summary>
        public int Vie
        {
            get { return _vie; }
            // The setter does more than store the value: any assignment of zero or less puts the
            // monster into its dying state.
            set 
            {
                // The death check runs on every assignment at or below zero, not only on the first
                // crossing, so each further hit on a monster already at zero or less replays the
                // death sound and restarts the dying animation.
                _vie = value;
                //verifer si le monstre est morr
                if (_vie <= 0)
                {
                    etat = EtatMonstre.Meurt;
                    // etat is changed before the sound and the animation change; ChangerAnimation
                    // takes no arguments and is always called in this class right after etat or
                    // direction is changed, so those fields must already hold the new values.
                    Monde.soundEffectMonstre.PlayMort(type);
                    gestionaireAnimation.ChangerAnimation();
                    // Clearing disponible stops every attack routine and movement step, since they
                    // all require it to be true before starting a new action.
                    disponible = false;
                }
            }
        }
        /// <summary>
        /// Full health, used as the denominator of the health bar in Draw and as the threshold
        /// source for the dragons' summon at half health (integer division, so a maxVie of 1001
        /// triggers at 500 or less).
        /// </summary>
        public int maxVie;
        public int nbDegatMin;
        public int nbDegatMax;

        /// <summary>
        /// World position of the sprite's top-left corner. The hitbox, the centre point and the
        /// drawing position are all derived from it after each movement step.
        /// </summary>
        public Vector2 position;
        /// <summary>
        /// Current behaviour state. Update skips all behaviour while it is Meurt or Mort, and Draw
        /// picks the sprite sheet from it.
        /// </summary>
        public EtatMonstre etat;

        /// <summary>
        /// Facing used to pick the animation and the movement vector; Load overwrites this initial
        /// value with Ouest, or Sud for roaming monsters.
        /// </summary>
        public Direction direction = Direction.Est;

        /// <summary>
        /// Pixels moved per Update call. A Gelle effect lowers it temporarily and restores it from
        /// speedTemp when the effect ends.
        /// </summary>
        public float speed = 1.5f;
        /// <summary>
        /// Heading in degrees in screen space, where y grows downward: 0 is Est, 90 is Sud, 180 is
        /// Ouest and 270 is Nord.
        /// </summary>
        public float angle = 0f;

        //rettangle du sprite au complet
        public float ettageAffichage;
        public Rectangle rectangle;
        /// <summary>
        /// Centre point used for distance and direction calculations; movement sets it to position
        /// plus (50, 70). Load reads it, so it must already hold the spawn location when Load is
        /// called.
        /// </summary>
        public Point pointCentrale;
        /// <summary>
        /// Per-step velocity. Both movement methods fill it from the facing, apply it, then reset
        /// it to zero, so it never carries a value from one update to the next.
        /// </summary>
        public Vector2 directionDeplacement;

        //reservé au Mushy Man
        public Rectangle rectangleNonTraversable;

        //pour gerer le detect de point de degat
        public Rectangle sourceRectangle;
        public List<Tile> trajet;
        //rectangle permetant de detecter les attaques du joueur
        public Rectangle rectangleDetecteurDegat;
        /// <summary>
        /// Offset of the hitbox from position; every movement step re-places
        /// rectangleDetecteurDegat at position plus this offset. Its width and height are not set
        /// in this class.
        /// </summary>
        public Point rectangleDegatPosition;
        public Rectangle rectangleAffichage;

        //indidque si le monstre peu allé inflinger les degats de lattaque
        public bool disponible;

        public Tile tileCourante;

        //indique mon menstre muent une fois les degat appliquer
        private bool faitDegat;

        //pour verrifier le deplacement effectuer
        public Point destination;
        /// <summary>
        /// Length of the current straight leg computed by setDirection; zero means no leg is being
        /// measured, and VerrifierDistanceParcouru is skipped.
        /// </summary>
        public float distanceAParcourir;
        /// <summary>
        /// Distance covered on the current leg, reset by setDirection and Load; only cardinal steps
        /// add to it.
        /// </summary>
        public float distanceParcouru;
        /// <summary>
        /// Heading the path-following code should move in; UpdateDeplacement copies it into
        /// direction at the start of each step.
        /// </summary>
        private Direction objectifDirection;

        /// <summary>
        /// Heading to switch to once the first leg of a setDirection path is complete; it is only
        /// written in the diagonal cases of setDirection.
        /// </summary>
        private Direction nextDirection;

        //variable pour les effets visuels
        public Color Teinte;
        /// <summary>
        /// Base tint for the current status effect (LightBlue while frozen, otherwise White); Draw
        /// falls back to it once the red damage flash has run out.
        /// </summary>
        public Color TeinteEffetTemp = Color.White;

        //variable  utilisé pour la tentative le detectage pour les bosses.
        public DetecteurDeCible detecteurDeCible;

        //controleur d'animation
        private GestionaireAnimationMonstre gestionaireAnimation;
        //retien les different effet temp activé sur le menstre
        public List<EffetTemp> listEffetTempActif;

        //stock la zone ou il est present
        public NomZone zoneCourrante;
        //variable servant a bien arreter les monstre au crustale durant l'initialisation de vague
        public bool IsInWave;
        /// <summary>
        /// Cleared on each Load so a new spawn starts with this flag false; nothing else in this
        /// class reads or writes it.
        /// </summary>
        public bool tresortDonner = false;
        /// <summary>
        /// Raised when a melee attack reaches its damage frame, through SetDegat or directly by
        /// UpdateRedZombie. This class never clears it.
        /// </summary>
        public bool PretDega = false;
        #endregion


       
        //rectangle permetant de detecter les chemps du joueur
        //sert au demon a detectee lorstchil lance un cyouop de feu ou a mushy man.
        //sert aux monstres normaux quand ils sont pas assigner au crystal.
        public Rectangle rectangleDetectionJoueur;

        /// <summary>
        /// Draws the health bar above Demons and dragons; Draw passes it the current and maximum
        /// health.
        /// </summary>
        private BarreDeVie barreDeVie;
        #region constructeur
        /// <summary>
        /// Creates the helper objects once per instance. flame is not created here, so a dragon's
        /// flame must be assigned before UpdateDragonRouge, UpdateDragonBlanc, UpdateDragonBleu or
        /// Draw runs for it.
        /// </summary>
        public Monstre()
        {
            // The animation manager is given this monster and is later told to ChangerAnimation
            // after each state or facing change, and is read for FrameCourante to time attacks.
            gestionaireAnimation = new GestionaireAnimationMonstre(this);
            listEffetTempActif = new List<EffetTemp>();
            rectangleDetecteurDegat = new Rectangle();
            // degatCourant starts empty here; it is passed by reference to projectiles and
            // explosions, and MonstreMort overwrites its normal damage for the RedZombie
            // explosion.
            degatCourant = new Degat();
            rectangleDetectionJoueur = new Rectangle();
            barreDeVie = new BarreDeVie();
            detecteurDeCible = new DetecteurDeCible();
        }
        #endregion

        #region temp apperation
        /// <summary>
        /// Delay before a MushyMan surfaces, counted from the first UpdateMushyMan call after Load.
        /// Load does not set it, so it must be assigned separately.
        /// </summary>
        public TimeSpan tempApparition;
        /// <summary>
        /// TimeSpan.Zero is used as the "not started" marker; UpdateMushyMan stores the game time
        /// here on its first call.
        /// </summary>
        public TimeSpan tempDebutApparation;
        /// <summary>
        /// False only for a MushyMan that has not surfaced yet; Update does not start movement or
        /// player scanning until it is true.
        /// </summary>
        public bool ready;
        #endregion
        #region load and reset
        //reservé au mushyman
        bool LanceMushy;
        ZoneDegat zoneDegatTest;
        /// <summary>
        /// Damage payload handed to arrows, rocks, lava and explosions. Its contents are not reset
        /// by Load, so values written by MonstreMort remain until something else changes them.
        /// </summary>
        public Degat degatCourant;
        /// <summary>
        /// Resets a monster for a new spawn: walking west by default, a MushyMan hidden in Apparait
        /// until its delay passes, and roaming monsters (not in a wave) idle facing south with a
        /// 300 by 300 player detection square. position and pointCentrale must be set before the
        /// call, because the detection square, the hitbox and the draw depth are computed from them
        /// here.
        /// </summary>
        public void Load(TypeDeMonstre _type,NomZone _zone,bool _inWave)
        {

            // IsInWave splits the rest of the behaviour: wave monsters follow paths and may target
            // the crystal and parchos, while the others stand still until a player enters their
            // detection square.
            IsInWave = _inWave;
            etat = EtatMonstre.Marche;
            direction = Direction.Ouest;
            type = _type;
            // disponible true means the monster may start a new attack or movement step; attacks,
            // stuns and death set it false.
            disponible = true;
            // The animation is updated here for the default state and facing; the MushyMan and
            // roaming branches below change the state again and call ChangerAnimation once more.
            gestionaireAnimation.ChangerAnimation();
            distanceParcouru = 0f;
            // Must run after type is assigned because the cooldown it sets depends on the type.
            LoadAttackDistance();
            tresortDonner = false;
            zoneCourrante = _zone;
            // Allows a dragon to summon its MushyMen again on this spawn; the dragon routines set
            // it once health drops to half.
            LanceMushy = false;

            // MushyMan starts hidden: ready is false so Update neither moves it nor scans for
            // players until UpdateMushyMan finishes the appearance delay.
            if (type == TypeDeMonstre.MushyMan)
            {
                etat = EtatMonstre.Apparait;
                ready = false;
                gestionaireAnimation.ChangerAnimation();
                // Only MushyMan clears suivreJoueur here; for other types the flag is cleared by
                // MonstreMort.
                suivreJoueur = false;
                // Resetting the start time to zero makes UpdateMushyMan record a fresh start time,
                // so the delay is counted again from this spawn.
                tempDebutApparation = TimeSpan.Zero;
            }
            else ready = true;

            // A roaming MushyMan passes through both branches, so its state ends as Attente rather
            // than Apparait, while ready stays false.
            if (!IsInWave)
            {
                // The square is 300 pixels wide and centred on pointCentrale. DetectPlayerASuivre
                // re-centres it before each scan.
                rectangleDetectionJoueur.Width = 300;
                rectangleDetectionJoueur.Height = 300;
                // Example: pointCentrale (400, 300) gives a square from (250, 150) to (550, 450).
                rectangleDetectionJoueur.X = pointCentrale.X - 150;
                rectangleDetectionJoueur.Y = pointCentrale.Y - 150;
                // A roaming monster waits idle; Update never moves it until a player is found by
                // DetectPlayerASuivre.
                etat = EtatMonstre.Attente;
                direction = Direction.Sud;
                gestionaireAnimation.ChangerAnimation();
                // Roaming monsters never take the path-following step that positions the hitbox,
                // so it is placed here from position plus rectangleDegatPosition; wave monsters
                // get theirs on their first movement step.
                rectangleDetecteurDegat.X = (int)position.X + rectangleDegatPosition.X;
                rectangleDetecteurDegat.Y = (int)position.Y + rectangleDegatPosition.Y;
            }

            // Draw depth falls as the centre moves down the screen: Y = 700 gives 0.9999 - 0.07 =
            // 0.9299. It stays within 0 to 1 only while pointCentrale.Y is between 0 and 9999.
            ettageAffichage = 0.9999f - pointCentrale.Y * 0.0001f;
        }
        /// <summary>
        /// Sets the cooldown between ranged or area attacks for the types that have one. Setting
        /// dernierLancer to zero means the first shot is allowed as soon as the total game time
        /// reaches the interval, which is usually at once.
        /// </summary>
        private void LoadAttackDistance()
        {
            switch (type)
            {
                case TypeDeMonstre.Orc:
                    break;
                // The Demon's interval governs how often UpdateDemon calls ActiverLave: at most
                // once every 6 seconds while it is available.
                case TypeDeMonstre.Demon:
                    intervalLancer = TimeSpan.FromSeconds(6);
                    dernierLancer = TimeSpan.Zero;
                    break;
                case TypeDeMonstre.Skelet:
                    break;
                case TypeDeMonstre.GreenZombie:
                    break;
                // Both trolls throw a rock at most every 5 seconds; UpdateIceTroll and
                // UpdateLavaTroll check this before considering melee.
                case TypeDeMonstre.IceTroll:
                    intervalLancer = TimeSpan.FromSeconds(5);
                    dernierLancer = TimeSpan.Zero;
                    break;
                case TypeDeMonstre.LavaTroll:
                    intervalLancer = TimeSpan.FromSeconds(5);
                    dernierLancer = TimeSpan.Zero;
                    break;
                case TypeDeMonstre.Mummy:
                    break;
                case TypeDeMonstre.MushyMan:
                    break;
                case TypeDeMonstre.Ogre:
                    break;
                case TypeDeMonstre.RedSpyder:
                    break;
                case TypeDeMonstre.RedZombie:
                    break;
                case TypeDeMonstre.SwordSkelt:
                    break;
                case TypeDeMonstre.DragonRouge:
                    break;
                // Example: an archer loaded at game time 20 s has dernierLancer 0, so 20 - 0 ≥ 3
                // and it may shoot on its first available update.
                case TypeDeMonstre.ArcherSkelet:
                    intervalLancer = TimeSpan.FromSeconds(3);
                    dernierLancer = TimeSpan.Zero;
                    break;
            }
        }
        #endregion
        #region  updates
        /// <summary>
        /// Called from Update once Monde.perdu is set: the monster stops acting and idles.
        /// </summary>
        public void UpdateGagner(GameTime gameTime)
        {
            // The guard makes the reset happen only once, so the idle animation keeps running
            // instead of restarting every frame.
            if (etat != EtatMonstre.Attente)
            {
                etat = EtatMonstre.Attente;
                gestionaireAnimation.ChangerAnimation();
                // A random starting frame keeps all idle monsters from animating in step with each
                // other.
                gestionaireAnimation.FrameCourante = RandomGenerator.GetRandom(0, 7);
            }
        }
        //update du monstre 
        public void Update(GameTime gameTime)
        {
            //update pour son etat
            gestionaireAnimation.Update(gameTime);
            // The animation manager has already been updated at this point, even for dying, dead
            // or idle monsters, so their animation keeps running. When the game is lost, every
            // monster switches to idle and nothing else runs.
            if (Monde.perdu)
            {
                UpdateGagner(gameTime);
            }
            else if ((etat != EtatMonstre.Meurt) && (etat != EtatMonstre.Mort))
            {
                // Status effects are applied before behaviour, so a stun that starts this frame
                // sets disponible false before the attack routines check it.
                UpdateEffetTemp(gameTime);
                // Trolls are left out of the chase branch, so a troll with suivreJoueur set still
                // runs its normal routine in the else branch below.
                if ((suivreJoueur) && ((type != TypeDeMonstre.IceTroll) && (type != TypeDeMonstre.LavaTroll)))
                {
                    // Called only when suivreJoueur is true, so playerASuivre must already be set;
                    // it is assigned each time suivreJoueur is set to true.
                    if(!VerrifierJoueurASuivrePresent())
                    {
                        // When the target dies or leaves the zone, the chase ends and the monster
                        // returns to its normal behaviour.
                        suivreJoueur = false;
                        // A wave monster may have drifted far from its path while chasing, so
                        // setDirection recomputes both legs from its current centre towards the
                        // stored destination.
                        if (IsInWave) setDirection();
                        else
                        {
                            etat = EtatMonstre.Attente;
                            gestionaireAnimation.ChangerAnimation();
                        }
                        // Returning here skips the attack routine and movement for this frame, and
                        // the next frame takes the non-chase branch.
                        return;
                    }
                    // The facing is only updated while the monster is free, so an attack already
                    // in progress keeps the direction it started with.
                    if (disponible)//changement de lorient du monstre
                    {
                        // SuivrePlayer fills directionPlayerASuivre; the animation is changed only
                        // when the facing actually differs, which avoids restarting it every
                        // frame.
                        SuivrePlayer();
                        if (direction != directionPlayerASuivre)
                        {
                            direction = directionPlayerASuivre;
                            gestionaireAnimation.ChangerAnimation();
                        }
                    }
                    #region switch roam le joueur
                    // Each routine receives true here, which tells it the monster is chasing a
                    // player.
                    switch (type)
                    {
                        case TypeDeMonstre.Orc:
                            UpdateOrc(gameTime,true);
                            break;
                        case TypeDeMonstre.Demon:
                            UpdateDemon(gameTime, true);
                            break;
                        case TypeDeMonstre.Skelet:
                            UpdateSkelet(gameTime, true);
                            break;
                        case TypeDeMonstre.GreenZombie:
                            UpdateGreenZombie(gameTime, true);
                            break;
                        case TypeDeMonstre.IceTroll:
                            UpdateIceTroll(gameTime, true);
                            break;
                        case TypeDeMonstre.LavaTroll:
                            UpdateLavaTroll(gameTime, true);
                            break;
                        case TypeDeMonstre.Mummy:
                            UpdateMummy(gameTime, true);
                            break;
                        case TypeDeMonstre.MushyMan:
                            UpdateMushyMan(gameTime, true);
                            break;
                        case TypeDeMonstre.Ogre:
                            UpdateOgre(gameTime, true);
                            break;
                        case TypeDeMonstre.RedSpyder:
                            UpdateRedSpyder(gameTime, true);
                            break;
                        case TypeDeMonstre.RedZombie:
                            UpdateRedZombie(gameTime, true);
                            break;
                        case TypeDeMonstre.SwordSkelt:
                            UpdateSwordSkelt(gameTime, true);
                            break;
                        case TypeDeMonstre.DragonRouge:
                            UpdateDragonRouge(gameTime, true);
                            break;
                        case TypeDeMonstre.DragonBlanc:
                            UpdateDragonBlanc(gameTime, true);
                            break;
                        case TypeDeMonstre.DragonBleu:
                            UpdateDragonBleu(gameTime, true);
                            break;
                        case TypeDeMonstre.ArcherSkelet:
                            UpdateArcherSkelet(gameTime, true);
                            break;
                    }
                    #endregion

                    // The attack routine above may have set disponible false by starting an
                    // attack, in which case the monster holds still instead of stepping toward the
                    // player this frame.
                    if (disponible) UpdateDeplacementVersJoueur(gameTime);
                }
                else
                {
                    // Each routine receives false here. Note that most routines test suivreJoueur
                    // directly rather than this argument.
                    switch (type)
                    {
                        case TypeDeMonstre.Orc:
                            UpdateOrc(gameTime,false);
                            break;
                        case TypeDeMonstre.Demon:
                            UpdateDemon(gameTime, false);
                            break;
                        case TypeDeMonstre.Skelet:
                            UpdateSkelet(gameTime, false);
                            break;
                        case TypeDeMonstre.GreenZombie:
                            UpdateGreenZombie(gameTime, false);
                            break;
                        case TypeDeMonstre.IceTroll:
                            UpdateIceTroll(gameTime, false);
                            break;
                        case TypeDeMonstre.LavaTroll:
                            UpdateLavaTroll(gameTime, false);
                            break;
                        case TypeDeMonstre.Mummy:
                            UpdateMummy(gameTime, false);
                            break;
                        case TypeDeMonstre.MushyMan:
                            UpdateMushyMan(gameTime, false);
                            break;
                        case TypeDeMonstre.Ogre:
                            UpdateOgre(gameTime, false);
                            break;
                        case TypeDeMonstre.RedSpyder:
                            UpdateRedSpyder(gameTime, false);
                            break;
                        case TypeDeMonstre.RedZombie:
                            UpdateRedZombie(gameTime, false);
                            break;
                        case TypeDeMonstre.SwordSkelt:
                            UpdateSwordSkelt(gameTime, false);
                            break;
                        case TypeDeMonstre.DragonRouge:
                            UpdateDragonRouge(gameTime, false);
                            break;
                        case TypeDeMonstre.DragonBlanc:
                            UpdateDragonBlanc(gameTime, false);
                            break;
                        case TypeDeMonstre.DragonBleu:
                            UpdateDragonBleu(gameTime, false);
                            break;
                        case TypeDeMonstre.ArcherSkelet:
                            UpdateArcherSkelet(gameTime, false);
                            break;
                    }
                    //mise a jour dee destination
                    //update des  deplacement
                    if (ready)
                    {
                        // Movement waits until a MushyMan has surfaced and until any attack, stun
                        // or death has released disponible.
                        if (disponible)
                        {
                            // Wave monsters walk the path set by setDirection; roaming monsters
                            // only scan for players and do not move in this branch.
                            if (IsInWave) UpdateDeplacement();
                            else
                            {
                                // Roaming monsters stay in place here; once DetectPlayerASuivre
                                // sets suivreJoueur, the next Update takes the chase branch and
                                // moves them.
                                DetectPlayerASuivre();
                            }
                        }
                    }
                }
            }	
        }
        #endregion
        #region player roam
        /// <summary>
        /// Looks for a living player whose rectangle overlaps the 300 by 300 square around the
        /// monster and starts chasing them. Only the ten intermediate zones are handled; for any
        /// other zone value the switch matches nothing and suivreJoueur is left unchanged.
        /// </summary>
        private void DetectPlayerASuivre()
        {
            // The square is re-centred before every scan because pointCentrale changes as the
            // monster moves.
            rectangleDetectionJoueur.X = pointCentrale.X - 150;
            rectangleDetectionJoueur.Y = pointCentrale.Y - 150;
            switch (zoneCourrante)
            {

                // Each case repeats the same scan against that zone's list of players present.
                case NomZone.IntermedZone1:
                    // The loop does not stop at the first match, so when several players overlap
                    // the square, the last one in list order becomes playerASuivre. Example:
                    // players A and B both in range, B later in the list, so B is followed.
                    for (intTest = 0; intTest < Monde.IntermedZone1.listJoueursPresents.Count; intTest++)
                    {
                        playerTest = Monde.IntermedZone1.listJoueursPresents[intTest];
                        if ((playerTest.perso.etat != EtatPersonnage.Meurt) && (playerTest.perso.etat != EtatPersonnage.Mort))
                        {
                            // Dying and dead players are skipped so a monster never starts chasing
                            // a body.
                            if (playerTest.perso.rectangle.Intersects(rectangleDetectionJoueur))
                            {
                                playerASuivre = playerTest;
                                suivreJoueur = true;
                            }
                        }
                    }
                    break;
                case NomZone.IntermedZone2:
                    for (intTest = 0; intTest < Monde.IntermedZone2.listJoueursPresents.Count; intTest++)
                    {
                        playerTest = Monde.IntermedZone2.listJoueursPresents[intTest];
                        if ((playerTest.perso.etat != EtatPersonnage.Meurt) && (playerTest.perso.etat != EtatPersonnage.Mort))
                        {
                            if (playerTest.perso.rectangle.Intersects(rectangleDetectionJoueur))
                            {
                                playerASuivre = playerTest;
                                suivreJoueur = true;
                            }
                        }
                    }
                    break;
                case NomZone.IntermedZone3:
                    for (intTest = 0; intTest < Monde.IntermedZone3.listJoueursPresents.Count; intTest++)
                    {
                        playerTest = Monde.IntermedZone3.listJoueursPresents[intTest];
                        if ((playerTest.perso.etat != EtatPersonnage.Meurt) && (playerTest.perso.etat != EtatPersonnage.Mort))
                        {
                            if (playerTest.perso.rectangle.Intersects(rectangleDetectionJoueur))
                            {
                                playerASuivre = playerTest;
                                suivreJoueur = true;
                            }
                        }
                    }
                    break;
                case NomZone.IntermedZone4:
                    for (intTest = 0; intTest < Monde.IntermedZone4.listJoueursPresents.Count; intTest++)
                    {
                        playerTest = Monde.IntermedZone4.listJoueursPresents[intTest];
                        if ((playerTest.perso.etat != EtatPersonnage.Meurt) && (playerTest.perso.etat != EtatPersonnage.Mort))
                        {
                            if (playerTest.perso.rectangle.Intersects(rectangleDetectionJoueur))
                            {
                                playerASuivre = playerTest;
                                suivreJoueur = true;
                            }
                        }
                    }
                    break;
                case NomZone.IntermedZone5:
                    for (intTest = 0; intTest < Monde.IntermedZone5.listJoueursPresents.Count; intTest++)
                    {
                        playerTest = Monde.IntermedZone5.listJoueursPresents[intTest];
                        if ((playerTest.perso.etat != EtatPersonnage.Meurt) && (playerTest.perso.etat != EtatPersonnage.Mort))
                        {
                            if (playerTest.perso.rectangle.Intersects(rectangleDetectionJoueur))
                            {
                                playerASuivre = playerTest;
                                suivreJoueur = true;
                            }
                        }
                    }
                    break;
                case NomZone.IntermedZone6:
                    for (intTest = 0; intTest < Monde.IntermedZone6.listJoueursPresents.Count; intTest++)
                    {
                        playerTest = Monde.IntermedZone6.listJoueursPresents[intTest];
                        if ((playerTest.perso.etat != EtatPersonnage.Meurt) && (playerTest.perso.etat != EtatPersonnage.Mort))
                        {
                            if (playerTest.perso.rectangle.Intersects(rectangleDetectionJoueur))
                            {
                                playerASuivre = playerTest;
                                suivreJoueur = true;
                            }
                        }
                    }
                    break;
                case NomZone.IntermedZone7:
                    for (intTest = 0; intTest < Monde.IntermedZone7.listJoueursPresents.Count; intTest++)
                    {
                        playerTest = Monde.IntermedZone7.listJoueursPresents[intTest];
                        if ((playerTest.perso.etat != EtatPersonnage.Meurt) && (playerTest.perso.etat != EtatPersonnage.Mort))
                        {
                            if (playerTest.perso.rectangle.Intersects(rectangleDetectionJoueur))
                            {
                                playerASuivre = playerTest;
                                suivreJoueur = true;
                            }
                        }
                    }
                    break;
                case NomZone.IntermedZone8:
                    for (intTest = 0; intTest < Monde.IntermedZone8.listJoueursPresents.Count; intTest++)
                    {
                        playerTest = Monde.IntermedZone8.listJoueursPresents[intTest];
                        if ((playerTest.perso.etat != EtatPersonnage.Meurt) && (playerTest.perso.etat != EtatPersonnage.Mort))
                        {
                            if (playerTest.perso.rectangle.Intersects(rectangleDetectionJoueur))
                            {
                                playerASuivre = playerTest;
                                suivreJoueur = true;
                            }
                        }
                    }
                    break;
                case NomZone.IntermedZone9:
                    for (intTest = 0; intTest < Monde.IntermedZone9.listJoueursPresents.Count; intTest++)
                    {
                        playerTest = Monde.IntermedZone9.listJoueursPresents[intTest];
                        if ((playerTest.perso.etat != EtatPersonnage.Meurt) && (playerTest.perso.etat != EtatPersonnage.Mort))
                        {
                            if (playerTest.perso.rectangle.Intersects(rectangleDetectionJoueur))
                            {
                                playerASuivre = playerTest;
                                suivreJoueur = true;
                            }
                        }
                    }
                    break;
                case NomZone.IntermedZone10:
                    for (intTest = 0; intTest < Monde.IntermedZone10.listJoueursPresents.Count; intTest++)
                    {
                        playerTest = Monde.IntermedZone10.listJoueursPresents[intTest];
                        if ((playerTest.perso.etat != EtatPersonnage.Meurt) && (playerTest.perso.etat != EtatPersonnage.Mort))
                        {
                            if (playerTest.perso.rectangle.Intersects(rectangleDetectionJoueur))
                            {
                                playerASuivre = playerTest;
                                suivreJoueur = true;
                            }
                        }
                    }
                    break;

            }
        }
        /// <summary>
        /// Decides whether the chase may go on. It returns false when the target is dying or dead,
        /// true when the target object is still in the current zone's player list, and false
        /// otherwise, including for a zone value not covered by the switch.
        /// </summary>
        private bool VerrifierJoueurASuivrePresent()
        {
            // playerASuivre must not be null here; it is dereferenced before any zone check.
            if((playerASuivre.perso.etat == EtatPersonnage.Mort) || (playerASuivre.perso.etat == EtatPersonnage.Meurt))
            {
                return false;
            }
            else
            {
                // Both crystal zones and intermediate zones are covered, unlike
                // DetectPlayerASuivre, because a chase can be started either by roaming detection
                // or by UpdateMushyMan.
                switch (zoneCourrante)
                {
                    case NomZone.CrystalZone1:
                        for (intTest = 0; intTest < Monde.CrystalZone1.listJoueursPresents.Count; intTest++)
                        {
                            playerTest = Monde.CrystalZone1.listJoueursPresents[intTest];
                            // Compares references, so a player counts as present only if the very
                            // same object is in the list.
                            if(playerTest==playerASuivre)
                                return true;
                        }
                        return false;
                    case NomZone.CrystalZone2:
                        for (intTest = 0; intTest < Monde.CrystalZone2.listJoueursPresents.Count; intTest++)
                        {
                            playerTest = Monde.CrystalZone2.listJoueursPresents[intTest];
                            if (playerTest == playerASuivre)
                                return true;
                        }
                        return false;
                    case NomZone.CrystalZone3:
                        for (intTest = 0; intTest < Monde.CrystalZone3.listJoueursPresents.Count; intTest++)
                        {
                            playerTest = Monde.CrystalZone3.listJoueursPresents[intTest];
                            if (playerTest == playerASuivre)
                                return true;
                        }
                        return false;
                    case NomZone.CrystalZone4:
                        for (intTest = 0; intTest < Monde.CrystalZone4.listJoueursPresents.Count; intTest++)
                        {
                            playerTest = Monde.CrystalZone4.listJoueursPresents[intTest];
                            if (playerTest == playerASuivre)
                                return true;
                        }
                        return false;
                    case NomZone.IntermedZone1:
                        for (intTest = 0; intTest < Monde.IntermedZone1.listJoueursPresents.Count; intTest++)
                        {
                            playerTest = Monde.IntermedZone1.listJoueursPresents[intTest];
                            if (playerTest == playerASuivre)
                                return true;
                        }
                        return false;
                    case NomZone.IntermedZone2:
                        for (intTest = 0; intTest < Monde.IntermedZone2.listJoueursPresents.Count; intTest++)
                        {
                            playerTest = Monde.IntermedZone2.listJoueursPresents[intTest];
                            if (playerTest == playerASuivre)
                                return true;
                        }
                        return false;
                    case NomZone.IntermedZone3:
                        for (intTest = 0; intTest < Monde.IntermedZone3.listJoueursPresents.Count; intTest++)
                        {
                            playerTest = Monde.IntermedZone3.listJoueursPresents[intTest];
                            if (playerTest == playerASuivre)
                                return true;
                        }
                        return false;
                    case NomZone.IntermedZone4:
                        for (intTest = 0; intTest < Monde.IntermedZone4.listJoueursPresents.Count; intTest++)
                        {
                            playerTest = Monde.IntermedZone4.listJoueursPresents[intTest];
                            if (playerTest == playerASuivre)
                                return true;
                        }
                        return false;
                    case NomZone.IntermedZone5:
                        for (intTest = 0; intTest < Monde.IntermedZone5.listJoueursPresents.Count; intTest++)
                        {
                            playerTest = Monde.IntermedZone5.listJoueursPresents[intTest];
                            if (playerTest == playerASuivre)
                                return true;
                        }
                        return false;
                    case NomZone.IntermedZone6:
                        for (intTest = 0; intTest < Monde.IntermedZone6.listJoueursPresents.Count; intTest++)
                        {
                            playerTest = Monde.IntermedZone6.listJoueursPresents[intTest];
                            if (playerTest == playerASuivre)
                                return true;
                        }
                        return false;
                    case NomZone.IntermedZone7:
                        for (intTest = 0; intTest < Monde.IntermedZone7.listJoueursPresents.Count; intTest++)
                        {
                            playerTest = Monde.IntermedZone7.listJoueursPresents[intTest];
                            if (playerTest == playerASuivre)
                                return true;
                        }
                        return false;
                    case NomZone.IntermedZone8:
                        for (intTest = 0; intTest < Monde.IntermedZone8.listJoueursPresents.Count; intTest++)
                        {
                            playerTest = Monde.IntermedZone8.listJoueursPresents[intTest];
                            if (playerTest == playerASuivre)
                                return true;
                        }
                        return false;
                    case NomZone.IntermedZone9:
                        for (intTest = 0; intTest < Monde.IntermedZone9.listJoueursPresents.Count; intTest++)
                        {
                            playerTest = Monde.IntermedZone9.listJoueursPresents[intTest];
                            if (playerTest == playerASuivre)
                                return true;
                        }
                        return false;
                    case NomZone.IntermedZone10:
                        for (intTest = 0; intTest < Monde.IntermedZone10.listJoueursPresents.Count; intTest++)
                        {
                            playerTest = Monde.IntermedZone10.listJoueursPresents[intTest];
                            if (playerTest == playerASuivre)
                                return true;
                        }
                        return false;

                }
                // Reached only when zoneCourrante matches none of the cases, so the chase ends.
                return false;
            }
        }
        #endregion
        /// <summary>
        /// Moves the monster one step along its current facing while it chases a player, then
        /// refreshes every value derived from position. Unlike UpdateDeplacement it keeps no record
        /// of leg length, since SuivrePlayer picks a new facing every frame.
        /// </summary>
        private void UpdateDeplacementVersJoueur(GameTime gameTime)
        {
            #region switch deplacement
            // Each facing maps to a fixed angle and the step is speed along that angle, so
            // diagonal steps are as long as straight ones.
            switch (direction)
            {
                // Screen y grows downward, so north is 270 degrees: cos 270 = 0 and sin 270 = -1,
                // giving a step of (0, -1.5) at the default speed.
                case Direction.Nord:
                    angle = 270;
                    directionDeplacement.X = speed * (float)Math.Cos(MathHelper.ToRadians(angle));
                    directionDeplacement.Y = speed * (float)Math.Sin(MathHelper.ToRadians(angle));
                    break;
                case Direction.Sud:
                    // Example: Sud gives (0, 1.5). The float rounding of the angle leaves a tiny
                    // nonzero x of about -6.6e-8, which is harmless.
                    angle = 90;
                    directionDeplacement.X = speed * (float)Math.Cos(MathHelper.ToRadians(angle));
                    directionDeplacement.Y = speed * (float)Math.Sin(MathHelper.ToRadians(angle));
                    break;
                case Direction.Est:
                    angle = 0;
                    directionDeplacement.X = speed * (float)Math.Cos(MathHelper.ToRadians(angle));
                    directionDeplacement.Y = speed * (float)Math.Sin(MathHelper.ToRadians(angle));
                    break;
                case Direction.Ouest:
                    angle = 180;
                    directionDeplacement.X = speed * (float)Math.Cos(MathHelper.ToRadians(angle));
                    directionDeplacement.Y = speed * (float)Math.Sin(MathHelper.ToRadians(angle));
                    break;
                case Direction.NordEst:
                    // NordEst at 315 degrees gives (1.06, -1.06) at speed 1.5, the same overall
                    // length as a straight step.
                    angle = 315;
                    directionDeplacement.X = speed * (float)Math.Cos(MathHelper.ToRadians(angle));
                    directionDeplacement.Y = speed * (float)Math.Sin(MathHelper.ToRadians(angle));
                    break;
                case Direction.NordOuest:
                    angle = 225;
                    directionDeplacement.X = speed * (float)Math.Cos(MathHelper.ToRadians(angle));
                    directionDeplacement.Y = speed * (float)Math.Sin(MathHelper.ToRadians(angle));
                    break;
                case Direction.SudOuest:
                    angle = 135;
                    directionDeplacement.X = speed * (float)Math.Cos(MathHelper.ToRadians(angle));
                    directionDeplacement.Y = speed * (float)Math.Sin(MathHelper.ToRadians(angle));
                    break;
                case Direction.SudEst:
                    angle = 45;
                    directionDeplacement.X = speed * (float)Math.Cos(MathHelper.ToRadians(angle));
                    directionDeplacement.Y = speed * (float)Math.Sin(MathHelper.ToRadians(angle));
                    break;
                // With no facing, the vector stays at the zero left by the previous call, so the
                // monster does not move and its state is left as it is.
                case Direction.Aucune:
                    break;
            }
            #endregion
                    //si on est presnet sur un cite
                    if ((Math.Abs(directionDeplacement.X) > 0) || (Math.Abs(directionDeplacement.Y) > 0))
                    {
                        // Any nonzero step puts the monster in the walking state; this holds
                        // whenever speed is nonzero and the facing is not Aucune.
                        if (etat != EtatMonstre.Marche)
                        {
                            etat = EtatMonstre.Marche;
                            gestionaireAnimation.ChangerAnimation();
                        }
                    }
                    // The hitbox, centre and draw depth below are all derived from position, so
                    // they must be recomputed after every change to it, or collision tests would
                    // use last frame's location.
                    position.X += directionDeplacement.X;
                    position.Y += directionDeplacement.Y;
                    rectangleDetecteurDegat.X = (int)position.X + rectangleDegatPosition.X;
                    rectangleDetecteurDegat.Y = (int)position.Y + rectangleDegatPosition.Y;
                    // The centre is a fixed (50, 70) from the sprite's corner: position (100, 200)
                    // gives centre (150, 270).
                    pointCentrale.X = (int)position.X + 50;
                    pointCentrale.Y = (int)position.Y + 70;
                    // Recomputed here because the centre's Y just changed; see Load for the
                    // formula's range.
                    ettageAffichage = 0.9999f - pointCentrale.Y * 0.0001f;

            
            // Zeroing the vector means the next call starts from rest even if its switch sets
            // nothing.
            directionDeplacement.X = 0;
            directionDeplacement.Y = 0;
        }
        #region effet Temp
        /// <summary>
        /// Scratch fields shared by AjouterEffetTemp, UpdateEffetTemp and the MushyMan and death
        /// code; they only hold meaningful values during one call.
        /// </summary>
        EffetTemp effetTempTest;
        bool dejaPresent;
        /// <summary>
        /// Holds the speed before a freeze so it can be restored when the freeze ends; a single
        /// field serves because a monster keeps at most one Gelle effect.
        /// </summary>
        float speedTemp;
        /// <summary>
        /// Adds a status effect to this monster. A new freeze refreshes an existing freeze instead
        /// of stacking; every other type is appended, so two burns run side by side.
        /// </summary>
        public void AjouterEffetTemp(EffetTemp _effetTemp)
        {
            dejaPresent = false;
            // Only Gelle is merged, which keeps speedTemp valid: two stacked freezes would both
            // save and restore speed and could leave it permanently lowered.
            if (_effetTemp.type == TypeEffetTemp.Gelle)
            {
                for (intTest = 0; intTest < listEffetTempActif.Count; intTest++)
                {
                    effetTempTest = listEffetTempActif[intTest];
                    // The existing effect's timers are reset and its duration and strength
                    // replaced by the new one's, so a second freeze restarts the full duration.
                    if(effetTempTest.type==_effetTemp.type)
                    {
                        effetTempTest.DebutEffet = TimeSpan.Zero;
                        effetTempTest.DernierAppel = TimeSpan.Zero;
                        effetTempTest.TempEffet = _effetTemp.TempEffet;
                        effetTempTest.Valeur = _effetTemp.Valeur;

                        dejaPresent = true;
                    }
                }
            }
            // The caller hands over ownership of _effetTemp: it is either kept in the list or
            // returned to the pool, so the caller must not reuse it afterwards.
            if (dejaPresent)
            {
                Monde.objectPool.ReturnEffetTemp(_effetTemp);
            }
            else
            {
                // Effects are stored in arrival order and processed in that order by
                // UpdateEffetTemp.
                listEffetTempActif.Add(_effetTemp);
            }
        }
        /// <summary>
        /// Advances each active effect and reacts to its phase: Debut applies the effect's start,
        /// EnCours applies repeated actions such as burn damage, and Terminer undoes the effect,
        /// removes it and returns it to the pool. Types with no case in a phase are simply left to
        /// their own Update.
        /// </summary>
        private void UpdateEffetTemp(GameTime gameTime)
        {
            
            // intTest is a shared field; nothing called inside this loop may loop on intTest, or
            // it would move this loop's index.
            for (intTest = 0; intTest < listEffetTempActif.Count; intTest++)
            {
                effetTempTest = listEffetTempActif[intTest];
                // The effect's own Update runs first, so the phase seen below already reflects the
                // time that has passed this frame.
                effetTempTest.Update(gameTime);
                switch (effetTempTest.etat)
                {
                    case EtatEffetTemp.Debut:

                        switch (effetTempTest.type)
                        {
                            // A stun puts the monster into the hit state and blocks all actions
                            // until it ends; the animation manager is told about the stun before
                            // it changes animation.
                            case TypeEffetTemp.Stunt:
                                etat = EtatMonstre.Toucher;
                                gestionaireAnimation.stunt = true;
                                disponible = false;
                                gestionaireAnimation.ChangerAnimation();
                                effetTempTest.etat = EtatEffetTemp.EnCours;
                                break;
                            // The phase is moved to EnCours here so the speed reduction below is
                            // applied only once.
                            case TypeEffetTemp.Gelle:
                                effetTempTest.etat = EtatEffetTemp.EnCours;
                                speedTemp = speed;
                                // Valeur is a fraction of the current speed: with speed 1.5 and
                                // Valeur 0.3 the monster moves at 1.05 until the freeze ends. A
                                // Valeur of 1 would stop it.
                                speed -= speed * effetTempTest.Valeur;
								
								TeinteEffetTemp = Color.LightBlue;
                                break;
                            case TypeEffetTemp.Ralenti:
                                break;
                            // Burn damage is not applied at the start; it is only applied later
                            // when the effect raises faitEffet.
                            case TypeEffetTemp.Brulure:
                                effetTempTest.etat = EtatEffetTemp.EnCours;
                                break;
                            case TypeEffetTemp.Soin:
                                break;
                            case TypeEffetTemp.Bleed:
                                break;
                            case TypeEffetTemp.BonusHeadShot:
                                break;
                            case TypeEffetTemp.BonusVitesseAttack:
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
                            case TypeEffetTemp.Gelle:
                                // Re-applies the blue tint during the freeze, in case something
                                // else changed TeinteEffetTemp in the meantime.
                                if(TeinteEffetTemp!=Color.LightBlue)TeinteEffetTemp = Color.LightBlue;
                                break;
                            case TypeEffetTemp.Ralenti:
                                break;
                            case TypeEffetTemp.Brulure:
                                // faitEffet is cleared after each hit, so each tick raised by the
                                // effect deals damage exactly once.
                                if(effetTempTest.faitEffet)
                                {
                                    // Goes through RecoitDegat, so burn damage also triggers the
                                    // red flash and, at zero health, the death state.
                                    RecoitDegat(effetTempTest.Valeur);
                                    effetTempTest.faitEffet = false;
                                }
                                break;
                            case TypeEffetTemp.Soin:
                                break;
                            case TypeEffetTemp.Bleed:
                                break;
                            case TypeEffetTemp.BonusHeadShot:
                                break;
                            case TypeEffetTemp.BonusVitesseAttack:
                                break;
                            case TypeEffetTemp.Aucun:
                                break;
                        }
                        break;
                    case EtatEffetTemp.Terminer:
                        switch (effetTempTest.type)
                        {
                            // The stun ends by returning the monster to idle and freeing it; the
                            // attack routines can then start a new action on the next check.
                            case TypeEffetTemp.Stunt:
                                etat = EtatMonstre.Attente;
                                disponible = true;
                                break;
                            case TypeEffetTemp.Gelle:
                                // Restores the speed saved when this freeze began.
                                speed = speedTemp;
                                
								TeinteEffetTemp = Color.White;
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
                            case TypeEffetTemp.Aucun:
                                break;
                        }
                        // Finished effects are removed and given back to the pool, so no reference
                        // to them may be kept elsewhere.
                        listEffetTempActif.Remove(effetTempTest);
                        Monde.objectPool.ReturnEffetTemp(effetTempTest);
                        // Removing shifts the next effect into the current index; stepping back
                        // keeps it from being skipped.
                        intTest--;
                        break;
                }
            }
        }
        #endregion
        #region draw
        /// <summary>
        /// Scratch point for screen offsets and effect positions, shared by Draw, UpdateMushyMan
        /// and MonstreMort.
        /// </summary>
        Point p;
        /// <summary>
        /// Counts the remaining draws of the red damage flash.
        /// </summary>
        int cptTeinte;
        Vector2 vectorTest;
        /// <summary>
        /// Set by RecoitDegat and consumed by the next Draw, so several hits between two draws
        /// produce a single flash restart.
        /// </summary>
        bool degatRecu;
        /// <summary>
        /// Draws the monster for one frame: a health bar for Demons and dragons, the damage tint,
        /// then the sprite sheet chosen by type and state, with sourceRectangle as the frame and
        /// ettageAffichage as the depth.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Point _positionEcran,float scale)
        {
            // The health bar is shown only for Demons and the three dragons, and only while they
            // are alive.
            if ((type == TypeDeMonstre.Demon || type == TypeDeMonstre.DragonRouge || type == TypeDeMonstre.DragonBleu || type == TypeDeMonstre.DragonBlanc) && (etat != EtatMonstre.Meurt) && etat != EtatMonstre.Mort)
            {
                if (type == TypeDeMonstre.Demon)
                {
                    // The bar sits at a fixed offset from the sprite's corner, (4, 82) for the
                    // Demon and (33, 123) for the dragons.
                    p.X = (int)position.X + 4;
                    p.Y = (int)position.Y + 82;
                }
                else
                {
                    p.X = (int)position.X + 33;
                    p.Y = (int)position.Y + 123;
                }
                // The raw backing field is passed, so the bar shows health as last set, even below
                // zero.
                barreDeVie.Draw(spriteBatch, _vie, maxVie, p, _positionEcran, scale);
            }

            // A new hit turns the sprite red and sets the counter to 5.
            if(degatRecu)
            {
                Teinte = Color.IndianRed;
                // Trace: the hit draw is red with the counter at 5; the next five draws count it
                // down to 0 and stay red; the draw after that restores the base tint. The flash
                // therefore lasts six draws.
                cptTeinte=5;
                degatRecu = false;
            }
            else if(cptTeinte<=0)
            {
                // Once the flash has run out, the sprite returns to the status-effect tint, blue
                // while frozen and white otherwise.
                Teinte = TeinteEffetTemp ;
            }
            else
            {
                // Decrementing only in this branch means the flash is counted in draws, not in
                // game time.
                cptTeinte--;
            }
            // World position is scaled, then shifted by the camera offset: position (200, 100),
            // scale 2 and _positionEcran (300, 50) give a screen position of (100, 150).
            vectorTest.X = position.X*scale - _positionEcran.X;
            vectorTest.Y = position.Y*scale- _positionEcran.Y;
            #region Orc Draw
            // draw Orc
            switch (type)
            {
                // Each type's block maps states to its sheets. Stunt uses the same sheet as
                // Toucher, and states with no case draw nothing.
                case TypeDeMonstre.Orc:
                    switch (etat)
                    {


                        // For the Orc's death sheet, the sprite is drawn 16 scaled pixels up and
                        // to the left of its usual spot.
                        case EtatMonstre.Meurt:
                            vectorTest.X -= 16*scale;
                            vectorTest.Y -= 16*scale;
                            spriteBatch.Draw(GestionnaireTexture.SheetOrcMeurt, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Mort:
                            vectorTest.X -= 16*scale;
                            vectorTest.Y -= 16*scale;
                            spriteBatch.Draw(GestionnaireTexture.SheetOrcMeurt, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        // The walking sheet needs no offset, so vectorTest is used unchanged.
                        case EtatMonstre.Marche:
                            spriteBatch.Draw(GestionnaireTexture.SheetOrcMarche, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Attack:
                            spriteBatch.Draw(GestionnaireTexture.SheetOrcAttack, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale, 
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Apparait:
                            break;
                        case EtatMonstre.Spit:
                            break;
                        // The hit sheet is shared by the Toucher state set by a stun and by the
                        // Stunt state.
                        case EtatMonstre.Toucher:
                            spriteBatch.Draw(GestionnaireTexture.SheetOrcToucher, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Attente:
                            spriteBatch.Draw(GestionnaireTexture.SheetOrcPause, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        // Stunt is drawn with the hit sheet as well.
                        case EtatMonstre.Stunt:
                            spriteBatch.Draw(GestionnaireTexture.SheetOrcToucher, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region demon Draw
                // The Demon's death uses a disappearance sheet, and its Mort state draws nothing,
                // so it is gone once the animation ends.
                case TypeDeMonstre.Demon:
                    switch (etat)
                    {
                        case EtatMonstre.Meurt:
                            spriteBatch.Draw(GestionnaireTexture.SheetDemonDisparait, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        // Nothing is drawn for a Demon in the Mort state.
                        case EtatMonstre.Mort:
                            break;
                        case EtatMonstre.Marche:
                            spriteBatch.Draw(GestionnaireTexture.SheetDemonMarche, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Attack:
                            spriteBatch.Draw(GestionnaireTexture.SheetDemonAttack, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Apparait:
                            break;
                        case EtatMonstre.Spit:
                            break;
                        case EtatMonstre.Toucher:
                            spriteBatch.Draw(GestionnaireTexture.SheetDemonToucher, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Attente:
                            spriteBatch.Draw(GestionnaireTexture.SheetDemonPause, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Stunt:
                            spriteBatch.Draw(GestionnaireTexture.SheetDemonToucher, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region skelton Draw
                // Skeleton: the death sheet is drawn both while dying and once dead, so the last
                // frame remains visible.
                case TypeDeMonstre.Skelet:
                    switch (etat)
                    {
                        case EtatMonstre.Meurt:
                            spriteBatch.Draw(GestionnaireTexture.SheetSkeletMeurt, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Mort:
                            spriteBatch.Draw(GestionnaireTexture.SheetSkeletMeurt, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Marche:
                            spriteBatch.Draw(GestionnaireTexture.SheetSkeletMarche, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Attack:
                            spriteBatch.Draw(GestionnaireTexture.SheetSkeletAttack, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Apparait:
                            break;
                        case EtatMonstre.Spit:
                            break;
                        case EtatMonstre.Toucher:
                            spriteBatch.Draw(GestionnaireTexture.SheetSkeletToucher, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Attente:
                            spriteBatch.Draw(GestionnaireTexture.SheetSkeletPause, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Stunt:
                            spriteBatch.Draw(GestionnaireTexture.SheetSkeletToucher, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region greenZombie Draw
                case TypeDeMonstre.GreenZombie:
                    switch (etat)
                    {
                        case EtatMonstre.Meurt:
                            spriteBatch.Draw(GestionnaireTexture.SheetGreenZombieMeurt, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Mort:
                            spriteBatch.Draw(GestionnaireTexture.SheetGreenZombieMeurt, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Marche:
                            spriteBatch.Draw(GestionnaireTexture.SheetGreenZombieMarche, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Attack:
                            spriteBatch.Draw(GestionnaireTexture.SheetGreenZombieAttack, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Apparait:
                            break;
                        case EtatMonstre.Spit:
                            break;
                        case EtatMonstre.Toucher:
                            spriteBatch.Draw(GestionnaireTexture.SheetGreenZombieToucher, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Attente:
                            spriteBatch.Draw(GestionnaireTexture.SheetGreenZombiePause, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Stunt:
                            spriteBatch.Draw(GestionnaireTexture.SheetGreenZombieToucher, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region iceTroll Draw
                // The trolls have an extra Tir case for throwing rocks, which reuses the attack
                // sheet.
                case TypeDeMonstre.IceTroll:
                    switch (etat)
                    {
                        case EtatMonstre.Meurt:
                            spriteBatch.Draw(GestionnaireTexture.SheetIceTrollMeurt, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Mort:
                            spriteBatch.Draw(GestionnaireTexture.SheetIceTrollMeurt, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Marche:
                            spriteBatch.Draw(GestionnaireTexture.SheetIceTrollMarche, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Attack:
                            spriteBatch.Draw(GestionnaireTexture.SheetIceTrollAttack, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Apparait:
                            break;
                        case EtatMonstre.Spit:
                            break;
                        case EtatMonstre.Toucher:
                            spriteBatch.Draw(GestionnaireTexture.SheetIceTrollToucher, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Attente:
                            spriteBatch.Draw(GestionnaireTexture.SheetIceTrollPause, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Stunt:
                            spriteBatch.Draw(GestionnaireTexture.SheetIceTrollToucher, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        // The throwing state set by UpdateIceTroll is drawn with the melee attack
                        // sheet.
                        case EtatMonstre.Tir:
                            spriteBatch.Draw(GestionnaireTexture.SheetIceTrollAttack, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region LavaTroll Draw
                case TypeDeMonstre.LavaTroll:
                    switch (etat)
                    {
                        case EtatMonstre.Meurt:
                            spriteBatch.Draw(GestionnaireTexture.SheetLavaTrollMeurt, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Mort:
                            spriteBatch.Draw(GestionnaireTexture.SheetLavaTrollMeurt, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Marche:
                            spriteBatch.Draw(GestionnaireTexture.SheetLavaTrollMarche, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Attack:
                            spriteBatch.Draw(GestionnaireTexture.SheetLavaTrollAttack, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Apparait:
                            break;
                        case EtatMonstre.Spit:
                            break;
                        case EtatMonstre.Toucher:
                            spriteBatch.Draw(GestionnaireTexture.SheetLavaTrollToucher, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Attente:
                            spriteBatch.Draw(GestionnaireTexture.SheetLavaTrollPause, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Stunt:
                            spriteBatch.Draw(GestionnaireTexture.SheetLavaTrollToucher, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Tir:
                            spriteBatch.Draw(GestionnaireTexture.SheetLavaTrollAttack, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region mummy Draw
                case TypeDeMonstre.Mummy:
                    switch (etat)
                    {
                        case EtatMonstre.Meurt:
                            spriteBatch.Draw(GestionnaireTexture.SheetMummyMeurt, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Mort:
                            spriteBatch.Draw(GestionnaireTexture.SheetMummyMeurt, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Marche:
                            spriteBatch.Draw(GestionnaireTexture.SheetMummyMarche, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Attack:
                            spriteBatch.Draw(GestionnaireTexture.SheetMummyAttack, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Apparait:
                            break;
                        case EtatMonstre.Spit:
                            break;
                        case EtatMonstre.Toucher:
                            spriteBatch.Draw(GestionnaireTexture.SheetMummyToucher, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Attente:
                            spriteBatch.Draw(GestionnaireTexture.SheetMummyPause, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Stunt:
                            spriteBatch.Draw(GestionnaireTexture.SheetMummyToucher, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region mushyman Draw
                // MushyMan draws only while walking, surfacing and idle; while dying, dead or in
                // any other state it is invisible.
                case TypeDeMonstre.MushyMan:
                    switch (etat)
                    {
                        case EtatMonstre.Meurt:
                            break;
                        case EtatMonstre.Mort:
                            break;
                        case EtatMonstre.Marche:
                            spriteBatch.Draw(GestionnaireTexture.SheetMushyManMarche, vectorTest,
                                             new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Attack:
                            break;
                        case EtatMonstre.Apparait:
                            // The surfacing state is drawn with the MushyMan's death sheet.
                            spriteBatch.Draw(GestionnaireTexture.SheetMushyManMeurt, vectorTest,
                                             new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Spit:
                            break;
                        case EtatMonstre.Toucher:
                            break;
                        case EtatMonstre.Attente:
                            spriteBatch.Draw(GestionnaireTexture.SheetMushyManPause, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Stunt:
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region ogre draw
                // The Ogre is offset by 16 scaled pixels for both its death and attack sheets, but
                // not for walking, hit or idle.
                case TypeDeMonstre.Ogre:
                    switch (etat)
                    {
                        case EtatMonstre.Meurt:
                            vectorTest.X -= 16*scale;
                            vectorTest.Y -= 16*scale;
                            spriteBatch.Draw(GestionnaireTexture.SheetOgreMeurt, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Mort:
                            vectorTest.X -= 16*scale;
                            vectorTest.Y -= 16*scale;
                            spriteBatch.Draw(GestionnaireTexture.SheetOgreMeurt, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Marche:
                            spriteBatch.Draw(GestionnaireTexture.SheetOgreMarche, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        // The attack sheet gets the same offset as the death sheet.
                        case EtatMonstre.Attack:
                            vectorTest.X -= 16*scale;
                            vectorTest.Y -= 16*scale;
                            spriteBatch.Draw(GestionnaireTexture.SheetOgreAttack, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Apparait:
                            break;
                        case EtatMonstre.Spit:
                            break;
                        case EtatMonstre.Toucher:
                            spriteBatch.Draw(GestionnaireTexture.SheetOgreToucher, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Attente:
                            spriteBatch.Draw(GestionnaireTexture.SheetOgrePause, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Stunt:
                            spriteBatch.Draw(GestionnaireTexture.SheetOgreToucher, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region red spyder draw
                // The spider has a Spit sheet, and its idle and Stunt states reuse the hit sheet.
                case TypeDeMonstre.RedSpyder:
                    switch (etat)
                    {
                        case EtatMonstre.Meurt:
                            spriteBatch.Draw(GestionnaireTexture.SheetRedSpyderMeurt, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Mort:
                            spriteBatch.Draw(GestionnaireTexture.SheetRedSpyderMeurt, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Marche:
                            spriteBatch.Draw(GestionnaireTexture.SheetRedSpyderMarche, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Attack:
                            spriteBatch.Draw(GestionnaireTexture.SheetRedSpyderAttack, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Apparait:
                            break;
                        case EtatMonstre.Spit:
                            spriteBatch.Draw(GestionnaireTexture.SheetRedSpyderSpit, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Toucher:
                            spriteBatch.Draw(GestionnaireTexture.SheetRedSpyderToucher, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        // Idle is drawn with the hit sheet for this type.
                        case EtatMonstre.Attente:
                            spriteBatch.Draw(GestionnaireTexture.SheetRedSpyderToucher, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Stunt:
                            spriteBatch.Draw(GestionnaireTexture.SheetRedSpyderToucher, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region redzombie draw
                case TypeDeMonstre.RedZombie:
                    switch (etat)
                    {
                        case EtatMonstre.Meurt:
                            spriteBatch.Draw(GestionnaireTexture.SheetRedZombieMeurt, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Mort:
                            spriteBatch.Draw(GestionnaireTexture.SheetRedZombieMeurt, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Marche:
                            spriteBatch.Draw(GestionnaireTexture.SheetRedZombieMarche, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Attack:
                            spriteBatch.Draw(GestionnaireTexture.SheetRedZombieAttack, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Apparait:
                            break;
                        case EtatMonstre.Spit:
                            break;
                        case EtatMonstre.Toucher:
                            spriteBatch.Draw(GestionnaireTexture.SheetRedZombieToucher, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Attente:
                            spriteBatch.Draw(GestionnaireTexture.SheetRedZombiePause, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Stunt:
                            spriteBatch.Draw(GestionnaireTexture.SheetRedZombieToucher, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region swordSkelt draw
                case TypeDeMonstre.SwordSkelt:
                    switch (etat)
                    {
                        case EtatMonstre.Meurt:
                            spriteBatch.Draw(GestionnaireTexture.SheetSwordSkeletMeurt, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Mort:
                            spriteBatch.Draw(GestionnaireTexture.SheetSwordSkeletMeurt, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Marche:
                            spriteBatch.Draw(GestionnaireTexture.SheetSwordSkeletMarche, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Attack:
                            spriteBatch.Draw(GestionnaireTexture.SheetSwordSkeletAttack, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Apparait:
                            break;
                        case EtatMonstre.Spit:
                            break;
                        case EtatMonstre.Toucher:
                            spriteBatch.Draw(GestionnaireTexture.SheetSwordSkeletToucher, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Attente:
                            spriteBatch.Draw(GestionnaireTexture.SheetSwordSkeletPause, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Stunt:
                            spriteBatch.Draw(GestionnaireTexture.SheetSwordSkeletToucher, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                #region Dragon draw
                // Dragons draw their flame first when it is still active, whatever the dragon's
                // state, including while it dies.
                case TypeDeMonstre.DragonRouge:
                    // The flame receives only the camera offset, not the scale.
                    if (!flame.terminer) flame.Draw(spriteBatch, _positionEcran);
                    switch (etat)
                    {
                        case EtatMonstre.Meurt:
                            spriteBatch.Draw(GestionnaireTexture.SheetDragonRougeMeurt, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Mort:
                            spriteBatch.Draw(GestionnaireTexture.SheetDragonRougeMeurt, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Marche:
                            spriteBatch.Draw(GestionnaireTexture.SheetDragonRougeMarche, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Attack:
                            spriteBatch.Draw(GestionnaireTexture.SheetDragonRougeAttack, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Decole:
                            break;
                        case EtatMonstre.Land:
                            break;
                        case EtatMonstre.Vole:
                            break;
                        case EtatMonstre.Toucher:
                            spriteBatch.Draw(GestionnaireTexture.SheetDragonRougeToucher, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Attente:
                            spriteBatch.Draw(GestionnaireTexture.SheetDragonRougePause, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Stunt:
                            spriteBatch.Draw(GestionnaireTexture.SheetDragonRougeToucher, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        // The fire-breathing state set by UpdateDragonRouge is drawn with the
                        // attack sheet, continuing the attack animation.
                        case EtatMonstre.CracheFeux:
                            spriteBatch.Draw(GestionnaireTexture.SheetDragonRougeAttack, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        default:
                            break;
                    }
                    break;
                // Same layout as the red dragon with its own sheets.
                case TypeDeMonstre.DragonBlanc:
                    if (!flame.terminer) flame.Draw(spriteBatch, _positionEcran);
                    switch (etat)
                    {
                        case EtatMonstre.Meurt:
                            spriteBatch.Draw(GestionnaireTexture.SheetDragonBlancMeurt, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Mort:
                            spriteBatch.Draw(GestionnaireTexture.SheetDragonBlancMeurt, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Marche:
                            spriteBatch.Draw(GestionnaireTexture.SheetDragonBlancMarche, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Attack:
                            spriteBatch.Draw(GestionnaireTexture.SheetDragonBlancAttack, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Decole:
                            break;
                        case EtatMonstre.Land:
                            break;
                        case EtatMonstre.Vole:
                            break;
                        case EtatMonstre.Toucher:
                            spriteBatch.Draw(GestionnaireTexture.SheetDragonBlancToucher, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Attente:
                            spriteBatch.Draw(GestionnaireTexture.SheetDragonBlancPause, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Stunt:
                            spriteBatch.Draw(GestionnaireTexture.SheetDragonBlancToucher, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.CracheFeux:
                            spriteBatch.Draw(GestionnaireTexture.SheetDragonBlancAttack, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        default:
                            break;
                    }
                    break;
                // Same layout as the red dragon with its own sheets.
                case TypeDeMonstre.DragonBleu:
                    if (!flame.terminer) flame.Draw(spriteBatch, _positionEcran);
                    switch (etat)
                    {
                        case EtatMonstre.Meurt:
                            spriteBatch.Draw(GestionnaireTexture.SheetDragonBleuMeurt, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Mort:
                            spriteBatch.Draw(GestionnaireTexture.SheetDragonBleuMeurt, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Marche:
                            spriteBatch.Draw(GestionnaireTexture.SheetDragonBleuMarche, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Attack:
                            spriteBatch.Draw(GestionnaireTexture.SheetDragonBleuAttack, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Decole:
                            break;
                        case EtatMonstre.Land:
                            break;
                        case EtatMonstre.Vole:
                            break;
                        case EtatMonstre.Toucher:
                            spriteBatch.Draw(GestionnaireTexture.SheetDragonBleuToucher, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Attente:
                            spriteBatch.Draw(GestionnaireTexture.SheetDragonBleuPause, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Stunt:
                            spriteBatch.Draw(GestionnaireTexture.SheetDragonBleuToucher, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.CracheFeux:
                            spriteBatch.Draw(GestionnaireTexture.SheetDragonBleuAttack, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion
                // The archer has a Tir sheet for shooting arrows, separate from its melee attack
                // sheet.
                case TypeDeMonstre.ArcherSkelet:
                    switch (etat)
                    {
                        case EtatMonstre.Meurt:
                            spriteBatch.Draw(GestionnaireTexture.SheetArcherSkeletMeurt, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Mort:
                            spriteBatch.Draw(GestionnaireTexture.SheetArcherSkeletMeurt, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Marche:
                            spriteBatch.Draw(GestionnaireTexture.SheetArcherSkeletMarche, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Attack:
                            spriteBatch.Draw(GestionnaireTexture.SheetArcherSkeletAttack, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Apparait:
                            break;
                        case EtatMonstre.Spit:
                            break;
                        case EtatMonstre.Toucher:
                            spriteBatch.Draw(GestionnaireTexture.SheetArcherSkeletToucher, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Attente:
                            spriteBatch.Draw(GestionnaireTexture.SheetArcherSkeletPause, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        case EtatMonstre.Stunt:
                            spriteBatch.Draw(GestionnaireTexture.SheetArcherSkeletToucher, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        // Drawn while UpdateArcherSkelet waits for the release frame of a shot.
                        case EtatMonstre.Tir:
                            spriteBatch.Draw(GestionnaireTexture.SheetArcherSkeletTir, vectorTest,
                                                new Rectangle?(sourceRectangle),
                                                Teinte, 0,
                                                Vector2.Zero, scale,
                                                SpriteEffects.None, ettageAffichage);
                            break;
                        default:
                            break;
                    }
                    break;
            }
        }
        #endregion
        #region recoitDegat
        /// <summary>
        /// Applies a hit from a Degat; only nbDegatNormaux is subtracted, and any other field of
        /// the Degat is ignored here.
        /// </summary>
        public void RecoitDegat(Degat degat)
        {
            // Goes through the Vie setter, so a hit that brings health to zero or below starts the
            // dying state at once.
            Vie -= degat.nbDegatNormaux;
            degatRecu = true;
        }
        /// <summary>
        /// Applies a plain amount, as burn ticks do.
        /// </summary>
        public void RecoitDegat(float degat)
        {
            // The cast truncates toward zero: 12.9 removes 12, and 0.5 removes nothing but still
            // triggers the red flash.
            Vie -= (int)degat;
            degatRecu = true;
        }
        #endregion
        #region update des differents monstre
        /// <summary>
        /// Scratch fields shared by the attack, detection and movement methods; apart from
        /// playerASuivre, directionPlayerASuivre and suivreJoueur, their values only matter within
        /// one call.
        /// </summary>
        Player playerTest;
        Direction directionTest;
        Parcho parchoTest;
        List<Player> playerDansZonne;
        List<Parcho> parchoDansZonne;
        Rectangle rectangleCrystal;
        /// <summary>
        /// The player currently chased; set by DetectPlayerASuivre or UpdateMushyMan together with
        /// suivreJoueur, and read by VerrifierJoueurASuivrePresent, SuivrePlayer and
        /// DetectProximPlayer.
        /// </summary>
        public Player playerASuivre;
        /// <summary>
        /// Facing toward playerASuivre computed by SuivrePlayer; Update copies it into direction.
        /// </summary>
        Direction directionPlayerASuivre;
        /// <summary>
        /// True while chasing playerASuivre; it selects the chase branch in Update and makes the
        /// attack routines look only at that player.
        /// </summary>
        public bool suivreJoueur;
        /// <summary>
        /// Shared loop index; every loop over zone lists, parchos or effects uses it, so these
        /// methods must never be nested in one another.
        /// </summary>
        int intTest;
        int differenceX;
        int differenceY;

        #region ARCHERSKELET
        /// <summary>
        /// Minimum time between ranged or area attacks, set per type by LoadAttackDistance.
        /// </summary>
        TimeSpan intervalLancer;
        /// <summary>
        /// Total game time of the last release; comparing against it with TotalGameTime gives the
        /// cooldown.
        /// </summary>
        TimeSpan dernierLancer;
        Vector2 positionFleche;
        /// <summary>
        /// Archer: melee when something is adjacent, otherwise an arrow once the cooldown has
        /// passed. Both take effect on animation frame 6, and faitDegat makes sure each attack acts
        /// once even if frame 6 is seen on more than one update.
        /// </summary>
        private void UpdateArcherSkelet(GameTime gameTime, bool agroJoueur)
        {
            // A new action can start only when the previous attack, stun or death has released
            // disponible.
            if (disponible)
            {
                if (suivreJoueur)
                {
                    directionTest = DetectProximPlayer();
                }
                else
                {
                    directionTest = DetecProximAttaquable();
                }

                // Adjacent targets are handled first; the shooting branch is only considered when
                // nothing is in melee reach.
                if (directionTest != Direction.Aucune)
                {
                    etat = EtatMonstre.Attack;
                    direction = directionTest;
                    gestionaireAnimation.ChangerAnimation();
                    disponible = false;
                    faitDegat = true;
                }//si il peu lancer une fleche
                else if ((gameTime.TotalGameTime - dernierLancer >= intervalLancer)&&(IsInWave || suivreJoueur))
                {
                    // The shot is started even if nobody is in sight, as long as the monster is in
                    // a wave or chasing; a roaming archer that is not chasing never shoots.
                    etat = EtatMonstre.Tir;
                    disponible = false;
                    gestionaireAnimation.ChangerAnimation();
                    faitDegat = true;
                }
            }

            // faitDegat was set when the attack started and is cleared on the first update at
            // frame 6, so the damage flag is raised once per swing.
            if (etat == EtatMonstre.Attack && gestionaireAnimation.FrameCourante == 6 && faitDegat)
            {
                SetDegat();
                faitDegat = false;
            }

            // The arrow leaves at frame 6 of the shooting animation, so the visible release and
            // the projectile match.
            if (etat == EtatMonstre.Tir && gestionaireAnimation.FrameCourante == 6 && faitDegat)
            {
                faitDegat = false;
                // Offsets from the sprite's top-left corner, one per facing, place the arrow at
                // the bow. The archer shoots in whatever direction it faces: its walking direction
                // in a wave, or the player's direction while chasing.
                switch (direction)
                {
                    case Direction.Nord:
                        positionFleche.X = position.X + 38;
                        positionFleche.Y = position.Y + 6;
                        break;
                    case Direction.Sud:
                        positionFleche.X = position.X + 29;
                        positionFleche.Y = position.Y + 51;
                        break;
                    case Direction.Est:
                        positionFleche.X = position.X + 60;
                        positionFleche.Y = position.Y + 27;
                        break;
                    case Direction.Ouest:
                        positionFleche.X = position.X + 40;
                        positionFleche.Y = position.Y + 27;
                        break;
                    case Direction.NordEst:
                        positionFleche.X = position.X + 59;
                        positionFleche.Y = position.Y + 19;
                        break;
                    case Direction.NordOuest:
                        positionFleche.X = position.X + 15;
                        positionFleche.Y = position.Y + 04;
                        break;
                    case Direction.SudOuest:
                        positionFleche.X = position.X + 13;
                        positionFleche.Y = position.Y + 35;
                        break;
                    case Direction.SudEst:
                        positionFleche.X = position.X + 49;
                        positionFleche.Y = position.Y + 45;
                        break;
                }
                // The arrow carries degatCourant and the zone so the combat manager can apply it
                // to targets in that zone.
                Monde.gestionnaireZoneCombat.ActiverFlecheMonstre(positionFleche, direction, degatCourant,zoneCourrante);
                // The cooldown starts at release, not at the start of the animation: with an
                // interval of 3 s and a release at 40 s, the next shot may start at 43 s.
                dernierLancer = gameTime.TotalGameTime;
            }
        }
        #endregion
  

        #region DRAGON ROUGE
        /// <summary>
        /// Fire attack shared by the three dragons; it must be assigned from outside, and its
        /// terminer flag says whether it is still running.
        /// </summary>
        public Flame flame;
        Monstre monstreTemp;
        /// <summary>
        /// Records that this spawn's summon has already happened, so the five MushyMen appear only
        /// once.
        /// </summary>
        bool mushyLancer;
        /// <summary>
        /// Red dragon: at half health it summons five MushyMen once, then attacks adjacent targets
        /// with a flame that starts on attack frame 6 and keeps the dragon busy until the flame
        /// ends.
        /// </summary>
        private void UpdateDragonRouge(GameTime gameTime, bool agroJoueur)
        {
            // maxVie / 2 is integer division; with maxVie 800 the summon triggers as soon as Vie
            // is 400 or less.
            if ((Vie <= maxVie / 2) && (!LanceMushy))
            {
                LanceMushy = true;
                mushyLancer = false;
            }
            if (LanceMushy && !mushyLancer)//lancement de nouvelle monstre.
            {
                // Each of the five MushyMen is created by the monster generator with the current
                // difficulty factor and this dragon's zone.
                for (int i = 0; i < 5; i++)
                {
                    monstreTemp = Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.MushyMan, Monde.deployeurDeMonstre.FacteurDiff,zoneCourrante,true);
                    // Each is dropped at a random point within 150 pixels of the dragon's hitbox
                    // corner on each axis.
                    monstreTemp.position.X = RandomGenerator.GetRandom(rectangleDetecteurDegat.X - 150, rectangleDetecteurDegat.X + 150);
                    monstreTemp.position.Y = RandomGenerator.GetRandom(rectangleDetecteurDegat.Y - 150, rectangleDetecteurDegat.Y + 150);
                    // Only the four crystal zones have a case, so in any other zone the summoned
                    // monsters are created but not added to any list.
                    switch (zoneCourrante)
                    {
                        case NomZone.CrystalZone1:
                            Monde.CrystalZone1.listMonstreVivant.Add(monstreTemp);
                            break;
                        case NomZone.CrystalZone2:
                            Monde.CrystalZone2.listMonstreVivant.Add(monstreTemp);
                            break;
                        case NomZone.CrystalZone3:
                            Monde.CrystalZone3.listMonstreVivant.Add(monstreTemp);
                            break;
                        case NomZone.CrystalZone4:
                            Monde.CrystalZone4.listMonstreVivant.Add(monstreTemp);
                            break;
                    }
                }
                // Set after the loop so the summon is never repeated, even though LanceMushy stays
                // true.
                mushyLancer = true;
            }
            // Melee detection is the same as for the walking types: the chased player when
            // chasing, anything attackable otherwise.
            if (disponible)
            {
                if (suivreJoueur)
                {
                    directionTest = DetectProximPlayer();
                }
                else
                {
                    directionTest = DetecProximAttaquable();
                }

                if (directionTest != Direction.Aucune)
                {
                    etat = EtatMonstre.Attack;
                    direction = directionTest;
                    gestionaireAnimation.ChangerAnimation();
                    disponible = false;
                    faitDegat = true;
                }
            }

            // No faitDegat check is needed here because the state changes to CracheFeux at once,
            // so this block cannot run twice for the same attack.
            if (etat == EtatMonstre.Attack && gestionaireAnimation.FrameCourante == 6)
            {
                // The animation is not changed, so the attack animation continues; Draw shows
                // CracheFeux with the attack sheet.
                etat = EtatMonstre.CracheFeux;
                disponible = false;
                // The flame starts from the dragon's position in the facing chosen when the attack
                // began.
                flame.Activer(position, direction);
            }
            // The flame is updated every frame while it runs, even if the dragon is dying.
            if (!flame.terminer)
                flame.Update(gameTime);
            else if (etat == EtatMonstre.CracheFeux)
            {
                // Once the flame reports it has ended, the dragon becomes free and idle again,
                // ready to detect its next target.
                disponible = true;
                etat = EtatMonstre.Attente;
            }
        }
        #endregion

        #region DragonBlanc
        /// <summary>
        /// White dragon: identical to the red dragon's routine.
        /// </summary>
        private void UpdateDragonBlanc(GameTime gameTime, bool agroJoueur)
        {
            if ((Vie <= maxVie / 2) && (!LanceMushy))
            {
                LanceMushy = true;
                mushyLancer = false;
            }
            if (LanceMushy && !mushyLancer)//lancement de nouvelle monstre.
            {
                for (int i = 0; i < 5; i++)
                {
                    monstreTemp = Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.MushyMan, Monde.deployeurDeMonstre.FacteurDiff, zoneCourrante, true);
                    monstreTemp.position.X = RandomGenerator.GetRandom(rectangleDetecteurDegat.X - 150, rectangleDetecteurDegat.X + 150);
                    monstreTemp.position.Y = RandomGenerator.GetRandom(rectangleDetecteurDegat.Y - 150, rectangleDetecteurDegat.Y + 150);
                    switch (zoneCourrante)
                    {
                        case NomZone.CrystalZone1:
                            Monde.CrystalZone1.listMonstreVivant.Add(monstreTemp);
                            break;
                        case NomZone.CrystalZone2:
                            Monde.CrystalZone2.listMonstreVivant.Add(monstreTemp);
                            break;
                        case NomZone.CrystalZone3:
                            Monde.CrystalZone3.listMonstreVivant.Add(monstreTemp);
                            break;
                        case NomZone.CrystalZone4:
                            Monde.CrystalZone4.listMonstreVivant.Add(monstreTemp);
                            break;
                    }
                }
                mushyLancer = true;
            }
            if (disponible)
            {
                if (suivreJoueur)
                {
                    directionTest = DetectProximPlayer();
                }
                else
                {
                    directionTest = DetecProximAttaquable();
                }

                if (directionTest != Direction.Aucune)
                {
                    etat = EtatMonstre.Attack;
                    direction = directionTest;
                    gestionaireAnimation.ChangerAnimation();
                    disponible = false;
                    faitDegat = true;
                }
            }

            if (etat == EtatMonstre.Attack && gestionaireAnimation.FrameCourante == 6)
            {
                etat = EtatMonstre.CracheFeux;
                disponible = false;
                flame.Activer(position, direction);
            }
            if (!flame.terminer)
                flame.Update(gameTime);
            else if (etat == EtatMonstre.CracheFeux)
            {
                disponible = true;
                etat = EtatMonstre.Attente;
            }
        }
        #endregion

        #region DragonBleu
        /// <summary>
        /// Blue dragon: identical to the red dragon's routine.
        /// </summary>
        private void UpdateDragonBleu(GameTime gameTime, bool agroJoueur)
        {
            if ((Vie <= maxVie / 2) && (!LanceMushy))
            {
                LanceMushy = true;
                mushyLancer = false;
            }
            if (LanceMushy && !mushyLancer)//lancement de nouvelle monstre.
            {
                for (int i = 0; i < 5; i++)
                {
                    monstreTemp = Monde.generateurDeMonstre.GenererMonstre(TypeDeMonstre.MushyMan, Monde.deployeurDeMonstre.FacteurDiff, zoneCourrante, true);
                    monstreTemp.position.X = RandomGenerator.GetRandom(rectangleDetecteurDegat.X - 150, rectangleDetecteurDegat.X + 150);
                    monstreTemp.position.Y = RandomGenerator.GetRandom(rectangleDetecteurDegat.Y - 150, rectangleDetecteurDegat.Y + 150);
                    switch (zoneCourrante)
                    {
                        case NomZone.CrystalZone1:
                            Monde.CrystalZone1.listMonstreVivant.Add(monstreTemp);
                            break;
                        case NomZone.CrystalZone2:
                            Monde.CrystalZone2.listMonstreVivant.Add(monstreTemp);
                            break;
                        case NomZone.CrystalZone3:
                            Monde.CrystalZone3.listMonstreVivant.Add(monstreTemp);
                            break;
                        case NomZone.CrystalZone4:
                            Monde.CrystalZone4.listMonstreVivant.Add(monstreTemp);
                            break;
                    }
                }
                mushyLancer = true;
            }
            if (disponible)
            {
                if (suivreJoueur)
                {
                    directionTest = DetectProximPlayer();
                }
                else
                {
                    directionTest = DetecProximAttaquable();
                }

                if (directionTest != Direction.Aucune)
                {
                    etat = EtatMonstre.Attack;
                    direction = directionTest;
                    gestionaireAnimation.ChangerAnimation();
                    disponible = false;
                    faitDegat = true;
                }
            }

            if (etat == EtatMonstre.Attack && gestionaireAnimation.FrameCourante == 6)
            {
                etat = EtatMonstre.CracheFeux;
                disponible = false;
                flame.Activer(position, direction);
            }
            if (!flame.terminer)
                flame.Update(gameTime);
            else if (etat == EtatMonstre.CracheFeux)
            {
                disponible = true;
                etat = EtatMonstre.Attente;
            }
        }
        #endregion

        #region SWORDSKELT
        /// <summary>
        /// Sword skeleton: plain melee, starting an attack on an adjacent target and raising the
        /// damage flag on frame 6.
        /// </summary>
        private void UpdateSwordSkelt(GameTime gameTime, bool agroJoueur)
        {
            if (disponible)
            {
                if (suivreJoueur)
                {
                    directionTest = DetectProximPlayer();
                }
                else
                {
                    directionTest = DetecProximAttaquable();
                }

                if (directionTest != Direction.Aucune)
                {
                    etat = EtatMonstre.Attack;
                    direction = directionTest;
                    gestionaireAnimation.ChangerAnimation();
                    disponible = false;
                    faitDegat = true;
                }
            }

            // faitDegat limits the damage flag to one raise per swing.
            if (etat == EtatMonstre.Attack && gestionaireAnimation.FrameCourante == 6 && faitDegat)
            {
                SetDegat();
                faitDegat = false;
            }


        }
        #endregion

        #region REDZOMBIE
        /// <summary>
        /// Red zombie: plain melee, with damage on frame 6. It also explodes on death through
        /// MonstreMort.
        /// </summary>
        private void UpdateRedZombie(GameTime gameTime, bool agroJoueur)
        {
            if (disponible)
            {
                if (suivreJoueur)
                {
                    directionTest = DetectProximPlayer();
                }
                else
                {
                    directionTest = DetecProximAttaquable();
                }
                if (directionTest != Direction.Aucune)
                {
                    etat = EtatMonstre.Attack;
                    direction = directionTest;
                    gestionaireAnimation.ChangerAnimation();
                    disponible = false;
                    faitDegat = true;
                }
            }
            if (etat == EtatMonstre.Attack && gestionaireAnimation.FrameCourante == 6 && faitDegat)
            {
                SetDegat();
                faitDegat = false;
                // SetDegat has no action for this type, so the flag is raised directly here.
                PretDega = true;
            }
                
        }
        #endregion

        #region REDSPYDER
        /// <summary>
        /// Red spider: starts melee attacks like the others.
        /// </summary>
        private void UpdateRedSpyder(GameTime gameTime, bool agroJoueur)
        {
            if (disponible)
            {
                if (suivreJoueur)
                {
                    directionTest = DetectProximPlayer();
                }
                else
                {
                    directionTest = DetecProximAttaquable();
                }
                if (directionTest != Direction.Aucune)
                {
                    etat = EtatMonstre.Attack;
                    direction = directionTest;
                    gestionaireAnimation.ChangerAnimation();
                    disponible = false;
                    faitDegat = true;
                }
            }
            // On frame 6 only the latch is cleared; no damage flag is raised for this type here.
            if (etat == EtatMonstre.Attack && gestionaireAnimation.FrameCourante == 6 && faitDegat)
            {
                faitDegat = false;
            }
        }
        #endregion

        #region OGRE
        /// <summary>
        /// Ogre: melee with the damage flag raised on frame 8 instead of 6.
        /// </summary>
        private void UpdateOgre(GameTime gameTime, bool agroJoueur)
        {
            if (disponible)
            {
                if (suivreJoueur)
                {
                    directionTest = DetectProximPlayer();
                }
                else
                {
                    directionTest = DetecProximAttaquable();
                }
                if (directionTest != Direction.Aucune)
                {
                    etat = EtatMonstre.Attack;
                    direction = directionTest;
                    gestionaireAnimation.ChangerAnimation();
                    disponible = false;
                    faitDegat = true;
                }
            }
            // Frame 8 matches the Ogre's longer attack animation.
            if (etat == EtatMonstre.Attack && gestionaireAnimation.FrameCourante == 8 && faitDegat)
            {
                faitDegat = false;
                SetDegat();
            }
        }
        #endregion
        #region MUSHYMAN
        /// <summary>
        /// MushyMan: waits out tempApparition, surfaces, picks a random player in its crystal zone
        /// to chase, and explodes on first contact with a player. The kind of explosion depends on
        /// which boss is current.
        /// </summary>
        private void UpdateMushyMan(GameTime gameTime, bool agroJoueur)
        {
            // While not ready, Update neither moves the MushyMan nor checks for players; only this
            // timer runs.
            if (!ready)
            {
                // The first call records the start time; because TimeSpan.Zero doubles as "not
                // started", a start recorded at game time zero is recorded again on the next call.
                if (tempDebutApparation == TimeSpan.Zero) tempDebutApparation = gameTime.TotalGameTime;
                else
                {
                    // Example: tempApparition 2 s and a start at 30 s, so the MushyMan surfaces on
                    // the first update at or after 32 s.
                    if (gameTime.TotalGameTime - tempDebutApparation >= tempApparition)
                    {
                        // Surfacing blocks other actions while the Apparait animation plays;
                        // disponible is not set back to true anywhere in this routine.
                        etat = EtatMonstre.Apparait;
                        gestionaireAnimation.ChangerAnimation();
                        ready = true;
                        disponible = false;
                    }
                }
            }
            else
            { 
                //une fois apparu logique d'attaque
                if ((!suivreJoueur)&&(etat!=EtatMonstre.Apparait))
                {
                    //choix du joueur a suivre
                    switch (zoneCourrante)
                    {
                        // The target is picked at random among the players present in this crystal
                        // zone; with none present, the MushyMan idles and tries again on the next
                        // update.
                        case NomZone.CrystalZone1:
                            if (Monde.CrystalZone1.listJoueursPresents.Count > 0)
                            {
                                suivreJoueur = true;
                                // Only the four crystal zones have a case; in any other zone no
                                // target is picked and the state is left unchanged.
                                playerASuivre = Monde.CrystalZone1.listJoueursPresents[RandomGenerator.GetRandom(0, Monde.CrystalZone1.listJoueursPresents.Count)];
                            }
                            else
                            {
                                // The state is set without changing the animation.
                                etat = EtatMonstre.Attente;
                            }
                            break;
                        case NomZone.CrystalZone2:
                            if (Monde.CrystalZone2.listJoueursPresents.Count > 0)
                            {
                                suivreJoueur = true;
                                playerASuivre = Monde.CrystalZone2.listJoueursPresents[RandomGenerator.GetRandom(0, Monde.CrystalZone2.listJoueursPresents.Count)];
                            }
                            else
                            {
                                etat = EtatMonstre.Attente;
                            }
                            break;
                        case NomZone.CrystalZone3:
                            if (Monde.CrystalZone3.listJoueursPresents.Count > 0)
                            {
                                suivreJoueur = true;
                                playerASuivre = Monde.CrystalZone3.listJoueursPresents[RandomGenerator.GetRandom(0, Monde.CrystalZone3.listJoueursPresents.Count)];
                            }
                            else
                            {
                                etat = EtatMonstre.Attente;
                            }
                            break;
                        case NomZone.CrystalZone4:
                            if (Monde.CrystalZone4.listJoueursPresents.Count > 0)
                            {
                                suivreJoueur = true;
                                playerASuivre = Monde.CrystalZone4.listJoueursPresents[RandomGenerator.GetRandom(0, Monde.CrystalZone4.listJoueursPresents.Count)];
                            }
                            else
                            {
                                etat = EtatMonstre.Attente;
                            }
                            break;
                    }
                }
                else//le suir je pense.
                {
                    // Contact is checked both while chasing and while still in Apparait, so a
                    // player standing on the spot where a MushyMan surfaces triggers it.
                    switch (zoneCourrante)
                    {
                        case NomZone.CrystalZone1:
                            playerDansZonne = Monde.CrystalZone1.listJoueursPresents;
                            break;
                        case NomZone.CrystalZone2:
                            playerDansZonne = Monde.CrystalZone2.listJoueursPresents;
                            break;
                        case NomZone.CrystalZone3:
                            playerDansZonne = Monde.CrystalZone3.listJoueursPresents;
                            break;
                        case NomZone.CrystalZone4:
                            playerDansZonne = Monde.CrystalZone4.listJoueursPresents;
                            break;
                    }
                    // Every player in the zone is checked, not only the chased one; the first
                    // contact found triggers the explosion.
                    for (int i = 0; i < playerDansZonne.Count; i++)
                    {
                        playerTest = playerDansZonne[i];
                        // Contact means the MushyMan's hitbox overlaps the player's damage
                        // rectangle.
                        if (rectangleDetecteurDegat.Intersects(playerTest.perso.rectangleDetectionDegat))
                        {
                            // The effect is centred on the MushyMan by placing its corner 64
                            // pixels up and left of pointCentrale.
                            p.X = pointCentrale.X - 64;
                            p.Y = pointCentrale.Y - 64;
                            // The boss number selects the effect: 2 gives a plain explosion, 3 a
                            // poison blob, 4 a freezing explosion. Any other number gives no area
                            // effect, but the MushyMan still dies.
                            if (Monde.deployeurDeMonstre.numeroBossCourant == 2)
                            {
                                Monde.gestionnaireZoneCombat.ActiverExplosion(p, degatCourant,zoneCourrante);
                                Monde.soundEffectPlayer.PlayExplosion();
                            }
                            if (Monde.deployeurDeMonstre.numeroBossCourant == 3)
                            {
                                effetTempTest = Monde.objectPool.GetEffetTemp();
                                // The poison effect is loaded with 15 s, 3 s and 35 times the
                                // difficulty factor (70 at a factor of 2), and the blob that
                                // carries it lasts 25 s.
                                effetTempTest.Load(TypeEffetTemp.Poison, TimeSpan.FromSeconds(15), TimeSpan.FromSeconds(3), 35 * Monde.deployeurDeMonstre.FacteurDiff);
                                Monde.gestionnaireZoneCombat.ActiverPoisonBlop(TimeSpan.FromSeconds(25), effetTempTest, p, gameTime.TotalGameTime,zoneCourrante);
                            }
                            if (Monde.deployeurDeMonstre.numeroBossCourant == 4)
                            {
                                effetTempTest = Monde.objectPool.GetEffetTemp();
                                // The freeze effect lasts 10 seconds with a strength of 0.3.
                                effetTempTest.Load(TypeEffetTemp.Gelle, TimeSpan.FromSeconds(10), TimeSpan.Zero, 0.3f);
                                Monde.gestionnaireZoneCombat.ActiverExplosion(p, degatCourant, zoneCourrante, effetTempTest);
                                Monde.soundEffectPlayer.PlayExplosion();
                            }
                            // The MushyMan goes straight to Mort without passing through the Vie
                            // setter, so no death sound is played and Meurt is skipped.
                            etat = EtatMonstre.Mort;
                            gestionaireAnimation.ChangerAnimation();
                            disponible = false;
                            // The return stops the loop after the first contact, so one MushyMan
                            // explodes only once.
                            return;
                        }
                    }
                }

            }
        }
        #endregion
        #region MUMMY
        /// <summary>
        /// Mummy: plain melee with the damage flag raised on frame 6.
        /// </summary>
        private void UpdateMummy(GameTime gameTime, bool agroJoueur)
        {
            if (disponible)
            {
                if (suivreJoueur)
                {
                    directionTest = DetectProximPlayer();
                }
                else
                {
                    directionTest = DetecProximAttaquable();
                }
                if (directionTest != Direction.Aucune)
                {
                    etat = EtatMonstre.Attack;
                    direction = directionTest;
                    gestionaireAnimation.ChangerAnimation();
                    disponible = false;
                    faitDegat = true;
                }
            }

            // The frame-6 check is guarded by faitDegat, as for the other melee types.
            if (etat == EtatMonstre.Attack && gestionaireAnimation.FrameCourante == 6 && faitDegat)
            {
                SetDegat();
                faitDegat = false;
            }
        }
        #endregion
        #region LAVA TROLL
        /// <summary>
        /// Lava troll: throws a fire rock whenever its cooldown allows, otherwise swings at a
        /// parcho or the crystal in front of it. It never chases players, because Update keeps
        /// trolls out of the chase branch.
        /// </summary>
        private void UpdateLavaTroll(GameTime gameTime, bool agroJoueur)
        {
            if (disponible)
            {
                // The throw is started even with no target in sight. The !faitDegat guard stops a
                // new action from starting while the previous release is still pending.
                if ((gameTime.TotalGameTime - dernierLancer >= intervalLancer) && !faitDegat)
                {
                    etat = EtatMonstre.Tir;
                    disponible = false;
                    gestionaireAnimation.ChangerAnimation();
                    faitDegat = true;
                }//si il peu lancer une pierre
                else if (DetectProximParchoSeulement())
                {
                    //debut de l'attaque cac
                    disponible = false;
                    // Melee is only tried when the throw is on cooldown, and only against parchos
                    // and the crystal, using the current facing.
                    etat = EtatMonstre.Attack;
                    gestionaireAnimation.ChangerAnimation();
                    faitDegat = true;
                }
            }


            // The troll's attack and throw both act on frame 8.
            if (etat == EtatMonstre.Attack && gestionaireAnimation.FrameCourante == 8 && faitDegat)
            {
                SetDegat();
                faitDegat = false;
            }

            // The rock is released on frame 8 of the throwing animation, and the cooldown is
            // restarted from that moment.
            if (etat == EtatMonstre.Tir && gestionaireAnimation.FrameCourante == 8 && faitDegat)
            {
                // degatCourant is passed twice, once for each damage argument of ActiverRoche.
                Monde.gestionnaireZoneCombat.ActiverRoche(direction, position, degatCourant,degatCourant, TypeRoche.Feux, zoneCourrante);
                dernierLancer = gameTime.TotalGameTime;
                faitDegat = false;
            }
        }
        #endregion
        #region ICE TROLL
        /// <summary>
        /// Ice troll: the same routine as the lava troll, but it throws ice rocks.
        /// </summary>
        private void UpdateIceTroll(GameTime gameTime, bool agroJoueur)
        {
            if (disponible)
            {
                if ((gameTime.TotalGameTime - dernierLancer >= intervalLancer) && !faitDegat)
                {
                    etat = EtatMonstre.Tir;
                    disponible = false;
                    gestionaireAnimation.ChangerAnimation();
                    faitDegat = true;
                }//si il peu lancer une pierre
                else if (DetectProximParchoSeulement())
                {
                    //debut de l'attaque cac
                    disponible = false;
                    etat = EtatMonstre.Attack;
                    gestionaireAnimation.ChangerAnimation();
                    faitDegat = true;
                }
            }


            if (etat == EtatMonstre.Attack && gestionaireAnimation.FrameCourante == 8 && faitDegat)
            {
                SetDegat();
                faitDegat = false;
            }

            if (etat == EtatMonstre.Tir && gestionaireAnimation.FrameCourante == 8 && faitDegat)
            {
                // Only the rock type differs from the lava troll's throw.
                Monde.gestionnaireZoneCombat.ActiverRoche(direction, position,degatCourant,degatCourant, TypeRoche.Glace, zoneCourrante);
                dernierLancer = gameTime.TotalGameTime;
                faitDegat = false;
            }
        }
        #endregion
        #region GREENZOMBIE
        /// <summary>
        /// Green zombie: plain melee with the damage flag raised on frame 6. It leaves a poison
        /// blob on death through MonstreMort.
        /// </summary>
        private void UpdateGreenZombie(GameTime gameTime, bool agroJoueur)
        {
            if (disponible)
            {
                if (suivreJoueur)
                {
                    directionTest = DetectProximPlayer();
                }
                else
                {
                    directionTest = DetecProximAttaquable();
                }
                if (directionTest != Direction.Aucune)
                {
                    etat = EtatMonstre.Attack;
                    direction = directionTest;
                    gestionaireAnimation.ChangerAnimation();
                    disponible = false;
                    faitDegat = true;
                }
            }
            
            if (etat == EtatMonstre.Attack && gestionaireAnimation.FrameCourante == 6 && faitDegat)
            {
                SetDegat();
                faitDegat = false;
            }
        }
        #endregion
        #region SKELETON
        /// <summary>
        /// Skeleton: plain melee with the damage flag raised on frame 6.
        /// </summary>
        private void UpdateSkelet(GameTime gameTime, bool agroJoueur)
        {
            if (disponible)
            {
                // Uses the agroJoueur argument, which Update sets to true exactly when it takes
                // the chase branch, so it has the same effect as testing suivreJoueur.
                if (agroJoueur)
                {
                    directionTest = DetectProximPlayer();
                }
                else
                {
                    directionTest = DetecProximAttaquable();
                }
                if (directionTest != Direction.Aucune)
                {
                    etat = EtatMonstre.Attack;
                    direction = directionTest;
                    gestionaireAnimation.ChangerAnimation();
                    disponible = false;
                    faitDegat = true;
                }
            }

            if (etat == EtatMonstre.Attack && gestionaireAnimation.FrameCourante == 6 && faitDegat)
            {
                SetDegat();
                faitDegat = false;
            }
        }
        #endregion

        /// <summary>
        /// Raises PretDega for the melee types listed with it. MushyMan, RedSpyder, RedZombie and
        /// DragonRouge leave it unchanged, as do DragonBlanc and DragonBleu, which have no case.
        /// </summary>
        private void SetDegat()
        {
            switch(type)
            {
                // Each listed type simply raises the flag; the damage itself is not applied here.
                case TypeDeMonstre.Orc:
                    PretDega = true;
                    break;
                case TypeDeMonstre.Demon:
                    PretDega = true;
                    break;
                case TypeDeMonstre.Skelet:
                    PretDega = true;
                    break;
                case TypeDeMonstre.GreenZombie:
                    PretDega = true;
                    break;
                case TypeDeMonstre.IceTroll:
                    PretDega = true;
                    break;
                case TypeDeMonstre.LavaTroll:
                    PretDega = true;
                    break;
                case TypeDeMonstre.Mummy:
                    PretDega = true;
                    break;
                // No flag is raised for this type here.
                case TypeDeMonstre.MushyMan:
                    break;
                case TypeDeMonstre.Ogre:
                    PretDega = true;
                    break;
                case TypeDeMonstre.RedSpyder:
                    break;
                case TypeDeMonstre.RedZombie:
                    break;
                case TypeDeMonstre.SwordSkelt:
                    PretDega = true;
                    break;
                case TypeDeMonstre.DragonRouge:
                    break;
                case TypeDeMonstre.ArcherSkelet:
                    PretDega = true;
                    break;
            }
        }
        #region DEMON
        /// <summary>
        /// Demon: melee like the others, plus a lava attack in its zone every 6 seconds while it is
        /// free.
        /// </summary>
        private void UpdateDemon(GameTime gameTime, bool agroJoueur)
        {
            if (disponible)
            {	
                if (suivreJoueur)
                {
                    directionTest = DetectProximPlayer();
                }
                else
                {
                    directionTest = DetecProximAttaquable();
                }
                // The lava timer is checked every update the Demon is free, whether or not any
                // target is near.
                if ((gameTime.TotalGameTime - dernierLancer >= intervalLancer))
                {
                    // The lava uses the Demon's degatCourant and its zone.
                    Monde.gestionnaireZoneCombat.ActiverLave(degatCourant,zoneCourrante);
                    dernierLancer = gameTime.TotalGameTime;
                }
                if (directionTest != Direction.Aucune)
                {
                    etat = EtatMonstre.Attack;
                    direction = directionTest;
                    gestionaireAnimation.ChangerAnimation();
                    disponible = false;
                    faitDegat = true;
                }
            }

            if (etat == EtatMonstre.Attack && gestionaireAnimation.FrameCourante == 6 && faitDegat)
            {
                faitDegat = false;
                SetDegat();
            }
        }
        #endregion
        #region ORC
        /// <summary>
        /// Orc: plain melee with the damage flag raised on frame 9.
        /// </summary>
        private void UpdateOrc(GameTime gameTime, bool agroJoueur)
        {
            if (disponible)
            {
                if (suivreJoueur)
                {
                    directionTest = DetectProximPlayer();
                }
                else
                {
                    directionTest = DetecProximAttaquable();
                }
                if (directionTest != Direction.Aucune)
                {
                    etat = EtatMonstre.Attack;
                    direction = directionTest;
                    gestionaireAnimation.ChangerAnimation();
                    disponible = false;
                    faitDegat = true;
                }
            }

            // Frame 9 matches the Orc's attack animation.
            if (etat == EtatMonstre.Attack && gestionaireAnimation.FrameCourante == 9 && faitDegat)
            {
                SetDegat();
                faitDegat = false;
            }
        }
        #endregion
        #endregion
        #region deplacement
        #region pour les monstre qui roulent dans la zone
        /// <summary>
        /// Path-following step for wave monsters: it applies the heading from setDirection, moves
        /// one step, refreshes derived values, and switches to the second leg once the first is
        /// complete.
        /// </summary>
        private void UpdateDeplacement()
        {
            //on met l'ensuite a la bonne direction si sa change
            if (direction != objectifDirection)
            {
                // The heading is copied from objectifDirection so a new path from setDirection
                // takes effect on the next step, and the animation only changes when the heading
                // does.
                direction = objectifDirection;
                gestionaireAnimation.ChangerAnimation();
            }
            #region Choix de direction
            // Same angle table as UpdateDeplacementVersJoueur.
            switch (direction)
            {
                case Direction.Nord:
                    angle = 270;
                    directionDeplacement.X = speed * (float)Math.Cos(MathHelper.ToRadians(angle));
                    directionDeplacement.Y = speed * (float)Math.Sin(MathHelper.ToRadians(angle));
                    break;
                case Direction.Sud:
                    angle = 90;
                    directionDeplacement.X = speed * (float)Math.Cos(MathHelper.ToRadians(angle));
                    directionDeplacement.Y = speed * (float)Math.Sin(MathHelper.ToRadians(angle));
                    break;
                case Direction.Est:
                    angle = 0;
                    directionDeplacement.X = speed * (float)Math.Cos(MathHelper.ToRadians(angle));
                    directionDeplacement.Y = speed * (float)Math.Sin(MathHelper.ToRadians(angle));
                    break;
                case Direction.Ouest:
                    angle = 180;
                    directionDeplacement.X = speed * (float)Math.Cos(MathHelper.ToRadians(angle));
                    directionDeplacement.Y = speed * (float)Math.Sin(MathHelper.ToRadians(angle));
                    break;
                case Direction.NordEst:
                    angle = 315;
                    directionDeplacement.X = speed * (float)Math.Cos(MathHelper.ToRadians(angle));
                    directionDeplacement.Y = speed * (float)Math.Sin(MathHelper.ToRadians(angle));
                    break;
                case Direction.NordOuest:
                    angle = 225;
                    directionDeplacement.X = speed * (float)Math.Cos(MathHelper.ToRadians(angle));
                    directionDeplacement.Y = speed * (float)Math.Sin(MathHelper.ToRadians(angle));
                    break;
                case Direction.SudOuest:
                    angle = 135;
                    directionDeplacement.X = speed * (float)Math.Cos(MathHelper.ToRadians(angle));
                    directionDeplacement.Y = speed * (float)Math.Sin(MathHelper.ToRadians(angle));
                    break;
                case Direction.SudEst:
                    angle = 45;
                    directionDeplacement.X = speed * (float)Math.Cos(MathHelper.ToRadians(angle));
                    directionDeplacement.Y = speed * (float)Math.Sin(MathHelper.ToRadians(angle));
                    break;
                case Direction.Aucune:
                    break;
            }
            #endregion
            //on applique le deplacement
            //si on est presnet sur un cite
            if ((Math.Abs(directionDeplacement.X) > 0) || (Math.Abs(directionDeplacement.Y) > 0))
            {
                // Any nonzero step switches the monster to walking; an idle monster starts walking
                // here as soon as it has a heading.
                if (etat != EtatMonstre.Marche)
                {
                    etat = EtatMonstre.Marche;
                    gestionaireAnimation.ChangerAnimation();
                }
            }

            // The hitbox, centre and depth follow from position, as in the chase step.
            position.X += directionDeplacement.X;
            position.Y += directionDeplacement.Y;
            rectangleDetecteurDegat.X = (int)position.X + rectangleDegatPosition.X;
            rectangleDetecteurDegat.Y = (int)position.Y + rectangleDegatPosition.Y;
            pointCentrale.X = (int)position.X + 50;
            pointCentrale.Y = (int)position.Y + 70;
            ettageAffichage = 0.9999f - pointCentrale.Y * 0.0001f;

            //on verrifie si il faut changer de direction
            if (distanceAParcourir > 0) VerrifierDistanceParcouru();

            // The leg check above reads directionDeplacement, so the vector is only zeroed after
            // it.
            directionDeplacement.X = 0;
            directionDeplacement.Y = 0;
        }
        /// <summary>
        /// Adds this step to the current leg and, once the leg is long enough, turns to
        /// nextDirection.
        /// </summary>
        private void VerrifierDistanceParcouru()
        {
            // Only cardinal headings add distance, so a diagonal leg never completes here; the
            // monster keeps its diagonal heading until setDirection is called again.
            switch (direction)
            {
                case Direction.Nord:
                    distanceParcouru += Math.Abs(directionDeplacement.Y);
                    break;
                case Direction.Sud:
                    distanceParcouru += Math.Abs(directionDeplacement.Y);
                    break;
                case Direction.Est:
                    distanceParcouru += Math.Abs(directionDeplacement.X);
                    break;
                case Direction.Ouest:
                    distanceParcouru += Math.Abs(directionDeplacement.X);
                    break;
                // The diagonal cases add nothing.
                case Direction.NordEst:
                    break;
                case Direction.NordOuest:
                    break;
                case Direction.SudOuest:
                    break;
                case Direction.SudEst:
                    break;
                case Direction.Aucune:
                    break;
            }
            // Example: a leg of 40 at speed 1.5 completes on the 27th cardinal step, at 40.5.
            if (distanceParcouru >= distanceAParcourir)
            {
                // distanceAParcourir is set to zero so UpdateDeplacement stops measuring, and the
                // turn takes effect at once.
                objectifDirection = nextDirection;
                distanceAParcourir = 0;
                direction = objectifDirection;
                gestionaireAnimation.ChangerAnimation();
            }
        }
        #endregion
        #region  generales
        /// <summary>
        /// Melee check while chasing: it returns the facing toward playerASuivre if that player is
        /// in reach, or, for wave monsters, the current facing if a parcho lies ahead. Otherwise it
        /// returns Aucune.
        /// </summary>
        private Direction DetectProximPlayer()
        {
            // Only the four crystal zones set the parcho list; in other zones the list from an
            // earlier call is kept.
            switch (zoneCourrante)
            {
                case NomZone.CrystalZone1:
                    parchoDansZonne = Monde.CrystalZone1.listParchoActif;
                    break;
                case NomZone.CrystalZone2:
                    parchoDansZonne = Monde.CrystalZone2.listParchoActif;
                    break;
                case NomZone.CrystalZone3:
                    parchoDansZonne = Monde.CrystalZone3.listParchoActif;
                    break;
                case NomZone.CrystalZone4:
                    parchoDansZonne = Monde.CrystalZone4.listParchoActif;
                    break;
            }
            directionTest = Direction.Aucune;


            // The two-argument DetecProxim returns the direction in which the target lies, or
            // Aucune when it is out of reach.
            directionTest = detecteurDeCible.DetecProxim(playerASuivre.perso.rectangleDetectionDegat, position);
            // Parchos only count as targets for wave monsters, and only when the chased player is
            // out of reach.
            if (directionTest == Direction.Aucune && IsInWave)
            {
                
                for (intTest = 0; intTest < parchoDansZonne.Count; intTest++)
                {
                    parchoTest = parchoDansZonne[intTest];
                    // The three-argument DetecProxim only answers whether the target is reachable
                    // in the current facing, so the monster does not turn to face a parcho.
                    if (detecteurDeCible.DetecProxim(parchoTest.rectangleDegat, position, direction))
                    {
                        directionTest = direction;
                    }
                    if (directionTest != Direction.Aucune)
                    {
                        break;
                    }
                }
            }
                // The first parcho found ends the search.
                return directionTest;
        }
        /// <summary>
        /// Used by the trolls: true when a parcho or the crystal is in reach in the current facing.
        /// Players are not considered.
        /// </summary>
        public bool DetectProximParchoSeulement()
        {
            // The parcho list and crystal rectangle are only refreshed for crystal zones; in any
            // other zone the values from an earlier call are reused.
            switch (zoneCourrante)
            {
                case NomZone.CrystalZone1:
                    parchoDansZonne = Monde.CrystalZone1.listParchoActif;
                    rectangleCrystal = Monde.CrystalZone1.crystal.rectangle;
                    break;
                case NomZone.CrystalZone2:
                    parchoDansZonne = Monde.CrystalZone2.listParchoActif;
                    rectangleCrystal = Monde.CrystalZone2.crystal.rectangle;
                    break;
                case NomZone.CrystalZone3:
                    parchoDansZonne = Monde.CrystalZone3.listParchoActif;
                    rectangleCrystal = Monde.CrystalZone3.crystal.rectangle;
                    break;
                case NomZone.CrystalZone4:
                    parchoDansZonne = Monde.CrystalZone4.listParchoActif;
                    rectangleCrystal = Monde.CrystalZone4.crystal.rectangle;
                    break;
            }
            directionTest = Direction.Aucune;

            // The first parcho in reach stops the loop.
            for (intTest = 0; intTest < parchoDansZonne.Count; intTest++)
            {
                parchoTest = parchoDansZonne[intTest];
                if (detecteurDeCible.DetecProxim(parchoTest.rectangleDegat, position, direction))
                {
                    directionTest = direction;
                }
                if (directionTest != Direction.Aucune)
                {
                    break;
                }
            }
            // The crystal is checked even after a parcho was found; either one makes the result
            // true.
            if (detecteurDeCible.DetecProxim(rectangleCrystal, position, direction))
            {
                directionTest = direction;
            }
            // directionTest can only hold the current facing or Aucune here, so it is turned into
            // a yes or no.
            if (directionTest == Direction.Aucune)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Melee check when not chasing: the first living player in reach wins; otherwise wave
        /// monsters look at the crystal, then at the parchos in front of them. It returns the
        /// facing to attack in, or Aucune.
        /// </summary>
        private Direction DetecProximAttaquable()
        {
            // Crystal zones provide players, the crystal and parchos; intermediate zones only
            // provide players.
            switch (zoneCourrante)
            {
                case NomZone.CrystalZone1:
                    rectangleCrystal = Monde.CrystalZone1.crystal.rectangle;
                    playerDansZonne = Monde.CrystalZone1.listJoueursPresents;
                    parchoDansZonne = Monde.CrystalZone1.listParchoActif;
                    break;
                case NomZone.CrystalZone2:
                    rectangleCrystal = Monde.CrystalZone2.crystal.rectangle;
                    playerDansZonne = Monde.CrystalZone2.listJoueursPresents;
                    parchoDansZonne = Monde.CrystalZone2.listParchoActif;
                    break;
                case NomZone.CrystalZone3:
                    rectangleCrystal = Monde.CrystalZone3.crystal.rectangle;
                    playerDansZonne = Monde.CrystalZone3.listJoueursPresents;
                    parchoDansZonne = Monde.CrystalZone3.listParchoActif;
                    break;
                case NomZone.CrystalZone4:
                    rectangleCrystal = Monde.CrystalZone4.crystal.rectangle;
                    playerDansZonne = Monde.CrystalZone4.listJoueursPresents;
                    parchoDansZonne = Monde.CrystalZone4.listParchoActif;
                    break;
                // The crystal rectangle and parcho list are not refreshed for intermediate zones,
                // so they keep values from an earlier call.
                case NomZone.IntermedZone1:
                    playerDansZonne = Monde.IntermedZone1.listJoueursPresents;
                    break;
                case NomZone.IntermedZone2:
                    playerDansZonne = Monde.IntermedZone2.listJoueursPresents;
                    break;
                case NomZone.IntermedZone3:
                    playerDansZonne = Monde.IntermedZone3.listJoueursPresents;
                    break;
                case NomZone.IntermedZone4:
                    playerDansZonne = Monde.IntermedZone4.listJoueursPresents;
                    break;
                case NomZone.IntermedZone5:
                    playerDansZonne = Monde.IntermedZone5.listJoueursPresents;
                    break;
                case NomZone.IntermedZone6:
                    playerDansZonne = Monde.IntermedZone6.listJoueursPresents;
                    break;
                case NomZone.IntermedZone7:
                    playerDansZonne = Monde.IntermedZone7.listJoueursPresents;
                    break;
                case NomZone.IntermedZone8:
                    playerDansZonne = Monde.IntermedZone8.listJoueursPresents;
                    break;
                case NomZone.IntermedZone9:
                    playerDansZonne = Monde.IntermedZone9.listJoueursPresents;
                    break;
                case NomZone.IntermedZone10:
                    playerDansZonne = Monde.IntermedZone10.listJoueursPresents;
                    break;
            }
            // Aucune is the default result when nothing is found.
            directionTest = Direction.Aucune;

            //detecter joueur
            for (intTest = 0; intTest < playerDansZonne.Count; intTest++)
            {
                playerTest = playerDansZonne[intTest];
                // Dying and dead players are skipped.
                if ((playerTest.perso.etat != EtatPersonnage.Meurt) && (playerTest.perso.etat != EtatPersonnage.Mort))
                {
                    // The two-argument overload gives the direction toward the player, so the
                    // monster turns to face whoever it attacks.
                    directionTest = detecteurDeCible.DetecProxim(playerTest.perso.rectangleDetectionDegat, position);
                    if (directionTest != Direction.Aucune)
                    {
                        break;
                    }
                }
            }
            // Roaming monsters stop here: they only ever attack players.
            if (IsInWave)
            {
                //sinon si on enleveau verrifier des parcho et pas seulement que el joueuren ait la cible
                if (directionTest == Direction.Aucune)
                {

                    // The crystal is checked before parchos, so a wave monster next to both
                    // attacks the crystal, turning to face it.
                    directionTest = detecteurDeCible.DetecProxim(rectangleCrystal, position);
                }
                //sinon si on enleve cb coujon
                if (directionTest == Direction.Aucune)
                {

                    for (intTest = 0; intTest < parchoDansZonne.Count; intTest++)
                    {
                        parchoTest = parchoDansZonne[intTest];
                        // For parchos the monster keeps its current facing and only attacks what
                        // lies ahead of it.
                        if (detecteurDeCible.DetecProxim(parchoTest.rectangleDegat, position, direction))
                        {
                            directionTest = direction;
                        }
                        if (directionTest != Direction.Aucune)
                        {
                            break;
                        }
                    }
                }
            }
            return directionTest;
        }
        /// <summary>
        /// Picks one of eight facings toward playerASuivre. A diagonal is chosen when the
        /// horizontal and vertical gaps are within 10 pixels of each other; otherwise the larger
        /// gap's axis wins.
        /// </summary>
        public void SuivrePlayer()
        {
            // Absolute gaps between the two centre points drive the choice below.
            differenceX = Math.Abs(pointCentrale.X - playerASuivre.perso.pointCentrale.X);
            differenceY = Math.Abs(pointCentrale.Y - playerASuivre.perso.pointCentrale.Y);

            // Player up and to the left.
            if ((pointCentrale.X > playerASuivre.perso.pointCentrale.X) && (pointCentrale.Y > playerASuivre.perso.pointCentrale.Y))
            {
                // Example: monster (300, 200), player (200, 150): gaps 100 and 50, and 100 > 60,
                // so Ouest.
                if (differenceX > differenceY + 10)
                {
                    directionPlayerASuivre = Direction.Ouest;
                }
                else if (differenceX < differenceY - 10)
                {
                    directionPlayerASuivre = Direction.Nord;
                }
                else
                {
                    // Example: gaps 55 and 50 are within 10 of each other, so NordOuest.
                    directionPlayerASuivre = Direction.NordOuest;
                }
            }
            else if ((pointCentrale.X < playerASuivre.perso.pointCentrale.X) && (pointCentrale.Y < playerASuivre.perso.pointCentrale.Y))
            {
                if (differenceX > differenceY + 10)
                {
                    directionPlayerASuivre = Direction.Est;
                }
                else if (differenceX < differenceY - 10)
                {
                    directionPlayerASuivre = Direction.Sud;
                }
                else
                {
                    directionPlayerASuivre = Direction.SudEst;
                }
            }
            else if ((pointCentrale.X > playerASuivre.perso.pointCentrale.X) && (pointCentrale.Y < playerASuivre.perso.pointCentrale.Y))
            {
                if (differenceX > differenceY + 10)
                {
                    directionPlayerASuivre = Direction.Ouest;
                }
                else if (differenceX < differenceY - 10)
                {
                    directionPlayerASuivre = Direction.Sud;
                }
                else
                {
                    directionPlayerASuivre = Direction.SudOuest;
                }
            }
            else if ((pointCentrale.X < playerASuivre.perso.pointCentrale.X) && (pointCentrale.Y > playerASuivre.perso.pointCentrale.Y))
            {
                if (differenceX > differenceY + 10)
                {
                    directionPlayerASuivre = Direction.Est;
                }
                else if (differenceX < differenceY - 10)
                {
                    directionPlayerASuivre = Direction.Nord;
                }
                else
                {
                    directionPlayerASuivre = Direction.NordEst;
                }
            }
            else if (pointCentrale.X > playerASuivre.perso.pointCentrale.X)
            {
                // The cases below handle the player being level on one axis; the facing is then
                // the plain cardinal direction.
                directionPlayerASuivre = Direction.Ouest;
            }
            else if (pointCentrale.X < playerASuivre.perso.pointCentrale.X)
            {
                directionPlayerASuivre = Direction.Est;
            }
            else if (pointCentrale.Y > playerASuivre.perso.pointCentrale.Y)
            {
                // If both centres coincide, none of the branches runs and directionPlayerASuivre
                // keeps its last value.
                directionPlayerASuivre = Direction.Nord;
            }
            else if (pointCentrale.Y < playerASuivre.perso.pointCentrale.Y)
            {
                directionPlayerASuivre = Direction.Sud;
            }
        }

        #endregion
        /// <summary>
        /// Plans a two-leg path from pointCentrale to destination: first along the axis with the
        /// larger gap, for the difference between the gaps, then diagonally. A random 0 to 64 is
        /// added to the first leg. The heading is applied by the next UpdateDeplacement.
        /// </summary>
        public void setDirection()
        {
            // The absolute gaps decide which axis the first leg runs along and for how long.
            differenceX = Math.Abs(pointCentrale.X - destination.X);
            differenceY = Math.Abs(pointCentrale.Y - destination.Y);

            //--
            if ((pointCentrale.X > destination.X) && (pointCentrale.Y > destination.Y))
            {
                // Destination is up and to the left.
                if (differenceX > differenceY)
                {
                    // Example: centre (100, 100), destination (40, 70): gaps 60 and 30, so walk
                    // Ouest for 30 (plus the random extra), then NordOuest.
                    objectifDirection = Direction.Ouest;
                    distanceAParcourir = differenceX - differenceY;
                    // The second leg always runs diagonally toward the destination's quadrant.
                    nextDirection = Direction.NordOuest;
                }
                else if (differenceX < differenceY)
                {
                    objectifDirection = Direction.Nord;
                    distanceAParcourir = differenceY - differenceX;
                    nextDirection = Direction.NordOuest;
                }
                else
                {
                    // With equal gaps the path is one diagonal. The random extra still makes
                    // distanceAParcourir positive, but diagonal steps never add to the leg, so it
                    // never ends.
                    objectifDirection = Direction.NordOuest;
                    distanceAParcourir = 0;
                }
            }
            else if ((pointCentrale.X < destination.X) && (pointCentrale.Y < destination.Y))
            {
                if (differenceX > differenceY)
                {
                    objectifDirection = Direction.Est;
                    distanceAParcourir = differenceX - differenceY;
                    nextDirection = Direction.SudEst;
                }
                else if (differenceX < differenceY)
                {
                    objectifDirection = Direction.Sud;
                    distanceAParcourir = differenceY - differenceX;
                    nextDirection = Direction.SudEst;
                }
                else
                {
                    objectifDirection = Direction.SudEst;
                    distanceAParcourir = 0;
                }
            }
            else if ((pointCentrale.X > destination.X) && (pointCentrale.Y < destination.Y))
            {
                if (differenceX > differenceY)
                {
                    objectifDirection = Direction.Ouest;
                    distanceAParcourir = differenceX - differenceY;
                    nextDirection = Direction.SudOuest;
                }
                else if (differenceX < differenceY)
                {
                    objectifDirection = Direction.Sud;
                    distanceAParcourir = differenceY - differenceX;
                    nextDirection = Direction.SudOuest;
                }
                else
                {
                    objectifDirection = Direction.SudOuest;
                    distanceAParcourir = 0;
                }
            }
            else if ((pointCentrale.X < destination.X) && (pointCentrale.Y > destination.Y))
            {
                if (differenceX > differenceY)
                {
                    objectifDirection = Direction.Est;
                    distanceAParcourir = differenceX - differenceY;
                    nextDirection = Direction.NordEst;
                }
                else if (differenceX < differenceY)
                {
                    objectifDirection = Direction.Nord;
                    distanceAParcourir = differenceY - differenceX;
                    nextDirection = Direction.NordEst;
                }
                else
                {
                    objectifDirection = Direction.NordEst;
                    distanceAParcourir = 0;
                }
            }
            else if (pointCentrale.X > destination.X)
            {
                // Level cases: a single cardinal leg. nextDirection is not set here, so after the
                // leg the monster turns to whatever nextDirection held from an earlier call.
                objectifDirection = Direction.Ouest;
                distanceAParcourir = differenceX;
            }
            else if (pointCentrale.X < destination.X)
            {
                objectifDirection = Direction.Est;
                distanceAParcourir = differenceX;
            }
            else if (pointCentrale.Y > destination.Y)
            {
                objectifDirection = Direction.Nord;
                distanceAParcourir = differenceY;
            }
            else if (pointCentrale.Y < destination.Y)
            {
                objectifDirection = Direction.Sud;
                distanceAParcourir = differenceY;
            }

            // A random extra of 0 to 64 is added to the first leg.
            distanceAParcourir += RandomGenerator.GetRandom(0, 64);
            // The leg counter restarts so the new leg is measured from the current spot.
            distanceParcouru = 0;
        }
        #endregion
        #region MonstreMort
        /// <summary>
        /// Runs the on-death effect for the types that have one, then clears suivreJoueur. Nothing
        /// in this class calls it; the caller decides when.
        /// </summary>
        public void MonstreMort(GameTime gameTime)
        {
            switch (type)
            {
                case TypeDeMonstre.Orc:
                    break;
                case TypeDeMonstre.Demon:
                    break;
                case TypeDeMonstre.Skelet:
                    break;
                case TypeDeMonstre.GreenZombie:
                    // The green zombie leaves a poison blob where it fell.
                    effetTempTest = Monde.objectPool.GetEffetTemp();
                    // The poison effect is loaded with 15 s, 3 s and 25 times the difficulty
                    // factor, and the blob lasts 20 s.
                    effetTempTest.Load(TypeEffetTemp.Poison, TimeSpan.FromSeconds(15), TimeSpan.FromSeconds(3),25 * Monde.deployeurDeMonstre.FacteurDiff);
                    // The blob is placed at the sprite's corner, not at the centre as the
                    // explosions are.
                    p.X = (int)position.X;
                    p.Y = (int)position.Y;
                    Monde.gestionnaireZoneCombat.ActiverPoisonBlop(TimeSpan.FromSeconds(20), effetTempTest, p, gameTime.TotalGameTime,zoneCourrante);
                    break;
                case TypeDeMonstre.IceTroll:
                    break;
                case TypeDeMonstre.LavaTroll:
                    break;
                case TypeDeMonstre.Mummy:
                    break;
                case TypeDeMonstre.MushyMan:
                    break;
                case TypeDeMonstre.Ogre:
                    break;
                case TypeDeMonstre.RedSpyder:
                    break;
                case TypeDeMonstre.RedZombie:
                    // The explosion is centred like the MushyMan's, 64 pixels up and left of
                    // pointCentrale.
                    p.X = pointCentrale.X - 64;
                    p.Y = pointCentrale.Y - 64;
                    // This overwrites degatCourant's normal damage with 220 for the explosion; the
                    // value stays until something else sets it.
                    degatCourant.nbDegatNormaux = 220;
                    Monde.gestionnaireZoneCombat.ActiverExplosion(p, degatCourant, zoneCourrante);
                    break;
                case TypeDeMonstre.SwordSkelt:
                    break;
                case TypeDeMonstre.DragonRouge:
                    // Only the red dragon stops its flame here; the white and blue dragons have no
                    // case.
                    flame.terminer = true;
                    break;
            }
            // Clearing the chase flag means a reused instance does not begin its next spawn
            // chasing the old target.
            suivreJoueur = false;
        }
        #endregion
    }
}
