/*
 * Forwards config bindings to the running plugin's config through Core.Instance, so Core must have
 * woken first; the three trailing options are not passed on.
 */
using BepInEx.Configuration;

namespace ValEx
{
    public static class API
    {
        public static class New
        {
            public static ConfigEntry<T> ConfigBind<T>(string section, string key, T value, string description, bool option1, bool option2, string option3)
            {
                return Core.Instance.Config.Bind(section, key, value, description);
            }
        }
    }
}
