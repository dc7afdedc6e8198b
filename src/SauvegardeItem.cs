using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Xbox360Deffender
{
    /// <summary>
    /// Serializable form of an item; damage and value default to zero for non-weapon items.
    /// </summary>
    public class SauvegardeItem
    {
        public NomItem nomItem;
        public TypeItem typeItem;
        public SpecificTypeItem specificTypeItem;
        public Guid id;
        public bool equiper;
        public int level;
        public List<SauvegardeItemBonus> listBonus;
        public int armure;
        public string info;
        public int degatMin;
        public int degatMax ;
        public int value;
        public int prixVente;

        public SauvegardeItem()
        {
            listBonus = new List<SauvegardeItemBonus>();
            degatMin = 0;
            degatMax = 0;
            value = 0;
        }
    }


}
