/*
 * Holds display values, as strings, for a player's maximum life and strength, with strength split
 * into base, bonus and total.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Xbox360Deffender
{
    public class InfoPlayer
    {
        public string VieMax;
        public string ForceBase;
        public string ForceBonus;
        public string ForceTotal;
    }
}
