/*
 * Models a learnable timed skill. Once activated, it runs for TempActif and then stays unavailable
 * until tempCoolDown has passed since activation. ChangerNiveau learns or levels up the skill and
 * recomputes both durations and the tooltip lines in listInfo. Activer starts the active window
 * and the cooldown at the same moment. Update advances a 16-frame aura animation and ends each
 * state by comparing total game time with debutTempCoolDown, and Draw puts the aura frame over the
 * owning character.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Xbox360Deffender
{
    public class FlecheGlace
    {

        #region Donner

        public int niveau;
        public TimeSpan tempCoolDown;
        public TimeSpan debutTempCoolDown;
        public int nbFlechePossible;
        /// <summary>
        /// Arrows shot during the current activation; Activer sets it back to zero.
        /// </summary>
        public int nbFlecheLancer;
        public bool coolDown;
        public bool actif;
        public float multiplucateurDegat;
        public int pourcentageHeadShot;
        public Personnage perso;
        /// <summary>
        /// Loaded once, at level 1, as a five-second Gelle effect.
        /// </summary>
        public EffetTemp effetTemp;
        #endregion

        #region Affichage
        Texture2D texture;
        int indexX;
        public bool learned;
        public float framePerSecond = 20;
        private float frameRate = 0;
        private float frameTimer = 0;

        #endregion

        #region Information

        /// <summary>
        /// Seven tooltip lines. RemplirInfo overwrites entries 4 and 6, so both language lists must
        /// keep at least seven entries.
        /// </summary>
        public List<string> listInfo;
        public TimeSpan TempActif;
        /// <summary>
        /// Time left before the skill can be used again; zero when it is not cooling down.
        /// </summary>
        public TimeSpan TempRestantCoolDown;

        #endregion

        Rectangle rectangleAffichage;
        Rectangle sourceRectangle;

        Point p;

        public FlecheGlace(Personnage _perso)
        {
            perso = _perso;
            niveau = 0;
            actif = false;
            texture = GestionnaireTexture.SheetAura;
            indexX = 0;
            learned = false;
            rectangleAffichage = new Rectangle(0, 0, 96, 72);
            sourceRectangle = new Rectangle(0, 0, 96,72);
            effetTemp = new EffetTemp();
            if (Utils.isFrench)
                RemplirInfoFR();
            else
                RemplirInfoEn();

        }

        private void RemplirInfoEn()
        {
            listInfo = new List<string>(7);
            listInfo.Add("Ice arrow");
            listInfo.Add("Shoot ice arrow that ");
            listInfo.Add("slow down monster");
            listInfo.Add("for 5 sec.");
            listInfo.Add("6 sec. for level 1.");
            listInfo.Add("+ 2 sec. by level.");
            listInfo.Add("Cool Down 30 sec.");
        }

        private void RemplirInfoFR()
        {
            listInfo = new List<string>(7);
            listInfo.Add("Fleche de glace");
            listInfo.Add("Tir des fleches de ");
            listInfo.Add("glace qui ralenti les");
            listInfo.Add("monstres");
            listInfo.Add("6 sec. pour niveau 1.");
            listInfo.Add("+ 2 sec. par niveau.");
            listInfo.Add("Temps Cool Down 30 sec.");
        }

        /// <summary>
        /// Level 1 sets a cooldown of 30 and an active time of 6, then the shared +1 below makes
        /// the cooldown 31. Level 2 gives 8 and 32, and level 3 gives 10 and 33. An ongoing
        /// cooldown is cancelled, so a level-up makes the skill usable at once.
        /// </summary>
        public void ChangerNiveau()
        {
            niveau++;
            if(niveau == 1)
            {
                //Apprendre ce skill
                learned = true;
                //déterminaion de ses variables
                tempCoolDown = TimeSpan.FromSeconds(30);
                TempActif = TimeSpan.FromSeconds(6);
                //on cool down pas, il commence déjà assez tard dans l'aventure :D
                coolDown = false;
                multiplucateurDegat = 1f;
                effetTemp.Load(TypeEffetTemp.Gelle, TimeSpan.FromSeconds(5), TimeSpan.Zero, 0.5f);
                
            }
            else
            {
                TempActif = TimeSpan.FromSeconds(TempActif.Seconds + 2);
            }

            if(coolDown)
            {
                //reset du tempCoolDown
                StopCoolDown();
            }
            //relever tempCoolDown
            tempCoolDown = TimeSpan.FromSeconds(tempCoolDown.Seconds +1);
            RemplirInfo();
        }

        private void RemplirInfo()
        {
            // Entry 4 becomes the bare active time, and entry 6 the cooldown line in the current
            // language.
            listInfo[4] = Utils.GetStringChiffre(TempActif.Seconds) + " sec.";
            if (Utils.isFrench)
                listInfo[6] = "Temps Cool Down " + Utils.GetStringChiffre(tempCoolDown.Seconds) + " sec.";
            else
                listInfo[6] = "Cool Down " + Utils.GetStringChiffre(tempCoolDown.Seconds) + " sec.";
        }


        /// <summary>
        /// The same start time drives both the active window and the cooldown, so the cooldown
        /// counts from activation, not from its end. With 6 and 31 seconds, the skill is active for
        /// 6 seconds and usable again 25 seconds after that.
        /// </summary>
        public void Activer(GameTime gametime)
        {
            actif = true;
            coolDown = true;
            
            debutTempCoolDown = gametime.TotalGameTime;
            nbFlecheLancer = 0;

            //On met le curseur au début pour la roue.
            indexX = 0;
        }

        /// <summary>
        /// Ends the cooldown at once and zeroes the remaining-time value shown to the player.
        /// </summary>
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
                //Animation 
                frameRate = 1000 / framePerSecond;
                // 1000 / 20 gives 50 ms per frame. Frames run from 0 to 15 and wrap, and leftover
                // time is dropped when the timer resets.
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



                // Checked only while the skill is active; the cooldown below keeps running on its
                // own after this ends.
                if (gameTime.TotalGameTime >= debutTempCoolDown + TempActif)
                {
                    //Fin de l'activation du skill, il commence a cool down pour la suite.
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
                    // Example: with a 31 s cooldown activated at 100 s, at 110 s there are 21 s
                    // left.
                    TempRestantCoolDown = tempCoolDown - (gameTime.TotalGameTime - debutTempCoolDown);
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch, Point _posititonEcran)
        {
            //X et Y Sont foutu (X est le centre de l'image alors que Y est le bas de l'image.)
            
            p.X = (perso.pointCentrale.X - 48) - _posititonEcran.X;
            p.Y = (perso.pointCentrale.Y - 36) - _posititonEcran.Y;
            // The 96 by 72 frame is centred on the character's central point, then converted to
            // screen space.
            rectangleAffichage.Location = p;

            sourceRectangle.X = indexX * 96;
            // Drawn at a layer depth 0.0005 above the character's own.
            spriteBatch.Draw(texture, rectangleAffichage, sourceRectangle, Color.White, 0f, Vector2.Zero,SpriteEffects.None,perso.ettageAffichage + 0.0005f);
        }

    }
}
