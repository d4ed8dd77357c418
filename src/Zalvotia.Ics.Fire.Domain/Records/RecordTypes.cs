namespace Zalvotia.Ics.Fire.Records;

public enum RecordTypes : byte
{
    Alert,
    Switch,
    Analogue
}
