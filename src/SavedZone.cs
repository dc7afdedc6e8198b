/*
 * Gathers what a zone keeps when saved: collision rectangles, drawings, tiles, map size, player
 * start points, treasure and door positions, monster spawn areas, zone changers, and candidate
 * chest and barrel spots. Public fields and a parameterless constructor are what XmlSerializer
 * needs to write and read it.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using System.Xml.Serialization;

namespace Xbox360Deffender
{
    public class SavedZone
    {
        public List<RectangleNonTraversable> recsCollision;
        public List<DessinZone> dessins;
        public List<TilesZone> tile;
        public Point largeurHauteurMap;
        public NomZone nom;
        public List<Vector2> listPositionDepartJoueur;
        public List<Point> positionTresor;
        public Point positionPorteTresor;
        public List<Rectangle> listZoneApparitionMostre;
        //position X Y autour du crystal des tiles invisible où la lumière peut passer
        public Point pointXYTileCrystal;
        public List<Point> listPositionChangeurZone;
        public List<Point> listPositionPossibleCoffre;
        public List<Point> listPositionPossibleBaril;

        /// <summary>
        /// Creates eight of the nine lists empty, so callers can add to them at once;
        /// positionTresor is not created and stays null until something assigns it.
        /// </summary>
        public SavedZone()
		{
            recsCollision = new List<RectangleNonTraversable>();
            dessins = new List<DessinZone>();
            tile = new List<TilesZone>();
            listZoneApparitionMostre = new List<Rectangle>();
            listPositionDepartJoueur = new List<Vector2>();
            listPositionChangeurZone = new List<Point>();
            listPositionPossibleBaril = new List<Point>();
            listPositionPossibleCoffre = new List<Point>();
        } 
    }
}
