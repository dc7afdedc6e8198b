/*
 * Runs a pooled 96-pixel poison patch that lasts a fixed time and carries a timed effect. Load
 * places and arms the patch with its start time. Update cycles a five-frame animation at 6 frames
 * per second and sets terminer once the duration is over. Draw renders it scaled at 75 % opacity,
 * and Dispose frees it and gives its effect back to Monde.objectPool.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Xbox360Deffender
{
    public class PoisonBlop
    {
        /// <summary>
        /// Area in world pixels; Load moves it but never resizes it.
        /// </summary>
        public Rectangle rectangle;
        private Rectangle sourceRectangle;
        private Rectangle rectangleAffichage;
        private int indexX;
        private TimeSpan tempActif;
        private TimeSpan Debut;
        public EffetTemp effetTemp;
        public bool terminer;


        public float framePerSecond = 6f;
        private float frameRate = 0;
        private float frameTimer = 0;
        public bool inUse;
        private Point p;
        private Vector2 vectorTest;

        public PoisonBlop()
        {
            rectangle = new Rectangle(0, 0, 96, 96);
            sourceRectangle = new Rectangle(0, 0, 96, 96);
            rectangleAffichage = new Rectangle(0, 0, 96, 96);


        }

        /// <summary>
        /// Expiry is measured from _debut, not from the first Update.
        /// </summary>
        public void Load(TimeSpan _tempActif, EffetTemp _effetTemp, Point position, TimeSpan _debut)
        {
            rectangle.Location = position;
            indexX = 0;
            tempActif = _tempActif;
            effetTemp = _effetTemp;
            terminer = false;
            Debut = _debut;
            inUse = true;
        }

        public void Update(GameTime gameTime)
        {
            //Animation 
            frameRate = 1000 / framePerSecond;
            frameTimer += (float)gameTime.ElapsedGameTime.Milliseconds;
            // 1000 / 6 is about 167 ms per frame; frames 0 to 4 wrap.
            if (frameTimer > frameRate)
            {
                indexX ++;
                if (indexX > 4)
                {
                    indexX = 0;
                }

                frameTimer = 0;

            }

            // The comparison is strict, so at exactly Debut + tempActif the patch is still live.
            if (gameTime.TotalGameTime > Debut + tempActif)
            {
                terminer = true;
            }
        }

        public void Draw(SpriteBatch spriteBatch, Point _positionEcran, float scale)
        {
            vectorTest.X = (rectangle.X * scale) - _positionEcran.X;
            vectorTest.Y = (rectangle.Y * scale) - _positionEcran.Y;
            sourceRectangle.X = indexX * 96;
           

            spriteBatch.Draw(GestionnaireTexture.SheetPoisonBlop, vectorTest ,sourceRectangle, Color.White * 0.75f, 0, Vector2.Zero, scale, SpriteEffects.None, 0);
        }

        public void Dispose()
        {
            inUse = false;
            // The effect goes back to the pool, so nothing should use it through this patch after
            // Dispose.
            Monde.objectPool.ReturnEffetTemp(effetTemp);
        }




    }
}
