/*
 * Reads string and integer values from the running assembly's appSettings through one lazily
 * created shared instance. The first use of Instance opens the configuration file and caches its
 * appSettings section in static fields, which GetString and GetInt then read.
 */
namespace BomEasySettingWizard
{
    using System.Configuration;


    internal class AppConfig
    {
        static volatile AppConfig _instance = null;
        static object syncObject = new object();

        static Configuration _config = null;
        static AppSettingsSection _appSettingsSection = null;


        /// <summary>
        /// Private, so Instance is the only way to create an instance.
        /// </summary>
        AppConfig()
        {
            _config = ConfigurationManager.OpenExeConfiguration(this.GetType().Assembly.Location);
            _appSettingsSection = (AppSettingsSection)_config.GetSection("appSettings");
        }

        /// <summary>
        /// この静的プロパティでインスタンスを取得します
        /// </summary>
        public static AppConfig Instance
        {
            get
            {
                // 2重ロック
                if (_instance == null)
                {
                    lock (syncObject)
                    {
                        // Checked again inside the lock because another thread may have created
                        // the instance while this one waited.
                        if (_instance == null)
                        {
                            _instance = new AppConfig();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// A missing key and an empty value both give string.Empty, never null.
        /// </summary>
        public string GetString(string key)
        {
            KeyValueConfigurationElement info = _appSettingsSection.Settings[key];

            if (info != null)
            {
                string val = info.Value;

                if (!string.IsNullOrEmpty(val))
                {
                    return val;
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// A missing key becomes an empty string, so int.Parse throws FormatException for it too.
        /// </summary>
        public int GetInt(string key)
        {
            return int.Parse(GetString(key));
        }
    }
}
