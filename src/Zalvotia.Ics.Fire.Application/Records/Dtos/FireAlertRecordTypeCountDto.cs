/*
 * One row of a device's alert-record count, grouped by record type.
 */
using Zalvotia.Ics.Fire.Enums;

namespace Zalvotia.Ics.Fire.Records.Dtos;

public class FireAlertRecordTypeCountDto
{
    public FireRecordType Type { get; set; }
    public int Count { get; set; }
}
