/*
 * Runs a levelled skill that, once activated, lets the character fire a limited number of balls
 * and then waits out a cooldown. ChangerNiveau sets the level-1 values, adds one ball on each
 * later level and rewrites the description lines in listInfo. Activer starts the active phase and
 * the cooldown at the same game time. Update loops a 16-frame aura animation while active, ends
 * the active phase once nbBouleLancer reaches nbBoulePossible, and counts the cooldown down into
 * TempRestantCoolDown. Draw centres a 96x72 aura frame on the character.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace Xbox360Deffender
{
    public class BouleExplosive
    {
        #region Attribute

        /// <summary>
        /// Starts at 0, meaning not learned yet; each ChangerNiveau call adds one.
        /// </summary>
        public int niveau;
        public TimeSpan tempCoolDown;
        public TimeSpan debutTempCoolDown;
        public int nbBoulePossible;
        /// <summary>
        /// Only reset to 0 here, by Activer; nothing in this class increments it, and Update ends
        /// the active phase once it reaches nbBoulePossible.
        /// </summary>
        public int nbBouleLancer;

        public bool coolDown;
        public bool actif;

        public Personnage perso;

        public bool learned;

        Rectangle rectangleAffichage;
        Rectangle sourceRectangle;

        int indexX;
        /// <summary>
        /// Aura animation speed; 20 gives 1000 / 20 = 50 ms per frame in Update.
        /// </summary>
        public float framePerSecond = 20;
        float frameRate = 0;
        float frameTimer = 0;

        /// <summary>
        /// Time left on the cooldown, or zero when no cooldown is running.
        /// </summary>
        public TimeSpan TempRestantCoolDown;

        public List<string> listInfo;

        Point p;

        #endregion

        #region Constructeur

        public BouleExplosive(Personnage _perso)
        {
            perso = _perso;
            niveau = 0;
            actif = false;
            learned = false;

            rectangleAffichage = new Rectangle(0, 0, 96, 72);
            // Row y = 72 is the second 72-pixel row of the aura sheet; FlecheFeux uses row y = 144
            // of the same sheet.
            sourceRectangle = new Rectangle(0, 72, 96, 72);

            if (Utils.isFrench)
                RemplirInfoFR();
            else
                RemplirInfoEn();
        }

        #endregion

        #region Methode

        private void RemplirInfoEn()
        {
            listInfo = new List<string>(4);
            listInfo.Add("Explosive ball");
            listInfo.Add("3 ball for level 1.");
            listInfo.Add("+ 1 ball by level.");
            listInfo.Add("Cool Down 30 sec.");
        }

        private void RemplirInfoFR()
        {
            listInfo = new List<string>(4);
            listInfo.Add("Boule Explosive");
            listInfo.Add("3 boules pour niveau 1.");
            listInfo.Add("+ 1 boule par niveau.");
            listInfo.Add("Temps Cool Down 30 sec.");
        }

        public void ChangerNiveau()
        {
            niveau++;

            // The first level sets the base values; later levels only add one ball.
            if (niveau == 1)
            {
                learned = true;
                tempCoolDown = TimeSpan.FromSeconds(30);
                nbBoulePossible = 3;

                coolDown = false;
            }
            else
            {
                nbBoulePossible++;
            }

            // A level-up clears a running cooldown, so the skill can be used straight away.
            if (coolDown)
                StopCoolDown();

            // Adds one second per level from the Seconds component: level 1 gives 30 + 1 = 31 s,
            // level 2 gives 32 s.
            tempCoolDown = TimeSpan.FromSeconds(tempCoolDown.Seconds + 1);
            RemplirInfo();
        }

        private void RemplirInfo()
        {
            if (Utils.isFrench)
            {
                listInfo[1] = "Les " + Utils.GetStringChiffre(nbBoulePossible) + " prochaines boules.";
                listInfo[3] = "Temps Cool Down " + Utils.GetStringChiffre(tempCoolDown.Seconds) + " sec.";
            }
            else
            {
                listInfo[1] = "The " + Utils.GetStringChiffre(nbBoulePossible) + " next ball.";
                listInfo[3] = "Cool Down " + Utils.GetStringChiffre(tempCoolDown.Seconds) + " sec.";
            }
        }

        public void Activer(GameTime gametime)
        {
            actif = true;
            coolDown = true;
            nbBouleLancer = 0;
            // The active phase and the cooldown are both timed from this moment; indexX = 0
            // restarts the aura animation.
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
                // frameTimer adds up elapsed milliseconds, and a frame is advanced once it passes
                // 50. Resetting it to 0 drops any excess.
                frameRate = 1000 / framePerSecond;
                frameTimer += (float)gameTime.ElapsedGameTime.Milliseconds;

                if (frameTimer > frameRate)
                {
                    indexX++;

                    // Wraps after frame 15, so the loop has 16 frames at x = 0 to 1440.
                    if (indexX > 15)
                    {
                        indexX = 0;
                    }

                    frameTimer = 0;
                }

                // The active phase ends on the number of balls fired, not on time.
                if (nbBouleLancer >= nbBoulePossible)
                {
                    actif = false;
                }
            }

            if (coolDown)
            {
                // Example: activated at 100 s with a 31 s cooldown, it ends at 131 s, and at 110 s
                // TempRestantCoolDown is 21 s.
                if (gameTime.TotalGameTime >= debutTempCoolDown + tempCoolDown)
                {
                    coolDown = false;
                    debutTempCoolDown = TimeSpan.Zero;
                    TempRestantCoolDown = TimeSpan.Zero;
                }
                else
                {
                    TempRestantCoolDown = tempCoolDown - (gameTime.TotalGameTime - debutTempCoolDown);
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch, Point _posititonEcran)
        {
            // Subtracting 48 and 36, half of 96x72, centres the aura on pointCentrale; the camera
            // offset is then subtracted.
            p.X = perso.pointCentrale.X - 48 - _posititonEcran.X;
            p.Y = perso.pointCentrale.Y - 36 - _posititonEcran.Y;

            rectangleAffichage.Location = p;
            sourceRectangle.X = indexX * 96;

            // The 0.0005 offset puts the aura on its own depth just next to the character's layer.
            spriteBatch.Draw(GestionnaireTexture.SheetAura, rectangleAffichage, sourceRectangle, Color.White, 0, Vector2.Zero, SpriteEffects.None, perso.ettageAffichage + 0.0005f);

        }

        #endregion
    }

}
