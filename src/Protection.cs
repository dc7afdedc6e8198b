/*
 * Models a protective aura skill. ChangerNiveau sets the damage-absorption fraction, the active
 * duration, the cooldown and the description text. Activer starts the active phase and the
 * cooldown from the same timestamp. Update, called each frame, animates a 16-frame aura, ends the
 * active phase after TempActif and ends the cooldown after tempCoolDown. Draw renders the current
 * frame centred on the character.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
namespace Xbox360Deffender
{
    public class Protection
    {
        private Personnage perso;
        public TimeSpan tempCoolDown, debutTempCoolDown;
        public bool coolDown, actif;
        public TimeSpan TempActif;
        public int niveau;
        public float framePerSecond = 20;
        /// <summary>
        /// frameRate is the number of milliseconds per animation frame, computed from
        /// framePerSecond; frameTimer builds up elapsed milliseconds toward it.
        /// </summary>
        private float frameRate = 0, frameTimer = 0;
        private int indeX;
        public bool learned;
        private Rectangle rectangleAffichage, sourceRectangle;
        /// <summary>
        /// A fraction rather than a percent: 0.02 at level 1 and 0.02 more for each level, so level
        /// 3 gives 0.06.
        /// </summary>
        public float pourcentageAbsorptionDegat;
        public List<string> listInfo;
        public TimeSpan TempRestantCoolDown;
        private Point p;
        public Protection(Personnage _perso)
        {
            perso = _perso;
            niveau = 0;
            actif = false;
            learned = false;
            // Each aura frame is 96 by 72 pixels; the source row starts at y = 216 on the sheet.
            rectangleAffichage = new Rectangle(0, 0, 96, 72);
            sourceRectangle = new Rectangle(0, 216, 96, 72);
            if (Utils.isFrench)
                RemplirInfoFR();
            else
                RemplirInfoEn();
        }
        private void RemplirInfoEn()
        {
            listInfo = new List<string>(7);
            listInfo.Add("Protection");
            listInfo.Add("Absorbs damage.");
            listInfo.Add("Absorbs 2 % of damage");
            listInfo.Add("+ 2 % by level."); 
            listInfo.Add("8 sec. for level 1.");
            listInfo.Add("+ 2 sec. by level.");
            listInfo.Add("Cool Down 30 sec.");
        }
        private void RemplirInfoFR()
        {
            listInfo = new List<string>(7);
            listInfo.Add("Protection");
            listInfo.Add("Absorde des degats.");
            listInfo.Add("Absorbe 2 % des degats");
            listInfo.Add("+ 2 % par niveau."); 
            listInfo.Add("8 sec. pour niveau 1.");
            listInfo.Add("+ 2 sec. par niveau.");
            listInfo.Add("Temps Cool Down 30 sec.");
        }
        /// <summary>
        /// Level 1 sets 8 s active and a 30 s base cooldown. Each later level adds 2 s active time
        /// and 0.02 absorption, so level 2 gives 10 s and 0.04.
        /// </summary>
        public void ChangerNiveau()
        {
            niveau++;
            if (niveau == 1)
            {
                learned = true;
                tempCoolDown = TimeSpan.FromSeconds(30);
                TempActif = TimeSpan.FromSeconds(8);
                coolDown = false;
                pourcentageAbsorptionDegat = 0.02f;
            }
            else
            {
                pourcentageAbsorptionDegat += 0.02f;
                TempActif = TimeSpan.FromSeconds(TempActif.Seconds + 2);
            }
            if (coolDown)
                StopCoolDown();
            // Also runs at level 1, so the cooldown is 31 s at level 1, 32 s at level 2, and so
            // on.
            tempCoolDown = TimeSpan.FromSeconds(tempCoolDown.Seconds + 1);
            RemplirInfo();
        }
        private void RemplirInfo()
        {
            if (Utils.isFrench)
            {
                // niveau * 2 matches pourcentageAbsorptionDegat * 100, for example level 3 shows 6
                // %.
                listInfo[2] = "Absorbe " + Utils.GetStringChiffre(niveau * 2) + "% des degats.";
                listInfo[4] = Utils.GetStringChiffre(TempActif.Seconds) + " sec.";
                listInfo[6] = "Temps Cool Down " + Utils.GetStringChiffre(tempCoolDown.Seconds) + " sec.";
            }
            else
            {
                listInfo[2] = "Absorbs " + Utils.GetStringChiffre(niveau * 2) + "% of damage.";
                listInfo[4] = Utils.GetStringChiffre(TempActif.Seconds) + " sec.";
                listInfo[6] = "Cool Down " + Utils.GetStringChiffre(tempCoolDown.Seconds) + " sec.";
            }
        }
        /// <summary>
        /// The cooldown is measured from the same start as the active phase, so it includes the
        /// active time. At level 1 the aura lasts 8 s and can be used again 31 s after activation.
        /// </summary>
        public void Activer(GameTime gameTime)
        {
            coolDown = true;
            actif = true;
            debutTempCoolDown = gameTime.TotalGameTime;
            indeX = 0;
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
                // At 20 frames per second this is 50 ms. Resetting frameTimer to 0 drops any
                // leftover milliseconds rather than carrying them over.
                frameRate = 1000 / framePerSecond;
                frameTimer += gameTime.ElapsedGameTime.Milliseconds;
                if (frameTimer > frameRate)
                {
                    indeX++;
                    // The sheet row holds 16 frames, indexes 0 to 15, and the animation loops back
                    // to the first.
                    if (indeX >= 16)
                    {
                        indeX = 0;
                    }
                    frameTimer = 0;
                }
                if (gameTime.TotalGameTime >= debutTempCoolDown + TempActif)
                {
                    actif = false;
                }
            }
            if(coolDown)
            {
                if (gameTime.TotalGameTime >= debutTempCoolDown + TempActif && actif)
                {
                    actif = false;
                }
                // StopCoolDown and this branch reset the cooldown fields but do not change actif.
                if ( gameTime.TotalGameTime >= debutTempCoolDown + tempCoolDown)
                {
                    coolDown = false;
                    TempRestantCoolDown = TimeSpan.Zero;
                }
                else
                {
                    TempRestantCoolDown = tempCoolDown -(gameTime.TotalGameTime - debutTempCoolDown);
                }
            }
        }
        public void Draw(SpriteBatch spriteBatch, Point _posititonEcran)
        {
            // Subtracting half the frame size (48, 36) centres the aura on the character's central
            // point. Subtracting the screen position turns world coordinates into screen
            // coordinates.
            p.X = perso.pointCentrale.X - 48 - _posititonEcran.X;
            p.Y = perso.pointCentrale.Y - 36 - _posititonEcran.Y;
            rectangleAffichage.Location = p;
            // Frame n is read from x = n * 96, so frame 15 starts at x = 1440.
            sourceRectangle.X = indeX * 96;
            spriteBatch.Draw(GestionnaireTexture.SheetAura, rectangleAffichage, sourceRectangle, Color.White, 0, Vector2.Zero, SpriteEffects.None, perso.ettageAffichage + 0.0005f);
        }
    }
}
