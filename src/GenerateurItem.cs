/*
 * Builds random equipment drops. The constructor fills a table of item names that can drop and,
 * for each equipment family, a list of bonus types it may roll. CreerItem then turns a pooled Item
 * into a finished drop: it picks or keeps a level, loads a random name and places the item. It
 * then calls SetItemValue (bonus count, base damage or armour, rolled bonuses), SetPrixVente (sale
 * price) and one of two text builders, in that order, each reading what the step before stored.
 * The working item and the counters are instance fields that all these methods share.
 */
using System;
using System.Collections.Generic;

namespace Xbox360Deffender
{
    /// <summary>
    /// Keep one instance and reuse it. The lists built by the constructor are only read afterwards,
    /// while every CreerItem call overwrites the working fields below. Those fields are shared
    /// scratch state rather than locals, so a second CreerItem call must not start before the first
    /// returns, or the two items' rolls would mix.
    /// </summary>
    public class GenerateurItem
    {
        /// <summary>
        /// Item under construction. CreerItem sets it from the object pool, and every private
        /// helper reads it directly, since none of them takes parameters.
        /// </summary>
        Item itemCourant;
        /// <summary>
        /// Entries are drawn by index in CreerItem. A name listed more than once takes more slots
        /// of that index range.
        /// </summary>
        List<NomItem> listItemPossible;
        /// <summary>
        /// TypeBonusArme feeds the sword, bow and staff cases in SetItemValue. Its Count also sets
        /// the index range for the helmet, chest armour, boot and shield draws.
        /// </summary>
        List<TypeBonus> TypeBonusArme;
        /// <summary>
        /// RemplirTypeBonus fills each of these family tables with exactly five types. Which types
        /// a table contains decides what bonuses that family can roll.
        /// </summary>
        List<TypeBonus> TypeBonusArmure;
        List<TypeBonus> TypeBonusCasque;
        List<TypeBonus> TypeBonusBotte;
        List<TypeBonus> TypeBonusBouclier;
        List<TypeBonus> TypeBonusCollier;
        List<TypeBonus> TypeBonusCarquois;
        /// <summary>
        /// Bonus count rolled by GenererNbBonus and capped to the level in SetItemValue.
        /// SetPrixVente later reads this same field, so the price follows the capped count, not the
        /// length of listBonus.
        /// </summary>
        int nbBonus;
        /// <summary>
        /// Inner counter for the duplicate-type search in SetItemValue.
        /// </summary>
        int intTest2;
        /// <summary>
        /// Bonus being rolled or printed. It is reassigned at each step; it only outlives a call
        /// through the item's listBonus.
        /// </summary>
        Bonus bonusTest;
        /// <summary>
        /// Set when the rolled type already exists on the item, so its value is merged into that
        /// entry instead of appending a second one.
        /// </summary>
        bool dejaPresent;
        /// <summary>
        /// Shared counter and scratch value. GenererNbBonus stores its percentage roll here,
        /// SetItemValue and SetPrixVente use it as the bonus index, and the text builders use it to
        /// walk listBonus. CreerItem runs these one after another, so they never overlap. Calling
        /// any of them from inside another's loop would reset the outer count.
        /// </summary>
        int intTest;


        /// <summary>
        /// Both tables must exist before CreerItem runs: it indexes listItemPossible, and
        /// SetItemValue indexes the bonus lists. The two fillers don't depend on each other.
        /// </summary>
        public GenerateurItem()
        {
            RemplirTypeBonus();
            AddAllItem();
        }

        /// <summary>
        /// Rebuilds the drop table, 63 entries in all: 5 bows, 10 chest armours, 5 staffs, 6 boots,
        /// 10 shields, 3 quivers, 16 helmets, 3 necklaces and 5 swords. Each entry is one slot of
        /// the index range drawn in CreerItem, so helmets take 16 of the 63 slots and each single
        /// sword name takes one.
        /// </summary>
        private void AddAllItem()
        {
            listItemPossible = new List<NomItem>();
            //Arc
            listItemPossible.Add(NomItem.Arc1);
            listItemPossible.Add(NomItem.Arc2);
            listItemPossible.Add(NomItem.Arc3);
            listItemPossible.Add(NomItem.Arc4);
            listItemPossible.Add(NomItem.Arc5);

            //ArmureTorse
            listItemPossible.Add(NomItem.ArmureTorse1);
            listItemPossible.Add(NomItem.ArmureTorse2);
            listItemPossible.Add(NomItem.ArmureTorse3);
            listItemPossible.Add(NomItem.ArmureTorse4);
            listItemPossible.Add(NomItem.ArmureTorse5);
            listItemPossible.Add(NomItem.ArmureTorse6);
            listItemPossible.Add(NomItem.ArmureTorse7);
            listItemPossible.Add(NomItem.ArmureTorse8);
            listItemPossible.Add(NomItem.ArmureTorse9);
            listItemPossible.Add(NomItem.ArmureTorse10);

            //Batton
            listItemPossible.Add(NomItem.Batton1);
            listItemPossible.Add(NomItem.Batton2);
            listItemPossible.Add(NomItem.Batton3);
            listItemPossible.Add(NomItem.Batton4);
            listItemPossible.Add(NomItem.Batton5);

            //Botte
            listItemPossible.Add(NomItem.Botte1);
            listItemPossible.Add(NomItem.Botte2);
            listItemPossible.Add(NomItem.Botte3);
            listItemPossible.Add(NomItem.Botte4);
            listItemPossible.Add(NomItem.Botte5);
            listItemPossible.Add(NomItem.Botte6);

            //Bouclier
            listItemPossible.Add(NomItem.Bouclier1);
            listItemPossible.Add(NomItem.Bouclier2);
            listItemPossible.Add(NomItem.Bouclier3);
            listItemPossible.Add(NomItem.Bouclier4);
            listItemPossible.Add(NomItem.Bouclier5);
            listItemPossible.Add(NomItem.Bouclier6);
            listItemPossible.Add(NomItem.Bouclier7);
            listItemPossible.Add(NomItem.Bouclier8);
            listItemPossible.Add(NomItem.Bouclier9);
            listItemPossible.Add(NomItem.Bouclier10);

            //Carquois
            listItemPossible.Add(NomItem.Carquois);
            // The same quiver name goes in three times, so quivers hold three of the 63 slots
            // while each numbered name holds one.
            listItemPossible.Add(NomItem.Carquois);
            listItemPossible.Add(NomItem.Carquois);

            //Casque
            listItemPossible.Add(NomItem.Casque1);
            listItemPossible.Add(NomItem.Casque2);
            listItemPossible.Add(NomItem.Casque3);
            listItemPossible.Add(NomItem.Casque4);
            listItemPossible.Add(NomItem.Casque5);
            listItemPossible.Add(NomItem.Casque6);
            listItemPossible.Add(NomItem.Casque7);
            listItemPossible.Add(NomItem.Casque8);
            listItemPossible.Add(NomItem.Casque9);
            listItemPossible.Add(NomItem.Casque10);
            listItemPossible.Add(NomItem.Casque11);
            listItemPossible.Add(NomItem.Casque12);
            listItemPossible.Add(NomItem.Casque13);
            listItemPossible.Add(NomItem.Casque14);
            listItemPossible.Add(NomItem.Casque15);
            listItemPossible.Add(NomItem.Casque16);

            //Collier
            listItemPossible.Add(NomItem.Collier1);
            listItemPossible.Add(NomItem.Collier2);
            listItemPossible.Add(NomItem.Collier3);

            //Eppee
            listItemPossible.Add(NomItem.Epee1);
            listItemPossible.Add(NomItem.Epee2);
            listItemPossible.Add(NomItem.Epee3);
            listItemPossible.Add(NomItem.Epee4);
            listItemPossible.Add(NomItem.Epee5);

        }

        /// <summary>
        /// Builds the per-family bonus tables that SetItemValue samples from. Each list gets five
        /// types: Intel, Force, Dex and Vie in all of them, plus a fifth type per family. That
        /// fifth type is HeadShot for weapons and quivers, Armure for helmets, chest armour, boots
        /// and shields, and AttackMinMax for necklaces. Several draws take their index range from
        /// TypeBonusArme.Count instead of their own list, so every list must stay at least as long
        /// as the weapon list.
        /// </summary>
        private void RemplirTypeBonus()
        {
            //Arme
            TypeBonusArme = new List<TypeBonus>();
            // The weapon draw can return Force, Intel, Dex, Vie or HeadShot. SetItemValue sets the
            // value range for each type in its own case.
            TypeBonusArme.Add(TypeBonus.Force);
            TypeBonusArme.Add(TypeBonus.Intel);
            TypeBonusArme.Add(TypeBonus.Dex);
            TypeBonusArme.Add(TypeBonus.Vie);
            TypeBonusArme.Add(TypeBonus.HeadShot);

            //Armure
            TypeBonusArmure = new List<TypeBonus>();
            TypeBonusArmure.Add(TypeBonus.Intel);
            TypeBonusArmure.Add(TypeBonus.Force);
            TypeBonusArmure.Add(TypeBonus.Dex);
            TypeBonusArmure.Add(TypeBonus.Vie);
            TypeBonusArmure.Add(TypeBonus.Armure);

            //Casque
            TypeBonusCasque = new List<TypeBonus>();
            TypeBonusCasque.Add(TypeBonus.Intel);
            TypeBonusCasque.Add(TypeBonus.Force);
            TypeBonusCasque.Add(TypeBonus.Dex);
            TypeBonusCasque.Add(TypeBonus.Vie);
            TypeBonusCasque.Add(TypeBonus.Armure);

            //Botte
            TypeBonusBotte = new List<TypeBonus>();
            TypeBonusBotte.Add(TypeBonus.Intel);
            TypeBonusBotte.Add(TypeBonus.Force);
            TypeBonusBotte.Add(TypeBonus.Dex);
            TypeBonusBotte.Add(TypeBonus.Vie);
            TypeBonusBotte.Add(TypeBonus.Armure);

            //Bouclier
            TypeBonusBouclier = new List<TypeBonus>();
            TypeBonusBouclier.Add(TypeBonus.Intel);
            TypeBonusBouclier.Add(TypeBonus.Force);
            TypeBonusBouclier.Add(TypeBonus.Dex);
            TypeBonusBouclier.Add(TypeBonus.Vie);
            TypeBonusBouclier.Add(TypeBonus.Armure);

            //Collier
            TypeBonusCollier = new List<TypeBonus>();
            TypeBonusCollier.Add(TypeBonus.Intel);
            TypeBonusCollier.Add(TypeBonus.Force);
            TypeBonusCollier.Add(TypeBonus.Dex);
            TypeBonusCollier.Add(TypeBonus.Vie);
            // Necklaces swap the fifth slot for AttackMinMax, the same type as their guaranteed
            // base bonus, so rolling it stacks onto that base entry.
            TypeBonusCollier.Add(TypeBonus.AttackMinMax);

            //Carquois
            TypeBonusCarquois = new List<TypeBonus>();
            TypeBonusCarquois.Add(TypeBonus.Intel);
            TypeBonusCarquois.Add(TypeBonus.Force);
            TypeBonusCarquois.Add(TypeBonus.Dex);
            TypeBonusCarquois.Add(TypeBonus.Vie);
            // Quivers take HeadShot as the fifth type. A quiver already starts with a HeadShot
            // bonus, so drawing it again adds to that entry.
            TypeBonusCarquois.Add(TypeBonus.HeadShot);
        }

        /// <summary>
        /// Builds one drop at _position. A _level of 0 means the level comes from current progress:
        /// with FacteurDiff 2 and boss number 3 the centre is (2 - 1) * 4 + 3 = 7, and the draw
        /// gets bounds 6 and 8. At FacteurDiff 1 and boss 1 the lower bound is 0, and SetItemValue
        /// later raises a 0 to 1. After Load, the later steps read level, typeItem and
        /// specificTypeItem back from the item rather than from _level.
        /// </summary>
        public Item CreerItem(Microsoft.Xna.Framework.Point _position, NomZone _zone, int _level)
        {
            // The item comes from Monde.objectPool. Every later step appends to the listBonus and
            // info it arrives with.
            itemCourant = Monde.objectPool.GetItem();

            //si on a 0 en Niveau cela veut dire que l'item
            //doit être générer aléatoirement en fonction du boss courant et de la diff actuel
            if (_level == 0)
                _level = RandomGenerator.GetRandom((Monde.deployeurDeMonstre.FacteurDiff - 1) * 4 + Monde.deployeurDeMonstre.numeroBossCourant - 1, (Monde.deployeurDeMonstre.FacteurDiff - 1) * 4 + Monde.deployeurDeMonstre.numeroBossCourant + 1);

            // Load gets a random entry of listItemPossible plus the level and zone. The bounds 0
            // and Count are the index pattern used for every list draw in this class.
            itemCourant.Load(listItemPossible[RandomGenerator.GetRandom(0, listItemPossible.Count)], _level, _zone);

            //on lui donne sa nouvelle position.
            itemCourant.position = _position;
            // The position field and the rectangle's top-left corner move together. The layer
            // value below comes from the same Y: Y 48 gives 0.9999 and Y 148 gives 0.9899, so each
            // 100 pixels of Y takes 0.01 off.
            itemCourant.rectangle.Location = _position;

            //on calcul et attribu les Bonus et Valeurs de base
            SetItemValue();

            //on met l'etage d'affichage par rapport à sa position sur le sol
            //l'etage est par default à 1f, il faut donc mettre une valeur plus petite si l'item est plus haut que le joueur.
            itemCourant.ettageAffichage = 0.9999f - (_position.Y - 48)*0.0001f;
            // Order matters from here. SetPrixVente needs the level after SetItemValue's clamp and
            // the capped nbBonus. The text builders print prixVenteString, which exists only once
            // SetPrixVente has run.
            SetPrixVente();
            // Utils.isFrench is read at creation, so the info text is built once, in one language.
            if(Utils.isFrench)
                SetInfoItemFR();
            else
                SetInfoItemEn();


            // The returned reference is the one held in itemCourant, which the next CreerItem call
            // replaces.
            return itemCourant;
        }

        /// <summary>
        /// Appends the French tooltip to itemCourant.info in a fixed order: name, base stat line,
        /// one line per bonus, then value and level. Nothing here clears info; the lines go after
        /// whatever it already holds.
        /// </summary>
        private void SetInfoItemFR()
        {
            itemCourant.info.AppendLine(GetNomItemFR());

            // The base line follows the broad typeItem: weapons show a damage range, both armour
            // groups show their armour value, and Bijoux shows none.
            switch (itemCourant.typeItem)
            {
                case TypeItem.Arme:
                    // A quiver filed under Arme skips the damage line, because SetItemValue rolls
                    // no degatMin or degatMax for it. Its headshot chance appears among the
                    // bonuses instead.
                    if (itemCourant.specificTypeItem != SpecificTypeItem.Carquois)
                    {
                        // For damage 5 and 12 this builds "5 a 12.".
                        itemCourant.info.Append(Utils.GetStringChiffre(itemCourant.degatMin));
                        itemCourant.info.Append(" a ");
                        itemCourant.info.Append(Utils.GetStringChiffre(itemCourant.degatMax));
                        itemCourant.info.AppendLine(".");
                    }
                    break;
                // Both armour groups print the same armour line from itemCourant.armure.
                case TypeItem.ArmureSecondaire:
                    itemCourant.info.Append(Utils.GetStringChiffre(itemCourant.armure));
                    itemCourant.info.AppendLine(" d'armure.");
                    break;
                case TypeItem.ArmurePrincipale:
                    itemCourant.info.Append(Utils.GetStringChiffre(itemCourant.armure));
                    itemCourant.info.AppendLine(" d'armure.");
                    break;
                case TypeItem.Bijoux:
                    break;
            }

            // Walks listBonus in stored order. A necklace or quiver prints its guaranteed base
            // bonus first, then the rolled types in the order they first appeared. A merged
            // duplicate prints once with its summed value.
            for (intTest = 0; intTest < itemCourant.listBonus.Count; intTest++)
            {
                bonusTest = itemCourant.listBonus[intTest];
                
                switch (bonusTest.typeBonus)
                {
                    // AttackMinMax is the type of the necklace's base bonus and of its fifth table
                    // slot.
                    case TypeBonus.AttackMinMax:
                        itemCourant.info.Append("+");
                        itemCourant.info.Append(Utils.GetStringChiffre(bonusTest.value));
                        itemCourant.info.AppendLine(" aux degats.");
                        break;
                    case TypeBonus.Intel:
                        itemCourant.info.Append("+");
                        itemCourant.info.Append(Utils.GetStringChiffre(bonusTest.value));
                        itemCourant.info.AppendLine(" d'intelligence.");
                        break;
                    case TypeBonus.Force:
                        itemCourant.info.Append("+");
                        itemCourant.info.Append(Utils.GetStringChiffre(bonusTest.value));
                        itemCourant.info.AppendLine(" de force.");
                        break;
                    case TypeBonus.Dex:
                        itemCourant.info.Append("+");
                        itemCourant.info.Append(Utils.GetStringChiffre(bonusTest.value));
                        itemCourant.info.AppendLine(" de dexterite.");
                        break;
                    case TypeBonus.Armure:
                        itemCourant.info.Append("+");
                        itemCourant.info.Append(Utils.GetStringChiffre(bonusTest.value));
                        itemCourant.info.AppendLine(" d'armure.");
                        break;
                    case TypeBonus.Vie:
                        itemCourant.info.Append("+");
                        itemCourant.info.Append(Utils.GetStringChiffre(bonusTest.value));
                        itemCourant.info.AppendLine(" de vie.");
                        break;
                    // HeadShot prints as a percentage, so a value of 4 reads "+4% Coup a la
                    // tete.".
                    case TypeBonus.HeadShot:
                        itemCourant.info.Append("+");
                        itemCourant.info.Append(Utils.GetStringChiffre(bonusTest.value));
                        itemCourant.info.AppendLine("% Coup a la tete.");
                        break;
                    // AttackMin and AttackMax, which no bonus table contains, print nothing.
                    default:
                        break;
                }
            }

            // The footer prints the string prepared by SetPrixVente, and the level left on the
            // item after the clamp to at least 1.
            itemCourant.info.Append("Valeur : ");
            itemCourant.info.Append(itemCourant.prixVenteString);
            itemCourant.info.AppendLine("$.");
            itemCourant.info.Append("Level : ");
            itemCourant.info.Append(Utils.GetStringChiffre(itemCourant.level));
            itemCourant.info.AppendLine(".");
        }

        /// <summary>
        /// English twin of SetInfoItemFR, with the same order and cases and only the words changed.
        /// A new bonus type or item family has to be added to both.
        /// </summary>
        private void SetInfoItemEn()
        {
            itemCourant.info.AppendLine(GetNomItemEN());

            switch (itemCourant.typeItem)
            {
                case TypeItem.Arme:
                    if (itemCourant.specificTypeItem != SpecificTypeItem.Carquois)
                    {
                        // For damage 5 and 12 this builds "5 to 12.".
                        itemCourant.info.Append(Utils.GetStringChiffre(itemCourant.degatMin));
                        itemCourant.info.Append(" to ");
                        itemCourant.info.Append(Utils.GetStringChiffre(itemCourant.degatMax));
                        itemCourant.info.AppendLine(".");
                    }
                    break;
                case TypeItem.ArmureSecondaire:
                    itemCourant.info.Append(Utils.GetStringChiffre(itemCourant.armure));
                    itemCourant.info.AppendLine(" armor.");
                    break;
                case TypeItem.ArmurePrincipale:
                    itemCourant.info.Append(Utils.GetStringChiffre(itemCourant.armure));
                    itemCourant.info.AppendLine(" armor.");
                    break;
                case TypeItem.Bijoux:
                    break;
            }

            // As in the French builder, each entry of listBonus prints once in stored order,
            // indexed with the shared intTest field.
            for (intTest = 0; intTest < itemCourant.listBonus.Count; intTest++)
            {
                bonusTest = itemCourant.listBonus[intTest];

                switch (bonusTest.typeBonus)
                {
                    case TypeBonus.AttackMinMax:
                        itemCourant.info.Append("+");
                        itemCourant.info.Append(Utils.GetStringChiffre(bonusTest.value));
                        itemCourant.info.AppendLine(" of damage.");
                        break;
                    case TypeBonus.Intel:
                        itemCourant.info.Append("+");
                        itemCourant.info.Append(Utils.GetStringChiffre(bonusTest.value));
                        itemCourant.info.AppendLine(" at intelligence.");
                        break;
                    case TypeBonus.Force:
                        itemCourant.info.Append("+");
                        itemCourant.info.Append(Utils.GetStringChiffre(bonusTest.value));
                        itemCourant.info.AppendLine(" at strength.");
                        break;
                    case TypeBonus.Dex:
                        itemCourant.info.Append("+");
                        itemCourant.info.Append(Utils.GetStringChiffre(bonusTest.value));
                        itemCourant.info.AppendLine(" at dexterity.");
                        break;
                    case TypeBonus.Armure:
                        itemCourant.info.Append("+");
                        itemCourant.info.Append(Utils.GetStringChiffre(bonusTest.value));
                        itemCourant.info.AppendLine(" of armor.");
                        break;
                    case TypeBonus.Vie:
                        itemCourant.info.Append("+");
                        itemCourant.info.Append(Utils.GetStringChiffre(bonusTest.value));
                        itemCourant.info.AppendLine(" of vitality.");
                        break;
                    case TypeBonus.HeadShot:
                        itemCourant.info.Append("+");
                        itemCourant.info.Append(Utils.GetStringChiffre(bonusTest.value));
                        itemCourant.info.AppendLine("% Head Shot.");
                        break;
                    default:
                        break;
                }
            }

            // Same footer as the French version: the price string from SetPrixVente, then the
            // item's level.
            itemCourant.info.Append("Value : ");
            itemCourant.info.Append(itemCourant.prixVenteString);
            itemCourant.info.AppendLine("$.");
            itemCourant.info.Append("Level : ");
            itemCourant.info.Append(Utils.GetStringChiffre(itemCourant.level));
            itemCourant.info.AppendLine(".");
        }

        /// <summary>
        /// Maps each name to an English family word. The numbered variants of a family share one
        /// word, so Epee1 and Epee5 both read "Sword".
        /// </summary>
        private string GetNomItemEN()
        {
            switch (itemCourant.nomItem)
            {
                case NomItem.Epee1:
                    return "Sword";
                case NomItem.Epee2:
                    return "Sword";
                case NomItem.Epee3:
                    return "Sword";
                case NomItem.Epee4:
                    return "Sword";
                case NomItem.Epee5:
                    return "Sword";
                case NomItem.Arc1:
                    return "Bow";
                case NomItem.Arc2:
                    return "Bow";
                case NomItem.Arc3:
                    return "Bow";
                case NomItem.Arc4:
                    return "Bow";
                case NomItem.Arc5:
                    return "Bow";
                case NomItem.Batton1:
                    return "Staff";
                case NomItem.Batton2:
                    return "Staff";
                case NomItem.Batton3:
                    return "Staff";
                case NomItem.Batton4:
                    return "Staff";
                case NomItem.Batton5:
                    return "Staff";
                case NomItem.Carquois:
                    return "Quiver";
                case NomItem.Casque1:
                    return "Helmet";
                case NomItem.Casque2:
                    return "Helmet";
                case NomItem.Casque3:
                    return "Helmet";
                case NomItem.Casque4:
                    return "Helmet";
                case NomItem.Casque5:
                    return "Helmet";
                case NomItem.Casque6:
                    return "Helmet";
                case NomItem.Casque7:
                    return "Helmet";
                case NomItem.Casque8:
                    return "Helmet";
                case NomItem.Casque9:
                    return "Helmet";
                case NomItem.Casque10:
                    return "Helmet";
                case NomItem.Casque11:
                    return "Helmet";
                case NomItem.Casque12:
                    return "Helmet";
                case NomItem.Casque13:
                    return "Helmet";
                case NomItem.Casque14:
                    return "Helmet";
                case NomItem.Casque15:
                    return "Helmet";
                case NomItem.Casque16:
                    return "Helmet";
                case NomItem.Bouclier1:
                    return "Shield";
                case NomItem.Bouclier2:
                    return "Shield";
                case NomItem.Bouclier3:
                    return "Shield";
                case NomItem.Bouclier4:
                    return "Shield";
                case NomItem.Bouclier5:
                    return "Shield";
                case NomItem.Bouclier6:
                    return "Shield";
                case NomItem.Bouclier7:
                    return "Shield";
                case NomItem.Bouclier8:
                    return "Shield";
                case NomItem.Bouclier9:
                    return "Shield";
                case NomItem.Bouclier10:
                    return "Shield";
                case NomItem.ArmureTorse1:
                    return "Armor";
                case NomItem.ArmureTorse2:
                    return "Armor";
                case NomItem.ArmureTorse3:
                    return "Armor";
                case NomItem.ArmureTorse4:
                    return "Armor";
                case NomItem.ArmureTorse5:
                    return "Armor";
                case NomItem.ArmureTorse6:
                    return "Armor";
                case NomItem.ArmureTorse7:
                    return "Armor";
                case NomItem.ArmureTorse8:
                    return "Armor";
                case NomItem.ArmureTorse9:
                    return "Armor";
                case NomItem.ArmureTorse10:
                    return "Armor";
                case NomItem.Botte1:
                    return "Boot";
                case NomItem.Botte2:
                    return "Boot";
                case NomItem.Botte3:
                    return "Boot";
                case NomItem.Botte4:
                    return "Boot";
                case NomItem.Botte5:
                    return "Boot";
                case NomItem.Botte6:
                    return "Boot";
                case NomItem.Collier1:
                    return "Mage necklace";
                case NomItem.Collier2:
                    return "Mage necklace";
                case NomItem.Collier3:
                    return "Mage necklace";
            }

            // A name with no case above falls through to this placeholder, so a new drop-table
            // entry needs a case here and in GetNomItemFR.
            return "Non défini";
        }

        /// <summary>
        /// French counterpart of GetNomItemEN with the same set of cases. Here the boot cases
        /// return the numbered name itself.
        /// </summary>
        private string GetNomItemFR()
        {
            switch (itemCourant.nomItem)
            {
                case NomItem.Epee1:
                    return "Epee";
                case NomItem.Epee2:
                    return "Epee";
                case NomItem.Epee3:
                    return "Epee";
                case NomItem.Epee4:
                    return "Epee";
                case NomItem.Epee5:
                    return "Epee";
                case NomItem.Arc1:
                    return "Arc";
                case NomItem.Arc2:
                    return "Arc";
                case NomItem.Arc3:
                    return "Arc";
                case NomItem.Arc4:
                    return "Arc";
                case NomItem.Arc5:
                    return "Arc";
                case NomItem.Batton1:
                    return "Batton de Mage";
                case NomItem.Batton2:
                    return "Batton de Mage";
                case NomItem.Batton3:
                    return "Batton de Mage";
                case NomItem.Batton4:
                    return "Batton de Mage";
                case NomItem.Batton5:
                    return "Batton de Mage";
                case NomItem.Carquois:
                    return "Carquois";
                case NomItem.Casque1:
                    return "Casque";
                case NomItem.Casque2:
                    return "Casque";
                case NomItem.Casque3:
                    return "Casque";
                case NomItem.Casque4:
                    return "Casque";
                case NomItem.Casque5:
                    return "Casque";
                case NomItem.Casque6:
                    return "Casque";
                case NomItem.Casque7:
                    return "Casque";
                case NomItem.Casque8:
                    return "Casque";
                case NomItem.Casque9:
                    return "Casque";
                case NomItem.Casque10:
                    return "Casque";
                case NomItem.Casque11:
                    return "Casque";
                case NomItem.Casque12:
                    return "Casque";
                case NomItem.Casque13:
                    return "Casque";
                case NomItem.Casque14:
                    return "Casque";
                case NomItem.Casque15:
                    return "Casque";
                case NomItem.Casque16:
                    return "Casque";
                case NomItem.Bouclier1:
                    return "Bouclier";
                case NomItem.Bouclier2:
                    return "Bouclier";
                case NomItem.Bouclier3:
                    return "Bouclier";
                case NomItem.Bouclier4:
                    return "Bouclier";
                case NomItem.Bouclier5:
                    return "Bouclier";
                case NomItem.Bouclier6:
                    return "Bouclier";
                case NomItem.Bouclier7:
                    return "Bouclier";
                case NomItem.Bouclier8:
                    return "Bouclier";
                case NomItem.Bouclier9:
                    return "Bouclier";
                case NomItem.Bouclier10:
                    return "Bouclier";
                case NomItem.ArmureTorse1:
                    return "Armure";
                case NomItem.ArmureTorse2:
                    return "Armure";
                case NomItem.ArmureTorse3:
                    return "Armure";
                case NomItem.ArmureTorse4:
                    return "Armure";
                case NomItem.ArmureTorse5:
                    return "Armure";
                case NomItem.ArmureTorse6:
                    return "Armure";
                case NomItem.ArmureTorse7:
                    return "Armure";
                case NomItem.ArmureTorse8:
                    return "Armure";
                case NomItem.ArmureTorse9:
                    return "Armure";
                case NomItem.ArmureTorse10:
                    return "Armure";
                case NomItem.Botte1:
                    return "Botte1";
                case NomItem.Botte2:
                    return "Botte2";
                case NomItem.Botte3:
                    return "Botte3";
                case NomItem.Botte4:
                    return "Botte4";
                case NomItem.Botte5:
                    return "Botte5";
                case NomItem.Botte6:
                    return "Botte6";
                case NomItem.Collier1:
                    return "Collier de mage";
                case NomItem.Collier2:
                    return "Collier de mage";
                case NomItem.Collier3:
                    return "Collier de mage";
            }

            // Same fallback as the English version for a name without a case.
            return "Non défini";
        }

        /// <summary>
        /// Prices the item from its level and the capped nbBonus field. Example at level 4 with
        /// nbBonus 2: the base draw gets bounds 100 and 200, and each bonus adds a draw with bounds
        /// 200 and 400, so the total lands near 500 to 1000. The loop counts nbBonus, not
        /// listBonus, so merged draws and the base bonus of necklaces and quivers don't change the
        /// number of additions.
        /// </summary>
        private void SetPrixVente()
        {
            itemCourant.prixVente = RandomGenerator.GetRandom(25 * itemCourant.level, 50 * itemCourant.level);

            for (intTest = 0; intTest < nbBonus; intTest++)
            {
                itemCourant.prixVente += RandomGenerator.GetRandom(itemCourant.level*50, itemCourant.level*100);
            }

            // The formatted string is stored on the item, and both text builders print this stored
            // figure.
            itemCourant.prixVenteString = Utils.GetStringChiffre(itemCourant.prixVente);
        }

        /// <summary>
        /// Fills in the item's numbers. After the level clamp and the capped bonus count, it
        /// branches on the specific type. Swords, bows and staffs roll damage; helmets, chest
        /// armour, boots and shields roll armour; necklaces and quivers get a guaranteed base
        /// bonus. Each then runs nbBonus draws: pick a type from the family table, roll a
        /// level-scaled value, divide by the draw's position, floor at 1, then merge into an
        /// existing bonus of that type or append to listBonus.
        /// </summary>
        private void SetItemValue()
        {
            //Valeur Min et la Base Level est de 1
            if (itemCourant.level < 1)
                itemCourant.level = 1;

            // The cap below compares against the clamped level, so the clamp must come first. A
            // level-1 item keeps at most one bonus draw.
            GenererNbBonus();
            //on enleve des bonus si le level de l'item est trop petit par rapport au nb de bonus généré précedemment.
            if (nbBonus > itemCourant.level)
                nbBonus = itemCourant.level;

            // Example: a roll of 6 bonuses on a level-2 item is cut to 2. The item's count starts
            // at this capped value and rises again for each new type appended below, so
            // itemCourant.nbBonus and the nbBonus field can differ afterwards.
            itemCourant.nbBonus = nbBonus;

            //On déterminer les Valeurs de base
            switch (itemCourant.specificTypeItem)
            {
                // Sword, bow and staff share one recipe: damage rolled from the level, then bonus
                // draws from TypeBonusArme. Their ranges are identical in all three cases, so a
                // change meant for all weapons has to be made three times.
                case SpecificTypeItem.Eppee:
                    // Example at level 3: degatMin gets bounds 3 and 10, degatMax gets bounds 6
                    // and 16. The index draws GetRandom(0, Count) only stay inside a list if the
                    // upper bound is one past the last allowed value, and the +1 here follows that
                    // pattern.
                    itemCourant.degatMin = RandomGenerator.GetRandom(itemCourant.level, 3 * itemCourant.level + 1);
                    itemCourant.degatMax = RandomGenerator.GetRandom(2 * itemCourant.level, 5 * itemCourant.level + 1);

                    // The two ranges overlap, so the rolls can cross. With degatMin 9 and degatMax
                    // 8 this sets degatMax to 10, keeping max strictly above min.
                    if (itemCourant.degatMax <= itemCourant.degatMin)
                        itemCourant.degatMax = itemCourant.degatMin + 1;

                    //On rajoute les bonus
                    for (intTest = 1; intTest <= nbBonus; intTest++)
                    {
                        // Reset on every draw; otherwise one merge would stop all later draws from
                        // being appended.
                        dejaPresent = false;
                        // Each draw takes a fresh Bonus from the pool. Every type TypeBonusArme
                        // can yield has a case that sets value, so no pooled value is left on this
                        // path.
                        bonusTest = Monde.objectPool.GetBonus();
                        // Nothing stops the same type from coming up again; the merge step below
                        // handles repeats.
                        bonusTest.typeBonus = TypeBonusArme[RandomGenerator.GetRandom(0, TypeBonusArme.Count)];
                        // AttackMin, AttackMax and Armure are not in TypeBonusArme, so their empty
                        // cases are not reached here.
                        switch (bonusTest.typeBonus)
                        {
                            case TypeBonus.AttackMin:
                                break;
                            case TypeBonus.AttackMax:
                                break;
                            case TypeBonus.Intel:
                                // Weapon stat bonuses: at level 3 the bounds are 6 and 13, before
                                // the position divisor.
                                bonusTest.value = RandomGenerator.GetRandom(2 * itemCourant.level, 4 * itemCourant.level + 1);
                                break;
                            case TypeBonus.Force:
                                bonusTest.value = RandomGenerator.GetRandom(2 * itemCourant.level, 4 * itemCourant.level + 1);
                                break;
                            case TypeBonus.Dex:
                                bonusTest.value = RandomGenerator.GetRandom(2 * itemCourant.level, 4 * itemCourant.level + 1);
                                break;
                            case TypeBonus.Armure:
                                break;
                            case TypeBonus.Vie:
                                // Vie has a lower floor than the three stats: bounds level and 3 ×
                                // level + 1, e.g. 4 and 13 at level 4.
                                bonusTest.value = RandomGenerator.GetRandom(itemCourant.level, 3 * itemCourant.level + 1);
                                break;
                            case TypeBonus.HeadShot:
                                    //si le level de l'item est compris entre 1 et 2
                                if (itemCourant.level <= 2)
                                {
                                    // Headshot chance scales by level tier rather than by a
                                    // formula: bounds 1 and 5 up to level 2, 1 and 8 up to level
                                    // 5, 1 and 12 above that.
                                    bonusTest.value = RandomGenerator.GetRandom(1, 5);
                                }//si le level de l'item est compris entre 3 et 5
                                else if (itemCourant.level <= 5)
                                {
                                    bonusTest.value = RandomGenerator.GetRandom(1, 8);
                                }
                                else
                                {
                                    bonusTest.value = RandomGenerator.GetRandom(1, 12);
                                }
                                break;
                        }

                        // Later draws are weaker, because the draw at position intTest is divided
                        // by that position. At level 5, a Force roll of 15 on the third draw
                        // becomes 15 / 3 = 5.
                        bonusTest.value = bonusTest.value / intTest;

                        // A small roll divided by a large position drops below 1, e.g. a HeadShot
                        // roll of 1 on the second draw. Raising it to 1 means no bonus ends at
                        // zero.
                        if (bonusTest.value < 1)
                            bonusTest.value = 1;

                        //On parcours notre liste da Bonus actuel pour vérifier qu'on ne restack pas les memes bonus qu'un
                        //bonus "deja présent"
                        for (intTest2 = 0; intTest2 < itemCourant.listBonus.Count; intTest2++)
                        {
                            // Because of this merge, a draw never appends a type already present
                            // in listBonus, so the first match found is the one to add to.
                            if (itemCourant.listBonus[intTest2].typeBonus == bonusTest.typeBonus)
                            {
                                dejaPresent = true;
                                // Example: Force 12 on the first draw, then Force again on the
                                // second with a roll of 10, giving 10 / 2 = 5. The existing entry
                                // becomes 17 and the list keeps a single Force line.
                                itemCourant.listBonus[intTest2].value += bonusTest.value;
                                break;
                            }
                        }

                        //Si le bonus n'a pas déjà été ajouter, il faut l'ajouter à notre itemCourant.
                        if (!dejaPresent)
                        {
                            // Only a new type raises the count; a merged draw raises the existing
                            // value but leaves itemCourant.nbBonus unchanged.
                            itemCourant.nbBonus += 1;
                            itemCourant.listBonus.Add(bonusTest);
                        }
                    }
                    break;
                // Bow: same damage ranges, table and bonus ranges as the sword case above.
                case SpecificTypeItem.Arc:
                    itemCourant.degatMin = RandomGenerator.GetRandom(itemCourant.level, 3 * itemCourant.level + 1);
                    itemCourant.degatMax = RandomGenerator.GetRandom(2 * itemCourant.level, 5 * itemCourant.level + 1);

                    if (itemCourant.degatMax <= itemCourant.degatMin)
                        itemCourant.degatMax = itemCourant.degatMin + 1;

                    //On rajoute les bonus
                    for (intTest = 1; intTest <= nbBonus; intTest++)
                    {
                        dejaPresent = false;
                        bonusTest = Monde.objectPool.GetBonus();
                        bonusTest.typeBonus = TypeBonusArme[RandomGenerator.GetRandom(0, TypeBonusArme.Count)];
                        switch (bonusTest.typeBonus)
                        {
                            case TypeBonus.AttackMin:
                                break;
                            case TypeBonus.AttackMax:
                                break;
                            case TypeBonus.Intel:
                                bonusTest.value = RandomGenerator.GetRandom(2 * itemCourant.level, 4 * itemCourant.level + 1);
                                break;
                            case TypeBonus.Force:
                                bonusTest.value = RandomGenerator.GetRandom(2 * itemCourant.level, 4 * itemCourant.level + 1);
                                break;
                            case TypeBonus.Dex:
                                bonusTest.value = RandomGenerator.GetRandom(2 * itemCourant.level, 4 * itemCourant.level + 1);
                                break;
                            case TypeBonus.Armure:
                                break;
                            case TypeBonus.Vie:
                                bonusTest.value = RandomGenerator.GetRandom(itemCourant.level, 3 * itemCourant.level + 1);
                                break;
                            case TypeBonus.HeadShot:
                                //si le level de l'item est compris entre 1 et 2
                                if (itemCourant.level <= 2)
                                {
                                    bonusTest.value = RandomGenerator.GetRandom(1, 5);
                                }//si le level de l'item est compris entre 3 et 5
                                else if (itemCourant.level <= 5)
                                {
                                    bonusTest.value = RandomGenerator.GetRandom(1, 8);
                                }
                                else
                                {
                                    bonusTest.value = RandomGenerator.GetRandom(1, 12);
                                }
                                break;
                        }

                        bonusTest.value = bonusTest.value / intTest;

                        if (bonusTest.value < 1)
                            bonusTest.value = 1;

                        //On parcours notre liste da Bonus actuel pour vérifier qu'on ne restack pas les memes bonus qu'un
                        //bonus "deja présent"
                        for (intTest2 = 0; intTest2 < itemCourant.listBonus.Count; intTest2++)
                        {
                            if (itemCourant.listBonus[intTest2].typeBonus == bonusTest.typeBonus)
                            {
                                dejaPresent = true;
                                itemCourant.listBonus[intTest2].value += bonusTest.value;
                                break;
                            }
                        }

                        //Si le bonus n'a pas déjà été ajouter, il faut l'ajouter à notre itemCourant.
                        if (!dejaPresent)
                        {
                            itemCourant.nbBonus += 1;
                            itemCourant.listBonus.Add(bonusTest);
                        }
                    }
                    break;
                // Staff: identical to the sword case as well, HeadShot tiers included.
                case SpecificTypeItem.Batton:
                    itemCourant.degatMin = RandomGenerator.GetRandom(itemCourant.level, 3 * itemCourant.level + 1);
                    itemCourant.degatMax = RandomGenerator.GetRandom(2 * itemCourant.level, 5 * itemCourant.level + 1);

                    if (itemCourant.degatMax <= itemCourant.degatMin)
                        itemCourant.degatMax = itemCourant.degatMin + 1;

                    //On rajoute les bonus
                    for (intTest = 1; intTest <= nbBonus; intTest++)
                    {
                        dejaPresent = false;
                        bonusTest = Monde.objectPool.GetBonus();
                        bonusTest.typeBonus = TypeBonusArme[RandomGenerator.GetRandom(0, TypeBonusArme.Count)];
                        switch (bonusTest.typeBonus)
                        {
                            case TypeBonus.AttackMin:
                                break;
                            case TypeBonus.AttackMax:
                                break;
                            case TypeBonus.Intel:
                                bonusTest.value = RandomGenerator.GetRandom(2 * itemCourant.level, 4 * itemCourant.level + 1);
                                break;
                            case TypeBonus.Force:
                                bonusTest.value = RandomGenerator.GetRandom(2 * itemCourant.level, 4 * itemCourant.level + 1);
                                break;
                            case TypeBonus.Dex:
                                bonusTest.value = RandomGenerator.GetRandom(2 * itemCourant.level, 4 * itemCourant.level + 1);
                                break;
                            case TypeBonus.Armure:
                                break;
                            case TypeBonus.Vie:
                                bonusTest.value = RandomGenerator.GetRandom(itemCourant.level, 3 * itemCourant.level + 1);
                                break;
                            case TypeBonus.HeadShot:
                                //si le level de l'item est compris entre 1 et 2
                                if (itemCourant.level <= 2)
                                {
                                    bonusTest.value = RandomGenerator.GetRandom(1, 5);
                                }//si le level de l'item est compris entre 3 et 5
                                else if (itemCourant.level <= 5)
                                {
                                    bonusTest.value = RandomGenerator.GetRandom(1, 8);
                                }
                                else
                                {
                                    bonusTest.value = RandomGenerator.GetRandom(1, 12);
                                }
                                break;
                        }

                        bonusTest.value = bonusTest.value / intTest;

                        if (bonusTest.value < 1)
                            bonusTest.value = 1;

                        //On parcours notre liste da Bonus actuel pour vérifier qu'on ne restack pas les memes bonus qu'un
                        //bonus "deja présent"
                        for (intTest2 = 0; intTest2 < itemCourant.listBonus.Count; intTest2++)
                        {
                            if (itemCourant.listBonus[intTest2].typeBonus == bonusTest.typeBonus)
                            {
                                dejaPresent = true;
                                itemCourant.listBonus[intTest2].value += bonusTest.value;
                                break;
                            }
                        }

                        //Si le bonus n'a pas déjà été ajouter, il faut l'ajouter à notre itemCourant.
                        if (!dejaPresent)
                        {
                            itemCourant.nbBonus += 1;
                            itemCourant.listBonus.Add(bonusTest);
                        }
                    }
                    break;
                // Helmet: armour instead of damage, and bonuses from TypeBonusCasque with narrower
                // stat ranges than weapons.
                case SpecificTypeItem.Casque:
                    // At level 4 the base armour bounds are 12 and 21.
                    itemCourant.armure = RandomGenerator.GetRandom(3 * itemCourant.level, 5 * itemCourant.level + 1);

                    //On rajoute les bonus
                    for (intTest = 1; intTest <= nbBonus; intTest++)
                    {
                        dejaPresent = false;
                        bonusTest = Monde.objectPool.GetBonus();
                        // The index range comes from TypeBonusArme.Count. Both lists hold five
                        // entries, so any index drawn falls inside TypeBonusCasque.
                        bonusTest.typeBonus = TypeBonusCasque[RandomGenerator.GetRandom(0, TypeBonusArme.Count)];
                        switch (bonusTest.typeBonus)
                        {
                            case TypeBonus.AttackMin:
                                break;
                            case TypeBonus.AttackMax:
                                break;
                            case TypeBonus.Intel:
                                // On helmets, the three stats and the Armure bonus share bounds 2
                                // × level and 3 × level + 1, e.g. 6 and 10 at level 3.
                                bonusTest.value = RandomGenerator.GetRandom(2 * itemCourant.level, 3 * itemCourant.level + 1);
                                break;
                            case TypeBonus.Force:
                                bonusTest.value = RandomGenerator.GetRandom(2 * itemCourant.level, 3 * itemCourant.level + 1);
                                break;
                            case TypeBonus.Dex:
                                bonusTest.value = RandomGenerator.GetRandom(2 * itemCourant.level, 3 * itemCourant.level + 1);
                                break;
                            case TypeBonus.Armure:
                                bonusTest.value = RandomGenerator.GetRandom(2 * itemCourant.level, 3 * itemCourant.level + 1);
                                break;
                            case TypeBonus.Vie:
                                bonusTest.value = RandomGenerator.GetRandom(itemCourant.level, 3 * itemCourant.level + 1);
                                break;
                            // HeadShot is not in TypeBonusCasque, so this empty case is not
                            // reached. Value is set for each type the helmet table can yield.
                            case TypeBonus.HeadShot:
                                break;
                        }

                        bonusTest.value = bonusTest.value / intTest;

                        if (bonusTest.value < 1)
                            bonusTest.value = 1;

                        //On parcours notre liste da Bonus actuel pour vérifier qu'on ne restack pas les memes bonus qu'un
                        //bonus "deja présent"
                        for (intTest2 = 0; intTest2 < itemCourant.listBonus.Count; intTest2++)
                        {
                            if (itemCourant.listBonus[intTest2].typeBonus == bonusTest.typeBonus)
                            {
                                dejaPresent = true;
                                itemCourant.listBonus[intTest2].value += bonusTest.value;
                                break;
                            }
                        }

                        //Si le bonus n'a pas déjà été ajouter, il faut l'ajouter à notre itemCourant.
                        if (!dejaPresent)
                        {
                            itemCourant.nbBonus += 1;
                            itemCourant.listBonus.Add(bonusTest);
                        }
                    }
                    break;
                // Chest armour: base armour second only to shields, and stat bonuses with a floor
                // of 3 × level.
                case SpecificTypeItem.ArmureTorse:
                    // At level 2 the armour bounds are 8 and 13.
                    itemCourant.armure = RandomGenerator.GetRandom(4 * itemCourant.level, 6 * itemCourant.level + 1);

                    //On rajoute les bonus
                    for (intTest = 1; intTest <= nbBonus; intTest++)
                    {
                        dejaPresent = false;
                        bonusTest = Monde.objectPool.GetBonus();
                        // As with helmets, the index range comes from TypeBonusArme.Count, which
                        // matches the five entries of TypeBonusArmure.
                        bonusTest.typeBonus = TypeBonusArmure[RandomGenerator.GetRandom(0, TypeBonusArme.Count)];
                        switch (bonusTest.typeBonus)
                        {
                            case TypeBonus.AttackMin:
                                break;
                            case TypeBonus.AttackMax:
                                break;
                            case TypeBonus.Intel:
                                bonusTest.value = RandomGenerator.GetRandom(3 * itemCourant.level, 4 * itemCourant.level + 1);
                                break;
                            case TypeBonus.Force:
                                bonusTest.value = RandomGenerator.GetRandom(3 * itemCourant.level, 4 * itemCourant.level + 1);
                                break;
                            case TypeBonus.Dex:
                                bonusTest.value = RandomGenerator.GetRandom(3 * itemCourant.level, 4 * itemCourant.level + 1);
                                break;
                            case TypeBonus.Armure:
                                bonusTest.value = RandomGenerator.GetRandom(3 * itemCourant.level, 4 * itemCourant.level + 1);
                                break;
                            case TypeBonus.Vie:
                                // Vie on chest armour spans level to 5 × level + 1, e.g. bounds 3
                                // and 16 at level 3.
                                bonusTest.value = RandomGenerator.GetRandom(itemCourant.level, 5 * itemCourant.level + 1);
                                break;
                            case TypeBonus.HeadShot:
                                break;
                        }

                        bonusTest.value = bonusTest.value / intTest;

                        if (bonusTest.value < 1)
                            bonusTest.value = 1;

                        //On parcours notre liste da Bonus actuel pour vérifier qu'on ne restack pas les memes bonus qu'un
                        //bonus "deja présent"
                        for (intTest2 = 0; intTest2 < itemCourant.listBonus.Count; intTest2++)
                        {
                            if (itemCourant.listBonus[intTest2].typeBonus == bonusTest.typeBonus)
                            {
                                dejaPresent = true;
                                itemCourant.listBonus[intTest2].value += bonusTest.value;
                                break;
                            }
                        }

                        //Si le bonus n'a pas déjà été ajouter, il faut l'ajouter à notre itemCourant.
                        if (!dejaPresent)
                        {
                            itemCourant.nbBonus += 1;
                            itemCourant.listBonus.Add(bonusTest);
                        }
                    }
                    break;
                // A ring gets no base stat and no bonus draws, yet the capped nbBonus was already
                // stored above and SetPrixVente still prices with it.
                case SpecificTypeItem.Anneau:
                    break;
                // Necklace: no armour or damage. A guaranteed AttackMinMax bonus goes in before
                // the rolled ones, which draw from TypeBonusCollier using that list's own Count.
                case SpecificTypeItem.Collier:
                    // Created with new rather than taken from the pool, unlike the other bonuses
                    // in this method; the next line replaces its value. At level 3 the value
                    // bounds are 3 and 7.
                    bonusTest = new Bonus(TypeBonus.AttackMinMax, 0);
                    bonusTest.value = RandomGenerator.GetRandom(itemCourant.level, 2 * itemCourant.level + 1);
                    // This colour marks the base bonus; the rolled bonuses below don't set couleur
                    // in this method.
                    bonusTest.couleur = Microsoft.Xna.Framework.Color.Black;
                    itemCourant.listBonus.Add(bonusTest);


                    //On rajoute les bonus
                    for (intTest = 1; intTest <= nbBonus; intTest++)
                    {
                        dejaPresent = false;
                        bonusTest = Monde.objectPool.GetBonus();
                        bonusTest.typeBonus = TypeBonusCollier[RandomGenerator.GetRandom(0, TypeBonusCollier.Count)];
                        switch (bonusTest.typeBonus)
                        {
                            case TypeBonus.AttackMin:
                                break;
                            case TypeBonus.AttackMax:
                                break;
                            case TypeBonus.Intel:
                                bonusTest.value = RandomGenerator.GetRandom(itemCourant.level, 3 * itemCourant.level + 1);
                                break;
                            case TypeBonus.Force:
                                bonusTest.value = RandomGenerator.GetRandom(itemCourant.level, 3 * itemCourant.level + 1);
                                break;
                            case TypeBonus.Dex:
                                bonusTest.value = RandomGenerator.GetRandom(itemCourant.level, 3 * itemCourant.level + 1);
                                break;
                            case TypeBonus.Armure:
                                break;
                            case TypeBonus.Vie:
                                bonusTest.value = RandomGenerator.GetRandom(itemCourant.level, 5 * itemCourant.level + 1);
                                break;
                            // An AttackMinMax draw finds the base bonus in listBonus and adds to
                            // it. At level 2 a first-position roll of 5 raises a base of 3 to 8.
                            case TypeBonus.AttackMinMax:
                                bonusTest.value = RandomGenerator.GetRandom(itemCourant.level, 3 * itemCourant.level + 1);
                                break;
                                
                        }

                        bonusTest.value = bonusTest.value / intTest;

                        if (bonusTest.value < 1)
                            bonusTest.value = 1;

                        //On parcours notre liste da Bonus actuel pour vérifier qu'on ne restack pas les memes bonus qu'un
                        //bonus "deja présent"
                        for (intTest2 = 0; intTest2 < itemCourant.listBonus.Count; intTest2++)
                        {
                            if (itemCourant.listBonus[intTest2].typeBonus == bonusTest.typeBonus)
                            {
                                dejaPresent = true;
                                itemCourant.listBonus[intTest2].value += bonusTest.value;
                                break;
                            }
                        }

                        //Si le bonus n'a pas déjà été ajouter, il faut l'ajouter à notre itemCourant.
                        if (!dejaPresent)
                        {
                            itemCourant.nbBonus += 1;
                            itemCourant.listBonus.Add(bonusTest);
                        }
                    }
                    break;
                // Boots: the lowest base armour, and bonus draws from TypeBonusBotte.
                case SpecificTypeItem.Botte:
                    // At level 5 the armour bounds are 10 and 21.
                    itemCourant.armure = RandomGenerator.GetRandom(2 * itemCourant.level, 4 * itemCourant.level + 1);

                    //On rajoute les bonus
                    for (intTest = 1; intTest <= nbBonus; intTest++)
                    {
                        dejaPresent = false;
                        bonusTest = Monde.objectPool.GetBonus();
                        // The index range again comes from TypeBonusArme.Count, which matches the
                        // five entries of TypeBonusBotte.
                        bonusTest.typeBonus = TypeBonusBotte[RandomGenerator.GetRandom(0, TypeBonusArme.Count)];
                        switch (bonusTest.typeBonus)
                        {
                            case TypeBonus.AttackMin:
                                break;
                            case TypeBonus.AttackMax:
                                break;
                            case TypeBonus.Intel:
                                bonusTest.value = RandomGenerator.GetRandom(2 * itemCourant.level, 3 * itemCourant.level + 1);
                                break;
                            case TypeBonus.Force:
                                bonusTest.value = RandomGenerator.GetRandom(2 * itemCourant.level, 3 * itemCourant.level + 1);
                                break;
                            case TypeBonus.Dex:
                                bonusTest.value = RandomGenerator.GetRandom(2 * itemCourant.level, 3 * itemCourant.level + 1);
                                break;
                            case TypeBonus.Armure:
                                bonusTest.value = RandomGenerator.GetRandom(2 * itemCourant.level, 3 * itemCourant.level + 1);
                                break;
                            case TypeBonus.Vie:
                                // Vie on boots spans level to 6 × level + 1, wider than on helmets
                                // or chest armour.
                                bonusTest.value = RandomGenerator.GetRandom(itemCourant.level, 6 * itemCourant.level + 1);
                                break;
                            case TypeBonus.HeadShot:
                                break;
                        }

                        bonusTest.value = bonusTest.value / intTest;

                        if (bonusTest.value < 1)
                            bonusTest.value = 1;

                        //On parcours notre liste da Bonus actuel pour vérifier qu'on ne restack pas les memes bonus qu'un
                        //bonus "deja présent"
                        for (intTest2 = 0; intTest2 < itemCourant.listBonus.Count; intTest2++)
                        {
                            if (itemCourant.listBonus[intTest2].typeBonus == bonusTest.typeBonus)
                            {
                                dejaPresent = true;
                                itemCourant.listBonus[intTest2].value += bonusTest.value;
                                break;
                            }
                        }

                        //Si le bonus n'a pas déjà été ajouter, il faut l'ajouter à notre itemCourant.
                        if (!dejaPresent)
                        {
                            itemCourant.nbBonus += 1;
                            itemCourant.listBonus.Add(bonusTest);
                        }
                    }
                    break;
                // Quiver: no damage roll, so no damage line is printed for it. A guaranteed
                // HeadShot bonus comes first, then draws from TypeBonusCarquois.
                case SpecificTypeItem.Carquois:
                    bonusTest = Monde.objectPool.GetBonus();
                    bonusTest.typeBonus = TypeBonus.HeadShot;
                    //si le level de l'item est compris entre 1 et 2
                    if (itemCourant.level <= 2)
                    {
                        // The base headshot tiers are lower than the rolled ones: bounds 1 and 4,
                        // 1 and 5, then 1 and 8, against 1 and 5, 1 and 8, then 1 and 12 in the
                        // draws below.
                        bonusTest.value = RandomGenerator.GetRandom(1, 4);
                    }//si le level de l'item est compris entre 3 et 5
                    else if (itemCourant.level <= 5)
                    {
                        bonusTest.value = RandomGenerator.GetRandom(1, 5);
                    }//tt les autres levels
                    else
                    {
                        bonusTest.value = RandomGenerator.GetRandom(1, 8);
                    }
                    // Same colour marker as the necklace's base bonus.
                    bonusTest.couleur = Microsoft.Xna.Framework.Color.Black;
                    itemCourant.listBonus.Add(bonusTest);

                    //On rajoute les bonus
                    for (intTest = 1; intTest <= nbBonus; intTest++)
                    {
                        dejaPresent = false;
                        bonusTest = Monde.objectPool.GetBonus();
                        // Uses the quiver table's own Count, five entries.
                        bonusTest.typeBonus = TypeBonusCarquois[RandomGenerator.GetRandom(0, TypeBonusCarquois.Count)];
                        switch (bonusTest.typeBonus)
                        {
                            case TypeBonus.AttackMin:
                                break;
                            case TypeBonus.AttackMax:
                                break;
                            case TypeBonus.Intel:
                                bonusTest.value = RandomGenerator.GetRandom(itemCourant.level, 3 * itemCourant.level + 1);
                                break;
                            case TypeBonus.Force:
                                bonusTest.value = RandomGenerator.GetRandom(itemCourant.level, 3 * itemCourant.level + 1);
                                break;
                            case TypeBonus.Dex:
                                bonusTest.value = RandomGenerator.GetRandom(itemCourant.level, 3 * itemCourant.level + 1);
                                break;
                            case TypeBonus.Armure:
                                break;
                            case TypeBonus.Vie:
                                bonusTest.value = RandomGenerator.GetRandom(itemCourant.level, 5 * itemCourant.level + 1);
                                break;
                            // A HeadShot draw merges into the base entry. A base of 3 plus a
                            // second-position roll of 6 gives 3 + 6 / 2 = 6.
                            case TypeBonus.HeadShot:
                                //si le level de l'item est compris entre 1 et 2
                                if (itemCourant.level <= 2)
                                {
                                    bonusTest.value = RandomGenerator.GetRandom(1, 5);
                                }//si le level de l'item est compris entre 3 et 5
                                else if (itemCourant.level <= 5)
                                {
                                    bonusTest.value = RandomGenerator.GetRandom(1, 8);
                                }
                                else
                                {
                                    bonusTest.value = RandomGenerator.GetRandom(1, 12);
                                }
                                break;
                        }

                        bonusTest.value = bonusTest.value / intTest;

                        if (bonusTest.value < 1)
                            bonusTest.value = 1;

                        //On parcours notre liste da Bonus actuel pour vérifier qu'on ne restack pas les memes bonus qu'un
                        //bonus "deja présent"
                        for (intTest2 = 0; intTest2 < itemCourant.listBonus.Count; intTest2++)
                        {
                            if (itemCourant.listBonus[intTest2].typeBonus == bonusTest.typeBonus)
                            {
                                dejaPresent = true;
                                itemCourant.listBonus[intTest2].value += bonusTest.value;
                                break;
                            }
                        }

                        //Si le bonus n'a pas déjà été ajouter, il faut l'ajouter à notre itemCourant.
                        if (!dejaPresent)
                        {
                            itemCourant.nbBonus += 1;
                            itemCourant.listBonus.Add(bonusTest);
                        }
                    }
                    break;
                // Shield: the highest base armour of all families, and bonuses from
                // TypeBonusBouclier.
                case SpecificTypeItem.Bouclier:
                    // At level 3 the armour bounds are 15 and 25.
                    itemCourant.armure = RandomGenerator.GetRandom(5 * itemCourant.level, 8 * itemCourant.level + 1);

                    //On rajoute les bonus
                    for (intTest = 1; intTest <= nbBonus; intTest++)
                    {
                        dejaPresent = false;
                        bonusTest = Monde.objectPool.GetBonus();
                        // As with the other armour pieces, the index range comes from
                        // TypeBonusArme.Count, which matches the five entries of
                        // TypeBonusBouclier.
                        bonusTest.typeBonus = TypeBonusBouclier[RandomGenerator.GetRandom(0, TypeBonusArme.Count)];
                        switch (bonusTest.typeBonus)
                        {
                            case TypeBonus.AttackMin:
                                break;
                            case TypeBonus.AttackMax:
                                break;
                            case TypeBonus.Intel:
                                bonusTest.value = RandomGenerator.GetRandom(itemCourant.level, 3 * itemCourant.level + 1);
                                break;
                            case TypeBonus.Force:
                                bonusTest.value = RandomGenerator.GetRandom(itemCourant.level, 3 * itemCourant.level + 1);
                                break;
                            case TypeBonus.Dex:
                                bonusTest.value = RandomGenerator.GetRandom(itemCourant.level, 3 * itemCourant.level + 1);
                                break;
                            case TypeBonus.Armure:
                                bonusTest.value = RandomGenerator.GetRandom(itemCourant.level, 3 * itemCourant.level + 1);
                                break;
                            case TypeBonus.Vie:
                                // Shields give the largest Vie range: bounds 2 × level and 7 ×
                                // level + 1, e.g. 8 and 29 at level 4.
                                bonusTest.value = RandomGenerator.GetRandom(2 * itemCourant.level, 7 * itemCourant.level + 1);
                                break;
                            case TypeBonus.HeadShot:
                                break;
                        }

                        bonusTest.value = bonusTest.value / intTest;

                        if (bonusTest.value < 1)
                            bonusTest.value = 1;

                        //On parcours notre liste da Bonus actuel pour vérifier qu'on ne restack pas les memes bonus qu'un
                        //bonus "deja présent"
                        for (intTest2 = 0; intTest2 < itemCourant.listBonus.Count; intTest2++)
                        {
                            if (itemCourant.listBonus[intTest2].typeBonus == bonusTest.typeBonus)
                            {
                                dejaPresent = true;
                                itemCourant.listBonus[intTest2].value += bonusTest.value;
                                break;
                            }
                        }

                        //Si le bonus n'a pas déjà été ajouter, il faut l'ajouter à notre itemCourant.
                        if (!dejaPresent)
                        {
                            itemCourant.nbBonus += 1;
                            itemCourant.listBonus.Add(bonusTest);
                        }
                    }
                    break;

            }

        }

        /// <summary>
        /// Rolls how many bonus draws the item gets, before the level cap in SetItemValue. The
        /// count lands in nbBonus, and the percentage roll is left behind in intTest.
        /// </summary>
        private void GenererNbBonus()
        {
            // Each test is strict, so exactly 90 gives 6 and exactly 40 gives 1. A roll of 72
            // fails > 79 and passes > 69, giving 4.
            intTest = RandomGenerator.GetPourcentage();
            //90-100, 6bonus | 80-90, 5bonus | 70-80, 4bonus | 60-70, 3bonus | 50-60, 2bonus | 40-50, 1bonus | rien
            if (intTest > 89)
            {
                nbBonus = 6;
            }
            else if (intTest > 79)
            {
                nbBonus = 5;
            }
            else if (intTest > 69)
            {
                nbBonus = 4;
            }
            else if (intTest > 59)
            {
                nbBonus = 3;
            }
            else if (intTest > 49)
            {
                nbBonus = 2;
            }
            else if (intTest > 39)
            {
                nbBonus = 1;
            }
            else
            {
                // Rolls of 39 or below give no bonuses. After the cap in SetItemValue, the final
                // count is the smaller of this value and the level.
                nbBonus = 0;
            }
        }
    }
}
