/*
 * Empty DTO types for clients and client nodes; none of them declares a property.
 */
namespace Zalvotia.Ics.Fire.Clients.Dtos;

public class FireClientDto;
public class CreateUpdateFireClientDto;
public class FireClientNodeDto;
public class CreateUpdateFireClientNodeDto;
