namespace AirCon.Data
{
    /// <summary>
    /// Defaults that new units get.
    /// </summary>
    public static class Settings
    {
        public static FlowUnits FlowUnit = FlowUnits.m3s;
        public static FanSuppliers FanSupplier = FanSuppliers.ebm;
    }

    /// <summary>
    /// The technical-data template that new units are filled from; null for none.
    /// </summary>
    public static class DefaultTechData
    {
        public static string TemplateFile = null;
    }

    /// <summary>
    /// Brings unit data read from a file in line with the rules of the current version.
    /// </summary>
    public static class VersionControl
    {
        public static void Validate(AirDimData data, int fileVersion)
        {
            // The series decides the suppliers; only DBM coils exist.
            data.CoilSupplier = CoilSuppliers.DBM;
            if (data.AggSerie == AggSeries.ZizeT)
                data.FanSupplier = FanSuppliers.ebm;
            else if (data.AggSerie == AggSeries.ZizeIa)
                data.FanSupplier = FanSuppliers.gebhardt;
            // An insulation that was never chosen follows the series.
            if (data.Insulation == Insulations.Unknown)
                data.Insulation = data.AggSerie == AggSeries.ZizeT ? Insulations.Eps : Insulations.Normal;
        }
    }
}
