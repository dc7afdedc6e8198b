/*
 * Moves and animates a pooled energy ball that travels in a straight line and raises a damage flag
 * at a fixed interval. Load arms a free instance: it copies the damage values, sizes the ball for
 * its stage (1 to 3) and turns the given angle into a heading. Update then advances the 15-frame
 * animation, the damage timer and the position on each call, and keeps rectangleDegat on the ball.
 * Draw picks the sprite sheet for the stage, and Dispose marks the instance free.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace Xbox360Deffender
{
    public class BouleEnergie
    {
        #region Variables membres
        /// <summary>
        /// Hit box in world pixels, kept centred inside the sprite by the offset in
        /// positionRectangleDegat.
        /// </summary>
        public Rectangle rectangleDegat;

        Rectangle rectangleAffichage;
        Rectangle sourceRectangle;
        public Degat degat;
        TimeSpan intervalDegat;
        TimeSpan dernierDegat;
        public Vector2 position;
        Point positionRectangleDegat;
       
        /// <summary>
        /// Set by Update once per intervalDegat; nothing in this class clears it.
        /// </summary>
        public bool faitDegat;

        #endregion

        #region Affichage
        int indexX = 0;
        public float framePerSecond = 20;
        private float frameRate = 0;
        private float frameTimer = 0;
        #endregion

        private float angle;
        float speed = 2.5f;
        private Vector2 directionDeplacement;
        public PlayerIndex playerIndex;
        public int stade;

        private bool inUse;
        /// <summary>
        /// Tells whether this pooled instance is taken; Load sets it and Dispose clears it.
        /// </summary>
        public bool InUse
        {
            get { return inUse; }
            set { inUse = value; }
        }


        Vector2 vectorTest;

        public BouleEnergie()
        {
            rectangleAffichage = new Rectangle();
            sourceRectangle = new Rectangle();
            rectangleDegat = new Rectangle();
            positionRectangleDegat = new Point();
            degat = new Degat();
        }

        /// <summary>
        /// stade must be assigned before SetDimmension, which switches on it. Only the two damage
        /// fields are copied into this object's own Degat, so the caller's instance is not kept.
        /// </summary>
        public void Load(Degat _degat, TimeSpan _intervalDegat, Vector2 _position, int _stade, float _angle, PlayerIndex _playerIndex)
        {
            degat.nbDegatNormaux = _degat.nbDegatNormaux;
            degat.isHeadShot = _degat.isHeadShot;
            intervalDegat = _intervalDegat;
            inUse = true;
            playerIndex = _playerIndex;
            stade = _stade;
            SetDimmension(_position);
            angle = _angle;
            // Maps a negative angle to 360 plus the angle, turns the result 90 degrees back, then
            // normalises again. Example: -30 becomes 330, then 240; 45 becomes -45, then 315.
            if (angle < 0)
                angle = 180 + (180 - Math.Abs(angle));
            angle -= 90;
            if (angle < 0)
                angle = 180 + (180 - Math.Abs(angle));
        }

        /// <summary>
        /// The offsets put the sprite centre 48 pixels from _position at every stage: 34 + 28/2, 20
        /// + 56/2 and 5 + 86/2. The damage box is centred too, e.g. (28 - 20) / 2 = 4. A stage
        /// other than 1, 2 or 3 changes nothing, position included.
        /// </summary>
        private void SetDimmension(Vector2 _position)
        {

            switch (stade)
            {
                case 1:
                    rectangleAffichage.Width = 28;
                    rectangleAffichage.Height = 28;
                    sourceRectangle.Width = 28;
                    sourceRectangle.Height = 28;
                    rectangleDegat.Width = 20;
                    rectangleDegat.Height = 20;
                    positionRectangleDegat.X = 4;
                    positionRectangleDegat.Y = 4;
                    position.X = ((int)_position.X) + 34;
                    position.Y = ((int)_position.Y) + 34;
                    break;
                case 2:
                    rectangleAffichage.Width = 56;
                    rectangleAffichage.Height = 56;
                    sourceRectangle.Width = 56;
                    sourceRectangle.Height = 56;
                    rectangleDegat.Width = 40;
                    rectangleDegat.Height = 40;
                    positionRectangleDegat.X = 8;
                    positionRectangleDegat.Y = 8;
                    position.X = ((int)_position.X) + 20;
                    position.Y = ((int)_position.Y) + 20;
                    break;
                case 3:
                    rectangleAffichage.Width =86;
                    rectangleAffichage.Height = 86;
                    sourceRectangle.Width =86;
                    sourceRectangle.Height = 86;
                    rectangleDegat.Width = 62;
                    rectangleDegat.Height = 62;
                    positionRectangleDegat.X = 12;
                    positionRectangleDegat.Y = 12;
                    position.X = ((int)_position.X) + 5;
                    position.Y = ((int)_position.Y) + 5;
                    break;
            }
        }

        public void Update(GameTime gameTime)
        {
            //Animation 
            frameRate = 1000f / framePerSecond;
            frameTimer += (float)gameTime.ElapsedGameTime.Milliseconds;
            // At 20 frames per second each frame lasts 50 ms. The timer resets to zero, so any
            // surplus time is dropped. Frames run from 0 to 14 and wrap.
            if (frameTimer > frameRate)
            {
                indexX++;
                if (indexX >= 15)
                {
                    indexX = 0;
                }

                frameTimer = 0;

            }
   
          
             // dernierDegat is restamped each time the flag is raised, so the flag rises at most
             // once per interval.
             if (gameTime.TotalGameTime - dernierDegat > intervalDegat)
            {
                faitDegat = true;
                dernierDegat = gameTime.TotalGameTime;
            }


             // angle is in degrees with Y pointing down the screen: 0 moves right and 90 moves
             // down. The ball moves speed (2.5) pixels per Update, whatever the elapsed time.
             directionDeplacement.X = speed * (float)Math.Cos(MathHelper.ToRadians(angle));
             directionDeplacement.Y = speed * (float)Math.Sin(MathHelper.ToRadians(angle));
            position.X += directionDeplacement.X;
            position.Y += directionDeplacement.Y;
            rectangleDegat.X = (int) position.X + positionRectangleDegat.X;
            rectangleDegat.Y = (int) position.Y + positionRectangleDegat.Y;

        }

        public void Draw(SpriteBatch spriteBatch, Point _positionEcran, float scale)
        {
            // The world position is scaled and shifted by the screen origin; the sprite is scaled
            // by the same factor and drawn at 80 % opacity.
            vectorTest.X = (position.X * scale) - _positionEcran.X;
            vectorTest.Y = (position.Y * scale) - _positionEcran.Y;

            // Frames sit side by side in one row of the sheet, one sprite width apart.
            sourceRectangle.X = indexX * sourceRectangle.Width;
            switch (stade)
            {
                case 1:
                    spriteBatch.Draw(GestionnaireTexture.sheetBouleEnergieStade1, vectorTest, sourceRectangle, Color.White * 0.8f, 0f, Vector2.Zero, scale, SpriteEffects.None, 0.0006f);
                    break;
                case 2:
                    spriteBatch.Draw(GestionnaireTexture.sheetBouleEnergieStade2, vectorTest, sourceRectangle, Color.White * 0.8f, 0f, Vector2.Zero, scale, SpriteEffects.None, 0.0006f);
                    break;
                case 3:
                    spriteBatch.Draw(GestionnaireTexture.sheetBouleEnergieStade3, vectorTest, sourceRectangle, Color.White * 0.8f, 0f, Vector2.Zero, scale, SpriteEffects.None, 0.0006f);
                    break;
            }
        }

        public void Dispose()
        {
            // Frees the instance for reuse and rewinds the animation; the next Load resizes it
            // through SetDimmension.
            this.inUse = false;
            this.indexX = 0;
            this.rectangleAffichage.Width = 28;
            this.rectangleAffichage.Height = 28;
            this.sourceRectangle.Width = 28;
            this.sourceRectangle.Height = 28;
            this.rectangleDegat.Width = 18;
            this.rectangleDegat.Height = 18;
        }
    }
}
