/* Stand-in for the coil calculator calcdll.dll (SetPricePath, StartJob).
 * Rates a water coil by effectiveness-NTU (counter flow) from the geometry in the inputs: rows,
 * tubes per row, fin spacing, circuits and finned length. With a return temperature and no fluid
 * flow the flow is found that gives that return temperature. Only the output fields the program
 * reads are filled. */
#include <math.h>
#include <stdio.h>
#include <string.h>

#define OUT(offset) (*(double *)((char *)out + (offset)))
#define PTR(offset) (*(const char **)((char *)out + (offset)))

static char price_path[1024];
static char denomination[80], conn[80];

void SetPricePath(const char *path) { snprintf(price_path, sizeof price_path, "%s", path ? path : ""); }

static double psat(double t) { return 610.94 * exp(17.625 * t / (t + 243.04)); }
static double moisture(double t, double rh) { double p = rh / 100.0 * psat(t); return 0.622 * p / (101325.0 - p); }

/* Air outlet temperature and capacity (W) for a fluid flow (l/s). */
static double rate(double ua, double ca, double tai, double twi, double flow, double *tao, double *two)
{
    double cw = flow * 4.19e3, cmin = fmin(ca, cw), cmax = fmax(ca, cw), cr = cmin / cmax, ntu = ua / cmin, eff, q;
    eff = cr < 0.999 ? (1 - exp(-ntu * (1 - cr))) / (1 - cr * exp(-ntu * (1 - cr))) : ntu / (1 + ntu);
    q = eff * cmin * (twi - tai);
    *tao = tai + q / ca;
    *two = twi - q / cw;
    return q;
}

int StartJob(const double *in, void *out, const double *options)
{
    double rows = in[14], tubes = in[15], fins = in[16], circuits = in[17], width = in[18];
    double airflow = in[9], tai = in[1], rhi = in[2], twi = in[26], tret = in[27], flow = in[28], safety = in[43];
    double height = tubes * 25.0, face = height / 1000.0 * width / 1000.0;
    double ca = airflow * 1.2 * 1006.0, velocity = face > 0 ? airflow / face : 0;
    double ua, tao = tai, two = twi, q, xin, xout, sensible, latent = 0;

    memset(out, 0, 1208);
    if (rows <= 0 || tubes <= 0 || width <= 0 || fins <= 0 || airflow <= 0 || twi == tai || (tret <= 0 && flow <= 0)) {
        OUT(392) = 1000; /* Errorcode: unknown error */
        return 0;
    }
    /* Finned surface per row and face area grows as the fins get closer. */
    ua = 38.0 * pow(velocity, 0.5) * face * rows * (2.5 / fins) * 16.0;
    if (flow <= 0) {
        /* Bisection on the fluid flow until the fluid leaves at the return temperature. */
        double lo = 1e-4, hi = 20.0;
        for (int i = 0; i < 100; i++) {
            flow = sqrt(lo * hi);
            rate(ua, ca, tai, twi, flow, &tao, &two);
            if ((twi > tai) == (two > tret)) hi = flow; else lo = flow;
        }
    }
    q = rate(ua, ca, tai, twi, flow, &tao, &two) * (1.0 - safety / 100.0);
    tao = tai + q / ca;
    two = twi - q / (flow * 4.19e3);
    /* A cooler that brings the air below its dew point condenses water: the latent part. */
    xin = moisture(tai, rhi);
    xout = fmin(xin, moisture(tao, 100.0));
    if (twi < tai && xout < xin) latent = airflow * 1.2 * (xin - xout) * 2.5e6;
    sensible = fabs(q);

    snprintf(denomination, sizeof denomination, "DBM %.0fR-%.0fT-%.0fA-%.1f-%.0fC", rows, tubes, width, fins, circuits);
    snprintf(conn, sizeof conn, "%s", flow > 1.0 ? "1 1/4\"" : "1\"");
    OUT(8) = (sensible + latent) / 1000.0;                 /* CapacityKw */
    OUT(40) = tao;                                         /* Air outlet temperature */
    OUT(56) = 100.0 * fmin(1.0, xout / moisture(tao, 100.0)); /* Air outlet relative humidity */
    OUT(88) = two;                                         /* Fluid outlet temperature */
    OUT(104) = flow * 3600.0;                              /* Fluid volume dm3/h */
    OUT(120) = flow;                                       /* Fluid volume dm3/s */
    OUT(168) = 9.0 * rows * pow(velocity, 1.8) * (2.5 / fins); /* Air side pressure drop, Pa */
    OUT(184) = 12.0 * pow(flow / circuits * 4.0, 2.0) * rows; /* Fluid side pressure drop, kPa */
    OUT(216) = height;                                     /* Coil height, mm */
    OUT(360) = sensible / (sensible + latent);             /* Sensible heat ratio */
    OUT(408) = rows;
    OUT(424) = circuits;
    OUT(456) = 4.0 + rows * tubes * width / 1000.0 * 0.35; /* Coil weight, kg */
    PTR(472) = denomination;
    PTR(536) = conn;
    PTR(552) = conn;
    OUT(792) = ua / 38.0;                                  /* Total exchange surface */
    OUT(840) = rows * tubes * width / 1000.0 * 0.00012;    /* Internal volume, m3 */
    OUT(856) = fins;
    OUT(888) = width;
    OUT(904) = tubes;
    OUT(1128) = velocity > 3.0 ? 2001 : 0;                 /* Warningcode */
    return 1;
}
