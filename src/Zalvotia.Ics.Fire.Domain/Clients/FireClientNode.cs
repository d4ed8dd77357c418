/*
 * Node entity tied to its client by ClientId; node codes can repeat across clients.
 */
namespace Zalvotia.Ics.Fire.Clients;

public class FireClientNode
{
    public Guid Id { get; set; }
    public Guid ClientId { get; set; }
    public string Code { get; set; }
    public string Name { get; set; }
}
