/*
 * Registers AutoMapper maps that carry subgrade device and road data from page view models to
 * create and update DTOs, from read DTOs back into the edit view models, and from create DTOs onto
 * entities.
 */
using AutoMapper;
using Zalvotia.Ics.Subgrade.Infos;
using Zalvotia.Ics.Subgrade.Infos.Dtos;
using Zalvotia.Ics.Subgrade.Web.Pages.Subgrade.Infos.SubgradeDevice.ViewModels;
using Zalvotia.Ics.Subgrade.Web.Pages.Subgrade.Infos.SubgradeRoad.ViewModels;

namespace Zalvotia.Ics.Subgrade.Web;

/// <summary>
/// An entity is its DTO and an update DTO its create DTO, so they share those maps.
/// </summary>
public class SubgradeWebAutoMapperProfile : Profile
{
    public SubgradeWebAutoMapperProfile()
    {
        CreateMap<CreateSubgradeDeviceViewModel, CreateSubgradeDeviceDto>();
        CreateMap<EditSubgradeDeviceViewModel, UpdateSubgradeDeviceDto>();
        // Goes the other way from the edit map above, so a read DTO can fill the edit view model.
        CreateMap<SubgradeDeviceDto, EditSubgradeDeviceViewModel>();
        CreateMap<CreateSubgradeDeviceDto, SubgradeDevice>();

        CreateMap<CreateSubgradeRoadViewModel, CreateSubgradeRoadDto>();
        CreateMap<EditSubgradeRoadViewModel, UpdateSubgradeRoadDto>();
        CreateMap<SubgradeRoadDto, EditSubgradeRoadViewModel>();
        CreateMap<CreateSubgradeRoadDto, SubgradeRoad>();
    }
}
