/*
 * Form model for creating and editing client info. Display names serve as localization keys, and
 * Required marks the text fields that the form must not leave empty.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.TraiotManagement.Web.Pages.TraiotManagement.Clients.TraiotClientInfo.ViewModels
{
    public class CreateEditTraiotClientInfoViewModel
    {
        [Display(Name = "TraiotClientInfoClientTypeId")]
        [SelectItems("ClientTypeList")]
        public Guid ClientTypeId { get; set; }

        [Display(Name = "TraiotClientInfoName")]
        [Required]
        public string Name { get; set; }

        [Display(Name = "TraiotClientInfoCode")]
        [Required]
        public string Code { get; set; }

        [Display(Name = "TraiotClientInfoDeviceNo")]
        [Required]
        public string DeviceNo { get; set; }

        [Display(Name = "TraiotClientInfoDataType")]
        [Required]
        public string DataType { get; set; }

        [Display(Name = "TraiotClientInfoHid")]
        [Required]
        public string Hid { get; set; }

        [Display(Name = "TraiotClientInfoEncryptKey")]
        [Required]
        public string EncryptKey { get; set; }

        /// <summary>
        /// Remark is the only text field here without Required, so it may be left blank.
        /// </summary>
        [Display(Name = "TraiotClientInfoRemark")]
        public string Remark { get; set; }    }
}
