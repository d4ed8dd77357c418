using AutoMapper;
using Zalvotia.Ics.Fire.Records;
using Zalvotia.Ics.Fire.Records.Dtos;
using Zalvotia.Ics.Fire.Clients;
using Zalvotia.Ics.Fire.Clients.Dtos;

namespace Zalvotia.Ics.Fire;

public class FireApplicationAutoMapperProfile : Profile
{
    public FireApplicationAutoMapperProfile()
    {
        // These names have no source member. Ignoring them lets startup validation pass, and they
        // stay at their default after mapping.
        CreateMap<FireRecord, FireRecordDto>()
            .ForMember(x => x.ClientName, options => options.Ignore())
            .ForMember(x => x.NodeName, options => options.Ignore());

        /* You can configure your AutoMapper mapping configuration here.
         * Alternatively, you can split your mapping configurations
         * into multiple profile classes for a better organization. */
        CreateMap<FireClient, FireClientDto>();
        // Validated against the source DTO, so members that exist only on the entity need no
        // mapping.
        CreateMap<CreateUpdateFireClientDto, FireClient>(MemberList.Source);
        CreateMap<FireClientNode, FireClientNodeDto>();
        CreateMap<CreateUpdateFireClientNodeDto, FireClientNode>(MemberList.Source);

        CreateMap<FireAlertRecord, FireAlertRecordDto>()
            .ForMember(x => x.ClientName, options => options.Ignore())
            .ForMember(x => x.NodeName, options => options.Ignore());
    }
}
