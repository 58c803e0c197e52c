/*
 * Maps a fixed block of unmanaged memory holding one coil calculation result onto named fields,
 * and exposes some of those fields as read-only properties. Each field sits at an explicit byte
 * offset, so the layout must match the native block exactly. Nothing in the struct assigns its
 * fields, so every value comes from the memory the struct is filled from. Most properties return a
 * field unchanged, and a few scale or combine fields. The three text values are stored as pointers
 * and are read into strings only when their property is accessed.
 */
using System;
using System.Runtime.InteropServices;

namespace AirCon.Suppliers
{

    //https://msdn.microsoft.com/it-it/library/z2z919z7.aspx
    [StructLayout(LayoutKind.Explicit)]
    public struct DBMDllOuputStructure
    {
        /// <summary>
        /// Fields start at offset 8 and advance in steps of 16 bytes, so each value occupies the
        /// second 8 bytes of a 16-byte slot and the first 8 bytes of every slot are not mapped to
        /// anything. Each offset is absolute, so moving one field shifts no other, and a wrong
        /// offset reads a neighbouring value.
        /// </summary>
        [FieldOffset(8)]
        readonly double _CapacityKw;
        [FieldOffset(24)]
        readonly double _CapacityKcal;
        [FieldOffset(40)]
        readonly double _Airoutlettemperature;
        [FieldOffset(56)]
        readonly double _Airoutletrelativehumidity;
        [FieldOffset(72)]
        readonly double _Airoutletabsolutehumidity;
        [FieldOffset(88)]
        readonly double _Fluidoutlettemperature;
        [FieldOffset(104)]
        readonly double _FluidvolumeDmH;
        [FieldOffset(120)]
        readonly double _FluidvolumeDmS;
        [FieldOffset(136)]
        readonly double _FluidweightKgH;
        [FieldOffset(152)]
        readonly double _FluidweightKgS;
        [FieldOffset(168)]
        readonly double _Airsidepressuredrop;
        [FieldOffset(184)]
        readonly double _Fluidsidepressuredrop;
        [FieldOffset(200)]
        readonly double _CapacityReserve;
        [FieldOffset(216)]
        readonly double _Coilheight;
        [FieldOffset(232)]
        readonly double _Coildepth;
        [FieldOffset(248)]
        readonly double _Ddimension;
        [FieldOffset(264)]
        readonly double _Gasvelocity;
        [FieldOffset(280)]
        readonly double _Fluidvelocity;
        [FieldOffset(296)]
        readonly double _Fluiddensity;
        [FieldOffset(312)]
        readonly double _Fluidviscosity;
        [FieldOffset(328)]
        readonly double _Fluidspecificheat;
        [FieldOffset(344)]
        readonly double _Fluidconductivity;
        [FieldOffset(360)]
        readonly double _SensibleHeat;
        [FieldOffset(376)]
        readonly double _Condensedwater;
        /// <summary>
        /// Carried as a double in the native block; ErrorCode converts it to an integer.
        /// </summary>
        [FieldOffset(392)]
        readonly double _Errorcode;
        [FieldOffset(408)]
        readonly double _Numberofrows;
        [FieldOffset(424)]
        readonly double _Numberofcircuits;
        [FieldOffset(440)]
        readonly double _Coilprice;
        [FieldOffset(456)]
        readonly double _Coilweight;
        /// <summary>
        /// Holds the address of native text rather than the text itself; the 16-byte slot has room
        /// for an 8-byte pointer as well as a 4-byte one. CompleteCoilDenomination turns it into a
        /// string.
        /// </summary>
        [FieldOffset(472)]
        readonly IntPtr _Completecoildenomination;                                                                                                                // maxsize 80
        [FieldOffset(488)]
        readonly double _Subcooling;
        [FieldOffset(504)]
        readonly double _Superheating;
        [FieldOffset(520)]
        readonly double _Vapourfraction;
        [FieldOffset(536)]
        readonly IntPtr _Inletconnectiondiameter;                                                                                                            // maxsize 80
        [FieldOffset(552)]
        readonly IntPtr _Outletconnectiondiameter;                                                                                                       // maxsize 80
        [FieldOffset(568)]
        readonly double _Vapourvelocityinsideinletmanifold;
        [FieldOffset(584)]
        readonly double _Vapourvelocityinsidetubes;
        [FieldOffset(600)]
        readonly double _Liquidvelocityinsidetubes;
        [FieldOffset(616)]
        readonly double _Liquidvelocityinsideoutletmanifold;
        [FieldOffset(632)]
        readonly double _Numberofdistributors;
        [FieldOffset(648)]
        readonly double _Distributorsdenomination;
        [FieldOffset(664)]
        readonly double _Capillarsoutsidediameter;
        [FieldOffset(680)]
        readonly double _Capillarsinsidediameter;
        [FieldOffset(696)]
        readonly double _Capillarslength;
        [FieldOffset(712)]
        readonly double _Distributorheaderdiameter;
        [FieldOffset(728)]
        readonly double _Condensingtemperature;
        [FieldOffset(744)]
        readonly double _Condensingpressure;
        [FieldOffset(760)]
        readonly double _Evaporatingtemperature;
        [FieldOffset(776)]
        readonly double _Evaporatingpressure;
        [FieldOffset(792)]
        readonly double _Totalexchangesurface;
        [FieldOffset(808)]
        readonly double _Freonpressuredrop;
        [FieldOffset(824)]
        readonly double _Inletairrelativehumidity;
        [FieldOffset(840)]
        readonly double _Internalvolume;
        [FieldOffset(856)]
        readonly double _Finspitch;
        [FieldOffset(872)]
        readonly double _Customercode;
        [FieldOffset(888)]
        readonly double _Coilfinnedlength;
        [FieldOffset(904)]
        readonly double _Tubesnumber;
        [FieldOffset(920)]
        readonly double _Tubethickness;
        [FieldOffset(936)]
        readonly double _Coiloveralllength;
        [FieldOffset(952)]
        readonly double _Coiloverallheight;
        [FieldOffset(968)]
        readonly double _Dropeliminatorpressuredrop;
        [FieldOffset(984)]
        readonly double _Draintrayprice;
        [FieldOffset(1000)]
        readonly double _Dropeliminatorprice;
        [FieldOffset(1016)]
        readonly double _Notused;
        [FieldOffset(1032)]
        readonly double _Numberofcoils;
        [FieldOffset(1048)]
        readonly double _DistancebetweenmanifoldsXforwatercoils;
        [FieldOffset(1064)]
        readonly double _DistancebetweenmanifoldsYforwatercoils;
        [FieldOffset(1080)]
        readonly double _Numberofgascircuit;
        [FieldOffset(1096)]
        readonly double _Coilneedsdrawingconfirmation;
        [FieldOffset(1112)]
        readonly double _Framethickness;
        [FieldOffset(1128)]
        readonly double _Warningcode;
        [FieldOffset(1144)]
        readonly double _Finsthickness;
        [FieldOffset(1160)]
        readonly double _Connectionside;
        [FieldOffset(1176)]
        readonly double _Airsidepressuredropdrymode;
        [FieldOffset(1192)]
        readonly double _Framelengthonbendsside;
        /// <summary>
        /// A fixed buffer of 180 contiguous doubles, 8 bytes apart rather than 16, covering offsets
        /// 1208 through 2647 and so making the struct 2648 bytes long. Declaring it requires
        /// compiling with unsafe code enabled; no property reads it.
        /// </summary>
        [FieldOffset(1208)]
        unsafe fixed double Values[180];

        public double Weight
        {
            get { return _Coilweight; }
        }
        public double Volume
        {
            // Scales the native internal volume by 1000, so a stored 0.0025 is returned as 2.5.
            get { return _Internalvolume * 1000; }
        }
        public double AirOutTempObt
        {
            get { return _Airoutlettemperature; }
        }
        public double AirOutHumidity
        {
            // Returns the relative humidity; the absolute outlet humidity at offset 72 has no
            // property.
            get { return _Airoutletrelativehumidity; }
        }
        public double ExchangerSurface
        {
            get { return _Totalexchangesurface; }
        }
        public double ExchangerHeight
        {
            get { return _Coilheight; }
        }
        /// <summary>
        /// Reads the same finned-length field as CoilWidth, just as ExchangerHeight and CoilHeight
        /// both read the coil height field.
        /// </summary>
        public double ExchangerWidth
        {
            get { return _Coilfinnedlength; }
        }
        public double AirPressureDrop
        {
            get { return _Airsidepressuredrop; }
        }

        public double FluidOutTempObt
        {
            get { return _Fluidoutlettemperature; }
        }
        public double FluidFlowObt
        {
            // Takes the DmS flow field, not the DmH one stored at offset 104.
            get { return _FluidvolumeDmS; }
        }
        public double FluidPressDropObt
        {
            get { return _Fluidsidepressuredrop; }
        }
        public double NumTubeRows
        {

            get { return _Numberofrows; }
        }
        public double FinSpacing
        {
            get { return _Finspitch; }
        }
        public double NumberCircuits
        {
            get { return _Numberofcircuits; }
        }

        public double NumberTubesPerRow
        {
            get { return _Tubesnumber; }
        }
        public double CoilWidth
        {
            get { return _Coilfinnedlength; }
        }
        public double CoilHeight
        {
            get { return _Coilheight; }
        }

        public double AirSensibleCapacity
        {
            // Multiplies the sensible heat field by the total capacity in kW, treating the former
            // as a fraction of the total: a sensible value of 0.75 with a capacity of 12 gives 9.
            get { return _SensibleHeat * _CapacityKw; }
        }
        public double AirCapacityObt
        {
            // Total capacity in kW; the kcal figure at offset 24 has no property.
            get { return _CapacityKw; }
        }
        public double Reserve
        {
            get { return _CapacityReserve; }
        }
        public string ConnIn
        {
            // Reads the null-terminated native text behind the pointer each time the property is
            // accessed, using the platform's default character set; a zero pointer gives null.
            get { return Marshal.PtrToStringAuto(_Inletconnectiondiameter); }
        }
        public string ConnOut
        {
            get { return Marshal.PtrToStringAuto(_Outletconnectiondiameter); }
        }
        public string CompleteCoilDenomination
        {
            get { return Marshal.PtrToStringAuto(_Completecoildenomination); }
        }
        public int ErrorCode
        {
            // The cast truncates toward zero, so 3.0 becomes 3 and -2.7 becomes -2; WarningCode
            // follows the same rule.
            get { return (int)_Errorcode; }
        }
        public int WarningCode
        {
            get { return (int)_Warningcode; }
        }
    }
}
