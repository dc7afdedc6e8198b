/*
 * Decides what falls to the ground when a monster dies or a barrel breaks. Books and gold come
 * from Monde.objectPool and items from Monde.generateurItem, and each drop is added to the
 * character's ground lists at a random spot within 64 units of the given position. MonstreTuer
 * runs two independent tracks: a book track that rolls after a kill count scaled by player count,
 * with a chance that grows after misses, and an item track that treats bosses and ordinary kills
 * differently. Books come in a fixed order, StatBase then StatAtt then Competance, and the
 * Competance drop raises the level through ChangeNiveau and restarts the order.
 */
using Microsoft.Xna.Framework;

namespace Xbox360Deffender
{
    public class GestionaireDrop
    {
        private Player player;
        private Item itemTest;
        /// <summary>
        /// Scratch point reused for every drop position; itemTest, orTest, livreTest and intTest
        /// are likewise reused between calls.
        /// </summary>
        private Point p;
        private Or orTest;
        private Livre livreTest;
        /// <summary>
        /// NbMonstreTuer counts kills since the last book roll and goes back to 0 at each roll.
        /// TotalMonstreTuer is never reset and drives the item and gold cadence.
        /// </summary>
        private int intTest,NbMonstreTuer = 0,TotalMonstreTuer=0;
        public bool statPrincipalDroped = false;
        public bool statSecondaireDroped = false;
        public bool competanceDroped = false;
        /// <summary>
        /// Book drop chance, compared with RandomGenerator.GetPourcentage(). It starts at 99, is
        /// recomputed from the level after each book, and rises by 5 after each miss.
        /// </summary>
        public float poucentageDrop =99;
        /// <summary>
        /// Kills per player needed before a book roll. It drops by one per miss down to 5 and is
        /// put back to 10 after each book.
        /// </summary>
        public int nbMonstreToDrop = 10;
        public GestionaireDrop(Player _player)
        {
            player=_player;
        }

        public void MonstreTuer(Vector2 position, bool isBoss,NomZone _zone)
        {
            //pour les livres
            NbMonstreTuer++;
            TotalMonstreTuer++;
            // Example: with 2 players and nbMonstreToDrop at 10, the roll happens on the 20th kill
            // since the last roll.
            if (NbMonstreTuer >= nbMonstreToDrop * Monde.NbPlayer)
            {
                NbMonstreTuer = 0;
                // The kill counter was reset above, so a miss also costs a full new count.
                if (RandomGenerator.GetPourcentage() < poucentageDrop)
                {
                        p.X = RandomGenerator.rnd.Next((int)position.X, (int)position.X + 64);
                        p.Y = RandomGenerator.rnd.Next((int)position.Y, (int)position.Y + 64);
                        livreTest = Monde.objectPool.GetLivre();
                        if (!statPrincipalDroped)
                        {
                            livreTest.Load(TypeLivre.StatBase, p, _zone);
                            statPrincipalDroped = true;
                            nbMonstreToDrop = 10;
                            // Chance after a stat book is 99 minus 15 per level, floored at 10.
                            // Level 2 gives 69; level 6 would give 9 and is raised to 10.
                            poucentageDrop = 99-(player.perso.Level*15);
                            if (poucentageDrop < 10) poucentageDrop = 10;
                        }
                        else if (!statSecondaireDroped)
                        {
                            livreTest.Load(TypeLivre.StatAtt, p, _zone);
                            statSecondaireDroped = true;
                            nbMonstreToDrop = 10;
                            poucentageDrop =99 - (player.perso.Level * 15);
                            if (poucentageDrop < 10) poucentageDrop = 10;
                        }
                        else
                        {
                            // The third book closes the set: ChangeNiveau raises the level and
                            // clears all three flags, so the next book is a StatBase again.
                            livreTest.Load(TypeLivre.Competance, p, _zone);
                            competanceDroped = true;
                            ChangeNiveau();
                        }
                        player.perso.listLivreSol.Add(livreTest);
                    
                }
                else
                {
                    // A miss makes the next roll come sooner and likelier. Example at level 3:
                    // chance 54 becomes 59 and the threshold 10 becomes 9; at 5 kills the
                    // threshold stops shrinking.
                    if (nbMonstreToDrop > 5)
                    {
                        nbMonstreToDrop--;
                    }
                    poucentageDrop += 5;
                }
            }
            //pour les items
            if (isBoss)
            {
                // A boss always drops 3 items. Bijoux plays the armour sound, as in the regular and
                // barrel drops.
                for (intTest = 0; intTest < 3; intTest++)
                {
                    p.X = RandomGenerator.rnd.Next((int)position.X, (int)position.X + 64);
                    p.Y = RandomGenerator.rnd.Next((int)position.Y, (int)position.Y + 64);
                    itemTest = Monde.generateurItem.CreerItem(p, _zone, 0);
                    player.perso.listItemSol.Add(itemTest);
                    switch (itemTest.typeItem)
                    {
                        case TypeItem.Arme:
                            Monde.soundEffectPlayer.PlaySwordDrop();
                            break;
                        case TypeItem.ArmureSecondaire:
                            Monde.soundEffectPlayer.PlayArmureDrop();
                            break;
                        case TypeItem.ArmurePrincipale:
                            Monde.soundEffectPlayer.PlayArmureDrop();
                            break;
                        case TypeItem.Bijoux:
                            Monde.soundEffectPlayer.PlayArmureDrop();
                            break;
                    }
                }
                // If the spawner's FacteurDiff or boss number is below the character's own
                // recorded values, the boss gives one upgrade stone half the time. Otherwise the
                // stone count follows the boss number.
                if (Monde.deployeurDeMonstre.FacteurDiff < player.perso.FacteurDiffCourrant || Monde.deployeurDeMonstre.numeroBossCourant < player.perso.numeroBossCourrant)
                {
                    if (RandomGenerator.GetPourcentage() <50)
                    {
                        p.X = RandomGenerator.rnd.Next((int)position.X, (int)position.X + 64);
                        p.Y = RandomGenerator.rnd.Next((int)position.Y, (int)position.Y + 64);
                        player.perso.ActiverUpgradeStone(p);
                    }
                }
                else
                {
                    // Bosses 1 and 2 give two stones, 3 and 4 give three, and any other number
                    // gives none.
                    switch (Monde.deployeurDeMonstre.numeroBossCourant)
                    {
                        case 1:
                            p.X = RandomGenerator.rnd.Next((int)position.X, (int)position.X + 64);
                            p.Y = RandomGenerator.rnd.Next((int)position.Y, (int)position.Y + 64);
                            player.perso.ActiverUpgradeStone(p);
                            p.X = RandomGenerator.rnd.Next((int)position.X, (int)position.X + 64);
                            p.Y = RandomGenerator.rnd.Next((int)position.Y, (int)position.Y + 64);
                            player.perso.ActiverUpgradeStone(p);
                            break;
                        case 2:
                            p.X = RandomGenerator.rnd.Next((int)position.X, (int)position.X + 64);
                            p.Y = RandomGenerator.rnd.Next((int)position.Y, (int)position.Y + 64);
                            player.perso.ActiverUpgradeStone(p);

                            p.X = RandomGenerator.rnd.Next((int)position.X, (int)position.X + 64);
                            p.Y = RandomGenerator.rnd.Next((int)position.Y, (int)position.Y + 64);
                            player.perso.ActiverUpgradeStone(p);
                            break;
                        case 3:
                            p.X = RandomGenerator.rnd.Next((int)position.X, (int)position.X + 64);
                            p.Y = RandomGenerator.rnd.Next((int)position.Y, (int)position.Y + 64);
                            player.perso.ActiverUpgradeStone(p);

                            p.X = RandomGenerator.rnd.Next((int)position.X, (int)position.X + 64);
                            p.Y = RandomGenerator.rnd.Next((int)position.Y, (int)position.Y + 64);
                            player.perso.ActiverUpgradeStone(p);

                            p.X = RandomGenerator.rnd.Next((int)position.X, (int)position.X + 64);
                            p.Y = RandomGenerator.rnd.Next((int)position.Y, (int)position.Y + 64);
                            player.perso.ActiverUpgradeStone(p);
                            break;
                        case 4:
                            p.X = RandomGenerator.rnd.Next((int)position.X, (int)position.X + 64);
                            p.Y = RandomGenerator.rnd.Next((int)position.Y, (int)position.Y + 64);
                            player.perso.ActiverUpgradeStone(p);
                            p.X = RandomGenerator.rnd.Next((int)position.X, (int)position.X + 64);
                            p.Y = RandomGenerator.rnd.Next((int)position.Y, (int)position.Y + 64);
                            player.perso.ActiverUpgradeStone(p);
                            p.X = RandomGenerator.rnd.Next((int)position.X, (int)position.X + 64);
                            p.Y = RandomGenerator.rnd.Next((int)position.Y, (int)position.Y + 64);
                            player.perso.ActiverUpgradeStone(p);
                            break;
                    }
                }
            }
            else if (TotalMonstreTuer%Monde.NbPlayer==0)
            {
                // Item chance is 20 plus 5 per NiveauDropObjet level, so level 2 gives 30.
                if (RandomGenerator.GetPourcentage()<20+5*player.UpgradeStatus.NiveauDropObjet)
                {
                    p.X = RandomGenerator.rnd.Next((int)position.X, (int)position.X + 64);
                    p.Y = RandomGenerator.rnd.Next((int)position.Y, (int)position.Y + 64);
                    itemTest = Monde.generateurItem.CreerItem(p, _zone, 0);
                    player.perso.listItemSol.Add(itemTest);
                    switch (itemTest.typeItem)
                    {
                        case TypeItem.Arme:
                            Monde.soundEffectPlayer.PlaySwordDrop();
                            break;
                        case TypeItem.ArmureSecondaire:
                            Monde.soundEffectPlayer.PlayArmureDrop();
                            break;
                        case TypeItem.ArmurePrincipale:
                            Monde.soundEffectPlayer.PlayArmureDrop();
                            break;
                        case TypeItem.Bijoux:
                            Monde.soundEffectPlayer.PlayArmureDrop();
                            break;
                    }
                }
                // Gold is not rolled: every qualifying kill drops one pooled gold, loaded with the
                // player's NiveauOrParMonstre.
                p.X = RandomGenerator.rnd.Next((int)position.X, (int)position.X + 64);
                p.Y = RandomGenerator.rnd.Next((int)position.Y, (int)position.Y + 64);
                orTest = Monde.objectPool.GetOr();
                orTest.Load(p, _zone,player.UpgradeStatus.NiveauOrParMonstre);
                player.perso.listOrSol.Add(orTest);
            }
        }
        /// <summary>
        /// Raises the level and restarts the book cycle. The chance is recomputed with the new
        /// level (level 1 to 2 gives 69), the threshold returns to 10 and the three flags are
        /// cleared.
        /// </summary>
        private void ChangeNiveau()
        {
            //ici on change le niveau de stat et de droprate
            player.perso.Level += 1;
            //droptate
            poucentageDrop = 99 - (player.perso.Level * 15);
            if (poucentageDrop < 10) poucentageDrop = 10;
            nbMonstreToDrop = 10;
            statPrincipalDroped = false;
            statSecondaireDroped = false;
            competanceDroped = false;
        }
        /// <summary>
        /// Makes two independent rolls on a barrel, an item below 5 and gold below 25, so both, one
        /// or neither can drop. The position is a Point, so no float casts are needed.
        /// </summary>
        public void BarilDetruit(Point position, NomZone _zone)
        {
            if (RandomGenerator.GetPourcentage() <5)
            {
                    p.X = RandomGenerator.rnd.Next(position.X, position.X + 64);
                    p.Y = RandomGenerator.rnd.Next(position.Y, position.Y + 64);
                    itemTest = Monde.generateurItem.CreerItem(p, _zone, 0);
                    player.perso.listItemSol.Add(itemTest);
                    switch (itemTest.typeItem)
                    {
                        case TypeItem.Arme:
                            Monde.soundEffectPlayer.PlaySwordDrop();
                            break;
                        case TypeItem.ArmureSecondaire:
                            Monde.soundEffectPlayer.PlayArmureDrop();
                            break;
                        case TypeItem.ArmurePrincipale:
                            Monde.soundEffectPlayer.PlayArmureDrop();
                            break;
                        case TypeItem.Bijoux:
                            Monde.soundEffectPlayer.PlayArmureDrop();
                            break;
                    }
            }
            if (RandomGenerator.GetPourcentage() < 25)
            {
                    p.X = RandomGenerator.rnd.Next(position.X, position.X + 64);
                    p.Y = RandomGenerator.rnd.Next(position.Y, position.Y + 64);
                    orTest = Monde.objectPool.GetOr();
                    orTest.Load(p, _zone, player.UpgradeStatus.NiveauOrParMonstre);
                    player.perso.listOrSol.Add(orTest);
                
            }
        }
    }
}
