/*
 * Holds a 64-by-64 zone-change marker at a fixed world position. It draws the marker scaled,
 * shifted by the screen offset, with a draw depth that falls as its world Y grows.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace Xbox360Deffender
{
    public class ChangeurDeZone
    {
        public Point position;
        public Rectangle rectangle;
        float ettageAffichage;
        Rectangle rectangleAffichage = new Rectangle(0, 0, 64, 64);
        Point p;
        Vector2 vectorTest;

        public ChangeurDeZone(Point _positionZone)
        {
            position = _positionZone;
            rectangle = new Rectangle(position.X, position.Y, 64, 64);
            // Depth falls by 0.0001 per pixel of the marker's bottom edge: Y = 128 gives 0.9999 −
            // 192 × 0.0001 = 0.9807. It stays within 0..1 only while Y + 64 is below 9999.
            ettageAffichage = 0.9999f - ((position.Y + 64) * 0.0001f);
        }
        public void Draw(SpriteBatch spriteBatch, Point _positionEcran,float scale)
        {
            vectorTest.X = position.X * scale - _positionEcran.X;
            vectorTest.Y = position.Y * scale - _positionEcran.Y;
            spriteBatch.Draw(GestionnaireTexture.textureChangeurDeZone, vectorTest, null, Color.White, 
                0, Vector2.Zero,scale,SpriteEffects.None,ettageAffichage);
        }
    }
}
