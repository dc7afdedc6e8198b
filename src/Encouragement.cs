/*
 * Handles a levelled fast-attack skill. ChangerNiveau learns or improves the skill and rewrites
 * two lines of the info text. Activer allows one attack per interval and counts it. Update starts
 * a cool-down once the count reaches the limit and tracks the time left until the cool-down ends.
 * Callers are expected to check coolDown before calling Activer, because Activer does not check
 * it.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Xbox360Deffender
{
    public class Encouragement
    {
        public int niveau;
        public TimeSpan tempCoolDown;
        public TimeSpan debutTempCoolDown;
        public TimeSpan intervalAttack;
        public TimeSpan dernierAppel;

        public TimeSpan TempRestantCoolDown;
        public bool coolDown;

        public int nbFoisAvantCoolDown;

        public bool actif;

        public int nbFoisFait;

        public int pourcentageHeadShot;

        public Personnage perso;

        public bool learned;

        public Encouragement(Personnage _perso)
        {
            perso = _perso;
            actif = false;
            niveau = 0;
            learned = false;
            if (Utils.isFrench)
                RemplirInfoFR();
            else
                RemplirInfoEn();
        }
        #region Info

        public List<string> listInfo;
        /// <summary>
        /// Both language versions build six lines, since RemplirInfo later overwrites entries 3 and
        /// 5.
        /// </summary>
        private void RemplirInfoEn()
        {
            listInfo = new List<string>(6);
            listInfo.Add("Fast attack");
            listInfo.Add("Attack at each");
            listInfo.Add(".3 sec.");
            listInfo.Add("10 shot for level 1.");
            listInfo.Add("+ 2 shot by level.");
            listInfo.Add("Cool Down 30 sec.");
        }

        private void RemplirInfoFR()
        {
            listInfo = new List<string>(6);
            listInfo.Add("Attack rapide");
            listInfo.Add("Attack a toute");
            listInfo.Add("les .3 sec.");
            listInfo.Add("10 fois pour niveau 1.");
            listInfo.Add("+ 2 fois par niveau.");
            listInfo.Add("Temps Cool Down 30 sec.");
        }

        

        #endregion

        /// <summary>
        /// Level 1 sets the base values, and each later level adds two attacks. Every call also
        /// adds one second to the cool-down, taken from its Seconds component: level 1 gives 31 s,
        /// level 2 gives 32 s. A cool-down that is running is cancelled.
        /// </summary>
        public void ChangerNiveau()
        {
            niveau++;
            if (niveau == 1)
            {
                learned = true;
                tempCoolDown = TimeSpan.FromSeconds(30);
                intervalAttack = TimeSpan.FromSeconds(.30f);
                dernierAppel = TimeSpan.Zero;
                nbFoisAvantCoolDown = 10;
                nbFoisFait = 0;
                coolDown = false;
            }
            else
            {
                nbFoisAvantCoolDown += 2;
            }
            if (coolDown)
                StopCoolDown();

            tempCoolDown = TimeSpan.FromSeconds(tempCoolDown.Seconds+1);

            RemplirInfo();
        }

        private void RemplirInfo()
        {
            if (Utils.isFrench)
            {
                listInfo[3] = Utils.GetStringChiffre(nbFoisAvantCoolDown) + " fois.";
                listInfo[5] = "Temps Cool Down " + Utils.GetStringChiffre(tempCoolDown.Seconds) + " sec.";
            }
            else
            {
                listInfo[3] = Utils.GetStringChiffre(nbFoisAvantCoolDown) + " shot.";
                listInfo[5] = "Cool Down " + Utils.GetStringChiffre(tempCoolDown.Seconds) + " sec.";
            }
        }

        

        /// <summary>
        /// The first call after learning is always allowed, because dernierAppel starts at zero.
        /// After that, with a 0.3 s interval and the last attack at 10.0 s, a call at 10.2 s
        /// returns false and one at 10.3 s returns true.
        /// </summary>
        public bool Activer(GameTime gameTime)
        {
            if (dernierAppel == TimeSpan.Zero)
            {
                dernierAppel = gameTime.TotalGameTime;

                nbFoisFait++;
                return true;
            }
            else if (dernierAppel + intervalAttack <= gameTime.TotalGameTime)
            {
                dernierAppel = gameTime.TotalGameTime;
                nbFoisFait++;
                return true;
            }
            else
                return false;
        }

        public void StopCoolDown()
        {
            coolDown = false;
            debutTempCoolDown = TimeSpan.Zero;
            TempRestantCoolDown = TimeSpan.Zero;
        }

        /// <summary>
        /// When the count reaches the limit, the cool-down starts at the current time and the count
        /// goes back to zero. For example, a 31 s cool-down started at 100 s shows 21 s left at 110
        /// s and ends at 131 s. Before the first ChangerNiveau both counts are zero, so each Update
        /// starts a zero-length cool-down and ends it straight away.
        /// </summary>
        public void Update(GameTime gameTime)
        {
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
                    TempRestantCoolDown = tempCoolDown - (gameTime.TotalGameTime - debutTempCoolDown);
            }
        }
    }
}
