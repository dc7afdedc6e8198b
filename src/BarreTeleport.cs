/*
 * Draws a teleport timer bar: a frame texture, then a blue fill whose width grows with
 * tempTeleport, both mapped from world position to the screen by scale and the screen offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Xbox360Deffender
{
	public class BarreTeleport
	{
		Rectangle rectangle;
		double eachPercent;
		Color teinte = Color.Blue;

        Vector2 vectorTest;

		public BarreTeleport()
		{
			this.rectangle = new Rectangle();
			// Fill width per unit of tempTeleport; for example, 1000 at scale 1 gives a fill 28
			// pixels wide.
			this.eachPercent = 0.028666666666666667;
		}

		public void Draw(SpriteBatch spriteBatch, double tempTeleport, Point position, Point _positionEcran, float scale)
		{
            vectorTest.X = (position.X - (57 - 12)) * scale - _positionEcran.X;
            vectorTest.Y = position.Y * scale - _positionEcran.Y;
			spriteBatch.Draw(GestionnaireTexture.TextureBarreDeVie, vectorTest, null, Color.White,
				0, Vector2.Zero, scale, SpriteEffects.None, 0.0001f);

			// The fill starts 2 pixels inside the frame's corner, and the frame is drawn 45 pixels
			// left of position.X.
			this.rectangle.X = (int)((position.X - (57 - 12) + 2) * scale) - _positionEcran.X;
            this.rectangle.Y = (int)((position.Y + 2) * scale) - _positionEcran.Y;
			this.rectangle.Width = (int)(tempTeleport * this.eachPercent * scale);
			this.rectangle.Height = (int)(8 * scale);

			spriteBatch.Draw(GestionnaireTexture.BlankTexture, this.rectangle, null, this.teinte, 0, Vector2.Zero,
				SpriteEffects.None, 0);
		}
	}
}
