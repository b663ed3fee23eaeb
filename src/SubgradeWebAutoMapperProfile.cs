using AutoMapper;
using Zalvotia.Ics.Subgrade.Infos;
using Zalvotia.Ics.Subgrade.Infos.Dtos;
using Zalvotia.Ics.Subgrade.Records;
using Zalvotia.Ics.Subgrade.Records.Dtos;
using Zalvotia.Ics.Subgrade.Web.Pages.Subgrade.Infos.SubgradeDevice.ViewModels;
using Zalvotia.Ics.Subgrade.Web.Pages.Subgrade.Infos.SubgradeRoad.ViewModels;

namespace Zalvotia.Ics.Subgrade.Web;

public class SubgradeWebAutoMapperProfile : Profile
{
    public SubgradeWebAutoMapperProfile()
    {
        CreateMap<CreateSubgradeDeviceViewModel, CreateSubgradeDeviceDto>();
        CreateMap<EditSubgradeDeviceViewModel, UpdateSubgradeDeviceDto>();
        CreateMap<SubgradeDeviceDto, EditSubgradeDeviceViewModel>();
        CreateMap<CreateSubgradeDeviceDto, SubgradeDevice>();
        CreateMap<SubgradeDevice, SubgradeDeviceDto>();

        CreateMap<CreateSubgradeRoadViewModel, CreateSubgradeRoadDto>();
        CreateMap<EditSubgradeRoadViewModel, UpdateSubgradeRoadDto>();
        CreateMap<SubgradeRoadDto, EditSubgradeRoadViewModel>();
        CreateMap<CreateSubgradeRoadDto, SubgradeRoad>();
        CreateMap<SubgradeRoad, SubgradeRoadDto>();

        CreateMap<SubgradeRecordData, SubgradeRecordDataDto>();
    }
}
