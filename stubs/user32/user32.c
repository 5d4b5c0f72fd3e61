/*
 * Stand-in for the Windows desktop (user32's SystemParametersInfo), which this machine lacks.
 * Mono loads it as libuser32.so for WallPaperHelper's DllImport("user32.dll"). Asked to set the
 * desktop wallpaper (SPI_SETDESKWALLPAPER), it records the picture's path, one line, in the file
 * named by $PICROOM_WALLPAPER_RECORD, or else in $HOME/.picroom-wallpaper. Nothing is shown.
 */
#include <stdio.h>
#include <stdlib.h>

#define SPI_SETDESKWALLPAPER 0x0014

int SystemParametersInfo(unsigned int action, unsigned int param, const char *value, unsigned int winIni)
{
	char path[4096];
	const char *record = getenv("PICROOM_WALLPAPER_RECORD");
	FILE *f;
	if (action != SPI_SETDESKWALLPAPER || value == NULL)
		return 0;
	if (record == NULL) {
		snprintf(path, sizeof path, "%s/.picroom-wallpaper", getenv("HOME") ? getenv("HOME") : ".");
		record = path;
	}
	f = fopen(record, "w");
	if (f == NULL)
		return 0;
	fprintf(f, "%s\n", value);
	fclose(f);
	return 1;
}
