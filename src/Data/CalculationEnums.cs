/*
 * Declares the enumerations shared by the calculation code and its pages. Members with a
 * System.ComponentModel.Description attribute carry Swedish label text that can be read by
 * reflection and shown in place of the member name. Members without a given value count up from 0
 * in declaration order, so reordering them changes any stored or cast integer values.
 */
namespace AirCon.Data
{

/// <summary>
/// None is pinned to 0, so default(AbsorberTypes) is None. Abs600 then becomes 1 and Abs900 becomes
/// 2.
/// </summary>
public enum AbsorberTypes
	{
		[System.ComponentModel.Description("Ingen ljudd\u00e4mpare")]
		None = 0,
		[System.ComponentModel.Description("Ljudd\u00e4mpare 600 mm")]
		Abs600,
		[System.ComponentModel.Description("Ljudd\u00e4mpare 900 mm")]
		Abs900
	}

/// <summary>
/// None is declared last and gets the value 3, so default(AggSeries) is ZizeI, not None.
/// </summary>
public enum AggSeries
	{
		[System.ComponentModel.Description("Zize-i")]
		ZizeI,
		[System.ComponentModel.Description("Zize-t")]
		ZizeT,
		[System.ComponentModel.Description("Zize-ia")]
		ZizeIa,
		[System.ComponentModel.Description("None")]
		None
	}

public enum AirFlows
	{
		Supply,
		Extract,
		Exhaust,
		Outdoor
	}

public enum AirStreamType
	{
		Supply,
		Exhaust
	}

public enum AirTempTypes
	{
		[System.ComponentModel.Description("Utg\u00e5ende fr\u00e5n vvx")]
		System,
		[System.ComponentModel.Description("Manuell indata")]
		Manual
	}

/// <summary>
/// Inside AirCon.Data, an unqualified Boolean names this enum rather than System.Boolean, while the
/// bool keyword is unaffected. No is 0 and Yes is 1.
/// </summary>
public enum Boolean
	{
		[System.ComponentModel.Description("Nej")]
		No,
		[System.ComponentModel.Description("Ja")]
		Yes
	}

public enum CalculationMessageType
	{
		Error,
		Warning,
		Info
	}

public enum CoilSuppliers
	{
		Aircoil,
		DBM
	}

public enum CoilTypes
	{
		Heater,
		Cooler
	}

public enum ControlSystems
	{
		[System.ComponentModel.Description("Tryckreglering")]
		PressureControlled,
		[System.ComponentModel.Description("Fl\u00f6desreglering")]
		FlowControlled,
		[System.ComponentModel.Description("Plintl\u00f6sning")]
		SocketControlled
	}

/// <summary>
/// CW is 2 and no member has the value 1, so casting 1 to CoolerTypes yields an unnamed value.
/// </summary>
public enum CoolerTypes
	{
		[System.ComponentModel.Description("Ingen Luftkylare")]
		None = 0,
		[System.ComponentModel.Description("Luftkylare v\u00e4tska")]
		CW = 2
	}
	/// <summary>
	/// Anpassning av aggregat
	/// </summary>
	public enum CustomTypes
	{
		[System.ComponentModel.Description("Standardutf\u00f6rande")]
		Standard,
		[System.ComponentModel.Description("Kundanpassning")]
		Custom
	}
	/// <summary>
	///  Aggregats utf\u00f6rande, leveransform
	/// </summary>
	public enum DeliveryTypes
	{
		[System.ComponentModel.Description("Fabriksbyggt")]
		OnePiece,
		[System.ComponentModel.Description("Platsmonterat")]
		Parts
	}

public enum DisplayPages
	{
		Serie,
		Config,
		Extras,
		Report,
		NextPage,
		PreviousPage,
		Bom,
		Pris
	}

public enum DrawingTypes
	{
		Dwg2D,
		DwgSchema,
		Dxf2D
	}

/// <summary>
/// Numbering starts at 1, so default(ExchangerMaterial) is 0, which matches no member.
/// </summary>
public enum ExchangerMaterial
	{
		[System.ComponentModel.Description("Polykarbonat")]
		Polykarbonat = 1,
		[System.ComponentModel.Description("Polypropylen")]
		Polypropylen = 2
	}

public enum ExchangerType
	{
		[System.ComponentModel.Description("Roterande")]
		Rotor,
		[System.ComponentModel.Description("Platt")]
		Plate,
		[System.ComponentModel.Description("????? (fr\u00e5nluft)")]
		Exhaust
	}

/// <summary>
/// Rotor (0) and Plate (1) match the same members of ExchangerType, so a cast by value maps each to
/// its counterpart. ExchangerType.Exhaust (2) has no match here.
/// </summary>
public enum ExchangerTypeSyvolix
	{
		[System.ComponentModel.Description("Roterande")]
		Rotor,
		[System.ComponentModel.Description("Platt")]
		Plate
	}
	public enum ExtraFilters
	{
		[System.ComponentModel.Description("Nej")]
		None,
		[System.ComponentModel.Description("1 omg\u00e5ng")]
		One,
		[System.ComponentModel.Description("2 omg\u00e5ngar")]
		Two
	}

public enum FanAlternatives
	{
		Normal,
		Special
	}

public enum FanSuppliers
	{
		ebm,
		gebhardt
	}

/// <summary>
/// This enum and the _t and _ia variants keep the order of FanSuppliers (ebm 0, gebhardt 1), so a
/// cast by value maps each member to the same supplier.
/// </summary>
public enum FanSuppliersUI
	{
		[System.ComponentModel.Description("Fl\u00e4ktar fr\u00e5n ebmPapst")]
		ebm,
		[System.ComponentModel.Description("Fl\u00e4ktar fr\u00e5n Gebhardt")]
		gebhardt
	}

public enum FanSuppliersUI_t
	{
		[System.ComponentModel.Description("Fl\u00e4ktar fr\u00e5n ebmPapst")]
		ebm,
		[System.ComponentModel.Description("Gebhardt ej tillg\u00e4ngligt")]
		gebhardt
	}

public enum FanSuppliersUI_ia
	{
		[System.ComponentModel.Description("ebmPapst ej tillg\u00e4ngligt")]
		ebm,
		[System.ComponentModel.Description("Fl\u00e4ktar fr\u00e5n Gebhardt")]
		gebhardt
	}

/// <summary>
/// M6 is 0, F7 is 1, M5 is 2 and F9 is 3 by declaration order. kammar is pinned to 99 and Inget to
/// -1, which keeps both clear of the implicit 0 to 3 range.
/// </summary>
public enum FilterTypes
	{
		M6,
		F7,
		M5,
		F9,
		kammar = 99,
		Inget = -1
	}
}
