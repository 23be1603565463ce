/*
 * Holds the value sets shared by the card generators, the data maps and the user interface: the
 * outcome of programming a card and the choices a data map offers.
 */
namespace ELBETO.UniversalProgrammer.Core.ConfigCard
{
    public enum CardProgrammingResult
    {
        Success,
        CardNotOnReader,
        UnknownReason,
        Exception,
        CommunicationError,
        JcopAppletUpdateError,
        MissingKeyOrCreditOnEncoderError,
        SecureChannelError
    }

    public enum CardType
    {
        MifareClassic1K,
        MifareClassic4K,
        MifareDESFireEV1_2K,
        MifareDESFireEV1_8K
    }

    public enum MapDataType
    {
        CardNumber,
        FacilityCode,
        IssueLevel,
        RawData
    }

    public enum MapDataRep
    {
        Binary,
        BCD,
        ASCII
    }

    public enum MapOutputFormat
    {
        DEFAULT_RAW,
        WIEGAND,
        ASCII
    }

    public enum MapAuthKeyAlgo
    {
        DES,
        TDES2K,
        TDES3K,
        AES
    }

    public enum MapAuthKeyDivAlgo
    {
        None,
        NxpAN10922
    }

    public enum MifareKeyType
    {
        KeyA,
        KeyB
    }

    public enum DESFireKeyId
    {
        Key0,
        Key1,
        Key2,
        Key3,
        Key4,
        Key5,
        Key6,
        Key7,
        Key8,
        Key9,
        Key10,
        Key11,
        Key12,
        Key13
    }

    /// <summary>
    /// The values step by 256 from None at 0, e.g. EvenParity is 3 × 256 = 768 and OddParity 4 ×
    /// 256 = 1024.
    /// </summary>
    public enum TransmissionBitType
    {
        None = 0,
        Fixed0 = 256,
        Fixed1 = 512,
        EvenParity = 768,
        OddParity = 1024
    }
}
