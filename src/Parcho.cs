/*
 * Manages a placeable obstacle of four types that differ in size, sheet row, blocking box, life
 * and destruction length. After Load it sits in Placement, where Update makes its bounds follow
 * the public position. FixerParcho then registers it with one of four crystal zones: it joins that
 * zone's active list, its blocking box joins the map's fixed non-traversable rectangles, and its
 * state becomes AuSol. Damage goes through the Vie setter, which switches to Detruit at zero or
 * below. Update then plays the destruction frames and finally undoes the zone registration and
 * hands the object back to the shared pool.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Xbox360Deffender
{
    public class Parcho
    {
        public TypeParcho type;
        public EtatParcho etat;
        private int indexX;
        private int maxX;
        private bool terminer;
        private float ettageAffichage;
        private int vie;
        private int vieMax;
        public Vector2 position;
        private NomZone nomZoneEmplacement;
        public Rectangle rectangle;
        private Rectangle rectangleAffichage;
        private Rectangle sourceRectangle;
        public Rectangle rectangleDegat;
        private Point positionRectangleDegat;
        private Point p;
        private Vector2 vectorTest;

        /// <summary>
        /// Only writes through this property run TestVie and so can trigger destruction; Load sets
        /// the field directly.
        /// </summary>
        public int Vie
        {
            get { return vie; }
            set
            {
                vie = value;
                TestVie();
            }
        }

        //système d'animation
        public float framePerSecond = 20;
        private float frameRate = 0.0f;
        private float frameTimer = 0.0f;

        //pour le fideling d'un parcho
        public Color teinte = Color.White;

        public Parcho()
        {
            rectangleAffichage = new Rectangle();
            sourceRectangle = new Rectangle();
            rectangle = new Rectangle();
        }

        /// <summary>
        /// Resets an instance for reuse: frame 0, depth 0, terminer cleared and life set to the
        /// type's full value, ending in Placement. Positions are not copied into the rectangles
        /// here; the Placement branch of Update does that on the next call.
        /// </summary>
        public void Load(TypeParcho _type, Vector2 _position, int niveau)
        {
            position = _position;
            type = _type;
            indexX = 0;
            terminer = false;
            ettageAffichage = 0;

            // The cases set the bounding size, the row on the sheet (sourceRectangle.Y), the
            // offset and size of the blocking box inside the sprite, maxX as the last destruction
            // frame, and life that grows with niveau.
            switch (type)
            {
                case TypeParcho.Cactus:
                    rectangle.Width = 96;
                    rectangle.Height = 96;
                    rectangleAffichage.Width = 96;
                    rectangleAffichage.Height = 96;
                    sourceRectangle.Y = 224;
                    sourceRectangle.Width = 96;
                    sourceRectangle.Height = 96;

                    // The blocking box sits 20 right and 26 down inside the 96x96 sprite and
                    // measures 56x48. Update adds this offset to the position.
                    positionRectangleDegat.X = 20;
                    positionRectangleDegat.Y = 26;
                    rectangleDegat.Width = 56;
                    rectangleDegat.Height = 48;

                    vieMax = 200 + 50 * niveau;
                    maxX = 11;
                    break;

                case TypeParcho.Colonne:
                    rectangle.Width = 128;
                    rectangle.Height = 128;
                    rectangleAffichage.Width = 128;
                    rectangleAffichage.Height = 128;
                    sourceRectangle.Y = 0;
                    sourceRectangle.Width = 128;
                    sourceRectangle.Height = 128;

                    positionRectangleDegat.X = 43;
                    positionRectangleDegat.Y = 58;
                    rectangleDegat.Width = 43;
                    rectangleDegat.Height = 44;

                    // Example: a Colonne at niveau 2 gets 1200 + 400 = 1600 life and switches to
                    // its damaged frame once life drops below 800.
                    vieMax = 1200 + 200 * niveau;
                    maxX = 16;
                    break;
                case TypeParcho.Tronc:
                    rectangle.Width = 96;
                    rectangle.Height = 96;
                    rectangleAffichage.Width = 96;
                    rectangleAffichage.Height = 96;
                    sourceRectangle.Y = 320;
                    sourceRectangle.Width = 96;
                    sourceRectangle.Height = 96;

                    positionRectangleDegat.X = 26;
                    positionRectangleDegat.Y = 44;
                    rectangleDegat.Width = 44;
                    rectangleDegat.Height = 40;

                    vieMax = 400 + 100 * niveau;
                    maxX = 11;
                    break;

                case TypeParcho.Baril:
                    rectangle.Width = 96;
                    rectangle.Height = 96;
                    rectangleAffichage.Width = 96;
                    rectangleAffichage.Height = 96;
                    sourceRectangle.Y = 128;
                    sourceRectangle.Width = 96;
                    sourceRectangle.Height = 96;

                    positionRectangleDegat.X = 24;
                    positionRectangleDegat.Y = 40;
                    rectangleDegat.Width = 52;
                    rectangleDegat.Height = 37;

                    vieMax = 800 + 150 * niveau;
                    maxX = 11;
                    break;
            }

            vie = vieMax;
            etat = EtatParcho.Placement;
        }


        public void Update(GameTime gameTime)
        {
            switch(etat)
            {
                case EtatParcho.AuSol:
                    //changer l,image si cassée a moitiée
                    if(vie < vieMax / 2)
                    {
                        // Only frame 1 moves on to frame 2, so the damaged image is chosen once
                        // and later destruction frames are left alone. Half uses integer division:
                        // a vieMax of 250 switches below 125.
                        if(indexX == 1)
                        {
                            indexX++;
                        }
                    }
                    break;

                case EtatParcho.DansInventaire: //ne fait rien, est dans l'inventaire
                    break;

                // While being placed, the bounds and blocking box follow position on every update.
                // After FixerParcho this stops, which keeps rectangleDegat equal to the copy
                // stored in the map list.
                case EtatParcho.Placement:
                    rectangle.X = (int)position.X;
                    rectangle.Y = (int)position.Y;
                    rectangleDegat.X = (int)position.X + positionRectangleDegat.X;
                    rectangleDegat.Y = (int)position.Y + positionRectangleDegat.Y;
                    break;


                case EtatParcho.Detruit:
                    #region animation

                    // 20 frames per second gives a 50 ms step between destruction frames.
                    frameRate = 1000.0f / framePerSecond;
                    frameTimer += gameTime.ElapsedGameTime.Milliseconds;

                    // terminer stops further steps once the last frame has passed, so the removal
                    // below runs only once.
                    if (!terminer)
                    {
                        if (frameTimer > frameRate)
                        {
                            indexX++;
                            // Passing maxX ends the animation: a Cactus with maxX 11 finishes when
                            // the index reaches 12. Rectangle is a value type, so Remove finds the
                            // map entry by equal X, Y, width and height, which relies on
                            // rectangleDegat being unchanged since FixerParcho. The object then
                            // leaves the zone's active list and goes back to the pool.
                            if (indexX > maxX)
                            {
                                terminer = true;
                                //supprimer le parcho de la zone
                                switch (nomZoneEmplacement)
                                {
                                    case NomZone.CrystalZone1: //si le parcho est sur une zone
                                        Monde.CrystalZone1.map.listRectangleNonTraversableFixeMap.Remove(rectangleDegat);
                                        Monde.CrystalZone1.listParchoActif.Remove(this);
                                        Monde.objectPool.ReturnParcho(this);
                                        break;
                                    case NomZone.CrystalZone2:
                                        Monde.CrystalZone2.map.listRectangleNonTraversableFixeMap.Remove(rectangleDegat);
                                        Monde.CrystalZone2.listParchoActif.Remove(this);
                                        Monde.objectPool.ReturnParcho(this);
                                        break;
                                    case NomZone.CrystalZone3:
                                        Monde.CrystalZone3.map.listRectangleNonTraversableFixeMap.Remove(rectangleDegat);
                                        Monde.CrystalZone3.listParchoActif.Remove(this);
                                        Monde.objectPool.ReturnParcho(this);
                                        break;
                                    case NomZone.CrystalZone4:
                                        Monde.CrystalZone4.map.listRectangleNonTraversableFixeMap.Remove(rectangleDegat);
                                        Monde.CrystalZone4.listParchoActif.Remove(this);
                                        Monde.objectPool.ReturnParcho(this);
                                        break;
                                }
                            }
                            frameTimer = 0.0f; //reset le frameTimer
                        } //si frameTimer >= frameRate
                    } //si l'animation est en cours
                    #endregion
                    break;
            }
        }

        private void TestVie()
        {
            // Zero or negative life only switches the state; removal from the zone waits until the
            // destruction animation ends in Update.
            if (vie <= 0)
                etat = EtatParcho.Detruit;
        }

        public void FixerParcho(NomZone _zone)
        {
            // Frame 1 is the placed, intact image, and the half-life check in Update looks for it.
            indexX = 1;

            // Depth is taken 64 pixels below the top: with rectangle.Y = 100 it is 0.9999 - 164 *
            // 0.0001 = 0.9835.
            ettageAffichage = 0.9999f - ((rectangle.Y + 64) * 0.0001f);
            nomZoneEmplacement = _zone;

            //la zone du parcho prend en compte le rectangle
            switch (_zone)
            {
                // A copy of rectangleDegat goes into the map list, since Rectangle is a struct.
                // For a zone outside these four cases nothing is registered, but the state still
                // becomes AuSol.
                case NomZone.CrystalZone1: //si le parcho est sur une zone
                    Monde.CrystalZone1.listParchoActif.Add(this);
                    Monde.CrystalZone1.map.listRectangleNonTraversableFixeMap.Add(this.rectangleDegat);
                    break;
                case NomZone.CrystalZone2:
                    Monde.CrystalZone2.listParchoActif.Add(this);
                    Monde.CrystalZone2.map.listRectangleNonTraversableFixeMap.Add(this.rectangleDegat);
                    break;
                case NomZone.CrystalZone3:
                    Monde.CrystalZone3.listParchoActif.Add(this);
                    Monde.CrystalZone3.map.listRectangleNonTraversableFixeMap.Add(this.rectangleDegat);
                    break;
                case NomZone.CrystalZone4:
                    Monde.CrystalZone4.listParchoActif.Add(this);
                    Monde.CrystalZone4.map.listRectangleNonTraversableFixeMap.Add(this.rectangleDegat);
                    break;
            }

            etat = EtatParcho.AuSol;
        }



        public void Draw(SpriteBatch spriteBatch, Point _positionCamera, float scale)
        {

            // Drawn from rectangle, which only moves during Placement, scaled and then shifted by
            // the camera. The sheet column is indexX times the type's sprite width, on the row
            // chosen in Load.
            vectorTest.X =  (rectangle.X * scale) - _positionCamera.X;
            vectorTest.Y = (rectangle.Y * scale) - _positionCamera.Y;

            //effectue l'animation suivant l'index de l'image
            sourceRectangle.X = indexX * sourceRectangle.Width; //la séparation entre les sprites sur la sheet
            //dessine la current selon le effect sélectionné
            spriteBatch.Draw(GestionnaireTexture.SheetParcho, vectorTest,
                                    sourceRectangle, teinte, 0.0f, Vector2.Zero, scale, SpriteEffects.None, ettageAffichage);

        }
    }
}
