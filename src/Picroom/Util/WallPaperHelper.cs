/*
 * Sets the desktop wallpaper through the Win32 SystemParametersInfo call.
 */
using System.Runtime.InteropServices;

namespace Picroom.Util {
    /// <summary>
    /// 设置桌面壁纸
    /// </summary>
    public static class WallPaperHelper {
        private const int SPI_SETDESKWALLPAPER = 20;
        private const int SPIF_UPDATEINIFILE = 0x01;
        private const int SPIF_SENDWININICHANGE = 0x02;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int SystemParametersInfo(int uAction, int uParam, string lpvParam, int fuWinIni);

        public static void SetWallpaper(string path) {
            // The two flags save the setting to the user profile and broadcast the change so that
            // other windows update; the return value is ignored.
            SystemParametersInfo(SPI_SETDESKWALLPAPER, 0, path, SPIF_UPDATEINIFILE | SPIF_SENDWININICHANGE);
        }
    }
}
