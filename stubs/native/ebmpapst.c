/* Stand-in for the fan calculator EbmPapstFan.dll (SET_XML_PATH_PC, GET_TECHNICAL_DATA_PC,
 * GET_CALCULATION_FAN_ALONE_PC). Each fan has a curve at its nominal speed in fans.txt in the data
 * folder: dp(q) = dp0 * (1 - (q/qmax)^2). The duty point is reached by the fan laws; a point
 * that needs more than the nominal speed answers with a reply that starts with '0'. */
#include <math.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct { char id[64]; double speed, power, current, dp0, qmax, eta; } Fan;

static char data_path[1024];

int SET_XML_PATH_PC(const char *path)
{
    snprintf(data_path, sizeof data_path, "%s", path ? path : "");
    for (char *c = data_path; *c; c++) if (*c == '\\') *c = '/';
    return 0;
}

static int find_fan(const char *id, Fan *fan)
{
    char file[1100], line[256];
    FILE *f;
    snprintf(file, sizeof file, "%s/fans.txt", data_path);
    if (!(f = fopen(file, "r"))) return 0;
    while (fgets(line, sizeof line, f)) {
        if (line[0] == '#') continue;
        if (sscanf(line, "%63[^;];%lf;%lf;%lf;%lf;%lf;%lf", fan->id, &fan->speed, &fan->power, &fan->current, &fan->dp0, &fan->qmax, &fan->eta) == 7
            && strcmp(fan->id, id) == 0) {
            fclose(f);
            return 1;
        }
    }
    fclose(f);
    return 0;
}

static void reply(char **buffer, const char *text)
{
    char *copy = malloc(strlen(text) + 1);
    strcpy(copy, text);
    *buffer = copy;
}

/* Reply: id;rated power W;max current A;nominal speed rpm */
int GET_TECHNICAL_DATA_PC(const char *id, char **buffer)
{
    Fan fan;
    char text[256];
    if (!find_fan(id, &fan)) return -1;
    snprintf(text, sizeof text, "%s;%.0f;%.2f;%.0f", fan.id, fan.power, fan.current, fan.speed);
    reply(buffer, text);
    return 0;
}

/* Input: id;0;1;density;;temperature;pressure Pa;flow m3/s;voltage;
 * Reply: speed;shaft power W;current;total efficiency %;control voltage;-;motor efficiency %;-;
 * LwA in;LwA out;8 inlet bands;8 outlet bands */
int GET_CALCULATION_FAN_ALONE_PC(const char *input, char **buffer)
{
    static const double shape[8] = { -4, -3, -4, -6, -9, -13, -18, -24 }, aweight[8] = { -26.2, -16.1, -8.6, -3.2, 0, 1.2, 1.0, -1.1 };
    char id[64] = "", text[1024];
    double field[9] = { 0 }, dp, q, rho, n, x, eta, motor = 0.88, shaft, lw, lwa_in = 0, lwa_out = 0;
    const char *p = input;
    Fan fan;
    int i;

    for (i = 0; i < 9 && p; i++) {
        if (i == 0) sscanf(p, "%63[^;]", id); else field[i] = atof(p);
        p = strchr(p, ';');
        if (p) p++;
    }
    if (!find_fan(id, &fan)) return -1;
    rho = field[3] > 0 ? field[3] : 1.2;
    dp = field[6] * 1.2 / rho;
    q = field[7];
    n = fan.speed * sqrt(fmax(dp, 0) / fan.dp0 + (q / fan.qmax) * (q / fan.qmax));
    if (q <= 0 || n > fan.speed) {
        reply(buffer, "0;0;0;0;0;0;0;0;0;0;0;0;0;0;0;0;0;0;0;0;0;0;0;0;0;0");
        return 0;
    }
    x = q / (fan.qmax * n / fan.speed);
    eta = fmax(0.15, fan.eta * 4 * x * (1 - x));
    shaft = q * field[6] / eta;
    lw = 40 + 10 * log10(q) + 20 * log10(fmax(field[6], 1));
    for (i = 0; i < 8; i++) {
        lwa_out += pow(10, (lw + shape[i] + aweight[i]) / 10);
        lwa_in += pow(10, (lw - 3 + shape[i] + aweight[i]) / 10);
    }
    p = text + snprintf(text, sizeof text, "%.0f;%.1f;%.2f;%.1f;%.2f;0;%.1f;0;%.1f;%.1f", n, shaft / motor, shaft / motor / (sqrt(3) * 400 * 0.9),
                        eta * motor * 100, 10 * n / fan.speed, motor * 100, 10 * log10(lwa_in), 10 * log10(lwa_out));
    for (i = 0; i < 16; i++)
        p += sprintf((char *)p, ";%.1f", lw + shape[i % 8] - (i < 8 ? 3 : 0));
    reply(buffer, text);
    return 0;
}
