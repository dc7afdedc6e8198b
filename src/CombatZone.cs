/*
 * Runs the per-frame combat of one game zone: monsters and their melee attacks, the crystal,
 * player and monster projectiles, ground hazards, player-placed parchos and the exit door. The
 * Activer methods take projectiles and hazards from Monde.objectPool and keep them in lists.
 * Update tests them by rectangle overlap against players, monsters, parchos and the crystal, and
 * hands each back to the pool once it stops being in use. Update calls its passes in a fixed
 * order, and monsters, crystal and rocks only advance while Monde.activateurDeMonstre points at
 * this zone. Every loop runs on shared static scratch fields in Utils (indices such as intTest and
 * the current object), so code called from inside a loop must leave the fields that loop reads
 * back unchanged; crystal, porteSortie, the map size and the first spawn point must be set before
 * Update runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Xbox360Deffender
{
    /// <summary>
    /// The lists are filled by the Activer methods and drained by the private Update passes. Each
    /// pass walks its list with Utils.intTest and steps back after a Remove so the list can shrink
    /// while it is being walked.
    /// </summary>
    public class CombatZone
    {
        #region Var
        /// <summary>
        /// Built empty by the constructor. Its largeurHauteurPixel is the only part read here, as
        /// the bound for every TesterHorsZone check, so it must be filled before players or
        /// projectiles are tested against the zone.
        /// </summary>
        public Map map;

        //Gestion persos
        public List<Player> listJoueursPresents;
        /// <summary>
        /// Only entry 0 is read here: UpdatePorteSortie moves any player whose pointCentrale leaves
        /// the map back to it. The list therefore needs at least one point before Update runs with
        /// players present, or the index throws.
        /// </summary>
        public List<Vector2> listPointApparitionPerso;

        //Crystal
        public Crystal crystal;

        //Gestion Fleche
        public List<Fleche> listFlecheJoueur;
        /// <summary>
        /// Monster arrows are tested against players, while listFlecheJoueur arrows are tested
        /// against monsters. Both are filled from the object pool by the Activer methods and handed
        /// back by UpdateFleche or Unload.
        /// </summary>
        public List<Fleche> listFlecheMonstre;

        /// <summary>
        /// Player magic balls and energy balls carry the PlayerIndex of the shooter, so a monster
        /// they hit can be sent after that player through playerASuivre.
        /// </summary>
        public List<BouleMagie> listBouleMagieJoueur;
        public List<BouleEnergie> listBouleEnergieJoueur;

        //Gestion Monstre
        public List<Rectangle> listZoneAparitionMonstre;
        /// <summary>
        /// Monsters stay in this list after they reach Mort. UpdateMonstre only hands out drops and
        /// counts the kill once per monster, and ViderMonstre is what empties the list back into
        /// the pool.
        /// </summary>
        public List<Monstre> listMonstreVivant;
        /// <summary>
        /// Single-pass hit zones: UpdateDegatMonstre tests monster zones against the crystal,
        /// players and parchos, and UpdateDegatJoueur tests player zones against monsters. Both
        /// apply each zone once and then return it to the pool, so a zone never survives to a
        /// second pass.
        /// </summary>
        public List<ZoneDegat> listZoneDegatMonstre;
        public List<ZoneDegat> listZoneDegatJoueur;

        //Gestion trap/item/object pose
        public List<Parcho> listParchoActif;
        /// <summary>
        /// Poison blobs re-apply their effect to every living player inside them on each Update
        /// call until terminer is raised.
        /// </summary>
        public List<PoisonBlop> listPoisonBlopActif;

        /// <summary>
        /// Rocks, lava and explosions all hurt players. Rocks only advance while this is the active
        /// crystal zone, whereas lava and explosions are updated in every zone.
        /// </summary>
        public List<RocheFeux> listRocheFeuxMonstre;
        public List<Lave> listLaveMonstre;
        public List<Explosion> listExplosion;

        /// <summary>
        /// Compared with Monde.activateurDeMonstre.zoneCrystalCourrante to decide whether monsters,
        /// crystal and rocks are simulated. UpdatePorteSortie also switches on it to choose the
        /// exit destination.
        /// </summary>
        public NomZone nomZone;

        /// <summary>
        /// Not set by the constructor. UpdatePorteSortie reads its rectangle on each pass for every
        /// player who is not teleporting, so it must be assigned before the first Update with
        /// players present.
        /// </summary>
        public ChangeurDeZone porteSortie;
        #endregion

        #region Constructeurs
        /// <summary>
        /// Only nomZone, an empty Map and empty lists are set here. crystal, porteSortie and the
        /// spawn points stay unset, so the zone is not ready for Update until they are filled in.
        /// </summary>
        public CombatZone(NomZone _nomZone)
        {
            nomZone = _nomZone;

            map = new Map();

            listJoueursPresents = new List<Player>();
            listMonstreVivant = new List<Monstre>();
            listZoneDegatMonstre = new List<ZoneDegat>();
            listZoneDegatJoueur = new List<ZoneDegat>();
            listPointApparitionPerso = new List<Vector2>();

            listParchoActif = new List<Parcho>();
            listPoisonBlopActif = new List<PoisonBlop>();
            listFlecheMonstre = new List<Fleche>();
            listFlecheJoueur = new List<Fleche>();
            listExplosion = new List<Explosion>();
            listLaveMonstre = new List<Lave>();
            listRocheFeuxMonstre = new List<RocheFeux>();

            listBouleMagieJoueur = new List<BouleMagie>();
            listBouleEnergieJoueur = new List<BouleEnergie>();
        }
        #endregion

        #region Methodes

        // Boucle de jeu
        public void Update(GameTime gameTime)
        {
            // Monsters, the crystal and falling rocks are simulated only while this zone is the
            // one the monster activator points at. In any other zone they are not advanced and
            // keep their state until this zone becomes current again.
            if (Monde.activateurDeMonstre.zoneCrystalCourrante == nomZone)
            {
                // UpdateMonstre runs before UpdateCrystal, so crystal.Update already sees the
                // VieCourante lost to monster attacks in this same frame.
                UpdateMonstre(gameTime); 
                UpdateCrystal(gameTime);
                UpdateRocheMonstre(gameTime);
            }
            // The remaining passes run in every zone. Their order matters: UpdateParcho runs last
            // so it sees every Vie change that the rock, monster and projectile passes made to
            // parchos in this frame.
            UpdatePoisonBlop(gameTime);
            UpdateLave(gameTime);
            UpdateExplosion(gameTime);

            UpdatePorteSortie();

            UpdateBouleMagie(gameTime);
            UpdateFleche(gameTime);
            // Player damage zones are applied after arrows and magic balls, and every zone in the
            // list is consumed by this call whether or not it hit anything.
            UpdateDegatJoueur(gameTime);
            UpdateBouleEnergie(gameTime);

            UpdateParcho(gameTime);
           
        }

        /// <summary>
        /// Walks the explosions with the shared index Utils.intTest. An explosion still in use is
        /// advanced and, the first time it reports faitDegatExplosion, hits every player whose
        /// damage rectangle overlaps its rectangleDegat. Explosions no longer in use are removed
        /// and returned to the pool.
        /// </summary>
        private void UpdateExplosion(GameTime gameTime)
        {
            for (Utils.intTest = 0; Utils.intTest < listExplosion.Count; Utils.intTest++)
            {
                Utils.explosionTest = listExplosion[Utils.intTest];
                if (Utils.explosionTest.inUse)
                {
                    Utils.explosionTest.Update(gameTime);
                    // degatFait makes the blast land exactly once: after it is set, later passes
                    // where faitDegatExplosion is still true skip the player loop. Unlike the
                    // other player passes, players in Mort or Meurt are not filtered out here.
                    if (Utils.explosionTest.faitDegatExplosion && !Utils.explosionTest.degatFait)
                    {
                        for (Utils.intTest2 = 0; Utils.intTest2 < listJoueursPresents.Count; Utils.intTest2++)
                        {
                            Utils.playerTest = listJoueursPresents[Utils.intTest2];
                            if (Utils.explosionTest.rectangleDegat.Intersects(Utils.playerTest.perso.rectangleDetectionDegat))
                            {
                                // A frost explosion gives each hit player a fresh pooled EffetTemp
                                // loaded from the explosion's own effetTemp values. The player
                                // gets its own instance and the explosion's template is never
                                // handed over.
                                if(Utils.explosionTest.isGlace)
                                {
                                    Utils.effetTempTest = Monde.objectPool.GetEffetTemp();
                                    Utils.effetTempTest.Load(Utils.explosionTest.effetTemp.type, Utils.explosionTest.effetTemp.TempEffet, Utils.explosionTest.effetTemp.IntervalEffet, Utils.explosionTest.effetTemp.Valeur);
                                    Utils.playerTest.perso.AjouterEffetTemp(Utils.effetTempTest);
                                    Utils.playerTest.perso.RecoitDegat(Utils.explosionTest.degat);
                                }else
                                {
                                    Utils.playerTest.perso.RecoitDegat(Utils.explosionTest.degat);
                                }
                                
                            }
                        }
                        Utils.explosionTest.degatFait = true;
                    }
                }else
                {
                    // Removing at the current index shifts the next item down into it, so stepping
                    // Utils.intTest back makes the for loop's increment land on that same index
                    // and nothing is skipped. Example: with three explosions and the one at index
                    // 1 unused, it is removed, intTest goes to 0 and then back to 1, which now
                    // holds the former third item.
                    listExplosion.Remove(Utils.explosionTest);
                    Monde.objectPool.ReturnExplosion(Utils.explosionTest);
                    Utils.intTest--;
                }
            }
        }

        /// <summary>
        /// Two checks are made for each player. Anyone whose centre has left the map is returned to
        /// the first spawn point. Then any player not already teleporting whose collision rectangle
        /// touches porteSortie is sent to this zone's exit target.
        /// </summary>
        private void UpdatePorteSortie()
        {
            for (Utils.intTest = 0; Utils.intTest < listJoueursPresents.Count; Utils.intTest++)
            {
                Utils.playerTest = listJoueursPresents[Utils.intTest];
                // The test uses the centre point, but the reset writes perso.position, so a player
                // whose centre passes an edge jumps straight to listPointApparitionPerso[0].
                // TesterHorsZone gives the exact bounds.
                if (TesterHorsZone(Utils.playerTest.perso.pointCentrale)) Utils.playerTest.perso.position = listPointApparitionPerso[0];
                // A player whose teleport flag is true is skipped, so the exit is not triggered
                // again for that player until the flag is false.
                if (Utils.playerTest.teleport == false)
                {

                    if (Utils.playerTest.perso.rectangleCollision.Intersects(porteSortie.rectangle))
                    {
                        // Each crystal zone has one fixed exit target. Any other nomZone value
                        // falls through the switch and the door does nothing.
                        switch (nomZone)
                        {
                            case NomZone.CrystalZone1:
                                Utils.playerTest.ChangementZone(NomZone.IntermedZone4);
                                break;
                            case NomZone.CrystalZone2:
                                Utils.playerTest.ChangementZone(NomZone.IntermedZone6);
                                break;
                            case NomZone.CrystalZone3:
                                Utils.playerTest.ChangementZone(NomZone.IntermedZone10);
                                break;
                            case NomZone.CrystalZone4:
                                Utils.playerTest.ChangementZone(NomZone.IntermedZone9);
                                break;
                        }
                    }


                }

            }
        }

        /// <summary>
        /// Lava deals its damage in pulses. While in use it is advanced, and on a pass where
        /// faitDegat is raised every living player overlapping its damage rectangle takes degat
        /// once, after which the flag is cleared.
        /// </summary>
        private void UpdateLave(GameTime gameTime)
        {
            for (Utils.intTest = 0; Utils.intTest < listLaveMonstre.Count; Utils.intTest++)
            {
                Utils.laveTest = listLaveMonstre[Utils.intTest];
                if (Utils.laveTest.InUse)
                {
                    Utils.laveTest.Update(gameTime);
                    if (Utils.laveTest.faitDegat)
                    {
                        for (Utils.intTest2 = 0; Utils.intTest2 < listJoueursPresents.Count; Utils.intTest2++)
                        {
                            Utils.playerTest = listJoueursPresents[Utils.intTest2];
                            // Players already dying (Meurt) or dead (Mort) are skipped so they
                            // take no further damage. The same test guards most player hits in
                            // this class.
                            if (Utils.playerTest.perso.etat != EtatPersonnage.Mort && Utils.playerTest.perso.etat != EtatPersonnage.Meurt)
                            {
                                if (Utils.laveTest.rectangleDegat.Intersects(Utils.playerTest.perso.rectangleDetectionDegat))
                                {
                                    Utils.playerTest.perso.RecoitDegat(Utils.laveTest.degat);

                                }
                            }
                        }
                        // Clearing the flag here means one raised faitDegat gives exactly one hit
                        // per player; the next hit needs the flag to be raised again during
                        // Lave.Update.
                        Utils.laveTest.faitDegat = false;
                    }
                }
                else
                {
                    // Lava no longer in use goes back to the pool, and the index step-back keeps
                    // the following item from being skipped.
                    listLaveMonstre.Remove(Utils.laveTest);
                    Monde.objectPool.ReturnLave(Utils.laveTest);
                    Utils.intTest--;
                }
            }
        }

        /// <summary>
        /// On each pass a rock takes one of three paths. If it is out of the map it is disposed. If
        /// it is still flying it hits the first living player or, failing that, the first parcho it
        /// touches, then explodes. On a pass where its explosion reports faitDegatExplosion it
        /// damages everything in its rectangle once. The while loop increments by hand, so the
        /// step-back on removal and the increment at the bottom must stay paired.
        /// </summary>
        private void UpdateRocheMonstre(GameTime gameTime)
        { 
            Utils.intTest = 0;
            while (Utils.intTest < listRocheFeuxMonstre.Count)
            {
                Utils.rocheTest = listRocheFeuxMonstre[Utils.intTest];
                if (Utils.rocheTest.InUse)
                {
                    Utils.rocheTest.Update(gameTime);
                    // The rock is disposed but not removed here. Removal and pooling only happen
                    // in the final branch, on a pass where InUse reads false.
                    if (TesterHorsZone(Utils.rocheTest.position))
                    {
                        Utils.rocheTest.Dispose();
                    }else if(!Utils.rocheTest.exploding)
                    {
                        // After the first player hit, Explose is called and the loop stops, so a
                        // flying rock damages at most one player directly. The exploding check
                        // below then decides whether parchos are still tested.
                        for (Utils.intTest2 = 0; Utils.intTest2 < listJoueursPresents.Count; Utils.intTest2++)
                        {
                            Utils.playerTest = listJoueursPresents[Utils.intTest2];
                            if (Utils.playerTest.perso.etat != EtatPersonnage.Mort && Utils.playerTest.perso.etat != EtatPersonnage.Meurt)
                            {
                                if (Utils.rocheTest.rectangleDegat.Intersects(Utils.playerTest.perso.rectangleDetectionDegat))
                                {
                                    Utils.playerTest.perso.RecoitDegat(Utils.rocheTest.degat);
                                    Utils.rocheTest.Explose();
                                    break;
                                }
                            }
                        }
                        // Parchos are only tried when no player was hit, so a rock that struck a
                        // player never also damages a parcho directly. A parcho hit removes
                        // degat.nbDegatNormaux from its Vie and makes the rock explode.
                        if (!Utils.rocheTest.exploding)
                        {
                            for (Utils.intTest2 = 0; Utils.intTest2 < listParchoActif.Count; Utils.intTest2++)
                            {
                                Utils.parchoTest = listParchoActif[Utils.intTest2];
                                if(!Utils.rocheTest.exploding)
                                {
                                    if (Utils.rocheTest.rectangleDegat.Intersects(Utils.parchoTest.rectangleDegat))
                                    {
                                        Utils.parchoTest.Vie -= Utils.rocheTest.degat.nbDegatNormaux;
                                        Utils.rocheTest.Explose();
                                        break;

                                    }
                                }
                                
                            }
                        }
                    }else if(Utils.rocheTest.faitDegatExplosion)
                    {
                        // Explosion damage has no break, so every living player inside the
                        // rectangle takes degatExplosif. A Glace rock also gives each of them a
                        // fresh pooled freeze effect lasting 0.5 s with value 0.2f.
                        for (Utils.intTest2 = 0; Utils.intTest2 < listJoueursPresents.Count; Utils.intTest2++)
                        {
                            Utils.playerTest = listJoueursPresents[Utils.intTest2];
                            if (Utils.playerTest.perso.etat != EtatPersonnage.Mort && Utils.playerTest.perso.etat != EtatPersonnage.Meurt)
                            {
                                if (Utils.rocheTest.rectangleDegat.Intersects(Utils.playerTest.perso.rectangleDetectionDegat))
                                {
                                    Utils.playerTest.perso.RecoitDegat(Utils.rocheTest.degatExplosif);
                                    if(Utils.rocheTest.type == TypeRoche.Glace)
                                    {
                                        Utils.effetTempTest = Monde.objectPool.GetEffetTemp();
                                        Utils.effetTempTest.Load(TypeEffetTemp.Gelle, TimeSpan.FromSeconds(0.5), TimeSpan.Zero, 0.2f);
                                        Utils.playerTest.perso.AjouterEffetTemp(Utils.effetTempTest);
                                    }
                                   
                                }
                            }
                        }
                        // Every parcho inside the rectangle loses degatExplosif.nbDegatNormaux, so
                        // one explosion can wear down several parchos.
                        for (Utils.intTest2 = 0; Utils.intTest2 < listParchoActif.Count; Utils.intTest2++)
                        {
                            Utils.parchoTest = listParchoActif[Utils.intTest2];
                            if (Utils.rocheTest.rectangleDegat.Intersects(Utils.parchoTest.rectangleDegat))
                            {
                                Utils.parchoTest.Vie -= Utils.rocheTest.degatExplosif.nbDegatNormaux;

                            }
                        }
                        // Clearing the flag makes the explosion damage land on a single pass. If
                        // the flag stayed set, each later pass would hit the same targets again.
                        Utils.rocheTest.faitDegatExplosion = false;
                    }
                }else
                {
                    // Decrementing here and incrementing at the bottom of the loop nets zero, so
                    // the item that slid into this index after Remove is the next one checked.
                    listRocheFeuxMonstre.Remove(Utils.rocheTest);
                    Monde.objectPool.ReturnRocheFeux(Utils.rocheTest);
                    Utils.intTest--;
                }
                Utils.intTest++;
            }
        }

        /// <summary>
        /// Energy balls are pulsed. On each pass where faitDegat is raised, every living monster
        /// overlapping the ball takes degat, is set to follow the player who fired it, and shows a
        /// headshot number if degat says so. A hit does not dispose the ball, so it can keep
        /// hitting on later pulses. Out-of-map balls are disposed, and balls no longer in use are
        /// pooled.
        /// </summary>
        private void UpdateBouleEnergie(GameTime gameTime)
        {
            Utils.intTest = 0;
            while (Utils.intTest < listBouleEnergieJoueur.Count)
            {
                Utils.bouleEnergieTest = listBouleEnergieJoueur[Utils.intTest];
                if (Utils.bouleEnergieTest.InUse)
                {
                    Utils.bouleEnergieTest.Update(gameTime);
                    if(TesterHorsZone(Utils.bouleEnergieTest.position))
                    {
                        Utils.bouleEnergieTest.Dispose();
                    }else if(Utils.bouleEnergieTest.faitDegat)
                    {
                        for (Utils.intTest2 = 0; Utils.intTest2 < listMonstreVivant.Count; Utils.intTest2++)
                        {
                            Utils.monstreTest = listMonstreVivant[Utils.intTest2];
                            if (Utils.monstreTest.etat != EtatMonstre.Mort && Utils.monstreTest.etat != EtatMonstre.Meurt)
                            {
                                if (Utils.bouleEnergieTest.rectangleDegat.Intersects(Utils.monstreTest.rectangleDetecteurDegat))
                                {
                                    Utils.monstreTest.RecoitDegat(Utils.bouleEnergieTest.degat);
                                    // suivreJoueur and playerASuivre together send the monster
                                    // after the shooter. The switch maps the ball's PlayerIndex
                                    // onto the matching global Monde.player field.
                                    Utils.monstreTest.suivreJoueur = true;
                                    switch (Utils.bouleEnergieTest.playerIndex)
                                    {
                                        case PlayerIndex.Four:
                                            Utils.monstreTest.playerASuivre = Monde.player4;
                                            // The headshot display belongs to the shooter. It
                                            // shows degat.nbDegatNormaux as text at the monster's
                                            // position, stamped with the current total game time.
                                            if (Utils.bouleEnergieTest.degat.isHeadShot) Monde.player4.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.bouleEnergieTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                            break;
                                        case PlayerIndex.One:
                                            Utils.monstreTest.playerASuivre = Monde.player1;
                                            if (Utils.bouleEnergieTest.degat.isHeadShot) Monde.player1.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.bouleEnergieTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                            break;
                                        case PlayerIndex.Three:
                                            Utils.monstreTest.playerASuivre = Monde.player3;
                                            if (Utils.bouleEnergieTest.degat.isHeadShot) Monde.player3.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.bouleEnergieTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                            break;
                                        case PlayerIndex.Two:
                                            Utils.monstreTest.playerASuivre = Monde.player2;
                                            if (Utils.bouleEnergieTest.degat.isHeadShot) Monde.player2.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.bouleEnergieTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                            break;
                                    }
                                    
                                }
                            }
                        }
                        // Cleared only after all monsters were tested, so a single pulse hits each
                        // overlapping monster exactly once.
                        Utils.bouleEnergieTest.faitDegat = false;
                    }
                }else
                {
                    listBouleEnergieJoueur.Remove(Utils.bouleEnergieTest);
                    Monde.objectPool.ReturnBouleEnergie(Utils.bouleEnergieTest);
                    Utils.intTest--;
                }
                Utils.intTest++;
            }
        }

        /// <summary>
        /// A flying magic ball walks the living monsters in list order. A non-explosive ball
        /// damages the first one it touches and is disposed. An explosive ball calls Explose on a
        /// hit and the loop carries on over the remaining monsters; on passes where
        /// faitDegatExplosion is raised it then damages every overlapping living monster with
        /// degatExplosif. Either kind of hit makes the monster follow the shooter.
        /// </summary>
        private void UpdateBouleMagie(GameTime gameTime)
        {
            Utils.intTest = 0;
            while (Utils.intTest < listBouleMagieJoueur.Count)
            {
                Utils.bouleMagieTest = listBouleMagieJoueur[Utils.intTest];
                if (Utils.bouleMagieTest.InUse)
                {
                    Utils.bouleMagieTest.Update(gameTime);
                    if (TesterHorsZone(Utils.bouleMagieTest.position))
                    {
                        Utils.bouleMagieTest.Dispose();
                    }else
                    {
                        for (Utils.intTest2 = 0; Utils.intTest2 < listMonstreVivant.Count; Utils.intTest2++)
                        {
                            Utils.monstreTest = listMonstreVivant[Utils.intTest2];
                            if (Utils.monstreTest.etat != EtatMonstre.Mort && Utils.monstreTest.etat != EtatMonstre.Meurt)
                            {
                                // The exploding flag picks which damage applies: degat while the
                                // ball is flying, degatExplosif once it is exploding. The
                                // explosive branch is also gated by faitDegatExplosion, so it only
                                // hurts on passes that raise that flag.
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
                                                if (Utils.bouleMagieTest.degat.isHeadShot) Monde.player4.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.bouleMagieTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                                break;
                                            case PlayerIndex.One:
                                                Utils.monstreTest.playerASuivre = Monde.player1;
                                                if (Utils.bouleMagieTest.degat.isHeadShot) Monde.player1.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.bouleMagieTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                                break;
                                            case PlayerIndex.Three:
                                                Utils.monstreTest.playerASuivre = Monde.player3;
                                                if (Utils.bouleMagieTest.degat.isHeadShot) Monde.player3.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.bouleMagieTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                                break;
                                            case PlayerIndex.Two:
                                                Utils.monstreTest.playerASuivre = Monde.player2;
                                                if (Utils.bouleMagieTest.degat.isHeadShot) Monde.player2.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.bouleMagieTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                                break;
                                        }

                                        // Non-explosive balls stop at their first target, because
                                        // Dispose plus break ends the monster loop. Explosive
                                        // balls go through Explose instead and the loop continues
                                        // with the remaining monsters.
                                        if (Utils.bouleMagieTest.isExplosive)
                                            Utils.bouleMagieTest.Explose();
                                        else
                                        {
                                            Utils.bouleMagieTest.Dispose();
                                            break;
                                        }
                                    }
                                }
                                else if (Utils.bouleMagieTest.faitDegatExplosion)
                                {
                                    if (Utils.bouleMagieTest.rectangleDegat.Intersects(Utils.monstreTest.rectangleDetecteurDegat))
                                    {
                                        Utils.monstreTest.RecoitDegat(Utils.bouleMagieTest.degatExplosif);
                                        Utils.monstreTest.suivreJoueur = true;
                                        switch (Utils.bouleMagieTest.playerIndex)
                                        {
                                            case PlayerIndex.Four:
                                                Utils.monstreTest.playerASuivre = Monde.player4;
                                                if (Utils.bouleMagieTest.degat.isHeadShot) Monde.player4.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.bouleMagieTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                                break;
                                            case PlayerIndex.One:
                                                Utils.monstreTest.playerASuivre = Monde.player1;
                                                if (Utils.bouleMagieTest.degat.isHeadShot) Monde.player1.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.bouleMagieTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                                break;
                                            case PlayerIndex.Three:
                                                Utils.monstreTest.playerASuivre = Monde.player3;
                                                if (Utils.bouleMagieTest.degat.isHeadShot) Monde.player3.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.bouleMagieTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                                break;
                                            case PlayerIndex.Two:
                                                Utils.monstreTest.playerASuivre = Monde.player2;
                                                if (Utils.bouleMagieTest.degat.isHeadShot) Monde.player2.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.bouleMagieTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                        // Reset after the loop over all monsters, not per monster, so each
                        // overlapping monster takes degatExplosif once from a single raised flag.
                        if (Utils.bouleMagieTest.faitDegatExplosion) Utils.bouleMagieTest.faitDegatExplosion = false;
                    }
                }else
                {
                    listBouleMagieJoueur.Remove(Utils.bouleMagieTest);
                    Monde.objectPool.ReturnBouleMagie(Utils.bouleMagieTest);
                    Utils.intTest--;
                }
                Utils.intTest++;
            }
        }

        /// <summary>
        /// While a blob is active and not terminer, every living player overlapping its rectangle
        /// gets a fresh pooled copy of the blob's effetTemp on each call, so standing in it adds
        /// one new effect per Update. A terminer blob is disposed, and a blob no longer in use is
        /// removed and returned to the pool.
        /// </summary>
        private void UpdatePoisonBlop(GameTime gameTime)
        {
            for (Utils.intTest = 0; Utils.intTest < listPoisonBlopActif.Count; Utils.intTest++)
            {
                Utils.poisonBlopTest = listPoisonBlopActif[Utils.intTest];
                if (Utils.poisonBlopTest.inUse)
                {
                    Utils.poisonBlopTest.Update(gameTime);
                    if (Utils.poisonBlopTest.terminer)
                    {
                        Utils.poisonBlopTest.Dispose();
                    }else
                    {
                        for (Utils.intTest2 = 0; Utils.intTest2 < listJoueursPresents.Count; Utils.intTest2++)
                        {
                            Utils.playerTest = listJoueursPresents[Utils.intTest2];
                            if (Utils.playerTest.perso.etat != EtatPersonnage.Mort && Utils.playerTest.perso.etat != EtatPersonnage.Meurt)
                            {
                                if (Utils.poisonBlopTest.rectangle.Intersects(Utils.playerTest.perso.rectangleDetectionDegat))
                                {
                                    Utils.effetTempTest = Monde.objectPool.GetEffetTemp();
                                    Utils.effetTempTest.Load(Utils.poisonBlopTest.effetTemp.type, Utils.poisonBlopTest.effetTemp.TempEffet, Utils.poisonBlopTest.effetTemp.IntervalEffet, Utils.poisonBlopTest.effetTemp.Valeur);
                                    Utils.playerTest.perso.AjouterEffetTemp(Utils.effetTempTest);
                                }
                            }
                        }

                    }
                }else
                {
                    listPoisonBlopActif.Remove(Utils.poisonBlopTest);
                    Monde.objectPool.ReturnPoisonBlop(Utils.poisonBlopTest);
                    Utils.intTest--;
                    
                }
            }
        }

        /// <summary>
        /// Consumes every player damage zone in one call. Each zone is tested against the monsters,
        /// applied, then removed and pooled, so a zone placed for a player hits on one pass only. A
        /// cibleUnique zone stops after the first monster it damages.
        /// </summary>
        private void UpdateDegatJoueur(GameTime gameTime)
        {
            for (Utils.intTest = 0; Utils.intTest < listZoneDegatJoueur.Count; Utils.intTest++)
            {
                Utils.zoneDegatTest = listZoneDegatJoueur[Utils.intTest];
               
                for (Utils.intTest2 = 0; Utils.intTest2 < listMonstreVivant.Count; Utils.intTest2++)
                {

                    Utils.monstreTest = listMonstreVivant[Utils.intTest2];
                    // Monsters in the enum's default state or already Mort are skipped. Unlike the
                    // projectile passes, Meurt is not skipped here, so a dying monster can still
                    // be hit.
                    if (Utils.monstreTest.etat != default(EtatMonstre) && Utils.monstreTest.etat != EtatMonstre.Mort)
                    {


                        if (Utils.zoneDegatTest.rectangle.Intersects(Utils.monstreTest.rectangleDetecteurDegat))
                        {
                            Utils.monstreTest.RecoitDegat(Utils.zoneDegatTest.degat);
                            // This check runs after RecoitDegat, so a blow that puts the monster
                            // into Meurt gives no aggro, no headshot text and no status effects.
                            // The hit still counts for cibleUnique below.
                            if (Utils.monstreTest.etat != EtatMonstre.Meurt)
                            {
                               
                                    Utils.monstreTest.suivreJoueur = true;
                                    switch (Utils.zoneDegatTest.playerIndex)
                                    {
                                        case PlayerIndex.Four:
                                            Utils.monstreTest.playerASuivre = Monde.player4;
                                            if (Utils.zoneDegatTest.degat.isHeadShot) Monde.player4.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.zoneDegatTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                            break;
                                        case PlayerIndex.One:
                                            Utils.monstreTest.playerASuivre = Monde.player1;
                                            if (Utils.zoneDegatTest.degat.isHeadShot) Monde.player1.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.zoneDegatTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                            break;
                                        case PlayerIndex.Three:
                                            Utils.monstreTest.playerASuivre = Monde.player3;
                                            if (Utils.zoneDegatTest.degat.isHeadShot) Monde.player3.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.zoneDegatTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                            break;
                                        case PlayerIndex.Two:
                                            Utils.monstreTest.playerASuivre = Monde.player2;
                                            if (Utils.zoneDegatTest.degat.isHeadShot) Monde.player2.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.zoneDegatTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                            break;
                                    }
                                    

                                    // Each template in the zone's listEffetTemp is copied into its
                                    // own pooled EffetTemp before being added, so the monster
                                    // never shares an instance with the zone or with other
                                    // monsters.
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
                            

                            
                            // A single-target zone stops at the first monster it damaged, in
                            // listMonstreVivant order, even if that blow killed it.
                            if (Utils.zoneDegatTest.cibleUnique)
                            {
                                break;
                            }

                        }
                    }
                }
                // The zone is always removed after the monster loop. The step-back keeps the for
                // loop at index 0, so the whole list drains in one call. Example: zones A, B and C
                // are each taken at index 0 in turn.
                listZoneDegatJoueur.Remove(Utils.zoneDegatTest);
                Monde.objectPool.ReturnZoneDegat(Utils.zoneDegatTest);
                Utils.intTest--;
            }
        }

        #region UpdateAutreObject
        /// <summary>
        /// Advances every active parcho. Parchos are not removed from the list here, whatever their
        /// Vie.
        /// </summary>
        private void UpdateParcho(GameTime gameTime)
        {
            for (Utils.intTest = 0; Utils.intTest < listParchoActif.Count; Utils.intTest++)
            {
                Utils.parchoTest = listParchoActif[Utils.intTest];
                Utils.parchoTest.Update(gameTime);

            }
        }
        #endregion
        #region Monstre

        /// <summary>
        /// Returns every monster to the pool and leaves listMonstreVivant empty, whatever each
        /// monster's state. Each removal is followed by a step-back, so Utils.intTest stays at 0
        /// and the loop always takes the current first item until none remain.
        /// </summary>
        public void ViderMonstre()
        {
            for (Utils.intTest = 0; Utils.intTest < listMonstreVivant.Count; Utils.intTest++)
            {
                Utils.monstreTest = listMonstreVivant[Utils.intTest];
                listMonstreVivant.Remove(Utils.monstreTest);
                Monde.objectPool.ReturnMonstre(Utils.monstreTest);
                Utils.intTest--;
            }
        }
        #endregion

        #region UpdateCrystal
        /// <summary>
        /// Advances the crystal and sets the global loss flag once it reports detruit. While the
        /// monster activator is waiting, a player touching the crystal can press Y to move the
        /// wait's start time back, and the press is flagged on that player's perso through
        /// ButtonIntercepted.
        /// </summary>
        private void UpdateCrystal(GameTime gameTime)
        {
            crystal.Update(gameTime);
            // detruit only raises Monde.perdu. The crystal is still updated on later passes while
            // this zone is current.
            if (crystal.detruit)
            {
                Monde.perdu = true;
            }else
            {
                if(Monde.activateurDeMonstre.wait)
                {
                    for (Utils.intTest = 0; Utils.intTest < listJoueursPresents.Count; Utils.intTest++)
                    {
                        Utils.playerTest = listJoueursPresents[Utils.intTest];
                        // Players placing a parcho or with their menu open are ignored here, so
                        // their Y button is not intercepted by the crystal.
                        if(Utils.playerTest.perso.etat != EtatPersonnage.PlaceParcho && !Utils.playerTest.menuPlayer.visible)
                        {
                            if (crystal.rectangle.Intersects(Utils.playerTest.perso.rectangle))
                            {
                                // Holding Y only marks the button as intercepted. A new press
                                // (HasBeenPressed) also moves timeBeginWhait back by one full
                                // waitTime. Example: with timeBeginWhait at 40 s and waitTime at
                                // 30 s it becomes 10 s, as if the wait had started 30 s earlier.
                                if (ServiceHelper.Get<IGamepadService>().IsPressed(Buttons.Y, Utils.playerTest.playerIndex))
                                {
                                    Utils.playerTest.perso.ButtonIntercepted = true;
                                }
                                if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.Y, Utils.playerTest.playerIndex))
                                {
                                    Utils.playerTest.perso.ButtonIntercepted = true;
                                    Monde.activateurDeMonstre.timeBeginWhait -= Monde.activateurDeMonstre.waitTime;
                                }
                            }
                        }
                        
                       
                    }
                }
            }
        }
        #endregion

        
        #region UpdateMonstre
        /// <summary>
        /// Consumes every monster damage zone in one call. Each zone first takes nbDegatNormaux
        /// from the crystal if it overlaps it, then hits living players, applying status effect
        /// copies before the damage. If it still has damage left it then hits parchos, and finally
        /// it is removed and returned to the pool.
        /// </summary>
        private void UpdateDegatMonstre(GameTime gameTime)
        {
            for (Utils.intTest = 0; Utils.intTest < listZoneDegatMonstre.Count; Utils.intTest++)
            {
                Utils.zoneDegatTest = listZoneDegatMonstre[Utils.intTest];
                // The crystal is hit before cibleUnique is considered, so a single-target zone can
                // still damage both the crystal and one player.
                if (Utils.zoneDegatTest.rectangle.Intersects(crystal.rectangle))
                {
                    crystal.VieCourante -= Utils.zoneDegatTest.degat.nbDegatNormaux;
                }
                for (Utils.intTest2 = 0; Utils.intTest2 < listJoueursPresents.Count; Utils.intTest2++)
                {
                    Utils.playerTest = listJoueursPresents[Utils.intTest2];
                    if (Utils.playerTest.perso.etat != EtatPersonnage.Meurt && Utils.playerTest.perso.etat != EtatPersonnage.Mort)
                    {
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
                            // A single-target zone zeroes its own nbDegatNormaux after its first
                            // player. This ends the player loop and makes the != 0 test below skip
                            // every parcho.
                            if (Utils.zoneDegatTest.cibleUnique)
                            {
                                Utils.zoneDegatTest.degat.nbDegatNormaux = 0;
                                break;
                            }
                        }
                    }


                }
                // This test also skips parchos for a zone whose damage was zero from the start.
                // Example: a cibleUnique zone of 12 that hits a player is set to 0 and never
                // reaches a parcho, while one that hits no player keeps 12 and removes it from the
                // first overlapping parcho's Vie.
                if (Utils.zoneDegatTest.degat.nbDegatNormaux != 0)
                {
                    for (Utils.intTest2 = 0; Utils.intTest2 < listParchoActif.Count; Utils.intTest2++)
                    {
                        Utils.parchoTest = listParchoActif[Utils.intTest2];
                        if (Utils.zoneDegatTest.rectangle.Intersects(Utils.parchoTest.rectangleDegat))
                        {
                            Utils.parchoTest.Vie -= Utils.zoneDegatTest.degat.nbDegatNormaux;
                            if (Utils.zoneDegatTest.cibleUnique)
                            {
                                break;
                            }
                        }
                    }
                }
                listZoneDegatMonstre.Remove(Utils.zoneDegatTest);
                Monde.objectPool.ReturnZoneDegat(Utils.zoneDegatTest);
                Utils.intTest--;
            }
        }

        /// <summary>
        /// Runs each monster through three steps. A live monster is advanced. A monster that has
        /// reached Mort is rewarded once with drops, a kill count and MonstreMort. A monster still
        /// alive acts on its attack state according to its type: melee types use PretDega, a
        /// one-pass attack flag, while dragons deal damage on every pass while breathing fire.
        /// </summary>
        private void UpdateMonstre(GameTime gameTime)
        {

            for (Utils.intTest = 0; Utils.intTest < listMonstreVivant.Count; Utils.intTest++)
            {
                Utils.monstreTest = listMonstreVivant[Utils.intTest];
                // Update is only called while the monster is not Mort, so dead monsters stay in
                // the list without being advanced.
                if (Utils.monstreTest.etat != EtatMonstre.Mort) Utils.monstreTest.Update(gameTime);
                else if (!Utils.monstreTest.tresortDonner)
                {
                    // tresortDonner makes the reward step run once per death. MushyMan gives no
                    // drop and does not count toward nbMonstreMort, but MonstreMort is still
                    // called for it.
                    if(Utils.monstreTest.type != TypeDeMonstre.MushyMan)
                    {
                        // Drops are rolled for every player in the global
                        // Monde.listJoueursPresents, not this zone's list. The boolean passed is
                        // true for Demon and the three dragons and false otherwise.
                        for (Utils.intTest2= 0; Utils.intTest2 < Monde.listJoueursPresents.Count; Utils.intTest2++)
                    {
                        Monde.listJoueursPresents[Utils.intTest2].gestionaireDrop.MonstreTuer(Utils.monstreTest.position, (Utils.monstreTest.type == TypeDeMonstre.Demon || Utils.monstreTest.type == TypeDeMonstre.DragonRouge || Utils.monstreTest.type == TypeDeMonstre.DragonBleu || Utils.monstreTest.type == TypeDeMonstre.DragonBlanc), nomZone);
                    }
                    }
                    
                    Utils.monstreTest.tresortDonner = true;
                    Utils.monstreTest.MonstreMort(gameTime);
                    if(Utils.monstreTest.type != TypeDeMonstre.MushyMan) Monde.activateurDeMonstre.nbMonstreMort++;
                }

                // Mort monsters, including one rewarded just above, never reach the attack switch.
                // The enum's default value is excluded as well.
                if (Utils.monstreTest.etat != default(EtatMonstre) && Utils.monstreTest.etat != EtatMonstre.Mort)
                {
                    switch (Utils.monstreTest.type)
                    {

                        // The common melee pattern starts with a ready PretDega: the first living
                        // player whose damage rectangle overlaps the monster's detecteurDeCible
                        // takes degatCourant. Then the crystal, if in reach, loses nbDegatNormaux;
                        // otherwise the first parcho in reach does. Example: a degatCourant of 20
                        // with a player and the crystal in reach gives the player 20 damage and
                        // removes 20 from the crystal's VieCourante.
                        case TypeDeMonstre.Orc:

                            if(Utils.monstreTest.PretDega)
                            {
                                for (Utils.intTest2 = 0; Utils.intTest2 < listJoueursPresents.Count; Utils.intTest2++)
                                {
                                    Utils.playerTest = listJoueursPresents[Utils.intTest2];
                                    if (Utils.playerTest.perso.etat != EtatPersonnage.Meurt && Utils.playerTest.perso.etat != EtatPersonnage.Mort)
                                    {
                                        if (Utils.playerTest.perso.rectangleDetectionDegat.Intersects(Utils.monstreTest.detecteurDeCible.rectangle))
                                        {
                                            Utils.playerTest.perso.RecoitDegat(Utils.monstreTest.degatCourant);
                                            break;
                                        }
                                    }
                                }
                                // The crystal is tried before parchos. When it is in reach it
                                // takes the hit and no parcho is checked for this attack.
                                if(crystal.rectangle.Intersects(Utils.monstreTest.detecteurDeCible.rectangle) && Utils.monstreTest.PretDega == true)
                                {
                                    crystal.VieCourante -= Utils.monstreTest.degatCourant.nbDegatNormaux;
                                    Utils.monstreTest.PretDega = false;
                                    // This break leaves the switch and skips the reset after the
                                    // if-block. PretDega was already cleared just before it, so
                                    // the flag ends false either way.
                                    break;
                                }else
                                {
                                    for (Utils.intTest2 = 0; Utils.intTest2 < listParchoActif.Count; Utils.intTest2++)
                                    {
                                        Utils.parchoTest = listParchoActif[Utils.intTest2];


                                        if (Utils.parchoTest.rectangleDegat.Intersects(Utils.monstreTest.detecteurDeCible.rectangle))
                                        {
                                            Utils.parchoTest.Vie -= Utils.monstreTest.degatCourant.nbDegatNormaux;
                                            break;
                                        }


                                    }
                                }

                            }
                            // PretDega is cleared after every pass, so one attack flag is spent on
                            // a single pass whether or not anything was in reach.
                            Utils.monstreTest.PretDega = false;

                            break;
                        // Same as the Orc case except that the player loop has no break, so every
                        // living player in reach takes degatCourant from one attack.
                        case TypeDeMonstre.Demon:

                            if(Utils.monstreTest.PretDega)
                            {
                            for (Utils.intTest2 = 0; Utils.intTest2 < listJoueursPresents.Count; Utils.intTest2++)
                            {
                                Utils.playerTest = listJoueursPresents[Utils.intTest2];


                                if (Utils.playerTest.perso.etat != EtatPersonnage.Meurt && Utils.playerTest.perso.etat != EtatPersonnage.Mort)
                                {
                                    if (Utils.playerTest.perso.rectangleDetectionDegat.Intersects(Utils.monstreTest.detecteurDeCible.rectangle))
                                    {
                                        Utils.playerTest.perso.RecoitDegat(Utils.monstreTest.degatCourant);
                                    }
                                }
                            }
                            if (crystal.rectangle.Intersects(Utils.monstreTest.detecteurDeCible.rectangle) && Utils.monstreTest.PretDega == true)
                            {

                                crystal.VieCourante -= Utils.monstreTest.degatCourant.nbDegatNormaux;
                                Utils.monstreTest.PretDega = false;
                                break;
                            }else
                            {
                                for (Utils.intTest2 = 0; Utils.intTest2 < listParchoActif.Count; Utils.intTest2++)
                                {
                                    Utils.parchoTest = listParchoActif[Utils.intTest2];


                                    if (Utils.parchoTest.rectangleDegat.Intersects(Utils.monstreTest.detecteurDeCible.rectangle))
                                    {
                                        Utils.parchoTest.Vie -= Utils.monstreTest.degatCourant.nbDegatNormaux;
                                        break;
                                    }


                                }
                            }
                            }
                            Utils.monstreTest.PretDega = false;

                            break;
                        // Same handling as the Orc case: at most one player, then the crystal or
                        // else one parcho.
                        case TypeDeMonstre.Skelet:

                            if (Utils.monstreTest.PretDega)
                            {
                                for (Utils.intTest2 = 0; Utils.intTest2 < listJoueursPresents.Count; Utils.intTest2++)
                                {
                                    Utils.playerTest = listJoueursPresents[Utils.intTest2];

                                    if (Utils.playerTest.perso.etat != EtatPersonnage.Meurt && Utils.playerTest.perso.etat != EtatPersonnage.Mort)
                                    {
                                        if (Utils.playerTest.perso.rectangleDetectionDegat.Intersects(Utils.monstreTest.detecteurDeCible.rectangle))
                                        {
                                            Utils.playerTest.perso.RecoitDegat(Utils.monstreTest.degatCourant);
                                            break;
                                        }
                                    }
                                }
                                if (crystal.rectangle.Intersects(Utils.monstreTest.detecteurDeCible.rectangle) && Utils.monstreTest.PretDega == true)
                                {
                                    crystal.VieCourante -= Utils.monstreTest.degatCourant.nbDegatNormaux;
                                    Utils.monstreTest.PretDega = false;
                                    break;
                                }else
                                {
                                    for (Utils.intTest2 = 0; Utils.intTest2 < listParchoActif.Count; Utils.intTest2++)
                                    {
                                        Utils.parchoTest = listParchoActif[Utils.intTest2];


                                        if (Utils.parchoTest.rectangleDegat.Intersects(Utils.monstreTest.detecteurDeCible.rectangle))
                                        {
                                            Utils.parchoTest.Vie -= Utils.monstreTest.degatCourant.nbDegatNormaux;
                                            break;
                                        }


                                    }
                                }
                            }
                                Utils.monstreTest.PretDega = false;

                            break;
                        // Same handling as the Orc case.
                        case TypeDeMonstre.GreenZombie:

                            if (Utils.monstreTest.PretDega)
                            {
                                for (Utils.intTest2 = 0; Utils.intTest2 < listJoueursPresents.Count; Utils.intTest2++)
                                {
                                    Utils.playerTest = listJoueursPresents[Utils.intTest2];

                                    if (Utils.playerTest.perso.etat != EtatPersonnage.Meurt && Utils.playerTest.perso.etat != EtatPersonnage.Mort)
                                    {
                                        if (Utils.playerTest.perso.rectangleDetectionDegat.Intersects(Utils.monstreTest.detecteurDeCible.rectangle))
                                        {
                                            Utils.playerTest.perso.RecoitDegat(Utils.monstreTest.degatCourant);
                                            break;
                                        }
                                    }
                                }
                                                                if (crystal.rectangle.Intersects(Utils.monstreTest.detecteurDeCible.rectangle) && Utils.monstreTest.PretDega == true)
                                {

                                    crystal.VieCourante -= Utils.monstreTest.degatCourant.nbDegatNormaux;
                                    Utils.monstreTest.PretDega = false;
                                    break;
                                }else
                                {
                                    for (Utils.intTest2 = 0; Utils.intTest2 < listParchoActif.Count; Utils.intTest2++)
                                    {
                                        Utils.parchoTest = listParchoActif[Utils.intTest2];


                                        if (Utils.parchoTest.rectangleDegat.Intersects(Utils.monstreTest.detecteurDeCible.rectangle))
                                        {
                                            Utils.parchoTest.Vie -= Utils.monstreTest.degatCourant.nbDegatNormaux;
                                            break;
                                        }


                                    }
                                }
                            }
                                Utils.monstreTest.PretDega = false;

                            break;
                        // No player damage is dealt in this case. A ready attack hits only the
                        // crystal or, failing that, the first parcho in reach, and the flag is
                        // then cleared.
                        case TypeDeMonstre.IceTroll:
                            if (Utils.monstreTest.PretDega)
                            {
                                if (crystal.rectangle.Intersects(Utils.monstreTest.detecteurDeCible.rectangle) && Utils.monstreTest.PretDega == true)
                                {

                                    crystal.VieCourante -= Utils.monstreTest.degatCourant.nbDegatNormaux;
                                    Utils.monstreTest.PretDega = false;
                                    break;
                                }else
                                {
                                    for (Utils.intTest2 = 0; Utils.intTest2 < listParchoActif.Count; Utils.intTest2++)
                                    {
                                        Utils.parchoTest = listParchoActif[Utils.intTest2];


                                        if (Utils.parchoTest.rectangleDegat.Intersects(Utils.monstreTest.detecteurDeCible.rectangle))
                                        {
                                            Utils.parchoTest.Vie -= Utils.monstreTest.degatCourant.nbDegatNormaux;
                                            break;
                                        }


                                    }
                                }
                            }
                                Utils.monstreTest.PretDega = false;


                            break;
                        // Same handling as IceTroll: crystal or parcho only.
                        case TypeDeMonstre.LavaTroll:
                            if (Utils.monstreTest.PretDega)
                            {
                                if (crystal.rectangle.Intersects(Utils.monstreTest.detecteurDeCible.rectangle) && Utils.monstreTest.PretDega == true)
                                {

                                    crystal.VieCourante -= Utils.monstreTest.degatCourant.nbDegatNormaux;
                                    Utils.monstreTest.PretDega = false;
                                    break;
                                }else
                                {
                                    for (Utils.intTest2 = 0; Utils.intTest2 < listParchoActif.Count; Utils.intTest2++)
                                    {
                                        Utils.parchoTest = listParchoActif[Utils.intTest2];


                                        if (Utils.parchoTest.rectangleDegat.Intersects(Utils.monstreTest.detecteurDeCible.rectangle))
                                        {
                                            Utils.parchoTest.Vie -= Utils.monstreTest.degatCourant.nbDegatNormaux;
                                            break;
                                        }


                                    }

                                }
                            }
                                Utils.monstreTest.PretDega = false;
                            

                            break;
                        // Same as the Orc case, and the one player hit also gets a pooled poison
                        // effect lasting 15 s with a 3 s interval and a value of 15 times
                        // Monde.deployeurDeMonstre.FacteurDiff. Example: with FacteurDiff at 2 the
                        // value is 30.
                        case TypeDeMonstre.Mummy:
                            if (Utils.monstreTest.PretDega)
                            {
                                for (Utils.intTest2 = 0; Utils.intTest2 < listJoueursPresents.Count; Utils.intTest2++)
                                {
                                    Utils.playerTest = listJoueursPresents[Utils.intTest2];
                                    
                                    if (Utils.playerTest.perso.etat != EtatPersonnage.Meurt && Utils.playerTest.perso.etat != EtatPersonnage.Mort)
                                    {
                                        if (Utils.playerTest.perso.rectangleDetectionDegat.Intersects(Utils.monstreTest.detecteurDeCible.rectangle))
                                        {
                                            Utils.playerTest.perso.RecoitDegat(Utils.monstreTest.degatCourant);

                                            Utils.effetTempTest = Monde.objectPool.GetEffetTemp();
                                            Utils.effetTempTest.Load(TypeEffetTemp.Poison, TimeSpan.FromSeconds(15), TimeSpan.FromSeconds(3), 15 * Monde.deployeurDeMonstre.FacteurDiff);
                                            Utils.playerTest.perso.AjouterEffetTemp(Utils.effetTempTest);


                                            break;
                                        }
                                    }
                                }
                                if (crystal.rectangle.Intersects(Utils.monstreTest.detecteurDeCible.rectangle) && Utils.monstreTest.PretDega == true)
                                {

                                    crystal.VieCourante -= Utils.monstreTest.degatCourant.nbDegatNormaux;
                                    Utils.monstreTest.PretDega = false;
                                    break;
                                }else
                                {
                                    for (Utils.intTest2 = 0; Utils.intTest2 < listParchoActif.Count; Utils.intTest2++)
                                    {
                                        Utils.parchoTest = listParchoActif[Utils.intTest2];


                                        if (Utils.parchoTest.rectangleDegat.Intersects(Utils.monstreTest.detecteurDeCible.rectangle))
                                        {
                                            Utils.parchoTest.Vie -= Utils.monstreTest.degatCourant.nbDegatNormaux;
                                            break;
                                        }


                                    }
                                }
                            }
                                Utils.monstreTest.PretDega = false;
                            
                            break;
                        // MushyMan takes no action in this switch.
                        case TypeDeMonstre.MushyMan:
                            break;
                        // Same handling as the Orc case. The overlap test is written the other way
                        // round, which gives the same result.
                        case TypeDeMonstre.Ogre:
                            if (Utils.monstreTest.PretDega)
                            {
                                for (Utils.intTest2 = 0; Utils.intTest2 < listJoueursPresents.Count; Utils.intTest2++)
                                {
                                    Utils.playerTest = listJoueursPresents[Utils.intTest2];
                                    if (Utils.playerTest.perso.etat != EtatPersonnage.Meurt && Utils.playerTest.perso.etat != EtatPersonnage.Mort)
                                    {
                                        if (Utils.monstreTest.detecteurDeCible.rectangle.Intersects(Utils.playerTest.perso.rectangleDetectionDegat) == true)
                                        {
                                            Utils.playerTest.perso.RecoitDegat(Utils.monstreTest.degatCourant);
                                            break;
                                        }
                                    }
                                }
                                if (crystal.rectangle.Intersects(Utils.monstreTest.detecteurDeCible.rectangle) && Utils.monstreTest.PretDega == true)
                                {

                                    crystal.VieCourante -= Utils.monstreTest.degatCourant.nbDegatNormaux;
                                    Utils.monstreTest.PretDega = false;
                                    break;
                                }else
                                {
                                    for (Utils.intTest2 = 0; Utils.intTest2 < listParchoActif.Count; Utils.intTest2++)
                                    {
                                        Utils.parchoTest = listParchoActif[Utils.intTest2];


                                        if (Utils.parchoTest.rectangleDegat.Intersects(Utils.monstreTest.detecteurDeCible.rectangle))
                                        {
                                            Utils.parchoTest.Vie -= Utils.monstreTest.degatCourant.nbDegatNormaux;
                                            break;
                                        }


                                    }
                                }
                            }
                                Utils.monstreTest.PretDega = false;
                            
                            break;
                        // RedSpyder takes no action in this switch.
                        case TypeDeMonstre.RedSpyder:

                           

                            break;
                        // Here PretDega is cleared only when something is hit, not after the
                        // block, so a ready attack with nothing in reach stays set for later
                        // passes. After a player hit the flag is false, so the crystal test fails
                        // but the else branch still tries the parchos. One attack can therefore
                        // hit a player and a parcho, but not a player and the crystal.
                        case TypeDeMonstre.RedZombie:

                            if(Utils.monstreTest.PretDega)
                            {
                                for (Utils.intTest2 = 0; Utils.intTest2 < listJoueursPresents.Count; Utils.intTest2++)
                                {
                                    Utils.playerTest = listJoueursPresents[Utils.intTest2];

                                    if (Utils.playerTest.perso.etat != EtatPersonnage.Meurt && Utils.playerTest.perso.etat != EtatPersonnage.Mort)
                                    {
                                        if (Utils.playerTest.perso.rectangleDetectionDegat.Intersects(Utils.monstreTest.detecteurDeCible.rectangle))
                                        {
                                            Utils.playerTest.perso.RecoitDegat(Utils.monstreTest.degatCourant);
                                            Utils.monstreTest.PretDega = false;
                                            break;
                                        }
                                    }
                                }
                                if (crystal.rectangle.Intersects(Utils.monstreTest.detecteurDeCible.rectangle) && Utils.monstreTest.PretDega == true)
                                {
                                    crystal.VieCourante -= Utils.monstreTest.degatCourant.nbDegatNormaux;
                                    Utils.monstreTest.PretDega = false;
                                    break;
                                }
                                else
                                {
                                    for (Utils.intTest2 = 0; Utils.intTest2 < listParchoActif.Count; Utils.intTest2++)
                                    {
                                        Utils.parchoTest = listParchoActif[Utils.intTest2];


                                        if (Utils.parchoTest.rectangleDegat.Intersects(Utils.monstreTest.detecteurDeCible.rectangle))
                                        {
                                            Utils.parchoTest.Vie -= Utils.monstreTest.degatCourant.nbDegatNormaux;
                                            Utils.monstreTest.PretDega = false;
                                            break;
                                        }


                                    }
                                }
                            }

                            break;
                        // Same flag handling as RedZombie.
                        case TypeDeMonstre.SwordSkelt:
                            if(Utils.monstreTest.PretDega)
                            {
                                for (Utils.intTest2 = 0; Utils.intTest2 < listJoueursPresents.Count; Utils.intTest2++)
                                {
                                    Utils.playerTest = listJoueursPresents[Utils.intTest2];

                                    if (Utils.playerTest.perso.etat != EtatPersonnage.Meurt && Utils.playerTest.perso.etat != EtatPersonnage.Mort)
                                    {
                                        if (Utils.playerTest.perso.rectangleDetectionDegat.Intersects(Utils.monstreTest.detecteurDeCible.rectangle))
                                        {
                                            Utils.playerTest.perso.RecoitDegat(Utils.monstreTest.degatCourant);
                                            Utils.monstreTest.PretDega = false;
                                            break;
                                        }
                                    }
                                }
                                if (crystal.rectangle.Intersects(Utils.monstreTest.detecteurDeCible.rectangle) && Utils.monstreTest.PretDega == true)
                                {
                                    crystal.VieCourante -= Utils.monstreTest.degatCourant.nbDegatNormaux;
                                    Utils.monstreTest.PretDega = false;
                                    break;
                                }else
                                {
                                    for (Utils.intTest2 = 0; Utils.intTest2 < listParchoActif.Count; Utils.intTest2++)
                                    {
                                        Utils.parchoTest = listParchoActif[Utils.intTest2];


                                        if (Utils.parchoTest.rectangleDegat.Intersects(Utils.monstreTest.detecteurDeCible.rectangle))
                                        {
                                            Utils.parchoTest.Vie -= Utils.monstreTest.degatCourant.nbDegatNormaux;
                                            Utils.monstreTest.PretDega = false;
                                            break;
                                        }


                                    }
                                }
                            }

                            break;
                        // Dragons ignore PretDega. On every pass in CracheFeux, each living player
                        // touched by the flame or by the dragon's own body takes degatCourant and
                        // a fresh copy of the flame's effect. Every parcho touched by the flame,
                        // and the crystal, lose the flame effect's Valeur cast to int, so damage
                        // keeps adding up for as long as the breath lasts.
                        case TypeDeMonstre.DragonRouge:
                            if (Utils.monstreTest.etat == EtatMonstre.CracheFeux)
                            {
                                for (Utils.intTest2 = 0; Utils.intTest2 < listJoueursPresents.Count; Utils.intTest2++)
                                {
                                    Utils.playerTest = listJoueursPresents[Utils.intTest2];
                                    if (Utils.playerTest.perso.etat != EtatPersonnage.Meurt && Utils.playerTest.perso.etat != EtatPersonnage.Mort)
                                    {
                                        if (Utils.monstreTest.flame.DetectColisionDegat(Utils.playerTest.perso.rectangleDetectionDegat) || Utils.monstreTest.rectangleDetecteurDegat.Intersects(Utils.playerTest.perso.rectangleDetectionDegat))
                                        {
                                            Utils.effetTempTest = Monde.objectPool.GetEffetTemp();
                                            Utils.effetTempTest.Load(Utils.monstreTest.flame.effetTemp.type, Utils.monstreTest.flame.effetTemp.TempEffet, Utils.monstreTest.flame.effetTemp.IntervalEffet, Utils.monstreTest.flame.effetTemp.Valeur);
                                            Utils.playerTest.perso.RecoitDegat(Utils.monstreTest.degatCourant);
                                            Utils.playerTest.perso.AjouterEffetTemp(Utils.effetTempTest);
                                        }
                                    }
                                }
                                for (Utils.intTest2 = 0; Utils.intTest2 < listParchoActif.Count; Utils.intTest2++)
                                {
                                    Utils.parchoTest = listParchoActif[Utils.intTest2];
                                    if (Utils.monstreTest.flame.DetectColisionDegat(Utils.parchoTest.rectangleDegat))
                                    {
                                        // The int cast drops the fraction: a Valeur of 2.9 takes 2
                                        // from Vie on each pass.
                                        Utils.parchoTest.Vie -= (int)Utils.monstreTest.flame.effetTemp.Valeur;
                                    }
                                }
                                if (Utils.monstreTest.flame.DetectColisionDegat(crystal.rectangle))
                                {
                                    crystal.VieCourante -= (int)Utils.monstreTest.flame.effetTemp.Valeur;
                                }

                            }
                            break;
                        // Same handling as DragonRouge.
                        case TypeDeMonstre.DragonBlanc:

                            if (Utils.monstreTest.etat == EtatMonstre.CracheFeux)
                            {
                                for (Utils.intTest2 = 0; Utils.intTest2 < listJoueursPresents.Count; Utils.intTest2++)
                                {
                                    Utils.playerTest = listJoueursPresents[Utils.intTest2];
                                    if (Utils.playerTest.perso.etat != EtatPersonnage.Meurt && Utils.playerTest.perso.etat != EtatPersonnage.Mort)
                                    {
                                        if (Utils.monstreTest.flame.DetectColisionDegat(Utils.playerTest.perso.rectangleDetectionDegat) || Utils.monstreTest.rectangleDetecteurDegat.Intersects(Utils.playerTest.perso.rectangleDetectionDegat))
                                        {
                                            Utils.effetTempTest = Monde.objectPool.GetEffetTemp();
                                            Utils.effetTempTest.Load(Utils.monstreTest.flame.effetTemp.type, Utils.monstreTest.flame.effetTemp.TempEffet, Utils.monstreTest.flame.effetTemp.IntervalEffet, Utils.monstreTest.flame.effetTemp.Valeur);
                                            Utils.playerTest.perso.RecoitDegat(Utils.monstreTest.degatCourant);
                                            Utils.playerTest.perso.AjouterEffetTemp(Utils.effetTempTest);
                                        }
                                    }
                                }
                                for (Utils.intTest2 = 0; Utils.intTest2 < listParchoActif.Count; Utils.intTest2++)
                                {
                                    Utils.parchoTest = listParchoActif[Utils.intTest2];
                                    if (Utils.monstreTest.flame.DetectColisionDegat(Utils.parchoTest.rectangleDegat))
                                    {
                                        Utils.parchoTest.Vie -= (int)Utils.monstreTest.flame.effetTemp.Valeur;
                                    }
                                }
                                if (Utils.monstreTest.flame.DetectColisionDegat(crystal.rectangle))
                                {
                                    crystal.VieCourante -= (int)Utils.monstreTest.flame.effetTemp.Valeur;
                                }

                            }


                            break;
                        // Same handling as DragonRouge.
                        case TypeDeMonstre.DragonBleu:
                            if (Utils.monstreTest.etat == EtatMonstre.CracheFeux)
                            {
                                for (Utils.intTest2 = 0; Utils.intTest2 < listJoueursPresents.Count; Utils.intTest2++)
                                {
                                    Utils.playerTest = listJoueursPresents[Utils.intTest2];
                                    if (Utils.playerTest.perso.etat != EtatPersonnage.Meurt && Utils.playerTest.perso.etat != EtatPersonnage.Mort)
                                    {
                                        if (Utils.monstreTest.flame.DetectColisionDegat(Utils.playerTest.perso.rectangleDetectionDegat) || Utils.monstreTest.rectangleDetecteurDegat.Intersects(Utils.playerTest.perso.rectangleDetectionDegat))
                                        {
                                            Utils.effetTempTest = Monde.objectPool.GetEffetTemp();
                                            Utils.effetTempTest.Load(Utils.monstreTest.flame.effetTemp.type, Utils.monstreTest.flame.effetTemp.TempEffet, Utils.monstreTest.flame.effetTemp.IntervalEffet, Utils.monstreTest.flame.effetTemp.Valeur);
                                            Utils.playerTest.perso.RecoitDegat(Utils.monstreTest.degatCourant);
                                            Utils.playerTest.perso.AjouterEffetTemp(Utils.effetTempTest);
                                        }
                                    }
                                }
                                for (Utils.intTest2 = 0; Utils.intTest2 < listParchoActif.Count; Utils.intTest2++)
                                {
                                    Utils.parchoTest = listParchoActif[Utils.intTest2];
                                    if (Utils.monstreTest.flame.DetectColisionDegat(Utils.parchoTest.rectangleDegat))
                                    {
                                        Utils.parchoTest.Vie -= (int)Utils.monstreTest.flame.effetTemp.Valeur;
                                    }
                                }
                                if (Utils.monstreTest.flame.DetectColisionDegat(crystal.rectangle))
                                {
                                    crystal.VieCourante -= (int)Utils.monstreTest.flame.effetTemp.Valeur;
                                }

                            }
                            break;
                        // Same handling as the Orc case.
                        case TypeDeMonstre.ArcherSkelet:
                            if (Utils.monstreTest.PretDega)
                            {
                                for (Utils.intTest2 = 0; Utils.intTest2 < listJoueursPresents.Count; Utils.intTest2++)
                                {
                                    Utils.playerTest = listJoueursPresents[Utils.intTest2];

                                    if (Utils.playerTest.perso.etat != EtatPersonnage.Meurt && Utils.playerTest.perso.etat != EtatPersonnage.Mort)
                                    {
                                        if (Utils.playerTest.perso.rectangleDetectionDegat.Intersects(Utils.monstreTest.detecteurDeCible.rectangle))
                                        {
                                            Utils.playerTest.perso.RecoitDegat(Utils.monstreTest.degatCourant);
                                            break;
                                        }
                                    }
                                }
                                if (crystal.rectangle.Intersects(Utils.monstreTest.detecteurDeCible.rectangle) && Utils.monstreTest.PretDega == true)
                                {
                                    crystal.VieCourante -= Utils.monstreTest.degatCourant.nbDegatNormaux;
                                    Utils.monstreTest.PretDega = false;
                                    break;
                                }else
                                {
                                    for (Utils.intTest2 = 0; Utils.intTest2 < listParchoActif.Count; Utils.intTest2++)
                                    {
                                        Utils.parchoTest = listParchoActif[Utils.intTest2];


                                        if (Utils.parchoTest.rectangleDegat.Intersects(Utils.monstreTest.detecteurDeCible.rectangle))
                                        {
                                            Utils.parchoTest.Vie -= Utils.monstreTest.degatCourant.nbDegatNormaux;
                                            break;
                                        }


                                    }
                                }
                            }
                                Utils.monstreTest.PretDega = false;

                            break;
                    }

                }
            }
        }
        #endregion
        #region UpdateFlecheEtBoule
        /// <summary>
        /// Runs two passes on the shared index: monster arrows against players, then player arrows
        /// against monsters. In both, an out-of-map arrow is disposed and an arrow no longer in use
        /// is removed and pooled.
        /// </summary>
        private void UpdateFleche(GameTime gameTime)
        {
            Utils.intTest = 0;
            while (Utils.intTest < listFlecheMonstre.Count)
            {
                Utils.flecheTest = listFlecheMonstre[Utils.intTest];
                if (Utils.flecheTest.InUse)
                {
                    Utils.flecheTest.Update(gameTime);
                    if (TesterHorsZone(Utils.flecheTest.position))
                    {
                        Utils.flecheTest.Dispose();
                    }else
                    {
                        // A monster arrow stops at its first living player with damage, Dispose
                        // and break, so it never hits two players.
                        for (Utils.intTest2 = 0; Utils.intTest2 < listJoueursPresents.Count; Utils.intTest2++)
                        {
                            Utils.playerTest = listJoueursPresents[Utils.intTest2];
                            if (Utils.playerTest.perso.etat != EtatPersonnage.Mort && Utils.playerTest.perso.etat != EtatPersonnage.Meurt)
                            {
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
                    listFlecheMonstre.Remove(Utils.flecheTest);
                    Monde.objectPool.ReturnFleche(Utils.flecheTest);
                    Utils.intTest--;
                    
                }
                Utils.intTest++;
            }
            // The first loop leaves Utils.intTest at the monster-arrow count, so it must be reset
            // before the player arrows are walked.
            Utils.intTest = 0;
            while (Utils.intTest < listFlecheJoueur.Count)
            {
                Utils.flecheTest = listFlecheJoueur[Utils.intTest];
                if (Utils.flecheTest.InUse)
                {
                    Utils.flecheTest.Update(gameTime);
                    if (TesterHorsZone(Utils.flecheTest.position))
                    {
                        Utils.flecheTest.Dispose();
                    }else
                    {
                        for (Utils.intTest2 = 0; Utils.intTest2 < listMonstreVivant.Count; Utils.intTest2++)
                        {
                            Utils.monstreTest = listMonstreVivant[Utils.intTest2];
                            if (Utils.monstreTest.etat != EtatMonstre.Mort && Utils.monstreTest.etat != EtatMonstre.Meurt)
                            {
                                // listMonstreDejaToucher keeps a piercing arrow from hitting the
                                // same monster again on later passes while it still overlaps it.
                                if (!Utils.flecheTest.listMonstreDejaToucher.Contains(Utils.monstreTest))
                                {
                                    if (Utils.flecheTest.rectangleDegat.Intersects(Utils.monstreTest.rectangleDetecteurDegat))
                                    {
                                        Utils.monstreTest.RecoitDegat(Utils.flecheTest.degat);
                                        Utils.flecheTest.listMonstreDejaToucher.Add(Utils.monstreTest);
                                        // nbPersante counts how many more monsters the arrow can
                                        // pass through: each hit takes one, and the arrow stops
                                        // once the count goes below zero. Example: nbPersante 0
                                        // stops after one monster, and nbPersante 2 damages up to
                                        // three different monsters.
                                        Utils.flecheTest.nbPersante--;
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
                                                if (Utils.flecheTest.degat.isHeadShot) Monde.player4.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.flecheTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                                break;
                                            case PlayerIndex.One:
                                                Utils.monstreTest.playerASuivre = Monde.player1;
                                                Utils.monstreTest.suivreJoueur = true;
                                                if (Utils.flecheTest.degat.isHeadShot) Monde.player1.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.flecheTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                                break;
                                            case PlayerIndex.Three:
                                                Utils.monstreTest.playerASuivre = Monde.player3;
                                                Utils.monstreTest.suivreJoueur = true;
                                                if (Utils.flecheTest.degat.isHeadShot) Monde.player3.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.flecheTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                                break;
                                            case PlayerIndex.Two:
                                                Utils.monstreTest.playerASuivre = Monde.player2;
                                                Utils.monstreTest.suivreJoueur = true;
                                                if (Utils.flecheTest.degat.isHeadShot) Monde.player2.ActiverAfficheurHeadShot(Utils.GetStringChiffre(Utils.flecheTest.degat.nbDegatNormaux), gameTime.TotalGameTime, Utils.monstreTest.position);
                                                break;
                                        }
                                        // Breaking here means no further monsters are tested in
                                        // this pass once the piercing count is used up.
                                        if (Utils.flecheTest.nbPersante < 0)
                                        {
                                            break;
                                        }

                                    }
                                }
                            }
                        }

                        // Dispose is called after the loop, whether the arrow stopped mid-loop or
                        // on its last monster. Pooling waits for the removal branch on a pass
                        // where InUse reads false.
                        if (Utils.flecheTest.nbPersante < 0)
                        {
                            Utils.flecheTest.Dispose();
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
        }

        #endregion
        #endregion
        #region Activateur Object

        /// <summary>
        /// Takes an arrow from the pool and loads it with no effect, a white tint, zero piercing
        /// and PlayerIndex.One. The monster-arrow pass in UpdateFleche reads none of those four
        /// values.
        /// </summary>
        public void ActiverFlecheMonstreZone(Vector2 _position, Direction _directionFleche, Degat _degat)
        {
            Utils.flecheTest = Monde.objectPool.GetFleche();
            Utils.flecheTest.Load(_position, _directionFleche, _degat, null, Color.White, 0, PlayerIndex.One);
            listFlecheMonstre.Add(Utils.flecheTest);
        }

        /// <summary>
        /// The three ActiverFlecheZone overloads differ only in how the direction is given: an
        /// angle, a DirectionFleche or a Direction. Each loads a pooled arrow into
        /// listFlecheJoueur, and UpdateFleche returns it to the pool once it is no longer in use.
        /// </summary>
        public void ActiverFlecheZone(Vector2 _position, float angle, Degat _degat, EffetTemp _effetTemp, Color _teinte, int _nbPersante, PlayerIndex _playerIndex)
        {
            Utils.flecheTest = Monde.objectPool.GetFleche();
            Utils.flecheTest.Load(_position, angle, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
            listFlecheJoueur.Add(Utils.flecheTest);
        }

        public void ActiverFlecheZone(Vector2 _position, DirectionFleche _directionFleche, Degat _degat, EffetTemp _effetTemp, Color _teinte, int _nbPersante, PlayerIndex _playerIndex)
        {
            Utils.flecheTest = Monde.objectPool.GetFleche();
            Utils.flecheTest.Load(_position, _directionFleche, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
            listFlecheJoueur.Add(Utils.flecheTest);
        }

        public void ActiverFlecheZone(Vector2 _position, Direction _directionFleche, Degat _degat, EffetTemp _effetTemp, Color _teinte, int _nbPersante, PlayerIndex _playerIndex)
        {
            Utils.flecheTest = Monde.objectPool.GetFleche();
            Utils.flecheTest.Load(_position, _directionFleche, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
            listFlecheJoueur.Add(Utils.flecheTest);
        }

        /// <summary>
        /// Loads a pooled magic ball with direct damage only. The next overload also passes the
        /// degatExplosif that UpdateBouleMagie applies once the ball is exploding.
        /// </summary>
        public void ActiverBouleMagieZone(float angle, Vector2 _position, Degat _degat, PlayerIndex _playerIndex)
        {
            Utils.bouleMagieTest = Monde.objectPool.GetBouleMagie();
            Utils.bouleMagieTest.Load(angle, _position, _degat, _playerIndex);
            listBouleMagieJoueur.Add(Utils.bouleMagieTest);
        }

        public void ActiverBouleMagieZone(float angle, Vector2 _position, Degat _degat, Degat _degatExplosif, PlayerIndex _playerIndex)
        {
            Utils.bouleMagieTest = Monde.objectPool.GetBouleMagie();
            Utils.bouleMagieTest.Load(angle, _position, _degat, _degatExplosif, _playerIndex);
            listBouleMagieJoueur.Add(Utils.bouleMagieTest);
        }

        /// <summary>
        /// Takes _interval and _stade along with damage and angle. UpdateBouleEnergie then applies
        /// degat on each pass where the ball raises faitDegat.
        /// </summary>
        public void ActiverBouleEnergieZone(Degat _degat, TimeSpan _interval, Vector2 _position, int _stade, float angle, PlayerIndex _playerIndex)
        {
            Utils.bouleEnergieTest = Monde.objectPool.GetBouleEnergie();
            Utils.bouleEnergieTest.Load(_degat, _interval, _position, _stade, angle, _playerIndex);
            listBouleEnergieJoueur.Add(Utils.bouleEnergieTest);
        }
        
        /// <summary>
        /// Rocks are monster projectiles and are only advanced while this zone is current, so a
        /// rock added to another zone stays unchanged there.
        /// </summary>
        public void ActiverRocheZone(Direction _direction, Vector2 _position, Degat _degat, Degat _degatExplosif, TypeRoche _type)
        {
            Utils.rocheTest = Monde.objectPool.GetRocheFeux();
            Utils.rocheTest.Load(_direction, _position, _degat, _degatExplosif, _type);
            listRocheFeuxMonstre.Add(Utils.rocheTest);
        }

        

        /// <summary>
        /// The blob is loaded from the pool with its active time, effect template, position and
        /// start time. UpdatePoisonBlop then copies the template onto players standing in it.
        /// </summary>
        public void ActiverPoisonBlobZone(TimeSpan _tempActif, EffetTemp _effetTemp, Point position, TimeSpan _debut)
        {
            Utils.poisonBlopTest = Monde.objectPool.GetPoisonBlop();
            Utils.poisonBlopTest.Load(_tempActif, _effetTemp, position, _debut);
            listPoisonBlopActif.Add(Utils.poisonBlopTest);
        }

        /// <summary>
        /// This overload carries no effect. The next one also passes an EffetTemp, which
        /// UpdateExplosion copies to hit players when the explosion's isGlace is set.
        /// </summary>
        public void ActiverExplosionZone(Point _position, Degat _degat)
        {
            Utils.explosionTest = Monde.objectPool.GetExplosion();
            Utils.explosionTest.Load(_position, _degat);
            listExplosion.Add(Utils.explosionTest);
        }

        public void ActiverExplosionZone(Point _position, Degat _degat, EffetTemp _effetTemp)
        {
            Utils.explosionTest = Monde.objectPool.GetExplosion();
            Utils.explosionTest.Load(_position, _degat, _effetTemp);
            listExplosion.Add(Utils.explosionTest);
        }

        /// <summary>
        /// No position is passed in. The lava is placed at the perso position of whichever player
        /// Utils.playerTest currently holds, so the caller must set that shared field to the
        /// intended player first.
        /// </summary>
        public void ActiverLaveZone(Degat _degat)
        {
            Utils.laveTest = Monde.objectPool.GetLave();
            Utils.laveTest.Load(Utils.playerTest.perso.position, _degat);
            listLaveMonstre.Add(Utils.laveTest);
        }

        #endregion

        /// <summary>
        /// Returns the contents of the eight projectile and hazard lists to the pool and leaves
        /// those lists empty, using the same step-back pattern as ViderMonstre. Monsters, parchos
        /// and both damage-zone lists are left as they are, and ViderMonstre clears the monsters
        /// separately.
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
            for (Utils.intTest = 0; Utils.intTest < listLaveMonstre.Count; Utils.intTest++)
            {
                Utils.laveTest = listLaveMonstre[Utils.intTest];
                listLaveMonstre.Remove(Utils.laveTest);
                Monde.objectPool.ReturnLave(Utils.laveTest);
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

        /// <summary>
        /// Returns true when a point lies outside the map rectangle from (0,0) to
        /// largeurHauteurPixel. Both edges count as inside: with a width of 800, X = 0 and X = 800
        /// are inside, while X = -1 and X = 801 are outside.
        /// </summary>
        private bool TesterHorsZone(Point _position)
        {
            if (_position.X < 0 || _position.X > map.largeurHauteurPixel.X)
                return true;
            else if (_position.Y < 0 || _position.Y > map.largeurHauteurPixel.Y)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Uses the same bounds for a Vector2, so a fractional position just past an edge counts as
        /// outside: with a width of 800, X = 800.5 is outside.
        /// </summary>
        private bool TesterHorsZone(Vector2 _position)
        {
            if (_position.X < 0 || _position.X > map.largeurHauteurPixel.X)
                return true;
            else if (_position.Y < 0 || _position.Y > map.largeurHauteurPixel.Y)
                return true;
            else
                return false;
        }
    }
}
