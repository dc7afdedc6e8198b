/*
 * Runs a levelled skill that keeps a burn effect and, once activated, stays active for TempActif
 * while a longer cooldown runs from the same start. ChangerNiveau sets the level-1 values, then
 * lengthens the active time and widens the burn range on each later level, and rewrites listInfo.
 * Activer rolls this use's burn value into effetTemp and timestamps both phases. Update loops the
 * aura animation, ends the active phase on time and counts the cooldown down. Draw places the aura
 * on the character from the third row of the aura sheet.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Xbox360Deffender
{
    public class FlecheFeux
    {
        #region Attribute

        public int niveau;
        public TimeSpan tempCoolDown;
        public TimeSpan debutTempCoolDown;
        public int nbFlechePossible;
        public int nbFlecheLancer;

        public bool coolDown;
        public bool actif;
        
        /// <summary>
        /// Set to 1 at level 1 and not changed again here.
        /// </summary>
        public float multiplucateurDegat;
        public int pourcentageHeadShot;
        public Personnage perso;
        /// <summary>
        /// Created once. ChangerNiveau loads it at level 1 as a 5 s burn ticking every second, and
        /// each Activer rolls a new Valeur.
        /// </summary>
        public EffetTemp effetTemp;

        public int MaxBrulure;
        public int MinBrulure;

        public bool learned;

        Rectangle rectangleAffichage;
        Rectangle sourceRectangle;

        public List<string> listInfo;

        int indexX;
        public float framePerSecond = 20;
        float frameRate = 0;
        float frameTimer = 0;

        public TimeSpan TempActif;
        public TimeSpan TempRestantCoolDown;

        Point p;

        #endregion

        #region Constructeur

        public FlecheFeux(Personnage _perso)
        {
            perso = _perso;
            niveau = 0;
            actif = false;
            learned = false;

            rectangleAffichage = new Rectangle(0, 0, 96, 72);
            // Row y = 144 is the third 72-pixel row of the aura sheet.
            sourceRectangle = new Rectangle(0, 144, 96, 72);

            effetTemp = new EffetTemp();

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
            listInfo.Add("Fire arrow");
            listInfo.Add("Shoot fire arrow that ");
            listInfo.Add("burn monster for");
            listInfo.Add("5 sec.");
            listInfo.Add("6 sec. for level 1.");
            listInfo.Add("+ 2 sec. by level.");
            listInfo.Add("Cool Down 30 sec.");
        }
        private void RemplirInfoFR()
        {
            listInfo = new List<string>(7);
            listInfo.Add("Fleche de feux");
            listInfo.Add("Tir des fleches de ");
            listInfo.Add("feux qui brule les");
            listInfo.Add("monstres.");
            listInfo.Add("6 sec. pour niveau 1.");
            listInfo.Add("+ 2 sec. par niveau.");
            listInfo.Add("Temps Cool Down 30 sec.");
        }

        public void ChangerNiveau()
        {
            niveau++;

            if (niveau == 1)
            {
                learned = true;
                tempCoolDown = TimeSpan.FromSeconds(30);
                TempActif = TimeSpan.FromSeconds(6);

                coolDown = false;

                multiplucateurDegat = 1;
                MaxBrulure = 10;
                MinBrulure = 5;

                // The burn's duration and interval are set only here; later levels change only the
                // range that Valeur is rolled from.
                effetTemp.Load(TypeEffetTemp.Brulure, TimeSpan.FromSeconds(5), TimeSpan.FromSeconds(1), RandomGenerator.GetRandom(MinBrulure, MaxBrulure));
            }
            else
            {
                // Active time is 6 s at level 1, 8 s at level 2 and 10 s at level 3. The burn
                // range goes 5-10, 6-12, 7-14.
                TempActif = TimeSpan.FromSeconds(TempActif.Seconds + 2);
                MaxBrulure += 2;
                MinBrulure++;
            }

            // A level-up clears a running cooldown.
            if (coolDown)
                StopCoolDown();

            // Adds one second per level: 31 s at level 1, 32 s at level 2.
            tempCoolDown = TimeSpan.FromSeconds(tempCoolDown.Seconds + 1);
            RemplirInfo();
        }

        private void RemplirInfo()
        {
            listInfo[4] = Utils.GetStringChiffre(TempActif.Seconds) + " sec.";
            if (Utils.isFrench)
                listInfo[6] = "Temps Cool Down " + Utils.GetStringChiffre(tempCoolDown.Seconds) + " sec.";
            else
                listInfo[6] = "Cool Down " + Utils.GetStringChiffre(tempCoolDown.Seconds) + " sec.";
        }

        public void Activer(GameTime gametime)
        {
            actif = true;
            coolDown = true;
            // Each activation rolls a new burn strength from the current range.
            effetTemp.Valeur = RandomGenerator.GetRandom(MinBrulure, MaxBrulure);
            nbFlecheLancer = 0;
            debutTempCoolDown = gametime.TotalGameTime;
            indexX = 0;
        }

        public void StopCoolDown()
        {
            coolDown = false;
            debutTempCoolDown = TimeSpan.Zero;
            TempRestantCoolDown = TimeSpan.Zero;
        }

        public void Update(GameTime gameTime)
        {
            if (actif)
            {
                frameRate = 1000 / framePerSecond;
                frameTimer += (float)gameTime.ElapsedGameTime.Milliseconds;

                if (frameTimer > frameRate)
                {
                    indexX++;

                    if (indexX > 15)
                    {
                        indexX = 0;
                    }

                    frameTimer = 0;
                }

                // The active phase ends on time: activated at 100 s with 6 s active, it ends at
                // 106 s, while a 31 s cooldown runs until 131 s.
                if (gameTime.TotalGameTime >= debutTempCoolDown + TempActif)
                {
                    actif = false;
                }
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
                    // Remaining cooldown: at 110 s in the example above, 31 - 10 = 21 s.
                    TempRestantCoolDown = tempCoolDown - (gameTime.TotalGameTime - debutTempCoolDown);
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch, Point _posititonEcran)
        {
            // Centres the 96x72 aura on pointCentrale by its half-sizes, then subtracts the camera
            // offset.
            p.X = perso.pointCentrale.X - 48 - _posititonEcran.X;
            p.Y = perso.pointCentrale.Y - 36 - _posititonEcran.Y;

            rectangleAffichage.Location = p;
            sourceRectangle.X = indexX * 96;

            spriteBatch.Draw(GestionnaireTexture.SheetAura, rectangleAffichage, sourceRectangle, Color.White, 0, Vector2.Zero, SpriteEffects.None, perso.ettageAffichage + 0.0005f);
        }

        #endregion
    }

}
