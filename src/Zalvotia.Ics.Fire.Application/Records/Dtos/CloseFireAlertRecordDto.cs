/*
 * Input for closing an alert record: the record Id, the closed flag and three free-text handling
 * notes.
 */
namespace Zalvotia.Ics.Fire.Records.Dtos;

public class CloseFireAlertRecordDto
{
    public Guid Id { get; set; }
    public bool IsClosed { get; set; }
    public string ProblemReason { get; set; }
    public string TreatmentMethod { get; set; }
    public string ProcessingResults { get; set; }
}
