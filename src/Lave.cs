/*
 * Plays a pooled lava effect. Load places it with an offset and copies the damage values. Update
 * moves through frames of a 64-pixel-wide sprite sheet, raises faitDegat on frame 9 and releases
 * the object at frame 15. Draw shows the current frame, scaled and shifted by the camera.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Xbox360Deffender
{
    public class Lave
    {
        public Point position;
        private Rectangle rectangleAffichage;
        private Rectangle sourceRectangle;
        public Rectangle rectangleDegat;
        private int indexX;
        public bool faitDegat;

        public Degat degat;

        private Vector2 vectorTest;

        private bool inUse;
        public bool InUse
        {
            get { return inUse; }
            set { inUse = value; }
        }

        public float framePerSecond = 40;
        private float frameRate = 0;
        private float frameTimer = 0;

        public Lave()
        {
            inUse = false;

            rectangleAffichage = new Rectangle(0, 0, 64, 64);
            rectangleDegat = new Rectangle(0, 0, 64, 64);
            sourceRectangle = new Rectangle(0, 0, 64, 64);
            degat = new Degat();
        }

        public void Load(Vector2 _position, Degat _degat)
        {
            // The offset of (17, 23) moves the effect away from the given point, and the damage
            // rectangle follows it.
            position.X = (int)_position.X + 17;
            position.Y = (int)_position.Y + 23;
            rectangleDegat.Location = position;

            // The values are copied into the Degat created in the constructor instead of keeping
            // the caller's object.
            degat.nbDegatNormaux = _degat.nbDegatNormaux;
            degat.isHeadShot = _degat.isHeadShot;

            inUse = true;
            indexX = 0;
        }

        public void Update(GameTime gameTime)
        {
            // At 40 frames per second a frame lasts 25 ms. The timer is set to zero after each
            // step, so any extra time is lost and the 15 frames take a little more than 375 ms.
            frameRate = 1000 / framePerSecond;
            frameTimer += gameTime.ElapsedGameTime.Milliseconds;

            if (frameTimer > frameRate)
            {
                indexX++;
                if (indexX == 9)
                    faitDegat = true;
                if (indexX >= 15)
                    Dispose();

                frameTimer = 0;
            }
        }

        public void Draw(SpriteBatch spriteBatch, Point _positionCamera, float scale)
        {
            // World position times scale minus camera gives the screen point: (100, 50) at scale 2
            // with the camera at (40, 0) draws at (160, 100). Frame 3 reads the source area
            // starting at x = 192.
            vectorTest.X = position.X * scale - _positionCamera.X;
            vectorTest.Y = position.Y * scale - _positionCamera.Y;
            sourceRectangle.X = indexX * 64;
            spriteBatch.Draw(GestionnaireTexture.SheetLave, vectorTest, sourceRectangle, Color.White, 0, Vector2.Zero, scale, SpriteEffects.None, .0006f);
        }

        public void Dispose()
        {
            inUse = false;
        }
    }
}
