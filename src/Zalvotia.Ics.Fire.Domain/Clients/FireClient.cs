/*
 * Client entity with a Guid Id, a code and a display name.
 */
namespace Zalvotia.Ics.Fire.Clients;

public class FireClient
{
    public Guid Id { get; set; }
    public string Code { get; set; }
    public string Name { get; set; }
}
