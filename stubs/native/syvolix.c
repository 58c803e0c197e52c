/* Stand-in for the plate heat-exchanger calculator SyvoLixLib.dll (CalcExchanger).
 * Cross-flow plate exchanger rated by effectiveness-NTU from the plate geometry, the wall's heat
 * conductivity and the two air flows; the air's moisture content passes the plates unchanged. */
#include <math.h>

typedef struct { double OATemp, OARelHum, OAFlow, EATemp, EARelHum, EAFlow; int AntIter; } TVvxInData;
typedef struct { double SATemp, SARelHum, SA_NT, SA_NTRF, SA_Tryckfall, EA_Tryckfall, EATemp, EARelHum; } TVvxOutData;
typedef struct { double LangdVvx, BreddVvx, HojdVvx, FLKanalerPaEnLangd, BreddFLKanal, HojdTLKanal, BreddTLKanal, Vaggtjocklek, Varmeledningstal; } TVvxData;
typedef void (*CallBackType)(void);

/* Saturation pressure of water vapour over water, Pa (Magnus). */
static double psat(double t) { return 610.94 * exp(17.625 * t / (t + 243.04)); }

/* Relative humidity at temperature t of air that had rh0 at t0 (same moisture content), max 100. */
static double rh_at(double t0, double rh0, double t)
{
    double rh = rh0 * psat(t0) / psat(t);
    return rh > 100.0 ? 100.0 : rh;
}

void CalcExchanger(TVvxInData in, TVvxOutData *out, TVvxData g, CallBackType cb)
{
    const double rho = 1.2, cp = 1006.0, h = 22.0; /* air density, heat capacity, film coefficient */
    double pitch = g.BreddFLKanal + g.HojdTLKanal + 2 * g.Vaggtjocklek;
    double plates = pitch > 0 ? g.HojdVvx / pitch : 0;
    double area = 2.0 * plates * g.LangdVvx * g.BreddVvx;
    double wall = g.Varmeledningstal > 0 ? g.Vaggtjocklek / g.Varmeledningstal : 0;
    double ua = area / (2.0 / h + wall);
    double cs = in.OAFlow / 1000.0 * rho * cp, ce = in.EAFlow / 1000.0 * rho * cp;
    double cmin = fmin(cs, ce), cmax = fmax(cs, ce), eff = 0, q;

    if (cmin > 0) {
        double ntu = ua / cmin, cr = cmin / cmax;
        /* Cross flow, both fluids unmixed. */
        eff = 1.0 - exp(pow(ntu, 0.22) / cr * (exp(-cr * pow(ntu, 0.78)) - 1.0));
    }
    q = eff * cmin * (in.EATemp - in.OATemp);
    out->SATemp = cs > 0 ? in.OATemp + q / cs : in.OATemp;
    out->EATemp = ce > 0 ? in.EATemp - q / ce : in.EATemp;
    out->SARelHum = rh_at(in.OATemp, in.OARelHum, out->SATemp);
    out->EARelHum = rh_at(in.EATemp, in.EARelHum, out->EATemp);
    out->SA_NT = in.EATemp != in.OATemp ? 100.0 * (out->SATemp - in.OATemp) / (in.EATemp - in.OATemp) : 100.0 * eff;
    out->SA_NTRF = out->SA_NT;
    /* Laminar channels: the drop grows with the face velocity and the plate length. */
    double face = g.BreddVvx * g.HojdVvx / 2.0;
    out->SA_Tryckfall = face > 0 ? 150.0 * (in.OAFlow / 1000.0 / face) * g.LangdVvx : 0;
    out->EA_Tryckfall = face > 0 ? 150.0 * (in.EAFlow / 1000.0 / face) * g.LangdVvx : 0;
    if (cb) cb();
}
