/*
 * Holds the texture name, position, draw depth, size and source rectangle for one drawn piece of a
 * zone.
 */
using Microsoft.Xna.Framework;

namespace Xbox360Deffender
{
    public class DessinZone
    {
        public NomTexture nom;
        public Point position;
        public float profondeur;
        public Point LargeurHauteur;
        public Rectangle sourceRectangle;
    }
}
