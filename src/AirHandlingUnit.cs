/*
 * Models a configured air handling unit as sections of parts rebuilt from an AirDimData record,
 * and derives totals from them: pressure drops, fan power figures, sound at five points, part
 * numbers and two ErP checks. Refresh builds the casing, the supply stream (with any heat
 * exchanger), the exhaust stream and the accessory list into Sections, and Calculate then runs
 * each part's Calculate in that order while summing pressure drop and weight. Most derived
 * properties read airdimdata or search the stream part lists on every access, so they need a
 * non-null airdimdata and, for fan-based figures, a prior Refresh. CalculateForm repeats the
 * Calculate loop inside a borderless progress dialog that pumps window messages after each part.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AirCon.Data;
using System.Windows.Forms;
using System.IO;

namespace AirCon
{
	/// <summary>
	/// Everything is built from airdimdata; the parameterless constructor leaves it null, so
	/// Sections stays empty and most properties fail until data is supplied.
	/// </summary>
	public class AirHandlingUnit
	{
		/// <summary>
		/// Sum of positive part weights, reset by Refresh and rebuilt by Calculate or
		/// CalculateForm.
		/// </summary>
		public decimal totalweight = 0;
		public AirDimData airdimdata = null;

		public AirStream SupplyStream;
		public AirStream ExhaustStream;
		public PartList Casing;
		public PartList Control;
		public PartList Extras;
		
		/// <summary>
		/// Holds Casing, SupplyStream, ExhaustStream and Extras in that order after Refresh;
		/// Calculate and PartNumbers walk it in this order.
		/// </summary>
		public List<PartList> Sections = new List<PartList>();

		/// <summary>
		/// Shared by both streams but added only to SupplyStream's parts, which is why sound and
		/// pressure code reads the extract and exhaust sides from it directly.
		/// </summary>
		public ExchangerPart VVX = null;

		/// <summary>
		/// A single dialog instance, created when the class is first used and shared by every unit.
		/// </summary>
		public static CalculateForm StaticCalculateForm = new CalculateForm();

		/// <summary>
		/// Both inner dimensions subtract fixed amounts from the catalogue size before FrontArea
		/// uses them.
		/// </summary>
		private int iWidth { get { return measures.width - 70; } }
		private int iHeight { get { return measures.height - 220; } }
		/// <summary>
		/// The product is taken as int and divided as decimal, so a 1000 x 1000 size gives 930 *
		/// 780 = 725400, and 0.7254 after division.
		/// </summary>
		public decimal FrontArea { get { return (decimal)(iWidth * iHeight) / 1000000; } }
		public double AirStreamArea { get { return measures.area; } }

		/// <summary>
		/// Each speed is flow divided by area, and falls back to 0 when the area is zero or no
		/// filter exists.
		/// </summary>
		public decimal SupplyAirSpeed { get { return FrontArea > 0 ? SupplyAirFlow / FrontArea : 0; } }
		public decimal SupplyFilterAirSpeed { get { return SupplyFilter != null && SupplyFilter.Area > 0 ? SupplyAirFlow / SupplyFilter.Area : 0; } }
		public decimal ExhaustAirSpeed { get { return FrontArea > 0 ? ExhaustAirFlow / FrontArea : 0; } }
		public decimal ExhaustFilterAirSpeed { get { return ExhaustFilter != null && ExhaustFilter.Area > 0 ? ExhaustAirFlow / ExhaustFilter.Area : 0; } }
		public decimal SupplyAirPressure { get { return airdimdata.SupplyAirPressure + airdimdata.OutDoorAirPressureZZ; } }
		public decimal ExhaustAirPressure { get { return airdimdata.ExtractAirPressure + airdimdata.ExhaustAirPressureZZ; } }

		public decimal SupplyAirPressureForce { get { return airdimdata.SupplyAirPressure2 + airdimdata.OutDoorAirPressureZZ; } }
		public decimal ExhaustAirPressureForce { get { return airdimdata.ExtractAirPressure2 + airdimdata.ExhaustAirPressureZZ; } }
	
		/// <summary>
		/// Casts the first open form to Form1, so this throws InvalidCastException if another form
		/// is first.
		/// </summary>
		public AHUXdocument ahux { get { return ((Form1)Application.OpenForms[0]).AHUX; } }

		public string ProjectId { get { return Path.GetFileNameWithoutExtension(ahux.FilePath); } }
		public string AggId { get { return airdimdata.AggId; } }
		public bool Calculated { get { return airdimdata != null ? airdimdata.Calculated : false; } }

		public bool HasControl { get { return Control != null && Control.Parts.Count > 0; } }

		/// <summary>
		/// Each term is rounded before the sum, and decimal Math.Round rounds halves to even. Two
		/// drops of 10.4 therefore give 20, while rounding their sum would give 21.
		/// </summary>
		public decimal SupplyTotalPressDrop { get { return Math.Round(SupplyFilterPressDrop) + Math.Round(SupplyExchangerPressDrop) + Math.Round(SupplyDamperPressDrop) + Math.Round(SupplyAbsorberPressDrop) + Math.Round(SupplyAggregateLoss) + Math.Round(SupplyCoilPressDrop); } }
		public decimal ExhaustTotalPressDrop { get { return Math.Round(ExhaustFilterPressDrop) + Math.Round(ExhaustExchangerPressDrop) + Math.Round(ExhaustDamperPressDrop) + Math.Round(ExhaustAbsorberPressDrop) + Math.Round(ExhaustAggregateLoss) + Math.Round(ExhaustCoilPressDrop); } }
		/// <summary>
		/// Uses an exact type match, so subclasses of HeaterCoilPart are not found.
		/// </summary>
		public CoilPart HeaterCoil { get 
		{
			foreach (BasePart part in SupplyStream.Parts)
				if (part.GetType() == typeof(HeaterCoilPart))
					return (CoilPart)part;
			return null;
		} }

		public CoilPart CoolerCoil { get
		{
			AirStream aStream = SupplyStream;
			// Exhaust-only units carry their cooler in the exhaust stream, which matches what
			// AddExhaustParts adds.
			if (airdimdata.AggType == ExchangerType.Exhaust)
				aStream = ExhaustStream;
			foreach (BasePart part in aStream.Parts)
				if (part.GetType() == typeof(CoolerCoilPart))
					return  (CoilPart)part;
			return null;
		} }

		public ExchangerType AggType { get { return airdimdata.AggType; } }
		/// <summary>
		/// For exhaust-only units this is the exhaust fan's clean SFP. Otherwise the fans' clean
		/// shaft powers are summed and divided by the larger of the two flows: 600 and 500 over
		/// flows 1.0 and 1.2 give 1100 / 1.2 = 916.67. A zero flow yields 0.
		/// </summary>
		public decimal SFPv 
		{
			get
			{
				decimal sfpv = 0;
				switch (airdimdata.AggType)
				{
					case ExchangerType.Exhaust:
						if (ExhaustAirFlow > 0)
							sfpv = ExhaustFan.FanSfpClean;
						break;
					default:
						decimal maxflow = (decimal)Math.Max(SupplyFan.AirFlow, ExhaustFan.AirFlow);
						if (maxflow > 0)
							sfpv = ((decimal)SupplyFan.ShaftPowerClean + (decimal)ExhaustFan.ShaftPowerClean) / maxflow;
						break;
				}
				return Math.Round(sfpv, 2);
			}
		}

		public decimal SupplySFPv { get { decimal sfpv = 0; if (SupplyFan.AirFlow > 0) sfpv = (decimal)(SupplyFan.ShaftPowerClean / SupplyFan.AirFlow);   return Math.Round(sfpv, 2); } }
		public decimal ExhaustSFPv { get { decimal sfpv = 0; if (ExhaustFan.AirFlow > 0) sfpv = (decimal)(ExhaustFan.ShaftPowerClean / ExhaustFan.AirFlow);  return Math.Round(sfpv, 2); } }

		/// <summary>
		/// Looked up again on every access from series and size, so every dimension property
		/// follows later changes to airdimdata.
		/// </summary>
		private SizeValues measures { get { return StaticData.GetSizeValues(airdimdata.AggSerie, airdimdata.AggSize); } }
		public decimal Width { get { return measures.width; } }
		public decimal Height { get { return measures.height; } }
		public decimal Length { get { return measures.length; } }
		public decimal Weight { get { return measures.weight; } }

		public string Fuse
		{ 
			get
			{
				int[] fuse = { 10, 16, 20, 25, 32, 40, 50, 63, 80, 100, 125, 160, 200};
				string size = string.Empty;
				return size;
			}
		}

		public AirHandlingUnit(AirDimData aData)
		{
			airdimdata = aData;
			Refresh();
		}

		public AirHandlingUnit()
			:this(null)
		{
		}

		/// <summary>
		/// Discards the previous sections and their parts and rebuilds them from airdimdata. The
		/// order matters: SupplyStream must exist before PrepareVVX passes it to the exchanger, and
		/// VVX must be set before AddSupplyParts inserts it. The step also marks the data as not
		/// calculated.
		/// </summary>
		public void Refresh()
		{
			foreach (PartList p in Sections)
				p.Parts.Clear();
			Sections.Clear();
			totalweight = 0;

			if (airdimdata != null)
			{
				PrepareCasing();
				SupplyStream = new AirStream("Tilluft", AirStreamType.Supply, this);
				PrepareVVX();
				AddSupplyParts(airdimdata);
				Sections.Add(SupplyStream);
				ExhaustStream = new AirStream("Frånluft", AirStreamType.Exhaust, this);
				AddExhaustParts(airdimdata);
				Sections.Add(ExhaustStream);
				Extras = new PartList("Tillval");
				// Accessories are copied in their airdimdata order.
				foreach (AccessoryPart p in airdimdata.Accessories)
					Extras.Add(p);
				Sections.Add(Extras);
				airdimdata.Calculated = false;
			}
		}

		/// <summary>
		/// Rebuilds only the accessory list in place, leaving the streams and calculated state
		/// alone; it does nothing before the first Refresh with data.
		/// </summary>
		public void RefreshExtras()
		{
			if (Extras == null || airdimdata == null)
				return;
			Extras.Parts.Clear();
			foreach (AccessoryPart p in airdimdata.Accessories)
				Extras.Add(p);
		}

		private void PrepareCasing()
		{
			Casing = new PartList("Hölje");
			Casing.Add(new PanelsPart(airdimdata));
			Sections.Add(Casing);
		}

		/// <summary>
		/// Sets VVX as well as returning it; exhaust-only units get no exchanger.
		/// </summary>
		private ExchangerPart PrepareVVX()
		{
			switch (airdimdata.AggType)
			{
				case ExchangerType.Rotor:
					VVX = new RotorPart(SupplyStream, airdimdata);
					break;
				case ExchangerType.Plate:
					VVX = new PlatePart(SupplyStream, airdimdata);
					break;
				case ExchangerType.Exhaust:
					VVX = null;
					break;
			}
			return VVX;
		}

		/// <summary>
		/// Adds parts in airflow order, from the outdoor damper through the filter, exchanger and
		/// coils to the supply damper. The fan selection part is always added last.
		/// </summary>
		private void AddSupplyParts(AirDimData data)
		{
			AirStream supply = SupplyStream;
			supply.Parts.Clear();

			if (!data.OutdoorDamper.Equals(MountTypes.None))
				supply.Add(new DamperPart(supply, data, AirFlows.Outdoor));
			if (!data.OutdoorAbsorber.Equals(AbsorberTypes.None))
				supply.Add(new AbsorberPart(supply, data, AirFlows.Outdoor));
			if (!data.SupplyFilter.Equals(FilterTypes.Inget))
				supply.Add(new FilterPart(supply, data));
			if (VVX != null)
				supply.Add(VVX);
			if (!data.SupplyAbsorber.Equals(AbsorberTypes.None))
				supply.Add(new AbsorberPart(supply, data, AirFlows.Supply));
			if (data.HasHeater)
				supply.Add(new HeaterCoilPart(supply, data));
			if (data.HasCooler)
				supply.Add(new CoolerCoilPart(supply, data));
			if (!data.SupplyDamper.Equals(MountTypes.None))
				supply.Add(new DamperPart(supply, data, AirFlows.Supply));
			supply.Add(new FanSelectPart(supply, data));
		}

		/// <summary>
		/// The fan selection part sits between the intake-side parts and the exhaust damper and
		/// absorber, and is always present.
		/// </summary>
		private void AddExhaustParts(AirDimData data)
		{
			AirStream exhaust = ExhaustStream;
			exhaust.Parts.Clear();

			if (!data.ExtractDamper.Equals(MountTypes.None))
				exhaust.Add(new DamperPart(exhaust, data, AirFlows.Extract));
			if (!data.ExtractAbsorber.Equals(AbsorberTypes.None))
				exhaust.Add(new AbsorberPart(exhaust, data, AirFlows.Extract));
			if (!data.ExtractFilter.Equals(FilterTypes.Inget))
				exhaust.Add(new FilterPart(exhaust, data));
			if (data.AggType == ExchangerType.Exhaust)
				exhaust.Add(new CoolerCoilPart(exhaust, data));
			exhaust.Add(new FanSelectPart(exhaust, data));
			if (!data.ExhaustDamper.Equals(MountTypes.None))
				exhaust.Add(new DamperPart(exhaust, data, AirFlows.Exhaust));
			if (!data.ExhaustAbsorber.Equals(AbsorberTypes.None))
				exhaust.Add(new AbsorberPart(exhaust, data, AirFlows.Exhaust));
		}

		/// <summary>
		/// Rebuilds before calculating, so earlier results and any in-place edits to parts are
		/// dropped. Parts are calculated in section order, and only positive weights count toward
		/// totalweight.
		/// </summary>
		public void Calculate()
		{
			Refresh();

			totalweight = 0;
			foreach (PartList list in Sections)
				foreach (BasePart part in list.Parts)
				{
					part.Calculate();
					list.AccumulatedPressDrop += (double)part.PressureDrop;
					if (part.Weight > 0)
						totalweight += part.Weight;
				}
			airdimdata.Calculated = true;
		}

		/// <summary>
		/// Returns five entries in order: outdoor, supply, extract, exhaust and casing radiation.
		/// The last one combines the two fans' inlet sound logarithmically and adds the casing
		/// panels' outdoor-point impact.
		/// </summary>
		public List<SoundData> GetSoundAtPoints()
		{
			List<SoundData> points = new List<SoundData>();
			points.Add(SoundResult(AirFlows.Outdoor, SupplyStream).Normalize());
			points.Add(SoundResult(AirFlows.Supply, SupplyStream).Normalize());
			// The exchanger is only in SupplyStream's parts, so its sound at the extract and
			// exhaust points is added here explicitly. Exhaust-only units have no exchanger.
			points.Add((SoundResult(AirFlows.Extract, ExhaustStream) + (VVX != null ? VVX.SoundImpact(AirFlows.Extract) : new SoundData())).Normalize());
			points.Add((SoundResult(AirFlows.Exhaust, ExhaustStream) + (VVX != null ? VVX.SoundImpact(AirFlows.Exhaust) : new SoundData())).Normalize());
			points.Add((SoundData.AddLogarithmic(SupplyFan.SoundPowerIn, ExhaustFan.SoundPowerIn) + SoundResult(AirFlows.Outdoor, Casing)).Normalize());
			return points;
		}

		/// <summary>
		/// Sums each part's impact at the given point, skipping parts whose impact is zero.
		/// </summary>
		public SoundData SoundResult(AirFlows point, PartList partlist)
		{
			SoundData sd = new SoundData();
			foreach (BasePart part in partlist.Parts)
			{
				SoundData sd2 = part.SoundImpact(point);
				if (!sd2.IsZero)
				{
					sd += sd2;
				}
			}
			return sd;
		}

		/// <summary>
		/// Returns the first FanPart in the stream, or null; SFPv, SfpInternal and
		/// TotalElectricPower dereference it without a check.
		/// </summary>
		public FanPart SupplyFan
		{
			get 
			{ 
				foreach (BasePart part in SupplyStream.Parts)
					if (part is FanPart)
						return (FanPart)part;
				return null;
			}
		}

		public FanPart ExhaustFan
		{
			get
			{
				foreach (BasePart part in ExhaustStream.Parts)
					if (part is FanPart)
						return (FanPart)part;
				return null;
			}
		}

		public decimal SupplyAirFlow { get { return airdimdata.SupplyAirFlow; } }
		public decimal ExhaustAirFlow { get { return airdimdata.ExhaustAirFlow; } }
		public decimal SupplyAirFlowForce { get { return airdimdata.SupplyAirFlow2; } }
		public decimal ExhaustAirFlowForce { get { return airdimdata.ExhaustAirFlow2; } }
		/// <summary>
		/// True when either stream has a second flow that is nonzero and differs from its main
		/// flow. Supply 1.0 with a second flow of 0 or 1.0 counts as unset, and 1.5 counts as set.
		/// </summary>
		public bool AirFlow2IsSet { get { return !(airdimdata.SupplyAirFlow2.Equals(0) || airdimdata.SupplyAirFlow2.Equals(airdimdata.SupplyAirFlow)) || !(airdimdata.ExhaustAirFlow2.Equals(0) || airdimdata.ExhaustAirFlow2.Equals(airdimdata.ExhaustAirFlow)); } }

		public FilterPart SupplyFilter
		{
			get
			{
				foreach (BasePart part in SupplyStream.Parts)
					if (part is FilterPart)
						return (FilterPart)part;
				return null;
			}
		}
		public FilterPart ExhaustFilter { get { foreach (BasePart part in ExhaustStream.Parts) if (part is FilterPart) return (FilterPart)part; return null; } }

		/// <summary>
		/// Sums the pressure drops of all dampers in the stream; the absorber and coil helpers
		/// below work the same way for their part types.
		/// </summary>
		private double DamperPressDrop(AirStream aStream)
		{
			double drop = 0;
			foreach (BasePart part in aStream.Parts)
				if (part is DamperPart)
				{
					DamperPart dp = (DamperPart)part;
					drop += (double)dp.PressureDrop;
				}
			return drop;
		}

		private double AbsorberPressDrop(AirStream aStream)
		{
			double drop = 0;
			foreach (BasePart part in aStream.Parts)
				if (part is AbsorberPart)
				{
					AbsorberPart ap = (AbsorberPart)part;
					drop += (double)ap.PressureDrop;
				}
			return drop;
		}

		/// <summary>
		/// Matches any CoilPart, so heater and cooler drops are added together.
		/// </summary>
		private double CoilPressDrop(AirStream aStream)
		{
			double drop = 0;
			foreach (BasePart part in aStream.Parts)
				if (part is CoilPart)
				{
					CoilPart cp = (CoilPart)part;
					drop += (double)cp.PressureDrop;
				}
			return drop;
		}

		public decimal SupplyDamperPressDrop { get { return (decimal)DamperPressDrop(SupplyStream); } }
		public decimal ExhaustDamperPressDrop { get { return (decimal)DamperPressDrop(ExhaustStream); } }
		public decimal SupplyAbsorberPressDrop { get { return (decimal)AbsorberPressDrop(SupplyStream); } }
		public decimal ExhaustAbsorberPressDrop { get { return (decimal)AbsorberPressDrop(ExhaustStream); } }
		public decimal SupplyCoilPressDrop { get { return (decimal)CoilPressDrop(SupplyStream); } }
		public decimal ExhaustCoilPressDrop { get { return (decimal)CoilPressDrop(ExhaustStream); } }
		public decimal SupplyExchangerPressDrop { get { return VVX != null ? (decimal)VVX.SupplyAirPressDrop : 0; } }
		public decimal ExhaustExchangerPressDrop { get { return VVX != null ? (decimal)VVX.ExhaustAirPressDrop : 0; } }
		public decimal SupplyFilterPressDrop { get { return SupplyFilter != null ? SupplyFilter.DimPressureDrop : 0; } }
		public decimal ExhaustFilterPressDrop { get { return ExhaustFilter != null ? ExhaustFilter.DimPressureDrop : 0; } }
		/// <summary>
		/// Non-zero only for rotor exchangers.
		/// </summary>
		public decimal CleanLeakFlow { get { return AggType != ExchangerType.Rotor ? 0 : (VVX != null ? (decimal)VVX.CleanLeakFlow : 0); } }

		/// <summary>
		/// Evaluates a quadratic in the flow with coefficients from the chamber filter table,
		/// rounds it and floors it at 10. With a=100, b=20, c=5 and flow 1 this gives 125, and a
		/// negative result becomes 10.
		/// </summary>
		private decimal AggregateLoss(decimal AirFlow)
		{
			FilterValues fv = StaticData.GetFilterValues(airdimdata.AggSerie, airdimdata.AggSize, FilterTypes.kammar);
			decimal Druck = Math.Round(fv.a * (AirFlow * AirFlow) + fv.b * AirFlow + fv.c);
			return Math.Max(Druck,10);
		}

		public decimal SupplyAggregateLoss { get { return AggregateLoss(SupplyAirFlow); } }
		public decimal ExhaustAggregateLoss { get { return AggregateLoss(ExhaustAirFlow); } }

		/// <summary>
		/// Yields one entry per part in section order: for coils a "code;rounded web price;price"
		/// string, and for other parts the article number.
		/// </summary>
		public List<string> PartNumbers()
		{
			List<string> partnos = new List<string>();
			foreach (PartList list in Sections)
				foreach (BasePart part in list.Parts)
				{
					if (part is CoilPart)
					{
						CoilPart cp = (CoilPart)part;
						partnos.Add(String.Format("{0};{1};{2}", cp.SupplierCodeRequested, Math.Round(cp.WebPrice), cp.Price));
					}
					else
						partnos.Add(part.ArtNo);
				}
			return partnos;
		}

		/// <summary>
		/// Each stream's total drop is divided by its fan's efficiency as a fraction: 300 at 60 %
		/// becomes 500. A zero efficiency gives infinity.
		/// </summary>
		public double SfpInternal
		{
			get
			{
				return (double)SupplyTotalPressDrop / (SupplyFan.TotalEfficiency / 100) + (double)ExhaustTotalPressDrop / (ExhaustFan.TotalEfficiency / 100);
			}
		}

		public double PressureInternalTotal { get { return (double)SupplyTotalPressDrop + (double)ExhaustTotalPressDrop; } }

		/// <summary>
		/// Adds exchanger power, each fan's shaft power times its count, and a fixed
		/// internal-system term.
		/// </summary>
		public double TotalElectricPower { get { return (VVX != null ? VVX.Power : 0) + SupplyFan.ShaftPower * SupplyFan.Count + ExhaustFan.ShaftPower * ExhaustFan.Count + PowerInternalSystem; } }
		public double AirSpeed { get { return (double)ExhaustAirFlow / AirStreamArea; } }

		/// <summary>
		/// Passes only when the unit has been calculated, the exchanger efficiency is at least
		/// 0.67, and SfpInternal is within the limit. The correction rewards efficiency above the
		/// threshold: 80 % gives (0.80 - 0.67) * 3000 = 390. At flow 1.0 the limit is 1200 + 390 -
		/// 150 = 1440, and at flow 3 it is 900 + 390 = 1290.
		/// </summary>
		public bool ConformsToErP2016
		{ 
			get 
			{
				if (!Calculated)
					return false;
				double tarriff = 0.67;
				double correction = (VVX.TempEfficiencySVV / 100 - tarriff) * 3000;
				if (correction < 0)
					correction = 0;
				double sfpLimit;
				if ((double)SupplyAirFlow < 2.0)
					sfpLimit = 1200 + correction - 300 * (double)SupplyAirFlow / 2.0 - FilterAdjustment;
				else
					sfpLimit = 900 + correction - FilterAdjustment;
				return VVX.TempEfficiencySVV / 100 >= tarriff && SfpInternal <= sfpLimit; 
			} 
		}

		/// <summary>
		/// Works the same way as the 2016 check, with threshold 0.73 and base limits 1100 and 800.
		/// </summary>
		public bool ConformsToErP2018
		{
			get
			{
				if (!Calculated)
					return false;
				double tarriff = 0.73;
				double correction = (VVX.TempEfficiencySVV / 100 - tarriff) * 3000;
				if (correction < 0)
					correction = 0;
				double sfpLimit;
				if ((double)SupplyAirFlow < 2.0)
					sfpLimit = 1100 + correction - 300 * (double)SupplyAirFlow / 2.0 - FilterAdjustment;
				else
					sfpLimit = 800 + correction - FilterAdjustment;
				return VVX.TempEfficiencySVV / 100 >= tarriff && SfpInternal <= sfpLimit;
			}
		}

		double FilterAdjustment { get { return 0.0; } }
		double PowerInternalSystem { get { return 0.18; } }
	}

	/// <summary>
	/// A borderless progress dialog whose Shown event runs the whole unit calculation. AHU must be
	/// set before showing it; the dialog closes itself when done.
	/// </summary>
	public class CalculateForm : Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Label label1;

		public AirHandlingUnit AHU { get; set; }
		/// <summary>
		/// Setting the text also advances the bar by one step, if room is left, and pumps messages
		/// so the label repaints during long calculations.
		/// </summary>
		public string Msg { get { return label2.Text;} set { label2.Text = value; if (progressBar1.Value < progressBar1.Maximum) progressBar1.Value += 1;  System.Windows.Forms.Application.DoEvents(); } }
		private System.Windows.Forms.Label label2;
		private System.ComponentModel.IContainer components = null;

		public CalculateForm()
		{
			InitializeComponent();
			label1.Text = Language._("Beräknar aggregat") + " ...";
		}

		/// <summary>
		/// Advances the bar without passing Maximum, so extra calls never throw.
		/// </summary>
		public void Tick()
		{
			if (progressBar1.Value < progressBar1.Maximum)
				progressBar1.Value += 1;
			System.Windows.Forms.Application.DoEvents(); 
		}

		/// <summary>
		/// Repeats AirHandlingUnit.Calculate step by step with progress updates. Unlike Calculate,
		/// it marks the data calculated only when the resulting SFPv is nonzero.
		/// </summary>
		private void CalculateForm_Shown(object sender, EventArgs e)
		{
			if (AHU != null)
			{
				label1.Text = Language._("Beräknar aggregat ") + AHU.airdimdata.AggSize;
				this.Refresh();
				AHU.Refresh();
				AHU.totalweight = 0;

				// Each part counts as one step, and each FanSelectPart reserves 14 more for Tick
				// or Msg calls during its calculation. Ten parts including two fan selections give
				// a maximum of 38.
				int n = 0;
				foreach (PartList list in AHU.Sections)
					foreach (BasePart part in list.Parts)
					{
						n++;
						if (part.GetType() == typeof(FanSelectPart))
							n += 14;
					}
				progressBar1.Maximum = n;
				progressBar1.Value = 1;
				this.Invalidate();
				foreach (PartList list in AHU.Sections)
					foreach (BasePart part in list.Parts)
					{
						part.Calculate();
						if (progressBar1.Value < progressBar1.Maximum)
							progressBar1.Value += 1;
						// Lets the dialog repaint and process input between parts, since the
						// calculation runs on the UI thread.
						System.Windows.Forms.Application.DoEvents();
						list.AccumulatedPressDrop += (double)part.PressureDrop;
						if (part.Weight > 0)
							AHU.totalweight += part.Weight;
					}
				// Fills the bar even if fewer steps were used than reserved.
				progressBar1.Value = progressBar1.Maximum;
				System.Windows.Forms.Application.DoEvents(); 
				if (AHU.SFPv != 0)
					AHU.airdimdata.Calculated = true;
			}
			this.Close();
		}

		/// <summary>
		/// Rensa alla resurser som används.
		/// </summary>
		/// <param name="disposing">true om hanterade resurser ska kasseras; annars false.</param>
		protected override void Dispose(bool disposing)
		{
			// Releases designer components only on explicit disposal, then lets the base form
			// release the rest.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Gray;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.progressBar1);
			this.panel1.ForeColor = System.Drawing.Color.White;
			this.panel1.Location = new System.Drawing.Point(3, 12);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(252, 111);
			this.panel1.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(11, 80);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(16, 13);
			this.label2.TabIndex = 4;
			this.label2.Text = "...";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(11, 27);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(104, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "Beräknar aggregat...";
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(11, 43);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(226, 24);
			this.progressBar1.Step = 1;
			this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.progressBar1.TabIndex = 2;
			this.progressBar1.UseWaitCursor = true;
			// 
			// CalculateForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.ClientSize = new System.Drawing.Size(255, 152);
			this.Controls.Add(this.panel1);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "CalculateForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "CalculateForm";
			this.TopMost = true;
			this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.Shown += new System.EventHandler(this.CalculateForm_Shown);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}

}
