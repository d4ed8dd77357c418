/*
 * Record categories numbered 0, 1 and 2; tests cast them into FireRecord's byte RecordType.
 */
namespace Zalvotia.Ics.Fire.Records;

public enum RecordTypes
{
    Alert,
    Switch,
    Analogue
}
