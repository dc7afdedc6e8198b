/*
 * Models a multi-arrow skill for a character. ChangerNiveau raises the level and recomputes how
 * many volleys are allowed before a cooldown, how many monsters each arrow pierces, the cooldown
 * length and the text lines in listInfo. Activer fires one volley of three arrows through
 * Monde.gestionnaireZoneCombat and counts it. Update, called each frame, starts the cooldown once
 * the count reaches the allowed number and clears it when the cooldown time has passed.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace Xbox360Deffender
{
    public class CercleDeFleche
    {
        public int niveau;
        public int nbFoisAvantCoolDown;
        public TimeSpan tempCoolDown, debutTempCoolDown;
        public bool coolDown, actif;
        /// <summary>
        /// Volleys fired since the last cooldown started; Activer increments it and Update resets
        /// it to zero when it starts a cooldown.
        /// </summary>
        public int nbFoisFait;
        public Personnage perso;
        public bool learned;
        public TimeSpan TempRestantCoolDown;
        public int nbPerceMonstre;
        /// <summary>
        /// Eight description lines built by RemplirInfoFR or RemplirInfoEn; RemplirInfo later
        /// overwrites entries 3, 5 and 7 in place, so that order and count must stay as built.
        /// </summary>
        public List<string> listInfo;
        EffetTemp effetTemp;
        float floatTest;
        public CercleDeFleche(Personnage _perso)
        {
            perso = _perso;
            niveau = 0;
            actif = false;
            learned = false;
            if (Utils.isFrench)
                RemplirInfoFR();
            else
                RemplirInfoEn();
        }
        private void RemplirInfoEn()
        {
            listInfo = new List<string>(8);
            listInfo.Add("Multi arrow");
            listInfo.Add("Shoot 3 arrow that pierce");
            listInfo.Add("monster.");
            listInfo.Add("1 shot for level 1.");
            listInfo.Add("+ 1 shot by level.");
            listInfo.Add("Pierce 1 for level 1.");
            listInfo.Add("+ 1 by 2 level.");
            listInfo.Add("Cool Down 30 sec.");
        }
        private void RemplirInfoFR()
        {
            listInfo = new List<string>(8);
            listInfo.Add("Multifleches");
            listInfo.Add("Tir 3 fleches qui perce");
            listInfo.Add("les monstres.");
            listInfo.Add("1 fois pour niveau 1.");
            listInfo.Add("+ 1 fois par niveau.");
            listInfo.Add("Perce 1 pour niveau 1.");
            listInfo.Add("+ 1 par 2 niveau.");
            listInfo.Add("Temps Cool Down 30 sec.");
        }
        /// <summary>
        /// Level 1 initialises every counter; later levels add one volley per cooldown and, on even
        /// levels, one more pierce. For example, level 4 gives 4 volleys and 3 pierces (1 at level
        /// 1, then 2 at level 2 and 3 at level 4).
        /// </summary>
        public void ChangerNiveau()
        {
            niveau++;
            if (niveau == 1)
            {
                learned = true;
                tempCoolDown = TimeSpan.FromSeconds(30);
                nbFoisAvantCoolDown = 1;
                nbFoisFait = 0;
                coolDown = false;
                TempRestantCoolDown = TimeSpan.Zero;
                nbPerceMonstre = 1;
            }
            else
            {
                if ((niveau % 2) == 0)
                {
                    nbPerceMonstre++;
                }
                nbFoisAvantCoolDown++;
            }
            // Gaining a level while the cooldown runs ends it at once.
            if (coolDown)
                StopCoolDown();
            // Runs on every level, including the first, so level 1 ends with 30 + 1 = 31 seconds
            // and each later level adds one more second.
            tempCoolDown = TimeSpan.FromSeconds(tempCoolDown.Seconds + 1);
            RemplirInfo();
        }
        /// <summary>
        /// Rewrites only the lines whose numbers depend on the level, at the fixed indexes set up
        /// by RemplirInfoFR and RemplirInfoEn.
        /// </summary>
        private void RemplirInfo()
        {
            if (Utils.isFrench)
            {
                listInfo[3] = Utils.GetStringChiffre(nbFoisAvantCoolDown) + " fois.";
                listInfo[5] = "Perce " + Utils.GetStringChiffre(nbPerceMonstre) + " monstres.";
                listInfo[7] = "Temps Cool Down " + Utils.GetStringChiffre(tempCoolDown.Seconds) + " sec.";
            }
            else
            {
                listInfo[3] = Utils.GetStringChiffre(nbFoisAvantCoolDown) + " shot.";
                listInfo[5] = "Pierce " + Utils.GetStringChiffre(nbPerceMonstre) + " monster.";
                listInfo[7] = "Cool Down " + Utils.GetStringChiffre(tempCoolDown.Seconds) + " sec."; 
            }
        }
        public void Activer()
        {
            effetTemp = null;
            Color couleurFleche = Color.White;

            // Fire is tested before ice, so only one element is applied when both are active. The
            // chosen element's counter goes up by three because three arrows are fired.
            if(perso.flecheFeux.actif)
            {
                effetTemp = perso.flecheFeux.effetTemp;
                perso.flecheFeux.nbFlecheLancer += 3;
                couleurFleche = Color.Red;
            }
            else if(perso.flecheGlace.actif)
            {
                effetTemp = perso.flecheGlace.effetTemp;
                perso.flecheGlace.nbFlecheLancer += 3;
                couleurFleche = Color.Blue;
            }

            // The left-stick angle sets the centre arrow, and the other two are offset by -5 and
            // +5 from it. All three share the same damage, effect, colour and pierce count.
            floatTest = ServiceHelper.Get<IGamepadService>().GetThumbStickLeftAngle(perso.player.playerIndex);
            Monde.gestionnaireZoneCombat.ActiverFleche(perso.position, floatTest, perso.CalculDegatArcher(), effetTemp, couleurFleche, nbPerceMonstre, perso.player.playerIndex, perso.player.zoneCourante);
            Monde.gestionnaireZoneCombat.ActiverFleche(perso.position, floatTest - 5, perso.CalculDegatArcher(), effetTemp, couleurFleche, nbPerceMonstre, perso.player.playerIndex, perso.player.zoneCourante);
            Monde.gestionnaireZoneCombat.ActiverFleche(perso.position, floatTest + 5, perso.CalculDegatArcher(), effetTemp, couleurFleche, nbPerceMonstre, perso.player.playerIndex, perso.player.zoneCourante);
            // Activer does not test coolDown itself; the volley count is checked only in the next
            // Update.
            nbFoisFait++;
        }
        public void StopCoolDown()
        {
            coolDown = false;
            debutTempCoolDown = TimeSpan.Zero;
            TempRestantCoolDown = TimeSpan.Zero;
        }
        public void Update(GameTime gameTime)
        {
            // Starts the cooldown on the frame that follows the last allowed volley and takes the
            // current total game time as its start.
            if (nbFoisFait >= nbFoisAvantCoolDown)
            {
                coolDown = true;
                debutTempCoolDown = gameTime.TotalGameTime;
                nbFoisFait = 0;
            }

            if(coolDown)
            {
                if ( gameTime.TotalGameTime >= debutTempCoolDown + tempCoolDown)
                {
                    coolDown = false;
                    debutTempCoolDown = TimeSpan.Zero;
                }
                else
                {
                    // Example: with a 31-second cooldown that started at 100 s of game time, at
                    // 110 s this gives 31 - 10 = 21 seconds left.
                    TempRestantCoolDown = tempCoolDown -(gameTime.TotalGameTime - debutTempCoolDown);
                }
            }
        }
    }
}
