/*
 * STAND-IN for the USB camera and its native SDK (ICubeSDK.dll). No camera is driven: only the
 * calls that CamiCube makes are here. Start runs a thread that hands the callback 1280 x 1024 x 3
 * frames of a moving test pattern about ten times a second; SaveToFile writes the last frame as a
 * 24-bit BMP. The Dralenix build compiles it with gcc to libICubeSDK.so, which Mono loads for
 * ICubeSDK.dll.
 */
#include <pthread.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>

#define WIDTH 1280
#define HEIGHT 1024
#define FRAME_SIZE (WIDTH * HEIGHT * 3)

typedef int (*frame_callback)(unsigned char *buf, int size, int context);

static unsigned char frame[FRAME_SIZE];
static frame_callback callback;
static int callback_context;
static volatile int running;
static int frame_no;
static pthread_t worker;
static pthread_mutex_t frame_lock = PTHREAD_MUTEX_INITIALIZER;

int ICubeSDK_Init(void) { return 0; }
int ICubeSDK_Open(int cam) { return 0; }
int ICubeSDK_Close(int cam) { return 0; }
int ICubeSDK_SetMode(int cam, int mode) { return 0; }

int ICubeSDK_SetCallback(int cam, int mode, frame_callback cb, int context)
{
    callback = cb;
    callback_context = context;
    return 0;
}

/* The caller's buffer holds 16 characters with the terminating zero. */
int ICubeSDK_GetName(int cam, char *name)
{
    strcpy(name, "ICube stand-in");
    return 0;
}

/* Diagonal stripes that move with n, and a white square that crosses the picture. */
static void draw(int n)
{
    int x, y;
    int sx = (n * 16) % WIDTH, sy = HEIGHT / 3;
    for (y = 0; y < HEIGHT; y++) {
        unsigned char *p = frame + y * WIDTH * 3;
        for (x = 0; x < WIDTH; x++, p += 3) {
            int stripe = ((x + y + n * 8) / 64) & 1;
            int in_square = x >= sx && x < sx + 128 && y >= sy && y < sy + 128;
            p[0] = in_square ? 255 : stripe ? 200 : 60;          /* blue */
            p[1] = in_square ? 255 : (unsigned char)(y * 255 / HEIGHT); /* green */
            p[2] = in_square ? 255 : stripe ? 40 : 180;          /* red */
        }
    }
}

static void *run(void *arg)
{
    while (running) {
        pthread_mutex_lock(&frame_lock);
        draw(frame_no++);
        pthread_mutex_unlock(&frame_lock);
        if (callback)
            callback(frame, FRAME_SIZE, callback_context);
        usleep(100000);
    }
    return NULL;
}

int ICubeSDK_Start(int cam, void *img_handle, int preview, int use_callback)
{
    if (running)
        return -4; /* IC_ALREADY_DONE */
    running = 1;
    pthread_create(&worker, NULL, run, NULL);
    return 0;
}

int ICubeSDK_Stop(int cam)
{
    if (running) {
        running = 0;
        pthread_join(worker, NULL);
    }
    return 0;
}

static void put32(unsigned char *b, unsigned int v)
{
    b[0] = v; b[1] = v >> 8; b[2] = v >> 16; b[3] = v >> 24;
}

/* The last frame as a bottom-up 24-bit BMP; 1 (IC_ERROR) when the file cannot be written. */
int ICubeSDK_SaveToFile(int cam, const char *path)
{
    unsigned char header[54] = { 'B', 'M' };
    int y;
    FILE *f = fopen(path, "wb");
    if (!f)
        return 1;
    put32(header + 2, sizeof header + FRAME_SIZE);
    put32(header + 10, sizeof header);
    put32(header + 14, 40);
    put32(header + 18, WIDTH);
    put32(header + 22, HEIGHT);
    header[26] = 1;
    header[28] = 24;
    put32(header + 34, FRAME_SIZE);
    fwrite(header, 1, sizeof header, f);
    pthread_mutex_lock(&frame_lock);
    for (y = HEIGHT - 1; y >= 0; y--)
        fwrite(frame + y * WIDTH * 3, 1, WIDTH * 3, f);
    pthread_mutex_unlock(&frame_lock);
    fclose(f);
    return 0;
}
