/*
 * Runs one transit zone of the game world, advancing everything in it from Update once per frame:
 * live monsters, pooled projectiles, damage zones, barrels, explosions, the treasure chest and
 * four door triggers. Other code spawns projectiles and explosions through the Activer methods,
 * which draw instances from Monde.objectPool. The update loops then move them, test rectangle
 * overlaps against players, monsters or barrels, and hand each one back to the pool once it
 * reports it is no longer in use. Loop counters and scratch references live in shared static
 * fields on Utils, so these methods run one after another and never from inside each other's
 * loops.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Storage;
using System.Xml.Serialization;


namespace Xbox360Deffender
{
    /// <summary>
    /// Most state is public so that loading code can fill in the map, doors, spawn points, chest
    /// spots and barrels. Active pooled objects belong to their list until an update loop or Unload
    /// removes them and returns them to Monde.objectPool.
    /// </summary>
    public class IntermediaireZone
    {
        /// <summary>
        /// Gives TesterHorsZone the zone's pixel size through largeurHauteurPixel. It also holds
        /// the fixed list of blocking rectangles, which the chest and barrels add their collision
        /// rectangles to and remove them from.
        /// </summary>
        public Map map;
        /// <summary>
        /// Picks the door table used in UpdatePorte. It is also passed to item, gold and drop
        /// generation, so every reward created here is tagged with this zone.
        /// </summary>
        public NomZone nomZone;

        /// <summary>
        /// Players currently inside this zone. Collisions, door checks and chest opening test only
        /// these players, while chest, barrel and monster rewards are handed out through
        /// Monde.listJoueursPresents instead.
        /// </summary>
        public List<Player> listJoueursPresents;
        /// <summary>
        /// Only the first entry is read in this class. UpdatePorte moves a character whose centre
        /// leaves the map back to that point, so the list must hold at least one point before
        /// Update runs.
        /// </summary>
        public List<Vector2> listPointApparitionPerso;


        public List<Rectangle> listZoneApparitionMonstre;
        public List<Rectangle> listZoneAparitionMonstre;
        /// <summary>
        /// Monsters stay in this list after they die, until ViderMonstre clears it. UpdateMonstre
        /// tells them apart by etat, and dead ones are still visited so that their drop can be
        /// granted exactly once.
        /// </summary>
        public List<Monstre> listMonstreVivant;
        public List<ZoneDegat> listZoneDegatMonstre;
        /// <summary>
        /// Each damage zone in this list lasts a single pass. UpdateDegatJoueur applies it once and
        /// returns it to the pool in the same frame, so a zone that should keep hurting has to be
        /// queued again every frame.
        /// </summary>
        public List<ZoneDegat> listZoneDegatJoueur;
        public List<PoisonBlop> listPoisonBlopActif;
        /// <summary>
        /// Monster arrows and player arrows are kept in separate lists so that UpdateFleche can
        /// test each set against its own targets. Monster arrows are tested only against players,
        /// player arrows only against barrels and monsters.
        /// </summary>
        public List<Fleche> listFlecheMonstre;
        public List<Fleche> listFlecheJoueur;
        /// <summary>
        /// Monster rocks hit players on contact and again during a blast phase. The magic balls and
        /// energy balls below come from players and only ever touch barrels and monsters.
        /// </summary>
        public List<RocheFeux> listRocheFeuxMonstre;
        public List<BouleMagie> listBouleMagieJoueur;
        public List<BouleEnergie> listBouleEnergieJoueur;
        /// <summary>
        /// A broken barrel stays in this list. Its detruit, terminer and tresortDonner flags carry
        /// it from intact, through its break animation, to a one-time drop, and ResetBaril rebuilds
        /// it in the same place.
        /// </summary>
        public List<Baril> listBarilActif;

        public List<Point> listPositionBaril;
        /// <summary>
        /// Possible positions for the chest. SetTresor picks one of them at random, so the list
        /// must be filled before SetTresor is called.
        /// </summary>
        public List<Point> listPositionCoffre;
        /// <summary>
        /// Decides what the chest pays out when it reaches Ouvert: items plus gold when true, gold
        /// alone when false.
        /// </summary>
        public bool haveTresor;
        /// <summary>
        /// One chest instance, reused by every SetTresor call. Its etat field drives the switch in
        /// UpdateTresor.
        /// </summary>
        public CoffreDepart coffre;

        /// <summary>
        /// Active explosions. UpdateExplosion deals each one's damage a single time and returns it
        /// to the pool once its inUse flag drops.
        /// </summary>
        public List<Explosion> listExplosion;

        /// <summary>
        /// UpdatePorte reads each door only through its rectangle. A zone's case uses some of the
        /// four doors, and every door that case reads must be assigned before Update runs.
        /// </summary>
        public ChangeurDeZone porteNord;
        public ChangeurDeZone porteSud;
        public ChangeurDeZone porteEst;
        public ChangeurDeZone porteOuest;

        /// <summary>
        /// Counters of broken barrels and dead monsters, used to compute layer depths. Each new
        /// break or death lowers the depth by 0.0001, so no two wrecks share a value; ResetBaril
        /// and ViderMonstre set these counters back to zero.
        /// </summary>
        private int nbBarilBrisee = 0;
        private int nbMonstreMort = 0;


        /// <summary>
        /// Scratch values reused on every frame. Point is a struct, so each Load call that is
        /// passed p receives the coordinates held at the moment of that call, and rewriting p for
        /// the next drop leaves earlier drops where they were.
        /// </summary>
        private Point p;
        private Or orTest;
        private Baril barilTest;


        /// <summary>
        /// Creates empty lists and a fresh chest with no treasure. The map contents, doors, spawn
        /// points, chest spots and barrels get no values here, so the code that loads the zone must
        /// supply them before Update or SetTresor is called.
        /// </summary>
        public IntermediaireZone(NomZone _nomZone)
        {
            nomZone = _nomZone;
            map = new Map();
            listJoueursPresents = new List<Player>();
            listZoneApparitionMonstre = new List<Rectangle>();
            listMonstreVivant = new List<Monstre>();
            listZoneDegatMonstre = new List<ZoneDegat>();
            listZoneDegatJoueur = new List<ZoneDegat>();
            listPointApparitionPerso = new List<Vector2>();
            listPoisonBlopActif = new List<PoisonBlop>();
            listFlecheMonstre = new List<Fleche>();
            listFlecheJoueur = new List<Fleche>();
            listRocheFeuxMonstre = new List<RocheFeux>();
            listBouleMagieJoueur = new List<BouleMagie>();
            listBouleEnergieJoueur = new List<BouleEnergie>();
            listBarilActif = new List<Baril>();
            listPositionCoffre = new List<Point>();
            coffre = new CoffreDepart();
            haveTresor = false;
            listExplosion = new List<Explosion>();
        }

       
        /// <summary>
        /// Runs the frame's work in a fixed order. Monsters go first, so an attack readied by a
        /// monster's own Update is resolved against players before any projectile moves. Projectile
        /// and damage-zone passes come before UpdateBaril, so a barrel broken by them starts its
        /// break animation in the same frame. A monster that reaches Mort after UpdateMonstre has
        /// run is turned into loot on the next frame.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            UpdateMonstre(gameTime);
            UpdateRocheMonstre(gameTime);
            UpdateBouleMagie(gameTime);
            UpdateFleche(gameTime);
            UpdatePoisonBlop(gameTime);
            UpdateDegatJoueur(gameTime);
            UpdateBouleEnergie(gameTime);
            UpdatePorte(gameTime);
            UpdateBaril(gameTime);
            UpdateTresor(gameTime);
            UpdateExplosion(gameTime);
        }


        /// <summary>
        /// Puts the chest at a random entry of listPositionCoffre and makes its rectangle block
        /// movement, in place of the blocker the chest had, so a zone set twice keeps one. The
        /// treasure flag is set after Load, so it decides what the next opening drops.
        /// </summary>
        public void SetTresor(bool _haveTresor)
        {
            map.listRectangleNonTraversableFixeMap.Remove(coffre.rectangleCollision);
            // The chest is reloaded at a spot chosen through RandomGenerator.GetRandom, with the
            // list's Count passed as the upper argument. An empty listPositionCoffre leaves no
            // entry to pick from, so the spots must be loaded first.
            coffre.Load(listPositionCoffre[RandomGenerator.GetRandom(0, listPositionCoffre.Count)]);
            haveTresor = _haveTresor;
            // Rectangle is a value type, so the blocking list stores a copy of the chest's
            // rectangle. The Remove calls here and in removeCoffre find that copy by equal
            // coordinates, not by reference, which is why the removal must happen before Load
            // moves the chest.
            map.listRectangleNonTraversableFixeMap.Add(coffre.rectangleCollision);
        }

        /// <summary>
        /// Clears the treasure flag and takes the chest's rectangle out of the blocking list.
        /// coffre.etat is not changed, so the chest keeps whatever state it had until SetTresor
        /// loads it again.
        /// </summary>
        public void removeCoffre()
        {
            haveTresor = false;
            map.listRectangleNonTraversableFixeMap.Remove(coffre.rectangleCollision);
        }


        /// <summary>
        /// Updates each explosion that is still in use and applies its damage exactly once. On the
        /// first frame where faitDegatExplosion is up and degatFait is still down, every
        /// overlapping player is hit, and then degatFait latches. An explosion that is no longer in
        /// use is removed and returned to the pool, and the index steps back. For example, with
        /// three explosions and index 1 removed, the counter goes to 0 and then to 1, which now
        /// holds the old third explosion.
        /// </summary>
        private void UpdateExplosion(GameTime gameTime)
        {
            for (Utils.intTest = 0; Utils.intTest < listExplosion.Count; Utils.intTest++)
            {
                Utils.explosionTest = listExplosion[Utils.intTest];
                if (Utils.explosionTest.inUse)
                {
                    Utils.explosionTest.Update(gameTime);
                    if (Utils.explosionTest.faitDegatExplosion && !Utils.explosionTest.degatFait)
                    {
                        // No etat filter is applied in this loop: every player whose damage box
                        // overlaps the blast is passed to RecoitDegat, whether alive or not.
                        for (Utils.intTest2 = 0; Utils.intTest2 < listJoueursPresents.Count; Utils.intTest2++)
                        {
                            Utils.playerTest = listJoueursPresents[Utils.intTest2];
                            
                            if (Utils.explosionTest.rectangleDegat.Intersects(Utils.playerTest.perso.rectangleDetectionDegat))
                            {
                                // An ice blast gives each hit player a freshly pooled copy of its
                                // timed effect before the damage is applied, so no two players
                                // ever share one effect instance.
                                if (Utils.explosionTest.isGlace)
                                {
                                    Utils.effetTempTest = Monde.objectPool.GetEffetTemp();
                                    Utils.effetTempTest.Load(Utils.explosionTest.effetTemp.type, Utils.explosionTest.effetTemp.TempEffet, Utils.explosionTest.effetTemp.IntervalEffet, Utils.explosionTest.effetTemp.Valeur);
                                    Utils.playerTest.perso.AjouterEffetTemp(Utils.effetTempTest);
                                    Utils.playerTest.perso.RecoitDegat(Utils.explosionTest.degat);
                                }
                                else
                                {
                                    Utils.playerTest.perso.RecoitDegat(Utils.explosionTest.degat);
                                }

                            }
                        }
                        // Set after the player loop whether or not anyone was hit, so this
                        // explosion cannot deal damage again on a later frame while it keeps
                        // animating.
                        Utils.explosionTest.degatFait = true;
                    }
                }
                else
                {
                    listExplosion.Remove(Utils.explosionTest);
                    Monde.objectPool.ReturnExplosion(Utils.explosionTest);
                    Utils.intTest--;
                }
            }
        }

        /// <summary>
        /// Drives the chest from its etat. In Fermer it waits for a player in this zone who is
        /// touching it to press A. In Ouverture it lets the chest animate. In Ouvert it pays out
        /// and then moves on to Terminer, so the reward code runs a single time. Apparait and
        /// Terminer do nothing here.
        /// </summary>
        private void UpdateTresor(GameTime gameTime)
        {
            switch (coffre.etat)
            {
                case EtatCoffre.Apparait:
                    break;
                case EtatCoffre.Fermer:

                    for (Utils.intTest = 0; Utils.intTest < listJoueursPresents.Count; Utils.intTest++)
                    {
                        Utils.playerTest = listJoueursPresents[Utils.intTest];
                        if (Utils.playerTest.perso.rectangle.Intersects(coffre.rectangle))
                        {
                            // IsPressed is true on every frame the button is held, so the
                            // character's ButtonIntercepted flag is raised for as long as A is
                            // down on the chest, not only on the frame that opens it.
                            if (ServiceHelper.Get<IGamepadService>().IsPressed(Buttons.A, Utils.playerTest.playerIndex))
                                Utils.playerTest.perso.ButtonIntercepted = true;

                            // The first player in list order with a fresh A press opens the chest.
                            // The return leaves the loop at once, so the open sound plays once and
                            // players later in the list are not tested this frame.
                            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.A, Utils.playerTest.playerIndex))
                            {
                                coffre.Ouvrir();
                                Monde.soundEffectPlayer.CoffreOuvre.Play();
                                return;
                            }
                        }
                    }
                    break;
                case EtatCoffre.Ouverture:
                    // Only the chest's own Update runs while it opens. Moving from Ouverture to
                    // Ouvert is left to that call, and nothing here changes the state.
                    coffre.Update(gameTime);
                    break;
                case EtatCoffre.Ouvert:
                    // With treasure, each player in Monde.listJoueursPresents gets NiveauCoffre +
                    // 1 generated items and one gold pile; without treasure, only the gold pile.
                    // Loot goes into that player's own listItemSol and listOrSol, so every player
                    // receives a separate set, including players standing in other zones.
                    if (haveTresor)
                    {
                        for (Utils.intTest = 0; Utils.intTest < Monde.listJoueursPresents.Count; Utils.intTest++)
                        {
                            Utils.playerTest = Monde.listJoueursPresents[Utils.intTest];
                            // Items per player are NiveauCoffre + 1: level 0 gives one item and
                            // level 2 gives three. Both drop sounds play once for each item
                            // created.
                            for (Utils.intTest2 = 0; Utils.intTest2 < Utils.playerTest.UpgradeStatus.NiveauCoffre+1; Utils.intTest2++)
                            {
                                // Drop points take X from the chest's left edge up to 64 pixels to
                                // the right, and Y from 70 to 100 pixels below its top. Loot
                                // therefore scatters in a strip just under the chest.
                                p.X = RandomGenerator.rnd.Next(coffre.rectangle.Location.X, coffre.rectangle.Location.X + 64);
                                p.Y = RandomGenerator.rnd.Next(coffre.rectangle.Location.Y + 70, coffre.rectangle.Location.Y + 100);
                                Utils.playerTest.perso.listItemSol.Add(Monde.generateurItem.CreerItem(p, nomZone, 0));
                                Monde.soundEffectPlayer.PlaySwordDrop();
                                Monde.soundEffectPlayer.PlayArmureDrop();
                            }

                            p.X = RandomGenerator.rnd.Next(coffre.rectangle.Location.X, coffre.rectangle.Location.X + 64);
                            p.Y = RandomGenerator.rnd.Next(coffre.rectangle.Location.Y + 70, coffre.rectangle.Location.Y + 100);
                            orTest = Monde.objectPool.GetOr();
                            // The gold amount is 100 plus 100 for each NiveauOrCoffre level, so
                            // level 0 gives 100 and level 3 gives 400.
                            orTest.Load(p, 100 + (Utils.playerTest.UpgradeStatus.NiveauOrCoffre * 100), nomZone);
                            Utils.playerTest.perso.listOrSol.Add(orTest);
                        }
                    }
                    else
                    {
                        // The same gold rule as the treasure branch, with one pile per player and
                        // no items.
                        for (Utils.intTest = 0; Utils.intTest < Monde.listJoueursPresents.Count; Utils.intTest++)
                        {
                            Utils.playerTest = Monde.listJoueursPresents[Utils.intTest];
                            p.X = RandomGenerator.rnd.Next(coffre.rectangle.Location.X, coffre.rectangle.Location.X + 64);
                            p.Y = RandomGenerator.rnd.Next(coffre.rectangle.Location.Y + 70, coffre.rectangle.Location.Y + 100);
                            orTest = Monde.objectPool.GetOr();
                            orTest.Load(p, 100 + (Utils.playerTest.UpgradeStatus.NiveauOrCoffre * 100), nomZone);
                            Utils.playerTest.perso.listOrSol.Add(orTest);
                        }
                    }
                    // Leaving Ouvert right after the payout stops the loot from being generated
                    // again on the next frame.
                    coffre.etat = EtatCoffre.Terminer;
                    break;
                case EtatCoffre.Terminer:
                    break;
            }
        }


        /// <summary>
        /// Intact barrels need no work here. A destroyed barrel runs its break animation through
        /// Update until terminer is set. After that, and only once, every player in
        /// Monde.listJoueursPresents gets a barrel drop at its position, and its blocking rectangle
        /// is removed so characters can walk over the wreck.
        /// </summary>
        private void UpdateBaril(GameTime gameTime)
        {
            for (Utils.intTest = 0; Utils.intTest < listBarilActif.Count; Utils.intTest++)
            {
                barilTest = listBarilActif[Utils.intTest];
                if (barilTest.detruit)
                {
                    if (!barilTest.terminer)
                        barilTest.Update(gameTime);
                    else if (!barilTest.tresortDonner)
                    {
                        for (Utils.intTest2 = 0; Utils.intTest2 < Monde.listJoueursPresents.Count; Utils.intTest2++)
                        {
                            Utils.playerTest = Monde.listJoueursPresents[Utils.intTest2];
                            // Each player's gestionaireDrop decides that player's own reward from
                            // the barrel's position and this zone's name.
                            Utils.playerTest.gestionaireDrop.BarilDetruit(barilTest.position, nomZone);
                            // Raising tresortDonner keeps later frames from reaching this branch
                            // again for the same barrel.
                            barilTest.tresortDonner = true;
                            
                        }
                        // The barrel's rectangle is removed by value, matching the copy that
                        // ResetBaril or the loading code put into the blocking list.
                        map.listRectangleNonTraversableFixeMap.Remove(barilTest.rectangleDegat);
                        nbBarilBrisee++;
                        // The layer depth comes from the break count: the first broken barrel gets
                        // 0.9999 - 0.0001 = 0.9998, the second 0.9997. Every wreck therefore has
                        // its own depth until ResetBaril restarts the count.
                        barilTest.ettageAffichage = (float)0.9999 - ((float)0.0001 * nbBarilBrisee);
                        
                    }
                }
            }
        }

        /// <summary>
        /// For each player in the zone who is not mid-teleport, a character whose centre lies off
        /// the map is first moved back to the first spawn point. Then the current zone's door
        /// rectangles are checked in a fixed order, and ChangementZone is called for the first one
        /// the collision box touches. Because the tests form an else-if chain, a box overlapping
        /// two doors follows only the first one listed. Each case is a hard-coded link table, and a
        /// way back exists only if the destination's case lists the reverse door.
        /// </summary>
        private void UpdatePorte(GameTime gameTime)
        {
            // A nomZone outside IntermedZone1 to IntermedZone10 matches no case, so neither the
            // door checks nor the off-map reset run for it.
            switch (nomZone)
            {
                #region Intermediaire zone 1

                // Zone 1: north leads to zone 2, south leads back to the town.
                case NomZone.IntermedZone1:
                    Utils.intTest = 0;
                    while (Utils.intTest < listJoueursPresents.Count)
                    {
                        Utils.playerTest = listJoueursPresents[Utils.intTest];
                        // Players with teleport set are skipped entirely, including the off-map
                        // reset and all door tests.
                        if (!Utils.playerTest.teleport)
                        {
                            // TesterHorsZone counts the map edges as inside, so only a centre
                            // strictly past an edge triggers the reset.
                            if (this.TesterHorsZone(Utils.playerTest.perso.pointCentrale))
                                Utils.playerTest.perso.position = this.listPointApparitionPerso[0];

                            if (Utils.playerTest.perso.rectangleCollision.Intersects(porteNord.rectangle))
                            {
                                Utils.playerTest.ChangementZone(NomZone.IntermedZone2);
                            }
                            else if (Utils.playerTest.perso.rectangleCollision.Intersects(porteSud.rectangle))
                            {
                                Utils.playerTest.ChangementZone(NomZone.Ville);
                            }
                        }

                        Utils.intTest++;
                    }
                    break;
                #endregion

                #region Intermediaire zone 2

                // Zone 2 is the junction with all four doors: north to zone 3, south to zone 1,
                // east to zone 5, west to zone 8.
                case NomZone.IntermedZone2:
                    Utils.intTest = 0;
                    while (Utils.intTest < listJoueursPresents.Count)
                    {
                        Utils.playerTest = listJoueursPresents[Utils.intTest];
                        if (!Utils.playerTest.teleport)
                        {
                            if (this.TesterHorsZone(Utils.playerTest.perso.pointCentrale))
                                Utils.playerTest.perso.position = this.listPointApparitionPerso[0];

                            if (Utils.playerTest.perso.rectangleCollision.Intersects(porteNord.rectangle))
                            {
                                Utils.playerTest.ChangementZone(NomZone.IntermedZone3);
                            }
                            else if (Utils.playerTest.perso.rectangleCollision.Intersects(porteSud.rectangle))
                            {
                                Utils.playerTest.ChangementZone(NomZone.IntermedZone1);
                            }
                            else if (Utils.playerTest.perso.rectangleCollision.Intersects(porteEst.rectangle))
                            {
                                Utils.playerTest.ChangementZone(NomZone.IntermedZone5);
                            }
                            else if (Utils.playerTest.perso.rectangleCollision.Intersects(porteOuest.rectangle))
                            {
                                Utils.playerTest.ChangementZone(NomZone.IntermedZone8);
                            }
                        }
                        Utils.intTest++;
                    }
                    break;
                #endregion

                #region Intermediaire zone 3

                // Zone 3: south to zone 2, east to zone 4.
                case NomZone.IntermedZone3:
                    Utils.intTest = 0;
                    while (Utils.intTest < listJoueursPresents.Count)
                    {
                        Utils.playerTest = listJoueursPresents[Utils.intTest];
                        if (!Utils.playerTest.teleport)
                        {
                            if (this.TesterHorsZone(Utils.playerTest.perso.pointCentrale))
                                Utils.playerTest.perso.position = this.listPointApparitionPerso[0];

                            if (Utils.playerTest.perso.rectangleCollision.Intersects(porteSud.rectangle))
                            {
                                Utils.playerTest.ChangementZone(NomZone.IntermedZone2);
                            }
                            else if (Utils.playerTest.perso.rectangleCollision.Intersects(porteEst.rectangle))
                            {
                                Utils.playerTest.ChangementZone(NomZone.IntermedZone4);
                            }
                        }
                        Utils.intTest++;
                    }
                    break;
                #endregion

                #region Intermediaire zone 4

                // Zone 4: south to zone 3, north out to CrystalZone1.
                case NomZone.IntermedZone4:
                    Utils.intTest = 0;
                    while (Utils.intTest < listJoueursPresents.Count)
                    {
                        Utils.playerTest = listJoueursPresents[Utils.intTest];
                        if (!Utils.playerTest.teleport)
                        {
                            if (this.TesterHorsZone(Utils.playerTest.perso.pointCentrale))
                                Utils.playerTest.perso.position = this.listPointApparitionPerso[0];

                            if (Utils.playerTest.perso.rectangleCollision.Intersects(porteSud.rectangle))
                            {
                                Utils.playerTest.ChangementZone(NomZone.IntermedZone3);
                            }
                            else if (Utils.playerTest.perso.rectangleCollision.Intersects(porteNord.rectangle))
                            {
                                Utils.playerTest.ChangementZone(NomZone.CrystalZone1);
                            }
                        }
                        Utils.intTest++;
                    }
                    break;
                #endregion

                #region Intermediaire zone 5

                // Zone 5: west to zone 2, east to zone 6.
                case NomZone.IntermedZone5:
                    Utils.intTest = 0;
                    while (Utils.intTest < listJoueursPresents.Count)
                    {
                        Utils.playerTest = listJoueursPresents[Utils.intTest];
                        if (!Utils.playerTest.teleport)
                        {
                            if (this.TesterHorsZone(Utils.playerTest.perso.pointCentrale))
                                Utils.playerTest.perso.position = this.listPointApparitionPerso[0];

                            if (Utils.playerTest.perso.rectangleCollision.Intersects(porteOuest.rectangle))
                            {
                                Utils.playerTest.ChangementZone(NomZone.IntermedZone2);
                            }
                            else if (Utils.playerTest.perso.rectangleCollision.Intersects(porteEst.rectangle))
                            {
                                Utils.playerTest.ChangementZone(NomZone.IntermedZone6);
                            }
                        }
                        Utils.intTest++;
                    }
                    break;
                #endregion

                #region Intermediaire zone 6

                // Zone 6: west to zone 5, east to CrystalZone2, north to zone 7.
                case NomZone.IntermedZone6:
                    Utils.intTest = 0;
                    while (Utils.intTest < listJoueursPresents.Count)
                    {
                        Utils.playerTest = listJoueursPresents[Utils.intTest];
                        if (!Utils.playerTest.teleport)
                        {
                            if (this.TesterHorsZone(Utils.playerTest.perso.pointCentrale))
                                Utils.playerTest.perso.position = this.listPointApparitionPerso[0];

                            if (Utils.playerTest.perso.rectangleCollision.Intersects(porteOuest.rectangle))
                            {
                                Utils.playerTest.ChangementZone(NomZone.IntermedZone5);
                            }
                            else if (Utils.playerTest.perso.rectangleCollision.Intersects(porteEst.rectangle))
                            {
                                Utils.playerTest.ChangementZone(NomZone.CrystalZone2);
                            }
                            else if (Utils.playerTest.perso.rectangleCollision.Intersects(porteNord.rectangle))
                            {
                                Utils.playerTest.ChangementZone(NomZone.IntermedZone7);
                            }
                        }
                        Utils.intTest++;
                    }
                    break;
                #endregion

                #region Intermediaire zone 7

                // Zone 7 has a single door: south, back to zone 6.
                case NomZone.IntermedZone7:
                    Utils.intTest = 0;
                    while (Utils.intTest < listJoueursPresents.Count)
                    {
                        Utils.playerTest = listJoueursPresents[Utils.intTest];
                        if (!Utils.playerTest.teleport)
                        {
                            if (this.TesterHorsZone(Utils.playerTest.perso.pointCentrale))
                                Utils.playerTest.perso.position = this.listPointApparitionPerso[0];

                            if (Utils.playerTest.perso.rectangleCollision.Intersects(porteSud.rectangle))
                            {
                                Utils.playerTest.ChangementZone(NomZone.IntermedZone6);
                            }
                        }
                        Utils.intTest++;
                    }
                    break;
                #endregion

                #region Intermediaire zone 8

                // Zone 8: west to zone 9, east to zone 2.
                case NomZone.IntermedZone8:
                    Utils.intTest = 0;
                    while (Utils.intTest < listJoueursPresents.Count)
                    {
                        Utils.playerTest = listJoueursPresents[Utils.intTest];
                        if (!Utils.playerTest.teleport)
                        {
                            if (this.TesterHorsZone(Utils.playerTest.perso.pointCentrale))
                                Utils.playerTest.perso.position = this.listPointApparitionPerso[0];

                            if (Utils.playerTest.perso.rectangleCollision.Intersects(porteOuest.rectangle))
                            {
                                Utils.playerTest.ChangementZone(NomZone.IntermedZone9);
                            }
                            else if (Utils.playerTest.perso.rectangleCollision.Intersects(porteEst.rectangle))
                            {
                                Utils.playerTest.ChangementZone(NomZone.IntermedZone2);
                            }
                        }
                        Utils.intTest++;
                    }
                    break;
                #endregion

                #region Intermediaire zone 9

                // Zone 9: west to CrystalZone4, north to zone 10, east to zone 8.
                case NomZone.IntermedZone9:
                    Utils.intTest = 0;
                    while (Utils.intTest < listJoueursPresents.Count)
                    {
                        Utils.playerTest = listJoueursPresents[Utils.intTest];
                        if (!Utils.playerTest.teleport)
                        {
                            if (this.TesterHorsZone(Utils.playerTest.perso.pointCentrale))
                                Utils.playerTest.perso.position = this.listPointApparitionPerso[0];

                            if (Utils.playerTest.perso.rectangleCollision.Intersects(porteOuest.rectangle))
                            {
                                Utils.playerTest.ChangementZone(NomZone.CrystalZone4);
                            }
                            else if (Utils.playerTest.perso.rectangleCollision.Intersects(porteNord.rectangle))
                            {
                                Utils.playerTest.ChangementZone(NomZone.IntermedZone10);
                            }
                            else if (Utils.playerTest.perso.rectangleCollision.Intersects(porteEst.rectangle))
                            {
                                Utils.playerTest.ChangementZone(NomZone.IntermedZone8);
                            }
                        }
                        Utils.intTest++;
                    }
                    break;
                #endregion

                #region Intermediaire zone 10

                // Zone 10: north to CrystalZone3, south to zone 9.
                case NomZone.IntermedZone10:
                    Utils.intTest = 0;
                    while (Utils.intTest < listJoueursPresents.Count)
                    {
                        Utils.playerTest = listJoueursPresents[Utils.intTest];
                        if (!Utils.playerTest.teleport)
                        {
                            if (this.TesterHorsZone(Utils.playerTest.perso.pointCentrale))
                                Utils.playerTest.perso.position = this.listPointApparitionPerso[0];

                            if (Utils.playerTest.perso.rectangleCollision.Intersects(porteNord.rectangle))
                            {
                                Utils.playerTest.ChangementZone(NomZone.CrystalZone3);
                            }
                            else if (Utils.playerTest.perso.rectangleCollision.Intersects(porteSud.rectangle))
                            {
                                Utils.playerTest.ChangementZone(NomZone.IntermedZone9);
                            }
                        }
                        Utils.intTest++;
                    }
                    break;

                #endregion
            }
        }



        #region Update Collision Monstre

        /// <summary>
        /// Each rock is in one of three phases. Off the map, it is disposed. While flying, it
        /// strikes the first living player its damage box meets with degat, then explodes and stops
        /// searching, so a direct hit lands on one player only. While exploding, any frame with
        /// faitDegatExplosion up deals degatExplosif to every living player in the box, and the
        /// flag is then lowered so each raise gives one blast. Rocks that are no longer in use
        /// leave the list and go back to the pool.
        /// </summary>
        private void UpdateRocheMonstre(GameTime gameTime)
        {
            Utils.intTest = 0;
            while (Utils.intTest < this.listRocheFeuxMonstre.Count)
            {
                Utils.rocheTest = listRocheFeuxMonstre[Utils.intTest];

                if (Utils.rocheTest.InUse)
                {
                    // The rock moves before any test, so the out-of-map and hit checks use this
                    // frame's position.
                    Utils.rocheTest.Update(gameTime);
                    if (TesterHorsZone(Utils.rocheTest.position))
                    {
                        Utils.rocheTest.Dispose();

                    }
                    else if (!Utils.rocheTest.exploding)
                    {
                        for (Utils.intTest2 = 0; Utils.intTest2 < this.listJoueursPresents.Count; Utils.intTest2++)
                        {
                            Utils.playerTest = listJoueursPresents[Utils.intTest2];
                            // Players in Mort or Meurt are passed over, so a dying character
                            // neither takes the hit nor stops the rock.
                            if (Utils.playerTest.perso.etat != EtatPersonnage.Mort && Utils.playerTest.perso.etat != EtatPersonnage.Meurt)
                                if (Utils.rocheTest.rectangleDegat.Intersects(Utils.playerTest.perso.rectangleDetectionDegat))
                                {
                                    Utils.playerTest.perso.RecoitDegat(Utils.rocheTest.degat);

                                    // Explose switches the rock to its blast phase, and the break
                                    // keeps the direct hit to this one player.
                                    Utils.rocheTest.Explose();
                                    break;
                                }
                        }
                    }
                    else if (Utils.rocheTest.faitDegatExplosion)
                    {
                        for (Utils.intTest2 = 0; Utils.intTest2 < this.listJoueursPresents.Count; Utils.intTest2++)
                        {
                            Utils.playerTest = listJoueursPresents[Utils.intTest2];
                            if (Utils.playerTest.perso.etat != EtatPersonnage.Mort && Utils.playerTest.perso.etat != EtatPersonnage.Meurt)
                                if (Utils.rocheTest.rectangleDegat.Intersects(Utils.playerTest.perso.rectangleDetectionDegat))
                                {
                                    Utils.playerTest.perso.RecoitDegat(Utils.rocheTest.degatExplosif);
                                }
                        }
                        // Lowered after all players have been tested, so one blast frame reaches
                        // everyone in range but does not repeat until the rock raises the flag
                        // again.
                        Utils.rocheTest.faitDegatExplosion = false;
                    }


                }
                else
                {
                    listRocheFeuxMonstre.Remove(Utils.rocheTest);
                    Monde.objectPool.ReturnRocheFeux(Utils.rocheTest);
                    // The decrement cancels the increment just below, so the next rock, which has
                    // shifted into this index, is still visited in this pass.
                    Utils.intTest--;
                }
                Utils.intTest++;
            }
        }


        /// <summary>
        /// Energy balls deal damage in pulses. Only on a frame where faitDegat is set does the ball
        /// break each intact barrel it overlaps and hit each living monster it overlaps, and then
        /// the flag is cleared. Nothing here disposes the ball after a hit, so it can strike the
        /// same monster on every pulse until it leaves the map or stops being in use.
        /// </summary>
        private void UpdateBouleEnergie(GameTime gameTime)
        {
            Utils.intTest = 0;
            while (Utils.intTest < this.listBouleEnergieJoueur.Count)
            {
                Utils.bouleEnergieTest = listBouleEnergieJoueur[Utils.intTest];
                if (Utils.bouleEnergieTest.InUse)
                {
                    Utils.bouleEnergieTest.Update(gameTime);
                    // A ball whose position leaves the map is disposed. Its removal and return to
                    // the pool happen in the else branch on a frame when InUse reads false.
                    if (this.TesterHorsZone(Utils.bouleEnergieTest.position))
                    {
                        Utils.bouleEnergieTest.Dispose();

                    }
                    else if (Utils.bouleEnergieTest.faitDegat)
                    {
                        for (Utils.intTest2 = 0; Utils.intTest2 < this.listBarilActif.Count; Utils.intTest2++)
                        {
                            barilTest = listBarilActif[Utils.intTest2];
                            // Breaking a barrel only sets detruit and plays a sound; the break
                            // animation and the drop follow later in UpdateBaril.
                            if (!barilTest.detruit && Utils.bouleEnergieTest.rectangleDegat.Intersects(barilTest.rectangleDegat))
                            {
                                barilTest.detruit = true;
                                Monde.soundEffectPlayer.PlayBaril();
                            }
                        }

                        for (Utils.intTest2 = 0; Utils.intTest2 < this.listMonstreVivant.Count; Utils.intTest2++)
                        {
                            Utils.monstreTest = listMonstreVivant[Utils.intTest2];
                            if (Utils.monstreTest.etat != EtatMonstre.Mort && Utils.monstreTest.etat != EtatMonstre.Meurt)
                                if (Utils.bouleEnergieTest.rectangleDegat.Intersects(Utils.monstreTest.rectangleDetecteurDegat))
                                {
                                    // A hit monster starts chasing the shooter. playerIndex picks
                                    // which of Monde.player1 to player4 becomes the target, and on
                                    // a headshot that player's display also shows the normal
                                    // damage figure above the monster.
                                    Utils.monstreTest.RecoitDegat(Utils.bouleEnergieTest.degat);
                                    Utils.monstreTest.suivreJoueur = true;
                                    switch (Utils.bouleEnergieTest.playerIndex)
                                    {
                                        case PlayerIndex.Four:
                                            Utils.monstreTest.playerASuivre = Monde.player4;
                                            if (Utils.bouleEnergieTest.degat.isHeadShot)
                                                Monde.player4.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.bouleEnergieTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                            break;
                                        case PlayerIndex.One:
                                            Utils.monstreTest.playerASuivre = Monde.player1;
                                            if (Utils.bouleEnergieTest.degat.isHeadShot)
                                                Monde.player1.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.bouleEnergieTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                            break;
                                        case PlayerIndex.Three:
                                            Utils.monstreTest.playerASuivre = Monde.player3;
                                            if (Utils.bouleEnergieTest.degat.isHeadShot)
                                                Monde.player3.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.bouleEnergieTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                            break;
                                        case PlayerIndex.Two:
                                            Utils.monstreTest.playerASuivre = Monde.player2;
                                            if (Utils.bouleEnergieTest.degat.isHeadShot)
                                                Monde.player2.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.bouleEnergieTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                            break;
                                    }
                                }
                        }
                        // Cleared after every target has been tested, so each pulse hits each
                        // overlapped target once.
                        Utils.bouleEnergieTest.faitDegat = false;
                    }
                }
                else
                {
                    listBouleEnergieJoueur.Remove(Utils.bouleEnergieTest);
                    Monde.objectPool.ReturnBouleEnergie(Utils.bouleEnergieTest);
                    Utils.intTest--;
                }
                Utils.intTest++;
            }
        }


        /// <summary>
        /// A magic ball hits in two modes. In flight, meeting an intact barrel or a living monster
        /// applies degat; an explosive ball then calls Explose, while a plain ball is disposed and
        /// leaves that target loop. While exploding, on a frame with faitDegatExplosion up, it
        /// destroys every barrel and hits every living monster in the blast with degatExplosif. The
        /// flag is lowered at the end, so each blast lands once per raise.
        /// </summary>
        private void UpdateBouleMagie(GameTime gameTime)
        {
            Utils.intTest = 0;
            while (Utils.intTest < this.listBouleMagieJoueur.Count)
            {
                Utils.bouleMagieTest = listBouleMagieJoueur[Utils.intTest];
                if (Utils.bouleMagieTest.InUse)
                {
                    Utils.bouleMagieTest.Update(gameTime);
                    if (this.TesterHorsZone(Utils.bouleMagieTest.position))
                    {
                        // Leaving the map disposes the ball. Removal and the return to the pool
                        // follow in the else branch once InUse reads false.
                        Utils.bouleMagieTest.Dispose();

                    }
                    else
                    {
                        for (Utils.intTest2 = 0; Utils.intTest2 < this.listBarilActif.Count; Utils.intTest2++)
                        {
                            barilTest = listBarilActif[Utils.intTest2];
                            if (!barilTest.detruit)
                            {
                                if (!Utils.bouleMagieTest.exploding)
                                {
                                    if (Utils.bouleMagieTest.rectangleDegat.Intersects(barilTest.rectangleDegat))
                                    {
                                        barilTest.detruit = true;
                                        Monde.soundEffectPlayer.PlayBaril();
                                        // Explose is not followed by a break, so the remaining
                                        // barrels in this loop are checked by the exploding
                                        // branch, which acts only when faitDegatExplosion is up.
                                        if (Utils.bouleMagieTest.isExplosive == true)
                                        {
                                            Utils.bouleMagieTest.Explose();
                                        }
                                        else
                                        {
                                            Utils.bouleMagieTest.Dispose();
                                            break;
                                        }
                                    }
                                }
                                else if(Utils.bouleMagieTest.faitDegatExplosion)
                                {
                                    if (Utils.bouleMagieTest.rectangleDegat.Intersects(barilTest.rectangleDegat))
                                    {
                                        barilTest.detruit = true;
                                        Monde.soundEffectPlayer.PlayBaril();
                                    }
                                }
                            }
                        }

                        // Monsters in Mort or Meurt are skipped in both modes.
                        for (Utils.intTest2 = 0; Utils.intTest2 < this.listMonstreVivant.Count; Utils.intTest2++)
                        {
                            Utils.monstreTest = listMonstreVivant[Utils.intTest2];
                            if (Utils.monstreTest.etat != EtatMonstre.Mort && Utils.monstreTest.etat != EtatMonstre.Meurt)
                            {
                                if (!Utils.bouleMagieTest.exploding)
                                {
                                    if (Utils.bouleMagieTest.rectangleDegat.Intersects(Utils.monstreTest.rectangleDetecteurDegat))
                                    {
                                        Utils.monstreTest.RecoitDegat(Utils.bouleMagieTest.degat);
                                        Utils.monstreTest.suivreJoueur = true;
                                        switch (Utils.bouleMagieTest.playerIndex)
                                        {
                                            case PlayerIndex.Four:
                                                Utils.monstreTest.playerASuivre = Monde.player4;
                                                if (Utils.bouleMagieTest.degat.isHeadShot)
                                                    Monde.player4.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.bouleMagieTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                                break;
                                            case PlayerIndex.One:
                                                Utils.monstreTest.playerASuivre = Monde.player1;
                                                if (Utils.bouleMagieTest.degat.isHeadShot)
                                                    Monde.player1.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.bouleMagieTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                                break;
                                            case PlayerIndex.Three:
                                                Utils.monstreTest.playerASuivre = Monde.player3;
                                                if (Utils.bouleMagieTest.degat.isHeadShot)
                                                    Monde.player3.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.bouleMagieTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                                break;
                                            case PlayerIndex.Two:
                                                Utils.monstreTest.playerASuivre = Monde.player2;
                                                if (Utils.bouleMagieTest.degat.isHeadShot)
                                                    Monde.player2.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.bouleMagieTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                                break;
                                        }
                                        // The same split as for barrels: an explosive ball turns
                                        // into a blast, while a plain ball is disposed and leaves
                                        // the monster loop, so it hurts at most one monster.
                                        if (Utils.bouleMagieTest.isExplosive == true)
                                        {
                                            Utils.bouleMagieTest.Explose();
                                        }
                                        else
                                        {
                                            Utils.bouleMagieTest.Dispose();
                                            break;
                                        }
                                    }
                                }
                                else if(Utils.bouleMagieTest.faitDegatExplosion)
                                {
                                    if (Utils.bouleMagieTest.rectangleDegat.Intersects(Utils.monstreTest.rectangleDetecteurDegat))
                                    {
                                        // Blast hits use degatExplosif, but the chase target and
                                        // the headshot display follow the same player switch as a
                                        // direct hit.
                                        Utils.monstreTest.RecoitDegat(Utils.bouleMagieTest.degatExplosif);
                                        Utils.monstreTest.suivreJoueur = true;
                                        switch (Utils.bouleMagieTest.playerIndex)
                                        {
                                            case PlayerIndex.Four:
                                                Utils.monstreTest.playerASuivre = Monde.player4;
                                                if (Utils.bouleMagieTest.degat.isHeadShot)
                                                    Monde.player4.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.bouleMagieTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                                break;
                                            case PlayerIndex.One:
                                                Utils.monstreTest.playerASuivre = Monde.player1;
                                                if (Utils.bouleMagieTest.degat.isHeadShot)
                                                    Monde.player1.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.bouleMagieTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                                break;
                                            case PlayerIndex.Three:
                                                Utils.monstreTest.playerASuivre = Monde.player3;
                                                if (Utils.bouleMagieTest.degat.isHeadShot)
                                                    Monde.player3.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.bouleMagieTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                                break;
                                            case PlayerIndex.Two:
                                                Utils.monstreTest.playerASuivre = Monde.player2;
                                                if (Utils.bouleMagieTest.degat.isHeadShot)
                                                    Monde.player2.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.bouleMagieTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                        // Lowered only after both the barrel loop and the monster loop, so one
                        // blast frame reaches every target in range.
                        if (Utils.bouleMagieTest.faitDegatExplosion)
                            Utils.bouleMagieTest.faitDegatExplosion = false;
                    }
                }
                else
                {
                    listBouleMagieJoueur.Remove(Utils.bouleMagieTest);
                    Monde.objectPool.ReturnBouleMagie(Utils.bouleMagieTest);
                    Utils.intTest--;
                }
                Utils.intTest++;
            }
        }


        /// <summary>
        /// A poison blob stays active until its own Update sets terminer, and it is then disposed.
        /// While active, on every frame each living player standing in it gets a new pooled copy of
        /// its timed effect, so AjouterEffetTemp is called once per frame of overlap. Blobs that
        /// are no longer in use are removed and returned to the pool.
        /// </summary>
        private void UpdatePoisonBlop(GameTime gameTime)
        {
            for (Utils.intTest = 0; Utils.intTest < this.listPoisonBlopActif.Count; Utils.intTest++)
            {
                Utils.poisonBlopTest = listPoisonBlopActif[Utils.intTest];
                if (Utils.poisonBlopTest.inUse)
                {
                    Utils.poisonBlopTest.Update(gameTime);
                    if (Utils.poisonBlopTest.terminer)
                    {
                        Utils.poisonBlopTest.Dispose();

                    }
                    else
                    {
                        for (Utils.intTest2 = 0; Utils.intTest2 < this.listJoueursPresents.Count; Utils.intTest2++)
                        {
                            Utils.playerTest = listJoueursPresents[Utils.intTest2];
                            // Players in Mort or Meurt get no effect.
                            if (Utils.playerTest.perso.etat != EtatPersonnage.Mort && Utils.playerTest.perso.etat != EtatPersonnage.Meurt)
                                if (Utils.poisonBlopTest.rectangle.Intersects(Utils.playerTest.perso.rectangleDetectionDegat))
                                {
                                    // The blob's effetTemp is a template. Its type, duration,
                                    // interval and value are copied into a fresh pooled instance,
                                    // so the character owns what it receives.
                                    Utils.effetTempTest = Monde.objectPool.GetEffetTemp();
                                    Utils.effetTempTest.Load(Utils.poisonBlopTest.effetTemp.type, Utils.poisonBlopTest.effetTemp.TempEffet, Utils.poisonBlopTest.effetTemp.IntervalEffet, Utils.poisonBlopTest.effetTemp.Valeur);
                                    Utils.playerTest.perso.AjouterEffetTemp(Utils.effetTempTest);
                                }
                        }

                    }
                }
                else
                {
                    listPoisonBlopActif.Remove(Utils.poisonBlopTest);
                    Monde.objectPool.ReturnPoisonBlop(Utils.poisonBlopTest);
                    Utils.intTest--;
                }
            }
        }

        #endregion

        #region Update Collision Joueur

        /// <summary>
        /// Each player damage zone is tested against barrels and then monsters, and then removed
        /// and returned to the pool, whether or not it hit anything. With cibleUnique set, the
        /// barrel loop stops after its first break and the monster loop after its first hit. The
        /// two loops stop independently, so a single-target zone can still break one barrel and hit
        /// one monster.
        /// </summary>
        private void UpdateDegatJoueur(GameTime gameTime)
        {
            for (Utils.intTest = 0; Utils.intTest < this.listZoneDegatJoueur.Count; Utils.intTest++)
            {
                Utils.zoneDegatTest = this.listZoneDegatJoueur[Utils.intTest];

                for (Utils.intTest2 = 0; Utils.intTest2 < this.listBarilActif.Count; Utils.intTest2++)
                {
                    barilTest = listBarilActif[Utils.intTest2];

                    if (!barilTest.detruit)
                    {
                        if (Utils.zoneDegatTest.rectangle.Intersects(barilTest.rectangleDegat))
                        {
                            barilTest.detruit = true;
                            Monde.soundEffectPlayer.PlayBaril();
                            if (Utils.zoneDegatTest.cibleUnique)
                            {
                                break;
                            }
                        }
                    }
                }

                for (Utils.intTest2 = 0; Utils.intTest2 < this.listMonstreVivant.Count; Utils.intTest2++)
                {
                    Utils.monstreTest = listMonstreVivant[Utils.intTest2];
                    // Monsters in Init or Mort are skipped, but a monster in Meurt still takes the
                    // damage.
                    if (Utils.monstreTest.etat != EtatMonstre.Init && Utils.monstreTest.etat != EtatMonstre.Mort)
                        if (Utils.zoneDegatTest.rectangle.Intersects(Utils.monstreTest.rectangleDetecteurDegat))
                        {
                            Utils.monstreTest.RecoitDegat(Utils.zoneDegatTest.degat);
                            // Chasing, the headshot display and status effects apply only when the
                            // hit leaves the monster outside Meurt, so a killing blow does not
                            // also apply effects.
                            if (Utils.monstreTest.etat != EtatMonstre.Meurt)
                            {
                                Utils.monstreTest.suivreJoueur = true;
                                switch (Utils.zoneDegatTest.playerIndex)
                                {
                                    case PlayerIndex.Four:
                                        Utils.monstreTest.playerASuivre = Monde.player4;
                                        if (Utils.zoneDegatTest.degat.isHeadShot)
                                            Monde.player4.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.zoneDegatTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                        break;
                                    case PlayerIndex.One:
                                        Utils.monstreTest.playerASuivre = Monde.player1;
                                        if (Utils.zoneDegatTest.degat.isHeadShot)
                                            Monde.player1.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.zoneDegatTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                        break;
                                    case PlayerIndex.Three:
                                        Utils.monstreTest.playerASuivre = Monde.player3;
                                        if (Utils.zoneDegatTest.degat.isHeadShot)
                                            Monde.player3.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.zoneDegatTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                        break;
                                    case PlayerIndex.Two:
                                        Utils.monstreTest.playerASuivre = Monde.player2;
                                        if (Utils.zoneDegatTest.degat.isHeadShot)
                                            Monde.player2.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.zoneDegatTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                        break;
                                }

                                // Each effect template on the zone is copied into a fresh pooled
                                // EffetTemp. The monster owns its own instance, and the template
                                // stays with the zone.
                                if (Utils.zoneDegatTest.listEffetTemp.Count > 0)
                                {
                                    for (Utils.intTest3 = 0; Utils.intTest3 < Utils.zoneDegatTest.listEffetTemp.Count; Utils.intTest3++)
                                    {
                                        Utils.effetTempTest = Utils.zoneDegatTest.listEffetTemp[Utils.intTest3];
                                        Utils.effetTempTest2 = Monde.objectPool.GetEffetTemp();
                                        Utils.effetTempTest2.Load(Utils.effetTempTest.type, Utils.effetTempTest.TempEffet, Utils.effetTempTest.IntervalEffet, Utils.effetTempTest.Valeur);
                                        Utils.monstreTest.AjouterEffetTemp(Utils.effetTempTest2);
                                    }
                                }
                            }


                            if (Utils.zoneDegatTest.cibleUnique)
                            {
                                break;
                            }
                        }
                }

                // Removal happens whether the zone hit or missed. The decrement makes the for
                // loop's increment land on the same index again, which now holds the next zone, so
                // the loop keeps working from index 0 until the list is empty.
                this.listZoneDegatJoueur.Remove(Utils.zoneDegatTest);
                Monde.objectPool.ReturnZoneDegat(Utils.zoneDegatTest);
                Utils.intTest--;

            }
        }


        #endregion

        #region Update Collision ensemble debut

        /// <summary>
        /// Empties the monster list by always removing index 0: the counter goes from 0 to -1 after
        /// the decrement, then back to 0, until Count is 0, and each monster is returned to the
        /// pool. Resetting nbMonstreMort makes the next corpse depth start again at 0.9978.
        /// </summary>
        public void ViderMonstre()
        {
            for (Utils.intTest = 0; Utils.intTest < this.listMonstreVivant.Count; Utils.intTest++)
            {
                Utils.monstreTest = listMonstreVivant[Utils.intTest];
                this.listMonstreVivant.Remove(Utils.monstreTest);
                Monde.objectPool.ReturnMonstre(Utils.monstreTest);
                Utils.intTest--;
            }
            nbMonstreMort = 0;
        }

        /// <summary>
        /// Rebuilds each destroyed barrel at its stored position and puts its rectangle back in the
        /// map's blocking list, undoing what UpdateBaril removed. Intact barrels are left alone.
        /// nbBarilBrisee returns to 0, so the next break again gets depth 0.9998.
        /// </summary>
        public void ResetBaril()
        {
            this.nbBarilBrisee = 0;
            for (Utils.intTest = 0; Utils.intTest < listBarilActif.Count; Utils.intTest++)
            {
                barilTest = listBarilActif[Utils.intTest];
                if (barilTest.detruit)
                {
                    barilTest.Load(barilTest.position);
                    map.listRectangleNonTraversableFixeMap.Add(barilTest.rectangleDegat);
                }
            }
        }

        private void UpdateDegatMonstre(GameTime gameTime)
        {
            for (Utils.intTest = 0; Utils.intTest < this.listZoneDegatMonstre.Count; Utils.intTest++)
            {
                Utils.zoneDegatTest = this.listZoneDegatMonstre[Utils.intTest];

                for (Utils.intTest2 = 0; Utils.intTest2 < this.listJoueursPresents.Count; Utils.intTest2++)
                {
                    Utils.playerTest = listJoueursPresents[Utils.intTest2];
                    if (Utils.playerTest.perso.etat != EtatPersonnage.Meurt && Utils.playerTest.perso.etat != EtatPersonnage.Mort)
                        if (Utils.zoneDegatTest.rectangle.Intersects(Utils.playerTest.perso.rectangleDetectionDegat))
                        {
                            for (Utils.intTest3 = 0; Utils.intTest3 < Utils.zoneDegatTest.listEffetTemp.Count; Utils.intTest3++)
                            {
                                Utils.effetTempTest = Monde.objectPool.GetEffetTemp();
                                Utils.effetTempTest2 = Utils.zoneDegatTest.listEffetTemp[Utils.intTest3];
                                Utils.effetTempTest.Load(Utils.effetTempTest2.type, Utils.effetTempTest2.TempEffet, Utils.effetTempTest2.IntervalEffet, Utils.effetTempTest2.Valeur);
                                Utils.playerTest.perso.AjouterEffetTemp(Utils.effetTempTest);
                            }
                            Utils.playerTest.perso.RecoitDegat(Utils.zoneDegatTest.degat);
                            if (Utils.zoneDegatTest.cibleUnique)
                            {
                                Utils.zoneDegatTest.degat.nbDegatNormaux = 0;
                                break;
                            }
                               
                        }
                }
                this.listZoneDegatMonstre.Remove(Utils.zoneDegatTest);
                Monde.objectPool.ReturnZoneDegat(Utils.zoneDegatTest);
                Utils.intTest--;
            }
        }


        /// <summary>
        /// Monsters that are not Mort run their own Update. A monster in Mort has its death handled
        /// once, guarded by tresortDonner: every player in Monde.listJoueursPresents gets a drop
        /// roll, MonstreMort runs, and the corpse gets a depth. Then, for monsters in neither Init
        /// nor Mort, an attack readied through PretDega is resolved by monster type against the
        /// players in this zone whose damage box meets the monster's detecteurDeCible rectangle.
        /// </summary>
        private void UpdateMonstre(GameTime gameTime)
        {
            for (Utils.intTest = 0; Utils.intTest < this.listMonstreVivant.Count; Utils.intTest++)
            {
                Utils.monstreTest = listMonstreVivant[Utils.intTest];

                if (Utils.monstreTest.etat != EtatMonstre.Mort)
                    Utils.monstreTest.Update(gameTime);
                else if (!Utils.monstreTest.tresortDonner)
                {
                    for (Utils.intTest2 = 0; Utils.intTest2 < Monde.listJoueursPresents.Count; Utils.intTest2++)
                    {
                        // The middle argument is true only for Demon kills and is passed to each
                        // player's drop manager along with the position and the zone.
                        Monde.listJoueursPresents[Utils.intTest2].gestionaireDrop.MonstreTuer(Utils.monstreTest.position, Utils.monstreTest.type == TypeDeMonstre.Demon, nomZone);
                    }
                    Utils.monstreTest.tresortDonner = true;
                    Utils.monstreTest.MonstreMort(gameTime); 
                    nbMonstreMort++;
                    // Depth is 0.9979 minus 0.0001 per death: the first corpse gets 0.9978 and the
                    // fifth 0.9974, so corpses never share a depth value.
                    Utils.monstreTest.ettageAffichage =(float) 0.9979 - (nbMonstreMort * 0.0001f);
                }


                // A monster handled by the death branch above is still in Mort here, so it skips
                // the attack switch.
                if (Utils.monstreTest.etat != EtatMonstre.Init && Utils.monstreTest.etat != EtatMonstre.Mort)
                    switch (Utils.monstreTest.type)
                    {
                        case TypeDeMonstre.Orc:
                            // Orc attack: only the first living player in range takes
                            // degatCourant. PretDega is then lowered whether or not anyone was
                            // hit, so a readied attack is used up after one check.
                            if (Utils.monstreTest.PretDega)
                            {
                                for (Utils.intTest2 = 0; Utils.intTest2 < listJoueursPresents.Count; Utils.intTest2++)
                                {
                                    Utils.playerTest = listJoueursPresents[Utils.intTest2];
                                    if (Utils.playerTest.perso.etat != EtatPersonnage.Meurt && Utils.playerTest.perso.etat != EtatPersonnage.Mort)
                                        if (Utils.playerTest.perso.rectangleDetectionDegat.Intersects(Utils.monstreTest.detecteurDeCible.rectangle))
                                        {
                                            Utils.playerTest.perso.RecoitDegat(Utils.monstreTest.degatCourant);
                                            break;
                                        }
                                }
                                Utils.monstreTest.PretDega = false;
                            }
                            break;
                        // The Demon attack has no break, so every living player in range takes
                        // degatCourant from a single readied attack.
                        case TypeDeMonstre.Demon:
                            if (Utils.monstreTest.PretDega)
                            {
                                for (Utils.intTest2 = 0; Utils.intTest2 < listJoueursPresents.Count; Utils.intTest2++)
                                {
                                    Utils.playerTest = listJoueursPresents[Utils.intTest2];
                                    if (Utils.playerTest.perso.etat != EtatPersonnage.Meurt && Utils.playerTest.perso.etat != EtatPersonnage.Mort)
                                       if (Utils.playerTest.perso.rectangleDetectionDegat.Intersects(Utils.monstreTest.detecteurDeCible.rectangle))
                                        {
                                            Utils.playerTest.perso.RecoitDegat(Utils.monstreTest.degatCourant);
                                        }
                                }
                                Utils.monstreTest.PretDega = false;
                            }
                             break;
                        // Skelet, GreenZombie, Ogre, RedZombie and ArcherSkelet follow the same
                        // single-target rule as Orc.
                        case TypeDeMonstre.Skelet:
                            if (Utils.monstreTest.PretDega)
                            {
                                for (Utils.intTest2 = 0; Utils.intTest2 < listJoueursPresents.Count; Utils.intTest2++)
                                {
                                    Utils.playerTest = listJoueursPresents[Utils.intTest2];
                                    if (Utils.playerTest.perso.etat != EtatPersonnage.Meurt && Utils.playerTest.perso.etat != EtatPersonnage.Mort)
                                        if (Utils.playerTest.perso.rectangleDetectionDegat.Intersects(Utils.monstreTest.detecteurDeCible.rectangle))
                                        {
                                            Utils.playerTest.perso.RecoitDegat(Utils.monstreTest.degatCourant);
                                            break;
                                        }
                                }
                                Utils.monstreTest.PretDega = false;
                            }
                            break;
                        case TypeDeMonstre.GreenZombie:
                            if (Utils.monstreTest.PretDega)
                            {
                                for (Utils.intTest2 = 0; Utils.intTest2 < listJoueursPresents.Count; Utils.intTest2++)
                                {
                                    Utils.playerTest = listJoueursPresents[Utils.intTest2];
                                    if (Utils.playerTest.perso.etat != EtatPersonnage.Meurt && Utils.playerTest.perso.etat != EtatPersonnage.Mort)
                                        if (Utils.playerTest.perso.rectangleDetectionDegat.Intersects(Utils.monstreTest.detecteurDeCible.rectangle))
                                        {
                                            Utils.playerTest.perso.RecoitDegat(Utils.monstreTest.degatCourant);
                                            break;
                                        }
                                }
                                Utils.monstreTest.PretDega = false;
                            }
                            break;
                        // IceTroll, MushyMan and RedSpyder do nothing in this switch, and
                        // LavaTroll only lowers PretDega. No damage is resolved here for those
                        // four types.
                        case TypeDeMonstre.IceTroll:
                            break;
                        case TypeDeMonstre.LavaTroll:
                            if (Utils.monstreTest.PretDega)
                            {
                                Utils.monstreTest.PretDega = false;
                            }
                            break;
                        // Mummy: the first living player hit also gets a pooled poison effect with
                        // fixed values, lasting 15 seconds with a 3 second interval and a value of
                        // 10.
                        case TypeDeMonstre.Mummy:
                            if (Utils.monstreTest.PretDega)
                            {
                                for (Utils.intTest2 = 0; Utils.intTest2 < listJoueursPresents.Count; Utils.intTest2++)
                                {
                                    Utils.playerTest = listJoueursPresents[Utils.intTest2];
                                    if (Utils.playerTest.perso.etat != EtatPersonnage.Meurt && Utils.playerTest.perso.etat != EtatPersonnage.Mort)
                                        if (Utils.playerTest.perso.rectangleDetectionDegat.Intersects(Utils.monstreTest.detecteurDeCible.rectangle))
                                        {
                                            Utils.playerTest.perso.RecoitDegat(Utils.monstreTest.degatCourant);
                                            Utils.effetTempTest = Monde.objectPool.GetEffetTemp();
                                            Utils.effetTempTest.Load(TypeEffetTemp.Poison, TimeSpan.FromSeconds(15), TimeSpan.FromSeconds(3), 10f);
                                            Utils.playerTest.perso.AjouterEffetTemp(Utils.effetTempTest);
                                            break;
                                        }
                                }
                                Utils.monstreTest.PretDega = false;
                            }
                            break;
                        case TypeDeMonstre.MushyMan:
                            break;
                        case TypeDeMonstre.Ogre:
                            if (Utils.monstreTest.PretDega)
                            {
                                for (Utils.intTest2 = 0; Utils.intTest2 < listJoueursPresents.Count; Utils.intTest2++)
                                {
                                    Utils.playerTest = listJoueursPresents[Utils.intTest2];
                                    if (Utils.playerTest.perso.etat != EtatPersonnage.Meurt && Utils.playerTest.perso.etat != EtatPersonnage.Mort)
                                        if (Utils.playerTest.perso.rectangleDetectionDegat.Intersects(Utils.monstreTest.detecteurDeCible.rectangle))
                                        {
                                            Utils.playerTest.perso.RecoitDegat(Utils.monstreTest.degatCourant);
                                            break;
                                        }
                                }
                                Utils.monstreTest.PretDega = false;
                            }
                            break;
                        case TypeDeMonstre.RedSpyder:
                            break;
                        case TypeDeMonstre.RedZombie:
                            if (Utils.monstreTest.PretDega)
                            {
                                for (Utils.intTest2 = 0; Utils.intTest2 < listJoueursPresents.Count; Utils.intTest2++)
                                {
                                    Utils.playerTest = listJoueursPresents[Utils.intTest2];
                                    if (Utils.playerTest.perso.etat != EtatPersonnage.Meurt && Utils.playerTest.perso.etat != EtatPersonnage.Mort)
                                        if (Utils.playerTest.perso.rectangleDetectionDegat.Intersects(Utils.monstreTest.detecteurDeCible.rectangle))
                                        {
                                            Utils.playerTest.perso.RecoitDegat(Utils.monstreTest.degatCourant);
                                            break;
                                        }
                                }
                                Utils.monstreTest.PretDega = false;
                            }
                            break;
                        // SwordSkelt lowers PretDega only when a hit lands. A readied swing
                        // therefore stays pending and is retried every frame until a living player
                        // comes into range.
                        case TypeDeMonstre.SwordSkelt:
                            if (Utils.monstreTest.PretDega)
                            {
                                for (Utils.intTest2 = 0; Utils.intTest2 < listJoueursPresents.Count; Utils.intTest2++)
                                {
                                    Utils.playerTest = listJoueursPresents[Utils.intTest2];
                                    if (Utils.playerTest.perso.etat != EtatPersonnage.Meurt && Utils.playerTest.perso.etat != EtatPersonnage.Mort)
                                        if (Utils.playerTest.perso.rectangleDetectionDegat.Intersects(Utils.monstreTest.detecteurDeCible.rectangle))
                                        {
                                            Utils.playerTest.perso.RecoitDegat(Utils.monstreTest.degatCourant);
                                            Utils.monstreTest.PretDega = false;
                                            break;
                                        }
                                }
                            }
                            break;
                        // DragonRouge does not use PretDega. On every frame it is in CracheFeux,
                        // each living player that the flame reports as touched receives a new
                        // pooled copy of the flame's timed effect. There is no direct RecoitDegat
                        // call here.
                        case TypeDeMonstre.DragonRouge:
                            if(Utils.monstreTest.etat == EtatMonstre.CracheFeux)
                            {
                                for (Utils.intTest2 = 0; Utils.intTest2 < listJoueursPresents.Count; Utils.intTest2++)
                                {
                                    Utils.playerTest = listJoueursPresents[Utils.intTest2];
                                    if (Utils.playerTest.perso.etat != EtatPersonnage.Meurt && Utils.playerTest.perso.etat != EtatPersonnage.Mort)
                                        if(Utils.monstreTest.flame.DetectColisionDegat(Utils.playerTest.perso.rectangleDetectionDegat))
                                        {
                                            Utils.effetTempTest = Monde.objectPool.GetEffetTemp();
                                            Utils.effetTempTest.Load(Utils.monstreTest.flame.effetTemp.type, Utils.monstreTest.flame.effetTemp.TempEffet, Utils.monstreTest.flame.effetTemp.IntervalEffet, Utils.monstreTest.flame.effetTemp.Valeur);
                                            Utils.playerTest.perso.AjouterEffetTemp(Utils.effetTempTest);
                                        }
                                }
                            }
                            break;
                        case TypeDeMonstre.ArcherSkelet:
                            if (Utils.monstreTest.PretDega)
                            {
                                for (Utils.intTest2 = 0; Utils.intTest2 < listJoueursPresents.Count; Utils.intTest2++)
                                {
                                    Utils.playerTest = listJoueursPresents[Utils.intTest2];
                                    if (Utils.playerTest.perso.etat != EtatPersonnage.Meurt && Utils.playerTest.perso.etat != EtatPersonnage.Mort)
                                        if (Utils.playerTest.perso.rectangleDetectionDegat.Intersects(Utils.monstreTest.detecteurDeCible.rectangle))
                                        {
                                            Utils.playerTest.perso.RecoitDegat(Utils.monstreTest.degatCourant);
                                            break;
                                        }
                                }
                                Utils.monstreTest.PretDega = false;
                            }
                            break;
                    }
            }
        }


        /// <summary>
        /// Handles monster arrows and player arrows in two passes over separate lists. Monster
        /// arrows damage the first living player they meet and are then disposed. Player arrows
        /// carry a pierce budget, nbPersante, which drops by one for every barrel broken and every
        /// new monster hit. Once it falls below zero, the arrow is disposed.
        /// </summary>
        private void UpdateFleche(GameTime gameTime)
        {
            #region gestion des fleche lancer par les monstres
            Utils.intTest = 0;
            while (Utils.intTest < listFlecheMonstre.Count)
            {
                Utils.flecheTest = listFlecheMonstre[Utils.intTest];
                if (Utils.flecheTest.InUse)
                {
                    // Arrows move before any test, so the out-of-map and overlap checks use this
                    // frame's position.
                    Utils.flecheTest.Update(gameTime);
                    if (this.TesterHorsZone(Utils.flecheTest.position))
                    {
                        Utils.flecheTest.Dispose();

                    }
                    else
                    {
                        for (Utils.intTest2 = 0; Utils.intTest2 < this.listJoueursPresents.Count; Utils.intTest2++)
                        {
                            Utils.playerTest = listJoueursPresents[Utils.intTest2];

                            if (Utils.playerTest.perso.etat != EtatPersonnage.Mort && Utils.playerTest.perso.etat != EtatPersonnage.Meurt)
                            {
                                // A monster arrow has one target: after the hit it is disposed and
                                // the player loop stops.
                                if (Utils.flecheTest.rectangle.Intersects(Utils.playerTest.perso.rectangleDetectionDegat))
                                {
                                    Utils.playerTest.perso.RecoitDegat(Utils.flecheTest.degat);
                                    Utils.flecheTest.Dispose();
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // An arrow that is no longer in use leaves the list and returns to the shared
                    // arrow pool, which serves both lists.
                    listFlecheMonstre.Remove(Utils.flecheTest);
                    Monde.objectPool.ReturnFleche(Utils.flecheTest);
                    Utils.intTest--;
                }
                Utils.intTest++;
            }
            #endregion

            #region gestion des fleche lancer par les joueurs
            Utils.intTest = 0;
            while (Utils.intTest < listFlecheJoueur.Count)
            {
                Utils.flecheTest = listFlecheJoueur[Utils.intTest];
                if (Utils.flecheTest.InUse)
                {
                    Utils.flecheTest.Update(gameTime);
                    if (this.TesterHorsZone(Utils.flecheTest.position))
                    {
                        Utils.flecheTest.Dispose();

                    }
                    else
                    {
                        for (Utils.intTest2 = 0; Utils.intTest2 < this.listBarilActif.Count; Utils.intTest2++)
                        {
                            barilTest = listBarilActif[Utils.intTest2];

                            if (!barilTest.detruit)
                                if (Utils.flecheTest.rectangleDegat.Intersects(barilTest.rectangleDegat))
                                {
                                    barilTest.detruit = true;
                                    Monde.soundEffectPlayer.PlayBaril();
                                    // Barrels use up pierce too. With nbPersante at 0, breaking
                                    // one barrel takes it to -1, which ends the barrel loop and
                                    // disposes the arrow before any monster is tested.
                                    Utils.flecheTest.nbPersante--;
                                    if (Utils.flecheTest.nbPersante < 0)
                                    {
                                        break;
                                    }
                                }
                        }

                        if (Utils.flecheTest.nbPersante < 0)
                        {
                            Utils.flecheTest.Dispose();
                        }
                        else
                        {
                            for (Utils.intTest2 = 0; Utils.intTest2 < this.listMonstreVivant.Count; Utils.intTest2++)
                            {
                                Utils.monstreTest = listMonstreVivant[Utils.intTest2];
                                if (Utils.monstreTest.etat != EtatMonstre.Mort && Utils.monstreTest.etat != EtatMonstre.Meurt)
                                    if (!Utils.flecheTest.listMonstreDejaToucher.Contains(Utils.monstreTest))
                                    {
                                        if (Utils.flecheTest.rectangleDegat.Intersects(Utils.monstreTest.rectangleDetecteurDegat))
                                        {
                                            Utils.monstreTest.RecoitDegat(Utils.flecheTest.degat);
                                            Utils.flecheTest.listMonstreDejaToucher.Add(Utils.monstreTest);
                                            // With nbPersante at 1, an arrow hits a first monster
                                            // (down to 0) and flies on, and a second monster takes
                                            // it to -1 and ends the loop. With nbPersante at 0, it
                                            // stops at the first monster.
                                            Utils.flecheTest.nbPersante--;
                                            // The timed effect is copied from the arrow's template
                                            // into a fresh pooled instance for each monster hit,
                                            // so every monster owns its own copy.
                                            if (Utils.flecheTest.haveEffetTemp)
                                            {
                                                Utils.effetTempTest = Monde.objectPool.GetEffetTemp();
                                                Utils.effetTempTest.Load(Utils.flecheTest.effetTemp.type, Utils.flecheTest.effetTemp.TempEffet, Utils.flecheTest.effetTemp.IntervalEffet, Utils.flecheTest.effetTemp.Valeur);
                                                Utils.monstreTest.AjouterEffetTemp(Utils.effetTempTest);
                                            }
                                            switch (Utils.flecheTest.playerIndex)
                                            {
                                                case PlayerIndex.Four:
                                                    Utils.monstreTest.playerASuivre = Monde.player4;
                                                    Utils.monstreTest.suivreJoueur = true;
                                                    if (Utils.flecheTest.degat.isHeadShot)
                                                        Monde.player4.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.flecheTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);

                                                    break;
                                                case PlayerIndex.One:
                                                    Utils.monstreTest.playerASuivre = Monde.player1;
                                                    Utils.monstreTest.suivreJoueur = true;
                                                    if (Utils.flecheTest.degat.isHeadShot)
                                                        Monde.player1.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.flecheTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                                    break;
                                                case PlayerIndex.Three:
                                                    Utils.monstreTest.playerASuivre = Monde.player3;
                                                    Utils.monstreTest.suivreJoueur = true;
                                                    if (Utils.flecheTest.degat.isHeadShot)
                                                        Monde.player3.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.flecheTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                                    break;
                                                case PlayerIndex.Two:
                                                    Utils.monstreTest.playerASuivre = Monde.player2;
                                                    Utils.monstreTest.suivreJoueur = true;
                                                    if (Utils.flecheTest.degat.isHeadShot)
                                                        Monde.player2.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.flecheTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                                    break;
                                            }
                                            if (Utils.flecheTest.nbPersante < 0)
                                            {
                                                break;
                                            }
                                        }
                                    }
                            }

                            // Disposed after the monster loop. Removal from the list and the
                            // return to the pool happen in the else branch on a frame when InUse
                            // reads false.
                            if (Utils.flecheTest.nbPersante < 0)
                            {
                                Utils.flecheTest.Dispose();
                            }
                        }
                    }
                }
                else
                {
                    listFlecheJoueur.Remove(Utils.flecheTest);
                    Monde.objectPool.ReturnFleche(Utils.flecheTest);
                    Utils.intTest--;
                }
                Utils.intTest++;
            }
            #endregion
        }

        #endregion

        #region Activation ensemble objet

        /// <summary>
        /// Spawns a monster arrow from the pool with fixed values: no timed effect, a white tint,
        /// pierce 0 and PlayerIndex.One. It goes only into listFlecheMonstre, so UpdateFleche tests
        /// it against players alone.
        /// </summary>
        public void ActiverFlecheMonstreZone(Vector2 _position, Direction _directionFleche, Degat _degat)
        {
            Utils.flecheTest = Monde.objectPool.GetFleche();
            Utils.flecheTest.Load(_position, _directionFleche, _degat, (EffetTemp)null, Color.White, 0, PlayerIndex.One);
            this.listFlecheMonstre.Add(Utils.flecheTest);
        }

        /// <summary>
        /// These overloads differ only in how the heading is given: an angle, a DirectionFleche or
        /// a Direction. Each one loads a pooled arrow into listFlecheJoueur, where nbPersante sets
        /// how many targets it can pass through and playerIndex picks which player a hit monster
        /// will chase.
        /// </summary>
        public void ActiverFlecheZone(Vector2 _position, float angle, Degat _degat, EffetTemp _effetTemp, Color _teinte, int _nbPersante, PlayerIndex _playerIndex)
        {
            Utils.flecheTest = Monde.objectPool.GetFleche();
            Utils.flecheTest.Load(_position, angle, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
            this.listFlecheJoueur.Add(Utils.flecheTest);
        }

        public void ActiverFlecheZone(Vector2 _position, DirectionFleche _directionFleche, Degat _degat, EffetTemp _effetTemp, Color _teinte, int _nbPersante, PlayerIndex _playerIndex)
        {
            Utils.flecheTest = Monde.objectPool.GetFleche();
            Utils.flecheTest.Load(_position, _directionFleche, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
            this.listFlecheJoueur.Add(Utils.flecheTest);
        }

        public void ActiverFlecheZone(Vector2 _position, Direction _directionFleche, Degat _degat, EffetTemp _effetTemp, Color _teinte, int _nbPersante, PlayerIndex _playerIndex)
        {
            Utils.flecheTest = Monde.objectPool.GetFleche();
            Utils.flecheTest.Load(_position, _directionFleche, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
            this.listFlecheJoueur.Add(Utils.flecheTest);
        }



        /// <summary>
        /// Magic ball without an explosive damage value. The next overload also passes
        /// degatExplosif, which UpdateBouleMagie uses once the ball explodes.
        /// </summary>
        public void ActiverBouleMagieZone(float angle, Vector2 _position, Degat _degat, PlayerIndex _playerIndex)
        {
            Utils.bouleMagieTest = Monde.objectPool.GetBouleMagie();
            Utils.bouleMagieTest.Load(angle, _position, _degat, _playerIndex);
            this.listBouleMagieJoueur.Add(Utils.bouleMagieTest);
        }

        public void ActiverBouleMagieZone(float angle, Vector2 _position, Degat _degat, Degat _degatExplosif, PlayerIndex _playerIndex)
        {
            Utils.bouleMagieTest = Monde.objectPool.GetBouleMagie();
            Utils.bouleMagieTest.Load(angle, _position, _degat, _degatExplosif, _playerIndex);
            this.listBouleMagieJoueur.Add(Utils.bouleMagieTest);
        }

        /// <summary>
        /// Loads a pooled energy ball with the given interval, stage, angle and owner.
        /// UpdateBouleEnergie applies its damage on every frame where the ball raises faitDegat.
        /// </summary>
        public void ActiverBouleEnergieZone(Degat _degat, TimeSpan _interval, Vector2 _position, int _stade, float angle, PlayerIndex _playerIndex)
        {
            Utils.bouleEnergieTest = Monde.objectPool.GetBouleEnergie();
            Utils.bouleEnergieTest.Load(_degat, _interval, _position, _stade, angle, _playerIndex);
            this.listBouleEnergieJoueur.Add(Utils.bouleEnergieTest);
        }


        /// <summary>
        /// Spawns a monster rock with both its contact damage and its blast damage.
        /// UpdateRocheMonstre uses degat in flight and degatExplosif during the blast.
        /// </summary>
        public void ActiverRocheZone(Direction _direction, Vector2 _position, Degat _degat, Degat _degatExplosif, TypeRoche _type)
        {
            Utils.rocheTest = Monde.objectPool.GetRocheFeux();
            Utils.rocheTest.Load(_direction, _position, _degat, _degatExplosif, _type);
            this.listRocheFeuxMonstre.Add(Utils.rocheTest);
        }

        /// <summary>
        /// Spawns a poison blob from the pool. UpdatePoisonBlop copies _effetTemp onto players
        /// standing in it until the blob reports terminer.
        /// </summary>
        public void ActiverPoisonBlobZone(TimeSpan _tempActif, EffetTemp _effetTemp, Point position, TimeSpan _debut)
        {
            Utils.poisonBlopTest = Monde.objectPool.GetPoisonBlop();
            Utils.poisonBlopTest.Load(_tempActif, _effetTemp, position, _debut);
            this.listPoisonBlopActif.Add(Utils.poisonBlopTest);
        }

        /// <summary>
        /// Explosion without a timed effect. The next overload passes _effetTemp, which
        /// UpdateExplosion copies onto the players it hits when the explosion is marked isGlace.
        /// </summary>
        public void ActiverExplosionZone(Point _position, Degat _degat)
        {
            Utils.explosionTest = Monde.objectPool.GetExplosion();
            Utils.explosionTest.Load(_position, _degat);
            this.listExplosion.Add(Utils.explosionTest);
        }

        public void ActiverExplosionZone(Point _position, Degat _degat, EffetTemp _effetTemp)
        {
            Utils.explosionTest = Monde.objectPool.GetExplosion();
            Utils.explosionTest.Load(_position, _degat, _effetTemp);
            this.listExplosion.Add(Utils.explosionTest);
        }

        #endregion

        #region Update Collision ensemble fin

        /// <summary>
        /// Returns every energy ball, magic ball, explosion, arrow, poison blob and rock to the
        /// pool, emptying each list with the same remove-at-index-0 loop as ViderMonstre. Monsters,
        /// barrels, damage zones and the chest are not touched here; ViderMonstre and ResetBaril
        /// handle monsters and barrels.
        /// </summary>
        public void Unload()
        {
            for (Utils.intTest = 0; Utils.intTest < listBouleEnergieJoueur.Count; Utils.intTest++)
            {
                Utils.bouleEnergieTest = listBouleEnergieJoueur[Utils.intTest];
                listBouleEnergieJoueur.Remove(Utils.bouleEnergieTest);
                Monde.objectPool.ReturnBouleEnergie(Utils.bouleEnergieTest);
                Utils.intTest--;
            }

            for (Utils.intTest = 0; Utils.intTest < listBouleMagieJoueur.Count; Utils.intTest++)
            {
                Utils.bouleMagieTest = listBouleMagieJoueur[Utils.intTest];
                listBouleMagieJoueur.Remove(Utils.bouleMagieTest);
                Monde.objectPool.ReturnBouleMagie(Utils.bouleMagieTest);
                Utils.intTest--;
            }

            for (Utils.intTest = 0; Utils.intTest < listExplosion.Count; Utils.intTest++)
            {
                Utils.explosionTest = listExplosion[Utils.intTest];
                listExplosion.Remove(Utils.explosionTest);
                Monde.objectPool.ReturnExplosion(Utils.explosionTest);
                Utils.intTest--;
            }

            for (Utils.intTest = 0; Utils.intTest < listFlecheJoueur.Count; Utils.intTest++)
            {
                Utils.flecheTest = listFlecheJoueur[Utils.intTest];
                listFlecheJoueur.Remove(Utils.flecheTest);
                Monde.objectPool.ReturnFleche(Utils.flecheTest);
                Utils.intTest--;
            }

            for (Utils.intTest = 0; Utils.intTest < listFlecheMonstre.Count; Utils.intTest++)
            {
                Utils.flecheTest = listFlecheMonstre[Utils.intTest];
                listFlecheMonstre.Remove(Utils.flecheTest);
                Monde.objectPool.ReturnFleche(Utils.flecheTest);
                Utils.intTest--;
            }

            for (Utils.intTest = 0; Utils.intTest < listPoisonBlopActif.Count; Utils.intTest++)
            {
                Utils.poisonBlopTest = listPoisonBlopActif[Utils.intTest];
                listPoisonBlopActif.Remove(Utils.poisonBlopTest);
                Monde.objectPool.ReturnPoisonBlop(Utils.poisonBlopTest);
                Utils.intTest--;
            }

            for (Utils.intTest = 0; Utils.intTest < listRocheFeuxMonstre.Count; Utils.intTest++)
            {
                Utils.rocheTest = listRocheFeuxMonstre[Utils.intTest];
                listRocheFeuxMonstre.Remove(Utils.rocheTest);
                Monde.objectPool.ReturnRocheFeux(Utils.rocheTest);
                Utils.intTest--;
            }
        }

        #endregion

        #region Methodes Private

        /// <returns>sortira true si la position est hors de la zone</returns>
        private bool TesterHorsZone(Point _position)
        {
            // The bounds are inclusive. With a map 1280 pixels wide, X = 0 and X = 1280 count as
            // inside, and only -1 or 1281 fall outside; Y is checked the same way against the
            // height.
            if (_position.X < 0 || _position.X > this.map.largeurHauteurPixel.X)
                return true;
            else if (_position.Y < 0 || _position.Y > this.map.largeurHauteurPixel.Y)
                return true;
            return false;

        }

        /// <returns>sortira true si la position est hors de la zone</returns>
        private bool TesterHorsZone(Vector2 _position)
        {
            // The same test for float positions, used for projectiles. Against a width of 1280, a
            // value such as 1280.5 already counts as outside.
            if (_position.X < 0 || _position.X > this.map.largeurHauteurPixel.X)
                return true;
            else if (_position.Y < 0 || _position.Y > this.map.largeurHauteurPixel.Y)
                return true;
            return false;
        }

        #endregion
    }
}
