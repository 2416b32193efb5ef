/*
 * Stand-in for the USB3106 card with its driver USB3106.DLL, and for the calls that the program
 * imports from msvcrt.dll and Kernel32.dll, none of which exist on Linux. It is not the real
 * driver: it holds only the members that the program calls and makes samples from settings.
 *   USB3106_CARDS     how many cards are plugged in (default 1)
 *   USB3106_AI_VOLTS  the voltages on input lines 0, 1, 2, ... comma-separated; an unlisted line reads 0 V
 * The program's build makes it into USB3106.DLL, with msvcrt.dll and Kernel32.dll linked to it.
 */
#include <errno.h>
#include <poll.h>
#include <pthread.h>
#include <stdlib.h>
#include <string.h>
#include <termios.h>
#include <time.h>
#include <unistd.h>

#define INVALID_HANDLE_VALUE ((void *)-1)
#define WAIT_OBJECT_0 0
#define WAIT_TIMEOUT 0x102
#define MAX_CHANNELS 16
#define MAX_RATE 250000.0 /* the stand-in's highest sample rate, in samples a second a channel */

typedef struct { unsigned nChannel, nSampleGain, nRefGround, nReserved[3]; } AI_CH_PARAM;

typedef struct /* the driver's native layout of USB3106_AI_PARAM */
{
    unsigned nSampChanCount;
    AI_CH_PARAM CHParam[MAX_CHANNELS];
    unsigned nSampleSignal, nSampleRange, nReserved0, nSampleMode, nSampsPerChan;
    double fSampleRate;
    unsigned nClockSource, bClockOutput, nReserved1, nReserved2;
    unsigned bDTriggerEn, nDTriggerDir, bATriggerEn, nATriggerDir, nATrigChannel;
    float fTriggerLevel;
    unsigned nTriggerSens, nDelaySamps, nReserved3[6];
} AI_PARAM;

typedef struct /* the driver's native layout of USB3106_AI_VOLT_RANGE_INFO */
{
    unsigned nSampleRange, nReserved0;
    double fMaxVolt, fMinVolt, fAmplitude, fHalfOfAmp, fCodeWidth, fOffsetVolt, fOffsetCode;
    char strDesc[16];
    unsigned nPolarity, nCodeCount;
    int nMaxCode, nMinCode;
    unsigned nReserved[4];
} AI_VOLT_RANGE_INFO;

typedef struct { pthread_mutex_t lock; pthread_cond_t changed; int manual, set; } EVENT;

typedef struct
{
    int inited;
    _Atomic int running;
    AI_PARAM param;
    EVENT *event;
    double t0;                 /* when the soft trigger came, 0 before it */
    unsigned long long taken;  /* samples a channel already read */
    pthread_t pacer;
    int pacing;
} DEVICE;

static double Now(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec + t.tv_nsec / 1e9;
}

static void Sleep(double seconds)
{
    struct timespec t = { (time_t)seconds, (long)((seconds - (time_t)seconds) * 1e9) };
    nanosleep(&t, NULL);
}

static void SetEvent(EVENT *e)
{
    pthread_mutex_lock(&e->lock);
    e->set = 1;
    pthread_cond_broadcast(&e->changed);
    pthread_mutex_unlock(&e->lock);
}

void *CreateEvent(const char *attributes, int manualReset, int initialState, const char *name)
{
    EVENT *e = calloc(1, sizeof *e);
    pthread_mutex_init(&e->lock, NULL);
    pthread_condattr_t a;
    pthread_condattr_init(&a);
    pthread_condattr_setclock(&a, CLOCK_MONOTONIC);
    pthread_cond_init(&e->changed, &a);
    e->manual = manualReset;
    e->set = initialState;
    return e;
}

int WaitForSingleObject(void *handle, int milliseconds)
{
    EVENT *e = handle;
    struct timespec due;
    clock_gettime(CLOCK_MONOTONIC, &due);
    due.tv_sec += milliseconds / 1000;
    due.tv_nsec += (milliseconds % 1000) * 1000000L;
    if (due.tv_nsec >= 1000000000L) { due.tv_sec++; due.tv_nsec -= 1000000000L; }
    int result = WAIT_OBJECT_0;
    pthread_mutex_lock(&e->lock);
    while (!e->set)
        if (pthread_cond_timedwait(&e->changed, &e->lock, &due) == ETIMEDOUT && !e->set) { result = WAIT_TIMEOUT; break; }
    if (result == WAIT_OBJECT_0 && !e->manual)
        e->set = 0;
    pthread_mutex_unlock(&e->lock);
    return result;
}

/* A terminal gives each key at once and without echo, as the Windows console does. */
static struct termios saved;
static void RestoreTerminal(void) { tcsetattr(0, TCSANOW, &saved); }
static void KeysAtOnce(void)
{
    static int done;
    if (done++ || !isatty(0) || tcgetattr(0, &saved) != 0)
        return;
    struct termios raw = saved;
    raw.c_lflag &= ~(ICANON | ECHO);
    tcsetattr(0, TCSANOW, &raw);
    atexit(RestoreTerminal);
}

int _kbhit(void)
{
    KeysAtOnce();
    struct pollfd p = { 0, POLLIN, 0 };
    return poll(&p, 1, 0) > 0;
}

int _getch(void)
{
    KeysAtOnce();
    unsigned char c;
    return read(0, &c, 1) == 1 ? c : -1;
}

void *USB3106_DEV_Create(unsigned nDeviceIdx, int bUsePhysIdx)
{
    const char *cards = getenv("USB3106_CARDS");
    if (nDeviceIdx >= (unsigned)(cards ? atoi(cards) : 1))
        return INVALID_HANDLE_VALUE;
    return calloc(1, sizeof(DEVICE));
}

int USB3106_AI_GetVoltRangeInfo(void *hDevice, unsigned nChannel, unsigned nSampleRange, AI_VOLT_RANGE_INFO *p)
{
    static const double maxVolt[] = { 10, 5, 2.5, 10 }, minVolt[] = { -10, -5, -2.5, 0 };
    static const char *desc[] = { "-10V~+10V", "-5V~+5V", "-2.5V~+2.5V", "0V~+10V" };
    if (nSampleRange > 3)
        return 0;
    int unipolar = minVolt[nSampleRange] == 0;
    memset(p, 0, sizeof *p);
    p->nSampleRange = nSampleRange;
    p->fMaxVolt = maxVolt[nSampleRange];
    p->fMinVolt = minVolt[nSampleRange];
    p->fAmplitude = p->fMaxVolt - p->fMinVolt;
    p->fHalfOfAmp = p->fAmplitude / 2;
    p->fCodeWidth = p->fAmplitude / 65536;
    strcpy(p->strDesc, desc[nSampleRange]);
    p->nPolarity = unipolar;
    p->nCodeCount = 65536;
    p->nMaxCode = unipolar ? 65535 : 32767;
    p->nMinCode = unipolar ? 0 : -32768;
    return 1;
}

int USB3106_AI_InitTask(void *hDevice, AI_PARAM *p, void *pSampEvent)
{
    DEVICE *d = hDevice;
    if (p->nSampChanCount < 1 || p->nSampChanCount > MAX_CHANNELS || p->nSampleRange > 3
        || (p->nSampleMode != 0 && p->nSampleMode != 2 && p->nSampleMode != 3) || p->nClockSource > 1
        || !(p->fSampleRate > 0 && p->fSampleRate <= MAX_RATE) || p->nSampsPerChan == 0)
        return 0;
    for (unsigned i = 0; i < p->nSampChanCount; i++)
        if (p->CHParam[i].nChannel >= MAX_CHANNELS)
            return 0;
    d->param = *p;
    d->event = pSampEvent;
    d->inited = 1;
    return 1;
}

int USB3106_AI_StartTask(void *hDevice)
{
    DEVICE *d = hDevice;
    if (!d->inited)
        return 0;
    d->t0 = 0;
    d->taken = 0;
    d->running = 1;
    return 1;
}

static double Block(DEVICE *d) { return d->param.nSampsPerChan / d->param.fSampleRate; }

/* Sets the sample event each time another nSampsPerChan samples a channel are ready. */
static void *Pace(void *arg)
{
    DEVICE *d = arg;
    double due = d->t0 + Block(d);
    while (d->running)
    {
        double wait = due - Now();
        if (wait > 0)
            Sleep(wait < 0.01 ? wait : 0.01);
        else
        {
            if (d->event)
                SetEvent(d->event);
            due += Block(d);
        }
    }
    return NULL;
}

int USB3106_AI_SendSoftTrig(void *hDevice)
{
    DEVICE *d = hDevice;
    if (!d->running || d->pacing)
        return 0;
    d->t0 = Now();
    d->pacing = pthread_create(&d->pacer, NULL, Pace, d) == 0;
    return d->pacing;
}

static unsigned long long Available(DEVICE *d)
{
    return d->t0 == 0 ? 0 : (unsigned long long)((Now() - d->t0) * d->param.fSampleRate) - d->taken;
}

static double LineVolt(unsigned line)
{
    const char *s = getenv("USB3106_AI_VOLTS");
    for (unsigned i = 0; s && *s; i++)
    {
        char *end;
        double v = strtod(s, &end);
        if (i == line)
            return v;
        s = strchr(end, ',');
        s = s ? s + 1 : NULL;
    }
    return 0;
}

int USB3106_AI_ReadAnalog(void *hDevice, double *fAnlgArray, unsigned nReadSampsPerChan,
                          unsigned *pSampsPerChanRead, unsigned *pAvailSampsPerChan, double fTimeout)
{
    DEVICE *d = hDevice;
    double deadline = Now() + fTimeout;
    *pSampsPerChanRead = 0;
    while (d->running && Available(d) < nReadSampsPerChan && Now() < deadline)
        Sleep(0.001);
    *pAvailSampsPerChan = (unsigned)Available(d);
    if (!d->running || *pAvailSampsPerChan < nReadSampsPerChan)
        return 0;
    AI_VOLT_RANGE_INFO range;
    USB3106_AI_GetVoltRangeInfo(d, 0, d->param.nSampleRange, &range);
    unsigned count = d->param.nSampChanCount;
    for (unsigned c = 0; c < count; c++)
    {
        double v = LineVolt(d->param.CHParam[c].nChannel);
        v = v > range.fMaxVolt ? range.fMaxVolt : v < range.fMinVolt ? range.fMinVolt : v;
        for (unsigned s = 0; s < nReadSampsPerChan; s++)
            fAnlgArray[s * count + c] = v;
    }
    d->taken += nReadSampsPerChan;
    *pSampsPerChanRead = nReadSampsPerChan;
    *pAvailSampsPerChan -= nReadSampsPerChan;
    return 1;
}

int USB3106_AI_StopTask(void *hDevice)
{
    DEVICE *d = hDevice;
    d->running = 0;
    if (d->pacing)
        pthread_join(d->pacer, NULL);
    d->pacing = 0;
    return 1;
}

int USB3106_AI_ReleaseTask(void *hDevice)
{
    DEVICE *d = hDevice;
    USB3106_AI_StopTask(d);
    d->inited = 0;
    d->event = NULL;
    return 1;
}

int USB3106_DEV_Release(void *hDevice)
{
    free(hDevice);
    return 1;
}
