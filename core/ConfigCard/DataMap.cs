/*
 * Describes a data map: the place on a MIFARE Classic or DESFire card where a reader finds data,
 * the fields it cuts from that data and how it sends them on, kept as a plain class that
 * XmlSerializer writes into the configuration card. The static helpers turn enum values into
 * display text, and DataField maps that text back to a value, so each text must belong to one
 * value only.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ELBETO.UniversalProgrammer.Base;

namespace ELBETO.UniversalProgrammer.Core.ConfigCard
{
    /// <summary>
    /// Where a reader finds its data on a card and how it sends it on.
    /// </summary>
    public class DataMap
    {
        public DataMap()
        {
            // Starts with an empty field list, so a new map can be filled in without a null check.
            DataFields = new List<DataField>();
        }

        public CardType CardType { get; set; }
        public int AID { get; set; }

        /// <summary>
        /// Every public property is serialized whatever CardType is, so the settings of the other
        /// card family go onto the card too.
        /// </summary>
        public int Sector { get; set; }
        public int SectorsToRead { get; set; }
        public MifareKeyType MifareKey { get; set; }

        public int FileNumber { get; set; }
        public int FileSize { get; set; }
        public DESFireKeyId DESFireKey { get; set; }
        public bool DESFireFreeFileAccess { get; set; }
        public MapAuthKeyAlgo AuthKeyAlgo { get; set; }
        public MapAuthKeyDivAlgo AuthKeyDivAlgo { get; set; }
        public bool ClearTextFileTransmission { get; set; }

        public int DataOffset { get; set; }
        /// <summary>
        /// ConfigCardGenerator checks this key against the SAM's custom keys before the map is
        /// written; it is serialized with its OID and label.
        /// </summary>
        public Key AuthKey { get; set; }
        public List<DataField> DataFields { get; set; }
        public MapOutputFormat OutputFormat { get; set; }

        public TransmissionBitType STXBitType { get; set; }
        public int STXBitNumber { get; set; }
        public TransmissionBitType ETXBitType { get; set; }
        public int ETXBitNumber { get; set; }

        public static string GetDataTypeFriendlyName(MapDataType dataType)
        {
            switch (dataType)
            {
                case MapDataType.CardNumber: return "Card Number";
                case MapDataType.FacilityCode: return "Facility Code";
                case MapDataType.IssueLevel: return "Issue Level";
                // RawData and any value outside the enum both read as Raw Data.
                default: return "Raw Data";
            }
        }

        public static string GetMapAuthKeyDivAlgoFriendlyName(MapAuthKeyDivAlgo divAlgo)
        {
            return divAlgo == MapAuthKeyDivAlgo.NxpAN10922 ? "NXP AN10922" : "None";
        }

        public static string GetCardTypeFriendlyName(CardType cardType)
        {
            switch (cardType)
            {
                case CardType.MifareClassic1K: return "MIFARE Classic 1K";
                case CardType.MifareClassic4K: return "MIFARE Classic 4K";
                case CardType.MifareDESFireEV1_2K: return "MIFARE DESFire EV1 2K";
                // DESFire EV1 8K and any value outside the enum both read as the 8K name.
                default: return "MIFARE DESFire EV1 8K";
            }
        }

        public static string GetTransmissionBitTypeShortFriendlyName(TransmissionBitType bitType)
        {
            switch (bitType)
            {
                case TransmissionBitType.Fixed0: return "0";
                case TransmissionBitType.Fixed1: return "1";
                case TransmissionBitType.EvenParity: return "Even";
                case TransmissionBitType.OddParity: return "Odd";
                default: return "None";
            }
        }
    }

    public class DataField
    {
        public string Name { get; set; }
        public MapDataType DataType { get; set; }
        public int Start { get; set; }
        public int Length { get; set; }
        public MapDataRep DataRep { get; set; }
        public int OutputLength { get; set; }

        /// <summary>
        /// The data type as the grid shows it; setting a friendly name sets the data type.
        /// </summary>
        [XmlIgnore]
        public string DataTypeFriendlyName
        {
            get { return DataMap.GetDataTypeFriendlyName(DataType); }
            set
            {
                // Scans every value and keeps the last whose text matches, e.g. "Facility Code"
                // sets FacilityCode; text that matches none leaves DataType unchanged.
                foreach (MapDataType dataType in Enum.GetValues(typeof(MapDataType)))
                {
                    if (DataMap.GetDataTypeFriendlyName(dataType) == value)
                        DataType = dataType;
                }
            }
        }

        public DataField Clone()
        {
            // A shallow copy, which suffices because every member is a string, an enum or an int.
            return (DataField)MemberwiseClone();
        }
    }
}
