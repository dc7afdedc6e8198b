/*
 * Builds a grid of 64-pixel tiles and answers questions about it. It checks whether a rectangle
 * hits a fixed obstacle or a living monster of Monde.CrystalZone1. It also finds the tile at a
 * pixel point or at grid coordinates. CreerMap fills tiles and sets the pixel size. The obstacle
 * list starts empty, and nothing in this class adds to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;

namespace Xbox360Deffender
{
    public class Map
    {
        public List<Tile> tiles;
        public List<Tile> tilesDessin;
        public List<Rectangle> listRectangleNonTraversableFixeMap;
        public int largeur;
        public int hauteur;
        public Point largeurHauteurPixel;
        /// <summary>
        /// Loop counter shared by both collision checks.
        /// </summary>
        int intTest;
        public Map()
        {
             tiles = new List<Tile>();
            tilesDessin = new List<Tile>();
            listRectangleNonTraversableFixeMap = new List<Rectangle>();
        }

        public Map(List<Tile> _tiles)
        {
            tiles = _tiles;
            tilesDessin = new List<Tile>();
            listRectangleNonTraversableFixeMap = new List<Rectangle>();
        }

        /// <summary>
        /// Tiles are added column by column, after whatever the list already holds. Example: 10 by
        /// 8 gives 80 tiles and a 640 by 512 pixel map, with tile (3, 2) at pixel (192, 128).
        /// </summary>
        public void CreerMap(int _largeur, int _hauteur)
        {
            largeurHauteurPixel.X = _largeur * 64;
            largeurHauteurPixel.Y = _hauteur * 64;
            largeur = _largeur;
            hauteur = _hauteur;

            for (int x = 0; x < largeur; x++)
            {
                for (int y = 0; y < hauteur; y++)
                {
                    Tile tile = new Tile(x, y);
                    tile.position.X = x * 64;
                    tile.position.Y = y * 64;
                    tiles.Add(tile);
                }
            }

        }

        /// <summary>
        /// Returns at the first intersection; an empty list means no collision.
        /// </summary>
        public bool detectCollision(Rectangle rectangle)
        {
            for (intTest = 0; intTest < listRectangleNonTraversableFixeMap.Count; intTest++)
            {
                if (rectangle.Intersects(listRectangleNonTraversableFixeMap[intTest]))
                    return true;
            }
            return false;

        }

        public bool DetectCollisionMonstre(Rectangle rectangle)
        {

            for (intTest = 0; intTest < Monde.CrystalZone1.listMonstreVivant.Count; intTest++)
            {
                if(rectangle.Intersects(Monde.CrystalZone1.listMonstreVivant[intTest].rectangleDetecteurDegat))
                    return true;
            }
            return false;


        }

        public Tile TrouverTile(Point p)
        {
            // SingleOrDefault returns null for a point that no tile contains and throws if two
            // tiles match.
            return tiles.Where(t => t.rectangle.Contains(p)).SingleOrDefault();

        }

        public Tile GetTile(Point _pointXY)
        {
            // Looks up by grid coordinates, not pixels; the same null and throw rules apply.
            return tiles.Where(t => t.x == _pointXY.X && t.y == _pointXY.Y).SingleOrDefault();
        }




    }
}
