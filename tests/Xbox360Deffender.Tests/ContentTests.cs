/*
 * Checks that every texture and sound the loaders name can be loaded under each combination of
 * language and trial mode. It calls every parameterless Load method of GestionnaireTexture through
 * reflection, and then GestionaireSound.LoadSound, on the game thread.
 */
using System.Reflection;
using Microsoft.Xna.Framework.GamerServices;
using Xunit;

namespace Xbox360Deffender.Tests
{
    public class ContentTests
    {
        [Fact]
        public void EveryAssetTheLoadersNameLoadsInBothLanguagesAndTrialModes()
        {
            GameHost.Run(() =>
            {
                // These are the game's current values, restored by the order of the loops below.
                bool french = Utils.isFrench, trial = Guide.trialMode;
                // The game's own values come last, so the textures in use are theirs again.
                foreach (bool fr in new[] { !french, french })
                    foreach (bool tr in new[] { !trial, trial })
                    {
                        Utils.isFrench = fr;
                        Guide.trialMode = tr;
                        // Public and non-public static methods alike. A loader that throws fails
                        // the test through Run, which is the only failure path, since nothing is
                        // asserted.
                        foreach (MethodInfo load in typeof(GestionnaireTexture).GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                            if (load.Name.StartsWith("Load") && load.GetParameters().Length == 0)
                                load.Invoke(null, null);
                        GestionaireSound.LoadSound();
                    }
            });
        }
    }
}
