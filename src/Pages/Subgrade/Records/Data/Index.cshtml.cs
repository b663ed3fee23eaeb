/*
 * Prepares the record data page. GET fills the device dropdown from the device service and presets
 * the filter date to today. The filter's device field takes its choices from ClientList by name,
 * so the list is built before rendering.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Zalvotia.Ics.Subgrade.Infos;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Zalvotia.Ics.Subgrade.Web.Pages.Subgrade.Records.Data;

public class IndexModel : SubgradePageModel
{

    public SubgradeRecordDataFilterInput Filter { get; set; }
    public List<SelectListItem> ClientList { get; set; }

    private readonly ISubgradeDeviceAppService _deviceService;

    public IndexModel(ISubgradeDeviceAppService deviceService)
    {
        _deviceService = deviceService;
    }

    public virtual async Task OnGetAsync()
    {
        var devices = await _deviceService.GetAllListAsync();
        // Each entry shows the device name and carries its Id as text, which is the value ClientId
        // binds from when a device is picked.
        ClientList = devices.Items.Select(item => new SelectListItem(item.Name, item.Id.ToString())).ToList();
        // DateTime.Today is the server's local date at midnight, and DataType.Date shows it as a
        // date-only input.
        Filter= new SubgradeRecordDataFilterInput(){ RecordTime=DateTime.Today}; 
    }

    public class SubgradeRecordDataFilterInput
    {
        [DataType(DataType.Date)]
        [Display(Name = "SubgradeRecordDataRecordTime")]
        public DateTime RecordTime { get; set; }
        [SelectItems(nameof(ClientList))]
        [Display(Name = "SubgradeRecordDataClientId")]
        public Guid ClientId { get; set; }
    }
}
