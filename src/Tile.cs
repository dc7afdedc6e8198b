/*
 * Represents one map cell or decoration and draws it from a texture sheet at a camera-relative,
 * scaled position. The (x, y) constructor makes a plain 64-pixel grid tile from TileMap, always
 * drawn at depth 1. The other constructor makes a decoration (Dessin) that names its sheet, source
 * area and own depth. Draw picks the texture from typeTile and, for decorations, from textureName.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Storage;

namespace Xbox360Deffender
{
    public class Tile
    {
        public Rectangle rectangle;
        public Rectangle rectangleAffichage;
        public Rectangle sourceRectangle;
        public Point source;
        public bool traversable;
        public Point position;
        public NomTexture textureName;
        public int x;
        public int y;
        public TypeTile typeTile;
        Point p;
        Vector2 vectorTest;
        
        /// <summary>
        /// Used only for decorations; grid tiles draw at depth 1.
        /// </summary>
        public float profondeurAffichage = 0.9999f;

        /// <summary>
        /// The source rectangle is copied field by field, and only the width and height of
        /// _largeurHauteur are kept.
        /// </summary>
        public Tile(Point _position, NomTexture _textureName, Rectangle _sourceRectangle, Point _largeurHauteur, float _proffondeur)
        {
            textureName = _textureName;
            typeTile = TypeTile.Dessin;
            position.X = _position.X;
            position.Y = _position.Y;
            rectangleAffichage.Width = _largeurHauteur.X;
            rectangleAffichage.Height = _largeurHauteur.Y;
            profondeurAffichage = _proffondeur;
            sourceRectangle = new Rectangle(_sourceRectangle.X, _sourceRectangle.Y, _sourceRectangle.Width, _sourceRectangle.Height);
        }

        /// <summary>
        /// Sets x and y but not position, which stays (0, 0), and Draw places the tile from
        /// position. Until SetTile is called, the source is the 64×64 cell at (192, 0) of TileMap.
        /// </summary>
        public Tile(int _x, int _y)
        {
            x = _x;
            y = _y;
            typeTile = TypeTile.Tile;
            rectangleAffichage = new Rectangle(0, 0, 64, 64);
            sourceRectangle = new Rectangle(192, 0, 64, 64);
            rectangle = new Rectangle(0, 0, 64, 64);

        }

        public Tile()
        {

        }
        /// <summary>
        /// Moves only the corner of the source area; the width and height stay as set by the
        /// constructor.
        /// </summary>
        public void SetTile(Point _source)
        {
            sourceRectangle.X = _source.X;
            sourceRectangle.Y = _source.Y;
        }

        public void Draw(SpriteBatch spriteBatch, Point _positionCamera, float scale)
        {
            // Scales the world position, subtracts the camera and rounds to a whole pixel. With X
            // = 64, scale 1.25 and camera X = 7, the result is 80 − 7 = 73.
            vectorTest.X = (float)Math.Round(position.X * scale - _positionCamera.X);
            vectorTest.Y = (float)Math.Round(position.Y * scale - _positionCamera.Y);

            switch (typeTile)
            {
                case TypeTile.Tile:
                    spriteBatch.Draw(GestionnaireTexture.TileMap, vectorTest, sourceRectangle, Color.White, 0, Vector2.Zero,scale, SpriteEffects.None, 1);
                    break;
                case TypeTile.Dessin:
                    // A textureName with no case here draws nothing.
                    switch (textureName)
                    {
                        case NomTexture.TileMap:
                            spriteBatch.Draw(GestionnaireTexture.TileMap, vectorTest, sourceRectangle,
                           Color.White, 0, Vector2.Zero, scale, SpriteEffects.None, profondeurAffichage);
                            break;
                        case NomTexture.Town:
                            spriteBatch.Draw(GestionnaireTexture.Town, vectorTest, sourceRectangle,
                          Color.White, 0, Vector2.Zero, scale, SpriteEffects.None, profondeurAffichage);
                            break;
                        case NomTexture.Shop:
                            spriteBatch.Draw(GestionnaireTexture.Shop, vectorTest, sourceRectangle,
                            Color.White, 0, Vector2.Zero, scale, SpriteEffects.None, profondeurAffichage);
                            break;
                        case NomTexture.Interrieur:
                            spriteBatch.Draw(GestionnaireTexture.Interrieur, vectorTest, sourceRectangle,
                            Color.White, 0, Vector2.Zero, scale, SpriteEffects.None, profondeurAffichage);
                            break;
                        case NomTexture.Furniture:
                            spriteBatch.Draw(GestionnaireTexture.Fourniture, vectorTest, sourceRectangle,
                           Color.White, 0, Vector2.Zero, scale, SpriteEffects.None, profondeurAffichage);
                            break;
                        case NomTexture.Buisson:
                            spriteBatch.Draw(GestionnaireTexture.Buisson, vectorTest, sourceRectangle,
                            Color.White, 0, Vector2.Zero, scale, SpriteEffects.None, profondeurAffichage);
                            break;
                        case NomTexture.Batisse2:
                            spriteBatch.Draw(GestionnaireTexture.Batisse2, vectorTest, sourceRectangle,
                            Color.White, 0, Vector2.Zero, scale, SpriteEffects.None, profondeurAffichage);
                            break;
                        case NomTexture.Batisse:
                            spriteBatch.Draw(GestionnaireTexture.Batisse, vectorTest, sourceRectangle,
                            Color.White, 0, Vector2.Zero, scale, SpriteEffects.None, profondeurAffichage);
                            break;
                        case NomTexture.Arbres:
                            spriteBatch.Draw(GestionnaireTexture.Arbres, vectorTest, sourceRectangle,
                            Color.White, 0, Vector2.Zero,scale, SpriteEffects.None, profondeurAffichage);
                            break;
                    }
                    break;
            }
        }
    }
}
