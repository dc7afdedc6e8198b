/*
 * Runs a levelled heal skill that can be used a set number of times before a cooldown starts.
 * Nothing in this class increments nbFoisFait; Update compares it with nbFoisAvantCoolDown, then
 * starts the cooldown and resets the count. ChangerNiveau sets the level-1 values, then adds 15 to
 * the heal on each level and one use on every even level, and rewrites listInfo. There is no
 * Activer: the cooldown is timed from the Update call that finds the limit reached.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;
namespace Xbox360Deffender
{
    public class Soin
    {
        #region Attribute

        public int niveau;
        public TimeSpan tempCoolDown;
        public TimeSpan debutTempCoolDown;
        public bool coolDown;
        /// <summary>
        /// Number of uses allowed before the cooldown starts.
        /// </summary>
        public int nbFoisAvantCoolDown;
        public bool actif;
        public int nbFoisFait;
        public Personnage perso;

        public bool learned;

        public TimeSpan TempRestantCoolDown;

        /// <summary>
        /// Heal amount: 25 at level 1, plus 15 per later level.
        /// </summary>
        public int nbVieSoin;

        public List<string> listInfo;

        #endregion

        #region Constructeur

        /// <summary>
        /// niveau and the counters stay at their defaults until the first ChangerNiveau call.
        /// </summary>
        public Soin(Personnage _perso)
        {
            perso = _perso;
            actif = false;
            learned = false;
            if (Utils.isFrench)
                RemplirInfoFR();
            else
                RemplirInfoEn();
        }

        #endregion

        #region Methode

        private void RemplirInfoEn()
        {
            listInfo = new List<string>(7);
            listInfo.Add("Heal");
            listInfo.Add("Heal all players.");
            listInfo.Add("5 heal for level 1.");
            listInfo.Add("+ 25 p.v. for level 1.");
            listInfo.Add("+ 15 p.v. by level.");
            listInfo.Add("+ 1 heal by 2 level.");
            listInfo.Add("Cool Down 30 sec.");
        }
        private void RemplirInfoFR()
        {
            listInfo = new List<string>(7);
            listInfo.Add("Soin");
            listInfo.Add("Soigne tous les joueurs.");
            listInfo.Add("5 soin pour niveau 1.");
            listInfo.Add("+ 25 p.v. pour niveau 1.");
            listInfo.Add("+ 15 p.v. par niveau.");
            listInfo.Add("+ 1 soin par 2 niveau.");
            listInfo.Add("Temps Cool Down 30 sec.");
        }

        public void ChangerNiveau()
        {
            niveau++;

            if (niveau == 1)
            {
                learned = true;
                tempCoolDown = TimeSpan.FromSeconds(30);
                nbFoisAvantCoolDown = 5;
                nbVieSoin = 25;
                nbFoisFait = 0;

                coolDown = false;
            }
            else
            {
                // Even levels add a use: 6 at levels 2 and 3, and 7 at level 4. The heal is 40 at
                // level 2 and 55 at level 3.
                if (niveau % 2 == 0)
                    nbFoisAvantCoolDown++;

                nbVieSoin += 15;
            }

            // Clears a running cooldown; nbFoisFait is reset only at level 1.
            if (coolDown)
                StopCoolDown();

            tempCoolDown = TimeSpan.FromSeconds(tempCoolDown.Seconds + 1);
            RemplirInfo();
        }

        private void RemplirInfo()
        {
            if (Utils.isFrench)
            {
                listInfo[2] = Utils.GetStringChiffre(nbFoisAvantCoolDown) + " soins.";
                listInfo[3] = "+ " + Utils.GetStringChiffre(nbVieSoin) + " p.v par soin.";
                listInfo[6] = "Temps Cool Down " + Utils.GetStringChiffre(tempCoolDown.Seconds) + " sec.";
            }
            else
            {
                listInfo[2] = Utils.GetStringChiffre(nbFoisAvantCoolDown) + " heal.";
                listInfo[3] = "+ " + Utils.GetStringChiffre(nbVieSoin) + " p.v by heal.";
                listInfo[6] = "Cool Down " + Utils.GetStringChiffre(tempCoolDown.Seconds) + " sec.";
            }
        }

        public void StopCoolDown()
        {
            coolDown = false;
            debutTempCoolDown = TimeSpan.Zero;
            TempRestantCoolDown = TimeSpan.Zero;
        }

        public void Update(GameTime gameTime)
        {
            // Checked on every Update. Example: the fifth use brings the count to 5, and the next
            // Update starts a 31 s cooldown from that game time.
            if (nbFoisFait >= nbFoisAvantCoolDown)
            {
                coolDown = true;
                debutTempCoolDown = gameTime.TotalGameTime;
                nbFoisFait = 0;
            }

            if (coolDown)
            {
                if (gameTime.TotalGameTime >= debutTempCoolDown + tempCoolDown)
                {
                    coolDown = false;
                    debutTempCoolDown = TimeSpan.Zero;
                    TempRestantCoolDown = TimeSpan.Zero;
                }
                else
                {
                    // Remaining cooldown: started at 100 s with 31 s, so at 110 s it shows 21 s.
                    TempRestantCoolDown = tempCoolDown - (gameTime.TotalGameTime - debutTempCoolDown);
                }
            }
        }

        #endregion
    }

}
