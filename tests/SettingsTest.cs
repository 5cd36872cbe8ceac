using System;
using System.Collections.Generic;
using System.Configuration;
using Xunit;
[assembly: CollectionBehavior(DisableTestParallelization = true)]
namespace precisestress
{
    /// <summary>
    /// Mono keeps user settings under the home folder: every setting is put back after each test.
    /// </summary>
    public abstract class SettingsTest : IDisposable
    {
        private readonly Dictionary<string, object> saved = new Dictionary<string, object>();

        protected SettingsTest()
        {
            foreach (SettingsProperty property in Properties.Settings.Default.Properties)
                saved[property.Name] = Properties.Settings.Default[property.Name];
        }

        public void Dispose()
        {
            foreach (KeyValuePair<string, object> pair in saved)
                Properties.Settings.Default[pair.Key] = pair.Value;
            Properties.Settings.Default.Save();
        }
    }
}
