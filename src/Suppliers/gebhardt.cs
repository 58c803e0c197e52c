/*
 * Selects a fan for a FanPart by querying an external fan-selection service through
 * VentilatorPortClient, then copies the chosen fan's speed, power, motor and sound data onto the
 * part. The service runs as a local process. The shared instance starts it when constructed, a
 * failed call restarts it, and finalization kills it. Every query goes through CachedCalc, which
 * keys answers on flow, pressure, reserve, size range and fan code. Calculate narrows a size-range
 * answer by allowed models and speed reserve, then by lowest SFP at base flow. It then queries the
 * chosen fan again at clean-filter pressure and at maximum flow. CalculateSpecificFan runs those
 * later steps for one given fan code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AirCon.Data;
using AirCon.IxmeVan;
using System.Windows.Forms;

namespace AirCon.Suppliers
{
    /// <summary>
    /// Every call on an instance shares MinReserve, Tick, CalcCache and ServiceStarted, and
    /// Calculate changes MinReserve temporarily while it recurses.
    /// </summary>
    public class Gebhardt
    {
        /// <summary>
        /// Created when the class is first used, so the constructor starts the service process at
        /// that point.
        /// </summary>
        public static Gebhardt connection = new Gebhardt();

        public delegate void CallBackFunc();

        /// <summary>
        /// MinReserve is copied into each request's DREHZAHLRESERVE and into the cache key, so a
        /// raised reserve produces a different query and cache entry; MaxReserve is only used to
        /// drop replies.
        /// </summary>
        public double MinReserve = 5.0; //Reservmotor
        public double MaxReserve = 30.0; //Max reserv

        /// <summary>
        /// Callback from the latest Calculate or CalculateSpecificFan call, invoked only when a
        /// calculation completes.
        /// </summary>
        private CallBackFunc Tick = null;

        /// <summary>
        /// Only non-empty answers are stored and entries are never removed, so a failed or empty
        /// query is sent to the service again each time.
        /// </summary>
        private Dictionary<string, List<RESULTAT>> CalcCache = new Dictionary<string, List<RESULTAT>>();
        private SortedDictionary<string, BlackboxRequestBody> QueryCache = new SortedDictionary<string, BlackboxRequestBody>();

        /// <summary>
        /// Set by StartGebhardtService and cleared by StopGebhardtService; callServiceWithRetry
        /// reads it to tell whether the first call failed.
        /// </summary>
        private bool ServiceStarted = false;

        /// <summary>
        /// Joins series, variant, flow and pressure at three decimals, the current MinReserve, then
        /// size bounds and fan code with no separators, so sizes 2528 and 5056 with no fan code end
        /// the key with "25285056". N3 follows the current culture, and flows differing by less
        /// than 0.0005 share an entry; the clean-filter choice enters only through DPFA.
        /// </summary>
        private string cacheKey(BlackboxRequestBody r)
        {
            return r.BAUREIHE.ToString() + ";"
                + r.AUSFUEHRUNG + ";"
                + r.V.ToString("N3") + ";"
                + r.DPFA.ToString("N3") + ";"
                + MinReserve + ";"
                + r.BAUGROESSE_MIN + r.BAUGROESSE_MAX + r.SINGLE_VENTI;
        }


        /// <summary>
        /// Starts the executable only when no process of that name is running, so a running
        /// instance is reused. The relative path is resolved against the current working directory,
        /// with backslashes turned into the platform separator. If Process.Start throws, the flag
        /// stays unchanged and the exception propagates.
        /// </summary>
        private void StartGebhardtService()
        {
            System.Diagnostics.Process[] gebhardtProcs = System.Diagnostics.Process.GetProcessesByName("ProSelecta2_webservice");
            if (gebhardtProcs.Length == 0)
            {
                System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo(System.IO.Path.GetFullPath(@"_ThirdParty\Calculators\gebhardt\proselecta2_webservice.exe".Replace('\\', System.IO.Path.DirectorySeparatorChar)));
                psi.UseShellExecute = false;
                System.Diagnostics.Process.Start(psi);
            }
            ServiceStarted = true;
        }

        /// <summary>
        /// Kills every process with the service's name, whether or not this instance started it.
        /// Clearing the flag makes the next callService start it again.
        /// </summary>
        private void StopGebhardtService()
        {
            System.Diagnostics.Process[] gebhardtProcs = System.Diagnostics.Process.GetProcessesByName("ProSelecta2_webservice");
            for (int i = 0; i < gebhardtProcs.Length; i++)
            {
                gebhardtProcs[i].Kill();
            }
            ServiceStarted = false;
        }

        /// <summary>
        /// Fills a request with fixed settings and empty optional fields; only flow, pressure,
        /// reserve and size range vary. MaxFlow selects MaxAirFlow with MaxAirPressure. Otherwise
        /// AirFlow is paired with AirPressureClean when CleanFilter is set, or with AirPressure, so
        /// CleanFilter has no effect together with MaxFlow. Callers set SINGLE_VENTI afterwards to
        /// restrict the query to one fan.
        /// </summary>
        private BlackboxRequestBody request(FanPart aFan, int min, int max, bool CleanFilter, bool MaxFlow)
        {
            BlackboxRequestBody r = new BlackboxRequestBody();
            r.ANTRIEBART = Antriebsart.DIR_FU_FREI;
            r.BAUREIHE = Baureihe.RLME0BIM;
            r.AUSFUEHRUNG = "E6";
            r.ATEX = Atex.ID_KEIN;
            r.ENTRAUCH_KLASSE = Entraucher.ID_KEIN;
            r.T = 0;
            r.T_EINHEIT = Einheit_T.C;
            r.V = MaxFlow ? aFan.MaxAirFlow : aFan.AirFlow;
            r.V_EINHEIT = Einheit_V.m3s;
            r.DPT = 0;
            r.DPFA = MaxFlow ? aFan.MaxAirPressure : (CleanFilter ? aFan.AirPressureClean : aFan.AirPressure);
            r.P_EINHEIT = Einheit_P.PA;
            r.EINBAUART = Einbauart.A;
            r.RHO1 = 1.2;
            r.RHO_EINHEIT = Einheit_D.kgm3;
            int fi = 0;
            int.TryParse(aFan.CalculateId, out fi);
            r.BAUGROESSE_MIN = min;
            r.BAUGROESSE_MAX = max;
            r.SUCH_MIN = 0;
            r.SUCH_MAX = 0;
            r.DREHZAHLRESERVE = this.MinReserve;
            r.VERLUSTBEIWERT = 0;
            r.ETA_FILTER = "0";
            r.C2_FILTER = "0";
            r.BREITE_FILTER = 0;
            r.BREITE_EINHEIT = Einheit_L.MM;
            r.HOEHE_FILTER = 0;
            r.HOEHE_EINHEIT = Einheit_L.MM;
            r.FREQU_SP_STROM = Freq._340050;
            r.ZUBEHOER = Zub.NEIN;
            r.ZUBEHOER_ALLES = JN.NEIN;
            r.WEBSERVICE_VER = "";
            r.SPRACHE = Sprache.SWE;
            r.POLYNOM = JN.NEIN;
            r.PMOT = "";
            r.NMOT = "";
            r.WELLD = "";
            r.FQMAX = "";
            r.FP_MIN = "";
            r.A_MIN = "";
            r.A_MAX = "";
            r.C2_SOLL = "";
            r.DREHZAHLTOLERANZ = "";
            r.ETAMOT = "";
            r.TAZUL = "";
            r.KENNFELD_IMAGE = JN.NEIN;
            r.MASSBILD_IMAGE = JN.NEIN;
            r.MASSBILD_DXF_IMAGE = JN.NEIN;
            r.MOTHER = "";
            r.POLZAHL = "";
            r.SINGLE_VENTI = "";
            return r;
        }

        /// <summary>
        /// Sends one request and returns the answer, or null after any exception. On failure it
        /// aborts the client and kills the service, which clears ServiceStarted, the signal
        /// callServiceWithRetry relies on.
        /// </summary>
        private List<RESULTAT> callService(BlackboxRequestBody r)
        {
            int returncode = 0;
            int propcode = 0;
            string retval_str = "";
            //as of 2.5.0 service throws exception if nothing matches the request. Out arguments are set in case the thrown exception is catched
            VentilatorInfo result = new VentilatorInfo();
            // Mono completes the call on the window's synchronization context, which this waiting
            // thread holds up until the call times out: the call is made without it.
            var context = System.Threading.SynchronizationContext.Current;
            // Declared outside the try so the catch can abort a client created before the failure.
            VentilatorPortClient ws = null;
            try
            {
                // Restarts the service lazily after an earlier failure stopped it.
                if (!ServiceStarted) StartGebhardtService();
                // Cleared only for this call; the finally block restores the saved context on both
                // success and failure.
                System.Threading.SynchronizationContext.SetSynchronizationContext(null);
                ws = new VentilatorPortClient();
                ws.Blackbox(
                    r.ANTRIEBART,
                    r.BAUREIHE,
                    r.AUSFUEHRUNG,
                    r.ATEX,
                    r.ENTRAUCH_KLASSE,
                    r.T,
                    r.T_EINHEIT,
                    r.V,
                    r.V_EINHEIT,
                    r.DPT,
                    r.DPFA,
                    r.P_EINHEIT,
                    r.EINBAUART,
                    r.RHO1,
                    r.RHO_EINHEIT,
                    r.BAUGROESSE_MIN,
                    r.BAUGROESSE_MAX,
                    r.SUCH_MIN,
                    r.SUCH_MAX,
                    r.DREHZAHLRESERVE,
                    r.VERLUSTBEIWERT,
                    r.ETA_FILTER,
                    r.C2_FILTER,
                    r.BREITE_FILTER,
                    r.BREITE_EINHEIT,
                    r.HOEHE_FILTER,
                    r.HOEHE_EINHEIT,
                    r.FREQU_SP_STROM,
                    r.ZUBEHOER,
                    r.ZUBEHOER_ALLES,
                    r.WEBSERVICE_VER,
                    r.SPRACHE,
                    r.POLYNOM,
                    r.PMOT,
                    r.NMOT,
                    r.WELLD,
                    r.FQMAX,
                    r.FP_MIN,
                    r.A_MIN,
                    r.A_MAX,
                    r.C2_SOLL,
                    r.DREHZAHLTOLERANZ,
                    r.ETAMOT,
                    r.TAZUL,
                    r.KENNFELD_IMAGE,
                    r.MASSBILD_IMAGE,
                    r.MASSBILD_DXF_IMAGE,
                    r.MOTHER,
                    r.POLZAHL,
                    r.SINGLE_VENTI,
                    out returncode,
                    out propcode,
                    out retval_str,
                    out result);
                ws.Close();
                return result;
            }
            catch
            {
                if (ws != null) ws.Abort();
                StopGebhardtService();
                return null;
            }
            finally
            {
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
            }
        }
        /// <summary>
        /// Calls the service at most twice. Only the catch path clears ServiceStarted, so the
        /// second attempt happens only after a failure, and callService restarts the service for
        /// it. A second failure returns null.
        /// </summary>
        private List<RESULTAT> callServiceWithRetry(BlackboxRequestBody r)
        {
            List<RESULTAT> result = null;
            result = callService(r);
            if (!ServiceStarted)  //If the service stopped
            {
                result = callService(r);
            }
            return result;
        }

        /// <summary>
        /// Appends the answer for indata to outdata and returns 0, or returns -1 and leaves outdata
        /// untouched when the service gives null or an empty list. outdata is not cleared first, so
        /// callers pass a fresh or cleared list. A cache hit copies the elements into outdata, so
        /// removing items from outdata leaves the cached list intact.
        /// </summary>
        private int CachedCalc(BlackboxRequestBody indata, List<RESULTAT> outdata)
        {
            List<RESULTAT> tempResult;
            string key = cacheKey(indata);
            if (CalcCache.ContainsKey(key) && CalcCache.TryGetValue(key, out tempResult))
            {
                outdata.AddRange(tempResult);
                return 0;
            }
            else
            {
                tempResult = callServiceWithRetry(indata);
                if ((tempResult == null) || (tempResult.Count == 0)) return -1;
                // Because only non-empty answers are stored, a 0 return always means outdata
                // gained at least one element, and callers may take element 0.
                if (!CalcCache.ContainsKey(key)) CalcCache.Add(key, tempResult);
                outdata.AddRange(tempResult);
                return 0;
            }
        }

        /// <summary>
        /// Default size range, used when CalculateId doesn't hold two bounds, and always by
        /// CalculateSpecificFan.
        /// </summary>
        public const int FRAME_SIZE_MIN = 2528;
        public const int FRAME_SIZE_MAX = 5056;

        /// <summary>
        /// Reads bounds written as two numbers joined by a dash, so "3135-4550" gives 3135 and
        /// 4550. Any other number of parts keeps the defaults. With two parts where one isn't a
        /// number, int.TryParse sets that bound to 0, so "x-4550" gives min 0.
        /// </summary>
        private void getSizes(String s, out int min, out int max)
        {
            min = FRAME_SIZE_MIN;
            max = FRAME_SIZE_MAX;
            String[] sizes = s.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
            if (sizes.Length == 2)
            {
                int.TryParse(sizes[0].ToString(), out min);
                int.TryParse(sizes[1].ToString(), out max);
            }
        }

        /// <summary>
        /// Fan codes accepted for each value of aFan.Count as passed by Calculate; a count other
        /// than 1, 2 or 3 makes the indexer in validfan throw KeyNotFoundException.
        /// </summary>
        Dictionary<int, List<String>> allowedfans = new Dictionary<int, List<String>>()
        {
            {1, new List<String>(){"RLM E6-2528-BI-IG-M", "RLM E6-2831-BI-IG-M", "RLM E6-2831-BI-IR-M", 
                  "RLM E6-3135-BI-IG-M", "RLM E6-3135-BI-QG-M", "RLM E6-3540-BI-QG-M", "RLM E6-3540-BI-WT-M", "RLM E6-4045-BI-QG-M", "RLM E6-4045-BI-WT-M"}},
            {2, new List<String>(){"RLM E6-3540-BI-WT-M", "RLM E6-4045-BI-WT-M", "RLM E6-3540-BI-QG-M", "RLM E6-4045-BI-QG-M", "RLM E6-4550-BI-WT-M", "RLM E6-4550-BI-YG-M"}},
            {3, new List<String>(){"RLM E6-4045-BI-WT-M", "RLM E6-4550-BI-WT-M", "RLM E6-5056-BI-YG-M"}}
        };

        /// <summary>
        /// Maps a result's BAUGROESSE text to the fixed factor stored as SupplierKfactor; any size
        /// not listed gives 0.
        /// </summary>
        private double GetKfactor(string sizestr)
        {
            switch (sizestr)
            {
                case "2528": return 28.3;
                case "2831": return 33.7;
                case "3135": return 38.0;
                case "3540": return 45.9;
                case "4045": return 55.6;
                case "4550": return 68.1;
                case "5056": return 86.8;
                case "5663": return 111.2;
                case "6371": return 138.1;
                case "780": return 175.7;
                case "8090": return 225.2;
                case "9010": return 284.7;
            }
            return 0;
        }

        /// <summary>
        /// True when fan is listed for fanCount. A lower size bound of 3135 rules out the 3135 IG
        /// model even though it is listed for one fan.
        /// </summary>
        private bool validfan(String fan, int minsize, int fanCount)
        {
            bool result = allowedfans[fanCount].Contains(fan);
            if ((result) && (minsize == 3135) && (fan == "RLM E6-3135-BI-IG-M")) result = false;
            return result;
        }

        /// <summary>
        /// Writes a caption and one line per result, with its reserve and SFP, to the open form
        /// named TraceForm. Without that form it returns at once, so tracing never changes the
        /// calculation.
        /// </summary>
        private void showResults(String caption, List<RESULTAT> results)
        {
            TraceForm form = (TraceForm)Application.OpenForms["TraceForm"];
            if (form == null) return;
            form.Add("");
            if (caption != "") form.Add(caption);
            if (results.Count == 0) form.Add("(inga resultat)");
            foreach (RESULTAT r in results)
            {
                form.Add(r.BEZEICHNUNG + " reserv=" + r.DREHZAHLRESERVE + "  Sfp=" + r.SFP);
            }
        }

        /// <summary>
        /// The shared static instance runs this when the class is first used, which starts the
        /// service process.
        /// </summary>
        public Gebhardt()  //Af06-00188 (a change to driveStragogies meant these were run twice)
        {
            StartGebhardtService();
        }

        /// <summary>
        /// Runs when the garbage collector finalizes the instance and kills every service process
        /// with that name.
        /// </summary>
        ~Gebhardt()
        {
            StopGebhardtService();
        }

        /// <summary>
        /// Selects a fan and writes its data onto aFan, returning true on success. Quick returns
        /// true at once with no query and leaves aFan untouched. aFan is updated step by step, so a
        /// false return after the fan is chosen keeps the base-flow values already written, while
        /// the clean-filter and max-flow fields keep whatever they held before.
        /// </summary>
        public bool Calculate(FanPart aFan, bool MaxFlow = false, bool Quick = false, CallBackFunc callback = null)
        {
            if (Quick) return true;
            Tick = callback;
            BlackboxRequestBody req;
            int min, max, tryreplies;
            List<RESULTAT> replies;
            RESULTAT result;
            List<string> arttitel = null;
            double minsfp;
            String[] tab;
            // The first query covers the size range at maximum flow and pressure; only fans
            // returned here are considered later.
            getSizes(aFan.CalculateId, out min, out max);
            req = request(aFan, min, max, false, true);
            replies = new List<RESULTAT>();
            tryreplies = CachedCalc(req, replies);
            showResults("Resultat från Gebhardt " + min + " - " + max + " vid Max Flöde", replies);

            if (tryreplies == -1) return false;
            if (replies.Count == 0) return false;
            if (replies == null) return false;
            // Iterates from the end so removals don't shift the indices of items not yet checked.
            for (int i = replies.Count - 1; i >= 0; i--)
            {
                if (!validfan(replies[i].BEZEICHNUNG, min, aFan.Count)) replies.RemoveAt(i);
            }
            showResults("Resultat efter koll mot SyvoLixs tillåtna val", replies);

            // If no allowed fan is left, the speed reserve is raised in steps of 10 and the whole
            // selection runs again. The steps go 5, 15, 25, 35, 45, 55, and the last one stops the
            // recursion. MinReserve is set back afterwards for later calls.
            if (replies.Count == 0 && MinReserve < 50)
            {
                MinReserve += 10;
                bool raised = Calculate(aFan, MaxFlow, Quick, callback);
                MinReserve -= 10;
                return raised;
            }

            //Sort reslts by slip
            replies.Sort(delegate(RESULTAT r1, RESULTAT r2) { return -1 * r1.DREHZAHLRESERVE.CompareTo(r2.DREHZAHLRESERVE); });
            // Sorted by reserve descending, so removing from the end drops the lowest reserves
            // first, and the Count > 1 guard keeps one. With MinReserve 5, reserves 20, 8 and 3
            // leave 20 and 8, while 4, 3 and 2 leave only 4, below the minimum.
            for (int i = replies.Count - 1; i >= 0; i--)
            {
                if ((replies.Count > 1) && (replies[i].DREHZAHLRESERVE < MinReserve)) replies.RemoveAt(i);
            }
            //Af06-00372
            replies.Sort(delegate(RESULTAT r1, RESULTAT r2) { return r1.DREHZAHLRESERVE.CompareTo(r2.DREHZAHLRESERVE); });
            // After the ascending sort the highest reserves are at the end and go first, and again
            // one reply always stays. With MaxReserve 30, reserves 8, 25 and 40 leave 8 and 25,
            // while 35 and 40 leave 35.
            for (int i = replies.Count - 1; i >= 0; i--)
            {
                if ((replies.Count > 1) && (replies[i].DREHZAHLRESERVE > MaxReserve)) replies.RemoveAt(i);
            }

            showResults("Resultat efter koll av reserv mot min " + MinReserve + "% och max " + MaxReserve + "%", replies);
            // Names of the surviving fans are kept so each can be queried alone at base flow.
            arttitel = new List<string>();
            foreach (RESULTAT r in replies) arttitel.Add(r.BEZEICHNUNG);
            replies = new List<RESULTAT>();
            // Each fan is queried with AirFlow and AirPressure, and a failed query drops it.
            // Taking element 0 after a 0 return relies on CachedCalc only returning non-empty
            // lists.
            for (int i = 0; i < arttitel.Count; i++)
            {
                req = request(aFan, min, max, false, false);
                req.SINGLE_VENTI = arttitel[i].ToString();
                List<RESULTAT> regularflowresults = new List<RESULTAT>();
                tryreplies = CachedCalc(req, regularflowresults);
                if (tryreplies != -1) replies.Add(regularflowresults[0]);
            }
            showResults("Resultat vid Grundflöde", replies);

            //Sortera fram bästa fläkt dvs lägst SFP.
            minsfp = 999999;
            // Finds the lowest SFP among base-flow results whose name was among the survivors,
            // then removes every reply above it, so ties keep several. If no name matches, minsfp
            // stays 999999 and only replies above that are removed.
            foreach (RESULTAT r in replies)
            {
                if (arttitel.Contains(r.BEZEICHNUNG) && (r.SFP < minsfp)) minsfp = r.SFP;
            }
            for (int i = replies.Count - 1; i >= 0; i--)
            {
                if (replies[i].SFP > minsfp)
                {
                    replies.RemoveAt(i);
                }
            }
            showResults("Resultat med bästa SFP", replies);

            arttitel.Clear();
            foreach (RESULTAT r in replies)
            {
                arttitel.Add(r.BEZEICHNUNG);
            }
            // The chosen fan is the first remaining reply, and its base-flow values fill aFan.
            if (replies.Count == 0) return false;
            result = replies[0];
            // Only the text before the first dash is used, so a NENNSTROM of "3.2-5.6" sets
            // MaxCurrent to 3.2.
            tab = result.MOTOR.NENNSTROM.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
            if (tab.Length > 0) aFan.MaxCurrent = safeParse(tab[0].Trim());
            //Fan Current
            aFan.NominalSpeed = safeParse(result.MOTOR.NENNDREHZAHL); //Bug: Af06-00398
            aFan.Speed = result.DREHZAHL;
            aFan.SupplierCapacityLeft = result.DREHZAHLRESERVE;
            aFan.ShaftPower = result.P1S;
            aFan.TotalEfficiency = result.ETA_T;
            aFan.PowerOutput = safeParse(result.MOTOR.NENNLEISTUNG);
            aFan.SupplierKfactor = GetKfactor(result.BAUGROESSE);
            aFan.DynPressure = result.PD2;
            aFan.SoundPowerInA = result.LWA_SAUG;
            aFan.SoundPowerOutA = result.LWA_DRUCK;
            getSoundTables(aFan, result);

            // Queries the chosen fan again with AirFlow and AirPressureClean. Only a reply with
            // the same name counts, and if several match, the last one is used.
            req = request(aFan, min, max, true, false);
            req.SINGLE_VENTI = arttitel[0];  //Af06-00425
            replies.Clear();
            tryreplies = CachedCalc(req, replies);
            if (tryreplies == -1) return false;
            result = null;
            foreach (RESULTAT r in replies)
            {
                if (r.BEZEICHNUNG == arttitel[0]) result = r;
            }
            if (result == null) return false;
            aFan.ShaftPowerClean = result.P1S;
            aFan.SupplierArtNo = result.BEZEICHNUNG;
            // A last max-flow query for the chosen fan supplies Speed2 and SupplierCapacityLeft2.
            req = request(aFan, min, max, false, true);
            req.SINGLE_VENTI = arttitel[0];  //Af06-00425
            replies.Clear();
            tryreplies = CachedCalc(req, replies);
            if (tryreplies == -1) return false;
            result = null;
            foreach (RESULTAT r in replies)
            {
                if (r.BEZEICHNUNG == arttitel[0]) result = r;
            }
            if (result == null) return false;
            aFan.Speed2 = result.DREHZAHL;
            aFan.SupplierCapacityLeft2 = result.DREHZAHLRESERVE;
            // Only this success path runs the callback; every false return skips it.
            if (Tick != null) Tick();
            return true;
        }

        /// <summary>
        /// Runs Calculate's later steps for fanCode. It makes a max-flow query limited to fanCode
        /// over the default size range and a base-flow query per returned name. Then it makes
        /// clean-filter and max-flow queries for the first name. It skips the allowed-fan, reserve
        /// and SFP filtering and the reserve retry, and has no Quick shortcut.
        /// </summary>
        public bool CalculateSpecificFan(FanPart aFan, String fanCode, CallBackFunc callback = null)
        {
            Tick = callback;
            BlackboxRequestBody req;
            int min = FRAME_SIZE_MIN, max = FRAME_SIZE_MAX, tryreplies;
            List<RESULTAT> replies;
            RESULTAT result;
            List<string> arttitel = null;
            String[] tab;
            //Get sizes for max flow calculation
            req = request(aFan, min, max, false, true);
            req.SINGLE_VENTI = fanCode;
            replies = new List<RESULTAT>();
            tryreplies = CachedCalc(req, replies);
            showResults("Resultat från Gebhardt " + min + " - " + max + " vid Max Flöde", replies);
            if (tryreplies == -1) return false;
            if (replies.Count == 0) return false;
            arttitel = new List<string>();
            foreach (RESULTAT r in replies) arttitel.Add(r.BEZEICHNUNG);
            replies = new List<RESULTAT>();
            for (int i = 0; i < arttitel.Count; i++)
            {
                req = request(aFan, min, max, false, false);
                req.SINGLE_VENTI = arttitel[i].ToString();
                List<RESULTAT> regularflowresults = new List<RESULTAT>();
                tryreplies = CachedCalc(req, regularflowresults);
                if (tryreplies != -1) replies.Add(regularflowresults[0]);
            }
            arttitel.Clear();
            foreach (RESULTAT r in replies)
            {
                arttitel.Add(r.BEZEICHNUNG);
            }
            if (replies.Count == 0) return false;
            // The first base-flow reply is taken without comparing SFP.
            result = replies[0];
            tab = result.MOTOR.NENNSTROM.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
            if (tab.Length > 0) aFan.MaxCurrent = safeParse(tab[0].Trim());
            //Fan Current
            aFan.NominalSpeed = safeParse(result.MOTOR.NENNDREHZAHL); //Bug: Af06-00398
            aFan.Speed = result.DREHZAHL;
            aFan.SupplierCapacityLeft = result.DREHZAHLRESERVE;
            aFan.ShaftPower = result.P1S;
            aFan.TotalEfficiency = result.ETA_T;
            aFan.PowerOutput = safeParse(result.MOTOR.NENNLEISTUNG);
            aFan.SupplierKfactor = GetKfactor(result.BAUGROESSE);
            aFan.DynPressure = result.PD2;
            aFan.SoundPowerInA = result.LWA_SAUG;
            aFan.SoundPowerOutA = result.LWA_DRUCK;
            getSoundTables(aFan, result);

            req = request(aFan, min, max, true, false);
            req.SINGLE_VENTI = arttitel[0];  //Af06-00425
            replies.Clear();
            tryreplies = CachedCalc(req, replies);
            if (tryreplies == -1) return false;
            result = null;
            foreach (RESULTAT r in replies)
            {
                if (r.BEZEICHNUNG == arttitel[0]) result = r;
            }
            if (result == null) return false;
            aFan.ShaftPowerClean = result.P1S;
            aFan.SupplierArtNo = result.BEZEICHNUNG;
            req = request(aFan, min, max, false, true);
            req.SINGLE_VENTI = arttitel[0];  //Af06-00425
            replies.Clear();
            tryreplies = CachedCalc(req, replies);
            if (tryreplies == -1) return false;
            result = null;
            foreach (RESULTAT r in replies)
            {
                if (r.BEZEICHNUNG == arttitel[0]) result = r;
            }
            if (result == null) return false;
            aFan.Speed2 = result.DREHZAHL;
            aFan.SupplierCapacityLeft2 = result.DREHZAHLRESERVE;
            if (Tick != null) Tick();
            return true;
        }

        /// <summary>
        /// Copies the eight octave bands from 63 Hz to 8000 Hz. The LWOKT_SAUG fields go to
        /// SoundPowerIn and the LWOKT_DRUCK fields to SoundPowerOut.
        /// </summary>
        private void getSoundTables(FanPart aFan, RESULTAT reply)
        {
            aFan.SoundPowerIn[FrequencyBand.F63] = reply.LWOKT_SAUG_63;
            aFan.SoundPowerIn[FrequencyBand.F125] = reply.LWOKT_SAUG_125;
            aFan.SoundPowerIn[FrequencyBand.F250] = reply.LWOKT_SAUG_250;
            aFan.SoundPowerIn[FrequencyBand.F500] = reply.LWOKT_SAUG_500;
            aFan.SoundPowerIn[FrequencyBand.F1000] = reply.LWOKT_SAUG_1000;
            aFan.SoundPowerIn[FrequencyBand.F2000] = reply.LWOKT_SAUG_2000;
            aFan.SoundPowerIn[FrequencyBand.F4000] = reply.LWOKT_SAUG_4000;
            aFan.SoundPowerIn[FrequencyBand.F8000] = reply.LWOKT_SAUG_8000;

            aFan.SoundPowerOut[FrequencyBand.F63] = reply.LWOKT_DRUCK_63;
            aFan.SoundPowerOut[FrequencyBand.F125] = reply.LWOKT_DRUCK_125;
            aFan.SoundPowerOut[FrequencyBand.F250] = reply.LWOKT_DRUCK_250;
            aFan.SoundPowerOut[FrequencyBand.F500] = reply.LWOKT_DRUCK_500;
            aFan.SoundPowerOut[FrequencyBand.F1000] = reply.LWOKT_DRUCK_1000;
            aFan.SoundPowerOut[FrequencyBand.F2000] = reply.LWOKT_DRUCK_2000;
            aFan.SoundPowerOut[FrequencyBand.F4000] = reply.LWOKT_DRUCK_4000;
            aFan.SoundPowerOut[FrequencyBand.F8000] = reply.LWOKT_DRUCK_8000;
        }

        /// <summary>
        /// Rewrites the decimal separator to match the current culture, which parses it, so "1.5"
        /// becomes "1,5" under a comma culture before parsing. Unparseable text yields 0.
        /// </summary>
        private double safeParse(string valuestr)
        {
            double result = 0;
            string lvaluestr = valuestr;
            // Under a period culture "1,5" becomes "1.5"; a culture whose separator is neither
            // character parses the text unchanged.
            string locale_sep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (locale_sep.Equals(","))
                lvaluestr = lvaluestr.Replace('.', ',');
            if (locale_sep.Equals("."))
                lvaluestr = lvaluestr.Replace(',', '.');
            double.TryParse(lvaluestr, out result);
            return result;
        }


    }
}
