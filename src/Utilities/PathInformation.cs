using Jalnetia.Localization;
using System;
using System.Windows.Forms;

namespace Jalnetia.Utilities
{
    /// <summary>
    /// Uygulamadaki farklı dosyaların dosya bilgilerini tutar.
    /// </summary>
    public static class PathInformation
    {
        /// <summary>
        /// Uygulamanın ait olduğu dilin alındığı dizin
        /// </summary>
        public static readonly string LanguagePath = String.Format("{0}\\{1}", Application.StartupPath, SLocale.Cinfo);
        /// <summary>
        /// Cihaz dosyalarının bulunduğu dizin
        /// </summary>
        public static readonly string DeviceDataFilePath = String.Format("{0}\\ordvc\\", LanguagePath);
        /// <summary>
        /// Kayıt dosyalarının bulunduğu dizin
        /// </summary>
        public static readonly string LoggingPath = String.Format("{0}\\dlog\\", Application.StartupPath);
        /// <summary>
        /// Ana ayarların dosya isminin alındığı dosyanın yolu
        /// </summary>
        public static readonly string GeneralSettingsPath = String.Format("{0}\\settings\\gen.odt", Application.StartupPath);
        /// <summary>
        /// Rapor sunum ayarlarının dosya isminin alındığı dosyanın yolu
        /// </summary>
        public static readonly string ReportFormatSettingsPath = String.Format("{0}\\settings\\orform.odt", Application.StartupPath);
        /// <summary>
        /// İşlem sunum ayarlarının dosya isminin alındığı dosyanın yolu
        /// </summary>
        public static readonly string ProcessSettingsPath = String.Format("{0}\\settings\\opform.odt", Application.StartupPath);
        /// <summary>
        /// Grafik sunum ayarlarının dosya isminin alındığı dosyanın yolu
        /// </summary>
        public static readonly string GraphFormatSettingsPath = String.Format("{0}\\settings\\ogform.odt", Application.StartupPath);
        /// <summary>
        /// Kayıtlı cihaz listesinin dosya isminin alındığı dosyanın yolu
        /// </summary>
        public static readonly string RegisteredDevicesTablePath = String.Format("{0}\\settings\\dtable.odt", Application.StartupPath); 
        /// <summary>
        /// Yardım dosyasının yolu
        /// </summary>
        public static readonly string HelpFilePath = String.Format("{0}\\help\\Jalnetia08.pdf", LanguagePath);
        /// <summary>
        /// Medya dosyalarının bulunduğu dizin
        /// </summary>
        public static readonly string MediaFilePath = String.Format("{0}\\media\\", LanguagePath);
        /// <summary>
        /// Rapor dosyası uzantısı
        /// </summary>
        public static readonly string ReportFileExtension = "*.orf";
    }
}
