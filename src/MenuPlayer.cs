/*
 * Runs one character's gamepad menu, with four tabbed pages (equipment, base stats, skills,
 * potions and scrolls) and three pages outside the tab cycle: selling items, buying potions and
 * scrolls, and spending level-up upgrade points. Show picks a page and resets its selection. Each
 * frame Update reads that character's pad and sends the input to a page handler, which edits the
 * shared Personnage (stats, gold, inventory, worn slots). Draw then renders the same page from
 * that state. Update writes, and Draw reads, the selection index, the filtered item list, the
 * current item and the visible window, so a page must be opened through Show or a tab change
 * before it is updated or drawn. Equipping and unequipping go through ChangerEquipement, which
 * keeps the character's bonus stats in step with what is worn.
 */
using System.Collections.Generic;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Xbox360Deffender
{
    /// <summary>
    /// One instance serves one Personnage for its whole life. Many of the fields below are scratch
    /// values (loop counters, points, vectors, rectangles) that several methods reuse. Because
    /// intTest is also the loop counter inside RempliItemCatego, ChangerEquipement and the draw
    /// loops, none of these may be called from inside a loop that is itself counting with intTest.
    /// </summary>
    public class MenuPlayer
    {
        //Variable Déssin MenuPlayer
        public Point position = new Point(10, 10);
        /// <summary>
        /// This is the destination of the page background: 364 by 403 pixels, placed 8 pixels right
        /// of the contour frame so that it sits inside the frame's 380-pixel width.
        /// </summary>
        private Rectangle rectangleAffichageBackGround;
        /// <summary>
        /// This selects one 364-pixel-wide panel from a sheet of panels laid side by side, so X is
        /// always a multiple of 364. Panel 0 is the inventory, 364 the stats, 728 the potions, and
        /// 1092, 1456 and 1820 are the skill panels for Archer, Guerrier and Mage (3, 4 and 5 times
        /// 364).
        /// </summary>
        private Rectangle sourceRectangleBackGround;

        /// <summary>
        /// A 32 by 32 rectangle that is moved around to place the selection highlight on the
        /// upgrade screen and in the shop, and the plus icons in the shop.
        /// </summary>
        private Rectangle rectangleAffichageSelectionParchoPotion;
        /// <summary>
        /// The outer frame, 380 by 433 at (55, 25), is drawn around the tabbed pages.
        /// DrawUpgradeScreen reuses it as the destination of its own full background, so that
        /// screen covers the same area.
        /// </summary>
        private Rectangle rectangleAffichageContour;

        //Variable Déssin Info
        public AfficheurInfo afficheurInfo;

        //Variable Menu
        private Personnage perso;
        /// <summary>
        /// The page currently shown. Update dispatches input on it and Draw picks its layout on it,
        /// so a change made during Update takes effect in the same frame's Draw.
        /// </summary>
        public EtatMenuPlayer etat;
        /// <summary>
        /// Set by Show and cleared when B closes the menu. Nothing in this class reads it; it only
        /// reports whether the menu is open.
        /// </summary>
        public bool visible = false;
        /// <summary>
        /// Follows the right trigger every frame: true while it is held, false otherwise. It is
        /// only written here.
        /// </summary>
        public bool AfficherInfo = false;
        /// <summary>
        /// Loaded once in the constructor and shared by every number and text drawn on every page.
        /// </summary>
        private SpriteFont font;

        //Variable Inventaire
        private CategoInventaire categoInventaire;
        /// <summary>
        /// A filtered view of perso.itemInventaire that holds the same Item objects, not copies.
        /// Selling or dropping therefore removes the item from both lists, and marking an item as
        /// equipped is seen through either list.
        /// </summary>
        private List<Item> itemCatego;
        /// <summary>
        /// The number of rows the list shows at once: 3 for the 64-pixel-tall weapon and body
        /// armour icons, 6 for the 32-pixel secondary armour and jewel icons.
        /// </summary>
        private int maxIndexItemVisible;
        /// <summary>
        /// The index in itemCatego of the first visible row. UpdateInventaire moves it so that the
        /// selected item stays inside the window, and DrawInventaire draws from here for
        /// maxIndexItemVisible rows.
        /// </summary>
        private int indexDepartItemVisible;
        //Variable Inventaire VendreObjet
        private bool SellingItem;
        /// <summary>
        /// The cursor, whose meaning depends on the page. It is 0 to 3 in the two-by-two skill
        /// grid, 0 to 5 for the stat rows, 0 to 9 for the ten upgrade slots, 0 to 7 for the eight
        /// shop entries, and an index into itemCatego on the inventory pages.
        /// </summary>
        private int indexSelection;
        /// <summary>
        /// Variable de test
        /// </summary>
        private int intTest2;
        /// <summary>
        /// Scratch reference to the item currently being looked at by the filling loop and the
        /// drawing loops.
        /// </summary>
        private Item itemTest;
        /// <summary>
        /// Stays equal to itemCatego[indexSelection] whenever the list is non-empty and is null
        /// when it is empty. Equip, sell and drop act on it, and DrawInventaire places the selector
        /// from its position.
        /// </summary>
        private Item itemCourant; //Item sur lequel le joueur est situé actuellement
        /// <summary>
        /// Scratch reference to the bonus being applied or removed inside the ChangerEquipement
        /// loops.
        /// </summary>
        private Bonus bonusTest;        
        /// <summary>
        /// Row counter for DrawStat. It is reset to 0 before each of the three stat columns so that
        /// every column uses the same 30-pixel row spacing.
        /// </summary>
        private int i;
        private bool haveStatBase;
        private bool haveStatSec;
        /// <summary>
        /// The category tab highlight, 41 by 51. It is moved to positionSelectionCatego each time
        /// the inventory is drawn.
        /// </summary>
        private Rectangle rectangleAffichageSelectionCategoInventaire;
        /// <summary>
        /// Screen spot for the category highlight. RempliItemCatego sets it whenever the category
        /// changes, and only DrawInventaire reads it.
        /// </summary>
        private Point positionSelectionCatego;
        /// <summary>
        /// One rectangle reused for most draws: tab selector, arrows, item slots and equipped
        /// icons. Rectangle is a struct, so each SpriteBatch.Draw call takes its values at the
        /// moment of the call, and changing the rectangle afterwards does not disturb draws already
        /// queued.
        /// </summary>
        private Rectangle rectangleAffichageItem;
        /// <summary>
        /// Source cell in the item icon sheets. Its Location comes from the item's
        /// sourceInventaire, and its size is set to 32 or 64 to match the sheet being drawn from.
        /// </summary>
        private Rectangle sourceRectangleItem;
        /// <summary>
        /// Tint of an item's back slot in the list: green if the item is worn, red if the class
        /// cannot wear it, and white otherwise.
        /// </summary>
        private Color teinte;
        /// <summary>
        /// Shared loop counter, used in RempliItemCatego, in ChangerEquipement, in the item-list
        /// draw loops and as a row counter in DrawUpgradeScreen and DrawMagasinPotionParcho.
        /// </summary>
        private int intTest;
        /// <summary>
        /// Scratch point for the random drop position and for the highlight positions on the
        /// upgrade and shop screens.
        /// </summary>
        Point p;
        /// <summary>
        /// Scratch position for every DrawString call. It is reassigned before each use.
        /// </summary>
        private Vector2 vectorTest;
        /// <summary>
        /// The gold total as text. It is refreshed only when a page that shows gold is entered and
        /// after each purchase, so the draw methods do not convert the number every frame.
        /// </summary>
        private string orPerso;
        /// <summary>
        /// Builder for the "current/max" texts in DrawStat. Setting Length to 0 before each use
        /// empties it and keeps its buffer instead of creating a new string each frame.
        /// </summary>
        StringBuilder sb = new StringBuilder();
        /// <summary>
        /// Sets up the fixed rectangles and loads the font, but fills no item list and picks no
        /// page; Show must run before the first Update or Draw.
        /// </summary>
        public MenuPlayer(Personnage _perso)
        {
            perso = _perso;
            // Background destination at (63, 25): 8 pixels right of the contour's left edge at 55
            // and at the same top, with the panel's own 364 by 403 size so that drawing does not
            // stretch it.
            rectangleAffichageBackGround = new Rectangle(63, 25, 364, 403);
            sourceRectangleBackGround = new Rectangle(0, 0, 364, 403);
            // The frame is 16 pixels wider and 30 pixels taller than the background (380 against
            // 364, 433 against 403), which leaves a border around the panel and room below it.
            rectangleAffichageContour = new Rectangle(55, 25, 380, 433);
            rectangleAffichageSelectionParchoPotion = new Rectangle(0, 0, 32, 32);
            afficheurInfo = new AfficheurInfo();
            font = GestionnaireTexture.Content.Load<SpriteFont>("Font/Font1");
            itemCatego = new List<Item>();
            rectangleAffichageSelectionCategoInventaire = new Rectangle(0, 0, 41, 51);
            rectangleAffichageItem = new Rectangle();
            // These assignments override the field initializer, so every layout offset is relative
            // to (55, 25), the contour's origin.
            position.X = 55; 
            position.Y = 25; 
        }

        /// <summary>
        /// Affiche le MenuSelection
        /// </summary>
        public void Show(EtatMenuPlayer _etat)
        {
            // Opening the menu turns off the character's own D-pad use through
            // perso.dPadDisponible. Only the B branch in Update turns it back on.
            visible = true;
            etat = _etat;
            perso.dPadDisponible = false;
            switch (etat)
            {

                case EtatMenuPlayer.Equipement: //Inventaire
                    // The inventory panel is at sheet X 0. The list is rebuilt from the weapons
                    // category, so itemCourant is never left pointing at an item from an earlier
                    // opening.
                    sourceRectangleBackGround.X = 0;
                    indexSelection = 0;
                    categoInventaire = CategoInventaire.Armes;
                    RempliItemCatego();
                    // Clearing SellingItem here lets the shoulder buttons change tabs again and
                    // makes A equip instead of sell.
                    SellingItem = false;
                    break;
                case EtatMenuPlayer.Stat:
                    // The stat panel is the second cell of the sheet, at 364.
                    sourceRectangleBackGround.X = 364;
                    indexSelection = 0;
                    break;
                case EtatMenuPlayer.Competance:
                    indexSelection = 0;
                    // The skill panel depends on the class: 1092, 1456 or 1820 (3, 4 or 5 times
                    // 364). Any other class keeps whatever panel X was already set.
                    switch (perso.type) //Changer la couleur du contour en fonction du personnage
                    {
                        case TypePerso.Archer:
                            sourceRectangleBackGround.X = 1092;
                            break;
                        case TypePerso.Guerrier:
                            sourceRectangleBackGround.X = 1456;
                            break;
                        case TypePerso.Mage:
                            sourceRectangleBackGround.X = 1820;
                            break;
                        default:
                            break;
                    }
                    break;
                // Opening this page through Show leaves the panel X, indexSelection and orPerso as
                // they were. The shoulder-button path in Update is the path that sets them for
                // this page.
                case EtatMenuPlayer.PotionParcho:

                    break;
                case EtatMenuPlayer.SellItem: //VendreItem(Taverne)
                    // Selling uses the same inventory panel and list as the equipment page.
                    // SellingItem makes A sell instead of equip and locks the shoulder tab changes
                    // until Show(Equipement) clears it.
                    SellingItem = true;
                    sourceRectangleBackGround.X = 0;
                    indexSelection = 0;
                    categoInventaire = CategoInventaire.Armes;
                    RempliItemCatego();
                    break;
                case EtatMenuPlayer.BuyPotionParcho: //Item Potion Parcho(Taverne)
                    // The shop uses the same 728 panel as the potions page. orPerso takes a
                    // snapshot of the gold that purchases keep up to date.
                    sourceRectangleBackGround.X = 728;
                    indexSelection = 0;
                    orPerso = perso.OrTotal.ToString();
                    break;
                case EtatMenuPlayer.UpgradeScreen: //ecran de choix des améliorations de level up
                    // No panel X is set because DrawUpgradeScreen draws its own background texture
                    // over the contour rectangle.
                    indexSelection = 0;
                    break;
            }
        }

        /// <summary>
        /// Rebuilds itemCatego from perso.itemInventaire in inventory order, keeping only items
        /// whose typeItem matches the current category. Each kept item's indexInventaire is set to
        /// its position within that category. For example, an inventory of [Arme, Bijoux, Arme]
        /// viewed under Armes yields two items numbered 0 and 1. The scroll window is reset to the
        /// top and the first item is selected.
        /// </summary>
        private void RempliItemCatego()
        {

            // Restart the per-category numbering and drop the previous category's items before
            // refilling.
            intTest2 = 0;
            itemCatego.Clear();
            switch (categoInventaire)
            {
                case CategoInventaire.Armes:
                    // The four category tabs sit 41 pixels apart (208, 249, 290, 331), the width
                    // of the highlight, so each tab gets its own cell. Bijoux, for example, puts
                    // the highlight at 55 + 331 = 386 on screen.
                    positionSelectionCatego.X = position.X + 208;
                    positionSelectionCatego.Y = position.Y + 84;

                    for (intTest = 0; intTest < perso.itemInventaire.Count; intTest++)
                    {
                        itemTest = perso.itemInventaire[intTest];
                        if (itemTest.typeItem == TypeItem.Arme)
                        {
                            itemTest.indexInventaire = intTest2;
                            intTest2++;
                            itemCatego.Add(itemTest);

                        }
                    }
                    // Weapons and body armour use 64-pixel-tall icons in 70-pixel rows, so only 3
                    // fit; the 32-pixel categories below fit 6.
                    maxIndexItemVisible = 3;
                    indexDepartItemVisible = 0;
                    break;
                case CategoInventaire.ArmuresPrincipales:
                    positionSelectionCatego.X = position.X + 249;
                    positionSelectionCatego.Y = position.Y + 84;

                    for (intTest = 0; intTest < perso.itemInventaire.Count; intTest++)
                    {
                        itemTest = perso.itemInventaire[intTest];
                        if (itemTest.typeItem == TypeItem.ArmurePrincipale)
                        {

                            itemTest.indexInventaire = intTest2;
                            intTest2++;
                            itemCatego.Add(itemTest);

                        }
                    }
                    maxIndexItemVisible = 3;
                    indexDepartItemVisible = 0;
                    break;
                case CategoInventaire.ArmuresSecondaires:
                    positionSelectionCatego.X = position.X + 290;
                    positionSelectionCatego.Y = position.Y + 84;

                    for (intTest = 0; intTest < perso.itemInventaire.Count; intTest++)
                    {
                        itemTest = perso.itemInventaire[intTest];
                        if (itemTest.typeItem == TypeItem.ArmureSecondaire)
                        {

                            itemTest.indexInventaire = intTest2;
                            intTest2++;
                            itemCatego.Add(itemTest);

                        }

                    }
                    // Secondary armour uses 32-pixel icons in 40-pixel rows, which allows 6
                    // visible rows.
                    maxIndexItemVisible = 6;
                    indexDepartItemVisible = 0;
                    break;
                case CategoInventaire.Bijoux:
                    positionSelectionCatego.X = position.X + 331;
                    positionSelectionCatego.Y = position.Y + 84;

                    for (intTest = 0; intTest < perso.itemInventaire.Count; intTest++)
                    {
                        itemTest = perso.itemInventaire[intTest];
                        if (itemTest.typeItem == TypeItem.Bijoux)
                        {
                            itemTest.indexInventaire = intTest2;
                            intTest2++;
                            itemCatego.Add(itemTest);

                        }

                    }
                    // Jewels share the small 32-pixel layout, so they also get a 6-row window.
                    maxIndexItemVisible = 6;
                    indexDepartItemVisible = 0;
                    break;
            }

            // With no item in the category, itemCourant becomes null, and the equip, sell and drop
            // paths check for that before acting. indexSelection is only reset when there is a
            // first item to select.
            if (itemCatego.Count > 0)
            {
                indexSelection = 0;
                itemCourant = itemCatego[0];
            }
            else
                itemCourant = null;
        }

        /// <summary>
        /// Sert à gérer l'affichage et la selection du MenuSelection
        /// </summary>       
        public void Update(GameTime gameTime)
        {

            // IsPressed reports the trigger's state this frame, so AfficherInfo stays true only
            // while the trigger is held, unlike the HasBeenPressed checks used for one-shot
            // actions below.
            if (ServiceHelper.Get<IGamepadService>().IsPressed(Buttons.RightTrigger, (PlayerIndex)perso.player.playerIndex))
            { AfficherInfo = true; }
            else
                AfficherInfo = false;


            // B closes the menu, and the else branch means nothing else is processed in that
            // frame. ButtonIntercepted is raised, and the selling, shop and upgrade pages only
            // accept input while it is false. The D-pad goes back to the character, and
            // Monde.MenuPlayerInUse is cleared only when Monde.menuPlayerUnique is set.
            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.B, (PlayerIndex)perso.player.playerIndex))
            {
                perso.ButtonIntercepted = true;
                perso.dPadDisponible = true;
                visible = false;
                if (Monde.menuPlayerUnique)
                {
                    Monde.MenuPlayerInUse = false;
                }
            }
            else
            {
                //verification pour ne pas changer le menu quand on edite l'inventaire etc...
                if (!SellingItem && etat != EtatMenuPlayer.BuyPotionParcho)
                {
                    // RB steps forward through Equipement, Stat, Competance, PotionParcho and back
                    // to Equipement. The switch has no case for the pages outside the cycle, so on
                    // the upgrade screen a press only resets indexSelection to 0.
                    if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.RightShoulder, (PlayerIndex)perso.player.playerIndex))
                    {
                        indexSelection = 0;
                        switch (etat)
                        {

                            case EtatMenuPlayer.Equipement:
                                // Moving to stats sets the panel at 364. The selection was already
                                // reset to 0 above, so the second reset has no further effect.
                                etat = EtatMenuPlayer.Stat;

                                sourceRectangleBackGround.X = 364;
                                indexSelection = 0;
                                break;
                            case EtatMenuPlayer.Stat:
                                // Moving to skills picks the panel for the character's class, the
                                // same way Show does.
                                etat = EtatMenuPlayer.Competance;
                                indexSelection = 0;
                                switch (perso.type) //Changer la couleur du contour en fonction du personnage
                                {
                                    case TypePerso.Archer:
                                        sourceRectangleBackGround.X = 1092;
                                        break;
                                    case TypePerso.Guerrier:
                                        sourceRectangleBackGround.X = 1456;
                                        break;
                                    case TypePerso.Mage:
                                        sourceRectangleBackGround.X = 1820;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            case EtatMenuPlayer.Competance:
                                etat = EtatMenuPlayer.PotionParcho;

                                // The potions page shows gold, so orPerso is refreshed as the page
                                // is entered.
                                sourceRectangleBackGround.X = 728;
                                orPerso = perso.OrTotal.ToString();
                                break;
                            case EtatMenuPlayer.PotionParcho:
                                etat = EtatMenuPlayer.Equipement;

                                sourceRectangleBackGround.X = 0;
                                indexSelection = 0;
                                categoInventaire = CategoInventaire.Armes;
                                // Coming back to Equipement rebuilds the weapons list so that
                                // itemCourant and the scroll window match the newly shown
                                // category.
                                RempliItemCatego();
                                break;
                        }

                    }
                    // LB walks the same cycle backwards. Both shoulder checks run in the same
                    // frame, so pressing both together moves forward and then back, ending on the
                    // starting page with the selection reset to 0.
                    if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.LeftShoulder, (PlayerIndex)perso.player.playerIndex))
                    {
                        indexSelection = 0;
                        switch (etat)
                        {
                            case EtatMenuPlayer.Equipement:
                                etat = EtatMenuPlayer.PotionParcho;

                                sourceRectangleBackGround.X = 728;
                                orPerso = perso.OrTotal.ToString();
                                break;
                            case EtatMenuPlayer.Stat:
                                etat = EtatMenuPlayer.Equipement;

                                sourceRectangleBackGround.X = 0;
                                indexSelection = 0;
                                categoInventaire = CategoInventaire.Armes;
                                RempliItemCatego();
                                break;
                            case EtatMenuPlayer.Competance:
                                etat = EtatMenuPlayer.Stat;
                                sourceRectangleBackGround.X = 364;
                                indexSelection = 0;
                                break;
                            case EtatMenuPlayer.PotionParcho:
                                etat = EtatMenuPlayer.Competance;
                                indexSelection = 0;
                                switch (perso.type) //Changer la couleur du contour en fonction du personnage
                                {
                                    case TypePerso.Archer:
                                        sourceRectangleBackGround.X = 1092;
                                        break;
                                    case TypePerso.Guerrier:
                                        sourceRectangleBackGround.X = 1456;
                                        break;
                                    case TypePerso.Mage:
                                        sourceRectangleBackGround.X = 1820;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        }

                    }
                }
                // The dispatch comes after any tab change, so the newly chosen page already
                // receives this frame's other button presses. PotionParcho has no handler and is
                // display-only.
                switch (etat)
                {

                        //Inventaire et vendre item
                    case EtatMenuPlayer.Equipement:
                        UpdateInventaire(gameTime);
                        break;
                    case EtatMenuPlayer.Stat:
                        UpdateStat(gameTime);
                        break;
                    case EtatMenuPlayer.Competance:
                        UpdateCompetance(gameTime);
                        break;
                    case EtatMenuPlayer.PotionParcho:

                        break;
                    case EtatMenuPlayer.SellItem: //VendreItem(Taverne)
                        // The three pages reached from outside the tab cycle ignore input while
                        // perso.ButtonIntercepted is set. Only the B branch above sets it; these
                        // pages act once it is false again.
                        if (!perso.ButtonIntercepted)
                            UpdateInventaire(gameTime);
                        break;
                    case EtatMenuPlayer.BuyPotionParcho: //Item Potion Parcho(Taverne)
                        if (!perso.ButtonIntercepted)
                            UpdateBuyPotionParcho(gameTime);
                        break;
                    case EtatMenuPlayer.UpgradeScreen: //ecran de choix des améliorations de level up
                        if (!perso.ButtonIntercepted)
                            UpdateUpgradeScreen(gameTime);
                        break;
                }
            }

        }

        /// <summary>
        /// Choisir l'upgrade voulu
        /// </summary>
        private void UpdateCompetance(GameTime gameTime)
        {
            // The skills sit in a two-by-two grid that matches DrawCompetance: 0 top-left, 1
            // bottom-left, 2 top-right, 3 bottom-right. Up and Down walk 0 to 3 in a line, so Down
            // from 1 lands on 2, the top of the right column.
            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadUp, (PlayerIndex)perso.player.playerIndex) || ServiceHelper.Get<IGamepadService>().DirectionPressedThumbStickDirection((PlayerIndex)perso.player.playerIndex, Direction.Nord))
            {
                if (indexSelection > 0)
                { indexSelection--; }
            }
            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadDown, (PlayerIndex)perso.player.playerIndex) || ServiceHelper.Get<IGamepadService>().DirectionPressedThumbStickDirection((PlayerIndex)perso.player.playerIndex, Direction.Sud))
            {
                if (indexSelection < 3)
                { indexSelection++; }
            }

            // Left and Right jump between columns by 2. Left only applies from the right column (2
            // or 3) and Right only from the left column (0 or 1). For example, 3 goes left to 1,
            // and 1 goes right to 3.
            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadLeft, (PlayerIndex)perso.player.playerIndex) || ServiceHelper.Get<IGamepadService>().DirectionPressedThumbStickDirection((PlayerIndex)perso.player.playerIndex, Direction.Ouest))
            {
                if (indexSelection > 1)
                { indexSelection -= 2; }
            }
            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadRight, (PlayerIndex)perso.player.playerIndex) || ServiceHelper.Get<IGamepadService>().DirectionPressedThumbStickDirection((PlayerIndex)perso.player.playerIndex, Direction.Est))
            {
                if (indexSelection < 2)
                { indexSelection += 2; }
            }


            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.A, (PlayerIndex)perso.player.playerIndex))
            {
                // One skill point per level, whatever skill is chosen. When no points are left,
                // the error sound plays.
                if (perso.nbPointCompetance > 0)
                {
                    // The cursor picks the skill in the same grid order that DrawCompetance uses
                    // for levels and info. For an Archer that is 0 multifleche, 1 cercleDeFleche,
                    // 2 flecheFeux and 3 flecheGlace. Guerrier and Mage map their four skills the
                    // same way.
                    switch (perso.type)
                    {
                        case TypePerso.Archer:
                            switch (indexSelection)
                            {
                                case 0:
                                    perso.multifleche.ChangerNiveau();

                                    break;
                                case 1:
                                    perso.cercleDeFleche.ChangerNiveau();
                                    break;
                                case 2:
                                    perso.flecheFeux.ChangerNiveau();
                                    break;
                                case 3:
                                    perso.flecheGlace.ChangerNiveau();
                                    break;
                            }

                            break;
                        case TypePerso.Guerrier:
                            switch (indexSelection)
                            {
                                case 0:
                                    perso.tremblement.ChangerNiveau();
                                    break;
                                case 1:
                                    perso.protection.ChangerNiveau();
                                    break;
                                case 2:
                                    perso.encouragement.ChangerNiveau();
                                    break;
                                case 3:
                                    perso.tornade.ChangerNiveau();
                                    break;
                            }
                            break;
                        case TypePerso.Mage:
                            switch (indexSelection)
                            {
                                case 0:
                                    perso.lanceurBouleEnergie.ChangerNiveau();
                                    break;
                                case 1:
                                    perso.soin.ChangerNiveau();
                                    break;
                                case 2:
                                    perso.cure.ChangerNiveau();
                                    break;
                                case 3:
                                    perso.bouleExplosive.ChangerNiveau();
                                    break;
                            }
                            break;
                    }

                    // The point is spent after the class switch whichever skill was raised, and
                    // the success sound follows.
                    perso.nbPointCompetance--;
                    Monde.soundEffectPlayer.PlayUpgradeUp();
                }
                else
                {
                    Monde.soundEffectPlayer.PlayError();
                }
            }



        }

        /// <summary>
        /// Upgrader Stats base(D/F/I/PV/%Crit/Armure)
        /// </summary>
        private void UpdateStat(GameTime gameTime)
        {
            // Six rows in DrawStat order: Force, Dex, Intel, Armure, HeadShot, Vitalite. Up stops
            // at 0 and Down stops at 5.
            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadUp, (PlayerIndex)perso.player.playerIndex) || ServiceHelper.Get<IGamepadService>().DirectionPressedThumbStickDirection((PlayerIndex)perso.player.playerIndex, Direction.Nord))
            {
                if (indexSelection > 0)
                { indexSelection--; }
            }
            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadDown, (PlayerIndex)perso.player.playerIndex) || ServiceHelper.Get<IGamepadService>().DirectionPressedThumbStickDirection((PlayerIndex)perso.player.playerIndex, Direction.Sud))
            {
                if (indexSelection < 5)
                { indexSelection++; }
            }
            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.A, (PlayerIndex)perso.player.playerIndex))
            {

                // Rows 0 to 2 spend nbPointStatPrincipal and rows 3 to 5 spend nbPointStatAtt.
                // Each pool is checked before it is decreased, and the error sound plays when the
                // pool is empty. For example, with 2 principal points, pressing A twice on row 1
                // gives DexBase +2, and a third press only plays the error sound.
                switch (indexSelection)
                {
                    case 0:
                        if (perso.nbPointStatPrincipal > 0)
                        {
                            perso.nbPointStatPrincipal--;
                            // A principal point adds exactly 1 to the chosen base stat.
                            perso.ForceBase += 1;
                            Monde.soundEffectPlayer.PlayUpgradeUp();
                        }
                        else
                            Monde.soundEffectPlayer.PlayError();
                        break;
                    case 1:
                        if (perso.nbPointStatPrincipal > 0)
                        {
                            perso.nbPointStatPrincipal--;
                            perso.DexBase += 1;
                            Monde.soundEffectPlayer.PlayUpgradeUp();
                        }
                        else
                            Monde.soundEffectPlayer.PlayError();
                        break;
                    case 2:
                        if (perso.nbPointStatPrincipal > 0)
                        {
                            perso.nbPointStatPrincipal--;
                            perso.IntelBase += 1;
                            Monde.soundEffectPlayer.PlayUpgradeUp();
                        }
                        else
                            Monde.soundEffectPlayer.PlayError();
                        break;
                    case 3:
                        if (perso.nbPointStatAtt > 0)
                        {
                            perso.nbPointStatAtt--;
                            // A secondary point on Armure adds 3, unlike the +1 of the principal
                            // stats.
                            perso.ArmureBase += 3;
                            Monde.soundEffectPlayer.PlayUpgradeUp();
                        }
                        else
                            Monde.soundEffectPlayer.PlayError();
                        break;
                    case 4:
                        if (perso.nbPointStatAtt > 0)
                        {
                            perso.nbPointStatAtt--;
                            // On HeadShot a point adds only 1 to the base percentage.
                            perso.PourcentageHeadShotBase++;
                            Monde.soundEffectPlayer.PlayUpgradeUp();
                        }
                        else
                            Monde.soundEffectPlayer.PlayError();
                        break;
                    case 5:
                        if (perso.nbPointStatAtt > 0)
                        {
                            perso.nbPointStatAtt--;
                            // On Vitalite a point adds 3, the same as Armure.
                            perso.VitaliteBase += 3;
                            Monde.soundEffectPlayer.PlayUpgradeUp();
                        }
                        else
                            Monde.soundEffectPlayer.PlayError();
                        break;
                }

            }

        }

        /// <summary>
        /// Pour equiper un item au personnage
        /// </summary>
        private void EquiperItemCourant()
        {
            // Nothing happens, not even a sound, when the category is empty and itemCourant is
            // null.
            if (itemCourant != null)
            {
                // An item the class cannot wear (see CanEquip) only plays the error sound, and no
                // slot changes.
                if (CanEquip(itemCourant))
                {
                    // Every case toggles one slot. An empty slot takes the item. A slot holding
                    // another item swaps it for this one. A slot already holding this item is
                    // emptied. ChangerEquipement is called before the slot is reassigned, with the
                    // outgoing item first, so the old bonuses come off and the new ones go on. The
                    // equiper flags are kept in step because selling, dropping and the green tint
                    // read them.
                    switch (itemCourant.specificTypeItem)
                    {
                        // Swords, bows and staffs all share perso.arme, so equipping any weapon
                        // replaces whichever weapon was worn.
                        case SpecificTypeItem.Eppee:
                            if (perso.arme != null)
                            {
                                if (perso.arme != itemCourant)
                                {
                                    ChangerEquipement(perso.arme, itemCourant);
                                    perso.arme.equiper = false;
                                    perso.arme = itemCourant;
                                    perso.arme.equiper = true;
                                }
                                else
                                {
                                    ChangerEquipement(perso.arme, null);
                                    perso.arme.equiper = false;
                                    perso.arme = null;
                                }
                            }
                            else
                            {
                                ChangerEquipement(null, itemCourant);
                                perso.arme = itemCourant;
                                perso.arme.equiper = true;
                            }
                            // The sound depends on the item kind and plays for equipping and
                            // unequipping alike.
                            Monde.soundEffectPlayer.PlayEquipSword();
                            break;
                        case SpecificTypeItem.Arc:
                            if (perso.arme != null)
                            {
                                if (perso.arme != itemCourant)
                                {
                                    ChangerEquipement(perso.arme, itemCourant);
                                    perso.arme.equiper = false;
                                    perso.arme = itemCourant;
                                    perso.arme.equiper = true;
                                }
                                else
                                {
                                    ChangerEquipement(perso.arme, null);
                                    perso.arme.equiper = false;
                                    perso.arme = null;
                                }
                            }
                            else
                            {
                                ChangerEquipement(null, itemCourant);
                                perso.arme = itemCourant;
                                perso.arme.equiper = true;
                            }
                            Monde.soundEffectPlayer.PlayBowStaffEquip();
                            break;
                        case SpecificTypeItem.Batton:
                            if (perso.arme != null)
                            {
                                if (perso.arme != itemCourant)
                                {
                                    ChangerEquipement(perso.arme, itemCourant);
                                    perso.arme.equiper = false;
                                    perso.arme = itemCourant;
                                    perso.arme.equiper = true;
                                }
                                else
                                {
                                    ChangerEquipement(perso.arme, null);
                                    perso.arme.equiper = false;
                                    perso.arme = null;
                                }
                            }
                            else
                            {
                                ChangerEquipement(null, itemCourant);
                                perso.arme = itemCourant;
                                perso.arme.equiper = true;
                            }
                            Monde.soundEffectPlayer.PlayBowStaffEquip();
                            break;
                        // Helmets use their own slot and the armour sound.
                        case SpecificTypeItem.Casque:
                            if (perso.casque != null)
                            {
                                if (perso.casque != itemCourant)
                                {
                                    ChangerEquipement(perso.casque, itemCourant);
                                    perso.casque.equiper = false;
                                    perso.casque = itemCourant;
                                    perso.casque.equiper = true;
                                }
                                else
                                {
                                    ChangerEquipement(perso.casque, null);
                                    perso.casque.equiper = false;
                                    perso.casque = null;
                                }
                            }
                            else
                            {
                                ChangerEquipement(null, itemCourant);
                                perso.casque = itemCourant;
                                perso.casque.equiper = true;
                            }
                            Monde.soundEffectPlayer.PlayEquipArmor();
                            break;
                        case SpecificTypeItem.ArmureTorse:
                            if (perso.torse != null)
                            {
                                if (perso.torse != itemCourant)
                                {
                                    ChangerEquipement(perso.torse, itemCourant);
                                    perso.torse.equiper = false;
                                    perso.torse = itemCourant;
                                    perso.torse.equiper = true;
                                }
                                else
                                {
                                    ChangerEquipement(perso.torse, null);
                                    perso.torse.equiper = false;
                                    perso.torse = null;
                                }
                            }
                            else
                            {
                                ChangerEquipement(null, itemCourant);
                                perso.torse = itemCourant;
                                perso.torse.equiper = true;
                            }
                            Monde.soundEffectPlayer.PlayEquipArmor();
                            break;
                        // Rings only ever use perso.anneau1.
                        case SpecificTypeItem.Anneau:
                            if (perso.anneau1 != null)
                            {
                                if (perso.anneau1 != itemCourant)
                                {
                                    ChangerEquipement(perso.anneau1, itemCourant);
                                    perso.anneau1.equiper = false;
                                    perso.anneau1 = itemCourant;
                                    perso.anneau1.equiper = true;
                                }
                                else
                                {
                                    ChangerEquipement(perso.anneau1, null);
                                    perso.anneau1.equiper = false;
                                    perso.anneau1 = null;
                                }
                            }
                            else
                            {
                                ChangerEquipement(null, itemCourant);
                                perso.anneau1 = itemCourant;
                                perso.anneau1.equiper = true;
                            }
                            Monde.soundEffectPlayer.PlayEquipArmor();
                            break;
                        case SpecificTypeItem.Collier:
                            if (perso.collier != null)
                            {
                                if (perso.collier != itemCourant)
                                {
                                    ChangerEquipement(perso.collier, itemCourant);
                                    perso.collier.equiper = false;
                                    perso.collier = itemCourant;
                                    perso.collier.equiper = true;
                                }
                                else
                                {
                                    ChangerEquipement(perso.collier, null);
                                    perso.collier.equiper = false;
                                    perso.collier = null;
                                }
                            }
                            else
                            {
                                ChangerEquipement(null, itemCourant);
                                perso.collier = itemCourant;
                                perso.collier.equiper = true;
                            }
                            Monde.soundEffectPlayer.PlayEquipArmor();
                            break;
                        case SpecificTypeItem.Botte:
                            if (perso.botte != null)
                            {
                                if (perso.botte != itemCourant)
                                {
                                    ChangerEquipement(perso.botte, itemCourant);
                                    perso.botte.equiper = false;
                                    perso.botte = itemCourant;
                                    perso.botte.equiper = true;
                                }
                                else
                                {
                                    ChangerEquipement(perso.botte, null);
                                    perso.botte.equiper = false;
                                    perso.botte = null;
                                }
                            }
                            else
                            {
                                ChangerEquipement(null, itemCourant);
                                perso.botte = itemCourant;
                                perso.botte.equiper = true;
                            }
                            Monde.soundEffectPlayer.PlayEquipArmor();
                            break;
                        // Quivers and shields share perso.mainGauche, so one replaces the other.
                        // DrawInventaire tells them apart by specificTypeItem when drawing the
                        // worn item.
                        case SpecificTypeItem.Carquois:
                            if (perso.mainGauche != null)
                            {
                                if (perso.mainGauche != itemCourant)
                                {
                                    ChangerEquipement(perso.mainGauche, itemCourant);
                                    perso.mainGauche.equiper = false;
                                    perso.mainGauche = itemCourant;
                                    perso.mainGauche.equiper = true;
                                }
                                else
                                {
                                    ChangerEquipement(perso.mainGauche, null);
                                    perso.mainGauche.equiper = false;
                                    perso.mainGauche = null;
                                }
                            }
                            else
                            {
                                ChangerEquipement(null, itemCourant);
                                perso.mainGauche = itemCourant;
                                perso.mainGauche.equiper = true;
                            }
                            Monde.soundEffectPlayer.PlayEquipArmor();
                            break;
                        case SpecificTypeItem.Bouclier:
                            if (perso.mainGauche != null)
                            {
                                if (perso.mainGauche != itemCourant)
                                {
                                    ChangerEquipement(perso.mainGauche, itemCourant);
                                    perso.mainGauche.equiper = false;
                                    perso.mainGauche = itemCourant;
                                    perso.mainGauche.equiper = true;
                                }
                                else
                                {
                                    ChangerEquipement(perso.mainGauche, null);
                                    perso.mainGauche.equiper = false;
                                    perso.mainGauche = null;
                                }
                            }
                            else
                            {
                                ChangerEquipement(null, itemCourant);
                                perso.mainGauche = itemCourant;
                                perso.mainGauche.equiper = true;
                            }
                            Monde.soundEffectPlayer.PlayEquipArmor();
                            break;
                    }
                }
                else
                {
                    // This branch is reached only for a non-null item that CanEquip rejects.
                    Monde.soundEffectPlayer.PlayError();
                }
            }
        }
         
        /// <summary>
        /// Moves the character's bonus stats from the worn item to the new one. The first argument
        /// is the item leaving the slot and the second is the item entering it, either of which may
        /// be null: null then item adds, item then null removes, and item then item removes and
        /// then adds. The three branches read _itemCourant, itemEquiper and both in turn, so
        /// callers must pass at least one non-null item.
        /// </summary>
        public void ChangerEquipement(Item itemEquiper, Item _itemCourant)
        {
            /*Ajuster les stats selon l'item equiper ou pas*/
            if (itemEquiper == null)
            {
                // Only the two armour types carry a flat armure value. Weapons and jewels change
                // stats only through their bonus list.
                switch(_itemCourant.typeItem)
                {
                    case TypeItem.Arme:
                        break;
                    case TypeItem.ArmureSecondaire:
                        perso.ArmureBonus += _itemCourant.armure;
                        break;
                    case TypeItem.ArmurePrincipale:
                        perso.ArmureBonus += _itemCourant.armure;
                        break;
                    case TypeItem.Bijoux:
                        break;
                    default:
                        break;
                }
                // Each bonus is added to the matching perso bonus field, and bonus types not
                // listed here are ignored. For example, a helmet with armure 4 and a Force +2
                // bonus raises ArmureBonus by 4 and ForceBonus by 2.
                for(intTest = 0; intTest < _itemCourant.listBonus.Count;intTest++)
                {
                    bonusTest = _itemCourant.listBonus[intTest];
                    switch(bonusTest.typeBonus)
                    {
                        case TypeBonus.Intel:
                            perso.IntelBonus += bonusTest.value;
                            break;
                        case TypeBonus.Force:
                            perso.ForceBonus += bonusTest.value;
                            break;
                        case TypeBonus.Dex:
                            perso.DexBonus += bonusTest.value;
                            break;
                        case TypeBonus.Armure:
                            perso.ArmureBonus += bonusTest.value;
                            break;
                        case TypeBonus.Vie:
                            perso.VitaliteBonus += bonusTest.value;
                            break;
                        case TypeBonus.HeadShot:
                            perso.PourcentageHeadShotBonus += bonusTest.value;
                            break;
                        case TypeBonus.AttackMinMax:
                            perso.degatMinMaxBonus += bonusTest.value;
                            break;
                        default:
                            break;                            
                    }
                }
            }
            else
            {
                // Unequipping mirrors the adding branch with subtraction, so equipping and then
                // unequipping the same item returns every bonus field to its earlier value.
                if (_itemCourant == null)
                {
                    switch(itemEquiper.typeItem)
                        {
                            case TypeItem.Arme:
                                break;
                            case TypeItem.ArmureSecondaire:
                                perso.ArmureBonus -= itemEquiper.armure;
                                break;
                            case TypeItem.ArmurePrincipale:
                                perso.ArmureBonus -= itemEquiper.armure;
                                break;
                            case TypeItem.Bijoux:
                                break;
                            default:
                                break;
                        }
                    // Removes each bonus of the outgoing item by type, mirroring the adding loop.
                    for(intTest = 0; intTest < itemEquiper.listBonus.Count;intTest++)
                    {
                            bonusTest = itemEquiper.listBonus[intTest];
                        switch(bonusTest.typeBonus)
                        {
                            case TypeBonus.Intel:
                                perso.IntelBonus -= bonusTest.value;
                                break;
                            case TypeBonus.Force:
                                perso.ForceBonus -= bonusTest.value;
                                break;
                            case TypeBonus.Dex:
                                perso.DexBonus -= bonusTest.value;
                                break;
                            case TypeBonus.Armure:
                                perso.ArmureBonus -= bonusTest.value;
                                break;
                            case TypeBonus.Vie:
                                perso.VitaliteBonus -= bonusTest.value;
                                break;
                            case TypeBonus.HeadShot:
                                perso.PourcentageHeadShotBonus -= bonusTest.value;
                                break;
                            case TypeBonus.AttackMinMax:
                                perso.degatMinMaxBonus -= bonusTest.value;
                                break;
                            default:
                                break;                            
                        }               
                    }
                }
                else
                {

                    // A swap first takes off everything the old item gave and then adds the new
                    // item. For example, a chest piece with armure 5 and Force +2 replaced by one
                    // with armure 8 and no bonus leaves ArmureBonus +3 and ForceBonus -2 overall.
                    switch (itemEquiper.typeItem)
                    {
                        case TypeItem.Arme:
                            break;
                        case TypeItem.ArmureSecondaire:
                            perso.ArmureBonus -= itemEquiper.armure;
                            break;
                        case TypeItem.ArmurePrincipale:
                            perso.ArmureBonus -= itemEquiper.armure;
                            break;
                        case TypeItem.Bijoux:
                            break;
                        default:
                            break;
                    }
                    for(intTest = 0; intTest < itemEquiper.listBonus.Count;intTest++)
                    {
                            bonusTest = itemEquiper.listBonus[intTest];
                        switch(bonusTest.typeBonus)
                        {
                            case TypeBonus.Intel:
                                perso.IntelBonus -= bonusTest.value;
                                break;
                            case TypeBonus.Force:
                                perso.ForceBonus -= bonusTest.value;
                                break;
                            case TypeBonus.Dex:
                                perso.DexBonus -= bonusTest.value;
                                break;
                            case TypeBonus.Armure:
                                perso.ArmureBonus -= bonusTest.value;
                                break;
                            case TypeBonus.Vie:
                                perso.VitaliteBonus -= bonusTest.value;
                                break;
                            case TypeBonus.HeadShot:
                                perso.PourcentageHeadShotBonus -= bonusTest.value;
                                break;
                            case TypeBonus.AttackMinMax:
                                perso.degatMinMaxBonus -= bonusTest.value;
                                break;
                            default:
                                break;                            
                        }                    
                    }
                    // Once the old item's values are gone, the new item's armure and bonuses are
                    // added exactly as in the equip-from-empty branch.
                    switch (_itemCourant.typeItem)
                    {
                        case TypeItem.Arme:
                            break;
                        case TypeItem.ArmureSecondaire:
                            perso.ArmureBonus += _itemCourant.armure;
                            break;
                        case TypeItem.ArmurePrincipale:
                            perso.ArmureBonus += _itemCourant.armure;
                            break;
                        case TypeItem.Bijoux:
                            break;
                        default:
                            break;
                    }               
                    for(intTest = 0; intTest < _itemCourant.listBonus.Count;intTest++)
                    {
                            bonusTest = _itemCourant.listBonus[intTest];
                        switch(bonusTest.typeBonus)
                        {
                            case TypeBonus.Intel:
                                perso.IntelBonus += bonusTest.value;
                                break;
                            case TypeBonus.Force:
                                perso.ForceBonus += bonusTest.value;
                                break;
                            case TypeBonus.Dex:
                                perso.DexBonus += bonusTest.value;
                                break;
                            case TypeBonus.Armure:
                                perso.ArmureBonus += bonusTest.value;
                                break;
                            case TypeBonus.Vie:
                                perso.VitaliteBonus += bonusTest.value;
                                break;
                            case TypeBonus.HeadShot:
                                perso.PourcentageHeadShotBonus += bonusTest.value;
                                break;
                            case TypeBonus.AttackMinMax:
                                perso.degatMinMaxBonus += bonusTest.value;
                                break;
                            default:
                                break;                            
                        }               
                    }
                }
            }
        }

        /// <summary>
        /// Pour vendre l'item courant à un marchand
        /// </summary>
        private void VendreItemCourant()
        {
            // Only an unequipped item can be sold. A worn item, or an empty category, plays the
            // error sound instead.
            if (itemCourant != null && !itemCourant.equiper)
            {
                // The item leaves both the character's inventory and the filtered view, so it is
                // gone from every category.
                perso.itemInventaire.Remove(itemCourant);
                itemCatego.Remove(itemCourant);
                // The sale price is read from the removed item. Removing it from the lists does
                // not clear the reference held in itemCourant.
                perso.OrTotal += itemCourant.prixVente;
                Monde.soundEffectPlayer.PlayOrDrop();
                // Reselection after the sale: if the cursor still points inside the shorter list,
                // the item that slid into that index becomes current; otherwise the cursor steps
                // back one; if the list is now empty, itemCourant becomes null. With three items,
                // selling the one at index 2 leaves two items, so 1 >= 2 fails and index 1 is
                // selected.
                if (itemCatego.Count - 1 >= indexSelection)
                {
                    itemCourant = itemCatego[indexSelection];
                }
                else
                    if (itemCatego.Count > 0)
                    {
                        indexSelection--;
                        itemCourant = itemCatego[indexSelection];
                    }
                    else
                        itemCourant = null;
            }
            else
            {
                Monde.soundEffectPlayer.PlayError();
            }
        }

        /// <summary>
        /// One frame of inventory input, in a fixed order: A equips or sells, X drops the item in
        /// town, Up and Down move the cursor and scroll the window, and Left and Right change
        /// category, which rebuilds the list. The A check has no braces, so its body is only the
        /// if/else that follows it.
        /// </summary>
        private void UpdateInventaire(GameTime gameTime)
        {
            //Update pour equiper un item ou vendre un item

            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.A, (PlayerIndex)perso.player.playerIndex))
            

                if (!SellingItem)
                {
                    // On the equipment page A toggles the selected item in its slot; on the
                    // selling page the else branch sells it instead.
                    EquiperItemCourant();
                }
                else
                {
                    VendreItemCourant();
                }

            // X drops the selected item on the ground. It works on both the equipment and the
            // selling pages, but only in the town zone and only for an unequipped item; anything
            // else plays the error sound.
            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.X, (PlayerIndex)perso.player.playerIndex))
            {
                if (itemCourant != null && !itemCourant.equiper && perso.player.zoneCourante == NomZone.Ville)
                {
                    // The drop point is random within a 64-pixel square starting at the
                    // character's position. Random.Next excludes its upper bound, so each offset
                    // is 0 to 63.
                    p.X = RandomGenerator.rnd.Next((int)perso.position.X, (int)perso.position.X + 64);
                    p.Y = RandomGenerator.rnd.Next((int)perso.position.Y, (int)perso.position.Y + 64);
                    itemCourant.position = p;
                    itemCourant.rectangle.Location = p;
                    // The draw depth goes down as the drop moves lower on screen. For Y = 500,
                    // 0.9999 - 500 * 0.0001 gives 0.9499, so items further down get a smaller
                    // depth than items above them.
                    itemCourant.ettageAffichage = 0.9999f - itemCourant.rectangle.Y * 0.0001f;
                    // The same Item object goes into the town's ground list. Its position field
                    // now holds world coordinates, whereas DrawInventaire writes screen
                    // coordinates into that field while the item is listed in the menu.
                    Monde.Ville.listItemSolGeneral.Add(itemCourant);

                    // The drop sound depends on typeItem: weapons use the sword sound and every
                    // armour or jewel type uses the armour sound.
                    switch (itemCourant.typeItem)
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
                    // Removal and reselection work exactly as after a sale, so the cursor stays on
                    // a valid item or itemCourant becomes null.
                    perso.itemInventaire.Remove(itemCourant);
                    itemCatego.Remove(itemCourant);
                    if (itemCatego.Count - 1 >= indexSelection)
                    {
                        itemCourant = itemCatego[indexSelection];
                    }
                    else
                        if (itemCatego.Count > 0)
                        {
                            indexSelection--;
                            itemCourant = itemCatego[indexSelection];
                        }
                        else
                            itemCourant = null;
                }
                else
                    Monde.soundEffectPlayer.PlayError();
            }



            //UpdatePositionInventaire
            if (itemCatego.Count > 0)
            {
                // Moving up past the top of the visible window scrolls it up by one row so that
                // the selection stays on screen.
                if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadUp, (PlayerIndex)perso.player.playerIndex) || ServiceHelper.Get<IGamepadService>().DirectionPressedThumbStickDirection((PlayerIndex)perso.player.playerIndex, Direction.Nord))
                {
                    if (indexSelection > 0)
                    {
                        indexSelection--;
                        if (indexSelection < indexDepartItemVisible)
                        {
                            indexDepartItemVisible--;
                        }
                        itemCourant = itemCatego[indexSelection];
                    }
                }
                // Moving down stops at the last item. The window scrolls when the cursor passes
                // its last row: 2 rows below the top for the 3-row categories and 5 for the 6-row
                // ones. With the window at 0 in the weapons category, moving to index 3 gives 3 -
                // 0 > 2, so the window starts at 1 and shows items 1 to 3.
                if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadDown, (PlayerIndex)perso.player.playerIndex) || ServiceHelper.Get<IGamepadService>().DirectionPressedThumbStickDirection((PlayerIndex)perso.player.playerIndex, Direction.Sud))
                {
                    if (indexSelection < itemCatego.Count - 1)
                    {
                        if (categoInventaire == CategoInventaire.Armes || categoInventaire == CategoInventaire.ArmuresPrincipales)
                        {
                            indexSelection++;
                            if (indexSelection - indexDepartItemVisible > 2)
                            {
                                indexDepartItemVisible++;
                            }
                        }
                        else
                        {
                            indexSelection++;
                            if (indexSelection - indexDepartItemVisible > 5)
                            {
                                indexDepartItemVisible++;
                            }
                        }
                        itemCourant = itemCatego[indexSelection];
                    }
                }
            }

            //UpdateChangementCatego
            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadLeft, (PlayerIndex)perso.player.playerIndex) || ServiceHelper.Get<IGamepadService>().DirectionPressedThumbStickDirection((PlayerIndex)perso.player.playerIndex, Direction.Ouest))
            {
                // Left cycles the categories backwards with wraparound: Armes to Bijoux, Bijoux to
                // ArmuresSecondaires, and so on.
                switch (categoInventaire)
                {
                    case CategoInventaire.Armes:
                        categoInventaire = CategoInventaire.Bijoux;

                        break;
                    case CategoInventaire.ArmuresPrincipales:
                        categoInventaire = CategoInventaire.Armes;
                        break;
                    case CategoInventaire.ArmuresSecondaires:
                        categoInventaire = CategoInventaire.ArmuresPrincipales;
                        break;
                    case CategoInventaire.Bijoux:
                        categoInventaire = CategoInventaire.ArmuresSecondaires;
                        break;
                    default:
                        break;
                }
                // Rebuilding the list resets the window, and it selects the first item whenever
                // the new category has one.
                RempliItemCatego();
            }
            // Right cycles forwards through Armes, ArmuresPrincipales, ArmuresSecondaires and
            // Bijoux, then wraps back to Armes.
            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadRight, (PlayerIndex)perso.player.playerIndex) || ServiceHelper.Get<IGamepadService>().DirectionPressedThumbStickDirection((PlayerIndex)perso.player.playerIndex, Direction.Est))
            {
                switch (categoInventaire)
                {
                    case CategoInventaire.Armes:
                        categoInventaire = CategoInventaire.ArmuresPrincipales;

                        break;
                    case CategoInventaire.ArmuresPrincipales:
                        categoInventaire = CategoInventaire.ArmuresSecondaires;
                        break;
                    case CategoInventaire.ArmuresSecondaires:
                        categoInventaire = CategoInventaire.Bijoux;
                        break;
                    case CategoInventaire.Bijoux:
                        categoInventaire = CategoInventaire.Armes;
                        break;
                }
                RempliItemCatego();
            }
        }

        /// <summary>
        /// Pour passer ses checkpoints de levelUp(Voir class UpgradeStatus)
        /// </summary>
        private void UpdateUpgradeScreen(GameTime gameTime)
        {
            // Ten upgrades in two columns of five, matching DrawUpgradeScreen: 0 to 4 on the left
            // and 5 to 9 on the right. Down and Up walk 0 to 9 in a line, so Down from 4 continues
            // to 5, the top of the right column.
            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadDown, (PlayerIndex)perso.player.playerIndex) || ServiceHelper.Get<IGamepadService>().DirectionPressedThumbStickDirection((PlayerIndex)perso.player.playerIndex, Direction.Sud))
            {
                if (indexSelection < 9)
                    indexSelection++;
            }
            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadUp, (PlayerIndex)perso.player.playerIndex) || ServiceHelper.Get<IGamepadService>().DirectionPressedThumbStickDirection((PlayerIndex)perso.player.playerIndex, Direction.Nord))
            {
                if (indexSelection > 0)
                    indexSelection--;
            }
            // Right adds 5 from the left column and Left subtracts 5 from the right column,
            // keeping the same row. For example, 3 goes right to 8.
            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadRight, (PlayerIndex)perso.player.playerIndex) || ServiceHelper.Get<IGamepadService>().DirectionPressedThumbStickDirection((PlayerIndex)perso.player.playerIndex, Direction.Est))
            {
                if (indexSelection < 5)
                    indexSelection += 5;
            }

            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadLeft, (PlayerIndex)perso.player.playerIndex) || ServiceHelper.Get<IGamepadService>().DirectionPressedThumbStickDirection((PlayerIndex)perso.player.playerIndex, Direction.Ouest))
            {
                if (indexSelection > 4)
                    indexSelection -= 5;
            }


            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.A, (PlayerIndex)perso.player.playerIndex))
            {
                // Each entry checks perso.player.UpgradeStatus.NbPointUpgrade against its cost,
                // spends the points, plays the success sound and raises its level; otherwise it
                // only plays the error sound. Entries 0, 1, 3 and 5 cost 1, entry 2 costs 2, and
                // entries 4, 6, 7 and 9 cost more at each level.
                switch (indexSelection)
                {
                    //UpgradeNiveauStatBase
                    case 0:
                        // The first level kind also hands the character one principal stat point
                        // to spend on the stat page.
                        if (perso.player.UpgradeStatus.NbPointUpgrade >= 1)
                        {
                            perso.player.UpgradeStatus.NbPointUpgrade--;
                            Monde.soundEffectPlayer.PlayUpgradeUp();
                            perso.player.UpgradeStatus.NiveauStatPrincipal++;
                            perso.nbPointStatPrincipal++;
                        }
                        else
                        {
                            Monde.soundEffectPlayer.PlayError();
                        }
                        break;
                    //Upgrade Niveau Stat secondaire
                    case 1:
                        // This one hands over a secondary stat point, spent on rows 3 to 5 of the
                        // stat page.
                        if (perso.player.UpgradeStatus.NbPointUpgrade >= 1)
                        {
                            perso.player.UpgradeStatus.NbPointUpgrade--;
                            Monde.soundEffectPlayer.PlayUpgradeUp();
                            perso.player.UpgradeStatus.NiveauStatSecondaire++;
                            perso.nbPointStatAtt++;
                        }
                        else
                        {
                            Monde.soundEffectPlayer.PlayError();
                        }
                        break;
                    //Upgrader son competence
                    case 2:
                        // Raising the skill level costs 2 points and hands over one skill point
                        // for the skill page.
                        if (perso.player.UpgradeStatus.NbPointUpgrade >= 2)
                        {
                            perso.player.UpgradeStatus.NbPointUpgrade -= 2;
                            Monde.soundEffectPlayer.PlayUpgradeUp();
                            perso.player.UpgradeStatus.NiveauCompetance++;
                            perso.nbPointCompetance++;
                        }
                        else
                        {
                            Monde.soundEffectPlayer.PlayError();
                        }
                        break;
                    //Upgrade Niveau de Coffre
                    case 3:
                        // This level only raises NiveauCoffre and gives the character nothing
                        // directly.
                        if (perso.player.UpgradeStatus.NbPointUpgrade >= 1)
                        {
                            perso.player.UpgradeStatus.NbPointUpgrade--;
                            Monde.soundEffectPlayer.PlayUpgradeUp();
                            perso.player.UpgradeStatus.NiveauCoffre++;
                        }
                        else
                        {
                            Monde.soundEffectPlayer.PlayError();
                        }
                        break;
                    //Upgrade Niveau Or dans coffre
                    case 4:
                        // The cost is 1 plus the current level, so levels get dearer: 0 to 1 costs
                        // 1, and 2 to 3 costs 3. Going from level 0 to level 3 takes 1 + 2 + 3 = 6
                        // points.
                        if (perso.player.UpgradeStatus.NbPointUpgrade >= 1 + perso.player.UpgradeStatus.NiveauOrCoffre)
                        {
                            perso.player.UpgradeStatus.NbPointUpgrade -= 1 + perso.player.UpgradeStatus.NiveauOrCoffre;
                            Monde.soundEffectPlayer.PlayUpgradeUp();
                            perso.player.UpgradeStatus.NiveauOrCoffre++;
                        }
                        else
                        {
                            Monde.soundEffectPlayer.PlayError();
                        }
                        break;
                    //Upgrade Niveau PV Crystal
                    case 5:
                        if (perso.player.UpgradeStatus.NbPointUpgrade >= 1)
                        {
                            perso.player.UpgradeStatus.NbPointUpgrade--;
                            Monde.soundEffectPlayer.PlayUpgradeUp();
                            // After NiveauCrystal is raised, the crystal of the zone held in
                            // Monde.deployeurDeMonstre.zoneCrystalCourrante gets ResetVie. Only
                            // the four crystal zones are handled; any other value resets nothing.
                            perso.player.UpgradeStatus.NiveauCrystal++;

                            //Pour heal crystal quand je up sa vie
                            switch (Monde.deployeurDeMonstre.zoneCrystalCourrante)
                            {
                                case NomZone.CrystalZone1:
                                    Monde.CrystalZone1.crystal.ResetVie();
                                    break;
                                case NomZone.CrystalZone2:
                                    Monde.CrystalZone2.crystal.ResetVie();
                                    break;
                                case NomZone.CrystalZone3:
                                    Monde.CrystalZone3.crystal.ResetVie();
                                    break;

                                case NomZone.CrystalZone4:
                                    Monde.CrystalZone4.crystal.ResetVie();
                                    break;
                            }
                        }
                        else
                        {
                            Monde.soundEffectPlayer.PlayError();
                        }
                        break;
                    //Upgrader niveauParcho
                    case 6:
                        // Same rising cost as NiveauOrCoffre: 1 plus the current NiveauParcho.
                        if (perso.player.UpgradeStatus.NbPointUpgrade >= 1 + perso.player.UpgradeStatus.NiveauParcho)
                        {
                            perso.player.UpgradeStatus.NbPointUpgrade -= 1 + perso.player.UpgradeStatus.NiveauParcho;
                            Monde.soundEffectPlayer.PlayUpgradeUp();
                            perso.player.UpgradeStatus.NiveauParcho++;
                        }
                        else
                        {
                            Monde.soundEffectPlayer.PlayError();
                        }
                        break;
                    //UpgradeDropItem
                    case 7:
                        // Costs 2 + current level and stops at level 5, so the last step, from 4
                        // to 5, costs 6.
                        if (perso.player.UpgradeStatus.NbPointUpgrade >= 2 + perso.player.UpgradeStatus.NiveauDropObjet && perso.player.UpgradeStatus.NiveauDropObjet < 5)
                        {
                            // Taking this level from 0 to its cap of 5 costs 2 + 3 + 4 + 5 + 6 =
                            // 20 points in total.
                            perso.player.UpgradeStatus.NbPointUpgrade -= 2 + perso.player.UpgradeStatus.NiveauDropObjet;
                            Monde.soundEffectPlayer.PlayUpgradeUp();
                            perso.player.UpgradeStatus.NiveauDropObjet++;
                        }
                        else
                        {
                            Monde.soundEffectPlayer.PlayError();
                        }
                        break;
                    //nbSecondMort
                    case 8:
                        // A flat cost of 1 per level with a cap of 5, so the whole track costs 5
                        // points; at the cap even a full pool gets the error sound.
                        if (perso.player.UpgradeStatus.NbPointUpgrade >= 1 && perso.player.UpgradeStatus.NiveauNbSecondMort < 5)
                        {
                            perso.player.UpgradeStatus.NbPointUpgrade -= 1;
                            Monde.soundEffectPlayer.PlayUpgradeUp();
                            perso.player.UpgradeStatus.NiveauNbSecondMort++;
                        }
                        else
                        {
                            Monde.soundEffectPlayer.PlayError();
                        }
                        break;

                    //Upg NiveauOr/Monstre
                    case 9:
                        // Rising cost again: 1 plus the current NiveauOrParMonstre, with no cap in
                        // this check.
                        if (perso.player.UpgradeStatus.NbPointUpgrade >= 1 + perso.player.UpgradeStatus.NiveauOrParMonstre)
                        {
                            perso.player.UpgradeStatus.NbPointUpgrade -= 1 + perso.player.UpgradeStatus.NiveauOrParMonstre;
                            Monde.soundEffectPlayer.PlayUpgradeUp();
                            perso.player.UpgradeStatus.NiveauOrParMonstre++;
                        }
                        else
                        {
                            Monde.soundEffectPlayer.PlayError();
                        }
                        break;
                }
            }

        }

        /// <summary>
        /// Pour Acheter des potions a la taverne
        /// </summary>
        private void UpdateBuyPotionParcho(GameTime gameTime)
        {
            // Eight shop entries in two columns of four, matching DrawMagasinPotionParcho: potions
            // 0 to 3 on the left and scrolls 4 to 7 on the right. Down stops at 7 and walks across
            // columns in a line, so Down from 3 reaches 4.
            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadDown, (PlayerIndex)perso.player.playerIndex) || ServiceHelper.Get<IGamepadService>().DirectionPressedThumbStickDirection((PlayerIndex)perso.player.playerIndex, Direction.Sud))
            {
                if (indexSelection < 7)
                    indexSelection++;
            }
            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadUp, (PlayerIndex)perso.player.playerIndex) || ServiceHelper.Get<IGamepadService>().DirectionPressedThumbStickDirection((PlayerIndex)perso.player.playerIndex, Direction.Nord))
            {
                if (indexSelection > 0)
                    indexSelection--;
            }
            // Right adds 4 from the potion column and Left subtracts 4 from the scroll column,
            // keeping the row. For example, 2 (stop-cooldown potion) goes right to 6 (barrel
            // scroll).
            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadRight, (PlayerIndex)perso.player.playerIndex) || ServiceHelper.Get<IGamepadService>().DirectionPressedThumbStickDirection((PlayerIndex)perso.player.playerIndex, Direction.Est))
            {
                if (indexSelection < 4)
                    indexSelection += 4;
            }

            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.DPadLeft, (PlayerIndex)perso.player.playerIndex) || ServiceHelper.Get<IGamepadService>().DirectionPressedThumbStickDirection((PlayerIndex)perso.player.playerIndex, Direction.Ouest))
            {
                if (indexSelection > 3)
                    indexSelection -= 4;
            }


            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.A, (PlayerIndex)perso.player.playerIndex))
            {
                // A purchase goes through when gold is at least the price read from
                // Monde.Auberge.magasin, so an exact amount leaves 0 gold. The count is raised,
                // the gold deducted and orPerso rebuilt so that the next draw shows the new total.
                // Without enough gold only the error sound plays.
                switch (indexSelection)
                {
                    //potionSoinPetite
                    case 0:
                        // Small healing potion; the other potion cases follow the same pattern
                        // with their own price and counter.
                        if (perso.OrTotal >= Monde.Auberge.magasin.PrixPotionSoinPetite)
                        {
                            perso.nbPetitePotionSoin++;
                            Monde.soundEffectPlayer.PlayAchat();
                            perso.OrTotal -= Monde.Auberge.magasin.PrixPotionSoinPetite;
                            orPerso = perso.OrTotal.ToString();
                        }
                        else
                        {
                            Monde.soundEffectPlayer.PlayError();
                        }
                        break;
                    //PotionSoin
                    case 1:
                        if (perso.OrTotal >= Monde.Auberge.magasin.PrixPotionSoin)
                        {
                            perso.nbPotionSoin++;
                            Monde.soundEffectPlayer.PlayAchat();
                            perso.OrTotal -= Monde.Auberge.magasin.PrixPotionSoin;
                            orPerso = perso.OrTotal.ToString();
                        }
                        else
                        {
                            Monde.soundEffectPlayer.PlayError();
                        }
                        break;
                    //potion stop coolDown
                    case 2:
                        if (perso.OrTotal >= Monde.Auberge.magasin.PrixPotionStopCoolDown)
                        {
                            perso.nbPotionStopCoolDown++;
                            Monde.soundEffectPlayer.PlayAchat();
                            perso.OrTotal -= Monde.Auberge.magasin.PrixPotionStopCoolDown;
                            orPerso = perso.OrTotal.ToString();
                        }
                        else
                        {
                            Monde.soundEffectPlayer.PlayError();
                        }
                        break;
                    //potion resurec
                    case 3:
                        if (perso.OrTotal >= Monde.Auberge.magasin.PrixPotionResurec)
                        {
                            perso.nbPotionResurec++;

                            Monde.soundEffectPlayer.PlayAchat();
                            perso.OrTotal -= Monde.Auberge.magasin.PrixPotionResurec;
                            orPerso = perso.OrTotal.ToString();
                        }
                        else
                        {
                            Monde.soundEffectPlayer.PlayError();
                        }
                        break;
                    //Parchotemin cactus
                    case 4:
                        // The scroll purchases, 4 to 7, work like the potions but raise the
                        // nbParcho counters.
                        if (perso.OrTotal >= Monde.Auberge.magasin.PrixParchoCactus)
                        {
                            perso.nbParchoCactus++;

                            Monde.soundEffectPlayer.PlayAchat();
                            perso.OrTotal -= Monde.Auberge.magasin.PrixParchoCactus;
                            orPerso = perso.OrTotal.ToString();
                        }
                        else
                        {
                            Monde.soundEffectPlayer.PlayError();
                        }
                        break;
                    case 5:
                        if (perso.OrTotal >= Monde.Auberge.magasin.PrixParchoTronc)
                        {
                            perso.nbParchoTronc++;

                            Monde.soundEffectPlayer.PlayAchat();
                            perso.OrTotal -= Monde.Auberge.magasin.PrixParchoTronc;
                            orPerso = perso.OrTotal.ToString();
                        }
                        else
                        {
                            Monde.soundEffectPlayer.PlayError();
                        }
                        break;
                    case 6:
                        if (perso.OrTotal >= Monde.Auberge.magasin.PrixParchoBaril)
                        {
                            perso.nbParchoBaril++;

                            Monde.soundEffectPlayer.PlayAchat();
                            perso.OrTotal -= Monde.Auberge.magasin.PrixParchoBaril;
                            orPerso = perso.OrTotal.ToString();
                        }
                        else
                        {
                            Monde.soundEffectPlayer.PlayError();
                        }
                        break;
                    case 7:
                        if (perso.OrTotal >= Monde.Auberge.magasin.PrixParchoColonne)
                        {
                            perso.nbParchoColonne++;

                            Monde.soundEffectPlayer.PlayAchat();
                            perso.OrTotal -= Monde.Auberge.magasin.PrixParchoColonne;
                            orPerso = perso.OrTotal.ToString();
                        }
                        else
                        {
                            Monde.soundEffectPlayer.PlayError();
                        }
                        break;

                }
            }

        }
        /// <summary>
        /// Affiche les onglets selon l'etat actuelle(inventaire/Achat Magasin/Level UP)
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {

            // The tab selector is 91 by 66 at position.Y + 9. Its X steps by 91 per tab (8, 99,
            // 190, 281), so each tab gets its own cell; the stats tab, for example, lands at 55 +
            // 99 = 154. The same rectangle is then resized by the page draw methods.
            rectangleAffichageItem.Width = 91;
            rectangleAffichageItem.Height = 66;
            rectangleAffichageItem.Y = position.Y + 9;
            switch (etat)
            {
                case EtatMenuPlayer.Equipement:
                    rectangleAffichageItem.X = position.X + 8;
                    // On the equipment page the contour and tab selector use depths 0.0005 and
                    // 0.0004, whereas the other pages use 0.0003 and 0.0002. Layer depth only
                    // orders sprites when the SpriteBatch was begun in a depth-sorting mode.
                    spriteBatch.Draw(GestionnaireTexture.TextureContourInventaire,
                                 rectangleAffichageContour,
                                 null,
                                 Color.White,
                                 0f,
                                 Vector2.Zero,
                                 SpriteEffects.None,
                                 0.0005f);
                    spriteBatch.Draw(GestionnaireTexture.TextureSelecteurInventaire,
                                 rectangleAffichageItem,
                                 null,
                                 Color.White,
                                 0f,
                                 Vector2.Zero,
                                 SpriteEffects.None,
                                 0.0004f);
                     DrawInventaire(spriteBatch);
                    break;
                case EtatMenuPlayer.Stat:
                    // The stats tab selector goes in the second cell. The page then draws its own
                    // background and rows through DrawStat.
                    rectangleAffichageItem.X = position.X + 99;
                                    spriteBatch.Draw(GestionnaireTexture.TextureSelecteurInventaire,
                                 rectangleAffichageItem,
                                 null,
                                 Color.White,
                                 0f,
                                 Vector2.Zero,
                                 SpriteEffects.None,
                                 0.0002f);
                    spriteBatch.Draw(GestionnaireTexture.TextureContourInventaire,
                                rectangleAffichageContour,
                                 null,
                                 Color.White,
                                 0f,
                                 Vector2.Zero,
                                 SpriteEffects.None,
                                 0.0003f);
                    DrawStat(spriteBatch);
                    break;
                case EtatMenuPlayer.Competance:

                    // Third cell for the skills tab.
                    rectangleAffichageItem.X = position.X + 190;
                    spriteBatch.Draw(GestionnaireTexture.TextureSelecteurInventaire,
                                 rectangleAffichageItem,
                                 null,
                                 Color.White,
                                 0f,
                                 Vector2.Zero,
                                 SpriteEffects.None,
                                 0.0002f);
                    spriteBatch.Draw(GestionnaireTexture.TextureContourInventaire,
                                rectangleAffichageContour,
                                 null,
                                 Color.White,
                                 0f,
                                 Vector2.Zero,
                                 SpriteEffects.None,
                                 0.0003f);
                    DrawCompetance(spriteBatch);
                    break;

                case EtatMenuPlayer.PotionParcho:
                    // Fourth cell for the potions tab. The shop below reuses the same cell, so it
                    // looks like the potions page.
                    rectangleAffichageItem.X = position.X + 281;
                    spriteBatch.Draw(GestionnaireTexture.TextureSelecteurInventaire,
                                 rectangleAffichageItem,
                                 null,
                                 Color.White,
                                 0f,
                                 Vector2.Zero,
                                 SpriteEffects.None,
                                 0.0002f);
                    spriteBatch.Draw(GestionnaireTexture.TextureContourInventaire,
                                rectangleAffichageContour,
                                 null,
                                 Color.White,
                                 0f,
                                 Vector2.Zero,
                                 SpriteEffects.None,
                                 0.0003f);
                    DrawPotionParcho(spriteBatch);
                    break;
                case EtatMenuPlayer.SellItem:
                    //Inventaire avec vendre utem
                    rectangleAffichageItem.X = position.X + 8;
                    spriteBatch.Draw(GestionnaireTexture.TextureSelecteurInventaire,
                                 rectangleAffichageItem,
                                 null,
                                 Color.White,
                                 0f,
                                 Vector2.Zero,
                                 SpriteEffects.None,
                                 0.0002f);
                    spriteBatch.Draw(GestionnaireTexture.TextureContourInventaire,
                                rectangleAffichageContour,
                                 null,
                                 Color.White,
                                 0f,
                                 Vector2.Zero,
                                 SpriteEffects.None,
                                 0.0003f);
                     DrawInventaire(spriteBatch);
                    break;
                case EtatMenuPlayer.BuyPotionParcho:
                    //Magasin Potion et Parcho
                    rectangleAffichageItem.X = position.X + 281;
                    spriteBatch.Draw(GestionnaireTexture.TextureSelecteurInventaire,
                                 rectangleAffichageItem,
                                 null,
                                 Color.White,
                                 0f,
                                 Vector2.Zero,
                                 SpriteEffects.None,
                                 0.0002f);
                    spriteBatch.Draw(GestionnaireTexture.TextureContourInventaire,
                                rectangleAffichageContour,
                                 null,
                                 Color.White,
                                 0f,
                                 Vector2.Zero,
                                 SpriteEffects.None,
                                 0.0003f);
                    DrawMagasinPotionParcho(spriteBatch);
                    break;
                case EtatMenuPlayer.UpgradeScreen:
                    // The upgrade screen draws no tab strip or contour texture; DrawUpgradeScreen
                    // covers the contour area with its own background.
                    DrawUpgradeScreen(spriteBatch);
                    break;
            }
        }

        /// <summary>
        /// Pour Afficher les Potions/Parcho du joueur
        /// </summary>
        private void DrawPotionParcho(SpriteBatch spriteBatch)
        {
            // The gold text comes from orPerso, which is refreshed only on entering this page or
            // after a purchase, not from perso.OrTotal each frame.
            vectorTest.X = position.X + 116;
            vectorTest.Y = position.Y + 349;
            spriteBatch.DrawString(font, orPerso, vectorTest, Color.Black);
            //PotionPetiteSoin
            vectorTest.X = position.X + 91;
            // Counts sit in two columns, potions at X + 91 and scrolls at X + 301, in rows 50
            // pixels apart starting at Y + 133.
            vectorTest.Y = position.Y + 133;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.nbPetitePotionSoin), vectorTest, Color.Black);
            //Potion soin
            vectorTest.X = position.X + 91;
            vectorTest.Y = position.Y + 183;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.nbPotionSoin), vectorTest, Color.Black);
            //PotionStopCoolDown
            vectorTest.X = position.X + 91;
            vectorTest.Y = position.Y + 233;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.nbPotionStopCoolDown), vectorTest, Color.Black);
            //potion resurec
            vectorTest.X = position.X + 91;
            vectorTest.Y = position.Y + 283;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.nbPotionResurec), vectorTest, Color.Black);
            //ParchoCactus
            vectorTest.X = position.X + 301;
            vectorTest.Y = position.Y + 133;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.nbParchoCactus), vectorTest, Color.Black);
            //parchoTronc
            vectorTest.X = position.X + 301;
            vectorTest.Y = position.Y + 183;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.nbParchoTronc), vectorTest, Color.Black);
            //ParchoBaril
            vectorTest.X = position.X + 301;
            vectorTest.Y = position.Y + 233;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.nbParchoBaril), vectorTest, Color.Black);
            //ParchoColonne
            vectorTest.X = position.X + 301;
            vectorTest.Y = position.Y + 283;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.nbParchoColonne), vectorTest, Color.Black);
            // The background is queued after the text. The short DrawString overload uses layer
            // depth 0, so in a depth-sorted batch the text is ordered apart from the 0.0005
            // background whatever the call order.
            spriteBatch.Draw(GestionnaireTexture.SheetBackGroundMenuPlayer,
                          rectangleAffichageBackGround,
                           sourceRectangleBackGround,
                           Color.White,
                           0f,
                           Vector2.Zero,
                           SpriteEffects.None,
                           0.0005f);

        }

        /// <summary>
        /// Sert a Display la page des competance
        /// </summary>
        private void DrawCompetance(SpriteBatch spriteBatch)
        {

            // Skill panel background. Its sheet X was chosen by class when the page was entered.
            spriteBatch.Draw(GestionnaireTexture.SheetBackGroundMenuPlayer,
                              rectangleAffichageBackGround,
                               sourceRectangleBackGround,
                               Color.White,
                               0f,
                               Vector2.Zero,
                               SpriteEffects.None,
                               0.0005f);
            // Four 16-pixel arrows, one per skill, at the corners of the two-by-two grid. All four
            // are bright when at least one skill point is left and all grey otherwise.
            rectangleAffichageItem.Width = 16;
            rectangleAffichageItem.Height = 16;

            rectangleAffichageItem.X = position.X + 30;
            rectangleAffichageItem.Y = position.Y + 175;
            spriteBatch.Draw(perso.nbPointCompetance > 0 ? GestionnaireTexture.textureStatUp : GestionnaireTexture.textureStatUpGray,
                         rectangleAffichageItem,
                         null,
                         Color.White,
                         0f,
                         Vector2.Zero,
                         SpriteEffects.None,
                         0.0004f);

            rectangleAffichageItem.X = position.X + 30;
            rectangleAffichageItem.Y = position.Y + 255;
            spriteBatch.Draw(perso.nbPointCompetance > 0 ? GestionnaireTexture.textureStatUp : GestionnaireTexture.textureStatUpGray,
                         rectangleAffichageItem,
                         null,
                         Color.White,
                         0f,
                         Vector2.Zero,
                         SpriteEffects.None,
                         0.0004f);

            rectangleAffichageItem.X = position.X + 210;
            rectangleAffichageItem.Y = position.Y + 175;
            spriteBatch.Draw(perso.nbPointCompetance > 0 ? GestionnaireTexture.textureStatUp : GestionnaireTexture.textureStatUpGray,
                         rectangleAffichageItem,
                         null,
                         Color.White,
                         0f,
                         Vector2.Zero,
                         SpriteEffects.None,
                         0.0004f);

            rectangleAffichageItem.X = position.X + 210;
            rectangleAffichageItem.Y = position.Y + 255;
            spriteBatch.Draw(perso.nbPointCompetance > 0 ? GestionnaireTexture.textureStatUp : GestionnaireTexture.textureStatUpGray,
                         rectangleAffichageItem,
                         null,
                         Color.White,
                         0f,
                         Vector2.Zero,
                         SpriteEffects.None,
                         0.0004f);

            // Each skill's level is drawn 83 pixels right of its arrow and 10 pixels higher, in
            // the same grid order that UpdateCompetance uses for its index.
            switch (perso.type)
            {
                case TypePerso.Archer:
                    vectorTest.X = position.X + 113;
                    vectorTest.Y = position.Y + 165;
                    spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.multifleche.niveau), vectorTest, Color.Black);

                    vectorTest.X = position.X + 113;
                    vectorTest.Y = position.Y + 245;
                    spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.cercleDeFleche.niveau), vectorTest, Color.Black);

                    vectorTest.X = position.X + 293;
                    vectorTest.Y = position.Y + 165;
                    spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.flecheFeux.niveau), vectorTest, Color.Black);

                    vectorTest.X = position.X + 293;
                    vectorTest.Y = position.Y + 245;
                    spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.flecheGlace.niveau), vectorTest, Color.Black);
                    break;
                case TypePerso.Guerrier:
                    vectorTest.X = position.X + 113;
                    vectorTest.Y = position.Y + 165;
                    spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.tremblement.niveau), vectorTest, Color.Black);

                    vectorTest.X = position.X + 113;
                    vectorTest.Y = position.Y + 245;
                    spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.protection.niveau), vectorTest, Color.Black);

                    vectorTest.X = position.X + 293;
                    vectorTest.Y = position.Y + 165;
                    spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.encouragement.niveau), vectorTest, Color.Black);

                    vectorTest.X = position.X + 293;
                    vectorTest.Y = position.Y + 245;
                    spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.tornade.niveau), vectorTest, Color.Black);
                    break;
                case TypePerso.Mage:
                    vectorTest.X = position.X + 113;
                    vectorTest.Y = position.Y + 165;
                    spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.lanceurBouleEnergie.niveau), vectorTest, Color.Black);

                    vectorTest.X = position.X + 113;
                    vectorTest.Y = position.Y + 245;
                    spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.soin.niveau), vectorTest, Color.Black);

                    vectorTest.X = position.X + 293;
                    vectorTest.Y = position.Y + 165;
                    spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.cure.niveau), vectorTest, Color.Black);

                    vectorTest.X = position.X + 293;
                    vectorTest.Y = position.Y + 245;
                    spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.bouleExplosive.niveau), vectorTest, Color.Black);
                    break;
            }
            // The cursor's cell decides where the selection frame goes and which skill's info list
            // is shown. The frame's top-left is 4 pixels up and left of the arrow, so the 24-pixel
            // frame surrounds the 16-pixel arrow with 4 pixels on each side.
            switch (indexSelection)
            {
                case 0:
                    rectangleAffichageItem.X = position.X + 26;
                    rectangleAffichageItem.Y = position.Y + 171;
                    switch (perso.type)
                    {
                        case TypePerso.Archer:
                            afficheurInfo.AfficherInfo(spriteBatch, perso.multifleche.listInfo);
                            break;
                        case TypePerso.Guerrier:
                            afficheurInfo.AfficherInfo(spriteBatch, perso.tremblement.listInfo);
                            break;
                        case TypePerso.Mage:
                            afficheurInfo.AfficherInfo(spriteBatch, perso.lanceurBouleEnergie.listInfo);
                            break;
                    }
                    break;
                case 1:
                    rectangleAffichageItem.X = position.X + 26;
                    rectangleAffichageItem.Y = position.Y + 251;
                    switch (perso.type)
                    {
                        case TypePerso.Archer:
                            afficheurInfo.AfficherInfo(spriteBatch, perso.cercleDeFleche.listInfo);
                            break;
                        case TypePerso.Guerrier:
                            afficheurInfo.AfficherInfo(spriteBatch, perso.protection.listInfo);
                            break;
                        case TypePerso.Mage:
                            afficheurInfo.AfficherInfo(spriteBatch, perso.soin.listInfo);
                            break;
                    }
                    break;
                case 2:
                    rectangleAffichageItem.X = position.X + 206;
                    rectangleAffichageItem.Y = position.Y + 171;
                    switch (perso.type)
                    {
                        case TypePerso.Archer:
                            afficheurInfo.AfficherInfo(spriteBatch, perso.flecheFeux.listInfo);
                            break;
                        case TypePerso.Guerrier:
                            afficheurInfo.AfficherInfo(spriteBatch, perso.encouragement.listInfo);
                            break;
                        case TypePerso.Mage:
                            afficheurInfo.AfficherInfo(spriteBatch, perso.cure.listInfo);
                            break;
                    }
                    break;
                case 3:
                    rectangleAffichageItem.X = position.X + 206;
                    rectangleAffichageItem.Y = position.Y + 251;
                    switch (perso.type)
                    {
                        case TypePerso.Archer:
                            afficheurInfo.AfficherInfo(spriteBatch, perso.flecheGlace.listInfo);
                            break;
                        case TypePerso.Guerrier:
                            afficheurInfo.AfficherInfo(spriteBatch, perso.tornade.listInfo);
                            break;
                        case TypePerso.Mage:
                            afficheurInfo.AfficherInfo(spriteBatch, perso.bouleExplosive.listInfo);
                            break;
                    }
                    break;

            }
            // The frame size is set after the cases, which only moved its corner; the 16 by 16
            // arrow size set earlier is replaced here.
            rectangleAffichageItem.Width = 24;
            rectangleAffichageItem.Height = 24;
            spriteBatch.Draw(GestionnaireTexture.textureSelectionStat,
                            rectangleAffichageItem,
                             null,
                             Color.White,
                             0f,
                             Vector2.Zero,
                             SpriteEffects.None,
                             0.0003f);
        }

        /// <summary>
        /// Sert à Display le menu pour les stats
        /// </summary>
        private void DrawStat(SpriteBatch spriteBatch)
        {
            // Stat panel background, sheet X 364.
            spriteBatch.Draw(GestionnaireTexture.SheetBackGroundMenuPlayer,
                            rectangleAffichageBackGround,
                             sourceRectangleBackGround,
                             Color.White,
                             0f,
                             Vector2.Zero,
                             SpriteEffects.None,
                             0.0005f);


            haveStatBase = perso.nbPointStatPrincipal > 0;
            haveStatSec = perso.nbPointStatAtt > 0;

            //Vie
            vectorTest.X = position.X + 93;
            // Current and maximum life, drawn in red as "Vie/VieMAximum".
            vectorTest.Y = position.Y + 332;
            sb.Length = 0;
            sb.Append(Utils.GetStringChiffre(perso.Vie));
            sb.Append("/");
            sb.Append(Utils.GetStringChiffre(perso.VieMAximum));
            spriteBatch.DrawString(font, sb, vectorTest, Color.Red);

            //degat
            switch (perso.type)
            {
                // Damage uses the class's main stat: Dex for Archer, Force for Guerrier, Intel for
                // Mage, each taken as base plus bonus. Min is weapon min + stat + degatMinMaxBonus
                // and max is weapon max + degatMinMaxBonus + 2 × stat; without a weapon the weapon
                // terms drop out. For example, Dex 10 + 2, degatMinMaxBonus 3 and a 5 to 9 bow
                // show 20/36.
                case TypePerso.Archer:
                    if (perso.arme == null)
                    {
                        vectorTest.X = position.X + 93;
                        vectorTest.Y = position.Y + 296;
                        sb.Length = 0;
                        sb.Append(Utils.GetStringChiffre(perso.DexBase + perso.DexBonus + perso.degatMinMaxBonus));
                        sb.Append("/");
                        sb.Append(Utils.GetStringChiffre(perso.degatMinMaxBonus + (perso.DexBase + perso.DexBonus) * 2));
                        spriteBatch.DrawString(font, sb, vectorTest, Color.Black);
                    }
                    else
                    {
                        vectorTest.X = position.X + 93;
                        vectorTest.Y = position.Y + 296;
                        sb.Length = 0;
                        sb.Append(Utils.GetStringChiffre(perso.arme.degatMin + perso.DexBase + perso.DexBonus + perso.degatMinMaxBonus));
                        sb.Append("/");
                        sb.Append(Utils.GetStringChiffre(perso.arme.degatMax + perso.degatMinMaxBonus + (perso.DexBase + perso.DexBonus) * 2));
                        spriteBatch.DrawString(font, sb, vectorTest, Color.Black);
                    }
                    break;
                case TypePerso.Guerrier:
                    if (perso.arme == null)
                    {
                        vectorTest.X = position.X + 93;
                        vectorTest.Y = position.Y + 296;
                        sb.Length = 0;
                        sb.Append(Utils.GetStringChiffre(perso.ForceBase + perso.ForceBonus + perso.degatMinMaxBonus));
                        sb.Append("/");
                        sb.Append(Utils.GetStringChiffre(perso.degatMinMaxBonus + (perso.ForceBase + perso.ForceBonus) * 2));
                        spriteBatch.DrawString(font, sb, vectorTest, Color.Black);
                    }
                    else
                    {
                        vectorTest.X = position.X + 93;
                        vectorTest.Y = position.Y + 296;
                        sb.Length = 0;
                        sb.Append(Utils.GetStringChiffre(perso.arme.degatMin + perso.ForceBase + perso.ForceBonus + perso.degatMinMaxBonus));
                        sb.Append("/");
                        sb.Append(Utils.GetStringChiffre(perso.arme.degatMax + perso.degatMinMaxBonus + (perso.ForceBase + perso.ForceBonus) * 2));
                        spriteBatch.DrawString(font, sb, vectorTest, Color.Black);
                    }
                    break;
                case TypePerso.Mage:
                    if (perso.arme == null)
                    {
                        vectorTest.X = position.X + 93;
                        vectorTest.Y = position.Y + 296;
                        sb.Length = 0;
                        sb.Append(Utils.GetStringChiffre(perso.IntelBase + perso.IntelBonus + perso.degatMinMaxBonus));
                        sb.Append("/");
                        sb.Append(Utils.GetStringChiffre(perso.degatMinMaxBonus + (perso.IntelBase + perso.IntelBonus) * 2));
                        spriteBatch.DrawString(font, sb, vectorTest, Color.Black);
                    }
                    else
                    {
                        vectorTest.X = position.X + 93;
                        vectorTest.Y = position.Y + 296;
                        sb.Length = 0;
                        sb.Append(Utils.GetStringChiffre(perso.arme.degatMin + perso.IntelBase + perso.IntelBonus + perso.degatMinMaxBonus));
                        sb.Append("/");
                        sb.Append(Utils.GetStringChiffre(perso.arme.degatMax + perso.degatMinMaxBonus + (perso.IntelBase + perso.IntelBonus) * 2));
                        spriteBatch.DrawString(font, sb, vectorTest, Color.Black);
                    }
                    break;

            }
            // The stat arrows are 16 by 16, one per row, in the left margin.
            rectangleAffichageItem.Width = 16;
            rectangleAffichageItem.Height = 16;

            //Stat Principal
            i = 0;
            // Six rows 30 pixels apart. Text sits at Y + 112 + 30i and the arrows 13 pixels lower
            // at Y + 125 + 30i. The base column is at X + 70 in dark blue.
            vectorTest.X = position.X + 70;
            vectorTest.Y = position.Y + (i) * 30 + 112;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.ForceBase), vectorTest, Color.DarkBlue);

            rectangleAffichageItem.X = position.X + 18;
            rectangleAffichageItem.Y = position.Y + 125 + (i) * 30;
            // The first three arrows light up from nbPointStatPrincipal, the pool that rows 0 to 2
            // spend in UpdateStat.
            spriteBatch.Draw(perso.nbPointStatPrincipal > 0 ? GestionnaireTexture.textureStatUp : GestionnaireTexture.textureStatUpGray,
                         rectangleAffichageItem,
                         null,
                         Color.White,
                         0f,
                         Vector2.Zero,
                         SpriteEffects.None,
                         0.0004f);
            i++;
            vectorTest.X = position.X + 70;
            vectorTest.Y = position.Y + (i) * 30 + 112;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.DexBase), vectorTest, Color.DarkBlue);
            rectangleAffichageItem.X = position.X + 18;
            rectangleAffichageItem.Y = position.Y + 125 + (i) * 30;
            spriteBatch.Draw(perso.nbPointStatPrincipal > 0 ? GestionnaireTexture.textureStatUp : GestionnaireTexture.textureStatUpGray,
                         rectangleAffichageItem,
                         null,
                         Color.White,
                         0f,
                         Vector2.Zero,
                         SpriteEffects.None,
                         0.0004f);
            i++;
            vectorTest.X = position.X + 70;
            vectorTest.Y = position.Y + (i) * 30 + 112;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.IntelBase), vectorTest, Color.DarkBlue);
            rectangleAffichageItem.X = position.X + 18;
            rectangleAffichageItem.Y = position.Y + 125 + (i) * 30;
            spriteBatch.Draw(perso.nbPointStatPrincipal > 0 ? GestionnaireTexture.textureStatUp : GestionnaireTexture.textureStatUpGray,
                         rectangleAffichageItem,
                         null,
                         Color.White,
                         0f,
                         Vector2.Zero,
                         SpriteEffects.None,
                         0.0004f);
            i++;
            vectorTest.X = position.X + 70;
            vectorTest.Y = position.Y + (i) * 30 + 112;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.ArmureBase), vectorTest, Color.DarkBlue);
            rectangleAffichageItem.X = position.X + 18;
            rectangleAffichageItem.Y = position.Y + 125 + (i) * 30;
            // The last three arrows light up from nbPointStatAtt, the pool for Armure, HeadShot
            // and Vitalite.
            spriteBatch.Draw(perso.nbPointStatAtt > 0 ? GestionnaireTexture.textureStatUp : GestionnaireTexture.textureStatUpGray,
                         rectangleAffichageItem,
                         null,
                         Color.White,
                         0f,
                         Vector2.Zero,
                         SpriteEffects.None,
                         0.0004f);
            i++;
            vectorTest.X = position.X + 70;
            vectorTest.Y = position.Y + (i) * 30 + 112;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.PourcentageHeadShotBase), vectorTest, Color.DarkBlue);
            rectangleAffichageItem.X = position.X + 18;
            rectangleAffichageItem.Y = position.Y + 125 + (i) * 30;
            spriteBatch.Draw(perso.nbPointStatAtt > 0 ? GestionnaireTexture.textureStatUp : GestionnaireTexture.textureStatUpGray,
                         rectangleAffichageItem,
                         null,
                         Color.White,
                         0f,
                         Vector2.Zero,
                         SpriteEffects.None,
                         0.0004f);
            i++;
            vectorTest.X = position.X + 70;
            vectorTest.Y = position.Y + (i) * 30 + 112;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.VitaliteBase), vectorTest, Color.DarkBlue);
            rectangleAffichageItem.X = position.X + 18;
            rectangleAffichageItem.Y = position.Y + 125 + (i) * 30;
            spriteBatch.Draw(perso.nbPointStatAtt > 0 ? GestionnaireTexture.textureStatUp : GestionnaireTexture.textureStatUpGray,
                         rectangleAffichageItem,
                         null,
                         Color.White,
                         0f,
                         Vector2.Zero,
                         SpriteEffects.None,
                         0.0004f);
            #region StatBonus
            // Bonus column in green at X + 130, with the same six rows. These are the values
            // ChangerEquipement maintains.
            i = 0;
            vectorTest.X = position.X + 130;
            vectorTest.Y = position.Y + (i) * 30 + 112;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.ForceBonus), vectorTest, Color.Green);
            i++;
            vectorTest.X = position.X + 130;
            vectorTest.Y = position.Y + (i) * 30 + 112;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.DexBonus), vectorTest, Color.Green);
            i++;
            vectorTest.X = position.X + 130;
            vectorTest.Y = position.Y + (i) * 30 + 112;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.IntelBonus), vectorTest, Color.Green);
            i++;
            vectorTest.X = position.X + 130;
            vectorTest.Y = position.Y + (i) * 30 + 112;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.ArmureBonus), vectorTest, Color.Green);
            i++;
            vectorTest.X = position.X + 130;
            vectorTest.Y = position.Y + (i) * 30 + 112;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.PourcentageHeadShotBonus), vectorTest, Color.Green);
            i++;
            vectorTest.X = position.X + 130;
            vectorTest.Y = position.Y + (i) * 30 + 112;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.VitaliteBonus), vectorTest, Color.Green);
            #endregion

            #region StatTotal
            // Total column in black at X + 200: base plus bonus for each row.
            i = 0;
            vectorTest.X = position.X + 200;
            vectorTest.Y = position.Y + (i) * 30 + 112;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.ForceBonus + perso.ForceBase), vectorTest, Color.Black);
            i++;
            vectorTest.X = position.X + 200;
            vectorTest.Y = position.Y + (i) * 30 + 112;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.DexBonus + perso.DexBase), vectorTest, Color.Black);
            i++;
            vectorTest.X = position.X + 200;
            vectorTest.Y = position.Y + (i) * 30 + 112;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.IntelBonus + perso.IntelBase), vectorTest, Color.Black);
            i++;
            vectorTest.X = position.X + 200;
            vectorTest.Y = position.Y + (i) * 30 + 112;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.ArmureBonus + perso.ArmureBase), vectorTest, Color.Black);
            i++;
            vectorTest.X = position.X + 200;
            vectorTest.Y = position.Y + (i) * 30 + 112;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.PourcentageHeadShotBonus + perso.PourcentageHeadShotBase), vectorTest, Color.Black);
            i++;
            vectorTest.X = position.X + 200;
            vectorTest.Y = position.Y + (i) * 30 + 112;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.VitaliteBase + perso.VitaliteBonus), vectorTest, Color.Black);
            #endregion
            //Selecteur
            rectangleAffichageItem.Width = 24;
            // The 24-pixel selector sits 4 pixels up and left of the row's arrow (X + 14 against X
            // + 18, Y + 121 against Y + 125), framing it. Its row is indexSelection × 30.
            rectangleAffichageItem.Height = 24;
            rectangleAffichageItem.X = position.X + 14;
            rectangleAffichageItem.Y = position.Y + 121 + (indexSelection) * 30;
            spriteBatch.Draw(GestionnaireTexture.textureSelectionStat,
                            rectangleAffichageItem,
                             null,
                             Color.White,
                             0f,
                             Vector2.Zero,
                             SpriteEffects.None,
                             0.0003f);

            //Info
            switch (indexSelection)
            {
                // Each row shows its fixed description list from Utils; the order matches the
                // rows.
                case 0:
                    afficheurInfo.AfficherInfo(spriteBatch, Utils.infoForce);
                    break;
                case 1:
                    afficheurInfo.AfficherInfo(spriteBatch, Utils.infoDex);
                    break;
                case 2:
                    afficheurInfo.AfficherInfo(spriteBatch, Utils.infoIntel);
                    break;
                case 3:
                    afficheurInfo.AfficherInfo(spriteBatch, Utils.infoArmure);
                    break;
                case 4:
                    afficheurInfo.AfficherInfo(spriteBatch, Utils.infoHeadShot);
                    break;
                case 5:
                    afficheurInfo.AfficherInfo(spriteBatch, Utils.infoVita);
                    break;
            }

        }

        /// <summary>
        /// Sert à Display l'inventaire du joueur
        /// </summary>
        private void DrawInventaire(SpriteBatch spriteBatch)
        {
            //Dessin BackGround
            spriteBatch.Draw(GestionnaireTexture.SheetBackGroundMenuPlayer,
                            rectangleAffichageBackGround,
                             sourceRectangleBackGround,
                             Color.White,
                             0f,
                             Vector2.Zero,
                             SpriteEffects.None,
                             0.0007f);
            // The category highlight is placed where RempliItemCatego last put it, so it follows
            // Left and Right presses.
            rectangleAffichageSelectionCategoInventaire.Location = positionSelectionCatego;
            spriteBatch.Draw(GestionnaireTexture.textureIconeSelection,
                             rectangleAffichageSelectionCategoInventaire,
                             null,
                             Color.White,
                             0f,
                             Vector2.Zero,
                             SpriteEffects.None,
                             0.0006f);
            // Item info is drawn only when the category is non-empty, which keeps itemCourant
            // non-null for every read below. The panel with the false flag describes the selected
            // item.
            if (itemCatego.Count > 0)
            {
                //Dessin InfoItem
                afficheurInfo.AfficherInfoItem(spriteBatch, itemCourant.info, false, itemCourant.nbBonus);
                // Holding the left trigger adds a comparison panel, flagged true, for the item
                // already worn in the slot the selected item would take. Nothing extra is drawn
                // when the class cannot wear the selected item or the slot is empty.
                if (CanEquip(itemCourant))
                {
                    switch (itemCourant.specificTypeItem)
                    {
                        case SpecificTypeItem.Eppee:
                            if (perso.arme != null)
                            {
                                if (ServiceHelper.Get<IGamepadService>().IsPressed(Buttons.LeftTrigger, (PlayerIndex)perso.player.playerIndex))
                                    afficheurInfo.AfficherInfoItem(spriteBatch, perso.arme.info, true, perso.arme.nbBonus);
                            }
                            break;
                        case SpecificTypeItem.Arc:
                            if (perso.arme != null)
                            {
                                if (ServiceHelper.Get<IGamepadService>().IsPressed(Buttons.LeftTrigger, (PlayerIndex)perso.player.playerIndex))
                                    afficheurInfo.AfficherInfoItem(spriteBatch, perso.arme.info, true, perso.arme.nbBonus);
                            }
                            break;
                        case SpecificTypeItem.Batton:
                            if (perso.arme != null)
                            {
                                if (ServiceHelper.Get<IGamepadService>().IsPressed(Buttons.LeftTrigger, (PlayerIndex)perso.player.playerIndex))
                                    afficheurInfo.AfficherInfoItem(spriteBatch, perso.arme.info, true, perso.arme.nbBonus);
                            }
                            break;
                        case SpecificTypeItem.Casque:
                            if (perso.casque != null)
                            {
                                if (ServiceHelper.Get<IGamepadService>().IsPressed(Buttons.LeftTrigger, (PlayerIndex)perso.player.playerIndex))
                                    afficheurInfo.AfficherInfoItem(spriteBatch, perso.casque.info, true, perso.casque.nbBonus);
                            }
                            break;
                        case SpecificTypeItem.ArmureTorse:
                            if (perso.torse != null)
                            {
                                if (ServiceHelper.Get<IGamepadService>().IsPressed(Buttons.LeftTrigger, (PlayerIndex)perso.player.playerIndex))
                                    afficheurInfo.AfficherInfoItem(spriteBatch, perso.torse.info, true, perso.torse.nbBonus);
                            }
                            break;
                        case SpecificTypeItem.Anneau:
                            if (perso.anneau1 != null)
                            {
                                if (ServiceHelper.Get<IGamepadService>().IsPressed(Buttons.LeftTrigger, (PlayerIndex)perso.player.playerIndex))
                                {
                                }
                            }
                            break;
                        case SpecificTypeItem.Collier:
                            if (perso.collier != null)
                            {
                                if (ServiceHelper.Get<IGamepadService>().IsPressed(Buttons.LeftTrigger, (PlayerIndex)perso.player.playerIndex))
                                    afficheurInfo.AfficherInfoItem(spriteBatch, perso.collier.info, true, perso.collier.nbBonus);
                            }
                            break;
                        case SpecificTypeItem.Botte:
                            if (perso.botte != null)
                            {
                                if (ServiceHelper.Get<IGamepadService>().IsPressed(Buttons.LeftTrigger, (PlayerIndex)perso.player.playerIndex))
                                    afficheurInfo.AfficherInfoItem(spriteBatch, perso.botte.info, true, perso.botte.nbBonus);
                            }
                            break;
                        case SpecificTypeItem.Carquois:
                            if (perso.mainGauche != null)
                            {
                                if (ServiceHelper.Get<IGamepadService>().IsPressed(Buttons.LeftTrigger, (PlayerIndex)perso.player.playerIndex))
                                    afficheurInfo.AfficherInfoItem(spriteBatch, perso.mainGauche.info, true, perso.mainGauche.nbBonus);
                            }
                            break;
                        case SpecificTypeItem.Bouclier:
                            if (perso.mainGauche != null)
                            {
                                if (ServiceHelper.Get<IGamepadService>().IsPressed(Buttons.LeftTrigger, (PlayerIndex)perso.player.playerIndex))
                                    afficheurInfo.AfficherInfoItem(spriteBatch, perso.mainGauche.info, true, perso.mainGauche.nbBonus);
                            }
                            break;
                    }
                }
                //DessinItem à vendre
                intTest2 = 0;
                // The small layout, for secondary armour and jewels: 32 by 32 icons in one column
                // at X + 262, with rows 40 pixels apart starting at Y + 153.
                if (categoInventaire == CategoInventaire.ArmuresSecondaires || categoInventaire == CategoInventaire.Bijoux)
                {
                    rectangleAffichageItem.Width = 32;
                    rectangleAffichageItem.Height = 32;
                    sourceRectangleItem.Width = 32;
                    sourceRectangleItem.Height = 32;
                    // Only the window from indexDepartItemVisible is drawn, stopping at
                    // maxIndexItemVisible rows or at the end of the list, whichever comes first;
                    // intTest2 turns the list index into the screen row.
                    for (intTest = indexDepartItemVisible; intTest < maxIndexItemVisible + indexDepartItemVisible && intTest < itemCatego.Count; intTest++)
                    {
                        itemTest = itemCatego[intTest];
                        // The back slot is green for a worn item, red for one the class cannot
                        // wear and white otherwise; the icon itself is always drawn untinted.
                        if (itemTest.equiper)
                            teinte = Color.Green;
                        else if (!CanEquip(itemTest))
                            teinte = Color.Red;
                        else
                            teinte = Color.White;
                        rectangleAffichageItem.X = position.X + 262;
                        rectangleAffichageItem.Y = position.Y + 153 + (intTest2) * 40;
                        // The item's screen spot is stored on the item itself, and the selector
                        // below reads it from itemCourant. The selector is therefore placed from
                        // positions written in this same frame.
                        itemTest.position = rectangleAffichageItem.Location;
                        spriteBatch.Draw(GestionnaireTexture.TextureItemBackPetit,
                                    rectangleAffichageItem,
                                     null,
                                     teinte,
                                     0f,
                                     Vector2.Zero,
                                     SpriteEffects.None,
                                     0.0005f);
                        sourceRectangleItem.Location = itemTest.sourceInventaire;
                        spriteBatch.Draw(GestionnaireTexture.textureArmuresSecondairesInventaire,
                                    rectangleAffichageItem,
                                    sourceRectangleItem,
                                     Color.White,
                                     0f,
                                     Vector2.Zero,
                                     SpriteEffects.None,
                                     0.0004f);
                        intTest2++;
                    }
                    //Selecteur de l'item
                    rectangleAffichageItem.Width = 36;
                    // The 36-pixel selector starts 2 pixels up and left of the 32-pixel slot,
                    // leaving a 2-pixel border all round.
                    rectangleAffichageItem.Height = 36;
                    rectangleAffichageItem.X = itemCourant.position.X - 2;
                    rectangleAffichageItem.Y = itemCourant.position.Y - 2;
                    spriteBatch.Draw(GestionnaireTexture.textureIconeSelection,
                                rectangleAffichageItem,
                                 null,
                                 Color.White,
                                 0f,
                                 Vector2.Zero,
                                 SpriteEffects.None,
                                 0.0003f);
                }
                else
                {
                    // The large layout, for weapons and body armour: a 64 by 64 back slot at X +
                    // 252, with rows 70 pixels apart starting at Y + 153.
                    rectangleAffichageItem.Height = 64;
                    sourceRectangleItem.Height = 64;
                    for (intTest = indexDepartItemVisible; intTest < maxIndexItemVisible + indexDepartItemVisible && intTest < itemCatego.Count; intTest++)
                    {
                        itemTest = itemCatego[intTest];
                        if (itemTest.equiper)
                            teinte = Color.Green;
                        else if (!CanEquip(itemTest))
                            teinte = Color.Red;
                        else
                            teinte = Color.White;
                        // The item's position is set to the slot's top-left, not to the narrower
                        // weapon icon, so the selector frames the whole slot.
                        rectangleAffichageItem.Y = position.Y + 153 + (intTest2) * 70;
                        rectangleAffichageItem.Width = 64;
                        rectangleAffichageItem.X = position.X + 252;
                        itemTest.position.X = position.X + 252;
                        itemTest.position.Y = position.Y + 153 + (intTest2) * 70;
                        spriteBatch.Draw(GestionnaireTexture.TextureItemBackPetit,
                                     rectangleAffichageItem,
                                     null,
                                     teinte,
                                     0f,
                                     Vector2.Zero,
                                     SpriteEffects.None,
                                     0.0005f);

                        sourceRectangleItem.Location = itemTest.sourceInventaire;
                        // Weapon icons are 32 wide. X + 268 centres them in the 64-wide slot,
                        // since 252 + (64 - 32) / 2 = 268. Body armour fills the full 64 pixels.
                        if (itemTest.typeItem == TypeItem.Arme)
                        {
                            rectangleAffichageItem.X = position.X + 268;
                            rectangleAffichageItem.Width = 32;
                            sourceRectangleItem.Width = 32;
                            spriteBatch.Draw(GestionnaireTexture.textureArmesInventaire,
                                     rectangleAffichageItem,
                                     sourceRectangleItem,
                                     Color.White,
                                     0f,
                                     Vector2.Zero,
                                     SpriteEffects.None,
                                     0.0004f);

                        }
                        else
                        {
                            rectangleAffichageItem.X = position.X + 252;
                            rectangleAffichageItem.Width = 64;
                            sourceRectangleItem.Width = 64;
                            spriteBatch.Draw(GestionnaireTexture.textureArmuresPrincipalesInventaire,
                                rectangleAffichageItem,
                                 sourceRectangleItem,
                                 Color.White,
                                 0f,
                                 Vector2.Zero,
                                 SpriteEffects.None,
                                 0.0004f);

                        }
                        intTest2++;
                    }
                    //Selecteur de l'item
                    rectangleAffichageItem.Width = 68;
                    // The 68-pixel selector frames the 64-pixel slot with a 2-pixel border, the
                    // same as in the small layout.
                    rectangleAffichageItem.Height = 68;
                    rectangleAffichageItem.X = itemCourant.position.X - 2;
                    rectangleAffichageItem.Y = itemCourant.position.Y - 2;
                    spriteBatch.Draw(GestionnaireTexture.textureIconeSelection,
                                rectangleAffichageItem,
                                 null,
                                 Color.White,
                                 0f,
                                 Vector2.Zero,
                                 SpriteEffects.None,
                                 0.0003f);
                }
            }
            //Dessin des Itemequiper
            if (perso.casque != null)
            {
                // Worn items are drawn at fixed spots in the paper-doll area whether or not their
                // category is open: helmet, necklace and boots stacked at X + 68, and weapon,
                // chest and off-hand side by side at Y + 183.
                rectangleAffichageItem.Width = 32;
                rectangleAffichageItem.Height = 32;
                rectangleAffichageItem.X = position.X + 68;
                rectangleAffichageItem.Y = position.Y + 103;
                sourceRectangleItem.Width = 32;
                sourceRectangleItem.Height = 32;
                sourceRectangleItem.Location = perso.casque.sourceInventaire;
                spriteBatch.Draw(GestionnaireTexture.textureArmuresSecondairesInventaire,
                                rectangleAffichageItem,
                                 sourceRectangleItem,
                                 Color.White,
                                 0f,
                                 Vector2.Zero,
                                 SpriteEffects.None,
                                 0.0005f);
            }

            if (perso.collier != null)
            {
                rectangleAffichageItem.Width = 32;
                rectangleAffichageItem.Height = 32;
                rectangleAffichageItem.X = position.X + 68;
                rectangleAffichageItem.Y = position.Y + 143;
                sourceRectangleItem.Width = 32;
                sourceRectangleItem.Height = 32;
                sourceRectangleItem.Location = perso.collier.sourceInventaire;
                spriteBatch.Draw(GestionnaireTexture.textureArmuresSecondairesInventaire,
                                rectangleAffichageItem,
                                 sourceRectangleItem,
                                 Color.White,
                                 0f,
                                 Vector2.Zero,
                                 SpriteEffects.None,
                                 0.0005f);
            }

            // The worn weapon is drawn from the weapon sheet at 32 by 64, the same cell size the
            // weapon list uses.
            if (perso.arme != null)
            {
                rectangleAffichageItem.Width = 32;
                rectangleAffichageItem.Height = 64;
                rectangleAffichageItem.X = position.X + 18;
                rectangleAffichageItem.Y = position.Y + 183;
                sourceRectangleItem.Width = 32;
                sourceRectangleItem.Height = 64;
                sourceRectangleItem.Location = perso.arme.sourceInventaire;

                spriteBatch.Draw(GestionnaireTexture.textureArmesInventaire,
                                rectangleAffichageItem,
                                 sourceRectangleItem,
                                 Color.White,
                                 0f,
                                 Vector2.Zero,
                                 SpriteEffects.None,
                                 0.0005f);
            }

            // The chest piece is drawn from the main armour sheet at full 64 by 64.
            if (perso.torse != null)
            {
                rectangleAffichageItem.Width = 64;
                rectangleAffichageItem.Height = 64;
                rectangleAffichageItem.X = position.X + 53;
                rectangleAffichageItem.Y = position.Y + 183;
                sourceRectangleItem.Width = 64;
                sourceRectangleItem.Height = 64;
                sourceRectangleItem.Location = perso.torse.sourceInventaire;

                spriteBatch.Draw(GestionnaireTexture.textureArmuresPrincipalesInventaire,
                                rectangleAffichageItem,
                                 sourceRectangleItem,
                                 Color.White,
                                 0f,
                                 Vector2.Zero,
                                 SpriteEffects.None,
                                 0.0005f);
            }

            // The off-hand slot holds either a quiver, drawn from the weapon sheet at 32 by 64 at
            // X + 139, or otherwise a 64 by 64 main-armour-sheet icon at X + 123.
            if (perso.mainGauche != null)
            {
                if (perso.mainGauche.specificTypeItem == SpecificTypeItem.Carquois)
                {
                    rectangleAffichageItem.Width = 32;
                    rectangleAffichageItem.Height = 64;
                    rectangleAffichageItem.X = position.X + 139;
                    rectangleAffichageItem.Y = position.Y + 183;
                    sourceRectangleItem.Width = 32;
                    sourceRectangleItem.Height = 64;
                    sourceRectangleItem.Location = perso.mainGauche.sourceInventaire;

                    spriteBatch.Draw(GestionnaireTexture.textureArmesInventaire,
                                    rectangleAffichageItem,
                                     sourceRectangleItem,
                                     Color.White,
                                     0f,
                                     Vector2.Zero,
                                     SpriteEffects.None,
                                     0.0005f);
                }
                else
                {
                    rectangleAffichageItem.Width = 64;
                    rectangleAffichageItem.Height = 64;
                    rectangleAffichageItem.X = position.X + 123;
                    rectangleAffichageItem.Y = position.Y + 183;
                    sourceRectangleItem.Width = 64;
                    sourceRectangleItem.Height = 64;
                    sourceRectangleItem.Location = perso.mainGauche.sourceInventaire;

                    spriteBatch.Draw(GestionnaireTexture.textureArmuresPrincipalesInventaire,
                                    rectangleAffichageItem,
                                     sourceRectangleItem,
                                     Color.White,
                                     0f,
                                     Vector2.Zero,
                                     SpriteEffects.None,
                                     0.0005f);
                }
            }

            // Boots sit below the chest piece, in the same X + 68 column as the helmet and
            // necklace.
            if (perso.botte != null)
            {
                rectangleAffichageItem.Width = 32;
                rectangleAffichageItem.Height = 32;
                rectangleAffichageItem.X = position.X + 68;
                rectangleAffichageItem.Y = position.Y + 253;
                sourceRectangleItem.Width = 32;
                sourceRectangleItem.Height = 32;
                sourceRectangleItem.Location = perso.botte.sourceInventaire;

                spriteBatch.Draw(GestionnaireTexture.textureArmuresSecondairesInventaire,
                                rectangleAffichageItem,
                                 sourceRectangleItem,
                                 Color.White,
                                 0f,
                                 Vector2.Zero,
                                 SpriteEffects.None,
                                 0.0005f);
            }
        }

        /// <summary>
        /// Pour checker si un item corespond au perso pour l'inventaire du joeuur（defini les couleurs affichées)
        /// </summary>
        private bool CanEquip(Item item)
        {
            // The wear table per class. Every class can wear a helmet, chest piece, ring and
            // boots. The Archer adds a bow and quiver, the Guerrier a sword and shield, and the
            // Mage a staff and necklace. EquiperItemCourant uses the result to allow equipping and
            // DrawInventaire uses it to choose the red tint.
            switch (perso.type)
            {
                case TypePerso.Archer:
                    switch (item.specificTypeItem)
                    {
                        case SpecificTypeItem.Eppee:
                            return false;
                        case SpecificTypeItem.Arc:
                            return true;
                        case SpecificTypeItem.Batton:
                            return false;
                        case SpecificTypeItem.Casque:
                            return true;
                        case SpecificTypeItem.ArmureTorse:
                            return true;
                        case SpecificTypeItem.Anneau:
                            return true;
                        case SpecificTypeItem.Collier:
                            return false;
                        case SpecificTypeItem.Botte:
                            return true;
                        case SpecificTypeItem.Carquois:
                            return true;
                        case SpecificTypeItem.Bouclier:
                            return false;
                        default:
                            break;
                    }
                    break;
                case TypePerso.Guerrier:
                    switch (item.specificTypeItem)
                    {
                        case SpecificTypeItem.Eppee:
                            return true;
                        case SpecificTypeItem.Arc:
                            return false;
                        case SpecificTypeItem.Batton:
                            return false;
                        case SpecificTypeItem.Casque:
                            return true;
                        case SpecificTypeItem.ArmureTorse:
                            return true;
                        case SpecificTypeItem.Anneau:
                            return true;
                        case SpecificTypeItem.Collier:
                            return false;
                        case SpecificTypeItem.Botte:
                            return true;
                        case SpecificTypeItem.Carquois:
                            return false;
                        case SpecificTypeItem.Bouclier:
                            return true;
                        default:
                            break;
                    }
                    break;
                case TypePerso.Mage:
                    switch (item.specificTypeItem)
                    {
                        case SpecificTypeItem.Eppee:
                            return false;
                        case SpecificTypeItem.Arc:
                            return false;
                        case SpecificTypeItem.Batton:
                            return true;
                        case SpecificTypeItem.Casque:
                            return true;
                        case SpecificTypeItem.ArmureTorse:
                            return true;
                        case SpecificTypeItem.Anneau:
                            return true;
                        case SpecificTypeItem.Collier:
                            return true;
                        case SpecificTypeItem.Botte:
                            return true;
                        case SpecificTypeItem.Carquois:
                            return false;
                        case SpecificTypeItem.Bouclier:
                            return false;
                        default:
                            break;
                    }
                    break;
            }
            // A class or item kind not listed above falls through to false, so the item cannot be
            // equipped and is drawn red.
            return false;
        }

        /// <summary>
        /// Pour Display l'ecran de selection LevelUp
        /// </summary>
        private void DrawUpgradeScreen(SpriteBatch spriteBatch)
        {
            //dessin NBpointUpGrade
            vectorTest.X = position.X + 204;
            // The unspent upgrade points are drawn at the top of the screen.
            vectorTest.Y = position.Y + 14;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.player.UpgradeStatus.NbPointUpgrade), vectorTest, Color.Black);
            //Dessin UpgradeScreen
            intTest = 0;
            // The upgrade background is drawn into the contour rectangle, covering the same 380 by
            // 433 area as the tabbed pages.
            spriteBatch.Draw(GestionnaireTexture.BackGroundUpgrade,
                        rectangleAffichageContour,
                         null,
                         Color.White,
                         0f,
                         Vector2.Zero,
                         SpriteEffects.None,
                         0.0006f);
            //DrawNiveau
            //NiveauStatPrincipal
            vectorTest.X = position.X + 98;
            // Left column of levels at X + 98 for upgrades 0 to 4, in rows 64 pixels apart
            // starting at Y + 62; intTest counts the row.
            vectorTest.Y = position.Y + 62;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.player.UpgradeStatus.NiveauStatPrincipal), vectorTest, Color.Black);
            //NiveaustatSecondaire
            intTest++;
            vectorTest.X = position.X + 98;
            vectorTest.Y = position.Y + 62 + 64 * intTest;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.player.UpgradeStatus.NiveauStatSecondaire), vectorTest, Color.Black);
            //NiveauCompentance=
            intTest++;
            vectorTest.X = position.X + 98;
            vectorTest.Y = position.Y + 62 + 64 * intTest;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.player.UpgradeStatus.NiveauCompetance), vectorTest, Color.Black);
            //NiveauCoffre
            intTest++;
            vectorTest.X = position.X + 98;
            vectorTest.Y = position.Y + 62 + 64 * intTest;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.player.UpgradeStatus.NiveauCoffre), vectorTest, Color.Black);
            //NiveauOrCoffre
            intTest++;
            vectorTest.X = position.X + 98;
            vectorTest.Y = position.Y + 62 + 64 * intTest;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.player.UpgradeStatus.NiveauOrCoffre), vectorTest, Color.Black);
            //NiveauCrystal
            intTest = 0;
            // intTest goes back to 0 for the right column at X + 266, which holds upgrades 5 to 9
            // on the same rows.
            vectorTest.X = position.X + 266;
            vectorTest.Y = position.Y + 62 + 64 * intTest;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.player.UpgradeStatus.NiveauCrystal), vectorTest, Color.Black);
            //NiveauParcho
            intTest++;
            vectorTest.X = position.X + 266;
            vectorTest.Y = position.Y + 62 + 64 * intTest;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.player.UpgradeStatus.NiveauParcho), vectorTest, Color.Black);
            //NiveauDropObjet
            intTest++;
            vectorTest.X = position.X + 266;
            vectorTest.Y = position.Y + 62 + 64 * intTest;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.player.UpgradeStatus.NiveauDropObjet), vectorTest, Color.Black);
            //NiveauNbSecondAMort
            intTest++;
            vectorTest.X = position.X + 266;
            vectorTest.Y = position.Y + 62 + 64 * intTest;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.player.UpgradeStatus.NiveauNbSecondMort), vectorTest, Color.Black);
            //niveauOrParMonstre
            intTest++;
            vectorTest.X = position.X + 266;
            vectorTest.Y = position.Y + 62 + 64 * intTest;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.player.UpgradeStatus.NiveauOrParMonstre), vectorTest, Color.Black);

            // The 32-pixel highlight is placed beside the selected level and that upgrade's info
            // list is shown. Left entries use X + 136 and row indexSelection; the right column is
            // handled from case 5 on.
            switch (indexSelection)
            {
                case 0:
                    p.X = position.X + 136;
                    p.Y = position.Y + 64 + 64 * (indexSelection);
                    rectangleAffichageSelectionParchoPotion.Location = p;
                    spriteBatch.Draw(GestionnaireTexture.TextureSelectionPotionParcho,
                                rectangleAffichageSelectionParchoPotion,
                                 null,
                                 Color.White,
                                 0f,
                                 Vector2.Zero,
                                 SpriteEffects.None,
                                 0.0003f);
                    afficheurInfo.AfficherInfo(spriteBatch, perso.player.UpgradeStatus.InfoNiveauStatPrincipal);
                    break;
                case 1:
                    p.X = position.X + 136;
                    p.Y = position.Y + 64 + 64 * (indexSelection);
                    rectangleAffichageSelectionParchoPotion.Location = p;
                    spriteBatch.Draw(GestionnaireTexture.TextureSelectionPotionParcho,
                                rectangleAffichageSelectionParchoPotion,
                                 null,
                                 Color.White,
                                 0f,
                                 Vector2.Zero,
                                 SpriteEffects.None,
                                 0.0003f);
                    afficheurInfo.AfficherInfo(spriteBatch, perso.player.UpgradeStatus.InfoNiveauStatSecondaire);
                    break;
                case 2:
                    p.X = position.X + 136;
                    p.Y = position.Y + 64 + 64 * (indexSelection);
                    rectangleAffichageSelectionParchoPotion.Location = p;
                    spriteBatch.Draw(GestionnaireTexture.TextureSelectionPotionParcho,
                                rectangleAffichageSelectionParchoPotion,
                                 null,
                                 Color.White,
                                 0f,
                                 Vector2.Zero,
                                 SpriteEffects.None,
                                 0.0003f);
                    afficheurInfo.AfficherInfo(spriteBatch, perso.player.UpgradeStatus.InfoNiveauStatCompetance);
                    break;
                case 3:
                    p.X = position.X + 136;
                    p.Y = position.Y + 64 + 64 * (indexSelection);
                    rectangleAffichageSelectionParchoPotion.Location = p;
                    spriteBatch.Draw(GestionnaireTexture.TextureSelectionPotionParcho,
                                rectangleAffichageSelectionParchoPotion,
                                 null,
                                 Color.White,
                                 0f,
                                 Vector2.Zero,
                                 SpriteEffects.None,
                                 0.0003f);
                    afficheurInfo.AfficherInfo(spriteBatch, perso.player.UpgradeStatus.InfoNiveauCoffre);
                    break;
                case 4:
                    p.X = position.X + 136;
                    p.Y = position.Y + 64 + 64 * (indexSelection);
                    rectangleAffichageSelectionParchoPotion.Location = p;
                    spriteBatch.Draw(GestionnaireTexture.TextureSelectionPotionParcho,
                                rectangleAffichageSelectionParchoPotion,
                                 null,
                                 Color.White,
                                 0f,
                                 Vector2.Zero,
                                 SpriteEffects.None,
                                 0.0003f);
                    afficheurInfo.AfficherInfo(spriteBatch, perso.player.UpgradeStatus.InfoNiveauOrCoffre);
                    break;
                case 5:
                    //Begin Right
                    p.X = position.X + 304;
                    // Right-column entries use X + 304 and row indexSelection - 5. With position.Y
                    // at 25, index 7 gives row 2 and Y = 25 + 64 + 128 = 217.
                    p.Y = position.Y + 64 + 64 * (indexSelection - 5);
                    rectangleAffichageSelectionParchoPotion.Location = p;
                    spriteBatch.Draw(GestionnaireTexture.TextureSelectionPotionParcho,
                                rectangleAffichageSelectionParchoPotion,
                                 null,
                                 Color.White,
                                 0f,
                                 Vector2.Zero,
                                 SpriteEffects.None,
                                 0.0003f);
                    afficheurInfo.AfficherInfo(spriteBatch, perso.player.UpgradeStatus.InfoNiveauCrystal);
                    break;
                case 6:
                    p.X = position.X + 304;
                    p.Y = position.Y + 64 + 64 * (indexSelection - 5);
                    rectangleAffichageSelectionParchoPotion.Location = p;
                    spriteBatch.Draw(GestionnaireTexture.TextureSelectionPotionParcho,
                                rectangleAffichageSelectionParchoPotion,
                                 null,
                                 Color.White,
                                 0f,
                                 Vector2.Zero,
                                 SpriteEffects.None,
                                 0.0003f);
                    afficheurInfo.AfficherInfo(spriteBatch, perso.player.UpgradeStatus.InfoParcho);
                    break;
                case 7:
                    p.X = position.X + 304;
                    p.Y = position.Y + 64 + 64 * (indexSelection - 5);
                    rectangleAffichageSelectionParchoPotion.Location = p;
                    spriteBatch.Draw(GestionnaireTexture.TextureSelectionPotionParcho,
                                rectangleAffichageSelectionParchoPotion,
                                 null,
                                 Color.White,
                                 0f,
                                 Vector2.Zero,
                                 SpriteEffects.None,
                                 0.0003f);
                    afficheurInfo.AfficherInfo(spriteBatch, perso.player.UpgradeStatus.InfoNiveauDropObjet);
                    break;
                case 8:
                    p.X = position.X + 304;
                    p.Y = position.Y + 64 + 64 * (indexSelection - 5);
                    rectangleAffichageSelectionParchoPotion.Location = p;
                    spriteBatch.Draw(GestionnaireTexture.TextureSelectionPotionParcho,
                                rectangleAffichageSelectionParchoPotion,
                                 null,
                                 Color.White,
                                 0f,
                                 Vector2.Zero,
                                 SpriteEffects.None,
                                 0.0003f);
                    afficheurInfo.AfficherInfo(spriteBatch, perso.player.UpgradeStatus.InfoNbSecondMort);
                    break;
                case 9:
                    p.X = position.X + 304;
                    p.Y = position.Y + 64 + 64 * (indexSelection - 5);
                    rectangleAffichageSelectionParchoPotion.Location = p;
                    spriteBatch.Draw(GestionnaireTexture.TextureSelectionPotionParcho,
                                rectangleAffichageSelectionParchoPotion,
                                 null,
                                 Color.White,
                                 0f,
                                 Vector2.Zero,
                                 SpriteEffects.None,
                                 0.0003f);

                    afficheurInfo.AfficherInfo(spriteBatch, perso.player.UpgradeStatus.InfoNiveauOrParMonstre);
                    break;



            }


        }
        /// <summary>
        /// Sert à Display le magasin d'achat Potion/Parcho
        /// </summary>
        private void DrawMagasinPotionParcho(SpriteBatch spriteBatch)
        {
            // Same layout as the potions page, one pixel lower, with the gold from orPerso, which
            // each purchase refreshes.
            vectorTest.X = position.X + 116;
            vectorTest.Y = position.Y + 350;
            spriteBatch.DrawString(font, orPerso, vectorTest, Color.Black);
            //PotionPetiteSoin
            vectorTest.X = position.X + 91;
            // The counts of owned potions and scrolls are shown next to the buy buttons so each
            // purchase is visible at once.
            vectorTest.Y = position.Y + 134;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.nbPetitePotionSoin), vectorTest, Color.Black);
            //Potion soin
            vectorTest.X = position.X + 91;
            vectorTest.Y = position.Y + 184;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.nbPotionSoin), vectorTest, Color.Black);
            //PotionStopCoolDown
            vectorTest.X = position.X + 91;
            vectorTest.Y = position.Y + 234;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.nbPotionStopCoolDown), vectorTest, Color.Black);
            //PotionResurec
            vectorTest.X = position.X + 91;
            vectorTest.Y = position.Y + 284;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.nbPotionResurec), vectorTest, Color.Black);
            //ParchoCactus
            vectorTest.X = position.X + 301;
            vectorTest.Y = position.Y + 134;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.nbParchoCactus), vectorTest, Color.Black);
            //parchoTronc
            vectorTest.X = position.X + 301;
            vectorTest.Y = position.Y + 184;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.nbParchoTronc), vectorTest, Color.Black);
            //ParchoBaril
            vectorTest.X = position.X + 301;
            vectorTest.Y = position.Y + 234;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.nbParchoBaril), vectorTest, Color.Black);
            //ParchoColonne
            vectorTest.X = position.X + 301;
            vectorTest.Y = position.Y + 284;
            spriteBatch.DrawString(font, Utils.GetStringChiffre(perso.nbParchoColonne), vectorTest, Color.Black);
            // Background on the potions panel (sheet X 728). As on the potions page, the text
            // drawn before it uses the default depth 0.
            spriteBatch.Draw(GestionnaireTexture.SheetBackGroundMenuPlayer,
                          rectangleAffichageBackGround,
                           sourceRectangleBackGround,
                           Color.White,
                           0f,
                           Vector2.Zero,
                           SpriteEffects.None,
                           0.0005f);
            // Eight plus icons, one per entry: potions at X + 138 and scrolls at X + 214, in rows
            // 50 pixels apart from Y + 135. These are the spots the selection highlight covers.
            for (intTest = 0; intTest < 4; intTest++)
            {
                p.X = position.X + 138;
                p.Y = position.Y + 135 + 50 * intTest;
                rectangleAffichageSelectionParchoPotion.Location = p;
                spriteBatch.Draw(GestionnaireTexture.TexturePlusPotionParcho,
                            rectangleAffichageSelectionParchoPotion,
                             null,
                             Color.White,
                             0f,
                             Vector2.Zero,
                             SpriteEffects.None,
                             0.0004f);
            }
            // The scroll column's plus icons line up row for row with the potion column.
            for (intTest = 0; intTest < 4; intTest++)
            {
                p.X = position.X + 214;
                p.Y = position.Y + 135 + 50 * intTest;
                rectangleAffichageSelectionParchoPotion.Location = p;
                spriteBatch.Draw(GestionnaireTexture.TexturePlusPotionParcho,
                            rectangleAffichageSelectionParchoPotion,
                             null,
                             Color.White,
                             0f,
                             Vector2.Zero,
                             SpriteEffects.None,
                             0.0004f);
            }
            // The highlight is drawn over the selected plus icon (depth 0.0003 against 0.0004),
            // and that entry's info list from the shop is shown.
            switch (indexSelection)
            {
                case 0:
                    p.X = position.X + 138;
                    p.Y = position.Y + 135 + 50 * indexSelection;
                    rectangleAffichageSelectionParchoPotion.Location = p;
                    spriteBatch.Draw(GestionnaireTexture.TextureSelectionPotionParcho,
                                rectangleAffichageSelectionParchoPotion,
                                 null,
                                 Color.White,
                                 0f,
                                 Vector2.Zero,
                                 SpriteEffects.None,
                                 0.0003f);
                    afficheurInfo.AfficherInfo(spriteBatch, Monde.Auberge.magasin.listInfoPotionSoinPetite);
                    break;
                case 1:
                    p.X = position.X + 138;
                    p.Y = position.Y + 135 + 50 * indexSelection;
                    rectangleAffichageSelectionParchoPotion.Location = p;
                    spriteBatch.Draw(GestionnaireTexture.TextureSelectionPotionParcho,
                                rectangleAffichageSelectionParchoPotion,
                                 null,
                                 Color.White,
                                 0f,
                                 Vector2.Zero,
                                 SpriteEffects.None,
                                 0.0003f);
                    afficheurInfo.AfficherInfo(spriteBatch, Monde.Auberge.magasin.listInfoPotionSoin);
                    break;
                case 2:
                    p.X = position.X + 138;
                    p.Y = position.Y + 135 + 50 * indexSelection;
                    rectangleAffichageSelectionParchoPotion.Location = p;
                    spriteBatch.Draw(GestionnaireTexture.TextureSelectionPotionParcho,
                                rectangleAffichageSelectionParchoPotion,
                                 null,
                                 Color.White,
                                 0f,
                                 Vector2.Zero,
                                 SpriteEffects.None,
                                 0.0003f);
                    afficheurInfo.AfficherInfo(spriteBatch, Monde.Auberge.magasin.listInfoPotionStopCoolDown);
                    break;
                case 3:
                    p.X = position.X + 138;
                    p.Y = position.Y + 135 + 50 * indexSelection;
                    rectangleAffichageSelectionParchoPotion.Location = p;
                    spriteBatch.Draw(GestionnaireTexture.TextureSelectionPotionParcho,
                                rectangleAffichageSelectionParchoPotion,
                                 null,
                                 Color.White,
                                 0f,
                                 Vector2.Zero,
                                 SpriteEffects.None,
                                 0.0003f);
                    afficheurInfo.AfficherInfo(spriteBatch, Monde.Auberge.magasin.listInfoPotionResurec);
                    break;
                case 4:
                    // Scroll entries 4 to 7 use fixed Y offsets of 0, 50, 100 and 150, which equal
                    // 50 × (indexSelection - 4). Index 6, for example, is at Y + 235.
                    p.X = position.X + 214;
                    p.Y = position.Y + 135;
                    rectangleAffichageSelectionParchoPotion.Location = p;
                    spriteBatch.Draw(GestionnaireTexture.TextureSelectionPotionParcho,
                                rectangleAffichageSelectionParchoPotion,
                                 null,
                                 Color.White,
                                 0f,
                                 Vector2.Zero,
                                 SpriteEffects.None,
                                 0.0003f);
                    afficheurInfo.AfficherInfo(spriteBatch, Monde.Auberge.magasin.listInfoParchoCactus);
                    break;
                case 5:
                    p.X = position.X + 214;
                    p.Y = position.Y + 135 + 50;
                    rectangleAffichageSelectionParchoPotion.Location = p;
                    spriteBatch.Draw(GestionnaireTexture.TextureSelectionPotionParcho,
                                rectangleAffichageSelectionParchoPotion,
                                 null,
                                 Color.White,
                                 0f,
                                 Vector2.Zero,
                                 SpriteEffects.None,
                                 0.0003f);
                    afficheurInfo.AfficherInfo(spriteBatch, Monde.Auberge.magasin.listInfoParchoTronc);
                    break;
                case 6:
                    p.X = position.X + 214;
                    p.Y = position.Y + 135 + 100;
                    rectangleAffichageSelectionParchoPotion.Location = p;
                    spriteBatch.Draw(GestionnaireTexture.TextureSelectionPotionParcho,
                                rectangleAffichageSelectionParchoPotion,
                                 null,
                                 Color.White,
                                 0f,
                                 Vector2.Zero,
                                 SpriteEffects.None,
                                 0.0003f);
                    afficheurInfo.AfficherInfo(spriteBatch, Monde.Auberge.magasin.listInfoParchoBaril);
                    break;
                case 7:
                    p.X = position.X + 214;
                    p.Y = position.Y + 135 + 150;
                    rectangleAffichageSelectionParchoPotion.Location = p;
                    spriteBatch.Draw(GestionnaireTexture.TextureSelectionPotionParcho,
                                rectangleAffichageSelectionParchoPotion,
                                 null,
                                 Color.White,
                                 0f,
                                 Vector2.Zero,
                                 SpriteEffects.None,
                                 0.0003f);
                    afficheurInfo.AfficherInfo(spriteBatch, Monde.Auberge.magasin.listInfoParchoColonne);
                    break;
            }
        }
    }
}
