/*
 * Alert record kinds; ALM is the zero value, so records whose type is never set default to it.
 */
namespace Zalvotia.Ics.Fire.Enums;

public enum FireRecordType
{
    ALM,
    RPT,
    DSC,
    SCH,
    FLT,
    WRN
}
