/*
 * Keeps one application-wide GenSetting object in a static field created at type initialization;
 * the public field and the Settings property reach the same object, and assigning through either
 * replaces it for every caller.
 */
using Jalnetia.Localization;
using Jalnetia.Settings;
using System.Windows.Forms;

namespace Jalnetia.Utilities
{
    /// <summary>
    /// Uygulamadaki global nesneleri toplar.
    /// </summary>
    public class DGlobal
    {
        /// <summary>
        /// Uygulamadaki ana ayarları tutar
        /// </summary>
        public static GenSetting settings = new GenSetting();

        /// <summary>
        /// Uygulamadaki ana ayarlara erişim sağlar
        /// </summary>
        public static GenSetting Settings
        {
            get { return DGlobal.settings; }
            set { DGlobal.settings = value; }
        }

        public DGlobal()
        {
        }
    }
}
