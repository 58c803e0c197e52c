/*
 * Extends FanPart so the part selects its own fan. Calculate reuses a saved choice through
 * Recalculate when the stream has a calculate id. Otherwise it runs every candidate fan for the
 * unit size and supplier through the shared supplier connection, keeps those with the lowest
 * FanSfp, and calculates the first of them again. The constructor skips FanPart's catalogue
 * lookup, so xml stays null until Calculate or Recalculate assigns it. In Quick mode, both methods
 * return before any ranking or final calculation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AirCon.Suppliers;

namespace AirCon.Data
{
    class FanSelectPart : FanPart
    {
        /// <summary>
        /// Appends the fan count when there is more than one fan, so article A with count 3 becomes
        /// "Ax3".
        /// </summary>
        public override string ArtNo
        {
            get
            {
                string artno = Supplier == FanSuppliers.gebhardt ? SupplierArtNo : xml.artno; 
                if(xml.count == 1) return artno;
                else return string.Format("{0}x{1}", artno, xml.count);
            }
        }
        
        /// <summary>
        /// Passed to the supplier calculators. When true, it also ends Calculate after the
        /// candidate pass and Recalculate after the lookup.
        /// </summary>
        public bool Quick = true;
        public bool Quiet = false;

        /// <summary>
        /// Chains to FanPart(aStream), which passes null AirDimData, so no lookup runs. Data and
        /// airdimdata are then set here for the reserve limits, the series and size, and the saved
        /// ids.
        /// </summary>
        public FanSelectPart(AirStream aStream, AirDimData aData)
            : base(aStream)
        {
            this.Data = aData;
            airdimdata = aData;
        }

        public FanSelectPart(AirStream aStream) : this(aStream, null) { }
        public FanSelectPart(AirDimData aData) : this(null, aData) { }
        public FanSelectPart() : this(null, null) { }

        /// <summary>
        /// Reserve limits from the design data, copied onto the supplier connection before each
        /// candidate is calculated.
        /// </summary>
        public double MinReserve
        {
            get
            {
                return (double)this.Data.MinFanReserve;
            }
        }

        public double MaxReserve
        {
            get
            {
                return (double)this.Data.MaxFanReserve;
            }
        }
        public void GetXml()
        {
        }

        public override void Calculate()
        {

            // A saved calculate id for this stream means the earlier choice is recalculated
            // instead of searched again.
            if ((this.airstream.Type == AirStreamType.Supply ? airdimdata.FanSupplyCalculateId : airdimdata.FanExhaustCalculateId) != null)
            {
                Recalculate();
                return;
            }

            // Requires Application.OpenForms[0] to be a Form1. Its StepProgress is passed as the
            // callback to every supplier call.
            Form1 mainForm = (Form1)Application.OpenForms[0];
            AirCon.Suppliers.EbmPapst.CallBackFunc callback = new AirCon.Suppliers.EbmPapst.CallBackFunc(mainForm.StepProgress);

            // Trace lines are written only when a form named TraceForm is open.
            TraceForm traceForm = (TraceForm)Application.OpenForms["TraceForm"];
            if (!Quick)
            {
                if (traceForm != null)
                {
                    traceForm.Add("");
                    traceForm.Add("");
                    traceForm.Add("____ " + airdimdata.AggSize + " - " + airstream.Name + " ___");
                }
            }

            // Candidates are the fans listed for this series and size, filtered by the chosen
            // supplier.
            SizeValues size = StaticData.GetSizeValues(this.Data.AggSerie, this.Data.AggSize);
            var fans = StaticData.GetFanSelectValues(size.fans, this.Data.FanSupplier);

            // fans2 and calcs are parallel lists: calcs[i] holds the FanSfp of fans2[i], with 0
            // for a failed calculation. Every removal below takes the same index from both lists
            // so they stay aligned.
            var fans2 = new List<FanValues>();
            var calcs = new List<decimal>();
            foreach (var f in fans)
            {
                fans2.Add(f);
                calcs.Add(0);
            }

            // Shared connection objects that write their results into this part, so each candidate
            // overwrites the fields left by the previous one.
            var ebm = EbmPapst.connection;
            var gebhardt = Gebhardt.connection;

            for (int i = 0; i < fans2.Count; i++)
            {
                // Assigning xml switches Supplier, Count and ArtNo to this candidate before it is
                // calculated.
                this.xml = fans2[i];
                decimal calc = 0;
                bool calced = false;

                switch (this.Supplier)
                {
                    case FanSuppliers.ebm:
                        this.NominalSpeed = 0;
                        ebm.MinReserve = this.MinReserve;
                        ebm.MaxReserve = this.MaxReserve;
                        calced = ebm.Calculate(this, this.Quick, new EbmPapst.CallBackFunc(mainForm.StepProgress));
                        break;

                    case FanSuppliers.gebhardt:
                        gebhardt.MinReserve = this.MinReserve;
                        gebhardt.MaxReserve = this.MaxReserve;
                        calced = gebhardt.Calculate(this, true, this.Quick, new Gebhardt.CallBackFunc(mainForm.StepProgress));
                        break;
                }

                if (!this.Quick)
                {
                    // A failed calculation scores 0, so the candidate is removed below.
                    calc = calced ? this.FanSfp : 0;
                    calcs[i] = calc;
                }

            }

            if (this.Quick) return;

            for (int i = 0; i < calcs.Count; i++)
            {
                if (calcs[i] == 0)
                {
                    System.Diagnostics.Debug.WriteLine(i + " value not found");
                }
            }

            // Runs backwards so that RemoveAt does not shift indexes that are still to be visited.
            for (int i = calcs.Count - 1; i >= 0; i--)
            {
                if (calcs[i] == 0)
                {
                    calcs.RemoveAt(i);
                    fans2.RemoveAt(i);
                }
            }

            // Finds the lowest remaining FanSfp, then removes every candidate above it. Ties keep
            // their list order: scores of 1.8, 1.5 and 1.5 leave both 1.5 fans, and the first of
            // them is used.
            decimal minCalc = 9999;
            foreach (decimal dec in calcs)
            {
                if (dec < minCalc) minCalc = dec;
            }

            for (int i = calcs.Count - 1; i >= 0; i--)
            {
                if (calcs[i] > minCalc)
                {
                    calcs.RemoveAt(i);
                    fans2.RemoveAt(i);
                }
            }


            if (fans2.Count > 0)
            {

                // The winner is calculated again because the fields still hold the last
                // candidate's results.
                this.xml = fans2[0];
                switch (this.Supplier)
                {
                    case FanSuppliers.ebm:
                        this.NominalSpeed = 0;
                        ebm.Calculate(this, this.Quick, new EbmPapst.CallBackFunc(mainForm.StepProgress));
                        break;

                    case FanSuppliers.gebhardt:
                        gebhardt.Calculate(this, true, this.Quick, new Gebhardt.CallBackFunc(mainForm.StepProgress));

                        if (traceForm != null)
                        {
                            traceForm.Add("");
                            traceForm.Add("Vald fläkt = " + this.SupplierArtNo);
                        }
                        break;
                }
            }
            else
            {
                // Speed 0 marks that no candidate handled the flow and pressure.
                this.Speed = 0;
            }
        }

        /// <summary>
        /// Restores the fan chosen earlier from its saved calculate id and recalculates it without
        /// searching. Trace output and progress behave as in Calculate.
        /// </summary>
        public void Recalculate()
        {
            Form1 mainForm = (Form1)Application.OpenForms[0];
            AirCon.Suppliers.EbmPapst.CallBackFunc callback = new AirCon.Suppliers.EbmPapst.CallBackFunc(mainForm.StepProgress);

            TraceForm traceForm = (TraceForm)Application.OpenForms["TraceForm"];
            if (!Quick)
            {
                if (traceForm != null)
                {
                    traceForm.Add("");
                    traceForm.Add("");
                    traceForm.Add("____ " + airdimdata.AggSize + " - " + airstream.Name + " ___");
                }
            }

            SizeValues size = StaticData.GetSizeValues(this.Data.AggSerie, this.Data.AggSize);
            var fans = StaticData.GetFanSelectValues(size.fans, this.Data.FanSupplier);

            var savedCalculateId = (this.airstream.Type == AirStreamType.Supply) ? airdimdata.FanSupplyCalculateId : airdimdata.FanExhaustCalculateId;
            // SingleOrDefault leaves xml null when no candidate matches the id, and throws when
            // more than one does.
            this.xml = fans.SingleOrDefault(x => x.calculate_id == savedCalculateId);

            if (this.Quick) return;

            switch (this.Supplier)
            {
                case FanSuppliers.ebm:
                    var ebm = EbmPapst.connection;
                    NominalSpeed = 0;
                    ebm.Calculate(this, this.Quick, new EbmPapst.CallBackFunc(mainForm.StepProgress));
                    break;

                case FanSuppliers.gebhardt:
                    var gebhardt = Gebhardt.connection;
                    // For FanSuppliers.gebhardt, the saved article number of the stream is also
                    // passed, so the supplier calculates that specific fan.
                    var savedArtNo = (this.airstream.Type == AirStreamType.Supply) ? airdimdata.FanSupplyArticleNumber : airdimdata.FanExhaustArticleNumber;
                    gebhardt.CalculateSpecificFan(this, savedArtNo, new Gebhardt.CallBackFunc(mainForm.StepProgress));
                    break;
            }

            if (traceForm != null)
            {
                traceForm.Add("");
                traceForm.Add("Uppdaterat fläkt = " + this.SupplierArtNo + " / " + this.ArtNo);
            }
        }
    }
}
