/*
 * Animates one Baril on a sprite sheet. Load places it and resets its flags. Update advances an
 * eight-frame animation only once detruit is true, and raises terminer at the end. Draw renders
 * the current frame at a scaled, camera-relative position. Load must run before drawing, because
 * indexX is only set to 1 there.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace Xbox360Deffender
{
    public class Baril
    {
        public bool detruit;
        public bool terminer;
        public bool tresortDonner;
        public float ettageAffichage;
		public Point position;
		Rectangle rectangleAffichage;
		Rectangle sourceRectangle;
		public Rectangle rectangleDegat;
		public float framePerSecond = 20f;
		float frameRate = 0f;
		float frameTimer = 0f;
		int indexX;
		Vector2 vectorTest;

        public Baril()
        {
            this.rectangleAffichage = new Rectangle(0, 0, 96, 96);
            this.sourceRectangle = new Rectangle(0, 128, 96, 96);
            rectangleDegat = new Rectangle(0, 0, 52, 37);
        }
		public void Load(Point _position)
		{
			this.position = _position;
			this.rectangleAffichage.Width = 96;
            this.rectangleAffichage.Height = 96;
            // rectangleDegat sits 24 pixels right and 40 down from position, giving a 52 by 37
            // area inside the 96 by 96 sprite.
            this.rectangleDegat.X = this.position.X+24;
			this.rectangleDegat.Y = this.position.Y + 40;
            // Lower objects get smaller depths: position.Y 100 gives 0.9999 - 164 * 0.0001 =
            // 0.9835.
            this.ettageAffichage = 0.9999f - (this.position.Y + 64) * 0.0001f;
			this.indexX=1;
            this.terminer = false;
			this.tresortDonner = false;
			this.detruit = false;
		}
        public void Update(GameTime gameTime)
        {
            if (this.detruit)
            {
                if(!this.terminer)
                {
                    // At 20 frames per second each frame lasts 50 ms. The timer resets to zero
                    // instead of carrying the excess, so a 60 ms step still advances only one
                    // frame.
                    frameRate = 1000f / framePerSecond;
                    frameTimer += gameTime.ElapsedGameTime.Milliseconds;

                    if (frameTimer > frameRate)
                    {
                        indexX++;
                        // From its loaded value of 1, indexX steps through 2 to 8. Reaching 8 sets
                        // terminer, which stops further steps and leaves that frame drawn.
                        if (indexX > 7)
                        {
                            this.terminer = true;
                        }
                        frameTimer = 0f;

                    }
                }
            }
        }
		public void Draw(SpriteBatch spriteBatch, Point _positionCamera, float scale)
		{
            // The position is scaled before the camera offset is subtracted: X 200 at scale 0.5
            // with camera X 30 draws at 70.
            vectorTest.X = position.X * scale - _positionCamera.X;
            vectorTest.Y = position.Y * scale - _positionCamera.Y;

                // Columns in the row at Y 128 are 96 pixels wide, so frame 3 reads from X 288.
                sourceRectangle.X = (indexX) * sourceRectangle.Width;

				spriteBatch.Draw(GestionnaireTexture.SheetParcho,
					vectorTest,
					sourceRectangle,
					Color.White,
					0f,
					Vector2.Zero,
					scale,
					SpriteEffects.None,
					ettageAffichage);

		}

    }
}
