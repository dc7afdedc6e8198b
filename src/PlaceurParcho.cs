/*
 * Runs the placement mode for a Parcho. PlacerParcho takes one from Monde.objectPool at the
 * character's position. Update, called each frame while placing, moves it with the left stick,
 * tints it red or white from a collision test in the player's zone, places it on A and cancels on
 * B. After a placement the character's count for that type goes down; while some remain, a fresh
 * Parcho from the pool is put at the same spot, otherwise the character returns to Attente. Update
 * reads parchoAPlacer directly, so PlacerParcho has to run before it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Xbox360Deffender
{
    public class PlaceurParcho
    {
        public Parcho parchoAPlacer;
        private Player player;
        /// <summary>
        /// Result of this frame's placement test, read when A is pressed. Only the four crystal
        /// zones set it, so elsewhere it keeps its last value.
        /// </summary>
        private bool canPlace;
        /// <summary>
        /// gpState, vectorTemp, typeTemp and resteParcho are per-call scratch values kept as
        /// fields.
        /// </summary>
        GamePadState gpState;
        Vector2 vectorTemp;
        TypeParcho typeTemp;
        bool resteParcho;

        public PlaceurParcho(Player _player)
        {
            player = _player;
        }

        public void PlacerParcho(TypeParcho _type)
        {
            parchoAPlacer = Monde.objectPool.GetParcho();
            parchoAPlacer.Load(_type, player.perso.position, player.UpgradeStatus.NiveauParcho);
        }

        public void Update(GameTime gameTime)
        {
            parchoAPlacer.Update(gameTime);
            // B is checked first, so a cancel wins over moving or placing on the same frame. The
            // Parcho goes back to the pool and no count is used up.
            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.B, player.playerIndex))
            {
                Monde.objectPool.ReturnParcho(parchoAPlacer);
                parchoAPlacer = null;
                player.perso.etat = EtatPersonnage.Attente;
                player.perso.ButtonIntercepted = true;
            }
            else
            {
                // A spot is blocked if it hits the zone map, a monster, or the zone's crystal
                // rectangle; red marks it blocked, white marks it free.
                switch (player.zoneCourante)
                {
                    case NomZone.CrystalZone1:
                        if (Monde.CrystalZone1.map.detectCollision(parchoAPlacer.rectangleDegat) ||
                            Monde.CrystalZone1.map.DetectCollisionMonstre(parchoAPlacer.rectangleDegat) || parchoAPlacer.rectangleDegat.Intersects(Monde.CrystalZone1.crystal.rectangle))
                        {
                            canPlace = false;
                            parchoAPlacer.teinte = Color.Red;
                        }
                        else
                        {
                            canPlace = true;
                            parchoAPlacer.teinte = Color.White;
                        }
                        break;

                    case NomZone.CrystalZone2:
                        if (Monde.CrystalZone2.map.detectCollision(parchoAPlacer.rectangleDegat) ||
                            Monde.CrystalZone2.map.DetectCollisionMonstre(parchoAPlacer.rectangleDegat) || parchoAPlacer.rectangleDegat.Intersects(Monde.CrystalZone2.crystal.rectangle))
                        {
                            canPlace = false;
                            parchoAPlacer.teinte = Color.Red;
                        }
                        else
                        {
                            canPlace = true;
                            parchoAPlacer.teinte = Color.White;
                        }
                        break;

                    case NomZone.CrystalZone3:
                        if (Monde.CrystalZone3.map.detectCollision(parchoAPlacer.rectangleDegat) ||
                            Monde.CrystalZone3.map.DetectCollisionMonstre(parchoAPlacer.rectangleDegat) || parchoAPlacer.rectangleDegat.Intersects(Monde.CrystalZone3.crystal.rectangle))
                        {
                            canPlace = false;
                            parchoAPlacer.teinte = Color.Red;
                        }
                        else
                        {
                            canPlace = true;
                            parchoAPlacer.teinte = Color.White;
                        }
                        break;

                    case NomZone.CrystalZone4:
                        if (Monde.CrystalZone4.map.detectCollision(parchoAPlacer.rectangleDegat) ||
                            Monde.CrystalZone4.map.DetectCollisionMonstre(parchoAPlacer.rectangleDegat) || parchoAPlacer.rectangleDegat.Intersects(Monde.CrystalZone4.crystal.rectangle))
                        {
                            canPlace = false;
                            parchoAPlacer.teinte = Color.Red;
                        }
                        else
                        {
                            canPlace = true;
                            parchoAPlacer.teinte = Color.White;
                        }
                        break;
                }
                // The stick is read straight from GamePad each frame; up on the stick is positive
                // Y while screen Y grows downward, hence the subtraction. Full tilt moves 2 units
                // per frame, so the speed follows the frame rate, and this move comes after the
                // placement test above.
                gpState = GamePad.GetState( player.playerIndex);
                parchoAPlacer.position.X += gpState.ThumbSticks.Left.X * 2;
                parchoAPlacer.position.Y -= gpState.ThumbSticks.Left.Y * 2;

                // A on a blocked spot plays Error and leaves the Parcho where it is.
                if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.A, player.playerIndex))
                {
                    if (canPlace)
                    {
                        resteParcho = false;
                        // FixerParcho receives the current zone; the fixed Parcho is not returned
                        // to the pool here.
                        parchoAPlacer.FixerParcho(player.zoneCourante);
                        GestionaireSound.PlaceParcho.Play();
                        // The count for the placed type goes down by one and resteParcho records
                        // whether any are left; a type outside these four leaves it false.
                        switch (parchoAPlacer.type)
                        {
                            case TypeParcho.Cactus:
                                player.perso.nbParchoCactus--;
                                if (player.perso.nbParchoCactus > 0)
                                    resteParcho = true;
                                break;

                            case TypeParcho.Colonne:
                                player.perso.nbParchoColonne--;
                                if (player.perso.nbParchoColonne > 0)
                                    resteParcho = true;
                                break;

                            case TypeParcho.Tronc:
                                player.perso.nbParchoTronc--;
                                if (player.perso.nbParchoTronc > 0)
                                    resteParcho = true;
                                break;

                            case TypeParcho.Baril:
                                player.perso.nbParchoBaril--;
                                if (player.perso.nbParchoBaril > 0)
                                    resteParcho = true;
                                break;
                        }

                        // Example: with 3 Cactus, placing one leaves 2, and a new Cactus preview
                        // appears at the same spot with the current NiveauParcho level.
                        if (resteParcho)
                        {
                            vectorTemp = parchoAPlacer.position;
                            typeTemp = parchoAPlacer.type;
                            parchoAPlacer = Monde.objectPool.GetParcho();
                            parchoAPlacer.Load(typeTemp, vectorTemp, player.UpgradeStatus.NiveauParcho);
                        }
                        else
                        {
                            player.perso.etat = EtatPersonnage.Attente;
                        }
                    }
                    else GestionaireSound.Error.Play();
                }
            }
        }
    }
}
