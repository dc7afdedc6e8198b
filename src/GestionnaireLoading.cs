/*
 * Builds the game world at startup from XML save files. LoadMonde first sets up state on the
 * static Monde class and fills Monde.objectPool with fresh instances, then loads every zone. Each
 * zone loader reads a file under Content/Zones into the shared saveZone field, creates the map at
 * the saved size and copies per-tile data onto it. It then adds overlay drawings and collision
 * rectangles, and sets spawn points, doors and zone-specific objects on a new zone object stored
 * on Monde. The zones load in a fixed order, and the upgrade house copies the forge's exit door,
 * so the forge must already be loaded.
 */
using System.IO;
using System.Linq;
using System.Xml.Serialization;


namespace Xbox360Deffender
{
    /// <summary>
    /// One instance holds a single serializer and a single scratch SavedZone that every loader
    /// reuses. Each call to LoadMonde builds new zone objects on Monde and returns another batch of
    /// new instances to the pool.
    /// </summary>
    public class GestionnaireLoading
    {
        /// <summary>
        /// Scratch slot for the zone being loaded. Each loader overwrites it with the file it just
        /// read and uses only that data, so after LoadMonde it holds IntermedZone10's contents, the
        /// last zone loaded.
        /// </summary>
        private SavedZone saveZone;

        /// <summary>
        /// Built once for the SavedZone type and shared by all loaders, since every .sav file is
        /// read back as that same root type. XmlSerializer reports malformed or mismatched XML by
        /// throwing InvalidOperationException from Deserialize.
        /// </summary>
        XmlSerializer serializer = new XmlSerializer(typeof(SavedZone));
        public GestionnaireLoading()
        {

        }

        public void LoadSound()
        {
        }

        public void LoadPlayer(Player player)
        {
        }


        /// <summary>
        /// Runs the world setup in order: Monde.Load, then the ground texture call, then the pool
        /// batches, then every zone through LoadZonne. Nothing in this method catches exceptions,
        /// so a failure in any step stops the steps after it.
        /// </summary>
        public void LoadMonde()
        {
            Monde.Load();

            GestionnaireTexture.LoadGrundVari();


            // Pre-fills the Monstre pool by passing 200 new instances to ReturnMonstre, so the
            // pool starts with 200 objects instead of none.
            for (int i = 0; i < 200; i++)
            {
                Monde.objectPool.ReturnMonstre(new Monstre());
            }

            // Bonus gets the same batch size as Monstre, 200.
            for (int i = 0; i < 200; i++)
            {
                Monde.objectPool.ReturnBonus(new Bonus());
            }

            // The smaller pools each get their own count: 25 each for EffetTemp, Item, Or, Parcho
            // and ZoneDegat, 8 for Livre and 10 for PoisonBlop.
            for (int i = 0; i < 25; i++)
            {
                Monde.objectPool.ReturnEffetTemp(new EffetTemp());
            }

            for (int i = 0; i < 25; i++)
            {
                Monde.objectPool.ReturnItem(new Item());
            }

            for (int i = 0; i < 8; i++)
            {
                Monde.objectPool.ReturnLivre(new Livre());
            }

            for (int i = 0; i < 25; i++)
            {
                Monde.objectPool.ReturnOr(new Or());
            }

            for (int i = 0; i < 25; i++)
            {
                Monde.objectPool.ReturnParcho(new Parcho());
            }

            for (int i = 0; i < 10; i++)
            {
                Monde.objectPool.ReturnPoisonBlop(new PoisonBlop());
            }

            for (int i = 0; i < 25; i++)
            {
                Monde.objectPool.ReturnZoneDegat(new ZoneDegat());
            }


            // Zones load only after every pool batch has been handed over.
            LoadZonne();


        }

        /// <summary>
        /// Calls each zone loader once, in a fixed order. Each call replaces saveZone, so a loader
        /// can see earlier zones only through the objects already stored on Monde.
        /// ChargerUpgradeHouse relies on this to reach Monde.Forge.
        /// </summary>
        private void LoadZonne()
        {
            ChargerVille();
            ChargerAuberge();
            ChargerCrystalZone1();
            ChargerCrystalZone2();
            ChargerCrystalZone3();
            ChargerCrystalZone4();

            // ChargerForge must stay before ChargerUpgradeHouse. If the two were swapped,
            // ChargerUpgradeHouse would read Monde.Forge before this call assigns it.
            ChargerForge();
            ChargerUpgradeHouse();


            ChargerIntermedZone1();
            ChargerIntermedZone2();
            ChargerIntermedZone3();
            ChargerIntermedZone4();
            ChargerIntermedZone5();
            ChargerIntermedZone6();
            ChargerIntermedZone7();
            ChargerIntermedZone8();
            ChargerIntermedZone9();
            ChargerIntermedZone10();

        }

        /// <summary>
        /// Builds CrystalZone4 as a CombatZone. It sets base tiles, overlay drawings, collision
        /// rectangles, player spawn points, monster spawn zones, one exit door and the crystal
        /// tile. The other three crystal loaders repeat these steps with their own file and Monde
        /// slot.
        /// </summary>
        private void ChargerCrystalZone4()
        {
            // The path is relative, so it resolves against the process working directory. A
            // missing file throws out of File.Open, and the zones after this one in LoadZonne are
            // not loaded.
            FileStream filestream = File.Open("Content/Zones/CrystalZone4.sav", FileMode.Open, FileAccess.Read);
            // Deserialize returns object, hence the cast. The whole document is read before the
            // stream is closed on the next line.
            saveZone = (SavedZone)this.serializer.Deserialize((Stream)filestream);
            filestream.Close();

            // A new CombatZone replaces whatever Monde.CrystalZone4 held before, so any reference
            // to the earlier zone object no longer points at the one stored on Monde.
            Monde.CrystalZone4 = new CombatZone(NomZone.CrystalZone4);
            // CreerMap has to run before the tile loop, because the loop only looks up existing
            // tiles by coordinates and never adds any. largeurHauteurMap.X and .Y are passed as
            // its two size arguments.
            Monde.CrystalZone4.map.CreerMap(saveZone.largeurHauteurMap.X, saveZone.largeurHauteurMap.Y);

            // The save lists tile entries with coordinates. Each one overwrites the matching map
            // tile in place rather than creating a tile.
            foreach (TilesZone tz in saveZone.tile)
            {
                // Each lookup scans the whole tile list, so the work grows with saved tiles times
                // map tiles. When no tile has these coordinates, SingleOrDefault yields null and
                // the next line throws NullReferenceException. When two tiles share them,
                // SingleOrDefault throws InvalidOperationException.
                Tile tile = Monde.CrystalZone4.map.tiles.Where(tl => tl.x == tz.x && tl.y == tz.y).SingleOrDefault();
                tile.textureName = tz.nomTexture;
                tile.traversable = tz.traversable;
                // Only the source rectangle's Location is replaced. Its Width and Height keep the
                // values the tile had after CreerMap.
                tile.sourceRectangle.Location = tz.source;
                // Every base tile gets depth 1. A saved depth is used only for the overlay
                // drawings added next.
                tile.profondeurAffichage = 1f;
            }

            // Overlay drawings become extra Tile objects in tilesDessin. Each carries its own
            // position, texture name, source rectangle, size and depth, separate from the grid
            // tiles.
            foreach (DessinZone dessinZone in saveZone.dessins)
            {
                Monde.CrystalZone4.map.tilesDessin.Add(new Tile(dessinZone.position, dessinZone.nom, dessinZone.sourceRectangle, dessinZone.LargeurHauteur, dessinZone.profondeur));
            }



            // A collision rectangle takes X and Y from rec.position and only Width and Height from
            // rec.rectangle. For example, position (64, 128) with a 32 x 16 rectangle gives
            // Rectangle(64, 128, 32, 16), whatever rec.rectangle's own X and Y are.
            foreach (RectangleNonTraversable rec in saveZone.recsCollision)
            {
                Monde.CrystalZone4.map.listRectangleNonTraversableFixeMap.Add(new Microsoft.Xna.Framework.Rectangle(rec.position.X, rec.position.Y, rec.rectangle.Width, rec.rectangle.Height));
            }


            // Spawn points and monster spawn zones are assigned directly from the deserialized
            // save lists.
            Monde.CrystalZone4.listPointApparitionPerso = saveZone.listPositionDepartJoueur;
            Monde.CrystalZone4.listZoneAparitionMonstre = saveZone.listZoneApparitionMostre;
            // Crystal zones read only entry 0 of listPositionChangeurZone, as their exit. An empty
            // list makes this index throw.
            Monde.CrystalZone4.porteSortie = new ChangeurDeZone(saveZone.listPositionChangeurZone[0]);

            // The crystal is created on the tile that GetTile returns for the saved coordinates,
            // so it depends on the map built above.
            Monde.CrystalZone4.crystal = new Crystal(Monde.CrystalZone4.map.GetTile(saveZone.pointXYTileCrystal));


        }


        /// <summary>
        /// Same steps as ChargerCrystalZone4, reading CrystalZone3.sav into Monde.CrystalZone3.
        /// </summary>
        private void ChargerCrystalZone3()
        {
            FileStream filestream = File.Open("Content/Zones/CrystalZone3.sav", FileMode.Open, FileAccess.Read);
            saveZone = (SavedZone)this.serializer.Deserialize((Stream)filestream);
            filestream.Close();

            Monde.CrystalZone3 = new CombatZone(NomZone.CrystalZone3);
            Monde.CrystalZone3.map.CreerMap(saveZone.largeurHauteurMap.X, saveZone.largeurHauteurMap.Y);

            foreach (TilesZone tz in saveZone.tile)
            {
                // A saved coordinate that is missing from the map or duplicated on it fails here
                // just as in the other loaders.
                Tile tile = Monde.CrystalZone3.map.tiles.Where(tl => tl.x == tz.x && tl.y == tz.y).SingleOrDefault();
                tile.textureName = tz.nomTexture;
                tile.traversable = tz.traversable;
                tile.sourceRectangle.Location = tz.source;
                tile.profondeurAffichage = 1f;
            }

            foreach (DessinZone dessinZone in saveZone.dessins)
            {
                Monde.CrystalZone3.map.tilesDessin.Add(new Tile(dessinZone.position, dessinZone.nom, dessinZone.sourceRectangle, dessinZone.LargeurHauteur, dessinZone.profondeur));
            }

            foreach (RectangleNonTraversable rec in saveZone.recsCollision)
            {
                Monde.CrystalZone3.map.listRectangleNonTraversableFixeMap.Add(new Microsoft.Xna.Framework.Rectangle(rec.position.X, rec.position.Y, rec.rectangle.Width, rec.rectangle.Height));
            }


            Monde.CrystalZone3.listPointApparitionPerso = saveZone.listPositionDepartJoueur;
            Monde.CrystalZone3.listZoneAparitionMonstre = saveZone.listZoneApparitionMostre;
            // Only entry 0 is read, so any extra door entries in CrystalZone3.sav have no effect
            // here.
            Monde.CrystalZone3.porteSortie = new ChangeurDeZone(saveZone.listPositionChangeurZone[0]);

            Monde.CrystalZone3.crystal = new Crystal(Monde.CrystalZone3.map.GetTile(saveZone.pointXYTileCrystal));


        }

        /// <summary>
        /// Same steps as ChargerCrystalZone4, reading CrystalZone2.sav into Monde.CrystalZone2.
        /// </summary>
        private void ChargerCrystalZone2()
        {
            FileStream filestream = File.Open("Content/Zones/CrystalZone2.sav", FileMode.Open, FileAccess.Read);
            saveZone = (SavedZone)this.serializer.Deserialize((Stream)filestream);
            filestream.Close();

            Monde.CrystalZone2 = new CombatZone(NomZone.CrystalZone2);
            Monde.CrystalZone2.map.CreerMap(saveZone.largeurHauteurMap.X, saveZone.largeurHauteurMap.Y);

            foreach (TilesZone tz in saveZone.tile)
            {
                Tile tile = Monde.CrystalZone2.map.tiles.Where(tl => tl.x == tz.x && tl.y == tz.y).SingleOrDefault();
                tile.textureName = tz.nomTexture;
                tile.traversable = tz.traversable;
                tile.sourceRectangle.Location = tz.source;
                tile.profondeurAffichage = 1f;
            }

            foreach (DessinZone dessinZone in saveZone.dessins)
            {
                Monde.CrystalZone2.map.tilesDessin.Add(new Tile(dessinZone.position, dessinZone.nom, dessinZone.sourceRectangle, dessinZone.LargeurHauteur, dessinZone.profondeur));
            }



            foreach (RectangleNonTraversable rec in saveZone.recsCollision)
            {
                // Location comes from rec.position and size from rec.rectangle, as in every
                // loader.
                Monde.CrystalZone2.map.listRectangleNonTraversableFixeMap.Add(new Microsoft.Xna.Framework.Rectangle(rec.position.X, rec.position.Y, rec.rectangle.Width, rec.rectangle.Height));
            }


            Monde.CrystalZone2.listPointApparitionPerso = saveZone.listPositionDepartJoueur;
            Monde.CrystalZone2.listZoneAparitionMonstre = saveZone.listZoneApparitionMostre;
            Monde.CrystalZone2.porteSortie = new ChangeurDeZone(saveZone.listPositionChangeurZone[0]);

            // The crystal tile is resolved only after every saved tile has been applied, so it is
            // placed on the tile in its updated state.
            Monde.CrystalZone2.crystal = new Crystal(Monde.CrystalZone2.map.GetTile(saveZone.pointXYTileCrystal));


        }

        /// <summary>
        /// Same steps as ChargerCrystalZone4, reading CrystalZone1.sav into Monde.CrystalZone1.
        /// </summary>
        private void ChargerCrystalZone1()
        {
            FileStream filestream = File.Open("Content/Zones/CrystalZone1.sav", FileMode.Open, FileAccess.Read);
            saveZone = (SavedZone)this.serializer.Deserialize((Stream)filestream);
            filestream.Close();

            Monde.CrystalZone1 = new CombatZone(NomZone.CrystalZone1);
            Monde.CrystalZone1.map.CreerMap(saveZone.largeurHauteurMap.X, saveZone.largeurHauteurMap.Y);

            foreach (TilesZone tz in saveZone.tile)
            {
                Tile tile = Monde.CrystalZone1.map.tiles.Where(tl => tl.x == tz.x && tl.y == tz.y).SingleOrDefault();
                tile.textureName = tz.nomTexture;
                tile.traversable = tz.traversable;
                tile.sourceRectangle.Location = tz.source;
                tile.profondeurAffichage = 1f;
            }

            foreach (DessinZone dessinZone in saveZone.dessins)
            {
                Monde.CrystalZone1.map.tilesDessin.Add(new Tile(dessinZone.position, dessinZone.nom, dessinZone.sourceRectangle, dessinZone.LargeurHauteur, dessinZone.profondeur));
            }


            foreach (RectangleNonTraversable rec in saveZone.recsCollision)
            {
                Monde.CrystalZone1.map.listRectangleNonTraversableFixeMap.Add(new Microsoft.Xna.Framework.Rectangle(rec.position.X, rec.position.Y, rec.rectangle.Width, rec.rectangle.Height));
            }


            Monde.CrystalZone1.listPointApparitionPerso = saveZone.listPositionDepartJoueur;
            Monde.CrystalZone1.listZoneAparitionMonstre = saveZone.listZoneApparitionMostre;
            // The exit door needs at least one entry in listPositionChangeurZone.
            Monde.CrystalZone1.porteSortie = new ChangeurDeZone(saveZone.listPositionChangeurZone[0]);

            Monde.CrystalZone1.crystal = new Crystal(Monde.CrystalZone1.map.GetTile(saveZone.pointXYTileCrystal));


        }

        /// <summary>
        /// Builds IntermedZone10 as an IntermediaireZone. Beyond the steps shared with the crystal
        /// zones, it sets chest positions and creates one Baril per saved barrel point. It has no
        /// crystal, and its two doors are south then north.
        /// </summary>
        private void ChargerIntermedZone10()
        {
            FileStream filestream = File.Open("Content/Zones/IntermedZone10.sav", FileMode.Open, FileAccess.Read);
            saveZone = (SavedZone)this.serializer.Deserialize((Stream)filestream);
            filestream.Close();

            Monde.IntermedZone10 = new IntermediaireZone(NomZone.IntermedZone10);
            Monde.IntermedZone10.map.CreerMap(saveZone.largeurHauteurMap.X, saveZone.largeurHauteurMap.Y);

            foreach (TilesZone tz in saveZone.tile)
            {
                Tile tile = Monde.IntermedZone10.map.tiles.Where(tl => tl.x == tz.x && tl.y == tz.y).SingleOrDefault();
                tile.textureName = tz.nomTexture;
                tile.traversable = tz.traversable;
                tile.sourceRectangle.Location = tz.source;
                tile.profondeurAffichage = 1f;
            }

            foreach (DessinZone dessinZone in saveZone.dessins)
            {
                Monde.IntermedZone10.map.tilesDessin.Add(new Tile(dessinZone.position, dessinZone.nom, dessinZone.sourceRectangle, dessinZone.LargeurHauteur, dessinZone.profondeur));
            }

            foreach (RectangleNonTraversable rec in saveZone.recsCollision)
            {
                Monde.IntermedZone10.map.listRectangleNonTraversableFixeMap.Add(new Microsoft.Xna.Framework.Rectangle(rec.position.X, rec.position.Y, rec.rectangle.Width, rec.rectangle.Height));
            }


            Monde.IntermedZone10.listPointApparitionPerso = saveZone.listPositionDepartJoueur;
            // Chest positions come from the save's positionTresor list. The crystal loaders never
            // read that list.
            Monde.IntermedZone10.listPositionCoffre = saveZone.positionTresor;
            Monde.IntermedZone10.listZoneAparitionMonstre = saveZone.listZoneApparitionMostre;
            // Door order in the file is fixed per zone: here entry 0 is the south door and entry 1
            // the north door. Reordering the entries in the .sav swaps the doors, and a file with
            // fewer than two entries throws.
            Monde.IntermedZone10.porteSud = new ChangeurDeZone(saveZone.listPositionChangeurZone[0]);
            Monde.IntermedZone10.porteNord = new ChangeurDeZone(saveZone.listPositionChangeurZone[1]);

            // Every point in listPositionPossibleBaril produces an active Baril; the loop does not
            // choose among them.
            foreach (Microsoft.Xna.Framework.Point point in saveZone.listPositionPossibleBaril)
            {
                Baril bariltemp = new Baril();
                // Load receives the point before rectangleDegat is read on the following lines.
                // Any position Load sets is therefore already in the rectangle added to the
                // collisions.
                bariltemp.Load(point);
                Monde.IntermedZone10.listBarilActif.Add(bariltemp);
                // Adding rectangleDegat to the fixed collision list puts each barrel alongside the
                // map's saved collision rectangles. XNA's Rectangle is a value type, so the list
                // keeps the rectangle as it is at this moment, not a live link to the barrel.
                Monde.IntermedZone10.map.listRectangleNonTraversableFixeMap.Add(bariltemp.rectangleDegat);
            }


        }

        /// <summary>
        /// Same steps as ChargerIntermedZone10 for IntermedZone9, which has three doors.
        /// </summary>
        private void ChargerIntermedZone9()
        {
            FileStream filestream = File.Open("Content/Zones/IntermedZone9.sav", FileMode.Open, FileAccess.Read);
            saveZone = (SavedZone)this.serializer.Deserialize((Stream)filestream);
            filestream.Close();

            Monde.IntermedZone9 = new IntermediaireZone(NomZone.IntermedZone9);
            Monde.IntermedZone9.map.CreerMap(saveZone.largeurHauteurMap.X, saveZone.largeurHauteurMap.Y);

            foreach (TilesZone tz in saveZone.tile)
            {
                Tile tile = Monde.IntermedZone9.map.tiles.Where(tl => tl.x == tz.x && tl.y == tz.y).SingleOrDefault();
                tile.textureName = tz.nomTexture;
                tile.traversable = tz.traversable;
                tile.sourceRectangle.Location = tz.source;
                tile.profondeurAffichage = 1f;
            }

            foreach (DessinZone dessinZone in saveZone.dessins)
            {
                Monde.IntermedZone9.map.tilesDessin.Add(new Tile(dessinZone.position, dessinZone.nom, dessinZone.sourceRectangle, dessinZone.LargeurHauteur, dessinZone.profondeur));
            }

            foreach (RectangleNonTraversable rec in saveZone.recsCollision)
            {
                Monde.IntermedZone9.map.listRectangleNonTraversableFixeMap.Add(new Microsoft.Xna.Framework.Rectangle(rec.position.X, rec.position.Y, rec.rectangle.Width, rec.rectangle.Height));
            }


            Monde.IntermedZone9.listPointApparitionPerso = saveZone.listPositionDepartJoueur;
            Monde.IntermedZone9.listPositionCoffre = saveZone.positionTresor;
            Monde.IntermedZone9.listZoneAparitionMonstre = saveZone.listZoneApparitionMostre;
            // Entries map as 0 west, 1 east, 2 north, so IntermedZone9.sav needs at least three
            // door entries.
            Monde.IntermedZone9.porteOuest = new ChangeurDeZone(saveZone.listPositionChangeurZone[0]);
            Monde.IntermedZone9.porteEst = new ChangeurDeZone(saveZone.listPositionChangeurZone[1]);
            Monde.IntermedZone9.porteNord = new ChangeurDeZone(saveZone.listPositionChangeurZone[2]);

            foreach (Microsoft.Xna.Framework.Point point in saveZone.listPositionPossibleBaril)
            {
                Baril bariltemp = new Baril();
                bariltemp.Load(point);
                Monde.IntermedZone9.listBarilActif.Add(bariltemp);
                // Each barrel rectangle is appended after the saved collision rectangles from this
                // zone's file.
                Monde.IntermedZone9.map.listRectangleNonTraversableFixeMap.Add(bariltemp.rectangleDegat);
            }


        }

        /// <summary>
        /// Same steps as ChargerIntermedZone10 for IntermedZone8, with two doors.
        /// </summary>
        private void ChargerIntermedZone8()
        {
            FileStream filestream = File.Open("Content/Zones/IntermedZone8.sav", FileMode.Open, FileAccess.Read);
            saveZone = (SavedZone)this.serializer.Deserialize((Stream)filestream);
            filestream.Close();

            Monde.IntermedZone8 = new IntermediaireZone(NomZone.IntermedZone8);
            Monde.IntermedZone8.map.CreerMap(saveZone.largeurHauteurMap.X, saveZone.largeurHauteurMap.Y);

            foreach (TilesZone tz in saveZone.tile)
            {
                Tile tile = Monde.IntermedZone8.map.tiles.Where(tl => tl.x == tz.x && tl.y == tz.y).SingleOrDefault();
                tile.textureName = tz.nomTexture;
                tile.traversable = tz.traversable;
                tile.sourceRectangle.Location = tz.source;
                tile.profondeurAffichage = 1f;
            }

            foreach (DessinZone dessinZone in saveZone.dessins)
            {
                Monde.IntermedZone8.map.tilesDessin.Add(new Tile(dessinZone.position, dessinZone.nom, dessinZone.sourceRectangle, dessinZone.LargeurHauteur, dessinZone.profondeur));
            }

            foreach (RectangleNonTraversable rec in saveZone.recsCollision)
            {
                Monde.IntermedZone8.map.listRectangleNonTraversableFixeMap.Add(new Microsoft.Xna.Framework.Rectangle(rec.position.X, rec.position.Y, rec.rectangle.Width, rec.rectangle.Height));
            }


            Monde.IntermedZone8.listPointApparitionPerso = saveZone.listPositionDepartJoueur;
            Monde.IntermedZone8.listPositionCoffre = saveZone.positionTresor;
            Monde.IntermedZone8.listZoneAparitionMonstre = saveZone.listZoneApparitionMostre;
            // Entry 0 is the west door and entry 1 the east door, unlike IntermedZone10, where the
            // same indices mean south and north.
            Monde.IntermedZone8.porteOuest = new ChangeurDeZone(saveZone.listPositionChangeurZone[0]);
            Monde.IntermedZone8.porteEst = new ChangeurDeZone(saveZone.listPositionChangeurZone[1]);

            foreach (Microsoft.Xna.Framework.Point point in saveZone.listPositionPossibleBaril)
            {
                Baril bariltemp = new Baril();
                bariltemp.Load(point);
                Monde.IntermedZone8.listBarilActif.Add(bariltemp);
                Monde.IntermedZone8.map.listRectangleNonTraversableFixeMap.Add(bariltemp.rectangleDegat);
            }


        }

        /// <summary>
        /// Same steps as ChargerIntermedZone10 for IntermedZone7, which has a single door.
        /// </summary>
        private void ChargerIntermedZone7()
        {
            FileStream filestream = File.Open("Content/Zones/IntermedZone7.sav", FileMode.Open, FileAccess.Read);
            saveZone = (SavedZone)this.serializer.Deserialize((Stream)filestream);
            filestream.Close();

            Monde.IntermedZone7 = new IntermediaireZone(NomZone.IntermedZone7);
            Monde.IntermedZone7.map.CreerMap(saveZone.largeurHauteurMap.X, saveZone.largeurHauteurMap.Y);

            foreach (TilesZone tz in saveZone.tile)
            {
                Tile tile = Monde.IntermedZone7.map.tiles.Where(tl => tl.x == tz.x && tl.y == tz.y).SingleOrDefault();
                tile.textureName = tz.nomTexture;
                tile.traversable = tz.traversable;
                tile.sourceRectangle.Location = tz.source;
                tile.profondeurAffichage = 1f;
            }

            foreach (DessinZone dessinZone in saveZone.dessins)
            {
                Monde.IntermedZone7.map.tilesDessin.Add(new Tile(dessinZone.position, dessinZone.nom, dessinZone.sourceRectangle, dessinZone.LargeurHauteur, dessinZone.profondeur));
            }

            foreach (RectangleNonTraversable rec in saveZone.recsCollision)
            {
                Monde.IntermedZone7.map.listRectangleNonTraversableFixeMap.Add(new Microsoft.Xna.Framework.Rectangle(rec.position.X, rec.position.Y, rec.rectangle.Width, rec.rectangle.Height));
            }


            Monde.IntermedZone7.listPointApparitionPerso = saveZone.listPositionDepartJoueur;
            Monde.IntermedZone7.listPositionCoffre = saveZone.positionTresor;
            Monde.IntermedZone7.listZoneAparitionMonstre = saveZone.listZoneApparitionMostre;

            // Only the south door is set, from entry 0, so one door entry is enough for this file.
            Monde.IntermedZone7.porteSud = new ChangeurDeZone(saveZone.listPositionChangeurZone[0]);

            foreach (Microsoft.Xna.Framework.Point point in saveZone.listPositionPossibleBaril)
            {
                Baril bariltemp = new Baril();
                bariltemp.Load(point);
                Monde.IntermedZone7.listBarilActif.Add(bariltemp);
                Monde.IntermedZone7.map.listRectangleNonTraversableFixeMap.Add(bariltemp.rectangleDegat);
            }


        }

        /// <summary>
        /// Same steps as ChargerIntermedZone10 for IntermedZone6, with three doors.
        /// </summary>
        private void ChargerIntermedZone6()
        {
            FileStream filestream = File.Open("Content/Zones/IntermedZone6.sav", FileMode.Open, FileAccess.Read);
            saveZone = (SavedZone)this.serializer.Deserialize((Stream)filestream);
            filestream.Close();

            Monde.IntermedZone6 = new IntermediaireZone(NomZone.IntermedZone6);
            Monde.IntermedZone6.map.CreerMap(saveZone.largeurHauteurMap.X, saveZone.largeurHauteurMap.Y);

            foreach (TilesZone tz in saveZone.tile)
            {
                Tile tile = Monde.IntermedZone6.map.tiles.Where(tl => tl.x == tz.x && tl.y == tz.y).SingleOrDefault();
                tile.textureName = tz.nomTexture;
                tile.traversable = tz.traversable;
                tile.sourceRectangle.Location = tz.source;
                tile.profondeurAffichage = 1f;
            }

            foreach (DessinZone dessinZone in saveZone.dessins)
            {
                Monde.IntermedZone6.map.tilesDessin.Add(new Tile(dessinZone.position, dessinZone.nom, dessinZone.sourceRectangle, dessinZone.LargeurHauteur, dessinZone.profondeur));
            }

            foreach (RectangleNonTraversable rec in saveZone.recsCollision)
            {
                Monde.IntermedZone6.map.listRectangleNonTraversableFixeMap.Add(new Microsoft.Xna.Framework.Rectangle(rec.position.X, rec.position.Y, rec.rectangle.Width, rec.rectangle.Height));
            }


            Monde.IntermedZone6.listPointApparitionPerso = saveZone.listPositionDepartJoueur;
            Monde.IntermedZone6.listPositionCoffre = saveZone.positionTresor;
            Monde.IntermedZone6.listZoneAparitionMonstre = saveZone.listZoneApparitionMostre;
            // Same index-to-door mapping as IntermedZone9: 0 west, 1 east, 2 north.
            Monde.IntermedZone6.porteOuest = new ChangeurDeZone(saveZone.listPositionChangeurZone[0]);
            Monde.IntermedZone6.porteEst = new ChangeurDeZone(saveZone.listPositionChangeurZone[1]);
            Monde.IntermedZone6.porteNord = new ChangeurDeZone(saveZone.listPositionChangeurZone[2]);

            foreach (Microsoft.Xna.Framework.Point point in saveZone.listPositionPossibleBaril)
            {
                Baril bariltemp = new Baril();
                bariltemp.Load(point);
                Monde.IntermedZone6.listBarilActif.Add(bariltemp);
                Monde.IntermedZone6.map.listRectangleNonTraversableFixeMap.Add(bariltemp.rectangleDegat);
            }


        }

        /// <summary>
        /// Same steps as ChargerIntermedZone10 for IntermedZone5, with two doors.
        /// </summary>
        private void ChargerIntermedZone5()
        {
            FileStream filestream = File.Open("Content/Zones/IntermedZone5.sav", FileMode.Open, FileAccess.Read);
            saveZone = (SavedZone)this.serializer.Deserialize((Stream)filestream);
            filestream.Close();

            Monde.IntermedZone5 = new IntermediaireZone(NomZone.IntermedZone5);
            Monde.IntermedZone5.map.CreerMap(saveZone.largeurHauteurMap.X, saveZone.largeurHauteurMap.Y);

            foreach (TilesZone tz in saveZone.tile)
            {
                Tile tile = Monde.IntermedZone5.map.tiles.Where(tl => tl.x == tz.x && tl.y == tz.y).SingleOrDefault();
                tile.textureName = tz.nomTexture;
                tile.traversable = tz.traversable;
                tile.sourceRectangle.Location = tz.source;
                tile.profondeurAffichage = 1f;
            }

            foreach (DessinZone dessinZone in saveZone.dessins)
            {
                Monde.IntermedZone5.map.tilesDessin.Add(new Tile(dessinZone.position, dessinZone.nom, dessinZone.sourceRectangle, dessinZone.LargeurHauteur, dessinZone.profondeur));
            }

            foreach (RectangleNonTraversable rec in saveZone.recsCollision)
            {
                Monde.IntermedZone5.map.listRectangleNonTraversableFixeMap.Add(new Microsoft.Xna.Framework.Rectangle(rec.position.X, rec.position.Y, rec.rectangle.Width, rec.rectangle.Height));
            }


            Monde.IntermedZone5.listPointApparitionPerso = saveZone.listPositionDepartJoueur;
            Monde.IntermedZone5.listPositionCoffre = saveZone.positionTresor;
            Monde.IntermedZone5.listZoneAparitionMonstre = saveZone.listZoneApparitionMostre;

            // Entry 0 is the west door and entry 1 the east door.
            Monde.IntermedZone5.porteOuest = new ChangeurDeZone(saveZone.listPositionChangeurZone[0]);
            Monde.IntermedZone5.porteEst = new ChangeurDeZone(saveZone.listPositionChangeurZone[1]);

            foreach (Microsoft.Xna.Framework.Point point in saveZone.listPositionPossibleBaril)
            {
                Baril bariltemp = new Baril();
                bariltemp.Load(point);
                Monde.IntermedZone5.listBarilActif.Add(bariltemp);
                Monde.IntermedZone5.map.listRectangleNonTraversableFixeMap.Add(bariltemp.rectangleDegat);
            }


        }

        /// <summary>
        /// Same steps as ChargerIntermedZone10 for IntermedZone4, with two doors.
        /// </summary>
        private void ChargerIntermedZone4()
        {
            FileStream filestream = File.Open("Content/Zones/IntermedZone4.sav", FileMode.Open, FileAccess.Read);
            saveZone = (SavedZone)this.serializer.Deserialize((Stream)filestream);
            filestream.Close();

            Monde.IntermedZone4 = new IntermediaireZone(NomZone.IntermedZone4);
            Monde.IntermedZone4.map.CreerMap(saveZone.largeurHauteurMap.X, saveZone.largeurHauteurMap.Y);

            foreach (TilesZone tz in saveZone.tile)
            {
                Tile tile = Monde.IntermedZone4.map.tiles.Where(tl => tl.x == tz.x && tl.y == tz.y).SingleOrDefault();
                tile.textureName = tz.nomTexture;
                tile.traversable = tz.traversable;
                tile.sourceRectangle.Location = tz.source;
                tile.profondeurAffichage = 1f;
            }

            foreach (DessinZone dessinZone in saveZone.dessins)
            {
                Monde.IntermedZone4.map.tilesDessin.Add(new Tile(dessinZone.position, dessinZone.nom, dessinZone.sourceRectangle, dessinZone.LargeurHauteur, dessinZone.profondeur));
            }


            foreach (RectangleNonTraversable rec in saveZone.recsCollision)
            {
                Monde.IntermedZone4.map.listRectangleNonTraversableFixeMap.Add(new Microsoft.Xna.Framework.Rectangle(rec.position.X, rec.position.Y, rec.rectangle.Width, rec.rectangle.Height));
            }


            Monde.IntermedZone4.listPointApparitionPerso = saveZone.listPositionDepartJoueur;
            Monde.IntermedZone4.listPositionCoffre = saveZone.positionTresor;
            Monde.IntermedZone4.listZoneAparitionMonstre = saveZone.listZoneApparitionMostre;
            // Entry 0 is the south door and entry 1 the north door, as in IntermedZone1 and
            // IntermedZone10.
            Monde.IntermedZone4.porteSud = new ChangeurDeZone(saveZone.listPositionChangeurZone[0]);
            Monde.IntermedZone4.porteNord = new ChangeurDeZone(saveZone.listPositionChangeurZone[1]);

            foreach (Microsoft.Xna.Framework.Point point in saveZone.listPositionPossibleBaril)
            {
                Baril bariltemp = new Baril();
                bariltemp.Load(point);
                Monde.IntermedZone4.listBarilActif.Add(bariltemp);
                Monde.IntermedZone4.map.listRectangleNonTraversableFixeMap.Add(bariltemp.rectangleDegat);
            }


        }

        /// <summary>
        /// Same steps as ChargerIntermedZone10 for IntermedZone3, with two doors.
        /// </summary>
        private void ChargerIntermedZone3()
        {
            FileStream filestream = File.Open("Content/Zones/IntermedZone3.sav", FileMode.Open, FileAccess.Read);
            saveZone = (SavedZone)this.serializer.Deserialize((Stream)filestream);
            filestream.Close();

            Monde.IntermedZone3 = new IntermediaireZone(NomZone.IntermedZone3);
            Monde.IntermedZone3.map.CreerMap(saveZone.largeurHauteurMap.X, saveZone.largeurHauteurMap.Y);

            foreach (TilesZone tz in saveZone.tile)
            {
                Tile tile = Monde.IntermedZone3.map.tiles.Where(tl => tl.x == tz.x && tl.y == tz.y).SingleOrDefault();
                tile.textureName = tz.nomTexture;
                tile.traversable = tz.traversable;
                tile.sourceRectangle.Location = tz.source;
                tile.profondeurAffichage = 1f;
            }

            foreach (DessinZone dessinZone in saveZone.dessins)
            {
                Monde.IntermedZone3.map.tilesDessin.Add(new Tile(dessinZone.position, dessinZone.nom, dessinZone.sourceRectangle, dessinZone.LargeurHauteur, dessinZone.profondeur));
            }

            foreach (RectangleNonTraversable rec in saveZone.recsCollision)
            {
                Monde.IntermedZone3.map.listRectangleNonTraversableFixeMap.Add(new Microsoft.Xna.Framework.Rectangle(rec.position.X, rec.position.Y, rec.rectangle.Width, rec.rectangle.Height));
            }


            Monde.IntermedZone3.listPointApparitionPerso = saveZone.listPositionDepartJoueur;
            Monde.IntermedZone3.listPositionCoffre = saveZone.positionTresor;
            Monde.IntermedZone3.listZoneAparitionMonstre = saveZone.listZoneApparitionMostre;

            // Entry 0 is the south door and entry 1 the east door.
            Monde.IntermedZone3.porteSud = new ChangeurDeZone(saveZone.listPositionChangeurZone[0]);
            Monde.IntermedZone3.porteEst = new ChangeurDeZone(saveZone.listPositionChangeurZone[1]);

            foreach (Microsoft.Xna.Framework.Point point in saveZone.listPositionPossibleBaril)
            {
                Baril bariltemp = new Baril();
                bariltemp.Load(point);
                Monde.IntermedZone3.listBarilActif.Add(bariltemp);
                Monde.IntermedZone3.map.listRectangleNonTraversableFixeMap.Add(bariltemp.rectangleDegat);
            }


        }

        /// <summary>
        /// Same steps as ChargerIntermedZone10 for IntermedZone2, the only intermediate zone here
        /// with four doors.
        /// </summary>
        private void ChargerIntermedZone2()
        {
            FileStream filestream = File.Open("Content/Zones/IntermedZone2.sav", FileMode.Open, FileAccess.Read);
            saveZone = (SavedZone)this.serializer.Deserialize((Stream)filestream);
            filestream.Close();

            Monde.IntermedZone2 = new IntermediaireZone(NomZone.IntermedZone2);
            Monde.IntermedZone2.map.CreerMap(saveZone.largeurHauteurMap.X, saveZone.largeurHauteurMap.Y);

            foreach (TilesZone tz in saveZone.tile)
            {
                Tile tile = Monde.IntermedZone2.map.tiles.Where(tl => tl.x == tz.x && tl.y == tz.y).SingleOrDefault();
                tile.textureName = tz.nomTexture;
                tile.traversable = tz.traversable;
                tile.sourceRectangle.Location = tz.source;
                tile.profondeurAffichage = 1f;
            }

            foreach (DessinZone dessinZone in saveZone.dessins)
            {
                Monde.IntermedZone2.map.tilesDessin.Add(new Tile(dessinZone.position, dessinZone.nom, dessinZone.sourceRectangle, dessinZone.LargeurHauteur, dessinZone.profondeur));
            }

            foreach (RectangleNonTraversable rec in saveZone.recsCollision)
            {
                Monde.IntermedZone2.map.listRectangleNonTraversableFixeMap.Add(new Microsoft.Xna.Framework.Rectangle(rec.position.X, rec.position.Y, rec.rectangle.Width, rec.rectangle.Height));
            }



            Monde.IntermedZone2.listPointApparitionPerso = saveZone.listPositionDepartJoueur;
            Monde.IntermedZone2.listPositionCoffre = saveZone.positionTresor;
            Monde.IntermedZone2.listZoneAparitionMonstre = saveZone.listZoneApparitionMostre;

            // The indices map as 0 south, 1 east, 2 north, 3 west, so IntermedZone2.sav needs at
            // least four door entries or the later lines throw.
            Monde.IntermedZone2.porteSud = new ChangeurDeZone(saveZone.listPositionChangeurZone[0]);
            Monde.IntermedZone2.porteEst = new ChangeurDeZone(saveZone.listPositionChangeurZone[1]);
            Monde.IntermedZone2.porteNord = new ChangeurDeZone(saveZone.listPositionChangeurZone[2]);
            Monde.IntermedZone2.porteOuest = new ChangeurDeZone(saveZone.listPositionChangeurZone[3]);

            foreach (Microsoft.Xna.Framework.Point point in saveZone.listPositionPossibleBaril)
            {
                Baril bariltemp = new Baril();
                bariltemp.Load(point);
                Monde.IntermedZone2.listBarilActif.Add(bariltemp);
                Monde.IntermedZone2.map.listRectangleNonTraversableFixeMap.Add(bariltemp.rectangleDegat);
            }


        }

        /// <summary>
        /// Same steps as ChargerIntermedZone10 for IntermedZone1, with two doors.
        /// </summary>
        private void ChargerIntermedZone1()
        {
            FileStream filestream = File.Open("Content/Zones/IntermedZone1.sav", FileMode.Open, FileAccess.Read);
            saveZone = (SavedZone)this.serializer.Deserialize((Stream)filestream);
            filestream.Close();

            Monde.IntermedZone1 = new IntermediaireZone(NomZone.IntermedZone1);
            Monde.IntermedZone1.map.CreerMap(saveZone.largeurHauteurMap.X, saveZone.largeurHauteurMap.Y);


            foreach (TilesZone tz in saveZone.tile)
            {
                Tile tile = Monde.IntermedZone1.map.tiles.Where(tl => tl.x == tz.x && tl.y == tz.y).SingleOrDefault();
                tile.textureName = tz.nomTexture;
                tile.traversable = tz.traversable;
                tile.sourceRectangle.Location = tz.source;
                tile.profondeurAffichage = 1f;
            }

            foreach (DessinZone dessinZone in saveZone.dessins)
            {
                Monde.IntermedZone1.map.tilesDessin.Add(new Tile(dessinZone.position, dessinZone.nom, dessinZone.sourceRectangle, dessinZone.LargeurHauteur, dessinZone.profondeur));
            }

            foreach (RectangleNonTraversable rec in saveZone.recsCollision)
            {
                Monde.IntermedZone1.map.listRectangleNonTraversableFixeMap.Add(new Microsoft.Xna.Framework.Rectangle(rec.position.X, rec.position.Y, rec.rectangle.Width, rec.rectangle.Height));
            }


            Monde.IntermedZone1.listPointApparitionPerso = saveZone.listPositionDepartJoueur;
            Monde.IntermedZone1.listPositionCoffre = saveZone.positionTresor;
            Monde.IntermedZone1.listZoneAparitionMonstre = saveZone.listZoneApparitionMostre;
            // Entry 0 is the south door and entry 1 the north door.
            Monde.IntermedZone1.porteSud = new ChangeurDeZone(saveZone.listPositionChangeurZone[0]);
            Monde.IntermedZone1.porteNord = new ChangeurDeZone(saveZone.listPositionChangeurZone[1]);

            foreach (Microsoft.Xna.Framework.Point point in saveZone.listPositionPossibleBaril)
            {
                Baril bariltemp = new Baril();
                bariltemp.Load(point);
                Monde.IntermedZone1.listBarilActif.Add(bariltemp);
                Monde.IntermedZone1.map.listRectangleNonTraversableFixeMap.Add(bariltemp.rectangleDegat);
            }


        }

        /// <summary>
        /// Builds the upgrade house from its save. It has no monster zones, chests, barrels or
        /// crystal. Its exit door comes from the forge, and its enchanteur is placed from the start
        /// position list.
        /// </summary>
        private void ChargerUpgradeHouse()
        {
            FileStream filestream = File.Open("Content/Zones/UpgradeHouse.sav", FileMode.Open, FileAccess.Read);
            saveZone = (SavedZone)this.serializer.Deserialize((Stream)filestream);
            filestream.Close();

            // The UpgradeHouse constructor takes no zone name, unlike the combat and intermediate
            // zones.
            Monde.UpgradeHouse = new UpgradeHouse();
            Monde.UpgradeHouse.map.CreerMap(saveZone.largeurHauteurMap.X, saveZone.largeurHauteurMap.Y);

            foreach (TilesZone tz in saveZone.tile)
            {
                Tile tile = Monde.UpgradeHouse.map.tiles.Where(tl => tl.x == tz.x && tl.y == tz.y).SingleOrDefault();
                tile.textureName = tz.nomTexture;
                tile.traversable = tz.traversable;
                tile.sourceRectangle.Location = tz.source;
                tile.profondeurAffichage = 1f;
            }

            foreach (DessinZone dessinZone in saveZone.dessins)
            {
                Monde.UpgradeHouse.map.tilesDessin.Add(new Tile(dessinZone.position, dessinZone.nom, dessinZone.sourceRectangle, dessinZone.LargeurHauteur, dessinZone.profondeur));
            }

            foreach (RectangleNonTraversable rec in saveZone.recsCollision)
            {
                Monde.UpgradeHouse.map.listRectangleNonTraversableFixeMap.Add(new Microsoft.Xna.Framework.Rectangle(rec.position.X, rec.position.Y, rec.rectangle.Width, rec.rectangle.Height));
            }


            Monde.UpgradeHouse.listPointApparitionPerso = saveZone.listPositionDepartJoueur;
            // The exit door reuses Monde.Forge.porteSortie.position instead of this file's door
            // list, which is never read here. ChargerForge must therefore have run already, as it
            // does in LoadZonne.
            Monde.UpgradeHouse.porteSortie = new ChangeurDeZone(Monde.Forge.porteSortie.position);

            // The second start position doubles as the enchanteur's spot, so the file needs at
            // least two start entries. That entry also stays in listPointApparitionPerso.
            Monde.UpgradeHouse.enchanteur.SetPosition(saveZone.listPositionDepartJoueur[1]);



        }

        /// <summary>
        /// Builds the forge from its save with one exit door and the forgeron. ChargerUpgradeHouse
        /// later copies this exit door's position.
        /// </summary>
        private void ChargerForge()
        {
            FileStream filestream = File.Open("Content/Zones/Forge.sav", FileMode.Open, FileAccess.Read);
            saveZone = (SavedZone)this.serializer.Deserialize((Stream)filestream);
            filestream.Close();

            Monde.Forge = new Forge();
            Monde.Forge.map.CreerMap(saveZone.largeurHauteurMap.X, saveZone.largeurHauteurMap.Y);

            foreach (TilesZone tz in saveZone.tile)
            {
                Tile tile = Monde.Forge.map.tiles.Where(tl => tl.x == tz.x && tl.y == tz.y).SingleOrDefault();
                tile.textureName = tz.nomTexture;
                tile.traversable = tz.traversable;
                tile.sourceRectangle.Location = tz.source;
                tile.profondeurAffichage = 1f;
            }

            foreach (DessinZone dessinZone in saveZone.dessins)
            {
                Monde.Forge.map.tilesDessin.Add(new Tile(dessinZone.position, dessinZone.nom, dessinZone.sourceRectangle, dessinZone.LargeurHauteur, dessinZone.profondeur));
            }

            foreach (RectangleNonTraversable rec in saveZone.recsCollision)
            {
                Monde.Forge.map.listRectangleNonTraversableFixeMap.Add(new Microsoft.Xna.Framework.Rectangle(rec.position.X, rec.position.Y, rec.rectangle.Width, rec.rectangle.Height));
            }


            Monde.Forge.listPointApparitionPerso = saveZone.listPositionDepartJoueur;
            // Entry 0 of the door list becomes the exit that ChargerUpgradeHouse also copies.
            Monde.Forge.porteSortie = new ChangeurDeZone(saveZone.listPositionChangeurZone[0]);

            // The forgeron stands at the second start position, which requires at least two start
            // entries in Forge.sav.
            Monde.Forge.forgeron.SetPosition(saveZone.listPositionDepartJoueur[1]);



        }

        /// <summary>
        /// Builds the Auberge from its save with one exit door and the serveuse.
        /// </summary>
        private void ChargerAuberge()
        {
            FileStream filestream = File.Open("Content/Zones/Auberge.sav", FileMode.Open, FileAccess.Read);
            saveZone = (SavedZone)this.serializer.Deserialize((Stream)filestream);
            filestream.Close();

            Monde.Auberge = new Auberge();
            Monde.Auberge.map.CreerMap(saveZone.largeurHauteurMap.X, saveZone.largeurHauteurMap.Y);

            foreach (TilesZone tz in saveZone.tile)
            {
                Tile tile = Monde.Auberge.map.tiles.Where(tl => tl.x == tz.x && tl.y == tz.y).SingleOrDefault();
                tile.textureName = tz.nomTexture;
                tile.traversable = tz.traversable;
                tile.sourceRectangle.Location = tz.source;
                tile.profondeurAffichage = 1f;
            }

            foreach (DessinZone dessinZone in saveZone.dessins)
            {
                Monde.Auberge.map.tilesDessin.Add(new Tile(dessinZone.position, dessinZone.nom, dessinZone.sourceRectangle, dessinZone.LargeurHauteur, dessinZone.profondeur));
            }

            foreach (RectangleNonTraversable rec in saveZone.recsCollision)
            {
                Monde.Auberge.map.listRectangleNonTraversableFixeMap.Add(new Microsoft.Xna.Framework.Rectangle(rec.position.X, rec.position.Y, rec.rectangle.Width, rec.rectangle.Height));
            }


            Monde.Auberge.listPointApparitionPerso = saveZone.listPositionDepartJoueur;
            Monde.Auberge.porteSortie = new ChangeurDeZone(saveZone.listPositionChangeurZone[0]);

            // As in the forge, the second start position places the character, here the serveuse,
            // so at least two start entries are needed.
            Monde.Auberge.serveuse.SetPosition(saveZone.listPositionDepartJoueur[1]);

        }

        /// <summary>
        /// Builds the Ville from its save and wires four doors, the item drop area and the
        /// Magicien. It then adds a portal and two collision rectangles whose coordinates are fixed
        /// in this method rather than read from Ville.sav.
        /// </summary>
        private void ChargerVille()
        {
            FileStream filestream = File.Open("Content/Zones/Ville.sav", FileMode.Open, FileAccess.Read);
            saveZone = (SavedZone)this.serializer.Deserialize((Stream)filestream);
            filestream.Close();

            Monde.Ville = new Ville();
            Monde.Ville.map.CreerMap(saveZone.largeurHauteurMap.X, saveZone.largeurHauteurMap.Y);

            foreach (TilesZone tz in saveZone.tile)
            {
                Tile tile = Monde.Ville.map.tiles.Where(tl => tl.x == tz.x && tl.y == tz.y).SingleOrDefault();
                tile.textureName = tz.nomTexture;
                tile.traversable = tz.traversable;
                tile.sourceRectangle.Location = tz.source;
                tile.profondeurAffichage = 1f;
            }

            foreach (DessinZone dessinZone in saveZone.dessins)
            {
                Monde.Ville.map.tilesDessin.Add(new Tile(dessinZone.position, dessinZone.nom, dessinZone.sourceRectangle, dessinZone.LargeurHauteur, dessinZone.profondeur));
            }

            foreach (RectangleNonTraversable rec in saveZone.recsCollision)
            {
                Monde.Ville.map.listRectangleNonTraversableFixeMap.Add(new Microsoft.Xna.Framework.Rectangle(rec.position.X, rec.position.Y, rec.rectangle.Width, rec.rectangle.Height));
            }


            Monde.Ville.listPointApparitionPerso = saveZone.listPositionDepartJoueur;
            // The door order in Ville.sav must be Auberge, Forge, UpgradeHouse, then exit, so the
            // file needs at least four door entries.
            Monde.Ville.porteAuberge = new ChangeurDeZone(saveZone.listPositionChangeurZone[0]);
            Monde.Ville.porteForge = new ChangeurDeZone(saveZone.listPositionChangeurZone[1]);
            Monde.Ville.porteUpgradeHouse = new ChangeurDeZone(saveZone.listPositionChangeurZone[2]);
            Monde.Ville.porteSortie = new ChangeurDeZone(saveZone.listPositionChangeurZone[3]);

            // Slot 0 of the Ville spawn list is written from saved start position 0 after the list
            // itself was assigned from the same save.
            Monde.Ville.listPointApparitionPerso[0] = saveZone.listPositionDepartJoueur[0];

            // Ville's listZoneAparitionMonstre is never set here. Instead, the first saved monster
            // zone becomes ZoneItemDrop, so Ville.sav needs at least one such entry.
            Monde.Ville.ZoneItemDrop = saveZone.listZoneApparitionMostre[0];

            // The Magicien takes the second start position, as the other town characters do in
            // their zones.
            Monde.Ville.Magicien.SetPosition(saveZone.listPositionDepartJoueur[1]);

            // The portal point (810, 1130) is fixed here, so moving the portal means editing this
            // line rather than the save file.
            Monde.Ville.portal = new Portal(new Microsoft.Xna.Framework.Point(810, 1130));

            // Two 24 x 24 collision rectangles are added after the saved ones, at x = 817 and x =
            // 908 on row y = 1177. That is 91 units apart and 47 below the portal point's y, and
            // they are placed the same way on every load.
            Monde.Ville.map.listRectangleNonTraversableFixeMap.Add(new Microsoft.Xna.Framework.Rectangle(817, 1177, 24, 24));
            Monde.Ville.map.listRectangleNonTraversableFixeMap.Add(new Microsoft.Xna.Framework.Rectangle(908, 1177, 24, 24));

        }
    }
}
