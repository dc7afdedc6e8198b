/*
 * Builds a save snapshot of a player's inventory by copying each item's fields and bonuses into
 * plain save records.
 */
using System.Collections.Generic;

namespace Xbox360Deffender
{
    public class SauvegardeInventaire
    {
        public List<SauvegardeItem> listItem;

        public SauvegardeInventaire()
        {
            listItem = new List<SauvegardeItem>();
        }


        /// <summary>
        /// Appends to listItem without clearing it, so a second call on the same instance adds
        /// every item again. The sale price prixVente is saved as value, bonuses are copied one by
        /// one into new records, and info is stored as its string form.
        /// </summary>
        public void SauvegarderInventaire(List<Item> listItemPlayer)
        {
            SauvegardeItem _item;
            SauvegardeItemBonus _bonus;

            foreach (Item item in listItemPlayer)
            {
                _item = new SauvegardeItem();

                _item.nomItem = item.nomItem;
                _item.typeItem = item.typeItem;
                _item.specificTypeItem = item.specificTypeItem;
                _item.degatMin = item.degatMin;
                _item.degatMax = item.degatMax;
                _item.value = item.prixVente;
                _item.id = item.id;
                _item.equiper = item.equiper;
                _item.level = item.level;
                _item.armure = item.armure;

                foreach (Bonus bonus in item.listBonus)
                {
                    _bonus = new SauvegardeItemBonus();
                    _bonus.typeBonus = bonus.typeBonus;
                    _bonus.value = bonus.value;
                    _item.listBonus.Add(_bonus);
                }

                _item.info = item.info.ToString();

                listItem.Add(_item);
            }
        } //SauvegarderInventaire

     
    }
}
