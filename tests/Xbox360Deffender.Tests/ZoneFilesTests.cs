/*
 * Walks every exit of every zone in the table and checks where it leads. The world and one warrior
 * player are loaded once, as on a first game load. For each zone, the exit points come from its
 * saved XML zone file, except UpgradeHouse, which uses its exit door's position. The player is
 * placed at each exit, and the private Monde.UpdateZone is run for two frames by reflection. The
 * test then checks the target zone, the player's registration there, the map bounds and collisions
 * with fixed blockers and chests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Xunit;

namespace Xbox360Deffender.Tests
{
    public class ZoneFilesTests
    {
        // A zone, then where each of its exits leads, by index in its listPositionChangeurZone.
        static readonly string[] Exits =
        {
            "Ville Auberge Forge UpgradeHouse IntermedZone1",
            "Auberge Ville", "Forge Ville", "UpgradeHouse Ville",
            "IntermedZone1 Ville IntermedZone2",
            "IntermedZone2 IntermedZone1 IntermedZone5 IntermedZone3 IntermedZone8",
            "IntermedZone3 IntermedZone2 IntermedZone4",
            "IntermedZone4 IntermedZone3 CrystalZone1",
            "IntermedZone5 IntermedZone2 IntermedZone6",
            "IntermedZone6 IntermedZone5 CrystalZone2 IntermedZone7",
            "IntermedZone7 IntermedZone6",
            "IntermedZone8 IntermedZone9 IntermedZone2",
            "IntermedZone9 CrystalZone4 IntermedZone8 IntermedZone10",
            "IntermedZone10 IntermedZone9 CrystalZone3",
            "CrystalZone1 IntermedZone4", "CrystalZone2 IntermedZone6",
            "CrystalZone3 IntermedZone10", "CrystalZone4 IntermedZone9",
        };

        [Fact]
        public void EveryExitOfEveryZoneLeadsWhereTheTableSays()
        {
            GameHost.Run(() =>
            {
                // As Main does on the first LoadGame: load the world, then create the players.
                if (Main.FirstTime) { Main.FirstTime = false; GestionnaireTexture.RemplirAnimationPersonnage(); }
                Main.gestLoad.LoadMonde();
                SauvegardePlayer save = new SauvegardePlayer { type = TypePerso.Guerrier };
                save.SetNewPlayer();
                Main.createurPerso.CreerPlayer(new SelectionPersoScreen(Main.LargeurHauteurScreen) { nbPlayer = 1, player1Conected = true, persoP1 = save });
                Player p = Monde.player1;
                // UpdateZone is private and static, so it is fetched by reflection and invoked
                // with a null target.
                MethodInfo frame = typeof(Monde).GetMethod("UpdateZone", BindingFlags.NonPublic | BindingFlags.Static);

                foreach (string line in Exits)
                {
                    // t[0] names the source zone; t[k + 1] is the expected target of door k.
                    string[] t = line.Split(' ');
                    NomZone from = Enum.Parse<NomZone>(t[0]);
                    // UpgradeHouse reads no .sav file; its only exit is its porteSortie, so its
                    // table row must list exactly one target.
                    List<Point> doors = new List<Point> { Monde.UpgradeHouse.porteSortie.position };
                    if (from != NomZone.UpgradeHouse)
                        using (FileStream s = File.OpenRead("Content/Zones/" + t[0] + ".sav"))
                            doors = ((SavedZone)new XmlSerializer(typeof(SavedZone)).Deserialize(s)).listPositionChangeurZone;
                    // The table row must have one target per door. For example, Ville has four
                    // doors and four targets.
                    Assert.Equal(t.Length - 1, doors.Count);

                    for (int k = 0; k < doors.Count; k++)
                    {
                        string where = t[0] + " door " + k;
                        // Each door starts from the source zone again, because the previous door
                        // moved the player elsewhere.
                        p.ChangementZone(from);
                        p.perso.position = new Vector2(doors[k].X - 16, doors[k].Y - 41);
                        // The display floor is recomputed after the direct position change.
                        p.perso.SetEtageAffichage();
                        // Two frames of the zones: through the door, then standing where it led.
                        frame.Invoke(null, new object[] { new GameTime() });
                        frame.Invoke(null, new object[] { new GameTime() });
                        Assert.True(t[k + 1] == p.zoneCourante.ToString(), where + " led to " + p.zoneCourante);

                        // The target zone is read from the static Monde field with the same name.
                        // It is dynamic because the zone types differ.
                        dynamic zone = typeof(Monde).GetField(t[k + 1]).GetValue(null);
                        Map map = zone.map;
                        // The list is copied, so adding chest rectangles leaves the map's own list
                        // unchanged.
                        List<Rectangle> blockers = new List<Rectangle>(map.listRectangleNonTraversableFixeMap);
                        if (zone is IntermediaireZone iz)
                            foreach (Point c in iz.listPositionCoffre) { iz.coffre.Load(c); blockers.Add(iz.coffre.rectangleCollision); }
                        Assert.True(((List<Player>)zone.listJoueursPresents).Contains(p), where);
                        // The player's centre must lie within the map's pixel size, measured from
                        // the origin.
                        Assert.True(new Rectangle(Point.Zero, map.largeurHauteurPixel).Contains(p.perso.pointCentrale), where + " outside the map");
                        Assert.False(blockers.Exists(b => b.Intersects(p.perso.rectangleCollision)), where + " in a blocker");
                    }
                }
            });
        }
    }
}
