/*
 * Routes combat actions (explosions, arrows, magic and energy balls, rocks, poison blobs, lava and
 * player damage zones) to the zone that matches a NomZone value, reached through Monde. Each
 * public method is a switch that picks Monde.CrystalZoneN or Monde.IntermedZoneN and forwards its
 * other arguments, in the same order and without the zone, to the matching ...Zone member there.
 * The class keeps no state of its own, so the only shared state is the zones held by Monde. The
 * code does not check which zone is active; it acts on whichever zone the caller names. A zone
 * with no case falls out of the switch with no effect and no error, and so do the Ville, Auberge,
 * Forge and UpgradeHouse cases where a method lists them.
 */
using System;


using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Xbox360Deffender
{
    /// <summary>
    /// A dispatcher with no fields, so separate instances behave the same, and callers pick the
    /// target zone on each call through the NomZone argument rather than through any stored current
    /// zone. Adding a NomZone value means adding a case to every method here that should reach it,
    /// because a missing case silently drops the action.
    /// </summary>
    public class GestionnaireZoneCombat
    {       
        /// <summary>
        /// Forwards an explosion at a Point (integer coordinates, unlike the Vector2 used by the
        /// projectile methods) and its Degat to the chosen zone's ActiverExplosionZone. Only the
        /// fourteen combat zones (CrystalZone1 to 4, IntermedZone1 to 10) have cases; any other
        /// NomZone skips the switch, so nothing happens and nothing is reported. Example:
        /// ActiverExplosion(new Point(40, 60), d, NomZone.CrystalZone3) ends as
        /// Monde.CrystalZone3.ActiverExplosionZone((40,60), d).
        /// </summary>
        public void ActiverExplosion(Point position, Degat degat, NomZone _zone)
        {
            // There is no default branch, so an unmatched value, including a number cast to
            // NomZone that names no member, leaves the method without effect.
            switch (_zone)
            {
                // If the zone reached through Monde is null when its case is taken, the member
                // call throws NullReferenceException; this method does no check before calling.
                case NomZone.CrystalZone1:
                    Monde.CrystalZone1.ActiverExplosionZone(position, degat);
                    break;
                // Each case names its zone twice, once in the case label and once in the Monde
                // member. If a copy error makes the two disagree, the explosion goes to the wrong
                // zone with no compile error, so check both when editing.
                case NomZone.CrystalZone2:
                    Monde.CrystalZone2.ActiverExplosionZone(position, degat);
                    break;
                case NomZone.CrystalZone3:
                    Monde.CrystalZone3.ActiverExplosionZone(position, degat);
                    break;
                case NomZone.CrystalZone4:
                    Monde.CrystalZone4.ActiverExplosionZone(position, degat);
                    break;
                case NomZone.IntermedZone1:
                    Monde.IntermedZone1.ActiverExplosionZone(position, degat);
                    break;
                case NomZone.IntermedZone2:
                    Monde.IntermedZone2.ActiverExplosionZone(position, degat);
                    break;
                case NomZone.IntermedZone3:
                    Monde.IntermedZone3.ActiverExplosionZone(position, degat);
                    break;
                case NomZone.IntermedZone4:
                    Monde.IntermedZone4.ActiverExplosionZone(position, degat);
                    break;
                case NomZone.IntermedZone5:
                    Monde.IntermedZone5.ActiverExplosionZone(position, degat);
                    break;
                case NomZone.IntermedZone6:
                    Monde.IntermedZone6.ActiverExplosionZone(position, degat);
                    break;
                case NomZone.IntermedZone7:
                    Monde.IntermedZone7.ActiverExplosionZone(position, degat);
                    break;
                case NomZone.IntermedZone8:
                    Monde.IntermedZone8.ActiverExplosionZone(position, degat);
                    break;
                case NomZone.IntermedZone9:
                    Monde.IntermedZone9.ActiverExplosionZone(position, degat);
                    break;
                case NomZone.IntermedZone10:
                    Monde.IntermedZone10.ActiverExplosionZone(position, degat);
                    // Last case of this switch; any zone beyond IntermedZone10 would need a new
                    // case here.
                    break;               
            }
        }

        /// <summary>
        /// Overload of ActiverExplosion that also carries an EffetTemp. Overload resolution picks
        /// it when a fourth argument of that type is passed, and it calls the three-argument
        /// ActiverExplosionZone on the zone with the effect added at the end. Its cases match the
        /// overload above, so both versions reach the same fourteen zones and ignore the rest.
        /// </summary>
        public void ActiverExplosion(Point position, Degat degat, NomZone _zone, EffetTemp _effetTemp)
        {
            // Same routing table as the overload above. Keep the two switches in step when zones
            // change, or one form of explosion will reach a zone that the other cannot.
            switch (_zone)
            {
                // The EffetTemp is passed on without being read or changed here, so any checking
                // of it belongs to the zone method.
                case NomZone.CrystalZone1:
                    Monde.CrystalZone1.ActiverExplosionZone(position, degat,_effetTemp);
                    break;
                case NomZone.CrystalZone2:
                    Monde.CrystalZone2.ActiverExplosionZone(position, degat, _effetTemp);
                    break;
                case NomZone.CrystalZone3:
                    Monde.CrystalZone3.ActiverExplosionZone(position, degat, _effetTemp);
                    break;
                case NomZone.CrystalZone4:
                    Monde.CrystalZone4.ActiverExplosionZone(position, degat, _effetTemp);
                    break;
                case NomZone.IntermedZone1:
                    Monde.IntermedZone1.ActiverExplosionZone(position, degat, _effetTemp);
                    break;
                case NomZone.IntermedZone2:
                    Monde.IntermedZone2.ActiverExplosionZone(position, degat, _effetTemp);
                    break;
                case NomZone.IntermedZone3:
                    Monde.IntermedZone3.ActiverExplosionZone(position, degat, _effetTemp);
                    break;
                case NomZone.IntermedZone4:
                    Monde.IntermedZone4.ActiverExplosionZone(position, degat, _effetTemp);
                    break;
                case NomZone.IntermedZone5:
                    Monde.IntermedZone5.ActiverExplosionZone(position, degat, _effetTemp);
                    break;
                case NomZone.IntermedZone6:
                    Monde.IntermedZone6.ActiverExplosionZone(position, degat, _effetTemp);
                    break;
                case NomZone.IntermedZone7:
                    Monde.IntermedZone7.ActiverExplosionZone(position, degat, _effetTemp);
                    break;
                case NomZone.IntermedZone8:
                    Monde.IntermedZone8.ActiverExplosionZone(position, degat, _effetTemp);
                    break;
                case NomZone.IntermedZone9:
                    Monde.IntermedZone9.ActiverExplosionZone(position, degat, _effetTemp);
                    break;
                case NomZone.IntermedZone10:
                    Monde.IntermedZone10.ActiverExplosionZone(position, degat, _effetTemp);
                    break;               
            }
        }

        /// <summary>
        /// Unlike the other methods, this one calls no zone method: it adds zd straight into the
        /// chosen zone's listZoneDegatJoueur collection. There is no null or duplicate check here,
        /// so passing the same ZoneDegat twice calls Add twice, and the list's own type decides
        /// what a repeat does. For a zone without a case the ZoneDegat is dropped and the caller is
        /// not told.
        /// </summary>
        public void AjouterZoneDegatJoueur(ZoneDegat zd, NomZone _zone)
        {
            // The collection is read through the zone on every call, so listZoneDegatJoueur must
            // already exist on that zone; if it is null, the Add call throws
            // NullReferenceException.
            switch (_zone)
            {
                // Example: AjouterZoneDegatJoueur(zd, NomZone.IntermedZone7) runs
                // Monde.IntermedZone7.listZoneDegatJoueur.Add(zd), so zd is then held by that
                // zone's list.
                case NomZone.CrystalZone1:
                    Monde.CrystalZone1.listZoneDegatJoueur.Add(zd);
                    break;
                case NomZone.CrystalZone2:
                    Monde.CrystalZone2.listZoneDegatJoueur.Add(zd);
                    break;
                case NomZone.CrystalZone3:
                    Monde.CrystalZone3.listZoneDegatJoueur.Add(zd);
                    break;
                case NomZone.CrystalZone4:
                    Monde.CrystalZone4.listZoneDegatJoueur.Add(zd);
                    break;
                case NomZone.IntermedZone1:
                    Monde.IntermedZone1.listZoneDegatJoueur.Add(zd);
                    break;
                case NomZone.IntermedZone2:
                    Monde.IntermedZone2.listZoneDegatJoueur.Add(zd);
                    break;
                case NomZone.IntermedZone3:
                    Monde.IntermedZone3.listZoneDegatJoueur.Add(zd);
                    break;
                case NomZone.IntermedZone4:
                    Monde.IntermedZone4.listZoneDegatJoueur.Add(zd);
                    break;
                case NomZone.IntermedZone5:
                    Monde.IntermedZone5.listZoneDegatJoueur.Add(zd);
                    break;
                case NomZone.IntermedZone6:
                    Monde.IntermedZone6.listZoneDegatJoueur.Add(zd);
                    break;
                case NomZone.IntermedZone7:
                    Monde.IntermedZone7.listZoneDegatJoueur.Add(zd);
                    break;
                case NomZone.IntermedZone8:
                    Monde.IntermedZone8.listZoneDegatJoueur.Add(zd);
                    break;
                case NomZone.IntermedZone9:
                    Monde.IntermedZone9.listZoneDegatJoueur.Add(zd);
                    break;
                case NomZone.IntermedZone10:
                    Monde.IntermedZone10.listZoneDegatJoueur.Add(zd);
                    break;               
            }        
        }

        /// <summary>
        /// Forwards an arrow fired by a monster, given as a Vector2 position, a Direction value and
        /// the Degat, to ActiverFlecheMonstreZone. It takes no EffetTemp, tint, piercing count or
        /// PlayerIndex, which sets it apart from the ActiverFleche overloads, and this path
        /// supplies none of those values. It covers the same fourteen combat zones.
        /// </summary>
        public void ActiverFlecheMonstre(Vector2 _position, Direction _directionFleche, Degat _degat, NomZone _zone)
        {
            switch (_zone)
            {
                // Direction here is the same enum type used by ActiverRoche and by the third
                // ActiverFleche overload, not DirectionFleche.
                case NomZone.CrystalZone1:
                    Monde.CrystalZone1.ActiverFlecheMonstreZone(_position, _directionFleche, _degat);
                    break;
                case NomZone.CrystalZone2:
                    Monde.CrystalZone2.ActiverFlecheMonstreZone(_position, _directionFleche, _degat);
                    break;
                case NomZone.CrystalZone3:
                    Monde.CrystalZone3.ActiverFlecheMonstreZone(_position, _directionFleche, _degat);
                    break;
                case NomZone.CrystalZone4:
                    Monde.CrystalZone4.ActiverFlecheMonstreZone(_position, _directionFleche, _degat);
                    break;
                case NomZone.IntermedZone1:
                    Monde.IntermedZone1.ActiverFlecheMonstreZone(_position, _directionFleche, _degat);
                    break;
                case NomZone.IntermedZone2:
                    Monde.IntermedZone2.ActiverFlecheMonstreZone(_position, _directionFleche, _degat);
                    break;
                case NomZone.IntermedZone3:
                    Monde.IntermedZone3.ActiverFlecheMonstreZone(_position, _directionFleche, _degat);
                    break;
                case NomZone.IntermedZone4:
                    Monde.IntermedZone4.ActiverFlecheMonstreZone(_position, _directionFleche, _degat);
                    break;
                case NomZone.IntermedZone5:
                    Monde.IntermedZone5.ActiverFlecheMonstreZone(_position, _directionFleche, _degat);
                    break;
                case NomZone.IntermedZone6:
                    Monde.IntermedZone6.ActiverFlecheMonstreZone(_position, _directionFleche, _degat);
                    break;
                case NomZone.IntermedZone7:
                    Monde.IntermedZone7.ActiverFlecheMonstreZone(_position, _directionFleche, _degat);
                    break;
                case NomZone.IntermedZone8:
                    Monde.IntermedZone8.ActiverFlecheMonstreZone(_position, _directionFleche, _degat);
                    break;
                case NomZone.IntermedZone9:
                    Monde.IntermedZone9.ActiverFlecheMonstreZone(_position, _directionFleche, _degat);
                    break;
                case NomZone.IntermedZone10:
                    Monde.IntermedZone10.ActiverFlecheMonstreZone(_position, _directionFleche, _degat);
                    break;                
            }
        }

        /// <summary>
        /// ActiverFleche overload aimed by a float angle. Everything but the zone goes on in the
        /// same order to ActiverFlecheZone: position, angle, damage, EffetTemp, tint Color,
        /// _nbPersante as an int, and the shooter's PlayerIndex. The angle is passed unchanged, so
        /// its unit and origin are whatever ActiverFlecheZone expects. This overload has no cases
        /// for Ville, Auberge, Forge or UpgradeHouse, yet it acts like the two below for those
        /// zones, because an unmatched case does nothing.
        /// </summary>
        public void ActiverFleche(Vector2 _position, float angle, Degat _degat, EffetTemp _effetTemp, Color _teinte, int _nbPersante, PlayerIndex _playerIndex, NomZone _zone)
        {
            switch (_zone)
            {
                // The tint and piercing count go through exactly as given; _nbPersante is not
                // clamped, so zero or negative values reach the zone unchanged.
                case NomZone.CrystalZone1:
                    Monde.CrystalZone1.ActiverFlecheZone(_position, angle, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.CrystalZone2:
                    Monde.CrystalZone2.ActiverFlecheZone(_position, angle, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.CrystalZone3:
                    Monde.CrystalZone3.ActiverFlecheZone(_position, angle, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.CrystalZone4:
                    Monde.CrystalZone4.ActiverFlecheZone(_position, angle, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.IntermedZone1:
                    Monde.IntermedZone1.ActiverFlecheZone(_position, angle, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.IntermedZone2:
                    Monde.IntermedZone2.ActiverFlecheZone(_position, angle, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.IntermedZone3:
                    Monde.IntermedZone3.ActiverFlecheZone(_position, angle, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.IntermedZone4:
                    Monde.IntermedZone4.ActiverFlecheZone(_position, angle, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.IntermedZone5:
                    Monde.IntermedZone5.ActiverFlecheZone(_position, angle, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.IntermedZone6:
                    Monde.IntermedZone6.ActiverFlecheZone(_position, angle, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.IntermedZone7:
                    Monde.IntermedZone7.ActiverFlecheZone(_position, angle, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.IntermedZone8:
                    Monde.IntermedZone8.ActiverFlecheZone(_position, angle, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.IntermedZone9:
                    Monde.IntermedZone9.ActiverFlecheZone(_position, angle, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.IntermedZone10:
                    Monde.IntermedZone10.ActiverFlecheZone(_position, angle, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;                
            }
        }

        /// <summary>
        /// ActiverFleche overload aimed by a DirectionFleche value instead of an angle. The
        /// compiler picks between it and the Direction overload below by the static type of the
        /// second argument, so the two enums must not be mixed up at the call site. The
        /// ActiverFlecheZone overload that runs on the zone is chosen by that same type.
        /// </summary>
        public void ActiverFleche(Vector2 _position, DirectionFleche _directionFleche, Degat _degat, EffetTemp _effetTemp, Color _teinte, int _nbPersante, PlayerIndex _playerIndex, NomZone _zone)
        {
            switch (_zone)
            {
                // Ville, Auberge and Forge are listed only to do nothing. Removing these cases
                // would not change behavior, since any unmatched zone already falls out of the
                // switch.
                case NomZone.Ville:
                    break;
                case NomZone.Auberge:
                    break;
                case NomZone.Forge:
                    break;
                // From here on the cases match the float-angle overload one for one; only the type
                // of the second argument differs.
                case NomZone.CrystalZone1:
                    Monde.CrystalZone1.ActiverFlecheZone(_position, _directionFleche, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.CrystalZone2:
                    Monde.CrystalZone2.ActiverFlecheZone(_position, _directionFleche, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.CrystalZone3:
                    Monde.CrystalZone3.ActiverFlecheZone(_position, _directionFleche, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.CrystalZone4:
                    Monde.CrystalZone4.ActiverFlecheZone(_position, _directionFleche, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.IntermedZone1:
                    Monde.IntermedZone1.ActiverFlecheZone(_position, _directionFleche, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.IntermedZone2:
                    Monde.IntermedZone2.ActiverFlecheZone(_position, _directionFleche, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.IntermedZone3:
                    Monde.IntermedZone3.ActiverFlecheZone(_position, _directionFleche, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.IntermedZone4:
                    Monde.IntermedZone4.ActiverFlecheZone(_position, _directionFleche, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.IntermedZone5:
                    Monde.IntermedZone5.ActiverFlecheZone(_position, _directionFleche, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.IntermedZone6:
                    Monde.IntermedZone6.ActiverFlecheZone(_position, _directionFleche, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.IntermedZone7:
                    Monde.IntermedZone7.ActiverFlecheZone(_position, _directionFleche, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.IntermedZone8:
                    Monde.IntermedZone8.ActiverFlecheZone(_position, _directionFleche, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.IntermedZone9:
                    Monde.IntermedZone9.ActiverFlecheZone(_position, _directionFleche, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.IntermedZone10:
                    Monde.IntermedZone10.ActiverFlecheZone(_position, _directionFleche, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;  
                // UpgradeHouse likewise ends the call with no effect, and no arrow is created.
                case NomZone.UpgradeHouse:
                    break;                   
            }        
        }

        /// <summary>
        /// Third ActiverFleche overload, taking the Direction enum also used by
        /// ActiverFlecheMonstre and ActiverRoche. Apart from that parameter type it routes the same
        /// way as the DirectionFleche overload, with the same empty cases for non-combat zones.
        /// </summary>
        public void ActiverFleche(Vector2 _position, Direction _directionFleche, Degat _degat, EffetTemp _effetTemp, Color _teinte, int _nbPersante, PlayerIndex _playerIndex, NomZone _zone)
        {
            // If a combat zone is added, all three ActiverFleche switches need the case; otherwise
            // arrows aimed one way reach it and arrows aimed another way vanish.
            switch (_zone)
            {
                case NomZone.Ville:
                    break;
                case NomZone.Auberge:
                    break;
                case NomZone.Forge:
                    break;
                case NomZone.CrystalZone1:
                    Monde.CrystalZone1.ActiverFlecheZone(_position, _directionFleche, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.CrystalZone2:
                    Monde.CrystalZone2.ActiverFlecheZone(_position, _directionFleche, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.CrystalZone3:
                    Monde.CrystalZone3.ActiverFlecheZone(_position, _directionFleche, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.CrystalZone4:
                    Monde.CrystalZone4.ActiverFlecheZone(_position, _directionFleche, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.IntermedZone1:
                    Monde.IntermedZone1.ActiverFlecheZone(_position, _directionFleche, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.IntermedZone2:
                    Monde.IntermedZone2.ActiverFlecheZone(_position, _directionFleche, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.IntermedZone3:
                    Monde.IntermedZone3.ActiverFlecheZone(_position, _directionFleche, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.IntermedZone4:
                    Monde.IntermedZone4.ActiverFlecheZone(_position, _directionFleche, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.IntermedZone5:
                    Monde.IntermedZone5.ActiverFlecheZone(_position, _directionFleche, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.IntermedZone6:
                    Monde.IntermedZone6.ActiverFlecheZone(_position, _directionFleche, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.IntermedZone7:
                    Monde.IntermedZone7.ActiverFlecheZone(_position, _directionFleche, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.IntermedZone8:
                    Monde.IntermedZone8.ActiverFlecheZone(_position, _directionFleche, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.IntermedZone9:
                    Monde.IntermedZone9.ActiverFlecheZone(_position, _directionFleche, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break;
                case NomZone.IntermedZone10:
                    Monde.IntermedZone10.ActiverFlecheZone(_position, _directionFleche, _degat, _effetTemp, _teinte, _nbPersante, _playerIndex);
                    break; 
                case NomZone.UpgradeHouse:
                    break;                   
            }        
        }

        /// <summary>
        /// Launches a magic ball through the chosen zone's ActiverBouleMagieZone. The angle comes
        /// before the position here, the reverse of ActiverFleche, and the zone receives them in
        /// that same order. Only the damage and PlayerIndex go with them; this form takes no
        /// EffetTemp or tint.
        /// </summary>
        public void ActiverBouleMagie(float angle, Vector2 _position, Degat _degat, PlayerIndex _playerIndex, NomZone _zone)
        {
            switch (_zone)
            {
                case NomZone.Ville:
                    break;
                case NomZone.Auberge:
                    break;
                case NomZone.Forge:
                    break;
                // Example: ActiverBouleMagie(1.57f, pos, d, PlayerIndex.Two, NomZone.CrystalZone1)
                // calls Monde.CrystalZone1.ActiverBouleMagieZone(1.57f, pos, d, PlayerIndex.Two).
                case NomZone.CrystalZone1:
                    Monde.CrystalZone1.ActiverBouleMagieZone(angle, _position, _degat, _playerIndex);
                    break;
                case NomZone.CrystalZone2:
                    Monde.CrystalZone2.ActiverBouleMagieZone(angle, _position, _degat, _playerIndex);
                    break;
                case NomZone.CrystalZone3:
                    Monde.CrystalZone3.ActiverBouleMagieZone(angle, _position, _degat, _playerIndex);
                    break;
                case NomZone.CrystalZone4:
                    Monde.CrystalZone4.ActiverBouleMagieZone(angle, _position, _degat, _playerIndex);
                    break;
                case NomZone.IntermedZone1:
                    Monde.IntermedZone1.ActiverBouleMagieZone(angle, _position, _degat, _playerIndex);
                    break;
                case NomZone.IntermedZone2:
                    Monde.IntermedZone2.ActiverBouleMagieZone(angle, _position, _degat, _playerIndex);
                    break;
                case NomZone.IntermedZone3:
                    Monde.IntermedZone3.ActiverBouleMagieZone(angle, _position, _degat, _playerIndex);
                    break;
                case NomZone.IntermedZone4:
                    Monde.IntermedZone4.ActiverBouleMagieZone(angle, _position, _degat, _playerIndex);
                    break;
                case NomZone.IntermedZone5:
                    Monde.IntermedZone5.ActiverBouleMagieZone(angle, _position, _degat, _playerIndex);
                    break;
                case NomZone.IntermedZone6:
                    Monde.IntermedZone6.ActiverBouleMagieZone(angle, _position, _degat, _playerIndex);
                    break;
                case NomZone.IntermedZone7:
                    Monde.IntermedZone7.ActiverBouleMagieZone(angle, _position, _degat, _playerIndex);
                    break;
                case NomZone.IntermedZone8:
                    Monde.IntermedZone8.ActiverBouleMagieZone(angle, _position, _degat, _playerIndex);
                    break;
                case NomZone.IntermedZone9:
                    Monde.IntermedZone9.ActiverBouleMagieZone(angle, _position, _degat, _playerIndex);
                    break;
                case NomZone.IntermedZone10:
                    Monde.IntermedZone10.ActiverBouleMagieZone(angle, _position, _degat, _playerIndex);
                    break;  
                case NomZone.UpgradeHouse:
                    break;                  
            }
        }

        /// <summary>
        /// Overload that adds a second Degat, _degatExplosif, after the direct damage. Because both
        /// are Degat, swapping the two arguments at a call site compiles without complaint and
        /// silently exchanges the values. The zone's five-argument ActiverBouleMagieZone receives
        /// them in the order given.
        /// </summary>
        public void ActiverBouleMagie(float angle, Vector2 _position, Degat _degat, Degat _degatExplosif, PlayerIndex _playerIndex, NomZone _zone)
        {
            // Same cases as the single-damage overload: the fourteen combat zones act, and Ville,
            // Auberge, Forge and UpgradeHouse do nothing.
            switch (_zone)
            {
                case NomZone.Ville:
                    break;
                case NomZone.Auberge:
                    break;
                case NomZone.Forge:
                    break;
                case NomZone.CrystalZone1:
                    Monde.CrystalZone1.ActiverBouleMagieZone(angle, _position, _degat,_degatExplosif, _playerIndex);
                    break;
                case NomZone.CrystalZone2:
                    Monde.CrystalZone2.ActiverBouleMagieZone(angle, _position, _degat, _degatExplosif, _playerIndex);
                    break;
                case NomZone.CrystalZone3:
                    Monde.CrystalZone3.ActiverBouleMagieZone(angle, _position, _degat, _degatExplosif, _playerIndex);
                    break;
                case NomZone.CrystalZone4:
                    Monde.CrystalZone4.ActiverBouleMagieZone(angle, _position, _degat, _degatExplosif, _playerIndex);
                    break;
                case NomZone.IntermedZone1:
                    Monde.IntermedZone1.ActiverBouleMagieZone(angle, _position, _degat, _degatExplosif, _playerIndex);
                    break;
                case NomZone.IntermedZone2:
                    Monde.IntermedZone2.ActiverBouleMagieZone(angle, _position, _degat, _degatExplosif, _playerIndex);
                    break;
                case NomZone.IntermedZone3:
                    Monde.IntermedZone3.ActiverBouleMagieZone(angle, _position, _degat, _degatExplosif, _playerIndex);
                    break;
                case NomZone.IntermedZone4:
                    Monde.IntermedZone4.ActiverBouleMagieZone(angle, _position, _degat, _degatExplosif, _playerIndex);
                    break;
                case NomZone.IntermedZone5:
                    Monde.IntermedZone5.ActiverBouleMagieZone(angle, _position, _degat, _degatExplosif, _playerIndex);
                    break;
                case NomZone.IntermedZone6:
                    Monde.IntermedZone6.ActiverBouleMagieZone(angle, _position, _degat, _degatExplosif, _playerIndex);
                    break;
                case NomZone.IntermedZone7:
                    Monde.IntermedZone7.ActiverBouleMagieZone(angle, _position, _degat, _degatExplosif, _playerIndex);
                    break;
                case NomZone.IntermedZone8:
                    Monde.IntermedZone8.ActiverBouleMagieZone(angle, _position, _degat, _degatExplosif, _playerIndex);
                    break;
                case NomZone.IntermedZone9:
                    Monde.IntermedZone9.ActiverBouleMagieZone(angle, _position, _degat, _degatExplosif, _playerIndex);
                    break;
                case NomZone.IntermedZone10:
                    Monde.IntermedZone10.ActiverBouleMagieZone(angle, _position, _degat, _degatExplosif, _playerIndex);
                    break;  
                case NomZone.UpgradeHouse:
                    break;                  
            }
        }

        /// <summary>
        /// Forwards an energy ball to ActiverBouleEnergieZone in this exact order: its Degat, a
        /// TimeSpan interval, the spawn position, an int stage (_stade), the angle and the
        /// PlayerIndex. None of these values is checked or adjusted here. A zero or negative
        /// TimeSpan or any stage number passes through as it is, so limits on them belong to the
        /// zone method.
        /// </summary>
        public void ActiverBouleEnergie(Degat _degat, TimeSpan _interval, Vector2 _position, int _stade, float angle, PlayerIndex _playerIndex, NomZone _zone)
        {
            switch (_zone)
            {
                case NomZone.Ville:
                    break;
                case NomZone.Auberge:
                    break;
                case NomZone.Forge:
                    break;
                // Example: ActiverBouleEnergie(d, TimeSpan.FromSeconds(0.5), pos, 2, angle,
                // PlayerIndex.One, NomZone.IntermedZone1) reaches
                // Monde.IntermedZone1.ActiverBouleEnergieZone with those six values in the same
                // order.
                case NomZone.CrystalZone1:
                    Monde.CrystalZone1.ActiverBouleEnergieZone(_degat, _interval, _position, _stade, angle, _playerIndex);
                    break;
                case NomZone.CrystalZone2:
                    Monde.CrystalZone2.ActiverBouleEnergieZone(_degat, _interval, _position, _stade, angle, _playerIndex);
                    break;
                case NomZone.CrystalZone3:
                    Monde.CrystalZone3.ActiverBouleEnergieZone(_degat, _interval, _position, _stade, angle, _playerIndex);
                    break;
                case NomZone.CrystalZone4:
                    Monde.CrystalZone4.ActiverBouleEnergieZone(_degat, _interval, _position, _stade, angle, _playerIndex);
                    break;
                case NomZone.IntermedZone1:
                    Monde.IntermedZone1.ActiverBouleEnergieZone(_degat, _interval, _position, _stade, angle, _playerIndex);
                    break;
                case NomZone.IntermedZone2:
                    Monde.IntermedZone2.ActiverBouleEnergieZone(_degat, _interval, _position, _stade, angle, _playerIndex);
                    break;
                case NomZone.IntermedZone3:
                    Monde.IntermedZone3.ActiverBouleEnergieZone(_degat, _interval, _position, _stade, angle, _playerIndex);
                    break;
                case NomZone.IntermedZone4:
                    Monde.IntermedZone4.ActiverBouleEnergieZone(_degat, _interval, _position, _stade, angle, _playerIndex);
                    break;
                case NomZone.IntermedZone5:
                    Monde.IntermedZone5.ActiverBouleEnergieZone(_degat, _interval, _position, _stade, angle, _playerIndex);
                    break;
                case NomZone.IntermedZone6:
                    Monde.IntermedZone6.ActiverBouleEnergieZone(_degat, _interval, _position, _stade, angle, _playerIndex);
                    break;
                case NomZone.IntermedZone7:
                    Monde.IntermedZone7.ActiverBouleEnergieZone(_degat, _interval, _position, _stade, angle, _playerIndex);
                    break;
                case NomZone.IntermedZone8:
                    Monde.IntermedZone8.ActiverBouleEnergieZone(_degat, _interval, _position, _stade, angle, _playerIndex);
                    break;
                case NomZone.IntermedZone9:
                    Monde.IntermedZone9.ActiverBouleEnergieZone(_degat, _interval, _position, _stade, angle, _playerIndex);
                    break;
                case NomZone.IntermedZone10:
                    Monde.IntermedZone10.ActiverBouleEnergieZone(_degat, _interval, _position, _stade, angle, _playerIndex);
                    break;
                case NomZone.UpgradeHouse:
                    break;                   
            }
        }

        /// <summary>
        /// Forwards a rock to ActiverRocheZone with a Direction, a position, direct and explosive
        /// Degat, and a TypeRoche. No PlayerIndex is passed, so this path carries no shooter
        /// identity. Example: ActiverRoche(dir, p, d, dx, t, NomZone.IntermedZone4) becomes
        /// Monde.IntermedZone4.ActiverRocheZone(dir, p, d, dx, t), while the same call with
        /// NomZone.Ville returns at once.
        /// </summary>
        public void ActiverRoche(Direction _direction, Vector2 _position, Degat _degat, Degat _degatExplosif, TypeRoche _type,NomZone _zone)
        {
            // Non-combat zones again return without creating the rock. The caller gets no signal
            // either way, since every method here returns void.
            switch (_zone)
            {
                case NomZone.Ville:
                    break;
                case NomZone.Auberge:
                    break;
                case NomZone.Forge:
                    break;
                // The explosive damage follows the direct damage, as in the two-damage
                // ActiverBouleMagie, so callers can keep one argument order for both.
                case NomZone.CrystalZone1:
                    Monde.CrystalZone1.ActiverRocheZone(_direction, _position, _degat, _degatExplosif, _type);
                    break;
                case NomZone.CrystalZone2:
                    Monde.CrystalZone2.ActiverRocheZone(_direction, _position, _degat, _degatExplosif, _type);
                    break;
                case NomZone.CrystalZone3:
                    Monde.CrystalZone3.ActiverRocheZone(_direction, _position, _degat, _degatExplosif, _type);
                    break;
                case NomZone.CrystalZone4:
                    Monde.CrystalZone4.ActiverRocheZone(_direction, _position, _degat, _degatExplosif, _type);
                    break;
                case NomZone.IntermedZone1:
                    Monde.IntermedZone1.ActiverRocheZone(_direction, _position, _degat, _degatExplosif, _type);
                    break;
                case NomZone.IntermedZone2:
                    Monde.IntermedZone2.ActiverRocheZone(_direction, _position, _degat, _degatExplosif, _type);
                    break;
                case NomZone.IntermedZone3:
                    Monde.IntermedZone3.ActiverRocheZone(_direction, _position, _degat, _degatExplosif, _type);
                    break;
                case NomZone.IntermedZone4:
                    Monde.IntermedZone4.ActiverRocheZone(_direction, _position, _degat, _degatExplosif, _type);
                    break;
                case NomZone.IntermedZone5:
                    Monde.IntermedZone5.ActiverRocheZone(_direction, _position, _degat, _degatExplosif, _type);
                    break;
                case NomZone.IntermedZone6:
                    Monde.IntermedZone6.ActiverRocheZone(_direction, _position, _degat, _degatExplosif, _type);
                    break;
                case NomZone.IntermedZone7:
                    Monde.IntermedZone7.ActiverRocheZone(_direction, _position, _degat, _degatExplosif, _type);
                    break;
                case NomZone.IntermedZone8:
                    Monde.IntermedZone8.ActiverRocheZone(_direction, _position, _degat, _degatExplosif, _type);
                    break;
                case NomZone.IntermedZone9:
                    Monde.IntermedZone9.ActiverRocheZone(_direction, _position, _degat, _degatExplosif, _type);
                    break;
                case NomZone.IntermedZone10:
                    Monde.IntermedZone10.ActiverRocheZone(_direction, _position, _degat, _degatExplosif, _type);
                    break;    
                case NomZone.UpgradeHouse:
                    break;                
            }
        }

        /// <summary>
        /// Forwards a poison blob to ActiverPoisonBlobZone: an active duration, an EffetTemp, a
        /// Point position and a start TimeSpan _debut. The two TimeSpan parameters sit first and
        /// fourth, so the compiler will not catch them if they are swapped with each other. This
        /// method lists no non-combat zones, which changes nothing, since those zones fall through
        /// anyway.
        /// </summary>
        public void ActiverPoisonBlop(TimeSpan _tempActif, EffetTemp _effetTemp, Point position, TimeSpan _debut, NomZone _zone)
        {
            switch (_zone)
            {
                // The position is a Point here, as for explosions, whereas the projectiles use
                // Vector2, so a caller holding a Vector2 must convert it before calling.
                case NomZone.CrystalZone1:
                    Monde.CrystalZone1.ActiverPoisonBlobZone(_tempActif, _effetTemp, position, _debut);
                    break;
                case NomZone.CrystalZone2:
                    Monde.CrystalZone2.ActiverPoisonBlobZone(_tempActif, _effetTemp, position, _debut);
                    break;
                case NomZone.CrystalZone3:
                    Monde.CrystalZone3.ActiverPoisonBlobZone(_tempActif, _effetTemp, position, _debut);
                    break;
                case NomZone.CrystalZone4:
                    Monde.CrystalZone4.ActiverPoisonBlobZone(_tempActif, _effetTemp, position, _debut);
                    break;
                case NomZone.IntermedZone1:
                    Monde.IntermedZone1.ActiverPoisonBlobZone(_tempActif, _effetTemp, position, _debut);
                    break;
                case NomZone.IntermedZone2:
                    Monde.IntermedZone2.ActiverPoisonBlobZone(_tempActif, _effetTemp, position, _debut);
                    break;
                case NomZone.IntermedZone3:
                    Monde.IntermedZone3.ActiverPoisonBlobZone(_tempActif, _effetTemp, position, _debut);
                    break;
                case NomZone.IntermedZone4:
                    Monde.IntermedZone4.ActiverPoisonBlobZone(_tempActif, _effetTemp, position, _debut);
                    break;
                case NomZone.IntermedZone5:
                    Monde.IntermedZone5.ActiverPoisonBlobZone(_tempActif, _effetTemp, position, _debut);
                    break;
                case NomZone.IntermedZone6:
                    Monde.IntermedZone6.ActiverPoisonBlobZone(_tempActif, _effetTemp, position, _debut);
                    break;
                case NomZone.IntermedZone7:
                    Monde.IntermedZone7.ActiverPoisonBlobZone(_tempActif, _effetTemp, position, _debut);
                    break;
                case NomZone.IntermedZone8:
                    Monde.IntermedZone8.ActiverPoisonBlobZone(_tempActif, _effetTemp, position, _debut);
                    break;
                case NomZone.IntermedZone9:
                    Monde.IntermedZone9.ActiverPoisonBlobZone(_tempActif, _effetTemp, position, _debut);
                    break;
                case NomZone.IntermedZone10:
                    Monde.IntermedZone10.ActiverPoisonBlobZone(_tempActif, _effetTemp, position, _debut);
                    break;                
            }
        }

        /// <summary>
        /// Triggers lava with a single Degat, and no position is passed. Unlike every other method
        /// here, only CrystalZone1 to CrystalZone4 forward the call. IntermedZone1 has an explicit
        /// empty case and IntermedZone2 to IntermedZone10 have none, so lava asked for in any
        /// intermediate zone, or in a non-combat zone, does nothing.
        /// </summary>
        public void ActiverLave(Degat _degat, NomZone _zone)
        {
            switch (_zone)
            {
                case NomZone.Ville:
                    break;
                case NomZone.Auberge:
                    break;
                case NomZone.Forge:
                    break;
                // Example: ActiverLave(d, NomZone.CrystalZone2) calls
                // Monde.CrystalZone2.ActiverLaveZone(d), while ActiverLave(d,
                // NomZone.IntermedZone5) matches no case and returns.
                case NomZone.CrystalZone1:
                    Monde.CrystalZone1.ActiverLaveZone(_degat);
                    break;
                case NomZone.CrystalZone2:
                    Monde.CrystalZone2.ActiverLaveZone(_degat);
                    break;
                case NomZone.CrystalZone3:
                    Monde.CrystalZone3.ActiverLaveZone(_degat);
                    break;
                case NomZone.CrystalZone4:
                    Monde.CrystalZone4.ActiverLaveZone(_degat);
                    break;
                // Listed but empty, so IntermedZone1 acts exactly like the intermediate zones that
                // are not listed.
                case NomZone.IntermedZone1:
                    break;
                // UpgradeHouse also does nothing. Together with the earlier empty cases, this
                // leaves only the four crystal zones in this switch with any effect.
                case NomZone.UpgradeHouse:
                    break;                   
            }
        }


    }
}
