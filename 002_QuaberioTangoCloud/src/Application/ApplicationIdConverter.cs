using System;

namespace Quaberio.TangoCloud.Application
{
    /// <summary>
    /// Convirte idApp
    /// </summary>
    [Obsolete("Hay que sincronizar idApp de tierra y nube, luego sacar esto")]
    public static class ApplicationIdConverter
    {
        /// <summary>
        /// Convierte idapp de nube a tierra
        /// </summary>
        public static int ConvertToIdTierra(int id)
        {
            // Only 1 in the cloud maps to 2 on premise; every other id passes through unchanged.
            if (id == 1)
            {
                return 2;
            }

            return id;
        }

        /// <summary>
        /// Convierte idapp de tierra a nube
        /// </summary>
        public static int ConvertToNube(int id)
        {
            // The inverse of ConvertToIdTierra: 2 becomes 1, so a round trip returns the same id,
            // for example 1 → 2 → 1.
            if (id == 2)
            {
                return 1;
            }

            return id;
        }

    }
}
