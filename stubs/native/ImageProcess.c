/* Stand-in for ImageProcess.dll (the camera LED judge of FuncTestTools), on 24-bit BMP pictures such as the
 * stand-in camera takes (stubs/DeviceStub --camera). A pixel is lit when its brightest channel is above 128.
 *   test_SampleImageProcessdialog(file) / ...Manual(file): learns the LED spots of a sample picture (all LEDs on):
 *       column runs of lit pixels, each with its bounding box; writes them to SampleImageProject.txt in the current
 *       folder, one "x0 y0 x1 y1" a line (no dialog: the spots found are shown on stdout).
 *   testSampleImageProjectInfo(file, thresh, debug): every learned spot must be brighter than the rest of the
 *       picture by more than thresh (0..255; the program's ColorDiffThreshold). No project file: false.
 *   testAllLedOnEx(file, "c,c,...", frac, debug, vertical): the picture is cut into as many equal cells as codes,
 *       side by side (one above the other when vertical); a cell is on when more than frac of its pixels are lit;
 *       code 0 = off, 1 = on, 2 = on and green. True when every cell matches its code.
 * Built by stubs/env.sh into stubs/run/libImageProcess.so. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define PROJECT "SampleImageProject.txt"
typedef struct { int w, h; unsigned char *px; } Image;   /* px: rows top down, B G R */

static int load(const char *file, Image *im)
{
    unsigned char hd[54];
    FILE *f = fopen(file, "rb");
    if (!f) return 0;
    if (fread(hd, 1, 54, f) != 54 || hd[0] != 'B' || hd[1] != 'M' || hd[28] != 24) { fclose(f); return 0; }
    int off = hd[10] | hd[11] << 8 | hd[12] << 16 | hd[13] << 24;
    int w = hd[18] | hd[19] << 8 | hd[20] << 16 | hd[21] << 24;
    int h = hd[22] | hd[23] << 8 | hd[24] << 16 | hd[25] << 24;
    int down = h > 0, stride = (w * 3 + 3) & ~3;
    if (h < 0) h = -h;
    im->w = w; im->h = h; im->px = malloc((size_t)w * h * 3);
    for (int r = 0; r < h; r++) {
        fseek(f, off + (long)stride * r, SEEK_SET);
        if (fread(im->px + (size_t)(down ? h - 1 - r : r) * w * 3, 1, (size_t)w * 3, f) != (size_t)w * 3) {
            free(im->px); fclose(f); return 0;
        }
    }
    fclose(f);
    return 1;
}

static int bright(Image *im, int x, int y)
{
    unsigned char *p = im->px + ((size_t)y * im->w + x) * 3;
    int m = p[0] > p[1] ? p[0] : p[1];
    return m > p[2] ? m : p[2];
}

static void sample(const char *file)
{
    Image im;
    if (!load(file, &im)) { printf("ImageProcess: cannot read %s\n", file); return; }
    FILE *out = fopen(PROJECT, "w");
    int x0 = -1, y0 = im.h, y1 = -1, n = 0;
    for (int x = 0; x <= im.w; x++) {
        int any = 0;
        for (int y = 0; x < im.w && y < im.h; y++)
            if (bright(&im, x, y) > 128) { any = 1; if (y < y0) y0 = y; if (y > y1) y1 = y; }
        if (any && x0 < 0) x0 = x;
        if (!any && x0 >= 0) {
            fprintf(out, "%d %d %d %d\n", x0, y0, x - 1, y1);
            printf("ImageProcess: LED %d at %d,%d-%d,%d\n", ++n, x0, y0, x - 1, y1);
            x0 = -1; y0 = im.h; y1 = -1;
        }
    }
    fclose(out);
    printf("ImageProcess: %d LEDs learned from %s into %s\n", n, file, PROJECT);
    free(im.px);
}

void test_SampleImageProcessdialog(const char *file) { sample(file); }
void test_SampleImageProcessdialogManual(const char *file) { sample(file); }

int testSampleImageProjectInfo(const char *file, int thresh, int debug)
{
    Image im;
    int box[64][4], n = 0, ok = 1;
    FILE *f = fopen(PROJECT, "r");
    if (!f) { if (debug) printf("ImageProcess: no %s\n", PROJECT); return 0; }
    while (n < 64 && fscanf(f, "%d %d %d %d", &box[n][0], &box[n][1], &box[n][2], &box[n][3]) == 4) n++;
    fclose(f);
    if (n == 0 || !load(file, &im)) return 0;
    double rest = 0; long restn = 0;
    for (int y = 0; y < im.h; y++)
        for (int x = 0; x < im.w; x++) {
            int in = 0;
            for (int i = 0; i < n; i++)
                if (x >= box[i][0] && x <= box[i][2] && y >= box[i][1] && y <= box[i][3]) in = 1;
            if (!in) { rest += bright(&im, x, y); restn++; }
        }
    rest = restn ? rest / restn : 0;
    for (int i = 0; i < n; i++) {
        double sum = 0; long cnt = 0;
        for (int y = box[i][1]; y <= box[i][3] && y < im.h; y++)
            for (int x = box[i][0]; x <= box[i][2] && x < im.w; x++) { sum += bright(&im, x, y); cnt++; }
        double diff = (cnt ? sum / cnt : 0) - rest;
        if (debug) printf("ImageProcess: LED %d brightness difference %.1f (threshold %d)\n", i + 1, diff, thresh);
        if (diff <= thresh) ok = 0;
    }
    free(im.px);
    return ok;
}

int testAllLedOnEx(const char *file, const char *type, double frac, int debug, int vertical)
{
    Image im;
    int codes[64], n = 0, ok = 1;
    for (const char *p = type; p && *p && n < 64; p = strchr(p, ',') ? strchr(p, ',') + 1 : NULL) codes[n++] = atoi(p);
    if (n == 0 || !load(file, &im)) return 0;
    for (int i = 0; i < n; i++) {
        int a = (vertical ? im.h : im.w) * i / n, b = (vertical ? im.h : im.w) * (i + 1) / n;
        long lit = 0, all = 0, green = 0;
        for (int u = a; u < b; u++)
            for (int v = 0; v < (vertical ? im.w : im.h); v++) {
                int x = vertical ? v : u, y = vertical ? u : v;
                unsigned char *p = im.px + ((size_t)y * im.w + x) * 3;
                all++;
                if (bright(&im, x, y) > 128) { lit++; if (p[1] > p[0] + 40 && p[1] > p[2] + 40) green++; }
            }
        int on = all && (double)lit / all > frac, isgreen = lit && green * 2 > lit;
        int state = on ? (isgreen ? 2 : 1) : 0;
        if (debug) printf("ImageProcess: cell %d lit %ld/%ld%s, wanted %d\n", i + 1, lit, all, isgreen ? " green" : "", codes[i]);
        if (codes[i] == 0 ? on : codes[i] == 2 ? state != 2 : !on) ok = 0;
    }
    free(im.px);
    return ok;
}
