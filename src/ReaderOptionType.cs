namespace ELBETO.UniversalProgrammer.ReaderConfig.DataMapper
{
    /// <summary>
    /// How a reader option is edited and saved.
    /// </summary>
    public enum ReaderOptionType
    {
        Bit,
        Boolean,
        List,
        HexInteger,
        Integer
    }
}
