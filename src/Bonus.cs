/*
 * Holds a bonus kind and amount with a display colour. The parameterised constructor fills a new
 * instance, while Load refills an existing one and puts couleur back to blue, so an instance can
 * be reused.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;

namespace Xbox360Deffender
{
    public class Bonus
    {
        public TypeBonus typeBonus;
        public int value;
        public Color couleur = Color.Blue;
        
        public Bonus()
        {
        }

        public void Load(TypeBonus _type, int _value)
        {
            this.couleur = Color.Blue;
            this.typeBonus = _type;
            this.value = _value;
        }

        public Bonus(TypeBonus _type, int _value)
        {
            this.couleur = Color.Blue;
            this.typeBonus = _type;
            this.value = _value;
        }

    }
}
