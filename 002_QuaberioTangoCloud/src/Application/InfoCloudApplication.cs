/*
 * Builds a registry of cloud apps by reflection and answers lookups by enum id, int id or internal
 * name. The first lookup reads Applications, which scans the types of Assembly.GetCallingAssembly
 * once. It creates one instance of each type marked CloudAppAttribute and caches the list in a
 * static field. Later lookups return those same shared instances.
 */
using Quaberio.TangoCloud.Application.Apps;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Quaberio.TangoCloud.Application
{
    public static class InfoCloudApplication
    {
        private static List<CloudApplication> _applications;

        private static List<CloudApplication> Applications
        {
            get
            {
                return _applications ?? (_applications = GetApps());
            }
        }

        private static List<CloudApplication> GetApps()
        {
            var result = new List<CloudApplication>();
            foreach (var type in Assembly.GetCallingAssembly().GetTypes())
            {
                var attributes = Attribute.GetCustomAttributes(type);
                // Membership depends on the attribute and not the namespace, so marked types
                // outside Apps are included.
                if (attributes.FirstOrDefault(i => i is CloudAppAttribute) != null)
                {
                    var cloudApp = Activator.CreateInstance(type) as CloudApplication;
                    result.Add(cloudApp);
                }
            }
            return result;
        }

        public static CloudApplication GetApplication(int applicationId)
        {
            // The cast has no range check: 12 finds the Tablero app, while an unused value such as
            // 2 returns null.
            return GetApplication((CloudApplicationEnum)applicationId);
        }

        public static CloudApplication GetApplication(CloudApplicationEnum applicationId)
        {
            return Applications.FirstOrDefault(i => i.Id == applicationId);
        }

        public static CloudApplication GetApplication(string applicationName)
        {
            // The match is exact and case-sensitive, so tablero returns null.
            return Applications.FirstOrDefault(i => i.InternalName == applicationName);
        }

        public static string GetApplicationInternalName(CloudApplicationEnum applicationId)
        {
            var result = GetApplication(applicationId);
            return result.InternalName;
        }

        public static string GetApplicationPublicName(CloudApplicationEnum applicationId)
        {
            var result = GetApplication(applicationId);
            return result.PublicName;
        }
    }
}
