/*
 * Models a spin attack skill with levels for one Personnage. ChangerNiveau raises its duration,
 * damage and cooldown, and Activer starts it. Update runs every frame: it turns the attack
 * direction through the eight compass points and places a damage zone at each one. It then ends
 * the spin after TempAvantCoolDown and runs a cooldown of tempCoolDown. Time is tracked with
 * TotalGameTime stamps (DernierApel, debutTempCoolDown), and listInfo holds six display lines
 * whose duration and cooldown lines are rewritten at each level.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Xbox360Deffender
{
    public class Tornade
    {
        /// <summary>
        /// Cooldown length. It is set to 30 s at level 1, then raised by 1 s on every ChangerNiveau
        /// call, including the first, so level 1 ends at 31 s and level 2 at 32 s.
        /// </summary>
        public TimeSpan tempCoolDown;
        public TimeSpan debutTempCoolDown;
        public bool coolDown;
        public bool actif;
        public TimeSpan TempActif;
        public bool learned;

        public Direction lastDirection;

        /// <summary>
        /// Cooldown time left, refreshed by Update while coolDown is true.
        /// </summary>
        public TimeSpan TempRestantCoolDown;
        /// <summary>
        /// Length of one activation: 3 s at level 1, plus 1 s per level.
        /// </summary>
        public TimeSpan TempAvantCoolDown;
        /// <summary>
        /// Time spent spinning in the current activation, reset to zero when the spin ends.
        /// </summary>
        public TimeSpan TempUtiliser;
        /// <summary>
        /// Total game time at the previous Update, or at Activer, used to add the real elapsed time
        /// to TempUtiliser.
        /// </summary>
        TimeSpan DernierApel;
        Personnage perso;

        public int niveau;

        public bool canMove;

        public Degat degat;
        public List<string> listInfo;

        Direction directionTornade;

        /// <summary>
        /// Starts at level 0 with no duration or damage set, so ChangerNiveau must be called once
        /// before the skill is usable.
        /// </summary>
        public Tornade(Personnage _perso)
        {
            perso = _perso;
            lastDirection = Direction.Aucune;
            niveau = 0;
            degat = new Degat();
            if (Utils.isFrench)
                RemplirInfoFR();
            else
                RemplirInfoEn();
        }
        private void RemplirInfoEn()
        {
            // Exactly six lines are needed, because RemplirInfo overwrites indexes 3 and 5.
            listInfo = new List<string>(6);
            listInfo.Add("Tornado");
            listInfo.Add("Attack all near");
            listInfo.Add("monsters.");
            listInfo.Add("3 sec. for level 1.");
            listInfo.Add("+ 1 sec. by level.");
            listInfo.Add("Cool Down 30 sec.");
        }

        private void RemplirInfoFR()
        {
            listInfo = new List<string>(6);
            listInfo.Add("Tornade");
            listInfo.Add("Attack les monstres");
            listInfo.Add("proches.");
            listInfo.Add("3 sec. pour niveau 1.");
            listInfo.Add("+ 1 sec. par niveau.");
            listInfo.Add("Temps Cool Down 30 sec.");
        }
        
        /// <summary>
        /// Raises the level by one. Example: the first call sets a 3 s duration, 4 damage and a 30
        /// s cooldown, then adds 1 s to the cooldown (31 s). The second call gives 4 s, 6 damage
        /// and 32 s. Level 15 also sets canMove. A running cooldown is cancelled on every level up.
        /// </summary>
        public void ChangerNiveau()
        {
            niveau++;
            if (niveau == 1)
            {
                learned = true;
                tempCoolDown = TimeSpan.FromSeconds(30);
                TempAvantCoolDown = TimeSpan.FromSeconds(3);
                TempUtiliser = TimeSpan.Zero;
                coolDown = false;
                TempRestantCoolDown = TimeSpan.Zero;
                degat.nbDegatNormaux = 4;
            }
            else
            {
                if(niveau==15)
                    canMove = true;
                
                // Built from the Seconds component of the current duration.
                TempAvantCoolDown = TimeSpan.FromSeconds(TempAvantCoolDown.Seconds + 1);
                degat.nbDegatNormaux = degat.nbDegatNormaux + 2;

            }
            if (coolDown)
                StopCoolDown();
            tempCoolDown = TimeSpan.FromSeconds(tempCoolDown.Seconds + 1);
            RemplirInfo();

        }
        
        private void RemplirInfo()
        {
            // Replaces the level 1 text with the current duration, for example "4 sec." at level
            // 2.
            listInfo[3] = Utils.GetStringChiffre(TempAvantCoolDown.Seconds) + " sec.";
            if (Utils.isFrench)
                listInfo[5] = "Temps Cool Down " + Utils.GetStringChiffre(tempCoolDown.Seconds) + " sec.";
            else
                listInfo[5] = "Cool Down " + Utils.GetStringChiffre(tempCoolDown.Seconds) + " sec.";
        }
        
        /// <summary>
        /// Starts the spin facing east. DernierApel is stamped here so the first Update adds only
        /// the time since activation to TempUtiliser.
        /// </summary>
        public void Activer(GameTime gameTime)
        {
            actif = true;
            DernierApel = gameTime.TotalGameTime;
            directionTornade = Direction.Est;
            perso.etat = EtatPersonnage.Tornade;
            perso.gestionaireAnimation.ChangerAnimation();
            
        }

        public void StopCoolDown()
        {
            coolDown = false;
            debutTempCoolDown = TimeSpan.Zero;
            TempRestantCoolDown = TimeSpan.Zero;
        }

        public float framePerSecond = 40f;
      private  float frameRate = 0;
       private float frameTimer = 0;

       ZoneDegat zoneDegatTest;
        public void Update(GameTime gameTime)
        {
            if (actif)
            {
                // 1000 / 40 gives 25 ms between direction steps. frameTimer adds up frame times,
                // and a step happens once it passes 25; with 16 ms frames that is every second
                // frame (16, then 32).
                frameRate = 1000 / framePerSecond;
                frameTimer += gameTime.ElapsedGameTime.Milliseconds;
                if (frameTimer > frameRate)
                {
                    // Turns one point counter-clockwise: Est, NordEst, Nord, NordOuest, Ouest,
                    // SudOuest, Sud, SudEst, then back to Est. A full turn takes eight steps, and
                    // the attack sound plays when leaving Nord and when leaving Sud, so twice per
                    // turn.
                    switch (directionTornade)
                    {
                        case Direction.Nord:
                            Monde.soundEffectPlayer.PlayAttackGuerrier();
                            directionTornade = Direction.NordOuest;
                            break;
                        case Direction.Sud:
                            Monde.soundEffectPlayer.PlayAttackGuerrier();
                            directionTornade = Direction.SudEst;
                            break;
                        case Direction.Est:
                            directionTornade = Direction.NordEst;
                            break;
                        case Direction.Ouest:
                            directionTornade = Direction.SudOuest;
                            break;
                        case Direction.NordEst:
                            directionTornade = Direction.Nord;
                            break;
                        case Direction.NordOuest:
                            directionTornade = Direction.Ouest;
                            break;
                        case Direction.SudOuest:
                            directionTornade = Direction.Sud;
                            break;
                        case Direction.SudEst:
                            directionTornade = Direction.Est;
                            break;
                        case Direction.Aucune:
                            break;
                        default:
                            break;
                    }


                    // Resetting to zero drops any time above 25 ms, so missed steps are never
                    // caught up.
                    frameTimer = 0f;
                    // Moves the target detector rectangle to the new direction around the
                    // character. A pooled damage zone is then filled with that rectangle and the
                    // skill's damage, and added to the player's current zone.
                    perso.detecteurCible.SetRectangle(directionTornade, perso.position);

                    zoneDegatTest = Monde.objectPool.GetZoneDegat();
                    zoneDegatTest.Load(perso.detecteurCible.rectangle, degat, true, perso.player.playerIndex);
                    Monde.gestionnaireZoneCombat.AjouterZoneDegatJoueur(zoneDegatTest, perso.player.zoneCourante);

                }
                TempUtiliser = TempUtiliser + (gameTime.TotalGameTime - DernierApel);
                DernierApel = gameTime.TotalGameTime;

                // Example: at level 1 the spin stops once 3 s have been added. The character
                // returns to Attente and the cooldown starts at the current total game time.
                if (TempUtiliser >= TempAvantCoolDown)
                {
                    actif = false;
                    coolDown = true;
                    debutTempCoolDown = gameTime.TotalGameTime;
                    TempUtiliser = TimeSpan.Zero;
                    perso.etat = EtatPersonnage.Attente;
                    perso.gestionaireAnimation.ChangerAnimation();
                }
            }
            if (coolDown)
            {
                // Example: a 31 s cooldown started at 100 s ends at the first update at or after
                // 131 s. Before that, TempRestantCoolDown holds the time left, for example 11 s at
                // 120 s.
                if (gameTime.TotalGameTime >= debutTempCoolDown + tempCoolDown)
                {
                    coolDown = false;
                    debutTempCoolDown = TimeSpan.Zero;
                }
                else
                {
                    TempRestantCoolDown = tempCoolDown - (gameTime.TotalGameTime - debutTempCoolDown);
                }
            }
        }
        
    }
}
