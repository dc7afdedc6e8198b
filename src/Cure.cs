using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace Xbox360Deffender
{
    /// <summary>
    /// Classe Cure qui contient les attributs de temps de cool down, de niveau, etc... 
    /// </summary>
    public class Cure
    {
        public int niveau;
        public TimeSpan tempCoolDown;
        public TimeSpan debutTempCoolDown;
        public bool coolDown;
        public int nbFoisAvantCoolDown;
        public bool actif;
        public int nbFoisFait;
        public Personnage perso;
        public bool learned;
        public TimeSpan TempRestantCoolDown;
        public List<string> listInfo;

        /// <summary>
        /// Constructeur de la classe cure
        /// </summary>
        /// <param name="_perso">Partage la classe Cure a sont instance de personnage son propriétaire</param>
        public Cure(Personnage _perso)
        {
            perso = _perso;
            actif = false;
            learned = false;
            if (Utils.isFrench)
                RemplirInfoFR();
            else
                RemplirInfoEn();
        } // constructeur de classe

        /// <summary>
        /// Rempli les informations de la classe en Anglais
        /// </summary>
        private void RemplirInfoEn()
        {
            // Seven lines because RemplirInfo rewrites entries 4 and 6 in place; both language
            // lists must keep that layout.
            listInfo = new List<string>(7);
            listInfo.Add("Poison cure ");
            listInfo.Add("Cancels all poison effects");
            listInfo.Add("for every near");
            listInfo.Add("players.");
            listInfo.Add("1 shot for level 1.");
            listInfo.Add("+ 1 shot by level.");
            listInfo.Add("Cool Down 30 sec.");
        }

        /// <summary>
        /// Rempli les informations de la classe en Français
        /// </summary>
        private void RemplirInfoFR()
        {
            listInfo = new List<string>(7);
            listInfo.Add("Cure poison");
            listInfo.Add("Anule les effets de");
            listInfo.Add("poison de tous les");
            listInfo.Add("joueurs.");
            listInfo.Add("1 cure pour niveau 1.");
            listInfo.Add("+ 1 cure par niveau.");
            listInfo.Add("Temps Cool Down 30 sec.");
        }

        /// <summary>
        /// Change les attributs selon sont niveau.
        /// </summary>
        public void ChangerNiveau()
        {
            // The first level initialises the skill; each further level only adds one use before
            // the cooldown.
            niveau++;
            if (niveau == 1)
            {
                learned = true;
                tempCoolDown = TimeSpan.FromSeconds(30);
                nbFoisAvantCoolDown = 1;
                nbFoisFait = 0;
                coolDown = false;
            }
            else
            {
                nbFoisAvantCoolDown++;
            }

            // Levelling up ends any running cooldown so the new use count is available at once.
            if (coolDown)
                StopCoolDown();
            // Seconds is the seconds component, not the total, so a cooldown of a minute or more
            // would wrap; from 30 the first level gives 31, then 32 and so on.
            tempCoolDown = TimeSpan.FromSeconds(tempCoolDown.Seconds + 1);
            RemplirInfo();
        } // ChangerNiveau()

        /// <summary>
        /// Remplir la variable listInfo selon les variables de la classe pour affichage dans le menu d'arbre de compétence.
        /// </summary>
        private void RemplirInfo()
        {
            if (Utils.isFrench)
            {
                listInfo[4] = Utils.GetStringChiffre(nbFoisAvantCoolDown) + " cure.";
                listInfo[6] = "Temps Cool Down " + Utils.GetStringChiffre(tempCoolDown.Seconds) + " sec.";
            }
            else
            {
                listInfo[4] = Utils.GetStringChiffre(nbFoisAvantCoolDown) + " shot.";
                listInfo[6] = "Cool Down " + Utils.GetStringChiffre(tempCoolDown.Seconds) + " sec.";
            }
        }

        /// <summary>
        /// Remet à 0 les variables nécessaires à l'arrêt du cool down
        /// </summary>
        public void StopCoolDown()
        {
            coolDown = false;
            debutTempCoolDown = TimeSpan.Zero;
            TempRestantCoolDown = TimeSpan.Zero;
        }
        /// <summary>
        /// Update la classe Cure.
        /// </summary>
        /// <param name="gameTime"></param>
        public void Update(GameTime gameTime)
        {
            // Reaching the use limit starts the cooldown at the current game time and resets the
            // use counter.
            if (nbFoisFait >= nbFoisAvantCoolDown)
            {
                //debut du cooldown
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
                    // Remaining time for display; with a 31 s cooldown started at 100 s, at 110 s
                    // it is 21 s.
                    TempRestantCoolDown = tempCoolDown - (gameTime.TotalGameTime - debutTempCoolDown);
                }
            }


        }
    }
}
