namespace ResultModel
{
    /// <summary>
    /// Positions in a monitor sample's Values where the simulator (AbstractMondata.IncTime*) puts
    /// its guide cell readings. Each position starts four consecutive slots, one per terminal:
    /// the three op-board slots of the 2-block layout (MonData2Block) hold the min, mid and max
    /// guides.
    /// </summary>
    public enum IDXMondata
    {
        GuideMinTemp = 8,
        GuideMidTemp = 12,
        GuideMaxTemp = 16,
        GuideMinVoltTerm = 31,
        GuideMinVolt = 35,
        GuideMidVoltTerm = 39,
        GuideMidVolt = 43,
        GuideMaxVoltTerm = 47,
        GuideMaxVolt = 51,
    }
}
