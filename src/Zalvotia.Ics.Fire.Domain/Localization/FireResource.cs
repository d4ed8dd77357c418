/*
 * An empty type that declares no members.
 */
namespace Zalvotia.Ics.Fire.Localization;

public class FireResource;
