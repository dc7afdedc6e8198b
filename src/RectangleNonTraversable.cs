/*
 * Holds one blocking rectangle for a zone, built from a top-left point plus width and height, with
 * a new random Guid for each instance; the empty constructor lets XmlSerializer create it.
 */
using System;
using Microsoft.Xna.Framework;
using System.Xml.Serialization;

namespace Xbox360Deffender
{
    [XmlInclude(typeof(RectangleNonTraversable))]

    public class RectangleNonTraversable
    {
        public Rectangle rectangle;
        public Point position;
        public Guid id;
        public RectangleNonTraversable()
        { 
        
        }
        public RectangleNonTraversable(Point _position,int Largeur,int Hauteur)
        {
            rectangle = new Rectangle(_position.X, _position.Y, Largeur, Hauteur);
            position = _position;
            id = Guid.NewGuid();
        }
    }
}
