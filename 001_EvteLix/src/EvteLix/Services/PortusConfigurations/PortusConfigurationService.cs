/*
 * Stores configurations per configuration id and user, upserting server copies and reading back
 * the one for a user, for example its toolbar colour.
 */
using EvteLix.Contexts;
using EvteLix.Model;
using System.Collections.Generic;
using System.Linq;

namespace EvteLix.Services.PortusConfigurations
{
    public class PortusConfigurationService : PortusAndroidContext
    {
        /// <summary>
        /// Upserts keyed on ConfigurationId and userId; a null config changes nothing and returns
        /// null. Example: a stored row for id 2 and user 5 is overwritten by an incoming id 2 for
        /// user 5 and keeps its local Id, while an incoming id 2 for user 6 is inserted as a new
        /// row.
        /// </summary>
        public PortusConfiguration SyncConfiguration(PortusConfiguration config, int userId)
        {
            lock (databaseLock)
            {
                List<PortusConfiguration> configurations = Context.Table<PortusConfiguration>().ToList();
                if (config != null)
                {
                    if (!configurations.Exists(c => c.ConfigurationId == config.ConfigurationId && c.UserId == userId))
                    {
                        config.UserId = userId;
                        Insert(config);
                        return config;
                    }

                    PortusConfiguration localConfiguration =
                        configurations.FirstOrDefault(
                            m => m.ConfigurationId == config.ConfigurationId && m.UserId == userId);

                    int id = localConfiguration.Id;
                    localConfiguration = config;
                    localConfiguration.Id = id;
                    localConfiguration.UserId = userId;
                    Update(localConfiguration);

                    return localConfiguration;
                }
            }

            return null;
        }

        public PortusConfiguration GetConfigurationByUserId(int userId)
        {
            lock (databaseLock)
            {
                return Context.Table<PortusConfiguration>().FirstOrDefault(c => c.UserId == userId);
            }
        }

        public string GetToolbarColor(int userId)
        {
            var configuration = GetConfigurationByUserId(userId);
            if (configuration != null)
            {
                return configuration.Color;
            }

            // A user with no stored configuration gets an empty string rather than null.
            return string.Empty;
        }
    }
}
