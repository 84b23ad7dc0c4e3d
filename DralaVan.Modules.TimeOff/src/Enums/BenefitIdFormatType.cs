/*
 * Names the encodings a benefit id string can use, numbered from 1.
 */
namespace DralaVan.Modules.TimeOff.Enums;

public enum BenefitIdFormatType : byte
{
    Guid = 1,
    Base64,
    Long
}
