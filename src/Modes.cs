/*
 * Three enums, each with two values, for program, data and price modes.
 */
namespace AirCon
{
    public enum ProgramModes { Normal, Advanced }

    public enum DataModes { Normal, Tester }

    public enum PriceModes { Disabled, Enabled }
}
