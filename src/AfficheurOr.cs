using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Xbox360Deffender
{
	/// <summary>
	/// cette classe animera l'or perdu pour le joueur
	/// </summary>
	public class AfficheurOr
	{
		/// <summary>
		/// These objects are meant to be reused. InUse false marks one as free for another Load.
		/// </summary>
		public string valeur;
		public TimeSpan tempDebut;
		public Vector2 position;
		bool inUse;

		public bool InUse
		{
			get { return this.inUse; }
			set { this.inUse = value; }
		}
        
		public void Load(string _valeur, TimeSpan _tempDebut, Vector2 _position)
		{
			this.valeur = _valeur;
			this.tempDebut = _tempDebut;
			this.position = _position;
			this.inUse = true;
		}

		public void Update(GameTime gameTime)
		{
			// The pop-up lives 1 s of game time. It still moves on the frame it is released.
			if(this.tempDebut + TimeSpan.FromSeconds(1) <= gameTime.TotalGameTime)
			{
				// on supprime la message
				this.Dispose();
			}

			// on applique le mouvement au texte
			this.position.X -= 0.5f;
			this.position.Y -= 0.2f;
		}

		private void Dispose()
		{
			this.inUse = false;
		}
    }
}
