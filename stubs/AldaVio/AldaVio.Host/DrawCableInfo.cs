// Stands in for the AldaVio application: the settings of the cable-drawing tool (shown in the draw-cables panel).
using System.ComponentModel;

namespace AldaVio
{
    /// <summary>
    /// How the next cable is drawn. Lengths and heights are in 1/100 drawing units.
    /// </summary>
    public class DrawCableInfo
    {
        public enum CableRelationships { OneToOne, OneToMany, ManyToOne, DevicesfromTerminalsLeft, DevicesfromTerminalsRight, ManyToMany }
        public enum CableTextPositions { Default, Left, Right, LeftIf, RightIf }
        public enum CableTextLocations { Over, Under, Bubble }
        public enum AuxTextVariables { CircNumber, IPAddress, Length, CableType, User1, User2, User3, User4 }
        public enum YpointPositions { YPoint, feedersTop, FeedersBottom, FeedersAuto }
        public enum DatabaseEntryModes { OneTime, Multi }

        [Category("Mode")] public bool ManualDraw { get; set; }
        [Category("Mode")] public CableRelationships CableRelationship { get; set; } = CableRelationships.OneToOne;
        [Category("Mode")] public bool AvoidOtherCables { get; set; } = true;
        [Category("Mode")] public bool TidyCable { get; set; } = true;
        [Category("Mode")] public bool Repeat { get; set; }
        [Category("Mode")] public DatabaseEntryModes DatabaseEntryMode { get; set; } = DatabaseEntryModes.OneTime;

        [Category("Text")] public int CableTextHeight { get; set; } = 10;
        [Category("Text")] public CableTextPositions CableTextPosition { get; set; } = CableTextPositions.Default;
        [Category("Text")] public int CableTextPositionLenRule { get; set; } = 100;
        [Category("Text")] public bool ReplaceWithPointers { get; set; }
        [Category("Text")] public string DefaultPointerStyle { get; set; } = "";
        [Category("Text")] public int AuxTextHeight { get; set; } = 8;
        [Category("Text")] public CableTextLocations AuxTextLocation { get; set; } = CableTextLocations.Under;
        [Category("Text")] public AuxTextVariables AuxTextVar { get; set; } = AuxTextVariables.CableType;
        [Category("Text")] public string AuxTextFormat { get; set; } = "{0}";

        [Category("Route")] public int ARXoffset { get; set; } = 50;
        [Category("Route")] public int ARYoffset { get; set; } = 50;
        [Category("Route")] public YpointPositions YPointPosition { get; set; } = YpointPositions.YPoint;
        [Category("Route")] public int SrcCount { get; set; } = 1;
        [Category("Route")] public int SrcYPointOffset { get; set; }
        [Category("Route")] public int SrcVSpacing { get; set; } = 25;
        [Category("Route")] public int DestCount { get; set; } = 1;
        [Category("Route")] public int DestYPointOffset { get; set; }
        [Category("Route")] public int DestVSpacing { get; set; } = 25;
        [Category("Route")] public int Hoffset { get; set; } = 50;
        [Category("Route")] public int BussFlagXDist { get; set; } = 25;
        [Category("Route")] public int BussFlagYDist { get; set; } = 25;

        [Category("Terminals")] public int SrcTerminalOffset { get; set; } = 100;
        [Category("Terminals")] public int DestTerminalOffset { get; set; } = 100;
    }
}
