/*
 * Plain data record: tile source point, texture name, traversable flag, x, y, depth.
 */
using System;
using Microsoft.Xna.Framework;
namespace Xbox360Deffender
{
    public class TilesZone
    {
        public Point source;
        public NomTexture nomTexture;
        public Boolean traversable;
        public int x, y;
        public float profondeur;
    }
}
